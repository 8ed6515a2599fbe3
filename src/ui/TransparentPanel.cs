using System.ComponentModel;
using System.Windows.Forms;


namespace Garvevia.ui
{
    /// <summary>
    /// Panel that paints no background of its own, so whatever is behind it stays visible through
    /// its empty areas.
    /// </summary>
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
        protected override void OnPaintBackground(PaintEventArgs e) { }

        /// <summary>
        /// Disposes the component container only on explicit disposal, then runs the base cleanup.
        /// </summary>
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
