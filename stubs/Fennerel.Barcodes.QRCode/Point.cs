// Stand-in for the maker's QR code library, which no registry serves: a finder pattern center.
namespace Fennerel.Barcodes.QRCode
{
    public class Point
    {
        public Point(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X { get; private set; }

        public int Y { get; private set; }
    }
}
