// Stand-in for the maker's QR code library, which no registry serves: ZXing.Net finds the finder patterns.
using System;
using System.Linq;
using ZXing.QrCode.Internal;

namespace Fennerel.Barcodes.QRCode
{
    public class QRCodeImageReader
    {
        /// <summary>
        /// The centers of the three finder patterns; throws when they are not found.
        /// </summary>
        public Point[] FindCenterPoints(QRCodeBitmap bitmap)
        {
            var result = new Detector(bitmap.BinaryBitmap.BlackMatrix).detect(null);
            if (result == null)
            {
                throw new InvalidOperationException("No finder patterns found.");
            }
            return result.Points.Take(3).Select(p => new Point((int)p.X, (int)p.Y)).ToArray();
        }
    }
}
