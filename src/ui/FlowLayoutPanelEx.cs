/*
 * A flow layout panel whose window is created composited and without child clipping, so Windows
 * paints it and its children together, double-buffered.
 */
using System.Windows.Forms;

namespace Garvevia.ui
{
    public class FlowLayoutPanelEx : FlowLayoutPanel
    {
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams ex = base.CreateParams;
                ex.Style &= ~0x02000000; // Turn off WS_CLIPCHILDREN
                ex.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED
                return ex;
            }
        }
    }
}
