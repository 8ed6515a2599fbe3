/*
 * Holds the program's configuration as process-wide static state: places, stars, interpretation
 * libraries, the astrological settings, the zodiac, wheel colours, display formats and the
 * license. Load runs the startup sequence. It reads the license and the settings, builds the
 * library list and the three-slot chart library array, loads zodiacs and wheel colours, then calls
 * ApplyAstroConfig(true), which resolves the zodiac and rebuilds custom bodies and
 * interpretations. ApplyAstroConfig, ResetInterpretations and LoadInterpretation all read My, Wcs,
 * LbiFiles and ilChart, so Load must succeed before any of them is called.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Threading;
using System.Resources;
using System.Windows.Forms;

using Garvevia.ui;
using Garvevia.Properties;

namespace Garvevia
{
	public static class Config
	{
		public static Places places = new Places();
		public static StarTable stars = new StarTable();
		public static CustomBodyDict customObj;

		public static CCPresets ChartPresets;
		public static LbiList LbiFiles;

		// Библиотеки трактовок
		public static InterpretationLib ilDefault;
		/// <summary>
		/// Three slots: index 0 serves the first chart type alone, index 1 the second alone, and
		/// index 2 the pair; Load creates the array and LoadInterpretations(true) fills it.
		/// </summary>
		public static InterpretationLib[] ilChart;

		public static AstroConfig My;	// Настройки конфигурации Гермеса
		public static ZodiacCollection zodiacs;
		public static Zodiac Zod;
		public static Body[] MagicStar;
		public static byte[] MagicStarDWindex;
		public static byte[] MagicStarReverseWeek;

		public static WheelColorSettings Wcs { get; set; }
		
		public static string ShortDateFormat,
			ShortTimeFormat,
			LongTimeFormat,
			OffsetFormat,
			ShortTimeOffsetFormat,
			LongTimeOffsetFormat,
			ShortTimeSpanFormat,
			RSTimeFormat,
			FullDateTimeFormat,
			FullDateTimeOffsetFormat;

		internal static LicenseKeeper Lic = new LicenseKeeper();

		/// <summary>
		/// The formats come from CurrentCulture as it is when Config is first touched; a later
		/// culture change does not update them. For en-US, "M/d/yyyy" and "h:mm:ss tt" give
		/// FullDateTimeFormat "M/d/yyyy h:mm:ss tt".
		/// </summary>
		static Config()
		{
			// Chaldean order; the week days and the planetary hours count through it.
			MagicStar = new[] { Body.Saturn, Body.Jupiter, Body.Mars, Body.Sun, Body.Venus, Body.Mercury, Body.Moon };
			// Index in MagicStar of the lord of each DayOfWeek (Sunday first).
			MagicStarDWindex = new byte[] { 3, 6, 2, 5, 1, 4, 0 };
			// The week days backwards from Saturn: lords of the 36-year cycles.
			MagicStarReverseWeek = new byte[] { 0, 4, 1, 5, 2, 6, 3 };
			// The display formats of dates and times, from the culture's patterns.
			var dtf = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
			ShortDateFormat = dtf.ShortDatePattern;
			ShortTimeFormat = dtf.ShortTimePattern;
			LongTimeFormat = dtf.LongTimePattern;
			OffsetFormat = "zzz";
			ShortTimeOffsetFormat = ShortTimeFormat + " " + OffsetFormat;
			LongTimeOffsetFormat = LongTimeFormat + " " + OffsetFormat;
			// The backslash escapes the colon, which TimeSpan custom formats require; hh shows
			// only the hours part, so days are dropped.
			ShortTimeSpanFormat = @"hh\:mm";
			RSTimeFormat = ShortTimeFormat;
			FullDateTimeFormat = ShortDateFormat + " " + LongTimeFormat;
			FullDateTimeOffsetFormat = FullDateTimeFormat + " " + OffsetFormat;
		}

		/// <summary>
		/// Degree texts are read from their own alias into a temporary library, and their degree
		/// and house-degree sections are grafted onto ilDefault after it loads the calendar alias.
		/// A reset (fullLoad false) silences errors and reloads the existing ilDefault in place, so
		/// the ilChart libraries built around that object keep referring to it.
		/// </summary>
		private static void LoadInterpretations(bool fullLoad = true)
		{
			int i;
			InterpretationLib newilDeg = new InterpretationLib(LbiFiles);
			try
			{
				newilDeg.Load(My.DegreesLbiAlias);
			}
			catch (Exception ex)
			{
				if (fullLoad) MessageBox.Show(ex.Message);
			}
			if (fullLoad) ilDefault = new InterpretationLib(LbiFiles);
			try
			{
				ilDefault.Load(My.CalendarLbiAlias);
				ilDefault.AssignDictionary(LibSection.Degrees, newilDeg.GetFiles(LibSection.Degrees, true), null);
				ilDefault.AssignDictionary(LibSection.DegreesOfHouses,
					newilDeg.GetFiles(LibSection.DegreesOfHouses, true), null);
				// The stars section points at the localized stars table, made absolute.
				ilDefault.AssignDictionary(LibSection.Stars,
					new List<string> { Path.GetFullPath(Misc.GetLocalizedTableName(StarTable.StarsPath, "stars", ".txt", LocaleKind.Text)) }, null);
			}
			catch (Exception ex)
			{
				if (fullLoad) MessageBox.Show(ex.Message);
			}
			// Each slot gets a fresh library built on ilDefault, which discards whatever alias it
			// held before.
			if (fullLoad) for(i = 0; i < ilChart.Length; i++) ilChart[i] = new InterpretationLib(LbiFiles, ilDefault);
		}

		public static void ResetInterpretations()
		{
			LoadInterpretations(false);
		}

		/// <summary>
		/// A slot is reloaded only when its name differs from the wanted alias or forced is set.
		/// With ct2 null, only slot 0 changes and slots 1 and 2 keep their previous content. The
		/// method does nothing before Load has created and filled the slots.
		/// </summary>
		public static void LoadInterpretation(ChartTypeExt ct1, ChartTypeExt ct2 = null, bool forced = false)
		{
			string alias;
			if (ilChart != null)
			{
				if (ilChart[0] == null || ilChart[1] == null || ilChart[2] == null) return;
				alias = My.GetLbiAlias(ct1, null);
				if (ilChart[0].Name != alias || forced) ilChart[0].Load(alias);
				if (ct2 == null) return;
				alias = My.GetLbiAlias(ct2, null);
				if (ilChart[1].Name != alias || forced) ilChart[1].Load(alias);
				alias = My.GetLbiAlias(ct1, ct2);
				if (ilChart[2].Name != alias || forced) ilChart[2].Load(alias);
			}
		}

		public static void ApplyAstroConfig(bool fullLoadInterpretations = false)
		{
			// When there is no collection, or it yields null for the ID, a default Zodiac is used
			// and the stored ID is corrected to match it.
			Zod = zodiacs?.Zodiac(My.ZodID) ?? new Zodiac();

			if (My.ZodID != Zod.ID)
			{
				My.ZodID = Zod.ID;
			}
			Wcs.Load(My.WcsName);
			customObj = new CustomBodyDict(My.EnabledBodies);
			LoadInterpretations(fullLoadInterpretations);
		}

		/// <summary>
		/// Order matters: Wcs must exist before ApplyAstroConfig calls Wcs.Load, and ilChart must
		/// exist before LoadInterpretations fills it. An exception stops the remaining steps, shows
		/// the message and returns false, leaving earlier assignments in place.
		/// </summary>
		public static bool Load()
		{
			bool result = false;
			try
			{
				Lic.LoadLicense(Misc.GetUserFolder());
				Settings.Default.cfgName = Settings.Default.TemporaryConfigName;
				// If no stored configuration loads, defaults are used.
				if (!AstroConfig.Load(out My)) My = new AstroConfig();
				LbiFiles = new LbiList();
				ilChart = new InterpretationLib[3];
				zodiacs = ZodiacCollection.Load();
				Wcs = new WheelColorSettings(My.WcsName);
				Wcs.Load();
				LbiFiles.Refresh();
				ApplyAstroConfig(true);
				My.LoadRulers();
				ChartPresets = CCPresets.Load();
				stars.Load();
				result = true;
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
			return result;
		}
		
		public static bool Save()
		{
			bool result = false;
			try
			{
				My.Save();
				result = true;
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
			return result;
		}

		/// <summary>
		/// Replaces the default place's name with the resource string "place" + ID when one exists,
		/// then stores the place back.
		/// </summary>
		public static void GetDefaultPlaceName()
		{
			string n;
			Location l;

			l = DefaultPlace;
			if (!string.IsNullOrWhiteSpace(l.ID))
			{
				n = Resources.ResourceManager.GetString("place" + l.ID);
				if (n != null) l.Name = n;
			}
			DefaultPlace = l;
		}

		public static Location DefaultPlace
		{
			// A new Location is parsed from the stored string on each read, so changes to the
			// returned value persist only when assigned back.
			get { return new Location(Settings.Default.DefaultPlace); }
			set
			{
				// Nothing is written or refreshed when the string form is unchanged.
				if (Settings.Default.DefaultPlace != value.ToString())
				{
					Settings.Default.DefaultPlace = value.ToString();
					// The label is refreshed only if the first open form is FrmMain; otherwise the
					// as-cast yields null and the call is skipped.
					if (Application.OpenForms.Count > 0)
						(Application.OpenForms[0] as FrmMain)?.SetCurrentPlaceLabels(DefaultPlace.CityName);
				}
			}
		}

		public static string MainFormTitle
		{
			get
			{
				// TrimEnd drops the trailing space left when Edition is empty or null.
				return
					String.Format("{0} {1} {2}",
						Application.ProductName,
						Application.ProductVersion, Lic.Edition)
					.TrimEnd(' ');
			}
		}

		public static string NeutralResourceCultureName
		{
			get { return Misc.GetAssemblyAttribute<NeutralResourcesLanguageAttribute>(Assembly.GetExecutingAssembly()).CultureName; }
		}

		public static string UILanguageCode
		{
			get { return Misc.LanguageCode(Thread.CurrentThread.CurrentUICulture); }
		}
		
		public static string TxtLanguageCode
		{
			get
			{
				string clc = Settings.Default.TxtCulture;
				// "system" selects the system UI culture; any other value must be a culture name
				// that GetCultureInfo accepts, or it throws.
				return Misc.LanguageCode(clc == "system" ? Misc.GetSystemUICultureInfo() : CultureInfo.GetCultureInfo(clc));
			}
		}
		
		public static bool LanguageNeutral
		{
			get
			{
				return UILanguageCode == NeutralResourceCultureName;
			}
		}
		
		public static bool LimitLocalNames
		{
			get
			{
				return TxtLanguageCode == NeutralResourceCultureName;
			}
		}

		internal static bool CheckLite(string title = null)
		{
			// Returns true, meaning the limited edition, when CheckLicense gives zero or less. The
			// notice is shown only when a title is passed.
			bool result = Lic.CheckLicense() <= 0;
			if (result && title != null) MessageBox.Show(Garvevia.Str.GetResourceString("Not available in the Lite version"), title,
				 MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return result;
		}

		private static string FormatShortDate(string sdatepattern)
		{
			try
			{
				return Regex.Replace(
						Regex.Replace(sdatepattern, @"\bM{1}\b", @"MM",
						RegexOptions.None, TimeSpan.FromMilliseconds(150)), @"\bd{1}\b", @"dd",
						RegexOptions.None, TimeSpan.FromMilliseconds(150));
			}
			catch (RegexMatchTimeoutException)
			{
				return sdatepattern;
			}
		}
		
		public static string AstroConfigName
		{
			get
			{
				// The stored value is a file name and the property exposes its display form; the
				// setter converts the other way.
				return AstroConfig.ConfigDisplayName(Settings.Default.cfgName);
			}
			set
			{
				Settings.Default.cfgName = AstroConfig.ConfigFileName(value);
			}
		}
	}
}
