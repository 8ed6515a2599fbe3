// Stand-in for RavSoft.CueProvider, an outside helper that sets a text box's cue banner through
// EM_SETCUEBANNER (which does nothing on Mono). Here the cue is a grey label over the text box,
// shown while the box is empty and has no focus; the text of the box is left alone.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RavSoft
{
	public static class CueProvider
	{
		private const string CueName = "cueLabel";

		public static void SetCue(TextBox textBox, string cue)
		{
			Label label = textBox.Controls[CueName] as Label;

			if (label == null)
			{
				label = new Label();
				label.Name = CueName;
				label.Dock = DockStyle.Fill;
				label.Font = textBox.Font;
				label.ForeColor = SystemColors.GrayText;
				label.BackColor = textBox.BackColor;
				label.UseMnemonic = false;
				label.Click += (s, e) => textBox.Focus();
				textBox.Controls.Add(label);

				EventHandler update = (s, e) => label.Visible = textBox.TextLength == 0 && !textBox.Focused;
				textBox.TextChanged += update;
				textBox.GotFocus += update;
				textBox.LostFocus += update;
			}
			label.Text = cue;
			label.Visible = textBox.TextLength == 0 && !textBox.Focused;
		}
	}
}
