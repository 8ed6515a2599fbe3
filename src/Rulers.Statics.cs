/*
 * Static constructors give each rulers class its folder from the settings and its localized title,
 * and give RulersDgr and RulersTrr the separators their lines use.
 */
using System.Collections.Generic;
using Garvevia.Properties;

namespace Garvevia
{
	public partial class RulersDec
	{
		public RulersDec() { }

		static RulersDec()
		{
			_path = Settings.Default.RulersFolder;
			_title = Str.GetResourceString("nmRulersDec", "Faces");
		}
	}

	public partial class RulersDgr
	{
		public RulersDgr() { }

		static RulersDgr()
		{
			_path = Settings.Default.RulersFolder;
			_title = Str.GetResourceString("nmRulersDgr", "Degree rulers");
			SEPARATORS = new[] { ',' };
		}
	}

	public partial class RulersTrr
	{
		public RulersTrr()
		{
			// Only RulersTrr starts with an empty map from a body to its rulers; the other two
			// parameterless constructors set nothing.
			Rulers = new Dictionary<Body, Body[]>();
		}

		/// <summary>
		/// A line is the element, a space, then its rulers joined by SEPARATORS[0].
		/// </summary>
		static RulersTrr()
		{
			_path = Settings.Default.RulersFolder;
			_title = Str.GetResourceString("nmRulersTrr", "Triplicity rulers");
			// SEPARATORS[0] is the comma that joins rulers, and the space follows the element.
			SEPARATORS = new[] { ',', ' ' };
		}
	}
}
