using System;
using System.Windows.Forms;

namespace Garvevia.ui
{
    /// <summary>
    /// Library converter: reads a library text file and writes it again in the chosen layout.
    /// </summary>
    public partial class FrmTextConv : Form
    {
        private LibDictionary _lib = new LibDictionary();

        public FrmTextConv()
        {
            InitializeComponent();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (dlgOpen.ShowDialog() != DialogResult.OK)
                return;
            bool loaded = _lib.Load(dlgOpen.FileName);
            txtSource.Text = dlgOpen.FileName;
            lblCount.Text = loaded ? string.Format("{0}: {1}", Str.GetResourceString("Entries", "Entries"), _lib.Count) : "";
            // A failed load turns Save off and clears the count, so a library that did not load is
            // never written out; the path stays shown.
            btnSave.Enabled = loaded;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Proposes the opened file's name, without its folder, as the save name.
            dlgSave.FileName = System.IO.Path.GetFileName(dlgOpen.FileName);
            if (dlgSave.ShowDialog() != DialogResult.OK)
                return;
            if (_lib.Save(dlgSave.FileName, null, chkBrackets.Checked, chkReformat.Checked, chkNoIndent.Checked, chkCaps.Checked))
                MessageBox.Show(this, dlgSave.FileName, Text);
        }
    }
}
