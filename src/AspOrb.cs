/*
 * Stores an aspect's applying and separating orbs and converts them to and from a short text form.
 * XML serialization writes the two numbers as attributes "a" and "s", while the Orb text property
 * is skipped by it and goes through ToString and Parse instead.
 */
using System;
using System.Xml.Serialization;

namespace Garvevia
{
	/// <summary>
	/// Аспект с орбами
	/// </summary>
	[Serializable]
	public class AspOrb
	{
		public static readonly char[] INNER_SEPARATORS = new char[] { '/', '|' };
		public static readonly char[] OUTER_SEPARATORS = new char[] { ';', '\t' };

		private double _applying;
		private double _separating;
		public AspOrb(double applying, double separating)
		{
			_applying = applying;
			_separating = separating;
		}

		public AspOrb() : this(0, 0) { }

		public AspOrb(double orb) : this(orb, orb) { }

		public AspOrb(string orb)
		{
			Orb = orb;
		}

		[XmlAttribute("a")]
		public double Applying
		{
			get
			{
				return _applying;
			}
			set
			{
				_applying = value;
			}
		}

		[XmlAttribute("s")]
		public double Separating
		{
			get
			{
				return _separating;
			}
			set
			{
				_separating = value;
			}
		}

		[XmlIgnore]
		public string Orb
		{
			get
			{
				return Convert.ToString(this);
			}
			set
			{
				// A null string resets both orbs to zero rather than being parsed.
				if (null == value)
				{
					_applying = 0;
					_separating = 0;
				}
				else
				{
					Parse(value, out _applying, out _separating);
				}
			}
		}


		public override string ToString()
		{
			// Equal orbs collapse to one number, so (4, 4) gives "4" and (3, 5) gives "3/5", in
			// invariant culture so the text parses back the same under any locale.
			if (_applying != _separating)
			{
				return $@"{_applying.ToString(System.Globalization.CultureInfo.InvariantCulture)}{INNER_SEPARATORS[0]}{_separating.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
			}
			else
			{
				return _applying.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
		}

		public static void Parse(string str, out double applying, out double separating)
		{
			string[] vals;

			// Spaces are removed first, so "3 / 5" splits into "3" and "5", while a lone "4" sets
			// both orbs to 4.
			str = str.Replace(" ", "");

			vals = str.Split(INNER_SEPARATORS);

			switch (vals.Length)
			{
				case 0:
					applying = separating = 0;
					return;
				case 1:
					applying = separating = Misc.ParseDoubleInvariant(vals[0], 0d);
					return;
				// Parts after the second, as in "1/2/3", are ignored.
				default:
					applying = Misc.ParseDoubleInvariant(vals[0], 0d);
					separating = Misc.ParseDoubleInvariant(vals[1], 0d);
					return;
			}
		}
	}
}
