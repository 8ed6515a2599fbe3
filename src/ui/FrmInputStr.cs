using System;
using System.Windows.Forms;

namespace Garvevia.ui
{
    public partial class FrmInputStr : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button btnOK;
        private Button btnCancel;
        private Label Prompt;
        private AMS.TextBox.AlphanumericTextBox txtEdit;

        public FrmInputStr()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Dialog box with a title, a prompt and an initial value
        /// </summary>
        public FrmInputStr(string title, string message, string value = "", bool password = false)
            : this()
        {
            Text = title;
            Prompt.Text = message;
            // Goes straight into the text box; an omitted value leaves it empty.
            StringValue = value;
            // Only switches masking on; false leaves the box as the designer set it.
            if (password) txtEdit.UseSystemPasswordChar = true;
        }

        private void FrmInputStr_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The value that the user enters
        /// </summary>
        public string StringValue
        {
            // Reads the box itself, so it must be read before the form is disposed.
            get { return txtEdit.Text; }
            set { txtEdit.Text = value; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
