using System.Drawing;

namespace Garvevia.ui
{
	/// <summary>
	/// A system icon drawn at a size of its own (ErrorProvider takes its icon as it is, in the size
	/// it has).
	/// </summary>
	public class IconEx
	{
		public enum SystemIcons
		{
			Exclamation,
		}

		public IconEx(SystemIcons icon, Size size)
		{
			Icon = new Icon(System.Drawing.SystemIcons.Exclamation, size);
		}

		public Icon Icon { get; private set; }
	}
}
