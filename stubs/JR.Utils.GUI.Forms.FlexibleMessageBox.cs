// Stand-in for JR.Utils.GUI.Forms.FlexibleMessageBox, an outside message box that sizes itself to
// long texts. Here the text shows in a plain MessageBox.
using System.Windows.Forms;

namespace JR.Utils.GUI.Forms
{
	public static class FlexibleMessageBox
	{
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(text, caption, buttons, icon);
		}
	}
}
