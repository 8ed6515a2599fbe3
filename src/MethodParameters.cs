/*
 * Holds the settings of one calculation method (two bodies, an angle, a coordinate system, flags
 * and a Days/ForDays rate), and all of them except Flags are written as XML attributes. CompareTo
 * gives a sort order for these settings. GetDescription builds a readable label for a given
 * ChartType from three parts, and when methodKey is true it appends the suffix from
 * GetMethodKeyString. Small static wrappers around Math and string calls do the formatting.
 */
using System;
using System.Xml.Serialization;

namespace Garvevia
{
	public class MethodParameters : IComparable<MethodParameters>
	{
		protected Body _planet1;
		protected Body _planet2;
		protected double _degrees;
		protected SysCoord _sys;
		protected CalcParamsFlags _flags;
		/// <summary>
		/// Days and ForDays both start at 1, so their ratio is 1 and no rate suffix is shown until
		/// one of them changes.
		/// </summary>
		protected double _days = 1;
		protected double _fordays = 1;
		protected string _name = "";

	

		public MethodParameters()
		{
		}
		/// <summary>
		/// Name is stored as a resource key, and DisplayName looks it up through Str.
		/// </summary>
		[XmlAttribute("Name")]
		public string Name 
		{
			get { return _name; }
			set { _name = value; }
		}

		public string DisplayName { get
			{
				return Str.GetResourceString (_name);
			} }

		[XmlAttribute("Degrees")]
		public double Degrees
		{
			get { return _degrees; }
			set {_degrees = value;}
				
		}

		/// <summary>
		/// Kept out of XML because Degrees already serializes the same field.
		/// </summary>
		[XmlIgnore()]
		public Degree Degr {
			get { return new Degree (_degrees, true); }
			set { _degrees = (double)value; }
		}


		[XmlAttribute("Days")]
		public double Days
		{
			get { return _days; }
			set{_days=value;}
		}

		[XmlAttribute("ForDays")]
		public double ForDays
		{
			get { return _fordays; }
			set{_fordays=value;}
		}

		[XmlAttribute("cs")]
		public SysCoord Sys
		{
			get { return _sys; }
			set{_sys=value;}
		}

		[XmlAttribute("p1")]
		public Body Planet1
		{
			get { return _planet1; }
			set{_planet1=value;}
		}


		[XmlAttribute("p2")]
		public Body Planet2
		{
			get { return _planet2; }
			set { _planet2 = value; }
		}

		/// <summary>
		/// Flags are not serialized, so a Colatitude setting does not survive an XML round trip.
		/// </summary>
		[XmlIgnore()]
		public CalcParamsFlags Flags 
		{
			get{return _flags;}
			set{_flags=value;}
		}
		#region Order
		/// <summary>
		/// Orders by ForDays, then by the size of Days, the sign of Days, Planet2, Planet1, Sys,
		/// the size of Degrees and the sign of Degrees. mp must not be null. When both ForDays
		/// values are nonzero they sort descending (365 before 1). If either is zero they sort
		/// ascending, so 0 comes before 1.
		/// </summary>
		public int CompareTo (MethodParameters mp)
		{
			int retur = 0;
			double d;
			Body pl;
			SysCoord cs;

			d = ForDays;
			if (ForDays != 0 && mp.ForDays != 0)
				retur = -d.CompareTo (mp.ForDays);
			else
				retur = d.CompareTo (mp.ForDays);
			if (retur != 0) return retur;

			d = Math.Abs (Days);
			if ((retur = d.CompareTo (Math.Abs (mp.Days))) != 0) return retur;

			// Equal sizes with at least one negative value are reversed, so Days 1 sorts before
			// Days -1. The same rule applies to Degrees below.
			d = Days;
			if (mp.Days < 0 || Days < 0)
			{
				if ((retur = -d.CompareTo (mp.Days)) != 0) return retur;
			}

			pl = Planet2;
			if ((retur = pl.CompareTo (mp.Planet2)) != 0) return retur;
			pl = Planet1;
			if ((retur = pl.CompareTo (mp.Planet1)) != 0) return retur;

			cs = Sys;
			if ((retur = cs.CompareTo (mp.Sys)) != 0) return retur;

			d = Math.Abs (Degrees);
			if ((retur = d.CompareTo (Math.Abs (mp.Degrees))) != 0) return retur;

			if (mp.Degrees < 0 || Degrees < 0)
			{
				d = Degrees;
				return -d.CompareTo (mp.Degrees);
			}

			return retur;
		}
		#endregion
		#region GetDescription
		/// <summary>
		/// Builds the bracketed rate or angle suffix for each chart type, or an empty string for
		/// types not listed.
		/// </summary>
		public string GetMethodKeyString(ChartType  chartType) 
		{
			string retur="";
			switch (chartType) 
			{
				case ChartType.Phenomena: 
					if ((int) Planet2 == 0)
					{
						if (HasFlagSet (Flags, CalcParamsFlags.Colatitude))
							retur = Format1 ("{0:sn}", new Degree (Degrees, true));
						else
							retur = Format1 ("{0:DMS} {0:$$$}", new Degree (Degrees, false));
					}
					// The rate is shown only when it differs from one to one. For example, Days 1
					// and ForDays 365 give "(1/365d)". Days -1 and ForDays 1 give nothing, because
					// AbsOf removes the sign.
					if (ForDays != 0 && AbsOf (Days / ForDays) != 1)
						retur = TrimText (Format3 ("{2} ({0}/{1}d)", Days, ForDays, retur));
					break;
				case ChartType.Directions:
					// The cast truncates toward zero, so 12.5 degrees shows 12 before the minutes
					// field.
					retur = Format3 ("({2}°{0:mm}/{1}d)", new Degree (Degrees, true), ForDays, (int)Degrees);
					break;
				case ChartType.ArcDirections:
				case ChartType.Progressions:
				case ChartType.Revolution:
				case ChartType.PhaseRevolution:
					if (ForDays != 0 && AbsOf (Days / ForDays) != 1)
						retur = Format2 ("({0}/{1}d)", Days, ForDays);
					break;
			}
			return retur;
		}

		
		/// <summary>
		/// methProgtyp gets the Converse word when Days (or Degrees for Directions) is negative,
		/// followed by the system name. subject is the chart type description. planet names the
		/// bodies.
		/// </summary>
		public string GetDescription (ChartType  chartType, bool methodKey = true)
		{
			string planet = "";
			string minorarc = "";
			string methProgtyp = "";
			string subject = "";
			string sys = "";
			string converse = "";

			string retur = "";
			subject = EnumItem<ChartType>.GetEnumDescription (chartType);

			converse = Str.GetResourceString ("Converse");
			if (Sys != 0)
			{
				sys = EnumItem<SysCoord>.GetEnumDescription (Sys);
				// Long system names are cut to their first five characters.
				if (LengthOf (sys) > 5) sys = SubText (sys, 0, 5);
			}

			// the method
			switch (chartType) {
			case ChartType.Phenomena:
				if (Days < 0) methProgtyp = converse;
				// With Colatitude set, the system name is dropped from Phenomena, and the latitude
				// or declination word is added after the angle instead.
				if (HasFlagSet (Flags, CalcParamsFlags.Colatitude)) sys = "";
				methProgtyp = TrimText (Format2 ("{0} {1}", methProgtyp, sys));
				break;
			case ChartType.Directions:
				if (Degrees < 0) methProgtyp = converse;
				methProgtyp = TrimText (Format2 ("{0} {1}", methProgtyp, sys));
				break;
			case ChartType.Progressions:
			case ChartType.Transit:
				if (Days < 0) methProgtyp = converse;
				break;
			case ChartType.ArcDirections:
			case ChartType.Revolution:
			case ChartType.PhaseRevolution:
				if (Days < 0) methProgtyp = converse;
				methProgtyp = TrimText (Format2 ("{0} {1}", methProgtyp, sys));
				break;
			}

			// planets
			if (chartType > ChartType.Transit)
			{
				if (chartType == ChartType.Revolution)
				{
					planet = Format1 ("({0})", Str.BodyName (Planet1, false, NameFlags.None));
					if (Degrees != 0)
						planet = Format3 ("{0} {1} {2:dMS}", planet, Str.GetResourceString ("Minor arc"), new Degree (Degrees, false));
					if (ForDays != 0 && AbsOf (Days / ForDays) != 1)
						planet = Format2 ("{0} {1}", planet, EnumItem<ChartType>.GetEnumDescription (ChartType.Progressions));
				}
				else if (chartType == ChartType.PhaseRevolution)
				{
					planet = TrimText (Format2 ("({0}-{1})",
						Str.BodyName (Planet1, false, NameFlags.None),
						Str.BodyName (Planet2, false, NameFlags.None)));
					if (ForDays != 0 && AbsOf (Days / ForDays) != 1)
						planet = Concat3 (planet, " ", EnumItem<ChartType>.GetEnumDescription (ChartType.Progressions));
				}
			}
			else if (chartType == ChartType.Phenomena)
			{
				// For Phenomena the chart type name is left out of the label.
				subject = "";
				if (HasFlagSet (Flags, CalcParamsFlags.Colatitude))
					minorarc = Concat2 (" ", Str.CutStr (Sys == 0 ? Str.GetResourceString ("Latitude") : Str.GetResourceString ("Declination"), 3, false));

				if ((int) Planet2 != 0)
					planet = FormatArgs ("{0} {1:dMS}{3} {2}", new object[] {
						Str.BodyName (Planet1, false, NameFlags.None),
						new Degree (Degrees, false),
						Str.BodyName (Planet2, false, NameFlags.None),
						minorarc });
				else
					planet = Format3 ("{0}{2} {1}",
						Str.BodyName (Planet1, false, NameFlags.None),
						Str.GetResourceString ("in degree"), minorarc);
			}
			else if (chartType == ChartType.ArcDirections)
			{
				planet = Format1 ("({0})", Str.BodyName (Planet1, false, NameFlags.None));
			}

			// Trim only removes outer spaces. An empty subject between two filled parts leaves a
			// double space inside the text.
			retur = TrimText (Format3 ("{0} {1} {2}", methProgtyp, subject, planet));

			return TrimText (Format2 ("{0} {1}", retur, methodKey ? GetMethodKeyString (chartType) : ""));
		}
		#endregion

		
		internal static double AbsOf(double a)
		{
			return Math.Abs(a);
		}

		internal static string Format2(string a, object b, object c)
		{
			return string.Format(a, b, c);
		}

		internal static string Format3(string a, object b, object c, object d)
		{
			return string.Format(a, b, c, d);
		}

		/// <summary>
		/// Enum.HasFlag throws ArgumentException when the two values are of different enum types.
		/// </summary>
		internal static bool HasFlagSet(Enum a, Enum b)
		{
			return a.HasFlag(b);
		}

		internal static string Format1(string a, object b)
		{
			return string.Format(a, b);
		}

		internal static string TrimText(string a)
		{
			return a.Trim();
		}

		internal static int LengthOf(string a)
		{
			return a.Length;
		}

		internal static string SubText(string a, int b, int c)
		{
			return a.Substring(b, c);
		}

		internal static string Concat3(string a, string b, string c)
		{
			return a + b + c;
		}

		internal static string Concat2(string a, string b)
		{
			return a + b;
		}

		internal static string FormatArgs(string a, object[] b)
		{
			return string.Format(a, b);
		}
	}
}
