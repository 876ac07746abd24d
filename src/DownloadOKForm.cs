using System.Windows.Forms;

namespace WirelessTransferWin
{
    public partial class DownloadOKForm : Form
    {
        public DownloadOKForm()
        {
            InitializeComponent();
        }
    }
}
