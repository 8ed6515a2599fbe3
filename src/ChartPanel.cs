using System.Windows.Forms;

namespace Garvevia
{
	/// <summary>
	/// The panel that holds the wheel: double-buffered, so that redrawing and resizing don't
	/// flicker.
	/// </summary>
	public class ChartPanel : Panel
	{
		public ChartPanel()
		{
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
		}
	}
}
