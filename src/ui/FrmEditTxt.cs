using System.Windows.Forms;

namespace Garvevia.ui
{
    /// <summary>
    /// Plain text editor: edits the text of a file (FlatFileBased.EditTxtDialog), or shows a text
    /// read-only (NotepadHelper).
    /// </summary>
    public partial class FrmEditTxt : Form
    {
        public FrmEditTxt()
        {
            InitializeComponent();
        }

        public FrmEditTxt(string title, string text, bool readOnly) : this()
        {
            Text = title;
            // TextBox needs CR LF line ends to break lines.
            txtText.Text = (text ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n");
            txtText.ReadOnly = readOnly;
            txtText.Select(0, 0);
            // A read-only view only closes; OK stays as the closing button.
            btnCancel.Visible = !readOnly;
            if (readOnly)
                btnOK.Location = btnCancel.Location;
            // A window opened with Show is not closed by DialogResult.
            btnOK.Click += (s, e) => { if (!Modal) Close(); };
        }

        /// <summary>
        /// The text as the user left it
        /// </summary>
        public string EditedText => txtText.Text;
    }
}
