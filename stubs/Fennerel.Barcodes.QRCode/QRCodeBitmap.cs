// Stand-in for the maker's QR code library, which no registry serves: the picture as ZXing.Net reads it.
using System.Drawing;
using ZXing;
using ZXing.Common;

namespace Fennerel.Barcodes.QRCode
{
    public class QRCodeBitmap
    {
        public QRCodeBitmap(Bitmap bitmap)
        {
            BinaryBitmap = new BinaryBitmap(new HybridBinarizer(new BitmapLuminanceSource(bitmap)));
        }

        internal BinaryBitmap BinaryBitmap { get; private set; }
    }
}
