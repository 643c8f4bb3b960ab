using System;
using System.Windows.Forms;

namespace Fennerel.Mobile.LorreTra
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new QRCodeForm());
        }
    }
}
