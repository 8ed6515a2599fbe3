/*
 * Holds a body's position as longitude, latitude, distance and their daily rates, plus an optional
 * house longitude and a flag for turning retrograde. Every constructor ends in the full one, which
 * wraps longitude and latitude in Degree values. EqPosition converts the ecliptic coordinates to
 * equatorial ones through Ephem and estimates the new rates by a small forward step. LinearShift
 * and MidPoint build new positions from existing ones. SpeedKind and SpeedPercent rate the
 * longitude speed against per-body limits in Config.My.SpeedDef.
 */
using System;
using Garvevia.engine;

namespace Garvevia
{
    public class Position
    {
        private Degree _lon;
        private Degree _lat;
        private double _dist;
        private double _speedLon;
        private double _speedLat;
        private double _speedDist;
        private Degree? _houseLon;
        private bool _toRetro;

        public Position(double lon, double lat, double dist, double speedLon, double speedLat, double speedDist, Degree? houseLon = null, bool toRetro = false)
        {
            _lon = new Degree(lon);
            _lat = new Degree(lat, true);
            _dist = dist;
            _speedLon = speedLon;
            _speedLat = speedLat;
            _speedDist = speedDist;
            _houseLon = houseLon;
            _toRetro = toRetro;
        }

        public Position() : this(0, 0, 0, 0, 0, 0)
        {
        }

        public Position(double lon, double lat, double dist, double speedLon) : this(lon, lat, dist, speedLon, 0, 0)
        {
        }

        /// <summary>
        /// A null source gives an all-zero position with no house longitude and ToRetro false.
        /// </summary>
        public Position(Position pos) : this(pos?._lon ?? 0, pos?._lat ?? 0, pos?._dist ?? 0, pos?._speedLon ?? 0, pos?._speedLat ?? 0, pos?._speedDist ?? 0, pos?.HouseLon, pos?._toRetro ?? false)
        {
        }

        public Degree Lon
        {
            get => _lon;
            set => _lon = value;
        }

        public Degree Lat
        {
            get => _lat;
            set => _lat = value;
        }

        public double Dist
        {
            get => _dist;
            set => _dist = value;
        }

        public double SpeedLon
        {
            get => _speedLon;
            set => _speedLon = value;
        }

        public double SpeedLat
        {
            get => _speedLat;
            set => _speedLat = value;
        }

        public double SpeedDist
        {
            get => _speedDist;
            set => _speedDist = value;
        }

        public Degree? HouseLon
        {
            get => _houseLon;
            set => _houseLon = value;
        }

        /// <summary>
        /// Divides the house longitude by 30 and adds 1, so each 30 degrees moves the value up by
        /// one house; a null house longitude gives 0.
        /// </summary>
        public double House => (double)(HouseLon / 30 + 1 ?? (Degree)0);

        public bool ToRetro
        {
            get => _toRetro;
            set => _toRetro = value;
        }

        public Position EqPosition(double eps, bool eqDeclOnly = false)
        {
            // Step in days for the forward difference: each rate is (value after delta days minus
            // value now) divided by delta.
            double delta = 0.00005;
            var dec = new Degree((double)Ephem.Dec(_lon, _lat, eps), true);
            double speedRA;

            Degree ra;
            if (eqDeclOnly)
            {
                // When only declination is wanted, right ascension and its rate stay 0.
                ra = 0;
                speedRA = 0;
            }
            else
            {
                ra = Ephem.RA(_lon, _lat, eps);
                Degree raL = Ephem.RA(_lon + _speedLon * delta, _lat + _speedLat * delta, eps);
                speedRA = (ra.Distance(raL)) / delta;
            }

            // The declination rate uses the same step, with both declinations taken as plain
            // doubles.
            double speedDec = (new Degree((double)Ephem.Dec(_lon + _speedLon * delta, _lat + _speedLat * delta, eps), true) - (double)dec) / delta;
            Degree? houseLon = null;

            // Distance and its rate are carried over unchanged; the house longitude is null and
            // ToRetro is false.
            return new Position(ra, dec, _dist, speedRA, speedDec, _speedDist, houseLon, false);
        }

        /// <summary>
        /// Swaps the roles: the house longitude (0 if null) becomes Lon, and the original longitude
        /// is kept as HouseLon.
        /// </summary>
        public Position HousePosition => new Position(HouseLon ?? 0, _lat, _dist, _speedLon, _speedLat, _speedDist, _lon, _toRetro);

        public PlanetSpeed SpeedKind(Body pl)
        {
            if (pl == Body.Sun)
                return PlanetSpeed.Direct;
            // The limits apply only when SysCoor is 0 and the body has a definition; otherwise
            // only the sign of SpeedLon decides. The stationary test runs before the retrograde
            // test, so with Stat 0.05 a speed of -0.03 is stationary, not retrograde.
            if (Config.My.SysCoor == 0 && Config.My.SpeedDef.ContainsKey(pl))
            {
                PlanetSpeedDef @ref = Config.My.SpeedDef[pl];
                if (@ref.Fast > 0 && SpeedLon > @ref.Fast)
                    return PlanetSpeed.Fast;
                if (emn(SpeedLon) < @ref.Stat)
                    return ToRetro ? PlanetSpeed.RetroStat : PlanetSpeed.Stat;
                if (SpeedLon > 0 && SpeedLon < @ref.Slow)
                    return PlanetSpeed.Slow;
            }
            if (SpeedLon < 0)
                return PlanetSpeed.Retro;
            return PlanetSpeed.Direct;
        }

        public double SpeedPercent(Body pl)
        {
            double max, mean;

            var speedDef = Config.My.SpeedDef[pl];

            if (!(SpeedLon <= 0))
            {
                // Returns 0 when the definition gives no usable scale.
                if (speedDef.Mean <= 0 || speedDef.Max <= speedDef.Mean)
                    return 0;
                // Below the mean, the speed maps linearly onto 0 to 100. Above it, the mean gives
                // 100 and Max gives 150; with Mean 1 and Max 1.2, a speed of 1.1 gives
                // 0.1*50/0.2+100 = 125.
                if (SpeedLon < speedDef.Mean)
                    return SpeedLon * 100 / speedDef.Mean;
                max = speedDef.Max - speedDef.Mean;
                return (SpeedLon - speedDef.Mean) * 50 / max + 100;
            }

            if (SpeedLon >= 0 || speedDef.MaxRetro <= 0)
                return 0;

            // Half of MaxRetro gives -100 and MaxRetro gives -150; with MaxRetro 0.4, a speed of
            // -0.3 gives -((0.3-0.2)*50/0.2+100) = -125.
            mean = speedDef.MaxRetro / 2.0;
            return -((-SpeedLon - mean) * 50 / mean + 100);
        }

        /// <summary>
        ///     <param name="speedLon">Скорость по долготе в градусах в сутки. Если не указано, используется скорость по умолчанию.</param>
        ///     <param name="speedLat">Скорость по широте в градусах в сутки. Если не указано, используется скорость по умолчанию.</param>
        /// </summary>
        public Position LinearShift(double days, double? speedLon = null, double? speedLat = null)
        {
            // Override speeds affect only this shift; the new position keeps the original rates.
            var lon = Lon + (speedLon ?? SpeedLon) * days;
            var lat = new Degree((double)(Lat + (speedLat ?? SpeedLat) * days), true);
            double dist = Dist + SpeedDist * days;

            return new Position(lon, lat, dist, SpeedLon, SpeedLat, SpeedDist, HouseLon, ToRetro);
        }

        public static Position MidPoint(Position pos1, Position pos2)
        {
            if (pos1 == null || pos2 == null)
                return null;
            // Longitude moves from pos1 by half its Distance to pos2; the linear values are plain
            // averages.
            Degree lon = pos1.Lon + pos1.Lon.Distance(pos2.Lon) / 2d;
            var lat = new Degree((double)(pos1.Lat + pos1.Lat.Distance(pos2.Lat) / 2d), true);
            double dist = (pos1.Dist + pos2.Dist) / 2;
            double speedLon = (pos1.SpeedLon + pos2.SpeedLon) / 2;
            double speedLat = (pos1.SpeedLat + pos2.SpeedLat) / 2;
            double speedDist = (pos1.SpeedDist + pos2.SpeedDist) / 2;

            Degree? houseLon;
            // A house midpoint is computed only when both positions have one; ToRetro takes its
            // default of false.
            if (pos1.HouseLon != null && pos2.HouseLon != null)
                houseLon = pos1.HouseLon + pos1.HouseLon?.Distance(pos2.HouseLon ?? 0) / 2;
            else
                houseLon = null;

            return new Position(lon, lat, dist, speedLon, speedLat, speedDist, houseLon);
        }

        /// <summary>
        /// Absolute value, used by the stationary test.
        /// </summary>
        internal static double emn(double a)
        {
            return Math.Abs(a);
        }
    }
}
