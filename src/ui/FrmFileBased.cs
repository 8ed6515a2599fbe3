using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Garvevia.ui
{
    /// <summary>
    /// Base of the editors of a file-based object (FileBasedObj): the tool strip on top chooses the
    /// file (cmbName) and makes a new one, saves, saves under another name or deletes it; OK closes
    /// with DialogResult.OK. Before another file is opened or the window closes, an unsaved object
    /// asks to be saved.
    /// </summary>
    public abstract partial class FrmFileBased : Form
    {
        private IList<string> _fileList;
        private bool _filling;

        protected FrmFileBased()
        {
            InitializeComponent();
        }

        /// <summary> The object the window edits. </summary>
        protected virtual IFlatFileBased FileBasedObj => null;

        /// <summary> Shows the object's current content in the controls. </summary>
        protected virtual void ApplyChanges() { }

        /// <summary> Pushes the edits still pending in the controls into the object. </summary>
        protected virtual void EndEdit()
        {
            Validate();
            if (FileBasedObj != null)
                BindingContext[FileBasedObj].EndCurrentEdit();
        }

        /// <summary> When true, the saved window size and place are restored and kept. </summary>
        public bool RestoreSize { get; set; }

        /// <summary> Names of the existing files; cmbName lists them. </summary>
        public IList<string> FileList
        {
            get { return _fileList; }
            set
            {
                _fileList = value;
                FillNames();
            }
        }

        private void FillNames()
        {
            _filling = true;
            cmbName.Items.Clear();
            if (_fileList != null)
            {
                if (FileBasedObj != null && !string.IsNullOrEmpty(FileBasedObj.Name) && !_fileList.Contains(FileBasedObj.Name))
                    _fileList.Add(FileBasedObj.Name);
                foreach (string s in _fileList)
                    cmbName.Items.Add(s);
            }
            cmbName.SelectedItem = FileBasedObj?.Name;
            _filling = false;
            UpdateTitle();
        }

        private void UpdateTitle()
        {
            if (FileBasedObj != null)
                Text = string.Format("{0} - {1}", FileBasedObj.Title, FileBasedObj.Name);
        }

        /// <summary>
        /// Opens the file of that name in the editor, after the current one was saved or dropped.
        /// Returns false when the user cancelled.
        /// </summary>
        public bool EditFile(string name)
        {
            EndEdit();
            if (!FileBasedObj.CheckSaved())
                return false;
            FileBasedObj.Load(name);
            ApplyChanges();
            FillNames();
            return true;
        }

        private void cmbName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_filling)
                return;
            string name = cmbName.SelectedItem as string;
            if (name != null && name != FileBasedObj.Name && !EditFile(name))
                FillNames();
        }

        private void tsbNew_Click(object sender, EventArgs e)
        {
            EndEdit();
            if (!FileBasedObj.CheckSaved())
                return;
            if (FileBasedObj.NewFile(_fileList) != null)
            {
                ApplyChanges();
                FillNames();
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            EndEdit();
            FileBasedObj.Save();
        }

        private void tsbSaveAs_Click(object sender, EventArgs e)
        {
            EndEdit();
            FileBasedObj.SaveAs();
            FillNames();
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            if (FileBasedObj.Delete(_fileList))
            {
                FileBasedObj.Load(FileBasedObj.Name);
                ApplyChanges();
                FillNames();
            }
        }

        private void FrmFileBased_Load(object sender, EventArgs e)
        {
            if (RestoreSize)
                Misc.RestoreFormSettings(this, true, false);
        }

        private void FrmFileBased_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (FileBasedObj != null)
            {
                EndEdit();
                if (!FileBasedObj.CheckSaved())
                {
                    e.Cancel = true;
                    return;
                }
            }
            if (RestoreSize)
                Misc.SaveFormSettings(this);
        }
    }
}
