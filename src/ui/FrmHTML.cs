using System.Windows.Forms;

namespace Garvevia.ui
{
    /// <summary>
    /// Shows an HTML text (a report or an interpretation) given through webBrowser.DocumentText.
    /// </summary>
    public partial class FrmHTML : Form
    {
        public FrmHTML()
        {
            InitializeComponent();
        }

        private void FrmHTML_Load(object sender, System.EventArgs e)
        {
            Misc.RestoreFormSettings(this, true, false);
        }

        private void FrmHTML_FormClosing(object sender, FormClosingEventArgs e)
        {
            Misc.SaveFormSettings(this);
        }
    }
}
