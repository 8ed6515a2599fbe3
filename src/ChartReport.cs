/*
 * Builds plain-text chart reports as extension methods on Chart. ReportCoordinates writes the
 * header, a two-line column caption chosen by the configured coordinate system, then fixed-width
 * rows walked group by group in a set order, with blank lines between blocks. Bodies that carry
 * speed and distance go through ReportPlanet; houses go through ReportHouse; house objects, parts
 * and transit points go through ReportPoint. Each row helper returns an empty string for a body
 * not enabled for group options, so disabled bodies leave no row. ReportInformation separately
 * lists DeltaT, obliquity, ET and sidereal times.
 */
using System;
using System.Text;
using Garvevia.engine;

namespace Garvevia;

public static class ChartReport
{
	private static string ReportPlanet(this Chart chart, Body pl)
	{
		if (chart.Enabled(pl, UseFor.GroupOptions))
		{
			string text = Str.BodyName(pl, glyph: false, NameFlags.None);
			// The {0,-12} alignment pads short names but never cuts long ones, so names are
			// trimmed to 12 characters to keep later columns aligned; a 15-character name loses
			// its last 3.
			while (text.Length > 12)
			{
				text = text.Remove(text.Length - 1);
			}
			// Arguments 1 and 7 are each printed twice with different formats. The speed-kind text
			// takes a 3-wide column between the two speeds.
			return string.Format("{0,-12} {1,11:Dms} {1:$$$} {2,11:dNms} {3,6:#0.000} {4,6:#0.000} {5,-3} {6,6:#0.000} {7:$$} {7,11:Dms}", text, chart.Coor(pl).Lon, chart.Coor(pl).Lat, chart.Coor(pl).Dist, chart.Coor(pl).SpeedLon, Str.SpeedKindStr(chart.Coor(pl).SpeedKind(pl)), chart.Coor(pl).SpeedLat, chart.Coor(pl).HouseLon) + Environment.NewLine;
		}
		return "";
	}

	private static string ReportHouse(this Chart chart, Body pl)
	{
		if (chart.Enabled(pl, UseFor.GroupOptions))
		{
			string text = Str.BodyName(pl, glyph: true, chart.HNFlags);
			// The latitude column is appended only when it is nonzero, so such rows end right
			// after longitude.
			return string.Format("{0,-12} {1,11:Dms} {1:$$$}", text, chart.Coor(pl).Lon) + ((chart.Coor(pl).Lat != 0.0) ? string.Format(" {0,11:dNms}", chart.Coor(pl).Lat) : "") + Environment.NewLine;
		}
		return "";
	}

	private static string ReportPoint(this Chart chart, Body pl)
	{
		if (chart.Enabled(pl, UseFor.GroupOptions))
		{
			string text = Str.BodyName(pl, glyph: false, NameFlags.None);
			while (text.Length > 12)
			{
				text = text.Remove(text.Length - 1);
			}
			// The blank argument right-aligned in 24 plus its leading space fills 25 characters.
			// That equals the distance, speed, kind and speed columns of a planet row
			// (1+6+1+6+1+3+1+6), so HouseLon lines up with planet rows.
			return string.Format("{0,-12} {1,11:Dms} {1:$$$} {2,11:dNms} {3,24} {4:$$} {4,11:Dms}", text, chart.Coor(pl).Lon, chart.Coor(pl).Lat, " ", chart.Coor(pl).HouseLon) + Environment.NewLine;
		}
		return "";
	}

	public static string ReportCoordinates(this Chart chart)
	{
		string text = chart.Header + Environment.NewLine + Environment.NewLine;
		string separator = new string('-', 78) + Environment.NewLine;
		text += separator;
		// Captions switch between ecliptic and equatorial wording according to Config.My.SysCoor;
		// the second line adds the unit and sub-captions.
		text = text + string.Format("{0,-12} {1,-15} {2,-13} {3,-5} {4,-9} {5,-6} {6,-13}", Str.GetResourceString("Object"), (Config.My.SysCoor == SysCoord.Equatorial) ? Str.GetResourceString("Right") : Str.GetResourceString("Longitude"), (Config.My.SysCoor == SysCoord.Equatorial) ? Str.GetResourceString("Declination") : Str.GetResourceString("Latitude"), Str.GetResourceString("Dist"), Str.GetResourceString("Speed"), Str.GetResourceString("Speed"), Str.GetResourceString("House")) + Environment.NewLine;
		text = text + string.Format("{0,-12} {1,-15} {2,-13} {3,-5} {4,-9} {5,-6} {6,13}", " ", (Config.My.SysCoor == SysCoord.Equatorial) ? Str.GetResourceString("Ascension") : "", " ", Str.GetResourceString("(AE)"), (Config.My.SysCoor == SysCoord.Equatorial) ? "(RA)" : "(Long)", (Config.My.SysCoor == SysCoord.Equatorial) ? "(Decl)" : "(Lat)", " ") + Environment.NewLine;
		text += separator;
		foreach (Body planet in BodyGroup.Planets)
		{
			text += chart.ReportPlanet(planet);
		}
		text += Environment.NewLine;
		// Lunar nodes and the BwMoons group share one block; later, OtherBodies and Fictive share
		// another.
		foreach (Body lunarNode in BodyGroup.LunarNodes)
		{
			text += chart.ReportPlanet(lunarNode);
		}
		foreach (Body bwMoon in BodyGroup.BwMoons)
		{
			text += chart.ReportPlanet(bwMoon);
		}
		text += Environment.NewLine;
		foreach (Body otherBody in BodyGroup.OtherBodies)
		{
			text += chart.ReportPlanet(otherBody);
		}
		foreach (Body fictive in BodyGroup.Fictive)
		{
			text += chart.ReportPlanet(fictive);
		}
		text += Environment.NewLine;
		foreach (Body asteroid in BodyGroup.Asteroids)
		{
			text += chart.ReportPlanet(asteroid);
		}
		text += Environment.NewLine;
		foreach (Body hamburger in BodyGroup.Hamburgers)
		{
			text += chart.ReportPlanet(hamburger);
		}
		text += Environment.NewLine;
		foreach (Body house in BodyGroup.Houses)
		{
			text += chart.ReportHouse(house);
		}
		text += Environment.NewLine;
		foreach (Body houseObj in BodyGroup.HouseObjs)
		{
			text += chart.ReportPoint(houseObj);
		}
		text += Environment.NewLine;
		foreach (Body part in BodyGroup.Parts)
		{
			text += chart.ReportPoint(part);
		}
		text += Environment.NewLine;
		foreach (Body tranzitPoint in BodyGroup.TranzitPoints)
		{
			text += chart.ReportPoint(tranzitPoint);
		}
		return text + Environment.NewLine;
	}

	public static string ReportInformation(this Chart chart)
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.AppendLine(chart.HeaderExt);
		stringBuilder.AppendLine();
		stringBuilder.AppendLine(Str.GetResourceString("Astronomical data"));
		stringBuilder.AppendLine();
		// DeltaT is held in days; multiplying by 86400 gives seconds, so 0.0008 days prints as
		// 69.1. No line break follows, so the obliquity shares this line.
		stringBuilder.AppendFormat("DeltaT = {0:F1}{1}", chart.DeltaT * 86400.0, Str.GetResourceString("Second").Substring(0, 1).ToLower());
		stringBuilder.AppendFormat("{0}: {1}°  =  {2:dms}", Str.GetResourceString("Ecliptic obliquity"), chart.Eps, new Degree(chart.Eps));
		stringBuilder.AppendLine();
		EDateTime eDateTime = new EDateTime(chart.ChartDT);
		// ET is chart time advanced by DeltaT, using the same day unit.
		eDateTime.Increment(DateInterval.Day, chart.DeltaT);
		stringBuilder.AppendFormat("ET: {0:G}", eDateTime.UT);
		stringBuilder.AppendLine();
		// LMST at longitude 0 is used as GMST; its result is treated as hours.
		stringBuilder.AppendFormat("GMST: {0:g}", TimeSpan.FromHours(Ephem.LMST(chart.ChartDT, 0.0)));
		// Local sidereal time needs a place longitude, so it is omitted when no place is set.
		if (chart.Place != null)
		{
			stringBuilder.AppendFormat("  LMST: {0:g}", TimeSpan.FromHours(Ephem.LMST(chart.ChartDT, chart.Place.Lon)));
		}
		stringBuilder.AppendLine();
		return stringBuilder.ToString();
	}
}
