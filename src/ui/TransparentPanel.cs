/*
 * A panel that asks for a transparent window and, where that style is not honoured, paints what
 * lies behind it. TransparentLabel shares that painting through PaintBehind. The components
 * container is created in the constructor and disposed with the panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Garvevia.ui
{
    public class TransparentPanel : Panel
    {
        private System.ComponentModel.IContainer components;

        public TransparentPanel()
            => InitializeComponent();

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= 0x20;
                return cp;
            }
        }
        protected override void OnPaintBackground(PaintEventArgs e)
            => PaintBehind(this, e.Graphics);

        /// <summary>
        /// Mono ignores the transparent extended style (0x20): there the parent's back colour and
        /// the controls that lie behind c (its later siblings) are painted into its background. On
        /// Windows nothing is painted.
        /// </summary>
        internal static void PaintBehind(Control c, Graphics g)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT || c.Parent == null)
                return;
            using (var b = new SolidBrush(c.Parent.BackColor))
                g.FillRectangle(b, new Rectangle(Point.Empty, c.Size));
            var siblings = c.Parent.Controls;
            // Higher child indices lie further back, so drawing runs from the back-most sibling
            // forward. With c at index 1 of 4, index 3 is drawn and then index 2.
            for (int i = siblings.Count - 1; i > siblings.GetChildIndex(c); i--)
            {
                Control s = siblings[i];
                // Hidden or non-overlapping siblings add nothing, and a Bitmap cannot have zero
                // size.
                if (!s.Visible || !s.Bounds.IntersectsWith(c.Bounds) || s.Width <= 0 || s.Height <= 0)
                    continue;
                using (var bmp = new Bitmap(s.Width, s.Height))
                {
                    s.DrawToBitmap(bmp, new Rectangle(Point.Empty, s.Size));
                    // Both controls share a parent, so subtracting c's position maps the sibling
                    // into c's coordinates.
                    g.DrawImage(bmp, s.Left - c.Left, s.Top - c.Top);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
            => this.components = new System.ComponentModel.Container();

    }
}
