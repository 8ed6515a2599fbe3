/*
 * A text control with no background of its own. It asks for a transparent window and lets
 * TransparentPanel.PaintBehind fill its background where that style is not honoured. It then draws
 * its text with GDI+ DrawString or with TextRenderer, placed by TextAlign and mirrored by
 * RightToLeft. AutoResize measures the text with the same renderer and sizes the control to fit
 * it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Garvevia.ui
{
    public class TransparentLabel : Control
    {
        /// <summary>
        /// When false, OnPaint leaves the Graphics object's text rendering hint as it is.
        /// </summary>
        public bool UseAntiAlias { get; set; }
        [Category("Appearance")]
        public ContentAlignment TextAlign { get; set; } = ContentAlignment.TopLeft;
        /// <summary>
        /// True selects DrawString anchored at a point; false selects TextRenderer drawing into the
        /// client rectangle.
        /// </summary>
        public bool UseCompatibleTextRendering { get; set; } = true;

        /// <summary>
        /// Keeps the Tab key from stopping on the label.
        /// </summary>
        public TransparentLabel()
            => TabStop = false;

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // The same transparent extended style that TransparentPanel sets.
                cp.ExStyle |= 0x20;
                // Clears the child-clipping bit, as FlowLayoutPanelEx does.
                cp.Style &= ~0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Paints no background of its own, so what lies behind stays visible.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
            => TransparentPanel.PaintBehind(this, e.Graphics);

        /// <summary>
        /// A new text is drawn at once (Mono repaints no control whose text alone changed).
        /// </summary>
        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // The offsets feed only DrawString and the flags only TextRenderer, so each branch
            // sets both.
            float offsetX = 0, offsetY = 0;
            TextFormatFlags flags = 0;
            StringFormat drawFormat = null;
            ContentAlignment alignment = TextAlign;
            // The Paint event is raised first, so handlers draw beneath the text.
            base.OnPaint(e);
            if (UseAntiAlias)
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            offsetY = 0;
            offsetX = 0;
            flags = TextFormatFlags.WordBreak;
            drawFormat = new StringFormat(StringFormatFlags.FitBlackBox
                | StringFormatFlags.NoClip);
            drawFormat.LineAlignment = StringAlignment.Near;
            // Top rows match no case here and keep offsetY 0 with Near line alignment.
            switch (alignment)
            {
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    // Integer division, then a centred anchor: MiddleCenter on a 100x21 control
                    // gives offsetX 50 and offsetY 10, and DrawString centres the text on (50,
                    // 10).
                    offsetY = Height / 2;
                    drawFormat.LineAlignment = StringAlignment.Center;
                    flags |= TextFormatFlags.VerticalCenter;
                    break;

                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    offsetY = Height;
                    drawFormat.LineAlignment = StringAlignment.Far;
                    flags |= TextFormatFlags.Bottom;
                    break;
            }
            switch (alignment)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    {
                        // RightToLeft mirrors the left column: TopLeft with RightToLeft.Yes
                        // anchors at Width with Far alignment, so the text ends at the right edge.
                        if (RightToLeft != RightToLeft.Yes)
                        {
                            offsetX = 0;
                            drawFormat.Alignment = StringAlignment.Near;
                        }
                        else
                        {
                            offsetX = Width;
                            drawFormat.Alignment = StringAlignment.Far;
                            flags |= TextFormatFlags.Right;
                        }
                        break;
                    }
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    {
                        offsetX = Width / 2;
                        drawFormat.Alignment = StringAlignment.Center;
                        flags |= TextFormatFlags.HorizontalCenter;
                        break;
                    }
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    {
                        // The mirror of the left column: under RightToLeft.Yes, right-aligned text
                        // starts at the left edge.
                        if (RightToLeft == RightToLeft.Yes)
                        {
                            offsetX = 0;
                            drawFormat.Alignment = StringAlignment.Near;
                        }
                        else
                        {
                            offsetX = Width;
                            drawFormat.Alignment = StringAlignment.Far;
                            flags |= TextFormatFlags.Right;
                        }
                        break;
                    }
            }
            // DrawString from a point has no layout width, so it breaks only at newlines;
            // TextRenderer wraps long text within ClientRectangle because of WordBreak.
            if (UseCompatibleTextRendering)
            {
                using (System.Drawing.SolidBrush sb = new System.Drawing.SolidBrush(ForeColor))
                    e.Graphics.DrawString(Text, Font, sb, (float)offsetX, (float)offsetY, drawFormat);
            }
            else
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, flags);
        }

        /// <summary>
        /// Measures the text unconstrained with the renderer OnPaint would use, then truncates and
        /// adds one pixel. For example, 57.6 x 15.2 gives Width 58 and Height 16.
        /// </summary>
        public void AutoResize()
        {
            SizeF TEXTSIZE;
            if (UseCompatibleTextRendering)
                using (Graphics graph = CreateGraphics())
                    TEXTSIZE = graph.MeasureString(Text, Font);
            else TEXTSIZE = TextRenderer.MeasureText(Text, Font);
            Height = (int)TEXTSIZE.Height + 1;
            Width = (int)TEXTSIZE.Width + 1;
        }
    }
}
