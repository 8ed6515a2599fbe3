/*
 * Represents a date and time that can lie before year 1 by pairing a DateTimeOffset with a BC flag
 * and a Julian or Gregorian calendar choice. The MJD property is the hub: its getter takes UTC
 * ticks for AD dates and a calendar formula for BC dates, and its setter rebuilds the stored value
 * through DateTimeOffsetFromMjd, which uses ticks when it can and otherwise a Julian Day algorithm
 * that also decides the era. Ordering, equality and hashing all go through Ticks, which is derived
 * from MJD, so values with different offsets or eras compare by instant. Increment uses
 * DateTimeOffset arithmetic and, when that leaves the supported range, shifts MJD by an
 * approximate day count.
 */
namespace Garvevia
{
using System;
using System.Globalization;
using System.Xml.Serialization;
using Garvevia.engine;

public class EDateTime : IComparable<EDateTime>, IEquatable<EDateTime>, IComparable
{
	#region EDateTime offset constants and initialization
	/// <summary>
	/// TicksFromMjd counts ticks from this point, so an MJD below it yields negative ticks, and
	/// DateTimeOffsetFromMjd treats such values as BC.
	/// </summary>
	private const double MJD_OFFSET0 = -678575d;    // this is minimal MJD supported by DateTimeOffset
	private const double JD_OFFSET0 = 1721425.5;    // this is MJD_OFFSET0 in JD (JD_OFFSET0 = MJD_OFFSET0 + 2 400 000.5)
	public const double JD_MJD_OFFSET = 2400000.5d; // MJD=JD-2400000.5, JD=MJD+2400000.5
	public const double JULIAN_YEAR_DAYS = 365.25d; // Julian year
	public const double SIDEREAL_MONTH_DAYS = 27.321661547d;      // Sidereal month average, in days
	public const double SYNODIC_MONTH_DAYS = 29.530588853d;       // Synodic month average, in days
    /// <summary>
    /// These epochs are MJD values; ParseMJDfromJDstring returns them for their names. For example,
    /// 51544.5 + JD_MJD_OFFSET gives JD 2451545.0.
    /// </summary>
    public const double J2000 = 51544.5;
    public const double B1950 = 33281.92345904978;
    public const double J1900 = 15019.5;
    #endregion
    #region EDateTime constructors
    /// <summary>
    /// A BC date keeps the magnitude of its year in _dt, so 5 BC is stored as year 5. _dt alone
    /// therefore does not order BC dates; MJD reads both fields.
    /// </summary>
    private bool _BC;
	/// <summary>
	/// Only affects how Date reads and writes the calendar fields; the stored instant in _dt does
	/// not depend on it.
	/// </summary>
	private CalendarType _cal;
	private DateTimeOffset _dt;

	/// <summary>
	/// DateTimeOffset(DateTime) takes its offset from the DateTime's Kind: zero for Utc and the
	/// local offset otherwise. BC dates default to the Julian calendar.
	/// </summary>
	public EDateTime(DateTime dateTime, bool BC)
	{
		_dt = new DateTimeOffset(dateTime);
		_BC = BC;
		_cal = BC ? CalendarType.Julian : CalendarType.Gregorian;
	}
	public EDateTime(DateTime dateTime) : this(dateTime, false) { }
	public EDateTime() : this(DateTime.Now) { }

	public EDateTime(DateTime dateTime, TimeSpan offset, bool BC) : this(dateTime, offset, BC, BC ? CalendarType.Julian : CalendarType.Gregorian) { }
	public EDateTime(DateTime dateTime, TimeSpan offset, bool BC, CalendarType cal)
	{
		// A DateTimeOffset offset must be a whole number of minutes, so finer offsets are rounded.
		// For example, 5:30:40 is 330.67 minutes, which becomes 331 minutes (5:31).
		if (Math.Abs(offset.Seconds) > 0 || Math.Abs(offset.Milliseconds) > 0)
		{
			offset = TimeSpan.FromMinutes(Math.Round(offset.TotalMinutes));
		}

		_dt = new DateTimeOffset(dateTime, offset);
		_BC = BC;
		_cal = cal;
	}
	public EDateTime(DateTime dateTime, TimeSpan offset) : this(dateTime, offset, false) { }

	/// <summary>
	/// Out-of-range fields are clamped instead of rejected. A negative year -n becomes year n BC,
	/// and year 0 becomes 1 BC. A month outside 1..12 becomes 1. A day past the month's end becomes
	/// the last day, so 31 Feb 2023 gives 28 Feb, using the Gregorian month length. Invalid hour,
	/// minute or second values become 0.
	/// </summary>
	public EDateTime(int year, int month, int day, int hour, int minute, int second, TimeSpan offset, bool BC)
	{
		if (year == 0)
		{
			year = 1;
			BC = true;
		}
		else if (year < 0)
		{
			year = -year;
			BC = true;
		}


		if (month <= 0 || month > 12)
		{
			month = 1;
		}

		if (day <= 0)
		{
			day = 1;
		}
		else if (day > DateTime.DaysInMonth(year, month))
		{
			day = DateTime.DaysInMonth(year, month);
		}

		if (hour < 0 || hour > 23)
		{
			hour = 0;
		}

		if (minute < 0 || minute > 59)
		{
			minute = 0;
		}

		if (second < 0 || second > 59)
		{
			second = 0;
		}

		_cal = BC ? CalendarType.Julian : CalendarType.Gregorian;
		_dt = new DateTimeOffset(year, month, day, hour, minute, second, offset);
		_BC = BC;
	}
	public EDateTime(int year, int month, int day, int hour, int minute, int second, TimeSpan offset) : this(year, month, day, hour, minute, second, offset, false) { }

	/// <summary>
	/// DateTimeOffset reads the fields in the given calendar and stores the Gregorian equivalent.
	/// Any calendar other than JulianCalendar is recorded as Gregorian.
	/// </summary>
	public EDateTime(int year, int month, int day, int hour, int minute, int second,
		Calendar calendar, TimeSpan offset, bool BC)
	{
		_cal = calendar is JulianCalendar ? CalendarType.Julian : CalendarType.Gregorian;
		_dt = new DateTimeOffset(year, month, day, hour, minute, second, 0, calendar, offset);
		_BC = BC;
	}
	public EDateTime(int year, int month, int day, int hour, int minute, int second,
		Calendar calendar, TimeSpan offset) : this(year, month, day, hour, minute, second, calendar, offset, false) { }

	public EDateTime(double mjd, TimeSpan offset)
	{
		DateTimeOffsetFromMjd(mjd, offset, out _dt, out _BC);

		if(_BC)
		    _cal = CalendarType.Julian;
		else
		    _cal = CalendarType.Gregorian;
	}
	/// <summary>
	/// With useJD the value is a Julian Day. For example, 2451545.0 becomes MJD 51544.5, which is
	/// 2000-01-01 12:00 at zero offset.
	/// </summary>
	public EDateTime(double mjd, bool useJD = false) : this(mjd - (useJD ? JD_MJD_OFFSET : 0.0d), TimeSpan.Zero) { } // GMT

	/// <summary>
	/// For BC the fields are stored as given with no calendar conversion, and calType is only
	/// recorded. For AD they are converted from the chosen calendar into Gregorian storage.
	/// </summary>
	public EDateTime(int year, int month, int day, int hour, int minute, int second, CalendarType calType, TimeSpan offset, bool BC)
	{
	    if (BC)
	    {
	        _dt = new DateTimeOffset(year, month, day, hour, minute, second, 0, offset);
	    }
	    else
	    {
	        Calendar cal;

	        if (calType == CalendarType.Julian)
	            cal = new JulianCalendar();
	        else
	            cal = new GregorianCalendar();

	        _dt = new DateTimeOffset(year, month, day, hour, minute, second, 0, cal, offset);
	    }
        _BC = BC;
	    _cal = calType;
	}

	/// <summary>
	/// Copies the clock time, offset, era and calendar, so the copy holds the same instant and
	/// reads its Date the same way.
	/// </summary>
	public EDateTime(EDateTime edt) : this(edt.DateTime, edt.Offset, edt._BC, edt._cal) { }
    #endregion
    #region EDateTime internal helper methods
    // Scaling coeff: 1 day translates to 864000000000 ticks
    // MJD_OFFSET0 corresponds to minimal DateTimeOffset
    private static long TicksFromMjd(double mjd) { return (long)((mjd - MJD_OFFSET0) * 864.0e9); }
	/// <summary>
	/// This is the inverse of TicksFromMjd up to double rounding. Tick 0 maps to MJD_OFFSET0, so
	/// for AD dates the ticks equal the UTC ticks.
	/// </summary>
	private static double MjdFromTicks(long ticks) { return ticks / 864.0e9 + MJD_OFFSET0; }

	/// <summary>
	/// AD dates come straight from UTC ticks. For BC dates the UTC calendar fields are turned into
	/// an astronomical year (5 BC gives -4) and a fractional day. The packed yyyymmdd value is
	/// compared with 1582-10-04. Since a BC year is at most 0, the Julian leap term B is always the
	/// one used here. January and February count as months 13 and 14 of the previous year, so the
	/// leap day falls at the end of the counted year.
	/// </summary>
	private static double MjdFromDateTimeOffset(DateTimeOffset dt, bool BC)
	{
		if (BC)
		{
			int year = -dt.UtcDateTime.Year + 1;    // astronomical year numbering
			int month = dt.UtcDateTime.Month;
			double day = dt.UtcDateTime.Day + dt.UtcDateTime.Hour / 24.0 + dt.UtcDateTime.Minute / 1440.0 + (dt.UtcDateTime.Second + (dt.UtcDateTime.Millisecond / 1000.0)) / 86400.0;

			double date = 10000 * year + 100 * month + day;

			if (month < 3)
			{
				month = month + 12;
				year = year - 1;
			}

			int B;
			if (date <= 15821004.1d)
			{
				B = -2 + (int)Math.Truncate((year + 4716) / 4d) - 1179; // go with the Julian calendar
			}
			else
			{
				B = year / 400 - year / 100 + year / 4; // Gregorian calendar
			}

			double dd = (365 * year - 679004) + B + Math.Truncate((double)(30.6001 * (month + 1))) + day;
			return dd;
		}

		return MjdFromTicks(dt.UtcTicks);
	}
	/// <summary>
	/// The era is decided only by mjd &lt; MJD_OFFSET0. AD values first try the tick constructor,
	/// and an out-of-range result falls through to the calendar algorithm. If the final
	/// construction fails, dt is default(DateTimeOffset) and the method returns false.
	/// </summary>
	private static bool DateTimeOffsetFromMjd(double mjd, TimeSpan offset, out DateTimeOffset dt, out bool BC)
	{
		BC = mjd < MJD_OFFSET0;
		bool result;
		if (!BC)
		{
			try
			{
				DateTimeOffset dtOff = new DateTimeOffset(TicksFromMjd(mjd), new TimeSpan(0));
				dt = dtOff.ToOffset(offset);
				result = true;
				return result;
			}
			catch (ArgumentOutOfRangeException)
			{
				// intentionally left blank: try Julian calendar
			}
		}

		double jd = mjd + JD_MJD_OFFSET;                          // Convert MJD to JD

		// Julian Days begin at noon, so adding 0.5 before truncating gives the day number counted
		// from midnight. Below the threshold Z is used as a Julian-calendar day count; above it,
		// alfa adds the Gregorian century correction.
		double Z = Math.Truncate(jd + 0.5d);                    // Z is the whole number
		double alfa, A;

		if (Z < 2299161d)
		{
			A = Z;
			alfa = 0.0;
		}
		else
		{
			alfa = Math.Truncate((Z - 1867216.25) / 36524.25);
			A = Z + (alfa - Math.Truncate(alfa / 4)) + 1;
		}

		double B = A + 1524;

		int Y = (int)(Math.Truncate((B - 122.1) / 365.25));
		double C = 365 * Y + Math.Truncate(Y / 4d);

		int E = (int)Math.Truncate((B - C) / 30.6001);
		double D = Math.Truncate(B - C + 0.5) - Math.Truncate(30.6001 * E);

		// E runs from 4 to 15, so months 3 through 12 come from E-1 and months 1 and 2 from E-13.
		// The year subtracts 4716 for March to December and 4715 for January and February.
		int mm = (E - 1) - 12 * (E / 14);    // month
		int yy = Y - 4715 - (7 + mm) / 10;  // year
		int dd = (int)D;                                                     // day

		if (BC)
		{
			// The algorithm yields an astronomical year, so 0 becomes 1 BC and -4 becomes 5 BC,
			// matching how _BC dates are stored.
			yy = Math.Abs(yy) + 1; // no zero year
		}

		// F is hours since midnight with a fraction. F1 and F2 are derived from it through
		// Misc.Frac scaled by 60, and the int casts below take the whole hour, minute and second
		// from F, F1 and F2.
		double F = ((jd + 0.5) - Z) * 24; // hour
		double F1 = Misc.Frac(F) * 60;
		double F2 = Misc.Frac(F1) * 60;
		int ms = (int)(Misc.Frac(F2) * 1000);

		// days in month
		if (dd > DateTime.DaysInMonth(yy, mm))
		{
			mm++;
			dd = 1;
		}

		if (mm == 0)
		{
			mm = 1;
			yy--;
		}

		if (dd < 1)
		{
			dd = 1;
			mm--;
		}

		if (mm <= 0)
		{
			mm = 12;
			yy--;
		}
		else if (mm > 12)
		{
			mm = 1;
			yy++;
		}

		try
		{
			DateTimeOffset dtt = new DateTimeOffset(yy, mm, dd, (int)(F), (int)(F1), (int)(F2), ms, new TimeSpan(0));
			dt = dtt.ToOffset(offset);
			result = true;
		}
		catch (ArgumentOutOfRangeException)
		{
			dt = new DateTimeOffset();
			result = false;
		}

		return result;
	}

	/// <summary>
	/// Month and Year truncate the amount to int, so 1.7 months adds one month. The other intervals
	/// add fractional days. The tropical year length is evaluated at the start's clock time. Any
	/// unlisted interval returns start unchanged. The Add methods throw ArgumentOutOfRangeException
	/// on overflow, and Increment relies on that.
	/// </summary>
	private static DateTimeOffset IncrementDate(DateTimeOffset start, DateInterval interval, double incrementAmount = 1)
	{
		switch (interval)
		{
			case DateInterval.Second:
				return start.AddSeconds(incrementAmount);
			case DateInterval.Minute:
				return start.AddMinutes(incrementAmount);
			case DateInterval.Hour:
				return start.AddHours(incrementAmount);
			case DateInterval.Day:
				return start.AddDays(incrementAmount);
			case DateInterval.Week:
				return start.AddDays(7 * incrementAmount);
			case DateInterval.Month:
				return start.AddMonths((int)incrementAmount);
			case DateInterval.SiderealMonth:
				return start.AddDays(SIDEREAL_MONTH_DAYS * incrementAmount);
			case DateInterval.SynodicMonth:
				return start.AddDays(SYNODIC_MONTH_DAYS * incrementAmount);
			case DateInterval.Year:
				return start.AddYears((int)incrementAmount);
			case DateInterval.JulianYear:
				return start.AddDays(JULIAN_YEAR_DAYS * incrementAmount);
			case DateInterval.TropicalYear:
				return start.AddDays(Ephem.TropicalYearInDays(new EDateTime(start.DateTime)) * incrementAmount);
		}
		return start;
	}

	/// <summary>
	/// Gives fixed approximations used by Increment's MJD fallback: a month is 30 days and a year
	/// is 365 days. TropicalYear is evaluated at the current time, and an unlisted interval gives
	/// 0.
	/// </summary>
	public static double DateIntervalInDays(DateInterval interval)
	{
		switch (interval)
		{
			case DateInterval.Second: return (1.0d/24.0d/3600.0d);
            case DateInterval.Minute: return (1.0d / 24.0d / 60.0d);
            case DateInterval.Hour: return (1.0d / 24.0d);
            case DateInterval.Day: return (1.0d);
            case DateInterval.Week: return (7.0d);
            case DateInterval.Month: return (30.0d);
            case DateInterval.SiderealMonth: return (SIDEREAL_MONTH_DAYS);
            case DateInterval.SynodicMonth: return (SYNODIC_MONTH_DAYS);
            case DateInterval.Year: return (365.0d);
            case DateInterval.JulianYear: return (JULIAN_YEAR_DAYS);
            case DateInterval.TropicalYear: return (Ephem.TropicalYearInDays(new EDateTime()));
        }
		return 0;
	}
    #endregion
    #region Compare EDatetimes
    /// <summary>
    /// Operands are compared by Ticks, so BC dates, which have negative ticks, sort before AD
    /// dates. A null operand counts as tick 0, the instant MJD_OFFSET0.
    /// </summary>
    public static bool operator <(EDateTime dt1, EDateTime dt2)
	{ return ((dt1 == null ? 0 : dt1.Ticks) < (dt2 == null ? 0 : dt2.Ticks)); }
	public static bool operator >(EDateTime dt1, EDateTime dt2)
	{ return ((dt1 == null ? 0 : dt1.Ticks) > (dt2 == null ? 0 : dt2.Ticks)); }
	public static bool operator <=(EDateTime dt1, EDateTime dt2)
	{ return ((dt1 == null ? 0 : dt1.Ticks) <= (dt2 == null ? 0 : dt2.Ticks)); }
	public static bool operator >=(EDateTime dt1, EDateTime dt2)
	{ return ((dt1 == null ? 0 : dt1.Ticks) >= (dt2 == null ? 0 : dt2.Ticks)); }

	/// <summary>
	/// The object casts compare references without re-entering this operator. The reference check
	/// returns true when both are null. Otherwise the comparison is by Ticks, so the same instant
	/// at different offsets is equal.
	/// </summary>
	public static bool operator ==(EDateTime dt1, EDateTime dt2)
	{
		if((object)dt1 == (object)dt2)
		{
			return true;
		}
		if(((object)dt1 == null) || ((object)dt2 == null))
		{
			return false;
		}
		return (dt1.Equals((EDateTime)dt2));
	}

	public static bool operator !=(EDateTime dt1, EDateTime dt2) { return !(dt1 == dt2); }
    #endregion
    #region String conversions
    /// <summary>
    /// The text shows the stored year magnitude in Gregorian fields whatever _cal is, with "-"
    /// marking BC.
    /// </summary>
    public override string ToString() { return string.Format((_BC ? "-" : "") + "{0}", _dt.ToString()); }
	public string ToString(string format) { return string.Format((_BC ? "-" : "") + "{0}", _dt.ToString(format)); }
	/// <summary>The date in its calendar as year-month-day, e.g. 2024-03-05.</summary>
	public string ToYMDString() { return Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture); }
	/// <summary>
	/// Like UT, this returns the stored year magnitude for BC dates.
	/// </summary>
	public DateTime ToUniversalTime() { return UT; }
	#endregion


	#region Math methods
	/// <summary>
	/// Keeps the instant and moves to the new offset by rebuilding from MJD, which also re-derives
	/// _BC. Seconds of the offset are dropped here, whereas the constructor rounds them.
	/// </summary>
	public void ToLocal(TimeSpan offset)
	{
		offset = new TimeSpan(offset.Hours, offset.Minutes, 0); // fix to 1-minute accuracy
		DateTimeOffsetFromMjd(MJD, offset, out _dt, out _BC);
	}

	// method similar to the Visual Basic DateDiff method
	public static void DateDiff(EDateTime startDt, EDateTime endDt, out int years, out int months, out int days)
	{
		DateTime startday = startDt.UT;
		DateTime endday = endDt.UT;

		int startMonth = startday.Month;
		int endMonth = endday.Month;
		int startYear = startday.Year;
		int startDay = startday.Day;
		int endYear = endday.Year;
		int endDay = endday.Day;

		if (startDt.Era == EraType.BC)
			startYear = -startYear;

		if (endDt.Era == EraType.BC)
			endYear = -endYear;

		// borrow the days of the previous month
		if (endDay < startDay)
		{
			endMonth--;

			if (endMonth == 0)
			{
				endMonth = 12;
				endYear--;
			}

			endDay += DateTime.DaysInMonth(Math.Abs(endYear), endMonth);
		}

		days = endDay - startDay;

		if (endMonth < startMonth)
		{
			endMonth += 12;
			endYear--;
		}

		months = endMonth - startMonth;
		years = endYear - startYear;
	}
	public void DateDiff(EDateTime startDt, out int years, out int months, out int days)
	{
		DateDiff(startDt, this, out years, out months, out days);
	}

	// Displays the diff of two dates in years and days, optional tropic years
	public static void DateDiff(EDateTime startDt, EDateTime endDt, out int years, out int days, bool useTropicalYears = false)
	{
		double diffMJD, tmpMJD, restMJD, tropicalYear;
		DateTime startday;
		DateTime endday;
		DateTime newStartday;

		// use Tropic year (Precession calculations)
		if (useTropicalYears == true)
		{
			startday = startDt.UT;
			endday = endDt.UT;

			// same day of the year: whole number of years
			if (startday.Month == endday.Month && startday.Day == endday.Day)
			{
				years = endday.Year - startday.Year;
				days = 0;
				return;
			}

			// actual day difference
			diffMJD = endDt.MJD - startDt.MJD;

			tropicalYear = Ephem.TropicalYearInDays(endDt);
			years = (int)Math.Floor(diffMJD / tropicalYear);

			// correct for year difference
			tmpMJD = years * tropicalYear;
			restMJD = diffMJD - tmpMJD;

			// less than 0.1 day short of a full year counts as a full year
			if (restMJD - tropicalYear > -0.1 && restMJD - tropicalYear < 0)
			{
				years = years + 1;
				days = 0;
				return;
			}

			days = (int)restMJD;
		}
		else // use calendar years
		{
			// The calendar path counts days from the last anniversary on or before the end,
			// clamping 29 Feb. For example, start 2020-02-29 and end 2023-06-01 gives anniversary
			// 2023-02-28, 93 days and 3 years.
			startday = startDt.UT;
			endday = endDt.UT;

			int startYear = startday.Year;
			int endYear = endday.Year;

			if (startDt.Era == EraType.BC)
			{
				startYear = -startYear;
			}

			if (endDt.Era == EraType.BC)
			{
				endYear = -endYear;
			}

			// last anniversary of the start date
			newStartday = new DateTime(endday.Year, startday.Month, Math.Min(startday.Day, DateTime.DaysInMonth(endday.Year, startday.Month)));
			if (newStartday > endday.Date)
			{
				newStartday = new DateTime(endday.Year - 1, startday.Month, Math.Min(startday.Day, DateTime.DaysInMonth(endday.Year - 1, startday.Month)));
				endYear--;
			}

			days = (endday - newStartday).Days;

			// the last day is not complete yet
			if (endday.Hour != startday.Hour)
			{
				if (endday.Hour < startday.Hour)
					days = days - 1;
			}
			else if (endday.Minute < startday.Minute)
			{
				days = days - 1;
			}

			if (days < 0)
			{
				days = 0;
			}

			years = Math.Abs(endYear - startYear);
		}
	}
	/// <summary>
	/// Uses tropical years, with this instance as the end date.
	/// </summary>
	public void DateDiff(EDateTime startDt, out int years, out int days)
	{
		DateDiff(startDt, this, out years, out days, true);
	}

	// Returns the index of the section for the given date: if dt <dtStart, return 0; otherwise 1, 2, ...
	// You can specify the boundaries of the range (countOfSections + 1): dtStart ... dtEnd: [dtStart, dtEnd]
	// If defined dtStartSection and dtEndSection specify the boundaries of the section: [dtStartSection, dtEndSection)
	public int GetSectionNum(EDateTime dtStart, EDateTime dtEnd, int countOfSections, out EDateTime dtStartSection, out EDateTime dtEndSection)
	{
		if (this < dtStart)
		{
			dtStartSection = null;
			dtEndSection = null;
			return 0;
		}

		if (this > dtEnd)
		{
			dtStartSection = null;
			dtEndSection = null;
			return 0;
		}

		double sectionLen = (dtEnd.MJD - dtStart.MJD) / countOfSections;
		int n = GetSectionNum(dtStart, sectionLen);
		dtStartSection = new EDateTime(dtStart.MJD + sectionLen * (n - 1));
		dtEndSection = new EDateTime(dtStart.MJD + sectionLen * n);

		return n;
	}

	// Returns the index of the section for the given date: if dt < dtStart, return 0; otherwise 1, 2, ...
	// You can specify the boundaries of the range with sectionLen = dates (inMJD) range divided by number of sections
	public int GetSectionNum(EDateTime dtStart, double sectionLen)
	{
		if (this < dtStart)
		{
			return 0;
		}

		return (int)((MJD - dtStart.MJD) / sectionLen) + 1;
	}

	/// <summary>
	/// A stored BC year counts backwards, so a Year step is negated: one year after 5 BC is stored
	/// year 4. When the DateTimeOffset arithmetic overflows, MJD moves by the approximate interval
	/// length times the unnegated amount, since MJD runs forward in both eras.
	/// </summary>
	public void Increment(DateInterval interval, double incrementAmount = 1)
	{
		double amount = incrementAmount;

		if (_BC)
		{
			if (interval == DateInterval.Year)
				amount = -incrementAmount;
		}


		try
		{
			_dt = IncrementDate(_dt, interval, amount);
		}
		catch (ArgumentOutOfRangeException)
		{
			MJD += DateIntervalInDays(interval) * incrementAmount;
		}
	}
	/// <summary>
	/// Works on a copy, so this instance is unchanged.
	/// </summary>
	public EDateTime Incremented(DateInterval interval, double incrementAmount = 1)
	{
		EDateTime res = new EDateTime(this);
		res.Increment(interval, incrementAmount);

		return res;
	}

    // Converts string like "J2000" or "2451545.0" to MJD value
    public static double ParseMJDfromJDstring(string jd)
    {
        // Epoch names match in any letter case. A parsed result of 0 is returned as 0 rather than
        // shifted to -2400000.5.
        double dblValue;
        string T = jd == null ? null : jd.ToUpper();
        if (T == "J2000") { return J2000; }

        if (T == "B1950") { return B1950; }
        if (T == "J1900") { return J1900; }
        dblValue = Misc.ParseDoubleInvariant(jd, 0);
        if (dblValue != 0)
            dblValue = dblValue - JD_MJD_OFFSET;
        return dblValue;
    }
    #endregion

    #region Time properties and custom casts
    // Universal Time
    public DateTime UT
	{
		// For BC dates the year is the stored magnitude.
		get { return _dt.UtcDateTime; }
	}

	// Local system time
	public DateTime SystemLT
	{
		get { return _dt.LocalDateTime; }
	}

	/// <summary>
	/// Setting this replaces the stored value but leaves the era and calendar untouched.
	/// </summary>
	[XmlIgnore]
	public DateTimeOffset DT
	{
		get { return _dt; }
		set { _dt = value; }
	}

	[XmlIgnore]
	public TimeSpan Offset
	{
		get { return _dt.Offset; }
		// Unlike ToLocal, this keeps the clock time and replaces the offset, so the instant moves.
		// Seconds of the offset are dropped. Nothing changes when the clock time is exactly
		// DateTime.MinValue or MaxValue.
		set
		{
			if (_dt.DateTime > DateTime.MinValue) // workaround for a strange bug
			{
				if (_dt.DateTime < DateTime.MaxValue)
				{
					_dt = new DateTimeOffset(_dt.DateTime, new TimeSpan(value.Hours, value.Minutes, 0));
				}
			}
		}
	}

	/// <summary>
	/// The DateTime setter keeps the current offset and the Offset setter keeps the current clock
	/// time, so when XML fills both, either order ends with the given clock time and offset, apart
	/// from the MinValue and MaxValue cases that fall back to zero offset.
	/// </summary>
	[XmlAttribute("DateTime")]
	public DateTime DateTime
	{
		get { return _dt.DateTime; }
		set
		{
			if (value > DateTime.MinValue) // workaround for a strange bug
			{
				if (_dt.DateTime < DateTime.MaxValue)
				{
					_dt = new DateTimeOffset(value, _dt.Offset);
				}
				else
				{
					_dt = new DateTimeOffset(value, new TimeSpan(0));
				}
			}
			else
			{
				_dt = new DateTimeOffset(value, new TimeSpan(0));
			}
		}
	}

	[XmlAttribute("Offset")]
	public string OffsetStr
	{
		get { return Offset.ToString(); }
		// The text, such as 05:30:00, goes through TimeSpan.Parse and then the Offset setter's
		// rules.
		set { Offset = TimeSpan.Parse(value); }
	}

	// Gets/sets DateTime as Gregorian
	private DateTime DateGregorianCal
	{
		// Returns the clock date with the time stripped. The setter replaces only the year, month
		// and day, keeping time, milliseconds and offset.
		get { return _dt.Date; }
		set
		{
			if (value > DateTime.MinValue) // workaround for a strange bug
			{
				if (_dt.DateTime < DateTime.MaxValue)
				{
					_dt = new DateTimeOffset(value.Year, value.Month, value.Day, _dt.Hour, _dt.Minute, _dt.Second,
											 _dt.Millisecond, _dt.Offset);
				}
				else
				{
					_dt = new DateTimeOffset(value, new TimeSpan(0));
				}
			}
			else
			{
				_dt = new DateTimeOffset(value, new TimeSpan(0));
			}
		}
	}

	// Gets/sets DateTime as Julian
	private DateTime DateJulianCal
	{
		get
		{
			if (_BC)
				return _dt.Date;
			
			// For AD dates the stored Gregorian date is re-expressed as Julian year, month and day
			// packed into a DateTime. For example, 2000-01-01 gives fields 1999-12-19. BC fields
			// are already read as Julian.
			return new DateTime(new JulianCalendar().GetYear(_dt.Date), new JulianCalendar().GetMonth(_dt.Date), new JulianCalendar().GetDayOfMonth(_dt.Date));
		}
		set
		{
			if (_BC)
			{
				_dt = new DateTimeOffset(value.Year, value.Month, value.Day, _dt.Hour, _dt.Minute, _dt.Second, _dt.Millisecond,
									 _dt.Offset);
			}
			else
			{
				// Fields are read in JulianCalendar and stored as their Gregorian equivalent.
				_dt = new DateTimeOffset(value.Year, value.Month, value.Day, _dt.Hour, _dt.Minute, _dt.Second, _dt.Millisecond,
									 (Calendar)new JulianCalendar(), _dt.Offset);
			}
		}
	}

	// Gets/sets calendar used: Julian or Gregorian
	[XmlAttribute("Calendar")]
	public CalendarType CalendarUsed
	{
		get { return _cal; }
		// Changing this alters only how Date is read and written, not the instant.
		set { _cal = value; }
	}

	[XmlIgnore]
	public DateTime Date
	{
		get { return _cal == CalendarType.Julian ? DateJulianCal : DateGregorianCal; }
		set
		{
			if (_cal == CalendarType.Julian)
			{
				DateJulianCal = value;
			}
			else
			{
				DateGregorianCal = value;
			}
		}
	}

	[XmlIgnore]
	public DateTime Time
	{
		// The getter returns the full clock DateTime, date included. The setter keeps the date and
		// offset, replaces hour, minute and second, and resets milliseconds to 0.
		get { return _dt.DateTime; }
		set
		{
			_dt = new DateTimeOffset(_dt.Year, _dt.Month, _dt.Day, value.Hour, value.Minute, value.Second, _dt.Offset);
		}
	}


	/// <summary>
	/// Because this goes through the double MJD, it can differ from the UTC ticks by rounding.
	/// Equality, ordering and hashing all use it, so they stay consistent with each other.
	/// </summary>
	private long Ticks
	{
		get { return TicksFromMjd(MJD); }
		set { MJD = MjdFromTicks(value); }
	}

	[XmlIgnore]
	// Modified Julian Day Date
	public double MJD
	{
		get { return MjdFromDateTimeOffset(_dt, _BC); }
		// Keeps the current offset and may switch _BC depending on the new value.
		set { DateTimeOffsetFromMjd(value, _dt.Offset, out _dt, out _BC); }
	}

	[XmlIgnore]
	// Julian Day (JD)
	public double JD
	{
		get { return MJD + JD_MJD_OFFSET; }
		set { MJD = value - JD_MJD_OFFSET; }
	}

	[XmlIgnore]
	public bool EraBC
	{
		get { return _BC; }
		// Only the flag changes: the stored fields stay, so year 5 AD becomes 5 BC, and _cal is
		// not updated.
		set { _BC = value; }
	}

	public string EraStr { get { return EraBC ? "*" : ""; } }

	[XmlAttribute("Era")]
	public EraType Era
	{
		get { return _BC ? EraType.BC : EraType.AD; }
		set { EraBC = (value == EraType.BC); }
	}

	public DayOfWeek DayOfWeek
	{
		get
		{
			// The offset in days shifts the count to the local day. At 2000-01-01 00:00 UTC the JD
			// is 2451544.5; adding 1.5 gives 2451546, and 2451546 mod 7 is 6, which is Saturday.
			double offset = (_dt.Offset.Ticks / 864.0e9);
			return (DayOfWeek)((int)(Math.Abs(JD + 1.5D + offset) % 7d));
		}
	}
    #endregion

    #region CompareTo/Equal methods
    // IComparable interface implementation
    public int CompareTo(object obj)
	{
		// This compares by MJD while the typed overload compares by Ticks. Null and any
		// non-EDateTime argument both throw ArgumentException.
		if (obj is EDateTime)
		{
			EDateTime otherEdatetime = (EDateTime)obj;
			return (MJD.CompareTo(otherEdatetime.MJD));
		}
		throw new ArgumentException("object is not a EDateTime");
	}

	// Type safe compare
	public int CompareTo(EDateTime otherEDatetime)
	{
		return Ticks.CompareTo(otherEDatetime.Ticks);
	}

	// IEquitable interface implementation
	public bool Equals(EDateTime otherEDatetime)
	{
		// Same instant at different offsets compares equal, since Ticks comes from the UTC-based
		// MJD.
		return Ticks.Equals(otherEDatetime.Ticks);
	}

	// overrides Object type methods
	public override bool Equals(object obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return obj is EDateTime && Equals((EDateTime)obj);
	}

	public override int GetHashCode()
	{
		// This uses Ticks like Equals, so equal values share a hash code.
		return Ticks.GetHashCode();
	}
    #endregion
}
}
