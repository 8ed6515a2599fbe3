/*
 * Supplies chart values to an expression evaluator through IContext. ResolveVariable turns names
 * into ecliptic longitudes of bodies, stars and asteroids, or into speeds when Speed is set, and
 * also resolves date and age quantities. CallFunction evaluates house-position, ruler, midpoint
 * and nearest-point functions. A leading apostrophe on a name reads from a natal chart, which the
 * constructor builds from the chart's first reference. Lookups that can fail usually go through
 * CheckNull, which returns 0 and sets NoValue instead of throwing, so a caller checks NoValue
 * after each call; unknown names throw SyntaxException.
 */
using System;
using System.Linq;
using SimpleExpressionEngine;
using Garvevia.engine;

namespace Garvevia
{
    public class ChartContext : IContext
    {
        /// <summary>
        /// _natal is non-null only when natal use was requested and the chart has a reference; it
        /// shares _chart's object list.
        /// </summary>
        private Chart _chart, _natal;
        /// <summary>
        /// When _natalHasHouses is false, the apostrophe-prefixed house functions return 0 without
        /// touching NoValue.
        /// </summary>
        private bool _hasNatal, _natalHasHouses;
        /// <summary>
        /// When Speed is true, variables yield SpeedLon instead of Lon, most functions return 0,
        /// and natal speeds are always 0.
        /// </summary>
        public bool Speed;
        /// <summary>
        /// Offset in days added only to the age and Julian-date variables.
        /// </summary>
        public double AddDays;
        /// <summary>
        /// Invalid reports that natal data was requested but no natal chart with houses exists;
        /// NoValue reports that the last CheckNull got null.
        /// </summary>
        public bool Invalid, NoValue;

        /// <summary>
        /// Without useNatal, _natal stays null and Invalid stays false, so apostrophe names resolve
        /// against a null source.
        /// </summary>
        public ChartContext(Chart chart, bool useNatal = false)
        {
            _chart = chart;
            if (_chart != null && useNatal)
            {
                _hasNatal = _chart.HasReference;
                if (_hasNatal)
                {
                    // Sharing Objs makes the natal chart compute the same set of bodies as the
                    // current chart.
                    _natal = new Chart(_chart.CalcMethod.Reference[0]) { Objs = _chart.Objs };
                    // Houses count only for initial chart types that have a house system.
                    _natalHasHouses = _hasNatal && ChartTypeGroup.IsInitialChart(_natal.Type) && _natal.HouseSys != HS.None;
                    // CalcEpsDelta runs before CalcHouses and CalcStars.
                    _natal.CalcEpsDelta();
                    if (_natalHasHouses)
                    {
                        _natal.CalcHouses();
                        // Rechecked after calculation, because the house system may end up as None
                        // and houses also need the Ascendant enabled.
                        _natalHasHouses = _natal.HouseSys != HS.None && _natal.Enabled(Body.Asc);
                        _natal.CalcStars(null);
                    }
                }
                // A chart with no reference also ends up Invalid here, since _natalHasHouses stays
                // false.
                Invalid = !_natalHasHouses;
            }
        }

        public double CallFunction(string name, double[] arguments)
        {
            Degree degree, b;
            Degree? d;
            Body body;
            Position pos;
            // Matching is case-insensitive; names with a leading apostrophe select the natal
            // variant of each function.
            switch (name.ToLower())
            {
                case "positioninhouse":
                case "housepos":
                case "houseposition":
                    if (Speed) return 0;
                    degree = (Degree)arguments[0];
                    // A null result from InHouse means no house position exists for the degree;
                    // the failure message is then passed to CheckNull.
                    d = (_chart != null) ? _chart.Pl.InHouse(degree) : null;
                    if (!d.HasValue)
                        return CheckNull(null, "Can't get position in house for " + degree.ToString());
                    return CheckNull((double?)d, name);

                case "'positioninhouse":
                case "'housepos":
                case "'houseposition":
                    if (Speed) return 0;
                    degree = (Degree)arguments[0];
                    if (!_natalHasHouses) return 0;
                    d = (_natal != null) ? _natal.Pl.InHouse(degree) : null;
                    if (!d.HasValue)
                        return CheckNull(null, "Can't get natal position in house for " + degree.ToString());
                    return CheckNull((double?)d, name);

                case "positioninhousetoecl":
                case "housepostoecl":
                    if (Speed) return 0;
                    degree = (Degree)arguments[0];
                    // Longitude is used here to go from a house position back to the ecliptic.
                    d = (_chart != null) ? (Degree?)_chart.Pl.Longitude(degree) : null;
                    return CheckNull((double?)d, name);

                case "'positioninhousetoecl":
                case "'housepostoecl":
                    if (Speed) return 0;
                    degree = (Degree)arguments[0];
                    if (!_natalHasHouses) return 0;
                    d = (_natal != null) ? (Degree?)_natal.Pl.Longitude(degree) : null;
                    return CheckNull((double?)d, name);

                case "rulerofhouse":
                case "houserulerof":
                case "lordofhouse":
                    if (Speed) return 0;
                    degree = (Degree)arguments[0];
                    d = (_chart != null) ? _chart.Pl.InHouse(degree) : null;
                    // HouseRuler uses the sign part (ZS) of the house position; a null position
                    // falls back to sign 0.
                    body = HouseRuler(d);
                    pos = (_chart != null) ? _chart.GetBodyPos(body) : null;
                    return CheckNull((double?)pos?.Lon, name);

                case "'rulerofhouse":
                case "'houserulerof":
                case "'lordofhouse":
                    if (Speed) return 0;
                    degree = (Degree)arguments[0];
                    if (!_natalHasHouses) return 0;
                    d = (_natal != null) ? _natal.Pl.InHouse(degree) : null;
                    body = HouseRuler(d);
                    pos = (_natal != null) ? _natal.GetBodyPos(body) : null;
                    if (pos == null)
                        return CheckNull(null, "Can't get natal position for " + body.ToString());
                    return CheckNull((double?)pos.Lon, name);

                case "nsofhouse":
                case "housensof":
                    if (Speed) return 0;
                    degree = (Degree)arguments[0];
                    d = (_chart != null) ? _chart.Pl.InHouse(degree) : null;
                    // The house position's sign index picks a house body through AsHouse, and that
                    // body's longitude is returned.
                    body = BodyGroup.AsHouse(d.HasValue ? d.Value.ZS : (byte)0);
                    pos = (_chart != null) ? _chart.GetBodyPos(body) : null;
                    return CheckNull((double?)pos?.Lon, name);

                case "'nsofhouse":
                case "'housensof":
                    if (Speed) return 0;
                    degree = (Degree)arguments[0];
                    if (!_natalHasHouses) return 0;
                    d = (_natal != null) ? _natal.Pl.InHouse(degree) : null;
                    body = BodyGroup.AsHouse(d.HasValue ? d.Value.ZS : (byte)0);
                    pos = (_natal != null) ? _natal.GetBodyPos(body) : null;
                    if (pos == null)
                        return CheckNull(null, "Can't get natal position for " + body.ToString());
                    return CheckNull((double?)pos.Lon, name);

                case "lordof":
                case "rulerof":
                    if (Speed) return 0;
                    degree = (Degree)arguments[0];
                    // A second argument of 2 or more selects Ruler2; if it is omitted or below 2,
                    // Ruler1 is used. For example, rulerof(x, 2) returns the co-ruler's longitude.
                    body = (arguments.Length < 2 || arguments[1] < 2) ?
                        Config.My.Rulers[degree.ZS].Ruler1 :
                        Config.My.Rulers[degree.ZS].Ruler2;
                    pos = (_chart != null) ? _chart.GetBodyPos(body) : null;
                    if (pos == null)
                        return CheckNull(null, "Can't get position for " + body.ToString());
                    return CheckNull((double?)pos.Lon, name);

                case "midp":
                    // In speed mode the two speeds are simply averaged.
                    if (Speed)
                        return (arguments[0] + arguments[1]) / 2;
                    degree = (Degree)arguments[0];
                    b = (Degree)arguments[1];
                    // Instead of averaging raw numbers, the result steps from the first degree by
                    // half of Distance to the second, so it stays on the circle.
                    return (double)(degree + degree.Distance(b) / 2);

                case "nearest":
                    // The first argument is the reference point and the rest are candidates. The
                    // candidate with the smallest Distance360 wins, and a tie keeps the earlier
                    // one.
                    if (Speed || arguments.Length < 2) return 0;
                    degree = (Degree)arguments[0];
                    b = (Degree)arguments[1];
                    for (int n = 2; n < arguments.Length; n++)
                    {
                        if (degree.Distance360((Degree)arguments[n]) < degree.Distance360(b))
                            b = (Degree)arguments[n];
                    }
                    // If the winner equals the reference exactly, the result is reported as no
                    // value.
                    return CheckNull((double)degree != (double)b ? (double)b : (double?)null, name);

                case "nextto":
                    if (Speed || arguments.Length < 2) return 0;
                    degree = (Degree)arguments[0];
                    b = (Degree)arguments[1];
                    for (int n = 2; n < arguments.Length; n++)
                    {
                        // Unlike nearest, this compares the absolute signed Distance, so direction
                        // around the circle does not matter.
                        if (Math.Abs(degree.Distance((Degree)arguments[n])) < Math.Abs(degree.Distance(b)))
                            b = (Degree)arguments[n];
                    }
                    return CheckNull((double)degree != (double)b ? (double)b : (double?)null, name);

                case "brackets":
                    // Returns its single argument unchanged.
                    return arguments[0];

                default:
                    throw new SyntaxException(string.Format(Str.GetResourceString("exprInvalidFunctionName", "Invalid function name: {0}"), name));
            }
        }

        public double ResolveVariable(string name)
        {
            Body body = Body.None;
            Position pos;
            // The apostrophe is stripped before any other prefix is checked, so "'#5" and "'_name"
            // also read natal data.
            bool natal = name.StartsWith("'");
            if (natal)
                name = name.Remove(0, 1);
            Chart source = natal ? _natal : _chart;

            if (name.StartsWith("#"))
            {
                string number = name.Remove(0, 1).ToUpper();
                int asteroid;
                // "#" must be followed by a positive number starting with a digit; anything else
                // falls through to the later checks.
                if (number.Length > 0 && char.IsDigit(number[0]) && int.TryParse(number, out asteroid) && asteroid > 0)
                {
                    // Asteroid bodies are numbered from Const.AST_OFFSET, so "#1" becomes body
                    // AST_OFFSET + 1.
                    Body minor = (Body)(asteroid + Const.AST_OFFSET);
                    if (Speed)
                        return natal ? 0 : source?.Pl[minor]?.SpeedLon ?? 0;
                    return CheckNull((double?)source?.Pl[minor]?.Lon, name);
                }
            }

            if (name.StartsWith("_"))
            {
                string starName = name.Remove(0, 1).ToUpper();
                // An underscore followed by a digit is not a star name, so it falls through.
                if (starName.Length > 0 && !char.IsDigit(starName[0]))
                {
                    if (Speed)
                        return natal ? 0 : source?.Pl.Star[starName]?.SpeedLon ?? 0;
                    return CheckNull((double?)source?.Pl.Star[starName]?.Lon, name);
                }
            }

            string key = name.ToLower();
            string star;
            // Any name the star catalogue recognises, with underscores read as spaces, is resolved
            // here before the keyword switch, so it takes precedence over the keywords below.
            if (Config.stars.TryParseName(name.Replace('_', ' '), out star))
            {
                if (Speed)
                    return natal ? 0 : source?.Pl.Star[star]?.SpeedLon ?? 0;
                return CheckNull((double?)source?.Pl.Star[star]?.Lon, name);
            }

            switch (key)
            {
                case "agedays":
                    // A null chart makes the sum null, which gives NoValue.
                    return CheckNull(_chart?.AgeDays + AddDays, name);

                case "realagedays":
                    return CheckNull(_chart?.RealAgeDays + AddDays, name);

                case "mjd":
                    return CheckNull(_chart?.ChartDT?.MJD + AddDays, name);

                case "jd":
                    return CheckNull(_chart?.ChartDT?.JD + AddDays, name);

                case "newmoon":
                case "lastnewmoon":
                    if (Speed) return 0;
                    // New-moon and full-moon lookups use the preceding syzygy at 0° and 180° of
                    // the current chart, even when the name had an apostrophe.
                    pos = Ephem.PreceedingSyzygy(_chart?.ChartDT, 0);
                    return CheckNull((double?)pos?.Lon, name);

                case "fullmoon":
                case "lastfullmoon":
                    if (Speed) return 0;
                    pos = Ephem.PreceedingSyzygy(_chart?.ChartDT, 180);
                    return CheckNull((double?)pos?.Lon, name);

                case "syzygy":
                case "lastsyzygy":
                    // Syzygy, hour lord and time lord only choose a body; its position is read
                    // after the switch.
                    body = Body.LastSyzygy;
                    break;

                case "lordofhour":
                    // The daily planetary-hour cycle is computed for the chart, and the current
                    // hour's lord is taken.
                    AstroCycles ac = new AstroCycles(_chart);
                    ac.Calc((EDateTime)null, AstroCycles.CalcFlags.DailyHT);
                    body = ac.Items[AstroCycles.PeriodID.PlanetaryHour].Lord;
                    break;

                case "lordoftime":
                    // The natal lord of time is chosen by whether the natal chart is diurnal, but
                    // natal is then cleared, so its position comes from the current chart. A
                    // missing chart defaults to the Sun.
                    if (natal)
                    {
                        body = (_natal?.Diurnal ?? true) ? Body.Sun : Body.Moon;
                        natal = false;
                    }
                    else
                        body = (_chart?.Diurnal ?? true) ? Body.Sun : Body.Moon;
                    break;

                default:
                    int house;
                    // Names "a1" to "a12" and "d1" to "d12" are handled the same way here: each
                    // takes the first lord of house n, indexed from zero.
                    if ((key.StartsWith("a") || key.StartsWith("d")) && int.TryParse(key.Remove(0, 1), out house) && house > 0 && house <= 12)
                    {
                        Body? lord = (natal ? _natal : _chart)?.Lords(house - 1, null)?.ToArray()[0];
                        body = lord.GetValueOrDefault();
                    }
                    break;
            }

            // Any name still without a body is tried as a plain body name, and it throws if that
            // parse fails.
            if (body == Body.None && !AstroFormula.TryParseBody(name, out body))
                throw new SyntaxException(string.Format(Str.GetResourceString("exprInvalidVariable", "Invalid name: {0}"), name));

            pos = natal ? _natal?.GetBodyPos(body) : _chart?.GetBodyPos(body);
            if (pos == null)
                return CheckNull(null, key);
            if (Speed)
            {
                if (natal)
                    pos.SpeedLon = 0;
                return pos.SpeedLon;
            }
            return CheckNull((double?)pos.Lon, name);
        }

        private static Body HouseRuler(Degree? house)
        {
            // A missing house position uses sign index 0. HNUseSignRulers picks the sign ruler
            // table; otherwise the natural-sign table is used.
            int sign = house.HasValue ? house.Value.ZS : 0;
            return Config.My.HNUseSignRulers ?
                Config.My.Rulers[sign].Ruler1 :
                Config.My.HNaturalSign[sign].Ruler1;
        }

        private double CheckNull(double? value, string key = "")
        {
            // NoValue is overwritten on every call, so it reflects only the most recent CheckNull.
            NoValue = !value.HasValue;
            return value ?? 0;
        }
    }
}
