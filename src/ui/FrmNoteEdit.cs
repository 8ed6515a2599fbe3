using System.Windows.Forms;

namespace Garvevia.ui
{
	/// <summary>
	/// A note (memo, comment, notes on the data source) edited in a window of its own, with room
	/// for several lines.
	/// </summary>
	public partial class FrmNoteEdit : Form
	{
		public FrmNoteEdit()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Edits text under the caption: the edited text on OK, the text as it was on Cancel.
		/// </summary>
		public static string EditString(string text, string caption)
		{
			using (FrmNoteEdit frm = new FrmNoteEdit())
			{
				frm.Text = caption;
				// TextBox needs CR LF line ends to break lines.
				frm.txbNote.Text = (text ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n");
				frm.txbNote.Select(frm.txbNote.TextLength, 0);
				return frm.ShowDialog() == DialogResult.OK ? frm.txbNote.Text : text;
			}
		}

		private void FrmNoteEdit_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter starts a new line; Ctrl-Enter confirms, as in the other dialogs.
			if (e.Control && e.KeyCode == Keys.Return)
			{
				DialogResult = DialogResult.OK;
				e.SuppressKeyPress = true;
			}
		}
	}
}
