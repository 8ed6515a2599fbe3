using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Garvevia.ui
{
    /// <summary>
    /// Lists the files of one extension in a folder and returns the chosen one.
    /// </summary>
    public partial class FrmFileOpen : Form
    {
        /// <summary>Icon shown beside each file.</summary>
        public Image FileImage { get; set; }

        /// <summary>Extension of the listed files.</summary>
        public string FileExt { get; set; }

        public string InitialDirectory { get; set; }

        /// <summary>Name (without extension) of the file in use; it is selected at first.</summary>
        public string CurrentName { get; set; }

        /// <summary>Full path of the chosen file.</summary>
        public string FileName { get; private set; }

        /// <summary>Name (without extension) of the chosen file.</summary>
        public string CurrentFileName { get; private set; }

        public FrmFileOpen()
        {
            InitializeComponent();
        }

        private void FrmFileOpen_Load(object sender, EventArgs e)
        {
            if (FileImage != null)
                ilFiles.Images.Add(FileImage);
            string ext = FileExt.StartsWith(".") ? FileExt : "." + FileExt;
            if (Directory.Exists(InitialDirectory))
                foreach (string path in Directory.GetFiles(InitialDirectory, "*" + ext))
                {
                    var item = new ListViewItem(Path.GetFileNameWithoutExtension(path), FileImage != null ? 0 : -1) { Tag = path };
                    lvFiles.Items.Add(item);
                    if (string.Equals(item.Text, CurrentName, StringComparison.OrdinalIgnoreCase))
                        item.Selected = true;
                }
            btnOK.Enabled = lvFiles.SelectedItems.Count > 0;
        }

        private void lvFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = lvFiles.SelectedItems.Count > 0;
        }

        private void Choose()
        {
            ListViewItem item = lvFiles.SelectedItems[0];
            FileName = (string)item.Tag;
            CurrentFileName = item.Text;
            DialogResult = DialogResult.OK;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Choose();
        }

        private void lvFiles_ItemActivate(object sender, EventArgs e)
        {
            Choose();
        }
    }
}
