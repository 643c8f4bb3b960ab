// Stand-in for the maker's QR code library, which no registry serves: ZXing.Net decodes the picture.
using System;
using System.Collections.Generic;
using System.Text;
using ZXing;
using ZXing.QrCode;

namespace Fennerel.Barcodes.QRCode
{
    public class QRCodeDecoder
    {
        /// <summary>
        /// The text of the QR code in the picture, read in the given encoding; throws when none is read.
        /// </summary>
        public string Decode(QRCodeBitmap bitmap, Encoding encoding)
        {
            var hints = new Dictionary<DecodeHintType, object>();
            hints[DecodeHintType.CHARACTER_SET] = encoding.WebName;

            var result = new QRCodeReader().decode(bitmap.BinaryBitmap, hints);
            if (result == null)
            {
                throw new InvalidOperationException("No QR code could be read.");
            }
            return result.Text;
        }
    }
}
