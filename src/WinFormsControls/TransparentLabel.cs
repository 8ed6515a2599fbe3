using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;

namespace WinFormsControls {
	/// <summary>
	/// <para>
	/// Label control with transparent background.
	/// </para>
	/// <para>
	/// Text can be drawn either with the standard TextRenderer class
	/// or with Graphics.DrawString, see UseCompatibleTextRendering property.
	/// </para>
	/// </summary>
	public class TransparentLabel: Control {
		/// <summary>
		/// Sets an anti-aliased text rendering hint on the graphics
		/// before the text is drawn.
		/// </summary>
		public Boolean UseAntiAlias { get; set; }
		/// <summary>
		/// <para>
		/// When True, text is drawn and measured via System.Drawing
		/// (GDI+ rendering, Graphics.DrawString and Graphics.MeasureString).
		/// </para>
		/// <para>
		/// When False, text is drawn and measured via GDI-based TextRenderer.
		/// </para>
		/// </summary>
		public Boolean UseCompatibleTextRendering { get; set; } = true;
		/// <summary>
		/// Position of the text within the label area.
		/// </summary>
		[System.ComponentModel.Category("Appearance")]
		public System.Drawing.ContentAlignment TextAlign { get; set; } =
			System.Drawing.ContentAlignment.TopLeft;

		/// <summary>
		/// Windows.Forms Control with added transparency.
		/// </summary>
		public TransparentLabel() {
			// A label does not take keyboard focus.
			TabStop = false;
		}

		/// <summary>
		/// Adds WS_EX_TRANSPARENT and removes WS_CLIPCHILDREN.
		/// </summary>
		protected override System.Windows.Forms.CreateParams CreateParams {
			get {
				var cp = base.CreateParams;
				// Windows paints a window with this extended style only after the sibling windows
				// beneath it, so whatever they drew stays visible through the unpainted
				// background.
				cp.ExStyle |= 0x00000020;
				// With this style cleared, the parent's painting is not clipped around this
				// control, so the parent's pixels remain under the text.
				cp.Style &= ~0x02000000;
				return cp;
			}
		}

		/// <summary>
		/// Empty. No background is painted.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e) {
		}

		/// <summary>
		/// Actual rendering.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e) {
			// The Paint event handlers run before the text is drawn.
			base.OnPaint(e);
			if (UseAntiAlias)
				e.Graphics.TextRenderingHint = TextRenderingHint
					.AntiAliasGridFit;
			// The point stays at 0,0 for the Top rows, which no vertical case matches.
			Single y = 0, x = 0;
			var tf = TextFormatFlags.WordBreak;
			// Near covers the Top rows; the switch below overrides it for Middle and Bottom.
			var sf = new StringFormat { LineAlignment = StringAlignment.Near };
			if (RightToLeft == RightToLeft.Yes)
				sf.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
			// Vertical position
			switch (TextAlign) {
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.MiddleRight:
					// Integer division, so a Height of 25 gives y = 12.
					y = Height / 2;
					sf.LineAlignment = StringAlignment.Center;
					tf |= TextFormatFlags.VerticalCenter;
					break;
				case ContentAlignment.BottomLeft:
				case ContentAlignment.BottomCenter:
				case ContentAlignment.BottomRight:
					y = Height;
					sf.LineAlignment = StringAlignment.Far;
					tf |= TextFormatFlags.Bottom;
					break;
			}
			// Horizontal position
			switch (TextAlign) {
				case ContentAlignment.TopLeft:
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.BottomLeft:
					// With right-to-left layout, the left-aligned rows anchor the point at the
					// right edge.
					x = RightToLeft == RightToLeft.Yes ? Width : 0;
					sf.Alignment = StringAlignment.Near;
					break;
				case ContentAlignment.TopCenter:
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.BottomCenter:
					x = Width / 2;
					sf.Alignment = StringAlignment.Center;
					tf |= TextFormatFlags.HorizontalCenter;
					break;
				case ContentAlignment.TopRight:
				case ContentAlignment.MiddleRight:
				case ContentAlignment.BottomRight:
					x = RightToLeft == RightToLeft.Yes ? 0 : Width;
					sf.Alignment = StringAlignment.Far;
					tf |= TextFormatFlags.Right;
					break;
			}
			if (UseCompatibleTextRendering) {
				using (var brush = new SolidBrush(ForeColor)) {
					e.Graphics.DrawString(
						Text, Font, brush, x, y, sf);
				}
			}
			else
				TextRenderer.DrawText(e.Graphics, Text, Font,
					ClientRectangle, ForeColor, tf);
		}

		/// <summary>
		/// <para>
		/// Alternative to AutoSize for this control.
		/// </para>
		/// <para>
		/// Resizes the label to the measured size of its text,
		/// so call it after changing text.
		/// </para>
		/// </summary>
		public void AutoResize() {
			System.Drawing.SizeF textSize;
			if (UseCompatibleTextRendering)
				using (var G = CreateGraphics()) {
					// MeasureString needs a Graphics, and the one from CreateGraphics is disposed
					// right after measuring.
					textSize = G.MeasureString(Text, Font);
				}
			else
				textSize = TextRenderer.MeasureText(Text, Font);
			// The cast truncates, so a measured width of 40.7 becomes 40 pixels.
			Width = (Int32)textSize.Width;
			Height = (Int32)textSize.Height;
		}

	}
}
