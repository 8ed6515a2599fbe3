/*
 * Tracks the calendar periods in force at one moment and place: lunar day, solar (Avestian) day
 * and month, weekday and planetary hour, tattva, moon phase, year rulers, moon star and station.
 * It also turns them into labels, hints and library keys. Sun and Moon positions come from an
 * attached Chart or from Ephem. Calc then fills the shared items dictionary, stepping one day at a
 * time from cached period boundaries and falling back to a full Ephem search when the cache is
 * stale. Callers set date and place through a constructor or AssignChart, call Calc, then read
 * Items or the GetObjInfo methods; each completed Calc raises DataChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Garvevia.engine;

namespace Garvevia
{
    public class AstroCycles
    {
        /// <summary>
        /// Bits choosing which period groups Calc recomputes; moon phase, year rulers, moon star
        /// and station are recomputed on every Calc whatever the flags.
        /// </summary>
        [Flags]
        public enum CalcFlags
        {
            None = 0,
            SolarDM = 1,
            LunarD = 2,
            DailyHT = 4,
            All = 7
        }
        /// <summary>
        /// Bits choosing what the display shows; All (255) spans SolarDayMonth through Year, so
        /// AstroClk (256) is not part of All.
        /// </summary>
        [Flags]
        public enum DisplayFlags
        {
            None = 0,
            SolarDayMonth = 1,
            LunarDayPhase = 2,
            PlanetaryHour = 4,
            Tattva = 8,
            SolarSign = 16,
            LunarSign = 32,
            RetroPlanets = 64,
            Year = 128,
            All = 255,
            AstroClk = 256
        }
        /// <summary>
        /// Keys of the Items dictionary; the parameterless constructor adds one Period per value,
        /// so every lookup by PeriodID finds an entry.
        /// </summary>
        public enum PeriodID
        {
            SolarDay,
            SolarMonth,
            LunarDay,
            MoonPhase,
            DW,
            PlanetaryHour,
            Tattva,
            Year,
            Year36,
            YearLeo,
            MoonStar,
            MoonStation
        }
        /// <summary>
        /// Selects how GetObjInfo draws the Moon glyph in the lunar-day label.
        /// </summary>
        public enum MoonGlyphKind
        {
            [Description("Simple moon icon")]
            Standard,
            [Description("Moon phases")]
            Phases,
            [Description("Apparent moon phases")]
            ApparentPhases
        }
        /// <summary>
        /// One period: its ordinal number, start and end instants, and ruling body; which fields
        /// are filled depends on the PeriodID it is stored under.
        /// </summary>
        public class Period
        {
            readonly AstroCycles Parent;
            public int Num;
            public EDateTime Start;
            public EDateTime End;
            public Body Lord;
            internal Period(AstroCycles c) => Parent = c;
            /// <summary>
            /// A Period built here has no parent, so ToLocal on it needs an explicit place.
            /// </summary>
            public Period() : this(null)
            { }
            /// <summary>
            /// Converts Start and End in place to local time, each with the UTC offset the place
            /// has at that instant, so a period crossing a clock change gets a different offset at
            /// each end; with no place given it uses the owner's place and does nothing if that is
            /// also null.
            /// </summary>
            public void ToLocal(Location place = null)
            {
                if (place == null) place = Parent._place;
                if (place == null) return;
                if (Start != null) Start.ToLocal(place.GetUtcOffset(Start));
                if (End != null) End.ToLocal(place.GetUtcOffset(End));
            }
        }

        /// <summary>
        /// Raised at the end of Calc and by Reset; the arguments are AstroCyclesEventArgs carrying
        /// the CalcFlags used.
        /// </summary>
        public event EventHandler DataChanged;
        void OnDataChanged(CalcFlags flags) => DataChanged?.Invoke(this, new AstroCyclesEventArgs { CalcFlags = flags });

        public MoonGlyphKind MoonGlyphMode { get; set; } = MoonGlyphKind.ApparentPhases;

        public Dictionary<PeriodID, Period> Items { get => items; }

        EDateTime _dt;
        Location _place;
        Chart _chart;
        /// <summary>
        /// Indexed by (int)Body; Calc writes only the Sun and Moon slots, and Coor returns null for
        /// a body whose number is past the array.
        /// </summary>
        Position[] _pos = new Position[3];
        Dictionary<PeriodID, Period> items = new Dictionary<PeriodID, Period>();

        public Position Coor(Body body) => (int)body < _pos.Length ? _pos[(int)body] : null;

        public EDateTime Dt { get => _dt; }

        public CalcFlags CalculationFlags { get; set; } = CalcFlags.All;
        public DisplayFlags DisplayItemsFlags { get; set; } = DisplayFlags.All;

        /// <summary>
        /// Creating a Period for every PeriodID up front lets Calc and GetObjInfo index items
        /// directly without checking for missing keys.
        /// </summary>
        public AstroCycles()
        {
            foreach (PeriodID type in Enum.GetValues(typeof(PeriodID)))
                items.Add(type, new Period(this));
        }
        /// <summary>
        /// Copies the place and the date (or makes a new EDateTime when none is given); with no
        /// chart attached, Calc computes positions through Ephem and accepts later dates.
        /// </summary>
        public AstroCycles(Location place, EDateTime dt = null) : this()
        {
            _dt = dt != null ? new EDateTime(dt) : new EDateTime();
            _place = new Location(place);
            _chart = null;
        }
        public AstroCycles(Chart chart) : this() => AssignChart(chart);
        /// <summary>
        /// Takes date and place from the chart. When the place differs, the cached lunar and solar
        /// day numbers are zeroed and the cached sunrise and sunset instants cleared, so the next
        /// Calc runs full searches instead of stepping from boundaries found for another location.
        /// </summary>
        public void AssignChart(Chart chart)
        {
            _chart = chart;
            _dt = _chart.ChartDT;
            if (_place == null || !_place.Equals(_chart.Place))
            {
                _place = _chart.Place;
                items[PeriodID.LunarDay].Num = 0;
                items[PeriodID.SolarDay].Num = 0;
                _dtSunRise = null;
                _dtNextRise = null;
                _dtSunSet = null;
            }
        }
        /// <summary>
        /// Maps display bits to the calculations they need: PlanetaryHour or Tattva both need
        /// DailyHT, while the sign, retrograde, year and clock bits add nothing. Example:
        /// SolarDayMonth | Tattva gives SolarDM | DailyHT.
        /// </summary>
        public static CalcFlags DisplayFlagsToCalc(DisplayFlags displflags)
        {
            CalcFlags calcflags = CalcFlags.None;
            if (displflags.HasFlag(DisplayFlags.SolarDayMonth)) calcflags |= CalcFlags.SolarDM;
            if (displflags.HasFlag(DisplayFlags.LunarDayPhase)) calcflags |= CalcFlags.LunarD;
            if (displflags.HasFlag(DisplayFlags.PlanetaryHour) || displflags.HasFlag(DisplayFlags.Tattva)) calcflags |= CalcFlags.DailyHT;
            return calcflags;
        }
        /// <summary>
        /// Returns the lunar octant 1 to 8: the Sun-to-Moon longitude distance, wrapped into 0 to
        /// 360, is truncated to whole degrees and divided by 45. Example: 100° gives 100 / 45 = 2,
        /// so phase 3; -10° becomes 350° and gives phase 8. With round set, 44.6° becomes 45° and
        /// gives phase 2 instead of 1. Returns 0 when either position is null.
        /// </summary>
        public static int MoonPhase(Position sun, Position moon, bool round = false)
        {
            if (sun != null && moon != null)
            {
                double phase = sun.Lon.Distance(moon.Lon);
                if (phase < 0) phase += 360;
                if (round) phase = Math.Round(phase);
                return (int)phase / 45 + 1;
            }
            else return 0;
        }

        #region Calculation
        /// <summary>
        /// Recomputes nothing; it only tells listeners to refresh using the current
        /// CalculationFlags.
        /// </summary>
        public void Reset() => OnDataChanged(CalculationFlags);
        public void Calc(EDateTime dt = null) => Calc(dt, CalculationFlags);
        /// <summary>
        /// Instants kept between calls: the new-moon and equinox values are outputs of the full
        /// Ephem searches, and the sunrise, sunset and next-sunrise values are passed by ref to
        /// Ephem.PlHourPrim and cleared by AssignChart when the place changes.
        /// </summary>
        EDateTime _dtNewMoon, _dtNextNewMoon, _dtEquinox, _dtSunRise, _dtSunSet, _dtNextRise;
        /// <summary>
        /// A dt is taken only when no chart is attached, since the chart fixes the moment. Without
        /// a date or place the method returns before computing anything and raises no event.
        /// </summary>
        public void Calc(EDateTime dt, CalcFlags flags)
        {
            if (dt != null && _chart == null) _dt = dt;
            if (_dt == null) return;
            if (_place == null) return;

            if (_chart != null)
            {
                _pos[(int)Body.Sun] = _chart.Coor(Body.Sun);
                _pos[(int)Body.Moon] = _chart.Coor(Body.Moon);
            }
            else
            {
                double deltat = Ephem.DeltaT(_dt.MJD);
                _pos[(int)Body.Moon] = new Position();
                Ephem.CalcBody(_dt, deltat, Body.Moon, ref _pos[(int)Body.Moon]);
                _pos[(int)Body.Sun] = new Position();
                Ephem.CalcBody(_dt, deltat, Body.Sun, ref _pos[(int)Body.Sun]);
                // The zodiac offset for this moment is added to both longitudes, which shifts
                // their signs but leaves the Sun-to-Moon distance, and so the phase, unchanged.
                double offset = Config.Zod.Offset(_dt, 0);
                if (offset != 0)
                {
                    _pos[(int)Body.Moon].Lon += offset;
                    _pos[(int)Body.Sun].Lon += offset;
                }
            }

            if (flags.HasFlag(CalcFlags.LunarD))
            {
                Period lday = items[PeriodID.LunarDay];
                // A full Ephem.LunarDay search runs when nothing is cached or when _dt lies more
                // than 12 hours outside the cached period; otherwise the period is stepped one day
                // back or forward from its known boundaries, which needs only one moonrise search.
                if (lday.Num <= 0 || lday.Start == null || lday.End == null
                    || _dt < lday.Start.Incremented(DateInterval.Hour, -12)
                    || _dt > lday.End.Incremented(DateInterval.Hour, 12))
                {
                    lday.Num = Ephem.LunarDay(_dt, _place.Lat, _place.Lon, 0, !Config.My.RefractionCorr, !Config.My.ParallaxCorr, out lday.Start, out lday.End, out _dtNewMoon, out _dtNextNewMoon);
                    lday.ToLocal();
                }
                else
                {
                    if (_dt < lday.Start)
                    {
                        // Stepping back to lunar day 2 or lower forces a full Ephem.LunarDay
                        // search, which also refreshes the new-moon instants; only later days are
                        // stepped back by one moonrise.
                        lday.Num--;
                        if (lday.Num <= 2)
                        {
                            lday.Num = Ephem.LunarDay(_dt, _place.Lat, _place.Lon, 0, !Config.My.RefractionCorr, !Config.My.ParallaxCorr, out lday.Start, out lday.End, out _dtNewMoon, out _dtNextNewMoon);
                            lday.ToLocal();
                        }
                        else
                        {
                            // dsec is the old period's length in days (an MJD difference). The
                            // earlier moonrise is searched from that length plus half a day before
                            // the old start. Example: a 1.03-day period starts the search 1.53
                            // days before the new End.
                            double dsec = lday.End.MJD - lday.Start.MJD;
                            lday.End = lday.Start;
                            lday.Start = Ephem.RiseSetTranOfBody(Body.Moon, RiseSetKind.Rise,
                                lday.End.Incremented(DateInterval.Day, -dsec - 0.5), _place.Lat, _place.Lon, 0d,
                                !Config.My.RefractionCorr, !Config.My.ParallaxCorr);
                            if (lday.Start != null) lday.Start.ToLocal(_place.GetUtcOffset(lday.Start));
                        }
                    }
                    if (_dt > lday.End)
                    {
                        lday.Num++;
                        // Lunar days up to 28 advance incrementally: the old end becomes the new
                        // start, and the next moonrise is searched from 0.1 day later so the
                        // search begins past the rise just used. Reaching 29 triggers a full
                        // search.
                        if (lday.Num < 29)
                        {
                            lday.Start = lday.End;
                            lday.End = Ephem.RiseSetTranOfBody(Body.Moon, RiseSetKind.Rise,
                                lday.Start.Incremented(DateInterval.Day, 0.1), _place.Lat, _place.Lon, 0d,
                                !Config.My.RefractionCorr, !Config.My.ParallaxCorr);
                            if (lday.End != null) lday.End.ToLocal(_place.GetUtcOffset(lday.End));
                        }
                        else
                        {
                            lday.Num = Ephem.LunarDay(_dt, _place.Lat, _place.Lon, 0, !Config.My.RefractionCorr, !Config.My.ParallaxCorr, out lday.Start, out lday.End, out _dtNewMoon, out _dtNextNewMoon);
                            lday.ToLocal();
                        }
                    }
                }
            }
            else
            {
                // Zeroing the number while lunar days are off makes the next enabled Calc do a
                // full search rather than step from outdated boundaries.
                items[PeriodID.LunarDay].Num = 0;
            }

            if (flags.HasFlag(CalcFlags.SolarDM))
            {
                Period sday = items[PeriodID.SolarDay], smonth = items[PeriodID.SolarMonth];
                // Same caching scheme as the lunar day, with a 20-hour tolerance around the cached
                // sunrise-based period.
                if (sday.Num <= 0 || sday.Start == null || sday.End == null
                    || _dt < sday.Start.Incremented(DateInterval.Hour, -20)
                    || _dt > sday.End.Incremented(DateInterval.Hour, 20))
                {
                    sday.Num = Ephem.SolarDay(_dt, _place.Lat, _place.Lon, 0d, !Config.My.RefractionCorr, !Config.My.ParallaxCorr, out smonth.Num, out sday.Start, out sday.End, out _dtEquinox);
                    sday.ToLocal();
                }
                else
                {
                    if (_dt < sday.Start)
                    {
                        sday.Num--;
                        // Stepping back past day 1 wraps to day 30 of the previous month. A full
                        // Ephem.SolarDay search runs when the month drops below 1 or the step
                        // lands on day 1 of month 1, so crossing back into the start of the year
                        // never relies on stepping.
                        if (sday.Num <= 0) { sday.Num = 30; smonth.Num--; }
                        if (smonth.Num < 1 || (smonth.Num == 1 && sday.Num < 2))
                        {
                            sday.Num = Ephem.SolarDay(_dt, _place.Lat, _place.Lon, 0d, !Config.My.RefractionCorr, !Config.My.ParallaxCorr, out smonth.Num, out sday.Start, out sday.End, out _dtEquinox);
                            sday.ToLocal();
                        }
                        else
                        {
                            double dsec = sday.End.MJD - sday.Start.MJD;
                            sday.End = sday.Start;
                            sday.Start = Ephem.RiseSetTranOfBody(Body.Sun, RiseSetKind.Rise,
                                sday.End.Incremented(DateInterval.Day, -dsec - 0.5), _place.Lat, _place.Lon, 0d,
                                !Config.My.RefractionCorr, !Config.My.ParallaxCorr);
                            if (sday.Start != null) sday.Start.ToLocal(_place.GetUtcOffset(sday.Start));
                        }
                    }
                    if (_dt > sday.End)
                    {
                        sday.Num++;
                        // Forward stepping wraps day 30 to day 1 of the next month. After month 12
                        // the count goes on as month 13 for days 1 to 4; reaching day 5 of month
                        // 13 runs the full search, which re-derives day and month.
                        if (sday.Num > 30) { sday.Num = 1; smonth.Num++; }
                        if (smonth.Num > 12 && sday.Num >= 5)
                        {
                            sday.Num = Ephem.SolarDay(_dt, _place.Lat, _place.Lon, 0d, !Config.My.RefractionCorr, !Config.My.ParallaxCorr, out smonth.Num, out sday.Start, out sday.End, out _dtEquinox);
                            sday.ToLocal();
                        }
                        else
                        {
                            // As for lunar days, the next sunrise is searched from 0.1 day after
                            // the new start.
                            sday.Start = sday.End;
                            sday.End = Ephem.RiseSetTranOfBody(Body.Sun, RiseSetKind.Rise,
                                sday.Start.Incremented(DateInterval.Day, 0.1), _place.Lat, _place.Lon, 0d,
                                !Config.My.RefractionCorr, !Config.My.ParallaxCorr);
                            if (sday.End != null) sday.End.ToLocal(_place.GetUtcOffset(sday.End));
                        }
                    }
                }
            }
            else
            {
                items[PeriodID.SolarDay].Num = 0;
                items[PeriodID.SolarMonth].Num = 0;
            }

            if (flags.HasFlag(CalcFlags.DailyHT))
            {
                Period hour = items[PeriodID.PlanetaryHour], tattva = items[PeriodID.Tattva];
                DayOfWeek dw;
                // Planetary hour, weekday and tattva are recomputed by Ephem.PlHourPrim on every
                // call, with no stepping. An hour number of 0 is treated as no current hour: its
                // lord and local conversion are skipped here and its label is empty in GetObjInfo.
                Ephem.PlHourPrim(_dt, _place.Lat, _place.Lon, 0, !Config.My.RefractionCorr, !Config.My.ParallaxCorr,
                    out hour.Num, out dw, out tattva.Num, out hour.Start, out hour.End, out tattva.Start, out tattva.End,
                    ref _dtSunRise, ref _dtSunSet, ref _dtNextRise);

                // The weekday period runs from the cached sunrise to the next sunrise, and its
                // lord is the MagicStar entry at the position MagicStarDWindex gives for the
                // weekday.
                items[PeriodID.DW].Num = (int)dw;
                items[PeriodID.DW].Lord = Config.MagicStar[(int)Config.MagicStarDWindex[(int)dw]];
                items[PeriodID.DW].Start = _dtSunRise;
                items[PeriodID.DW].End = _dtNextRise;
                items[PeriodID.DW].ToLocal(null);

                if (hour.Num > 0)
                {
                    // The hour lord advances one MagicStar place per hour from the day's position,
                    // wrapping at 7. Example: a weekday index of 3 and hour 5 give (3 + 5 - 1) % 7
                    // = 0, the first MagicStar entry.
                    items[PeriodID.PlanetaryHour].Lord =
                        Config.MagicStar[(Config.MagicStarDWindex[(int)dw] + items[PeriodID.PlanetaryHour].Num - 1) % 7];
                    hour.ToLocal();
                }
                tattva.ToLocal();
            }

            // MoonPhase returns 1 to 8, so the stored number is 0 to 7; GetKey and the lunar hint
            // add 1 back.
            items[PeriodID.MoonPhase].Num = MoonPhase(Coor(Body.Sun), Coor(Body.Moon), false) - 1;
            LordOfTheYear(_dt, _pos[(int)Body.Sun].Lon, items[PeriodID.Year], items[PeriodID.Year36], items[PeriodID.YearLeo]);
            // Truncating keeps the 1-based segment number; see MoonStar and MoonStation.
            items[PeriodID.MoonStar].Num = (int)MoonStar(_pos[(int)Body.Moon].Lon);
            items[PeriodID.MoonStation].Num = (int)MoonStation(_pos[(int)Body.Moon].Lon);
            // Raised only when Calc runs through; the early returns above skip it.
            OnDataChanged(flags);
        }
        #endregion

        #region Display
        /// <summary>
        /// Builds the lookup key from a fixed prefix and the period's number or lord; MoonPhase
        /// adds 1 so keys run MF1 to MF8. Ids without a case, such as MoonStar and MoonStation,
        /// yield the empty string.
        /// </summary>
        public string GetKey(PeriodID id)
        {
            if (items.TryGetValue(id, out Period p))
#pragma warning disable IDE0072 // Add missing cases
                switch (id)
                {
                    case PeriodID.SolarDay: return $"SD{p.Num}";
                    case PeriodID.DW: return $"dw{p.Num}";
                    case PeriodID.PlanetaryHour: return $"h.{p.Lord.ToString()}";
                    case PeriodID.Tattva: return $"tt{p.Num}";
                    case PeriodID.SolarMonth: return $"SM{p.Num}";
                    case PeriodID.LunarDay: return $"MD{p.Num}";
                    case PeriodID.Year: return $"YW.{p.Lord}";
                    case PeriodID.YearLeo: return $"YL.{p.Lord}";
                    case PeriodID.Year36: return $"Y36.{p.Lord}";
                    case PeriodID.MoonPhase: return $"MF{p.Num + 1}";
                }
#pragma warning restore IDE0072
            return "";
        }
        /// <summary>
        /// Fills an ObjInfo with label, hint and keys for one display item, reading items as the
        /// last Calc left them. Only SolarDay, LunarDay, PlanetaryHour, Tattva and Year are
        /// handled; other ids return the ObjInfo as constructed.
        /// </summary>
        public ObjInfo GetObjInfo(PeriodID id)
        {
            ObjInfo info = new ObjInfo(_chart, null);
            // The hint formats share argument positions: 0 body name, 1 longitude with the DD°mm'
            // and $$$ patterns, 2 and 3 period name and number, 4 and 5 start and end, 6 and 7 an
            // extra line. The short variants, used when the sign flag is off, drop the longitude
            // part.
            string hintFmtLunar = "{0} {1:DD°mm'} {1:$$$}\n{6}\n{2}: {3}\n({4:dd.MM HH:mm} - {5:dd.MM HH:mm})";
            string hintFmtLunarShort = "{6}\n{2}: {3}\n({4:dd.MM HH:mm} - {5:dd.MM HH:mm})";
            string hintFmtSolar = "{0} {1:DD°mm'} {1:$$$}\n{2}: {3}\n({4:dd.MM HH:mm} - {5:dd.MM HH:mm})\n{6}: {7}";
            string hintFmt = "{2}: {3}\n({4:dd.MM HH:mm} - {5:dd.MM HH:mm})\n{6}: {7}";
            switch (id)
            {
                case PeriodID.SolarDay:
                    Period sday = items[PeriodID.SolarDay];
                    Period smonth = items[PeriodID.SolarMonth];
                    // Label is the Sun glyph, an optional Sun sign glyph and space, then
                    // day/month; day 5 of month 3 ends in "5/3".
                    info.Label = $"{Str.BodyName(Body.Sun, true)}{(DisplayItemsFlags.HasFlag(DisplayFlags.SolarSign) ? Str.BodyName(BodyGroup.AsSign(Coor(Body.Sun).Lon.ZS), true) + " " : "")}{sday.Num}/{smonth.Num}";
                    info.Hint = string.Format(DisplayItemsFlags.HasFlag(DisplayFlags.SolarSign) ? hintFmtSolar : hintFmt,
                        Str.BodyName(Body.Sun, false), Coor(Body.Sun)?.Lon, Str.GetResourceString("Solar (Avestian) day"), sday.Num, sday.Start?.DT, sday.End?.DT,
                        Str.GetResourceString("Avestian month"), smonth.Num);
                    if (DisplayItemsFlags.HasFlag(DisplayFlags.SolarSign))
                        info.KeyDescr.Add(new LibKey($"{Body.Sun}.{BodyGroup.AsSign(Coor(Body.Sun).Lon.ZS)}",
                            $"{Str.BodyName(Body.Sun, false)}: {Str.BodyName(BodyGroup.AsSign(Coor(Body.Sun).Lon.ZS), false)}"));
                    info.KeyDescr.Add(new LibKey(GetKey(PeriodID.SolarMonth),
                        $"{Str.GetResourceString("Avestian month")}: {smonth.Num}"));
                    info.KeyDescr.Add(new LibKey(GetKey(PeriodID.SolarDay),
                        $"{Str.GetResourceString("Solar (Avestian) day")}: {sday.Num}"));
                    break;
                case PeriodID.LunarDay:
                    Period lday = items[PeriodID.LunarDay];
                    string moonGlyph = Str.BodyName(Body.Moon, true);
                    int phaseNum = items[PeriodID.MoonPhase].Num;
                    string phaseDescr = string.Format("{0} {1}: {2}", Str.GetResourceString("Phase"), phaseNum + 1, Str.MoonPhaseName(phaseNum, false));
                    MoonGlyphKind glyphMode = MoonGlyphMode;
                    // Standard keeps the plain Moon glyph, and Phases uses the glyph of the stored
                    // phase.
                    if (glyphMode != MoonGlyphKind.ApparentPhases)
                    {
                        if (glyphMode == MoonGlyphKind.Phases)
                            moonGlyph = Str.MoonPhaseName(phaseNum, true);
                    }
                    else
                    {
                        // ApparentPhases measures the Moon from a point 22.5° below the Sun's
                        // longitude, moving each octant boundary by half an octant relative to
                        // MoonPhase, so this glyph can differ from the stored phase.
                        Degree diffLon = _pos[(int)Body.Sun].Lon - 22.5;
                        double phase = diffLon.Distance(_pos[(int)Body.Moon].Lon);
                        if (phase < 0) phase += 360;
                        moonGlyph = Str.MoonPhaseName((int)phase / 45, true);
                    }
                    info.Label = $"{moonGlyph}{(DisplayItemsFlags.HasFlag(DisplayFlags.LunarSign) ? Str.BodyName(BodyGroup.AsSign(Coor(Body.Moon).Lon.ZS), true) + " " : "")}{lday.Num}";
                    info.Hint = string.Format(DisplayItemsFlags.HasFlag(DisplayFlags.LunarSign) ? hintFmtLunar : hintFmtLunarShort,
                        Str.BodyName(Body.Moon, false), Coor(Body.Moon)?.Lon, Str.GetResourceString("Lunar day"), lday.Num, lday.Start?.DT, lday.End?.DT,
                        phaseDescr);
                    if (DisplayItemsFlags.HasFlag(DisplayFlags.LunarSign))
                        info.KeyDescr.Add(new LibKey($"{Body.Moon}.{BodyGroup.AsSign(Coor(Body.Moon).Lon.ZS)}",
                            $"{Str.BodyName(Body.Moon, false)}: {Str.BodyName(BodyGroup.AsSign(Coor(Body.Moon).Lon.ZS), false)}"));
                    info.KeyDescr.Add(new LibKey(GetKey(PeriodID.MoonPhase), phaseDescr));
                    info.KeyDescr.Add(new LibKey(GetKey(PeriodID.LunarDay),
                        $"{Str.GetResourceString("Lunar day")}: {lday.Num}"));
                    break;
                case PeriodID.PlanetaryHour:
                    Period h = items[PeriodID.PlanetaryHour];
                    Period dw = items[PeriodID.DW];
                    // Label pieces in order: weekday lord glyph, hour within its half of the day
                    // (1 to 12), first letter of the localized "Diurnal" or "Nocturnal", hour lord
                    // glyph. Example: hour 15 gives (15 - 1) % 12 + 1 = 3 with the night letter.
                    info.Label = h.Num == 0 ? "" : string.Format("{3}{0}{2}{1}",
                        (h.Num - 1) % 12 + 1, Str.BodyName(h.Lord, true),
                        Str.GetResourceString(h.Num <= 12 ? "Diurnal" : "Nocturnal").ToLower().Substring(0, 1),
                        Str.BodyName(dw.Lord, true));
                    // Night hours also show their raw number in brackets, e.g. " [15]".
                    info.Hint = h.Num == 0 ? null : string.Format(
                        "{0} ({2})\n({10:dd.MM HH:mm} - {11:dd.MM HH:mm})\n{3}: {8} {9}{4} ({5})\n({6:HH:mm} - {7:HH:mm})",
                        Str.ToTittleCase(DateTimeFormatInfo.CurrentInfo.GetDayName((DayOfWeek)dw.Num)),
                        Str.GetResourceString("RulerWord"), Str.BodyName(dw.Lord, false),
                        Str.GetResourceString("Planetary hour"), h.Num > 12 ? $" [{h.Num}]" : "",
                        Str.BodyName(h.Lord, false), h.Start?.DT, h.End?.DT, (h.Num - 1) % 12 + 1,
                        Str.GetResourceString(h.Num <= 12 ? "Diurnal" : "Nocturnal").ToLower(),
                        dw.Start?.DT, dw.End?.DT);
                    info.KeyDescr.Add(new LibKey(GetKey(PeriodID.DW),
                        $"{Str.ToTittleCase(DateTimeFormatInfo.CurrentInfo.GetDayName((DayOfWeek)dw.Num))} ({Str.BodyName(dw.Lord, false)})"));
                    if (h.Num > 0)
                        info.KeyDescr.Add(new LibKey(GetKey(PeriodID.PlanetaryHour),
                            $"{Str.GetResourceString("Planetary hour")}: {Str.BodyName(h.Lord, false)}"));
                    break;
                case PeriodID.Tattva:
                    Period t = items[PeriodID.Tattva];
                    // The number is narrowed to byte before the Tattva cast; the label is the
                    // glyph or the description according to the TattvaAsGlyph user setting, and
                    // empty for 0.
                    string ttvaDescr = EnumItem<Tattva>.GetEnumDescription((Tattva)((byte)t.Num));
                    string ttvaGlyph = AstroFontMap.Glyph(((Tattva)((byte)t.Num)).ToString());
                    info.Label = t.Num == 0 ? "" : Properties.Settings.Default.TattvaAsGlyph ? ttvaGlyph : ttvaDescr;
                    info.Hint = t.Num == 0 ? null : string.Format("{0}: {1}\n({2:HH:mm} - {3:HH:mm})",
                        Str.GetResourceString("Tattva"), ttvaDescr, t.Start?.DT, t.End?.DT);
                    info.KeyDescr.Add(new LibKey(GetKey(PeriodID.Tattva),
                        $"{Str.GetResourceString("Tattva")}: {ttvaDescr}"));
                    break;
                case PeriodID.Year:
                    Period year = items[PeriodID.Year];
                    Period year36 = items[PeriodID.Year36];
                    Period yearLeo = items[PeriodID.YearLeo];

                    info.Label = $"{Str.GetResourceString("Year")}{Str.BodyName(year.Lord, true)}";
                    info.Hint = string.Format("{0}: {1}",
                        Str.GetResourceString("RulerOfTheYear"), Str.BodyName(year.Lord, false));
                    // A key is added only when a year lord was set, i.e. it is not the Body
                    // default.
                    if (year.Lord != default(Body))
                        info.KeyDescr.Add(new LibKey(GetKey(PeriodID.Year), $"{Str.GetResourceString("RulerOfTheYear")}: {Str.BodyName(year.Lord, false)}"));
                    break;
            }
            return info;
        }
        /// <summary>
        /// Lists the bodies from Mercury to Saturn, in enum order, that are retrograde, stationary
        /// or both. Their glyphs are joined into the label, each adds one hint line with longitude
        /// and sign, and each gets two keys, one with and one without the sign.
        /// </summary>
        public ObjInfo GetObjInfoRetroPlanets()
        {
            ObjInfo info = new ObjInfo();
            Dictionary<Body, Position> retroChart = new Dictionary<Body, Position>();
            StringBuilder hintText = new StringBuilder();
            StringBuilder labelText = new StringBuilder();

            if (_chart != null)
            {
                for (Body body = Body.Mercury; (int)body <= (int)Body.Saturn; body = (Body)((int)body + 1))
                    retroChart.Add(body, _chart.Pla[body]);
            }
            else
            {
                double deltat = Ephem.DeltaT(_dt.MJD);
                double offset = Config.Zod.Offset(_dt, 0);
                for (Body body = Body.Mercury; (int)body <= (int)Body.Saturn; body = (Body)((int)body + 1))
                {
                    Position pos = new Position();
                    // Without a chart the positions are computed here, passing each body's Stat
                    // value from Config.My.SpeedDef, and shifted by the same zodiac offset as in
                    // Calc.
                    Ephem.CalcBody(_dt, deltat, body, ref pos, true, Config.My.SpeedDef[body].Stat);
                    pos.Lon += offset;
                    retroChart.Add(body, pos);
                }
            }

            string label = ""; string hintPrimary = "";
            foreach (Body key in retroChart.Keys)
            {
                PlanetSpeed speed = retroChart[key].SpeedKind(key);
                if (speed == PlanetSpeed.Retro || speed == PlanetSpeed.RetroStat || speed == PlanetSpeed.Stat)
                {
                    label = $"{Str.BodyName(key, true)}{Str.SpeedKindGlyph(speed, true)}";
                    hintPrimary = $"{Str.BodyName(key, false)} {Str.SpeedKindStrFull(speed)}";
                    labelText.Append(label);
                    hintText.AppendLine($"{hintPrimary} {retroChart[key].Lon:DD°mm'} {retroChart[key].Lon:$$$}");
                    info.KeyDescr.Add(new LibKey($"{key}.{speed.ToString()}", hintPrimary));
                    info.KeyDescr.Add(new LibKey($"{key}.{speed.ToString()}.{BodyGroup.AsSign(retroChart[key].Lon.ZS)}", hintPrimary));
                }
            }
            info.Label = labelText.ToString();
            info.Hint = hintText.ToString();

            return info;
        }
        #endregion

        /// <summary>
        /// Fills the three year periods from the date and the Sun's longitude. Years are signed,
        /// negative for BC, with no year 0. Dates in January or February, or with the Sun's
        /// longitude above 300°, count toward the previous year, so the year turns in March.
        /// </summary>
        public static void LordOfTheYear(EDateTime dt, Degree sunLon, Period year, Period year36, Period yearLeo)
        {
            DateTime date = dt.Date;
            int yearNum = date.Year * (dt.EraBC ? -1 : 1);
            date = dt.Date;
            if (date.Month < 3 || sunLon > 300) yearNum--;
            if (yearNum == 0) yearNum = -1;

            // Position in the 7-year cycle; C# remainders keep the sign, so negative years are
            // brought back into 0 to 6. Example: 2024 gives (2024 - 1) % 7 = 0, so year.Num 1 and
            // the first MagicStar entry as lord.
            int weekIndex = yearNum > 0 ? (yearNum - 1) % 7 : yearNum % 7;
            while (weekIndex < 0) weekIndex += 7;

            // 36-year cycles counted from year 1: years 1 to 36 are cycle 1, years 37 to 72 cycle
            // 2. Example: 2024 gives 2023 / 36 + 1 = 57, and cycleIndex 57 % 7 = 1.
            int cycle = yearNum > 0 ? (yearNum - 1) / 36 + 1 : yearNum / 36 + 1;
            int cycleIndex = cycle % 7;
            while (cycleIndex < 0) cycleIndex += 7;

            // Zero-based year within its 36-year cycle. Example: 2024 - (56 * 36 + 1) = 7, so
            // cycle 57 began in 2017 and yearLeo.Num is 8.
            int yearInCycle = yearNum - ((cycle - 1) * 36 + 1);
            while (yearInCycle < 0) yearInCycle += 36;

            // The within-cycle lord advances one MagicStar place per year from the
            // MagicStarReverseWeek value for the cycle, wrapping at 7. The cycle's own lord uses
            // that table value directly as a MagicStar index.
            int leoIndex = (yearInCycle % 7 + Config.MagicStarReverseWeek[cycleIndex]) % 7;
            Body cycleLord = Body.None;
            if (cycleIndex >= 0 && cycleIndex < 7)
                cycleLord = Config.MagicStar[(int)Config.MagicStarReverseWeek[cycleIndex]];

            Body leoLord = Body.None;
            if (leoIndex >= 0 && leoIndex < 7)
                leoLord = Config.MagicStar[leoIndex];

            Body yearLord = Body.None;
            if (weekIndex >= 0 && weekIndex < 7)
                yearLord = Config.MagicStar[weekIndex];
            year.Num = weekIndex + 1;
            year.Lord = yearLord;

            // Num holds the cycle number modulo 7, not the cycle count.
            year36.Num = cycleIndex;
            year36.Lord = cycleLord;
            // The cycle runs from 21 March of its first year to 20 March 36 years later, with year
            // 0 skipped; for 2024 that is 2017 to 2053.
            int startYear = yearNum - yearInCycle;
            if (startYear == 0) startYear = -1;
            year36.Start = new EDateTime(new DateTime(Math.Abs(startYear), 3, 21), startYear < 0);
            int endYear = startYear + 36;
            if (endYear == 0) endYear = -1;
            year36.End = new EDateTime(new DateTime(Math.Abs(endYear), 3, 20), endYear < 0);

            yearLeo.Num = yearInCycle + 1;
            yearLeo.Lord = leoLord;
        }
        /// <summary>
        /// Splits the Moon's longitude into 27 equal segments numbered from 1; 100° gives 100 * 27
        /// / 360 + 1 = 8.5, which Calc stores as 8.
        /// </summary>
        public static double MoonStar(Degree moonLon) => moonLon * 27 / 360 + 1;
        /// <summary>
        /// Same with 28 segments: 100° gives 8.78, which Calc stores as 8.
        /// </summary>
        public static double MoonStation(Degree moonLon) => moonLon * 28 / 360 + 1;
    }
}
