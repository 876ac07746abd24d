using System;
using System.Windows.Forms;

namespace WirelessTransferWin
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
