/*
 * Holds a geographic place: latitude and longitude in decimal degrees, a name, a tz database zone
 * id, a region, a calendar id and an id. Coordinates are stored as decimal degrees but are read
 * and written in a packed degrees.minutesseconds form through the Dms properties, which both the
 * XML attributes and the semicolon-separated text of ToString and Parse use. GetUtcOffset resolves
 * the zone id against the time zone database, loading it on first use, and falls back to local
 * mean time from the longitude.
 */
using System;
using PublicDomain.ZoneInfo;
using System.Xml.Serialization;
using System.Globalization;
using Garvevia.Properties;

namespace Garvevia
{
	public class Location : IEquatable<Location>
	{
		public Location()
		{ }
		/// <summary>
		/// latDms and lonDms are packed values such as 55.4530 for 55°45'30"; the property setters
		/// unpack them through FromDms.
		/// </summary>
		public Location(String name, Double latDms, Double lonDms)
		{
			LatDms = latDms;
			LonDms = lonDms;
			_name = name;
        }
		public Location(Double lat, Double lon, String name = "", String tzone = null, String reg = null, String calend = null, String id = null)
		{
			_lat = lat;
			_lon = lon;
			_name = name;
			_tzone = tzone;
			_reg = reg;
			_calend = calend;
			_id = id;
        }
		public Location(String parseString)
		{
			Parse(parseString);
		}
		/// <summary>
		/// Takes the plain average of each coordinate, e.g. latitudes 50 and 60 give 55, and sets
		/// the zone id to "LMT"; name and region are empty, while calendar and id stay null.
		/// </summary>
		public Location(Location place1, Location place2) // Halfspace
		{
			_lat = (place1._lat + place2._lat) / 2.0;
			_lon = (place1._lon + place2._lon) / 2.0;
			_name = "";
			_tzone = "LMT";
			_reg = "";
		}
		public Location(Location place) : this(
			place._lat, place._lon, place._name, place._tzone, place._reg, place._calend, place._id)
		{ }

        Double _lat, _lon;
		String _name, _tzone, _calend, _reg, _id;

        readonly static Double POLAR_LAT = 66.5622;

		/// <summary>
		/// Any exception from the database lookup becomes null, which GetUtcOffset treats as an
		/// unknown zone.
		/// </summary>
		private Zone GetZone(String tzone)
		{
			try { return Database.GetZone(tzone); }
			catch { return null; }
		}
		/// <summary>
		/// One hour per 15 degrees east, rounded to the minute: longitude 37.6 gives 2.50667 h,
		/// i.e. 2:30:24, which rounds to 2:30.
		/// </summary>
		public static TimeSpan GetLmtOffset(Double lon)
		{
			return Misc.RoundToNearestMin(TimeSpan.FromHours(lon / 15.0));
		}
		/// <summary>
		/// Unpacks degrees.minutesseconds: 55.4530 gives dd 55, mm 45 and ss 30, so 55 + 45/60 +
		/// 30/3600 = 55.758333. The sign is taken off first and put back at the end.
		/// </summary>
		public static Double FromDms(Double v)
		{
			var decPart = Math.Abs(v);
			var dd = Math.Floor(decPart);
			var mm = Math.Floor((decPart - dd) * 100.0);
			var ss = (decPart - dd) * 10000.0 - mm * 100.0;

			// A seconds part of 60 or more, e.g. in 55.4560, is carried into the minutes instead.
			if (Math.Abs(ss) >= 60.0)
			{
				mm += ss > 0.0 ? 1 : -1;
				ss = 0;
			}

			return (dd + mm / 60.0 + ss / 3600.0) * (v < 0.0 ? -1.0 : 1.0);
		}
		/// <summary>
		/// Inverse of FromDms: packs degrees, minutes and seconds as dd.mmss rounded to four
		/// decimals, so 55.758333 becomes 55.4530. Seconds that round to 60 are carried into the
		/// minutes first, and the sign of v is applied to the packed value.
		/// </summary>
		public static Double ToDms(Double v)
		{
			Int32 dd, mm;
			Double ss;
			Degree.Dms(v, out dd, out mm, out ss);

			if (Math.Abs(Math.Round(ss)) >= 60.0)
			{
				mm += ss > 0.0 ? 1 : -1;
				ss = 0;
			}

			return Math.Round((dd + mm * 0.01 + ss * 0.0001) * 10000.0) / 10000.0 * (v < 0.0 ? -1.0 : 1.0);
		}
		/// <summary>
		/// Keeps the first two parts of an id with three or more slash-separated parts:
		/// "America/Argentina/Buenos_Aires" gives "America/Argentina". Shorter ids come back
		/// unchanged.
		/// </summary>
		static String GetTzParent(String tzone)
		{
			var parsedZoneNames = tzone.Split(new Char[] { '/' });
			return parsedZoneNames.Length < 3 ? tzone : String.Format("{0}/{1}", parsedZoneNames[0], parsedZoneNames[1]);
		}
		public TimeSpan GetLmtOffset()
		{
			return GetLmtOffset(_lon);
		}

		public TimeSpan GetUtcOffset(EDateTime dt)
		{
			String tzFormat, effectiveTzone;
			return GetUtcOffset(dt, out tzFormat, out effectiveTzone);
		}
		/// <summary>
		/// Fallback order: a blank zone id returns dt's own offset with an empty format, and a BC
		/// date returns local mean time. Otherwise the exact zone is tried, then its parent, and
		/// local mean time is used if neither is found. effectiveTzone reports which id was used.
		/// </summary>
		public TimeSpan GetUtcOffset(EDateTime dt, out String tzFormat, out String effectiveTzone)
		{
			String zone0 = null; Zone zone = null; OffsetInfo offs = null;

			if (dt == null)
				dt = new EDateTime();

			effectiveTzone = _tzone;

			if (String.IsNullOrWhiteSpace(_tzone))
			{
				tzFormat = "";
				return dt.Offset;
			}
			if (dt.EraBC)
			{
				tzFormat = "LMT";
				return GetLmtOffset();
			}

			// The zone database is loaded from the configured path the first time any offset is
			// needed.
			if (Database.Zones.Count == 0)
				Database.LoadFiles(Settings.Default.TzDatabasePath);

			zone0 = GetTzParent(_tzone);

			if ((zone = GetZone(_tzone)) == null && _tzone != zone0)
			{
				zone = GetZone(zone0);
				effectiveTzone = zone0;
			}
			if (zone == null)
			{
				tzFormat = "LMT";
				return GetLmtOffset();
			}

			tzFormat = zone.GetFormat(dt.DateTime);

			// A "PTZ" format switches the lookup to the parent zone and takes that zone's format
			// instead.
			if (String.Compare(tzFormat, "PTZ") == 0)
			{
				zone = GetZone(zone0);
				tzFormat = zone.GetFormat(dt.DateTime);
				effectiveTzone = zone0;
			}
			if (String.Compare(tzFormat, "LMT") == 0)
				return GetLmtOffset();

			offs  = zone.GetOffsets(dt.DateTime);

			// Standard offset plus daylight saving offset, rounded to the nearest minute.
			return Misc.RoundToNearestMin(offs.GmtOffset + offs.DstOffset);
		}
		public CalendarType GetCalendarType(EDateTime dt)
		{
			return dt.EraBC ? CalendarType.Julian : CalendarType.Gregorian;
		}

		/// <summary>
		/// Writes the form that Parse reads back: a quoted name, then packed latitude and longitude
		/// with four decimals in invariant culture, then zone, region, id and calendar.
		/// </summary>
		public override String ToString()
		{
			return String.Format(CultureInfo.InvariantCulture,
				"\"{0}\";{1:F4};{2:F4};{3};{4};{5};{6}", Name, LatDms, LonDms, TZoneID, Reg, ID, CalendarID);
        }
		/// <summary>
		/// Needs at least three fields, or the list indexing throws; unreadable numbers become 0.0.
		/// Fields 3 to 6 are optional and set zone, region, id and calendar in that order.
		/// </summary>
		public void Parse(String s)
		{
			var parsedPlace = Misc.CSVParser(s, ';');

			Name = parsedPlace[0];
			LatDms = Misc.ParseDoubleInvariant(parsedPlace[1], 0.0);
			LonDms = Misc.ParseDoubleInvariant(parsedPlace[2], 0.0);

			if (parsedPlace.Count <= 3) return;
				TZoneID = parsedPlace[3];

			if (parsedPlace.Count > 4)
				Reg = parsedPlace[4];

			if (parsedPlace.Count > 5)
				ID = parsedPlace[5];

			if (parsedPlace.Count > 6)
				CalendarID = parsedPlace[6];
		}

		/// <summary>
		/// Only coordinates, zone id and calendar id are compared; name, region and id are ignored.
		/// </summary>
		public Boolean Equals(Location other)
		{
			return _lat == other._lat && _lon == other._lon
				&& _tzone == other._tzone && _calend == other._calend;
		}
		public override Boolean Equals(Object other)
		{
			if ((Object)this == other) 
				return true;

			return other == null || !(other is Location)
				? false : Equals((Location)other);
		}
		public override Int32 GetHashCode()
		{
			return base.GetHashCode();
		}
		public String GetDescription(Boolean fullName = false)
		{
			return String.Format("{0} {1} {2}", fullName ? Name : CityName, LatStr, LonStr).Trim();
		}
		public String GetLatNS()
		{
			var a = new Degree(Math.Abs(_lat), true);
			return String.Format("{0:dd}{1}{0:mm}", a, _lat >= 0.0 ? 'n' : 's');
		}
		public String GetLonEW()
		{
			var a = new Degree(Math.Abs(_lon), true);
			return String.Format("{0:dd}{1}{0:mm}", a, _lon >= 0.0 ? 'e' : 'w');
		}

		public static Boolean operator ==(Location place1, Location place2)
		{
			if (ReferenceEquals(place1, place2))
				return true;

			if ((Object)place1 == null || (Object)place2 == null)
				return false;

			return place1.Equals(place2);
		}
		public static Boolean operator !=(Location place1, Location place2)
		{
			return !(place1 == place2);
		}

		/// <summary>
		/// For XML only the packed forms are written, as the Latitude and Longitude attributes. Reg
		/// and CalendarID are not serialized.
		/// </summary>
		[XmlIgnore]
		public Double Lat { get { return _lat; } set { _lat = value; } }
		[XmlAttribute("Latitude")]
		public Double LatDms { get { return ToDms(_lat); } set { _lat = FromDms(value); } }
		public String LatStr
		{
			get
			{
				var a = new Degree(_lat, true);
				return String.Format("{0:+dMS}{1}", a, Str.LatitudeShortName(_lat));
			}
		}
		public String LatStrFull
		{
			get
			{
				var a = new Degree(_lat, true);
				// The minutes are rounded by adding one when the seconds are 30 or more. Latitude
				// degrees get two digits and longitude degrees three.
				return String.Format("{2:00}°{0:00}'{1}", a.Seconds >= 30.0 ? a.Minutes + 1 : a.Minutes, Str.LatitudeShortName(_lat), a.Degrees);
			}
		}
		[XmlIgnore]
		public Double Lon { get { return _lon; } set { _lon = value; } }
		[XmlAttribute("Longitude")]
		public Double LonDms { get { return ToDms(_lon); } set { _lon = FromDms(value); } }
		public String LonStr
		{
			get
			{
				var a = new Degree(_lon, true);
				return String.Format("{0:+dMS}{1}", a, Str.LongitudeShortName(_lon));
			}
		}
		public String LonStrFull
		{
			get
			{
				var a = new Degree(_lon, true);
				return String.Format("{2:000}°{0:00}'{1}", a.Seconds >= 30.0 ? a.Minutes + 1 : a.Minutes, Str.LongitudeShortName(_lon), a.Degrees);
			}
		}
		[XmlAttribute("Name")]
		public String Name { get { return _name; } set { _name = value; } }
		[XmlAttribute("TZoneID")]
		public String TZoneID { get { return _tzone; } set { _tzone = value; } }
		[XmlAttribute("ID")]
		public String ID { get { return _id; } set { _id = value; } }
		[XmlIgnore]
		public String Reg { get { return _reg; } set { _reg = value; } }
		[XmlIgnore]
		public String CalendarID { get { return _calend; } set { _calend = value; } }

		/// <summary>
		/// True only when the decimal latitude is at or north of 66.5622 degrees.
		/// </summary>
		public Boolean IsPolar => (_lat >= POLAR_LAT);

		public String CityName => Str.GetCSVField(Name, 0);
	}
}
