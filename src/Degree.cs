using System;

namespace Garvevia
{
    /// <summary>
    /// Represents the degree of rotation around a fixed point (or the given axis) 
    /// in a fixed direction (clockwise)
    /// </summary>
    public struct Degree : IComparable<Degree>, IEquatable<Degree> , IComparable<Double>, IEquatable<Double>, IComparable, IFormattable, IConvertible
    {
        #region param for Dms
        private double _degree;
        private int _m;
        private double _s;
        private bool _signed;
        #endregion
        // Returns the form of representing an angle in degrees
        private enum Precission
        {
            Seconds = 0,
            IntSeconds = 1,
            Minutes = 2,
            Degrees = 3
        }
        /// <summary>
        /// A constructor for a degree
        /// </summary>
        /// <param name="degrees">a value in double type</param>
        /// <param name="signed">there are negative values or no. </param>
        public Degree( double degrees, bool signed)
        {
            // Signed values are ranged against -180..180 and unsigned ones against 0..360.
            _signed = signed;
            if ( signed)
            {
                _degree = Range( degrees, -180, 180, true);
            }
            else
            {
                _degree = Range( degrees, 0, 360);
            }
            // -1 marks minutes and seconds as not yet computed. Minutes and Seconds fill them on
            // first read.
            _m = -1;
            _s = -1;
        }
        /// <summary>
        /// A constructor for a degree
        /// </summary>
        /// <param name="degrees">a value in double type</param>
        public Degree( double degrees)
            : this(degrees, false)
        { }
        /// <summary>
        /// A constructor for a degree
        /// </summary>
        /// <param name="degrees"> a degree</param>
        /// <param name="minutes"> a minutes (including the value of seconds) </param>
        /// <param name="seconds"> seconds</param>
        public Degree(Int32 degrees, int minutes, double seconds) 
            : this(degrees + minutes / 60.0 + seconds / 3600.0)
        {        }
        /// <summary>
        /// A constructor for a degree
        /// </summary>
        /// <param name="degrees"> a degree</param>
        /// <param name="minutes"> a minutes (including the value of seconds) </param>
        /// <param name="seconds"> seconds</param>
        /// <param name="signed">there are negative values or no. </param>
        public Degree(int degrees, int minutes, double seconds, bool signed)
            : this(degrees + minutes / 60.0 + seconds / 3600.0, signed)
        {            }
        /// <summary>
        /// A constructor for a degree of the zodiacal sign
        /// </summary>
        /// <param name="degrees"> a degree</param>
        /// <param name="minutes"> a minutes (including the value of seconds) </param>
        /// <param name="seconds"> seconds</param>
        /// <param name="zodiacSign">the number of the zodiacal sign</param>
        public Degree(int degrees, int minutes, double seconds, byte zodiacSign)
            : this(degrees, minutes, seconds)
        {
            // A sign outside 1..12, including 0, leaves the plain unsigned value from the
            // constructor above.
            if (zodiacSign > 0 && zodiacSign <= 12)
            {
                _signed = false;
                // The degree part is ranged against 0..30 and then shifted by whole signs: sign 2
                // adds 30 and sign 12 adds 330. The result is always unsigned.
                _degree = Range(Range(_degree, 0, 30) + (zodiacSign -1) * 30, 0, 360);
            }
        }

        /// <summary>
        /// up selects Misc.RangeUp instead of Misc.Range. Both receive the value already rounded by
        /// RoundD.
        /// </summary>
        static private double Range( double v, double lowerRange, double upperRange, bool up = false)
        {
            if ( up)
            {
                return Misc.RangeUp(RoundD(v), lowerRange, upperRange);
            }
            return Misc.Range(RoundD(v), lowerRange, upperRange);
        }
        // the accuracy of the calculation (degrees, not radians)
        private static double RoundD(double v)
        {
            // Values are kept to 0.00001 degree (0.036 arc second), e.g. 12.3456789 becomes
            // 12.34568. Math.Round here rounds half to even.
            return System.Math.Round( v * 100000) / 100000;
        }
        /// <summary>
        /// translate the double value of an angle in the angles with minutes and seconds
        /// </summary>
        /// <param name="dd">the double value of an angle in degrees</param>
        /// <param name="d">degrees</param>
        /// <param name="m">degree minutes</param>
        /// <param name="s">seconds</param>
        public static void Dms(double dd, out int d, out int m, out double s)
        {
            TimeSpan ts;
            double h = Math.Abs(dd);
            // Only a fractional value goes through TimeSpan. A whole value gives zero minutes and
            // seconds directly.
            if ( h - (int) h != 0)
            {
                // The degree value is read as hours so that TimeSpan splits the fraction in base
                // 60. Minutes and Seconds are components, not totals, so values above 24 still
                // split correctly, e.g. 200.25 gives 15 minutes. Seconds keep at most millisecond
                // resolution.
                ts = TimeSpan.FromHours(h);
                // d is always the absolute whole degree, so the sign of dd is dropped here and
                // must be added by the caller.
                d = GetDegrees( dd);
                m = ts.Minutes;
                s = ts.Seconds + ts.Milliseconds /1000.0;
            }
            else
            {
                d = GetDegrees(dd);
                m = 0;
                s = 0;
            }
        }
        private static void CalcMs( double dd, out int m, out double s)
        {
            int d;
            Dms(dd, out d, out m, out s);
        }
        /// <summary>
        /// Works on the absolute parts from Degrees, Minutes and Seconds and carries rounding
        /// overflow upward for the chosen precision. The sign is left to the caller.
        /// </summary>
        private void RoundFMT(out int degrees, out int minutes, out double seconds, Precission fmt = Precission.Seconds)
        {
            int _degrees = Degrees, dd = Minutes;
            double ss = Seconds;
            switch (fmt)
            {
                case Precission.Seconds:
                    // Seconds are later printed with one decimal, so anything above 59.9 would
                    // show as "60.0". Such a value is carried into the minutes instead, and 60
                    // minutes are carried into the degree.
                    if (ss > 59.9)
                    {
                        ++dd;
                        ss = 0;
                    }
                    if (dd >= 60)
                    {
                        ++_degrees;
                        dd = 0;
                    }
                    // After the carry, a degree above 180 in signed mode becomes 179°59'00", and a
                    // degree above 360 in unsigned mode becomes 359°59'00".
                    if ( _signed)
                    {
                        double maxDegree = _degrees >= 180 ? 180 : 180;
                        if (_degrees > maxDegree)
                        {
                            _degrees = (int)maxDegree - 1;
                            dd = 59;
                            ss = 0;
                        }
                    }
                    else
                        if (_degrees > 360)
                        {
                            _degrees = 360 - 1;
                            dd = 59;
                            ss = 0;
                        }
                    break;
                case Precission.IntSeconds:
                    // Seconds are rounded to whole seconds first, so 59.5" or more becomes a carry
                    // into the minutes.
                    int s = (int)System.Math.Round(ss);
                    if (s >= 60)
                    {
                        ++dd;
                        s = 0;
                    }
                    if (dd >= 60)
                    {
                        ++_degrees;
                        dd = 0;
                    }
                    if (_degrees > 360)
                    {
                        _degrees = 360 - 1;
                        dd = 59;
                        s = 0;
                    }
                    ss = s;
                    break;
                case Precission.Minutes:
                    // Seconds are folded into the minutes by rounding, e.g. 10'45" gives
                    // round(10.75) = 11, and 59'40" gives 60, which is carried into the degree.
                    // The seconds out value is left as it was.
                    dd = (int)System.Math.Round(dd + ss / 60);
                    if (dd >= 60)
                    {
                        ++_degrees;
                        dd = 0;
                    }
                    if (_degrees > 360)
                    {
                        _degrees = 360 - 1;
                        dd = 59;
                    }
                    break;
                case Precission.Degrees:
                        // The counted degree is used here, so 12.5 shows as 13 and exactly 12.0 as
                        // 12.
                        _degrees = DegreeNum;
                        dd = 0;
                    break;
            }
            degrees = _degrees;
            minutes = dd;
            seconds = ss;
        }
        /// <summary>
        /// Distance between two points on a circle.
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p0"></param>
        /// <returns></returns>
        public static double Distance(Degree p1, Degree p0)
        {
            // The subtraction resolves to operator -(Degree, double), with p0 converted to double.
            // The difference is first re-ranged as a Degree in p1's signed mode, and only then
            // passed to Range with -180..180.
            return Range(p1 - p0, -180, 180);
        }
        /// <summary>
        /// Distance between two points on a circle.
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p0"></param>
        /// <returns></returns>
        public static double Distance360(Degree p1, Degree p0)
        {
            return Range(p1 - p0, 0, 360);
        }
        /// <summary>
        /// Transform degrees to radians
        /// </summary>
        /// <param name="degrees"></param>
        /// <returns></returns>
        public static double ToRadians( double degrees)
        {
            return degrees * System.Math.PI / 180;
        }
        /// <summary>
        /// Transform radians to degrees
        /// </summary>
        /// <param name="radians"></param>
        /// <returns></returns>
        public static double ToDegrees( double radians)
        {
            return radians * 180.0 / System.Math.PI;
        }
        private static int GetDegrees( double degree)
        {
            return (int)Math.Abs( degree);
        }
        ///  Is it possible to summarize a circular point and a value?
        public static Degree operator +(Degree d1, double f)
        {
            // Arithmetic keeps the operand's signed mode and passes the result through the
            // constructor, which re-ranges it and resets the minute cache.
            return new Degree(d1._degree + f, d1._signed);
        }
        /// <summary>
        /// Is it possible to incrment a circular point 
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static Degree operator ++ (Degree d)
        {
            return new Degree(d._degree + 1, d._signed);
        }
        /// <summary>
        /// Is it possible to subtract two circular points?
        /// </summary>
        /// <param name="d1"></param>
        /// <param name="f"></param>
        /// <returns></returns>
        public static Degree operator -(Degree d1, double f)
        {
            return new Degree(d1._degree - f, d1._signed);
        }
        /// <summary>
        /// Is it possible to decrment a circular point?
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static Degree operator --(Degree d)
        {
            return new Degree(d._degree - 1, d._signed);
        }
        /// <summary>
        /// Is it possible to multiply a circular point by a value?
        /// </summary>
        /// <param name="d1"></param>
        /// <param name="f"></param>
        /// <returns></returns>
        public static Degree operator *(Degree d1, double f)
        {
            return new Degree(d1._degree * f, d1._signed);
        }
        /// <summary>
        /// Is it possible to divide a circular point by a value?
        /// </summary>
        /// <param name="d1"></param>
        /// <param name="f"></param>
        /// <returns></returns>
        public static Degree operator /(Degree d1, double f)
        {
            if (f == 0)
            {
                // Only an exact zero, -0.0 included, is rejected, and a plain Exception is thrown
                // rather than DivideByZeroException.
                throw new Exception("Division on zero");
            }
            return new Degree(d1._degree / f, d1._signed);
        }
        /// <summary>
        /// Implicit convertion to double type
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static implicit operator double(Degree d)
        {
            // Comparison operators such as < work through this conversion on the stored values.
            return d._degree;
        }
        /// <summary>
        /// Implicit convertion to Degree type
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static implicit operator Degree( double d)
        {
            // A double converts to an unsigned Degree, so a negative value assigned this way is
            // ranged against 0..360, not -180..180.
            return new Degree(d);
        }

        #region IConvertible Members

        public TypeCode GetTypeCode()
        {
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            // Zero is false; any other value, NaN included, is true.
            if (_degree != 0)
            {
                return true;
            }
            return false;
        }

        byte IConvertible.ToByte(IFormatProvider provider)
        {
            // Convert rounds to the nearest integer, half to even, and throws OverflowException
            // when the value is out of range, e.g. a negative signed angle here.
            return Convert.ToByte(_degree);
        }

        char IConvertible.ToChar(IFormatProvider provider)
        {
            // Convert.ToChar(double) always throws InvalidCastException, as does
            // Convert.ToDateTime(double) below.
            return Convert.ToChar(_degree);
        }

        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            return Convert.ToDateTime(_degree);
        }

        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            return Convert.ToDecimal(_degree);
        }

        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return _degree;
        }

        short IConvertible.ToInt16(IFormatProvider provider)
        {
            return Convert.ToInt16(_degree);
        }

        int IConvertible.ToInt32(IFormatProvider provider)
        {
            return Convert.ToInt32(_degree);
        }

        long IConvertible.ToInt64(IFormatProvider provider)
        {
            return Convert.ToInt64(_degree);
        }

        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            return Convert.ToSByte(_degree);
        }

        float IConvertible.ToSingle(IFormatProvider provider)
        {
            return Convert.ToSingle(_degree);
        }

        string IConvertible.ToString(IFormatProvider provider)
        {
            return _degree.ToString();
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            return Convert.ChangeType(_degree, conversionType);
        }

        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            return Convert.ToUInt16(_degree);
        }

        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            return Convert.ToUInt32(_degree);
        }

        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            return Convert.ToUInt64(_degree);
        }
        #endregion

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // Only a boxed Degree is accepted; null or a boxed double throws ArgumentException.
            if (obj is Degree)
            {
                Degree d = (Degree)obj;
                return _degree.CompareTo(d._degree);
            } 
            throw new ArgumentException("object is not a Degree");
        }

        #endregion

        #region IComparable<Degree> Members

        public int CompareTo(Degree otherDegree)
        {
            return _degree.CompareTo(otherDegree._degree);
        }

        #endregion
        #region IComparable<Double> Members

        public int CompareTo(Double dValue)
        {
            return _degree.CompareTo(dValue);
        }

        #endregion

        #region IEquatable<Degree> Members

        /// <summary>
        /// Comparison and equality use only the stored value and ignore the signed flag, so a
        /// signed and an unsigned Degree with the same value are equal.
        /// </summary>
        public bool Equals(Degree otherDegree)
        {
            return _degree.Equals(otherDegree._degree);
        }

        #endregion

        #region IEquatable<Double> Members

        public bool Equals(Double dValue)
        {
            return _degree.Equals(dValue);
        }

        #endregion

        #region IFormattable Members

        public override string ToString()
        {
            return this.ToString(null, null);
        }

        public string ToString(string format, IFormatProvider fp = null)
        {
            if (fp == null)
            {
                fp = System.Globalization.CultureInfo.CurrentCulture;
            }
            bool depend = false;

            // Null, empty and "G" all give the plain number in the given culture.
            if (String.IsNullOrEmpty(format) || format == "G")
            {
                return _degree.ToString(fp);
            }

            // A leading '?' is stripped and sets depend. That flag adds NameFlags.Depends to
            // names and lets Config.My.SysCoor choose between forms. A format of "?" alone falls
            // through to the plain number.
            if ( format[0] == '?')
            {
                depend = true;
                format = format.Substring(1, format.Length - 1);
            }
            switch (format)
            {
                case "dms":
                    return this.CustomFormat("ddd°mm'sss\"", fp, depend);
                case "+dms":
                    return this.CustomFormat("dd°mm'sss\"", fp, depend);
                case "Dms":
                    return this.CustomFormat("DD°mm'sss\"", fp, depend);
                case "+dMS":
                    return this.CustomFormat("dd°MS", fp, depend, Precission.IntSeconds);
                case "dMS":
                    return this.CustomFormat("ddd°MS", fp, depend);
                case "+dm":
                    return CustomFormat("dd°mm", fp, depend, Precission.Minutes);
                case "dm":
                    return this.CustomFormat("ddd°mm", fp, depend, Precission.Minutes);
                case "DMS":
                    return this.CustomFormat("DD°MS", fp, depend);
                case "hms":
                    if (depend && Config.My.SysCoor == SysCoord.Equatorial)
                    {
                        // This call passes no '?' and no provider, so the text uses the current
                        // culture and names without NameFlags.Depends.
                        return this.ToString("Dms$", null);
                    }
                    // "hhh" holds the token "hh" plus a literal h, and likewise "MMm" and "SSSs".
                    // So 187.5° is 12.5 hours and prints as "12h30m00.0s".
                    return CustomFormat("hhhMMmSSSs", fp);
                case "Dms$":
                    return this.CustomFormat("DD°mm'sss\" $", fp, depend);
                case "D$m":
                    // Rounded to the minute first, so the degree and sign follow the rounded
                    // minutes: 20°59'40" shows as 21 and 00, not 20 and 00.
                    return new Degree(Math.Round(_degree * 60) / 60, _signed).CustomFormat("DD $ mm", fp, depend, Precission.Minutes);
                case "dNms":
                    return this.CustomFormat("ddNmm'sss\"", fp, depend);
                case "dNm":
                    return this.CustomFormat("dd N mm", fp, depend, Precission.Minutes);
                default:
                    return CustomFormat(format, fp, depend);
            }
        }
        // the format of angle output
        private string CustomFormat( string format, IFormatProvider fp, bool depend = false, Precission precission = Precission.Seconds)
        {
            bool degreeChanged = false;
            // remember a source format
            string _format = format;
            int degree;
            int minutes;
            double seconds;
            // rounds the parts of the angle for the given precision
            RoundFMT(out degree, out minutes, out seconds, precission);
            int sign = _degree < 0 ? -1 : 1;
            int m = -1;
            double s = -1;
            // Each step below works on the string left by the steps before it, so a longer token
            // must stay ahead of its shorter forms: "ddd" before "dd", "sssss" before "sss" before
            // "ss", "$$$" before "$$" before "$", and "HHH" before "HH" before "H". Reordering
            // would split a long token into a short one plus a stray letter.
            if (_format.Contains("MS"))
            {
                if (precission != Precission.IntSeconds)
                {
                    // With both parts nonzero this gives mm'ss.s". With only minutes nonzero it
                    // gives just mm', and with both zero it gives nothing, so 12.0 under "ddd°MS"
                    // prints as 12°.
                    _format = _format.Replace("MS", string.Format(fp, minutes != 0 && seconds != 0 ? "{0:00}'{1:00.0}\"" : seconds == 0 ? minutes == 0 ? "" : "{0:00}'" : "", minutes, seconds));
                }
                else
                {
                    int sVal = (int)seconds;
                    _format = _format.Replace("MS", string.Format(fp, minutes != 0 && sVal != 0 ? "{0:00}'{1:00}\"" : sVal == 0 ? minutes == 0 ? "" : "{0:00}'" : "", minutes, sVal));
                }
                degreeChanged = true;
            }
            if (_format.Contains("ddd"))
            {
                // The degree from RoundFMT is an absolute value, so the minus is written here from
                // the sign of _degree, and "dd" below carries no sign. For example, -12.5 with
                // "ddd°mm" gives "-12°30".
                _format = _format.Replace("ddd", string.Format(fp, sign < 0 ? "-{0}" : "{0}", degree));
                degreeChanged = true;
            }
            if (_format.Contains("DD"))
            {
                _format = _format.Replace("DD", string.Format(fp, "{0}", DegreeInSign));
                degreeChanged = true;
            }
            if (_format.Contains("dd"))
            {
                _format = _format.Replace("dd", string.Format(fp, "{0}", degree));
                degreeChanged = true;
            }
            if (_format.Contains("mm"))
            {
                _format = _format.Replace("mm", string.Format(fp, "{0:00}", minutes));
                degreeChanged = true;
            }
            if (_format.Contains("sssss"))
            {
                _format = _format.Replace("sssss", string.Format(fp, "{0:00.0000}", seconds));
                degreeChanged = true;
            }
            if (_format.Contains("sss"))
            {
                _format = _format.Replace("sss", string.Format(fp, "{0:00.0}", seconds));
                degreeChanged = true;
            }
            if (_format.Contains("ss"))
            {
                _format = _format.Replace("ss", string.Format(fp, "{0:00}", seconds));
                degreeChanged = true;
            }
            if (_format.Contains("hh"))
            {
                // Hours are the absolute whole part of InHours, at 15 degrees per hour.
                _format = _format.Replace("hh", string.Format(fp, "{0:00}", GetDegrees( InHours)));
                degreeChanged = true;
            }
            if (_format.Contains("MM"))
            {
                // m and s start at -1, so the split of InHours is done once and then shared by the
                // MM and SS tokens.
                if (m < 0)
                {
                    CalcMs(InHours, out m, out s);
                }
                _format = _format.Replace("MM", string.Format(fp, "{0:00}", m));
                degreeChanged = true;
            }
            if (_format.Contains("SSSSS"))
            {
                if (s < 0)
                {
                    CalcMs(InHours, out m, out s);
                }
                _format = _format.Replace("SSSSS", string.Format(fp, "{0:00.0000}", s));
                degreeChanged = true;
            }
            if (_format.Contains("SSS"))
            {
                if (s < 0)
                {
                    CalcMs(InHours, out m, out s);
                }
                _format = _format.Replace("SSS", string.Format(fp, "{0:00.0}", s));
                degreeChanged = true;
            }
            if (_format.Contains("SS"))
            {
                if (s < 0)
                {
                    CalcMs(InHours, out m, out s);
                }
                _format = _format.Replace("SS", string.Format(fp, "{0:00}", s));
                degreeChanged = true;
            }
            if (_format.Contains("$$$"))
            {
                _format = _format.Replace("$$$", Str.BodyName( BodyGroup.AsSign( ZS), false, NameFlags.UseGender | NameFlags.UseCase | NameFlags.EarlyName | (depend ? NameFlags.Depends : NameFlags.None)));
                degreeChanged = true;
            }
            if (_format.Contains("$$"))
            {
                // "$$" writes the 1-based sign number right-aligned in two places.
                _format = _format.Replace("$$", string.Format(fp, "{0,2}", ZodiacSign));
                degreeChanged = true;
            }
            if (_format.Contains("$"))
            {
                _format = _format.Replace("$", Str.BodyName( BodyGroup.AsSign( ZS), true, depend ? NameFlags.Depends | NameFlags.UseGender | NameFlags.UseCase : NameFlags.None));
                degreeChanged = true;
            }
            if ( _format.Contains("N"))
            {
                // Every capital N left in the string at this point becomes N or S, by the sign of
                // the angle.
                _format = _format.Replace("N", _degree < 0 ? "S" : "N");
                degreeChanged = true;
            }
            if (_format.Contains("HHH"))
            {
                _format = _format.Replace("HHH", Str.BodyName( BodyGroup.AsHouse(ZS), true, NameFlags.UseGender | NameFlags.UseCase | NameFlags.EarlyName | (depend ? NameFlags.Depends : NameFlags.None)));
                degreeChanged = true;
            }
            if ( _format.Contains("HH"))
            {
                // Without '?', or outside the Houses system, "HH" is the 1-based number and "H" a
                // Roman numeral. Otherwise both take a name from BodyGroup.Sign.
                _format = _format.Replace("HH", !depend || Config.My.SysCoor != SysCoord.Houses ? string.Format(fp,"{0,2}", ZodiacSign) : Str.BodyName( BodyGroup.Sign( ZS), true, NameFlags.None));
                degreeChanged = true;
            }
            if (_format.Contains("H"))
            {
                _format = _format.Replace("H", !depend || Config.My.SysCoor != SysCoord.Houses ? Str.IntToRoman(ZodiacSign) : Str.BodyName( BodyGroup.Sign( ZS), true, NameFlags.None));
                degreeChanged = true;
            }
            // When no token matched, the untouched format goes to double.ToString, so "F3" prints
            // the plain number. A numeric format that holds a token, such as "N2", is treated as a
            // template instead.
            if (!degreeChanged)
            {
                return _degree.ToString(format, fp);
            }
            return _format;
        }
        #endregion

        /// <summary>
        /// The whole number of degrees of the angle
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int Degrees { get { return GetDegrees(_degree); } }
        [System.ComponentModel.Browsable(false)]
        public int Minutes
        {
             get 
            {
                // The getter stores its result in this instance only, so a copy taken before the
                // first read computes again.
                if ( _m < 0)
                {
                    CalcMs( _degree, out _m, out _s);
                }
                return _m;
            }
        }
        /// <summary>
        /// The seconds of the angle
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Seconds
        {
             get 
            {
                if (_s < 0)
                {
                    CalcMs(_degree, out _m, out _s);
                }
                return _s;
            }
        }
        /// <summary>
        /// Absolute value of the angle.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double V => Math.Abs(_degree);

        /// <summary>
        /// Get an angle in radians or set an angle in radians .
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double InRadians
        {
             get { return ToRadians( _degree); }
            // The setter rebuilds the whole value, keeping the signed mode, re-ranging and
            // resetting the minute cache.
            set { this = new Degree( ToDegrees( value), _signed); }
        }
        /// <summary>
        /// Get degrees to hours.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double InHours
        {
            // 15 degrees make one hour, e.g. 90 gives 6.
            get { return _degree / 15; }
            set { this = new Degree(value * 15, _signed); }
        }
        /// <summary>
        /// Check of negative angles.
        /// </summary>
        public bool Signed {  get { return _signed; } set { _signed = value; } }
        /// <summary>
        /// The number of degree in the sign of zodiac
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int DegreeInSign { get { return (int)DegreesInSign; } }
        /// <summary>
        /// Get the number of degree (in the Russian way, an entry of the degree in the first minute)
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int DegreeNumInSign
        { 
            get 
            { 
                int v = (int) DegreesInSign;
                // Degrees are counted from one, so any fraction moves to the next degree: 12.0
                // gives 12, and 12.01 gives 13.
                return DegreesInSign > v ? v + 1 : v;
            } 
        }
        /// <summary>
        /// Get the number of degree (in the Russian way, an entry of the degree in the first minute).
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int DegreeNum
        {
            get
            {
                int d = Math.Abs(Degrees);
                // This applies the same counting to the absolute value: -12.5 gives 13.
                if (Math.Abs(_degree) <= d)
                {
                    return d;
                }
                return d + 1;
            }

        }
        /// <summary>
        /// The angle within its zodiac sign, in degrees.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double DegreesInSign { get { return _degree - ZS *30; } }
        /// <summary>
        /// Zodiac sign in counting from Aries = 0, Taurus = 1, etc.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public byte ZS  { get { return (byte)(Degrees / 30); }}
        /// <summary>
        /// Zodiac sign in  counting from Aries = 1, Taurus = 2, etc.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public byte ZodiacSign { get { return (byte)(ZS + 1); } }
        /// <summary>
        /// Distance between two points by circle
        /// </summary>
        /// <param name="p1"></param>
        /// <returns></returns>
        public double Distance(Degree p1)
        {
            // The argument order makes this p1 minus this angle.
            return Distance(p1, this);
        }
        /// <summary>
        /// Distance between two points by circle (signs without minus)
        /// </summary>
        /// <param name="p1"></param>
        /// <returns></returns>
        public double Distance360(Degree p1)
        {
            return Distance360(p1, this);
        }
        public bool Between(Degree p1, Degree p2)
        {
            // Distance(p) is p minus this angle. The result is true when p1 lies at or behind this
            // angle and p2 strictly ahead of it, so the p1 end is inclusive and the p2 end
            // exclusive.
            return Distance(p1) <= 0 && Distance(p2) > 0;
        }
    }

}
