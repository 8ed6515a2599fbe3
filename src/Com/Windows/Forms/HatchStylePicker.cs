using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace Com.Windows.Forms
{
    /// <summary>
    /// Represents a hatch style picker.
    /// </summary>
    public class HatchStylePicker : PickerBase
    {
        /// <summary>
        /// Initializes a new instance of the HatchStylePicker class.
        /// </summary>
        public HatchStylePicker()
            : base(typeof(System.Drawing.Drawing2D.HatchStyle))
        {
            this.Value = System.Drawing.Drawing2D.HatchStyle.Cross;
            this.Editor = new HatchStyleEditor();
            this.TextEditable = false;
        }

        /// <summary>
        /// Gets or sets the current value.
        /// </summary>
        public new System.Drawing.Drawing2D.HatchStyle Value
        {
            get { return (System.Drawing.Drawing2D.HatchStyle)base.Value; }
            set { base.Value = value; }
        }

        /// <summary>
        /// HatchStyleEditor
        /// </summary>
        private class HatchStyleEditor : UITypeEditor
        {
            /// <summary>
            /// Gets the edit style.
            /// </summary>
            /// <param name="context">The context.</param>
            /// <returns></returns>
            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                // None means the editor opens no dropdown or dialog; it is used only to paint
                // preview swatches.
                return UITypeEditorEditStyle.None;
            }
            /// <summary>
            /// Gets a value indicating whether [get paint value supported].
            /// </summary>
            /// <param name="context">The context.</param>
            /// <returns></returns>
            public override bool GetPaintValueSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            /// <summary>
            /// Paints the value.
            /// </summary>
            /// <param name="e">The <see cref="PaintValueEventArgs" /> instance containing the event data.</param>
            public override void PaintValue(PaintValueEventArgs e)
            {
                // A null value paints nothing, leaving the swatch area blank.
                if (e.Value != null)
                {
                    System.Drawing.Drawing2D.HatchStyle v = (System.Drawing.Drawing2D.HatchStyle)e.Value;
                    Rectangle r = e.Bounds;
                    Brush brush = new System.Drawing.Drawing2D.HatchBrush(v, SystemColors.WindowText, SystemColors.Window);
                    try
                    {
                        // The state is saved first so the changed rendering origin does not carry
                        // over into the caller's later drawing on this Graphics.
                        System.Drawing.Drawing2D.GraphicsState gs = e.Graphics.Save();

                        // Anchoring the hatch at the swatch's corner makes each swatch start the
                        // pattern at the same phase, so identical styles look identical wherever
                        // they are drawn in the list.
                        e.Graphics.RenderingOrigin = new Point(r.X, r.Y);
                        e.Graphics.FillRectangle(brush, r);

                        e.Graphics.Restore(gs);
                    }
                    finally
                    {
                        brush.Dispose();
                    }
                }
            }
        }
    }
}
