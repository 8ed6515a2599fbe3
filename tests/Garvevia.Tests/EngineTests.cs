using System;
using Garvevia;
using Xunit;
using static Garvevia.Tests.TestKit;

namespace Garvevia.Tests
{
	/// <summary> The chart engine, the formula parser and the place database, started as FrmMain starts them. </summary>
	public class EngineTests
	{
		private const double ArcMinute = 1.0 / 60;

		static EngineTests() => ProgramStart.Done();

		/// <summary>
		/// Sun: the Astronomical Almanac's apparent longitude for 2000 Jan 1 12h, 280°22.1'.
		/// Moon, Jupiter and the angles: the Swiss Ephemeris C library (Debian libswe 2.10) run on its own through a
		/// small C program (swe_calc_ut, swe_houses with 'P'), an independent computation of the published
		/// algorithms: Moon 223.3238°, Jupiter 25.2531°, Asc 24.0320°, MC 279.5035°.
		/// </summary>
		[Fact]
		public void NatalChartGivesAlmanacSunMoonAndAscendant()
		{
			Chart ch = NatalChart();
			Assert.Equal(280 + 22.1 / 60, (double)ch.Pl[Body.Sun].Lon, ArcMinute);
			Assert.Equal(223.3238, (double)ch.Pl[Body.Moon].Lon, ArcMinute);
			Assert.Equal(25.2531, (double)ch.Pl[Body.Jupiter].Lon, ArcMinute);
			Assert.Equal(24.0320, (double)ch.Pl[Body.Asc].Lon, ArcMinute);
			Assert.Equal(279.5035, (double)ch.Pl[Body.MC].Lon, ArcMinute);
			// The same run of swe_houses: polar ascendant (M. Munkasey) 187.2925°, East Point 11.2475°.
			Assert.Equal(187.2925, (double)ch.Pl[Body.PolarAsc].Lon, ArcMinute);
			Assert.Equal(11.2475, (double)ch.Pl[Body.EastPoint].Lon, ArcMinute);
		}

		/// <summary> A lot formula (the lot of Fortune as Ptolemy gives it), Asc + Moon - Sun, for the chart above: 24.0320 + 223.3238 - 280.3689 = 326.987°. </summary>
		[Fact]
		public void AstroFormulaEvaluatesALotAgainstTheChart()
		{
			Chart ch = NatalChart();
			Assert.Equal(326.987, (double)AstroFormula.Parse("Asc + Moon - Sun", ch), ArcMinute);
			Assert.Null(AstroFormula.ParsePosition("Asc + (Moon", ch));
		}

		/// <summary> A sign's position in the equatorial system leaves the chart's stored position of that sign as it was. </summary>
		[Fact]
		public void ASignInTheEquatorialSystemLeavesItsStoredHousePosition()
		{
			Chart ch = NatalChart();
			// Taurus: the Aries and Cancer points have the same longitude and right ascension.
			Degree? before = ch.GetBodyPos(Body.Taurus).HouseLon;
			SysCoord keep = Config.My.SysCoor;
			Config.My.SysCoor = SysCoord.Equatorial;
			try { ch.CoorInSys(SysCoord.Equatorial, Body.Taurus); }
			finally { Config.My.SysCoor = keep; }
			Assert.Equal(before, ch.GetBodyPos(Body.Taurus).HouseLon);
		}

		/// <summary>
		/// Minor firdar from the profected ascendant: the J2000 London Asc 24°02' Aries, 400 days later profected by
		/// 400 / 365.24 * 30 = 32°51' to 26°54' Taurus, whose ruler Venus starts the periods (the natal Asc gave Mars).
		/// </summary>
		[Fact]
		public void MinorFirdarFromTheProfectedAscendantStartsWithItsRuler()
		{
			bool keep = Config.My.MFRefProfect;
			Config.My.MFRefProfect = true;
			try
			{
				ChartInfo natal = Natal();
				var ci = new ChartInfo(ChartType.Transit, natal) { DT = new EDateTime(natal.DT.MJD + 400, false), Place = natal.Place };
				Desk.ApplyCharts(ci);
				var mf = new MinorFirdar();
				mf.CalcPeriods(Desk.Charts[0], new EDateTime(natal.DT.MJD + 800, false));
				Assert.Equal(Body.Venus, mf.StartBody);
			}
			finally
			{
				Config.My.MFRefProfect = keep;
				NatalChart();
			}
		}

		/// <summary>
		/// The Sun's next 180° from J2000, where it stands at 280°: the September equinox 2000-09-22 17:27 UT (a search
		/// that starts 100° past the degree went a year too far).
		/// </summary>
		[Fact]
		public void ForwardSearchFindsTheNextCrossingOfADegreeBehindTheBody()
		{
			EDateTime found = engine.Ephem.BodyInDegree(Body.Sun, (Degree)180.0, Natal().DT, 1, SysCoord.Ecliptic);
			Assert.Equal(new EDateTime(2000, 9, 22, 17, 27, 0, TimeSpan.Zero).MJD, found.MJD, 0.01);
		}

		/// <summary>
		/// The status bar's planetary hour at London on 2 January 2000, 12:00 UT, with the sunrise, sunset and next rise
		/// its clock kept from noon the day before, is the hour found without them.
		/// </summary>
		[Fact]
		public void PlanetaryHourOfTheNextDayIsFoundWithTheDaysBeforeTimesKept()
		{
			Location london = Natal().Place;
			EDateTime rise = null, set = null, next = null, none = null, none2 = null, none3 = null;
			engine.Ephem.PlHourPrim(Natal().DT, london.Lat, london.Lon, 0, false, false, out _, out _, out _, out _, out _, out _, out _, ref rise, ref set, ref next);
			var dt = new EDateTime(2000, 1, 2, 12, 0, 0, TimeSpan.Zero);
			engine.Ephem.PlHourPrim(dt, london.Lat, london.Lon, 0, false, false, out int hour, out DayOfWeek day, out _, out EDateTime start, out _, out _, out _, ref rise, ref set, ref next);
			engine.Ephem.PlHourPrim(dt, london.Lat, london.Lon, 0, false, false, out int hour2, out DayOfWeek day2, out _, out EDateTime start2, out _, out _, out _, ref none, ref none2, ref none3);
			Assert.Equal(DayOfWeek.Sunday, day2);
			Assert.Equal((day2, hour2), (day, hour));
			Assert.Equal(start2.MJD, start.MJD, 0.0001);
		}

		/// <summary>
		/// London, 6 January 2000, 20:00 UT: after the new moon of 18:14 UT and before the first moonrise after it. The
		/// next new moon is that of 2000-02-05 13:03 UT.
		/// </summary>
		[Fact]
		public void LunarDayBeforeTheFirstMoonriseGivesTheNextNewMoon()
		{
			Location london = Natal().Place;
			engine.Ephem.LunarDay(new EDateTime(2000, 1, 6, 20, 0, 0, TimeSpan.Zero), london.Lat, london.Lon, 0, false, false,
				out _, out _, out EDateTime newMoon, out EDateTime nextNewMoon);
			Assert.Equal(new EDateTime(2000, 1, 6, 18, 14, 0, TimeSpan.Zero).MJD, newMoon.MJD, 0.01);
			Assert.Equal(new EDateTime(2000, 2, 5, 13, 3, 0, TimeSpan.Zero).MJD, nextNewMoon.MJD, 0.01);
		}

		/// <summary>
		/// New York in the shipped places/places.csv (America/New_York): UTC-5 on 2021-01-15, UTC-4 on
		/// 2021-07-15 (US Eastern time, daylight saving from 14 March to 7 November 2021).
		/// </summary>
		[Fact]
		public void PlaceFromThePlaceFileHasWinterAndSummerOffsets()
		{
			// LocationEdit's search: name, local name or alternative names; the one place found is taken.
			var edit = new Garvevia.ui.LocationEdit { PlacesDB = Config.places, Place = new Location("", 0, 0) };
			Field<System.Windows.Forms.ComboBox>(edit, "cmbCity").Text = "NYC";
			Call(edit, "btnSearchPlace_Click");
			Assert.True(Config.places.Loaded);
			Assert.Single(Field<System.Windows.Forms.BindingSource>(edit, "placeBindingSource"));
			Location place = edit.Place;
			Assert.Equal(40.7167, place.Lat, 3);
			Assert.Equal(TimeSpan.FromHours(-5), place.GetUtcOffset(new EDateTime(2021, 1, 15, 12, 0, 0, TimeSpan.Zero)));
			Assert.Equal(TimeSpan.FromHours(-4), place.GetUtcOffset(new EDateTime(2021, 7, 15, 12, 0, 0, TimeSpan.Zero)));
		}

		/// <summary> The search fills in the place it finds when the editor was given none (it threw). </summary>
		[Fact]
		public void PlaceSearchWithNoPlaceGivenTakesThePlaceFound()
		{
			var edit = new Garvevia.ui.LocationEdit { PlacesDB = Config.places };
			Field<System.Windows.Forms.ComboBox>(edit, "cmbCity").Text = "NYC";
			Call(edit, "btnSearchPlace_Click");
			Assert.Equal(40.7167, edit.Place.Lat, 3);
		}
	}
}
