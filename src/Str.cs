using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Garvevia
{
	/// <summary>
	/// String helpers: localized resource strings, names and glyphs of bodies, stars and houses,
	/// and the small text utilities the file formats (lists, .lib texts, CSV fields) use.
	/// </summary>
	public static class Str
	{
		#region Resource strings

		/// <summary>
		/// Localized string of Properties.Resources under key; defaultValue, or else the key
		/// itself, when the resources hold none.
		/// </summary>
		public static string GetResourceString(string key, string defaultValue = null)
		{
			return Properties.Resources.ResourceManager.GetString(key, Properties.Resources.Culture)
				?? defaultValue ?? key;
		}

		public static string RES_dlgConfirm => GetResourceString("dlgConfirm");
		public static string RES_dlgDelete => GetResourceString("dlgDelete");
		public static string RES_dlgSaveAs => GetResourceString("dlgSaveAs");
		public static string RES_enterName => GetResourceString("enterName");
		public static string RES_fileSaveConfirm => GetResourceString("fileSaveConfirm");
		/// <summary> Format: {0} title of the kind of file, {1} its name. </summary>
		public static string RES_fileDeleteConfirmFmt => GetResourceString("fileDeleteConfirmFmt");
		/// <summary> Format: {0} file name. </summary>
		public static string RES_fileLoadError => GetResourceString("fileLoadErrorFmt");

		/// <summary> "File not found" message for path (fullPath false: only its file name). </summary>
		public static string FileNotFound(string path, bool fullPath)
		{
			return string.Format(GetResourceString("fileNotFound"), fullPath ? path : Path.GetFileName(path));
		}

		/// <summary>
		/// File name with the language code of kind before the extension: "stars" + ".csv" gives
		/// "stars.ru.csv" for Russian, and "stars.csv" for the neutral language or LocaleKind.Default.
		/// An extension already on name is not doubled.
		/// </summary>
		public static string GetLocalizedFileName(string name, string ext, LocaleKind kind)
		{
			if (name.EndsWith(ext, StringComparison.OrdinalIgnoreCase))
				name = name.Remove(name.Length - ext.Length);
			string lang = kind == LocaleKind.UI ? Config.UILanguageCode
				: kind == LocaleKind.Text ? Config.TxtLanguageCode
				: null;
			if (string.IsNullOrEmpty(lang) || lang == Config.NeutralResourceCultureName)
				return name + ext;
			return $"{name}.{lang}{ext}";
		}

		#endregion

		#region Names of bodies, houses, stars

		/// <summary>
		/// Name (or glyph) of a body. House cusps are named by number (Roman as a glyph, Arabic with
		/// NameFlags.Arabic or JustNumbers); the axes keep their names unless NonAsc/NonMC says the
		/// cusp is not the true axis. Custom bodies take their own name and glyph. A body without a
		/// glyph gives its name.
		/// </summary>
		public static string BodyName(Body obj, bool glyph = false, NameFlags flags = NameFlags.None)
		{
			if (obj == Body.None)
				return string.Empty;

			if (obj >= Body.Asc && obj <= Body.h12)
			{
				int house = obj - Body.Asc + 1;
				bool axis = (obj == Body.Asc || obj == Body.Dsc) ? !flags.HasFlag(NameFlags.NonAsc)
					: (obj == Body.IC || obj == Body.MC) && !flags.HasFlag(NameFlags.NonMC);
				if (!axis || flags.HasFlag(NameFlags.JustNumbers))
				{
					if (flags.HasFlag(NameFlags.JustNumbers) || (glyph && flags.HasFlag(NameFlags.Arabic)))
						return house.ToString();
					return glyph ? IntToRoman(house) : GetResourceString(HouseKey(obj));
				}
			}

			if (Config.customObj != null && Config.customObj.TryGetValue(obj, out CustomBody cb))
				return glyph && !string.IsNullOrEmpty(cb.Glyph) ? cb.Glyph : cb.Name;

			if (glyph)
			{
				string g = AstroFontMap.Glyph(obj);
				if (!string.IsNullOrEmpty(g))
					return g;
			}

			string key = obj.ToString();
			string name = GetResourceString(key);
			if (flags.HasFlag(NameFlags.Short) && key.Length > 3)
				return GetResourceString(key.Substring(0, 3), CutStr(name, 3, false));
			return name;
		}

		/// <summary> Library key of a house cusp: Asc gives "h1", MC "h10". </summary>
		public static string HouseKey(Body cusp)
		{
			return $"h{cusp - Body.Asc + 1}";
		}

		/// <summary>
		/// Name of an element or mode as a kind of houses: the modes give angular, succedent and
		/// cadent; the elements keep their names.
		/// </summary>
		public static string HousesModeName(Body b, bool glyph)
		{
			switch (b)
			{
				case Body.Cardinal: return GetResourceString("Angular");
				case Body.Fixed: return GetResourceString("Succedent");
				case Body.Mutable: return GetResourceString("Cadent");
				default: return BodyName(b, glyph);
			}
		}

		/// <summary>
		/// Star of Config.stars by its id: any of the id, its name and its designation (in that
		/// order, the last after a comma). An unknown id gives the id.
		/// </summary>
		public static string StarName(string id, bool withId, bool withName, bool withNom)
		{
			if (Config.stars == null || !Config.stars.TryGetValue(id, out FixedStar star))
				return id;
			var parts = new List<string>();
			if (withId) parts.Add(id);
			if (withName && !string.IsNullOrEmpty(star.Name)) parts.Add(star.Name);
			string s = string.Join(" ", parts);
			if (withNom && !string.IsNullOrEmpty(star.Nom))
				s = s.Length > 0 ? $"{s}, {star.Nom}" : star.Nom;
			return s;
		}

		/// <summary> Body from a name as formulas and rules files write it; Body.None if none. </summary>
		public static Body ParseBody(string name)
		{
			return AstroFormula.TryParseBody(name, out Body b) ? b : Body.None;
		}

		/// <summary> Bodies as their enum names joined by separator (the form the set files read). </summary>
		public static string ToBodyListString(IEnumerable<Body> bodies, string separator)
		{
			return string.Join(separator, bodies);
		}

		/// <summary>
		/// Names (or glyphs) of bodies joined by separator; the bodies also in retro get the
		/// retrograde mark.
		/// </summary>
		public static string ToStringList(this IEnumerable<Body> bodies, bool glyph, string separator = "", IEnumerable<Body> retro = null)
		{
			return string.Join(separator, bodies.Select(b => BodyName(b, glyph)
				+ (retro != null && retro.Contains(b) ? SpeedKindGlyph(PlanetSpeed.Retro, glyph) : "")));
		}

		/// <summary> Aspects to bodies: aspect and body, glyphs or names, joined by separator. </summary>
		public static string ToStringList(IDictionary<Body, AspectInfo> aspects, bool glyph, string separator = "")
		{
			return string.Join(separator, aspects.Select(kvp => glyph
				? $"{kvp.Value.Symbol}{BodyName(kvp.Key, true)}"
				: $"{kvp.Value.Name} {BodyName(kvp.Key)}"));
		}

		/// <summary>
		/// Aspect list of a body (AspectTable.GetBodyAspectList): each aspect with the other body,
		/// glyphs or names, joined by separator.
		/// </summary>
		public static string ToStringList(AstroEventList events, bool glyph, string separator = "")
		{
			return string.Join(separator, events.Select(e => glyph
				? $"{e.AspectSymbol}{e.TransitObjGlyph}"
				: $"{e.AspectName} {e.TransitObjName}"));
		}

		#endregion

		#region Coordinates, speed, phases

		public static string LatitudeShortName(double lat)
		{
			return GetResourceString(lat >= 0 ? "latShortN" : "latShortS");
		}

		public static string LongitudeShortName(double lon)
		{
			return GetResourceString(lon >= 0 ? "lonShortE" : "lonShortW");
		}

		/// <summary>
		/// Fills the coordinate names in a header template by the configured coordinate system:
		/// {Lon} and {Lat} are the system's own coordinates (longitude and latitude, or right
		/// ascension and declination in the equatorial system), {CoLon} and {CoLat} those of the
		/// other system, {LatToShow} the one AstroConfig.CoordinatesCoLatToShow chooses.
		/// </summary>
		public static string ReplaceCoorDescriptions(string text)
		{
			if (string.IsNullOrEmpty(text))
				return text;
			bool eq = Config.My.SysCoor == SysCoord.Equatorial;
			string lon = GetResourceString("Longitude"), lat = GetResourceString("Latitude"),
				ra = GetResourceString("Right Ascention"), dec = GetResourceString("Declination");
			string latToShow = Config.My.CoordinatesCoLatToShow == CoLatToShow.Declination ? dec
				: Config.My.CoordinatesCoLatToShow == CoLatToShow.Latitude ? lat
				: eq ? dec : lat;
			return text.Replace("{Lon}", eq ? ra : lon)
				.Replace("{Lat}", eq ? dec : lat)
				.Replace("{CoLon}", eq ? lon : ra)
				.Replace("{CoLat}", eq ? lat : dec)
				.Replace("{LatToShow}", latToShow);
		}

		/// <summary> Short mark of a speed kind for tables: F, S, SR, R, SD; empty for direct. </summary>
		public static string SpeedKindStr(PlanetSpeed speed)
		{
			switch (speed)
			{
				case PlanetSpeed.Fast: return "F";
				case PlanetSpeed.Slow: return "S";
				case PlanetSpeed.RetroStat: return "SR";
				case PlanetSpeed.Retro: return "R";
				case PlanetSpeed.Stat: return "SD";
				default: return "";
			}
		}

		/// <summary> Localized name of a speed kind. </summary>
		public static string SpeedKindStrFull(PlanetSpeed speed)
		{
			return EnumItem<PlanetSpeed>.GetEnumDescription(speed);
		}

		/// <summary>
		/// Mark put after a body's glyph for its speed. glyph: the astrological font's glyph named
		/// after the speed kind in the font map, when it has one. Otherwise retrograde and the
		/// stations are marked (℞, S℞, SD) and the other kinds not.
		/// </summary>
		public static string SpeedKindGlyph(PlanetSpeed speed, bool glyph = false)
		{
			if (glyph)
			{
				string g = AstroFontMap.Glyph(speed.ToString());
				if (!string.IsNullOrEmpty(g))
					return g;
			}
			switch (speed)
			{
				case PlanetSpeed.Retro: return "℞";
				case PlanetSpeed.RetroStat: return "S℞";
				case PlanetSpeed.Stat: return "SD";
				default: return "";
			}
		}

		/// <summary>
		/// Name of the moon phase 0..7 (new moon to balsamic), or its glyph: the font map's
		/// "MoonPhase1".."MoonPhase8", else the Unicode moon phase symbol.
		/// </summary>
		public static string MoonPhaseName(int phase, bool glyph)
		{
			string key = $"MoonPhase{phase + 1}";
			if (!glyph)
				return GetResourceString(key);
			string g = AstroFontMap.Glyph(key);
			return string.IsNullOrEmpty(g) ? char.ConvertFromUtf32(0x1F311 + phase) : g;
		}

		/// <summary>
		/// Type of an eclipse (total, annular, partial, hybrid, penumbral): the localized name, or
		/// (full false) its first letter; empty for no eclipse.
		/// </summary>
		public static string EclipseType(EclipseFlags ef, bool full)
		{
			foreach (EclipseFlags t in new[] { EclipseFlags.Total, EclipseFlags.Annular, EclipseFlags.Hybrid,
				EclipseFlags.Partial, EclipseFlags.Penumbral })
			{
				if (ef.HasFlag(t))
				{
					string name = EnumItem<EclipseFlags>.GetEnumDescription(t);
					return full ? name : CutStr(name, 1, false).ToUpper();
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Age between refDt and dt: years, months and days; direct: years and days counted in
		/// tropical years. Empty when a date is missing.
		/// </summary>
		public static string Age(EDateTime dt, EDateTime refDt, bool direct)
		{
			if (dt == null || refDt == null)
				return string.Empty;
			EDateTime start = dt < refDt ? dt : refDt, end = dt < refDt ? refDt : dt;
			var parts = new List<string>();
			int years, months = 0, days;
			if (direct)
				EDateTime.DateDiff(start, end, out years, out days, true);
			else
				EDateTime.DateDiff(start, end, out years, out months, out days);
			if (years != 0) parts.Add($"{years} {GetResourceString("years")}");
			if (months != 0) parts.Add($"{months} {GetResourceString("months")}");
			if (days != 0 || parts.Count == 0) parts.Add($"{days} {GetResourceString("days")}");
			return (dt < refDt ? "-" : "") + string.Join(" ", parts);
		}

		#endregion

		#region Text utilities

		public static string IntToRoman(int number)
		{
			if (number <= 0)
				return number.ToString();
			int[] values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
			string[] numerals = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
			var sb = new StringBuilder();
			for (int i = 0; i < values.Length; i++)
				for (; number >= values[i]; number -= values[i])
					sb.Append(numerals[i]);
			return sb.ToString();
		}

		/// <summary>
		/// First length characters of s; textElements counts whole text elements, so a glyph made
		/// of a surrogate pair or combining marks is not split.
		/// </summary>
		public static string CutStr(string s, int length, bool textElements)
		{
			if (string.IsNullOrEmpty(s))
				return s;
			if (!textElements)
				return s.Length > length ? s.Substring(0, length) : s;
			var si = new StringInfo(s);
			return si.LengthInTextElements > length ? si.SubstringByTextElements(0, length) : s;
		}

		public static string ToTittleCase(string s)
		{
			return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(s);
		}

		public static string[] SplitLines(string s, bool removeEmpty)
		{
			return s.Split(new[] { "\r\n", "\r", "\n" },
				removeEmpty ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None);
		}

		public static string GetFirstLine(string s)
		{
			return string.IsNullOrEmpty(s) ? s : SplitLines(s, false)[0];
		}

		public static string RemoveLineBreaks(string s)
		{
			return s?.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ');
		}

		/// <summary> Comment line of the data files: starts with "//". </summary>
		public static bool IsCommentStr(string s)
		{
			return s != null && s.TrimStart().StartsWith("//");
		}

		public static bool IsCommentOrEmptyStr(string s)
		{
			return string.IsNullOrWhiteSpace(s) || IsCommentStr(s);
		}

		/// <summary> Text of a comment line without its "//"; other lines as they are. </summary>
		public static string RemoveComment(string s)
		{
			if (!IsCommentStr(s))
				return s;
			string t = s.TrimStart();
			return t.Substring(2);
		}

		/// <summary> Key line of a .lib/.lbi file: "@KEY text" or "[KEY] text". </summary>
		public static bool IsKeyStr(string s)
		{
			return s != null && (s.StartsWith("@") || s.StartsWith("["));
		}

		/// <summary>
		/// Key of a key line: "@KEY text" gives "KEY", "[KEY] text" (or "[KEY") gives "KEY";
		/// empty for other lines.
		/// </summary>
		public static string ExtractKey(string s)
		{
			s = s.Trim();
			if (s.StartsWith("["))
			{
				int end = s.IndexOf(']');
				return (end < 0 ? s.Substring(1) : s.Substring(1, end - 1)).Trim();
			}
			if (s.StartsWith("@"))
			{
				int end = s.IndexOfAny(new[] { ' ', '\t', ';' });
				return end < 0 ? s.Substring(1) : s.Substring(1, end - 1);
			}
			return string.Empty;
		}

		/// <summary> Text between the first open and the close after it; empty if none. </summary>
		public static string ExtractKeyFromBrackets(string s, string open, string close)
		{
			int start = s.IndexOf(open);
			if (start < 0)
				return string.Empty;
			start += open.Length;
			int end = s.IndexOf(close, start);
			return end < 0 ? string.Empty : s.Substring(start, end - start);
		}

		/// <summary> Field index of a comma-separated line, trimmed; empty if there is none. </summary>
		public static string GetCSVField(string s, int index)
		{
			List<string> fields = Misc.CSVParser(s ?? string.Empty);
			return index < fields.Count ? fields[index].Trim() : string.Empty;
		}

		/// <summary> s in double quotes for a CSV field (inner quotes doubled); empty stays empty. </summary>
		public static string AddQuotes(string s)
		{
			return string.IsNullOrEmpty(s) ? string.Empty : $"\"{s.Replace("\"", "\"\"")}\"";
		}

		/// <summary> One-character flag of the rules files: "1" or "0". </summary>
		public static string BoolToStr(bool b)
		{
			return b ? "1" : "0";
		}

		public static bool StrToBool(string s)
		{
			s = s.Trim();
			return s == "1" || (bool.TryParse(s, out bool b) && b);
		}

		/// <summary> Indents a text line (html: by non-breaking spaces). </summary>
		public static string AddIndent(string s, bool html)
		{
			s = s.TrimStart();
			return s.Length == 0 ? s : (html ? "&nbsp;&nbsp;&nbsp;&nbsp;" : "    ") + s;
		}

		/// <summary>
		/// Reflows a text: the lines of each paragraph (paragraphs are split by empty lines or by
		/// indented lines) are joined into one line, indented unless noIndent, with a capital first
		/// letter if useCaps.
		/// </summary>
		public static string FormatText(string text, bool noIndent, bool useCaps)
		{
			var paragraphs = new List<string>();
			var current = new StringBuilder();
			foreach (string line in SplitLines(text, false))
			{
				bool newPar = line.Trim().Length == 0 || char.IsWhiteSpace(line.FirstOrDefault());
				if (newPar && current.Length > 0)
				{
					paragraphs.Add(current.ToString());
					current.Clear();
				}
				if (line.Trim().Length > 0)
					current.Append(current.Length > 0 ? " " : "").Append(line.Trim());
			}
			if (current.Length > 0)
				paragraphs.Add(current.ToString());

			var sb = new StringBuilder();
			foreach (string p in paragraphs)
			{
				string s = useCaps ? char.ToUpper(p[0]) + p.Substring(1) : p;
				sb.AppendLine(noIndent ? s : AddIndent(s, false));
			}
			return sb.ToString();
		}

		/// <summary>
		/// Text as HTML: encoded, line breaks as &lt;br/&gt;, inside tag (with class and style)
		/// when a tag is given.
		/// </summary>
		public static string ToHTML(string text, string tag, string cssClass, string style)
		{
			string html = WebUtility.HtmlEncode(text ?? string.Empty)
				.Replace("\r\n", "<br/>").Replace("\n", "<br/>").Replace("\r", "<br/>");
			if (string.IsNullOrEmpty(tag))
				return html;
			return string.Format("<{0}{1}{2}>{3}</{0}>", tag,
				string.IsNullOrEmpty(cssClass) ? "" : $" class=\"{cssClass}\"",
				string.IsNullOrEmpty(style) ? "" : $" style=\"{style}\"",
				html);
		}

		#endregion
	}
}
