/*
 * Computes astronomical positions and events through one shared Swiss Ephemeris instance: planets,
 * nodes, asteroids, configured fictive bodies and fixed stars, plus sidereal time, rise, set and
 * transit times, eclipses, and searches for when a body or a two-body arc reaches a value. The
 * static constructor hooks the library's file loading so data files come from embedded resources,
 * from text generated out of Config, or from disk. Swe_obj maps a Body to a library number and
 * SetFictiveBody picks the body whose generated elements are served, so both run before a library
 * calculation. Bodies the library route rejects fall back to local formulas, and the day-division
 * methods build on the rise and arc searches.
 */
using System;
using System.IO;
using System.Text;


namespace Garvevia.engine
{
    /// <summary>
    /// All members are static and share state: the topocentric observer set by SetTopoLocation, the
    /// sidereal mode set by NaturalPrecessionLon and the current fictive body stay in effect for
    /// every later call until changed.
    /// </summary>
    public static class Ephem
    {
        // Other err.
        private const int OBJ_NONSUPPORTED = -5;

        // speed interval
        public const double SPEED_INT = 0.00005;

        // sidereal rate
        private const double SIDRATE = 0.9972695677;

        /// <summary>
        /// Created once in the static constructor; its observer position and sidereal mode are
        /// process-wide because every caller goes through this one instance.
        /// </summary>
        private static SwissEphNet.SwissEph Sweph;
        /// <summary>
        /// Configured body whose orbital elements GetSeOrbel writes; Body.None makes GetSeOrbel
        /// return no stream. Reassigned by SetFictiveBody before each library calculation.
        /// </summary>
        private static Body fictiveBody;
        /// <summary>
        /// Library body number passed for configured fictive bodies and for asteroids whose own
        /// ephemeris is missing; its elements are taken from the file generated by GetSeOrbel.
        /// </summary>
        private static readonly int FICT_DUMMY;

        /// <summary>
        /// Fifteen copies of an element line built from all-zero fields, written ahead of the
        /// configured body's line in the generated file so that line always follows them.
        /// </summary>
        private static readonly string DUMMY_ORBEL;

        // TRUEPOS | NONUT | NOGDEFL | NOABERR
        public static int STAR_TRUE_FLAG;

        /// <summary>
        /// Handler the library raises when it needs a data file. Lookup order: an embedded resource
        /// named after the file without its extension; then, for the orbital-elements and
        /// fixed-star names, a stream generated from Config; finally the file on disk at the
        /// requested path. When none applies, no stream is assigned here.
        /// </summary>
        private static void Sweph_OnLoadFile(object sender, SwissEphNet.LoadFileEventArgs e)
        {
            string fn = Path.GetFileNameWithoutExtension(e.FileName);
            object res;

            // Resources are keyed by the bare file name, so a request for "dir/xyz.se1" looks up
            // the resource "xyz"; the object is cast to a byte array, so a resource of another
            // type makes this cast throw.
            if ((res = Properties.Resources.ResourceManager.GetObject(fn)) != null)
            {
                e.File = new MemoryStream((byte[]) res);
            }
            else
            {
                if (fn == "seorbel")
                {
                    // GetSeOrbel returns null when no fictive body is current, which lets the disk
                    // fallback below still run.
                    e.File = GetSeOrbel();
                }

                if (fn == "sefstars")
                {
                    // GetSeFstar always returns a stream, so once no resource of this name exists,
                    // a star file on disk is not consulted.
                    e.File = GetSeFstar();
                }
            }

            if (e.File == null)
            {
                if (File.Exists(e.FileName))
                {
                    // Last resort: the path exactly as the library requested it, opened read-only.
                    e.File = new FileStream(e.FileName, FileMode.Open, FileAccess.Read);
                }
            }
        }

        /// <summary>
        /// Runs once before any member is used, so the load handler is attached before the first
        /// calculation and every file request passes through it.
        /// </summary>
        static Ephem()
        {
            Sweph = new SwissEphNet.SwissEph();

            // An empty setting leaves the library's default search path in place.
            string ephemPath = Properties.Settings.Default.EphemPath;

            if (ephemPath != "")
            {
                Sweph.swe_set_ephe_path(ephemPath);
            }

            Sweph.OnLoadFile += Sweph_OnLoadFile;

            fictiveBody = Body.None;
            FICT_DUMMY = 55;

            STAR_TRUE_FLAG = 1616;

            // Define dummy "fictive ephem"
            var sb = new StringBuilder();

            // StrOrbel turns this all-zero element set into one text line, the same routine
            // GetSeOrbel uses for the real configured body.
            var body = new CustomBody("", "", "", "0", "0", "0", "0", "0", "0", "0", "0", false, "", 0f, "F", "", "")
                .StrOrbel("");
            int i = 0;

            // The count of filler lines fixes where the configured body's line lands in the
            // generated file; changing it moves that line.
            while (i < 15)
            {
                sb.AppendLine(body);
                i += 1;
            }

            DUMMY_ORBEL = sb.ToString();
        }

        /// <summary>
        /// Builds the orbital-elements file in memory: the filler lines followed by the current
        /// fictive body's own line. Returns null when no body is set, when it is absent from
        /// Config.customObj, or when its Kind is the default value.
        /// </summary>
        private static MemoryStream GetSeOrbel()
        {
            if (fictiveBody != Body.None)
            {
                if (Config.customObj.TryGetValue(fictiveBody, out var cobj))
                {
                    if (cobj.Kind != default(CustomBodyKind))
                    {
                        var ms = new MemoryStream();
                        var sw = new StreamWriter(ms);

                        sw.Write(DUMMY_ORBEL);
                        sw.WriteLine(cobj.StrOrbel(""));

                        // Flush moves the writer's buffered text into the stream and the seek
                        // rewinds it; both are needed before the library reads. The writer is not
                        // disposed, since disposing a StreamWriter closes the underlying stream.
                        sw.Flush();
                        ms.Seek(0L, SeekOrigin.Begin);
                        return ms;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Writes one line per entry of Config.stars, formatted by FixedStar.sefstar with the
        /// dictionary key as the name, and returns the rewound stream; with no stars the stream is
        /// empty but still returned.
        /// </summary>
        private static MemoryStream GetSeFstar()
        {
            StreamWriter sw;

            var ms = new MemoryStream();
            sw = new StreamWriter(ms);

            foreach (var sName in Config.stars.Keys)
            {
                FixedStar star = Config.stars[sName];
                sw.WriteLine(star.sefstar(sName));
            }

            sw.Flush();
            ms.Seek(0L, SeekOrigin.Begin);
            return ms;
        }

        /// <summary>
        /// Right ascension from ecliptic coordinates: atan2(sin λ cos ε − tan β sin ε, cos λ), with
        /// eps the obliquity in degrees; atan2 keeps the correct quadrant. Example: λ = 90°, β = 0
        /// gives atan2(cos ε, 0) = 90° for any obliquity.
        /// </summary>
        public static Degree RA(Degree lon, Degree lat, double eps)
        {
            double radeps;
            radeps = Degree.ToRadians(eps);
            return (Degree) Degree.ToDegrees(Math.Atan2(Math.Sin(lon.InRadians) * Math.Cos(radeps) -
                                                        Math.Tan(lat.InRadians) * Math.Sin(radeps),
                Math.Cos(lon.InRadians)));
        }

        /// <summary>
        /// Declination from sin δ = sin β cos ε + cos β sin ε sin λ, built with the latitude form
        /// of Degree (second argument true). Example: λ = 90°, β = 0 gives δ = ε.
        /// </summary>
        public static Degree Dec(Degree lon, Degree lat, double eps)
        {
            double radeps = Degree.ToRadians(eps);
            return new Degree(
                Degree.ToDegrees(Math.Asin(
                        Math.Sin(lat.InRadians) * Math.Cos(radeps) + Math.Cos(lat.InRadians) * Math.Sin(radeps) *
                        Math.Sin(lon.InRadians)
                    )
                ), true
            );
        }

        /// <summary>
        /// Inverse of RA: the same formula with the sign of the obliquity term flipped, taking RA
        /// and declination back to ecliptic longitude.
        /// </summary>
        public static Degree Elon(Degree ra, Degree dec, double eps)
        {
            double radeps;

            radeps = Degree.ToRadians(eps);
            return (Degree) Degree.ToDegrees(Math.Atan2(Math.Sin(ra.InRadians) * Math.Cos(radeps) +
                                                        Math.Tan(dec.InRadians) * Math.Sin(radeps),
                Math.Cos(ra.InRadians)));
        }

        /// <summary>
        /// Inverse of Dec. Example: ra = 90°, dec = ε gives sin ε cos ε − cos ε sin ε = 0, so
        /// latitude 0.
        /// </summary>
        public static Degree Elat(Degree ra, Degree dec, double eps)
        {
            double radeps = Degree.ToRadians(eps);
            return new Degree(
                Degree.ToDegrees(Math.Asin(
                        Math.Sin(dec.InRadians) * Math.Cos(radeps) - Math.Cos(dec.InRadians) * Math.Sin(radeps) *
                        Math.Sin(ra.InRadians)
                    )
                ), true
            );
        }

        /// <summary>
        /// Adding 2400000.5 turns the Modified Julian Date into the Julian Day the library takes;
        /// the result is in days, which is why callers add it straight to dt.JD.
        /// </summary>
        public static double DeltaT(double mjd)
        {
            return Sweph.swe_deltat(mjd + 2400000.5);
        }

        public static double DeltaT(EDateTime dt)
        {
            return DeltaT(dt.MJD);
        }

        /// <summary>
        /// Greenwich sidereal time in hours from swe_sidtime, with the same MJD-to-JD shift as
        /// DeltaT.
        /// </summary>
        public static double GMST(double mjd)
        {
            return Sweph.swe_sidtime(mjd + 2400000.5);
        }

        public static double LMST(EDateTime dt, double gLon)
        {
            return LMST(dt.MJD, gLon);
        }

        /// <summary>
        /// East longitude in degrees divided by 15 gives hours. Example: GMST 23 h at gLon 30°
        /// gives 23 + 2 = 25 before Misc.Range applies the 0 and 24 bounds.
        /// </summary>
        public static double LMST(double MJD, double gLon)
        {
            return Misc.Range(GMST(MJD) + gLon / 15, 0, 24);
        }

        /// <summary>
        /// Finds the time on dt's UT date when local sidereal time equals lmst: converts lmst to
        /// Greenwich sidereal time, takes the sidereal hours since GMST at 0h of the floored MJD,
        /// and turns them into days with SIDRATE / 24. Example: target GMST 6 h and 4 h at midnight
        /// give 2 × 0.99727 / 24 ≈ 0.0831 day after midnight.
        /// </summary>
        public static double LMST2MJD(EDateTime dt, double lmst, double gLon)
        {
            double mjd, lmst0;
            double lmst1;

            lmst1 = Misc.Range(lmst - gLon / 15, 0, 24);

            mjd = Math.Floor(dt.MJD);
            lmst0 = GMST(mjd);

            return mjd + Misc.Range(lmst1 - lmst0, 0, 24) * SIDRATE / 24;
        }

        /// <summary>
        /// Maps a Body to the library's body number, or to OBJ_NONSUPPORTED. It relies on the enum
        /// layout: Sun through Pluto sit one above the library numbers, the four main asteroids
        /// count up from 17 starting at Ceres, and the Uranians are offset from Cupido into the
        /// library's fictive range.
        /// </summary>
        private static int Swe_obj(Body pl)
        {
            int bodyNum = (int) pl;

            switch (pl)
            {
                case Body.Sun:
                case Body.Moon:
                case Body.Mercury:
                case Body.Venus:
                case Body.Mars:
                case Body.Jupiter:
                case Body.Saturn:
                case Body.Uranus:
                case Body.Neptune:
                case Body.Pluto:
                    return bodyNum - 1;
                case Body.MeanNode:
                    return SwissEphNet.SwissEph.SE_MEAN_NODE;
                case Body.TrueNode:
                    return SwissEphNet.SwissEph.SE_TRUE_NODE;
                case Body.MeanLilith:
                    return SwissEphNet.SwissEph.SE_MEAN_APOG;
                case Body.TrueLilith:
                    return SwissEphNet.SwissEph.SE_OSCU_APOG;
                case Body.Chiron:
                    return SwissEphNet.SwissEph.SE_CHIRON;
                case Body.Pholus:
                    return SwissEphNet.SwissEph.SE_PHOLUS;
                case Body.Ceres:
                case Body.Pallas:
                case Body.Juno:
                case Body.Vesta:
                    // Example: with Pallas one value past Ceres in the enum, it maps to 18.
                    return bodyNum + 17 - (int)Body.Ceres;
                case Body.Cupido:
                case Body.Hades:
                case Body.Zeus:
                case Body.Kronos:
                case Body.Apollon:
                case Body.Admetos:
                case Body.Vulcanus:
                case Body.Poseidon:
                    // A Uranian redefined in Config.customObj with a non-default Kind is computed
                    // from the generated elements file through FICT_DUMMY instead of the library's
                    // built-in elements.
                    if (Config.customObj.TryGetValue(pl, out var uranian) &&
                        uranian.Kind != default(CustomBodyKind))
                    {
                        return FICT_DUMMY;
                    }

                    return bodyNum + SwissEphNet.SwissEph.SE_FICT_OFFSET - (int)Body.Cupido;
                default:
                    // Bodies absent from Config.customObj: Proserpina and MeanArta are refused so
                    // CalcBody falls through to CalcBodyAdd; any other body is mapped into the
                    // fictive range with the same offset as the Uranians.
                    if (!Config.customObj.TryGetValue(pl, out var custObj))
                    {
                        return pl == Body.Proserpina || pl == Body.MeanArta ? OBJ_NONSUPPORTED : bodyNum + SwissEphNet.SwissEph.SE_FICT_OFFSET - (int)Body.Cupido;
                    }

                    // Custom objects in the asteroid range of the enum are passed as 10000 plus
                    // NumID; CalcBodyEphem retries such numbers with FICT_DUMMY when the library
                    // fails on them.
                    if (bodyNum >= Const.AST_OFFSET && bodyNum < Const.NAST_OFFSET)
                    {
                        return 10000 + custObj.NumID;
                    }

                    if (custObj.Kind == CustomBodyKind.Fictive)
                    {
                        return FICT_DUMMY;
                    }

                    // Outside the asteroid range only the Fictive and Asteroid kinds get a body
                    // number; other kinds are refused.
                    if (custObj.Kind != CustomBodyKind.Asteroid)
                    {
                        return OBJ_NONSUPPORTED;
                    }

                    return FICT_DUMMY;
            }
        }

        /// <summary>
        /// Records the body GetSeOrbel should write, but only for bodies past Pluto that
        /// Config.customObj.Defined reports; anything else clears it. Callers run it right after
        /// Swe_obj and before swe_calc or swe_rise_trans, so a file loaded during that call
        /// describes this body.
        /// </summary>
        private static void SetFictiveBody(Body body)
        {
            if ((int) body > (int) Body.Pluto)
            {
                if (Config.customObj.Defined(body))
                {
                    fictiveBody = body;
                    return;
                }
            }

            fictiveBody = Body.None;
        }

        /// <summary>
        /// Probes whether the library can compute the minor planet 10000 + asteroidNum at the JD of
        /// a default-constructed EDateTime with no flags; a negative return code, e.g. when no file
        /// is found through Sweph_OnLoadFile, gives false.
        /// </summary>
        public static bool CheckAsteroidEphem(int asteroidNum)
        {
            string serr = "";
            double[] x = new double[6];
            double jd = new EDateTime().JD;
            int retc;

            retc = Sweph.swe_calc(jd, 10000 + asteroidNum, 0, x, serr);

            return retc >= 0;
        }

        /// <summary>
        /// Computes a body through the library and fills pos with longitude, latitude, distance and
        /// their daily speeds. Returns false for OBJ_NONSUPPORTED, for a negative return code or
        /// when swe_calc throws, leaving pos unchanged. deltat is added to dt.JD because swe_calc
        /// takes Terrestrial Time, not UT.
        /// </summary>
        private static bool CalcBodyEphem(EDateTime dt, double deltat, Body body, ref Position pos, bool calcSpeed,
            double speedStat, bool topocentric, int flag = 0)
        {
            string serr = "";
            string serr2 = "";
            double[] x = new double[6];
            int ipl;

            if (calcSpeed)
            {
                // SEFLG_SPEED
                flag |= 256;
            }

            if (!Config.My.LightSpeedCorr)
            {
                // SEFLG_TRUEPOS
                flag |= 16;
            }

            // The topocentric flag is added only when an observer has been set through
            // SetTopoLocation; without one the result stays geocentric instead of failing.
            if (Config.My.TopocentricPositions | topocentric)
            {
                if (Sweph.Sweph.swed.geopos_is_set)
                {
                    // SEFLG_TOPOCTR
                    flag |= 32768;
                }
            }

            ipl = Swe_obj(body);
            // Set after mapping and before swe_calc so the generated elements file describes this
            // body if the library loads it during this call.
            SetFictiveBody(body);

            if (ipl == OBJ_NONSUPPORTED)
            {
                return false;
            }

            bool res = false;

            try
            {
                res = Sweph.swe_calc(dt.JD + deltat, ipl, flag, x, serr) >= 0;

                if (res == false)
                {
                    // asteroid without ephemeris file
                    if (ipl >= 10000)
                    {
                        // Retries in the fictive slot, whose elements come from the configured
                        // custom object through GetSeOrbel.
                        res = Sweph.swe_calc(dt.JD + deltat, FICT_DUMMY, flag, x, serr) >= 0;
                    }
                }
            }
            catch
            {
            }

            if (res)
            {
                // x holds longitude, latitude and distance followed by their speeds per day;
                // latitude uses the Degree latitude form, as elsewhere in this class.
                pos.Lon = (Degree) x[0];
                pos.Lat = new Degree(x[1], true);
                pos.Dist = x[2];
                pos.SpeedLon = x[3];
                pos.SpeedLat = x[4];
                pos.SpeedDist = x[5];

                if (calcSpeed)
                {
                    // With a non-zero speedStat the direction of the speed is looked at too.
                    if (speedStat != 0)
                    {
                        // Second sample five days later: ToRetro is true when the longitude speed
                        // then is lower, e.g. 0.02 °/day now and 0.01 °/day five days on.
                        Sweph.swe_calc(dt.JD + 5 + deltat, ipl, flag, x, serr2);
                        pos.ToRetro = x[3] < pos.SpeedLon;
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Local fallback for three bodies. Proserpina and MeanArta get speeds by a one-day finite
        /// difference (value at t + 1 minus value at t), so speeds are per day; LastSyzygy uses the
        /// Moon at the preceding syzygy and ignores calcSpeed. Returns false for any other body
        /// without touching pos.
        /// </summary>
        private static bool CalcBodyAdd(EDateTime dt, double deltat, Body body, ref Position pos, bool calcSpeed)
        {
            switch (body)
            {
                case Body.Proserpina:
                    CalcMeanProzerpina(dt.MJD + deltat, ref pos);

                    if (calcSpeed)
                    {
                        Position p1 = new Position();
                        CalcMeanProzerpina(dt.MJD + deltat + 1, ref p1);

                        pos.SpeedLon = (double) p1.Lon - (double) pos.Lon;
                        pos.SpeedLat = (double) p1.Lat - (double) pos.Lat;
                        pos.SpeedDist = p1.Dist - pos.Dist;
                    }

                    return true;
                case Body.LastSyzygy:
                    // Replaces the caller's Position with the object PreceedingSyzygy returns
                    // rather than filling the existing one.
                    pos = PreceedingSyzygy(dt, -1);
                    return true;
                case Body.MeanArta:
                    CalcMeanArta(dt.MJD + deltat, ref pos);

                    if (calcSpeed)
                    {
                        Position p = new Position();
                        CalcMeanArta(dt.MJD + deltat + 1, ref p);

                        pos.SpeedLon = (double) p.Lon - (double) pos.Lon;
                        pos.SpeedLat = (double) p.Lat - (double) pos.Lat;
                        pos.SpeedDist = p.Dist - pos.Dist;
                    }

                    return true;
            }

            return false;
        }

        /// <summary>
        /// Public entry for body positions: tries the library route first, then the local formulas;
        /// returns false only when both fail, and in that case pos is not changed.
        /// </summary>
        public static bool CalcBody(EDateTime dt, double deltat, Body body, ref Position pos, bool calcSpeed = false,
            double speedStat = 0, bool topocentric = false, int flag = 0)
        {
            if (CalcBodyEphem(dt, deltat, body, ref pos, calcSpeed, speedStat, topocentric, flag))
            {
                return true;
            }
            else if (CalcBodyAdd(dt, deltat, body, ref pos, calcSpeed))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Obliquity in degrees from the library's SE_ECL_NUT pseudo-body at UT, where x[0] is the
        /// true obliquity. Returns 0.0 if the call fails, which RA and Dec would then treat as zero
        /// obliquity.
        /// </summary>
        public static double Ecl(EDateTime dt)
        {
            double[] x = new double[6];
            string dummy = "";

            if (Sweph.swe_calc_ut(dt.JD, SwissEphNet.SwissEph.SE_ECL_NUT, 0, x, dummy) >= 0)
            {
                return x[0];
            }

            return 0.0;
        }

        /// <summary>
        /// Same call as Ecl; x[2] is the nutation in longitude in degrees. Returns 0.0 on failure.
        /// </summary>
        public static double NutLong(EDateTime dt)
        {
            double[] x = new double[6];
            string dummy = "";

            if (Sweph.swe_calc_ut(dt.JD, SwissEphNet.SwissEph.SE_ECL_NUT, 0, x, dummy) >= 0)
            {
                return x[2];
            }

            return 0.0;
        }

        /// <summary>
        /// Next rise, set, upper or lower transit after dtStart of a body or, if starID is given, a
        /// fixed star. The bits 1, 2, 4 and 8 are the swe_rise_trans event selectors; an unlisted
        /// kind leaves 0. dgeo is ordered longitude, latitude, height. Returns null for a null
        /// start or failed search, else the JD result less 2400000.5 as an MJD.
        /// </summary>
        public static EDateTime RiseSetTranOfBody(Body body, RiseSetKind rskind, EDateTime dtStart, double gLat,
            double gLon, double observerHeight, bool noRefraction, bool useDiscCenter, string starID = "")
        {
            string serr;

            double[] dgeo;
            int geo;

            int ipl;
            double tret = 0;

            geo = 0;

            switch (rskind)
            {
                case RiseSetKind.Rise:
                    geo = 1;
                    break;
                case RiseSetKind.Set:
                    geo = 2;
                    break;
                case RiseSetKind.MTransit:
                    geo = 4;
                    break;
                case RiseSetKind.ITransit:
                    geo = 8;
                    break;
            }

            ipl = Swe_obj(body);
            SetFictiveBody(body);

            dgeo = new double[3];
            dgeo[0] = gLon;
            dgeo[1] = gLat;
            dgeo[2] = observerHeight;

            serr = "";

            // The name is converted by FixedStar.se_starID before it reaches the library; with a
            // non-empty star name swe_rise_trans uses the star instead of ipl.
            if (!string.IsNullOrWhiteSpace(starID))
            {
                starID = FixedStar.se_starID(starID);
            }

            if (noRefraction)
            {
                geo |= SwissEphNet.SwissEph.SE_BIT_NO_REFRACTION;
            }

            if (useDiscCenter)
            {
                geo |= SwissEphNet.SwissEph.SE_BIT_DISC_CENTER;
            }

            if (dtStart != null)
            {
                if (Sweph.swe_rise_trans(dtStart.JD, ipl, starID, 0, geo, dgeo, 0, 0, ref tret, serr) >= 0)
                {
                    return new EDateTime(tret - 2400000.5, false);
                }
            }

            return null;
        }

        /// <summary>
        /// Newton-style search for when the body's longitude (or latitude with coLat) equals lon:
        /// each pass moves dt by the remaining distance over the current speed in degrees per day,
        /// until the distance is at most 1e-5°. directionFlag makes the first jump, and later ones
        /// that land on the wrong side of startDT, go forward or backward by adding or subtracting
        /// 360°.
        /// </summary>
        private static EDateTime PreciseBodyInDegree(Body pl, Degree lon, EDateTime startDT, int directionFlag,
            SysCoord sys, bool coLat = false)
        {
            // Works on a copy so startDT stays fixed as the reference for the direction checks.
            EDateTime dt = new EDateTime(startDT.DateTime, startDT.Offset);
            Position pos = new Position();
            double d = 10;
            bool first = true;

            do
            {
                if (CalcBody(dt, DeltaT(dt), pl, ref pos, true))
                {
                    if (sys == SysCoord.Equatorial)
                    {
                        pos = pos.EqPosition(Ecl(dt), false);
                    }

                    Degree tmp = (coLat == true ? pos.Lat : pos.Lon);
                    d = tmp.Distance(lon);

                    if (directionFlag > 0)
                    {
                        // Later passes are corrected only once dt lies more than 0.001 day (about
                        // 86 seconds) before startDT. Example: with directionFlag 1 and d = −10 on
                        // the first pass, d becomes 350 and at the Sun's roughly 0.986 °/day dt
                        // jumps about 355 days ahead.
                        if (dt.MJD - startDT.MJD < -0.001 | first)
                        {
                            if (d < 0)
                            {
                                d += 360;
                            }
                        }
                    }
                    else if (directionFlag < 0)
                    {
                        if (dt.MJD - startDT.MJD > 0.001 | first)
                        {
                            if (d > 0)
                            {
                                d -= 360;
                            }
                        }
                    }

                    dt.MJD = dt.MJD + d / (coLat == true ? pos.SpeedLat : pos.SpeedLon);
                    first = false;
                }
            } while (Math.Abs(d) > 0.00001);

            return dt;
        }

        /// <summary>
        /// Finds when a body reaches lon. Sun and Moon go straight to the Newton search; other
        /// bodies are sampled every day, or every 10 days while one step moves them less than 0.5°,
        /// in directionFlag's direction until lon lies between two consecutive samples, then
        /// refined by PreciseBodyInDegree.
        /// </summary>
        public static EDateTime BodyInDegree(Body pl, Degree lon, EDateTime startDT, int directionFlag, SysCoord sys,
            bool coLat = false)
        {
            if (pl == Body.Sun || pl == Body.Moon)
            {
                return PreciseBodyInDegree(pl, lon, startDT, directionFlag, sys, coLat);
            }

            EDateTime dt = new EDateTime(startDT.DateTime, startDT.Offset);
            Position pos = new Position();
            // dLat holds the previous sample and dHold the current one; in equatorial mode both
            // are RA or declination computed with the obliquity at that sample's time.
            Degree dLat = new Degree(0.0d, coLat);
            Degree dHold;
            double step = 1.0d;

            CalcBody(dt, DeltaT(dt), pl, ref pos, false);

            if (sys == SysCoord.Equatorial)
            {
                if (coLat == true)
                {
                    dHold = Dec(pos.Lon, pos.Lat, Ecl(dt));
                }
                else
                {
                    dHold = RA(pos.Lon, pos.Lat, Ecl(dt));
                }
            }
            else
            {
                if (coLat == true)
                {
                    dHold = pos.Lat;
                }
                else
                {
                    dHold = pos.Lon;
                }
            }

            while (true)
            {
                dLat = dHold;
                dt.MJD = dt.MJD + directionFlag * step;

                CalcBody(dt, DeltaT(dt), pl, ref pos, false);

                if (sys == SysCoord.Equatorial)
                {
                    if (coLat == true)
                    {
                        dHold = Dec(pos.Lon, pos.Lat, Ecl(dt));
                    }
                    else
                    {
                        dHold = RA(pos.Lon, pos.Lat, Ecl(dt));
                    }
                }
                else
                {
                    if (coLat == true)
                    {
                        dHold = pos.Lat;
                    }
                    else
                    {
                        dHold = pos.Lon;
                    }
                }

                // slow bodies get a larger step
                if (Math.Abs(dHold.Distance(dLat)) < 0.5)
                {
                    step = 10;
                }
                else
                {
                    step = 1;
                }

                // A sign change of the distance to lon between the two samples brackets the
                // crossing; the 10° limit ignores sign changes that occur far from lon, such as
                // where the signed distance flips on the opposite side of the circle.
                if (lon.Distance(dHold) * lon.Distance(dLat) < 0 && Math.Abs(lon.Distance(dHold)) < 10)
                {
                    // Refinement starts from the later sample with direction 0, so no 360°
                    // correction is applied there.
                    dt = PreciseBodyInDegree(pl, lon, dt, 0, sys, coLat);
                    break;
                }
            }

            return dt;
        }

        // is arc between bodyarc1 and bodyarc2?
        private static bool ArcTransit(double arc1, double arc, double arc2)
        {
            // Both ends must lie within 90° of arc and on opposite sides of it; the 90° limit
            // rejects the sign flip seen when two samples straddle the point opposite arc.
            // Example: arc1 = 10, arc = 12, arc2 = 14 gives distances of opposite sign, so true.
            double d1 = Degree.Distance((Degree) arc1, (Degree) arc);

            if (Math.Abs(d1) < 90)
            {
                double d2 = Degree.Distance((Degree) arc2, (Degree) arc);

                if (Math.Abs(d2) < 90)
                {
                    return ((d1 * d2) < 0);
                }
            }

            return false;
        }

        /// <summary>
        /// Computes both bodies at dt with one DeltaT and returns Degree.Distance between their
        /// chosen coordinates: longitude or latitude, or RA or declination converted with the
        /// obliquity at dt. pos1 and pos2 are overwritten, which BodyArc relies on to keep the
        /// latest sample.
        /// </summary>
        public static double CalcArc(EDateTime dt, Body pl1, Body pl2, ref Position pos1, ref Position pos2,
            SysCoord sys, bool coLat = false)
        {
            Degree arc1, arc2;
            double deltat, eps;

            deltat = DeltaT(dt);
            CalcBody(dt, deltat, pl1, ref pos1, false);
            CalcBody(dt, deltat, pl2, ref pos2, false);

            eps = Ecl(dt);

            if (sys == SysCoord.Ecliptic)
            {
                if (coLat == false)
                {
                    arc1 = pos1.Lon;
                    arc2 = pos2.Lon;
                }
                else
                {
                    arc1 = pos1.Lat;
                    arc2 = pos2.Lat;
                }
            }
            else
            {
                if (coLat == false)
                {
                    arc1 = RA(pos1.Lon, pos1.Lat, eps);
                    arc2 = RA(pos2.Lon, pos2.Lat, eps);
                }
                else
                {
                    arc1 = Dec(pos1.Lon, pos1.Lat, eps);
                    arc2 = Dec(pos2.Lon, pos2.Lat, eps);
                }
            }

            return arc1.Distance(arc2);
        }

        /// <summary>
        /// Change of the chosen coordinate between two samples, used by BodyArc as each body's
        /// motion over the last step; the obliquity is looked up only for equatorial coordinates
        /// and is taken at dt for both samples.
        /// </summary>
        private static double CalcSpeed(Position start, Position end, SysCoord sys, EDateTime dt, bool coLat = false)
        {
            Degree startArc, EndArc;

            double eps = 0;

            if (sys != SysCoord.Ecliptic)
            {
                eps = Ecl(dt);
            }

            if (sys == SysCoord.Ecliptic)
            {
                if (!coLat)
                {
                    startArc = start.Lon;
                    EndArc = end.Lon;
                }
                else
                {
                    startArc = start.Lat;
                    EndArc = end.Lat;
                }
            }
            else
            {
                if (!coLat)
                {
                    startArc = RA(start.Lon, start.Lat, eps);
                    EndArc = RA(end.Lon, end.Lat, eps);
                }
                else
                {
                    startArc = Dec(start.Lon, start.Lat, eps);
                    EndArc = Dec(end.Lon, end.Lat, eps);
                }
            }

            return (double) EndArc - (double) startArc;
        }

        /// <summary>
        /// Finds when CalcArc equals arc. It steps one day forward or backward until ArcTransit
        /// sees arc crossed, then takes secant steps: remaining distance over the relative motion
        /// in the last step (speed1 − speed2), times that step. Example: 12° relative motion over a
        /// 1-day step with 6° left gives a 0.5-day step. Loops stop at 1e-5° or after 10000 passes
        /// or refinements.
        /// </summary>
        public static EDateTime BodyArc(Body pl1, Body pl2, double arc, EDateTime startDT, bool forward, SysCoord sys,
            bool nearest = false,
            bool coLat = false)
        {
            // The copy leaves the caller's startDT unchanged and carries the EraBC flag along.
            EDateTime dt = new EDateTime(startDT.DateTime, startDT.Offset, startDT.EraBC);
            Position pos1 = new Position();
            Position pos2 = new Position();
            Position pos1Hold = null, pos2Hold = null;
            double arcHold, arcNow, speed1, speed2, step;
            int loops, refines;

            arcNow = CalcArc(dt, pl1, pl2, ref pos1, ref pos2, sys, coLat);

            step = forward ? 1 : -1;

            refines = 0;
            loops = 0;

            while (Math.Abs(Degree.Distance((Degree) arcNow, (Degree) arc)) > 0.00001 && loops < 10000)
            {
                arcHold = arcNow;
                pos1Hold = new Position(pos1);
                pos2Hold = new Position(pos2);

                dt.MJD = dt.MJD + step;
                arcNow = CalcArc(dt, pl1, pl2, ref pos1, ref pos2, sys, coLat);

                bool stepReady = false;

                // With nearest, each step is replaced by the secant estimate at once, so the
                // search heads for the closest solution instead of walking by days; if both bodies
                // show no motion the current dt is returned. The flag is cleared at the first
                // refinement.
                if (nearest)
                {
                    speed1 = CalcSpeed(pos1Hold, pos1, sys, dt, coLat);
                    speed2 = CalcSpeed(pos2Hold, pos2, sys, dt, coLat);

                    if (speed1 == 0 && speed2 == 0)
                    {
                        return dt;
                    }

                    step = Degree.Distance((Degree) arcNow, (Degree) arc) / (speed1 - speed2) * step;
                    stepReady = true;
                }

                // No crossing between these two samples yet: count the pass and take the next
                // step.
                if (!ArcTransit(arcHold, arc, arcNow))
                {
                    loops = loops + 1;
                    continue;
                }

                // the arc was passed: refine by Newton steps
                while (true)
                {
                    // Without a precomputed step, the first secant step uses the two samples that
                    // bracket the crossing.
                    if (!stepReady)
                    {
                        speed1 = CalcSpeed(pos1Hold, pos1, sys, dt, coLat);
                        speed2 = CalcSpeed(pos2Hold, pos2, sys, dt, coLat);

                        if (speed1 == 0 && speed2 == 0)
                        {
                            break;
                        }

                        step = Degree.Distance((Degree) arcNow, (Degree) arc) / (speed1 - speed2) * step;
                    }

                    stepReady = false;
                    nearest = false;
                    dt.MJD = dt.MJD + step;

                    pos1Hold = new Position(pos1);
                    pos2Hold = new Position(pos2);
                    arcNow = CalcArc(dt, pl1, pl2, ref pos1, ref pos2, sys, coLat);

                    refines = refines + 1;

                    if (Math.Abs(Degree.Distance((Degree) arcNow, (Degree) arc)) <= 0.00001 || refines >= 10000)
                    {
                        break;
                    }
                }

                loops = loops + 1;
            }

            return dt;
        }

        /// <summary>
        /// Counts moonrises since the last new moon before dt (Sun–Moon arc 0 found backward by
        /// BodyArc): one per moonrise before dt and one per day with no moonrise, capped at 29.
        /// dtRise ends as the last rise reached before dt, or the new moon if there was none, and
        /// dtNextRiseOrNewMoon as the next moonrise or next new moon, whichever is earlier.
        /// </summary>
        public static int LunarDay(EDateTime dt, double gLat, double gLon, double observerHeight, bool noRefraction,
            bool useDiscCenter, out EDateTime dtRise, out EDateTime dtNextRiseOrNewMoon, out EDateTime dtNewMoon,
            out EDateTime dtNextNewMoon)
        {
            int tattva = 0;

            EDateTime dtSearch = BodyArc(Body.Sun, Body.Moon, 0, dt, false, SysCoord.Ecliptic);
            dtNewMoon = new EDateTime(dtSearch);

            dtNextRiseOrNewMoon = null;
            dtNextNewMoon = null;
            dtRise = new EDateTime(dtSearch);

            while (dtSearch < dt)
            {
                dtRise = new EDateTime(dtNextRiseOrNewMoon ?? dtSearch);

                dtNextRiseOrNewMoon = RiseSetTranOfBody(Body.Moon, RiseSetKind.Rise, dtSearch, gLat, gLon,
                    observerHeight, noRefraction, useDiscCenter);

                if (dtNextRiseOrNewMoon == null)
                {
                    // no moonrise on this day
                    dtSearch.MJD += 1;
                }
                else
                {
                    if (!(dtNextRiseOrNewMoon < dt))
                    {
                        break;
                    }

                    // The 0.01-day (14.4-minute) offset moves the search past this rise so the
                    // same event is not found again.
                    dtSearch.MJD = dtNextRiseOrNewMoon.MJD + 0.01;
                }

                tattva++;

                // The cap of 29 bounds the loop even when rises keep being found before dt.
                if (tattva >= 29)
                {
                    break;
                }
            }

            dtNextNewMoon = BodyArc(Body.Sun, Body.Moon, 0, dt, true, SysCoord.Ecliptic);

            // Keeps whichever comes first; when no moonrise was found, the next new moon is used.
            if (dtNextRiseOrNewMoon == null || dtNextNewMoon < dtNextRiseOrNewMoon)
            {
                dtNextRiseOrNewMoon = dtNextNewMoon;
            }

            return tattva;
        }

        /// <summary>
        /// Counts sunrises from the last vernal equinox (Sun at ecliptic longitude 0, searched
        /// backward from today's sunrise) up to dt, and splits the count into 30-day months: the
        /// return is the day within the month, 1 to 30, and solarMonth the month number. Returns −1
        /// with dtRise null at latitudes of 66.56083° or more or when that day's sunrise is not
        /// found, and 0 when no sunrise was counted.
        /// </summary>
        public static int SolarDay(EDateTime dt, double gLat, double gLon, double observerHeight, bool noRefraction,
            bool useDiscCenter, out int solarMonth, out EDateTime dtRise,
            out EDateTime dtNextRise, out EDateTime dtEquinox)
        {
            EDateTime dtSearch;
            int solarMonthdays = 0;

            solarMonth = 0;
            dtNextRise = null;
            dtEquinox = null;

            // no regular sunrise beyond the polar circles
            if (Math.Abs(gLat) >= 66.56083)
            {
                dtRise = null;
                return -1;
            }

            // Searching from hour 0 of dt's day finds that day's sunrise even when dt is later
            // than it.
            dtSearch = dt.Incremented(DateInterval.Hour, -dt.DT.Hour);
            dtRise = RiseSetTranOfBody(Body.Sun, RiseSetKind.Rise, dtSearch, gLat, gLon, observerHeight, noRefraction,
                useDiscCenter);

            if (dtRise == null)
            {
                return -1;
            }

            // last vernal equinox
            dtSearch = BodyInDegree(Body.Sun, (Degree) 0d, dtRise, -1, SysCoord.Ecliptic, false);
            dtEquinox = new EDateTime(dtSearch);
            // Starting one day before the equinox makes the sunrise on the equinox day the first
            // one counted, even if it comes before the equinox moment.
            dtSearch.MJD--;

            // count the sunrises since the equinox
            while (true)
            {
                dtNextRise = RiseSetTranOfBody(Body.Sun, RiseSetKind.Rise, dtSearch, gLat, gLon, observerHeight,
                    noRefraction, useDiscCenter);

                if (dtNextRise != null)
                {
                    if (!(dtNextRise < dt))
                    {
                        break;
                    }

                    solarMonthdays++;
                    dtRise = new EDateTime(dtNextRise);
                    dtSearch.MJD = dtNextRise.MJD + 0.01;
                }
                else
                {
                    dtSearch.MJD += 1;

                    if (!(dtSearch < dt))
                    {
                        break;
                    }
                }
            }

            // Example: 31 sunrises give solarMonth 2 and day 1; 30 give month 1, day 30; 60 give
            // month 2, day 30.
            solarMonth = solarMonthdays / 30 + (solarMonthdays % 30 == 0 ? 0 : 1);

            if (solarMonthdays > 0)
            {
                return solarMonthdays % 30 == 0 ? 30 : solarMonthdays % 30;
            }

            return 0;
        }

        /// <summary>
        /// Splits sunrise to sunset into 12 day hours and sunset to next sunrise into 12 night
        /// hours, returning the hour number (night hours 13 to 24) and its bounds, the weekday of
        /// the sunrise that opens the current day, and a 1 to 5 cycle over 24-minute sections from
        /// sunrise with that section's bounds. If a rise or set cannot be found it returns early,
        /// leaving the outputs not yet set at 0 or null.
        /// </summary>
        public static void PlHourPrim(EDateTime dt, double gLat, double gLon, double observerHeight, bool noRefraction,
            bool useDiscCenter, out int plhour, out DayOfWeek dayOfWeek, out int tattva, out EDateTime plhStart,
            out EDateTime plhEnd, out EDateTime ttvStart, out EDateTime ttvEnd, ref EDateTime dtSunRise,
            ref EDateTime dtSunSet, ref EDateTime dtNextRise)
        {
            EDateTime dt0;
            tattva = 0;
            plhour = 0;
            plhStart = null;
            plhEnd = null;
            ttvStart = null;
            ttvEnd = null;

            dayOfWeek = dt.DayOfWeek;

            // start of the day
            dt0 = dt.Incremented(DateInterval.Hour, -dt.DT.Hour);

            // The ref sunrise, sunset and next rise act as a cache between calls. Each is
            // recomputed only when missing or too far from the day in question, the sunrise also
            // once dt has reached the next rise, and recomputing the sunrise drops the other two.
            if (dtSunRise == null || dtSunRise < dt0.Incremented(DateInterval.Hour, -24)
                || (dtNextRise != null && dt >= dtNextRise))
            {
                // Searching from the start of the calendar day gives the first sunrise after
                // midnight.
                dtSunRise = RiseSetTranOfBody(Body.Sun, RiseSetKind.Rise, dt0, gLat, gLon, observerHeight,
                    noRefraction, useDiscCenter);
                dtSunSet = null;
                dtNextRise = null;
            }

            if (dtSunRise == null)
            {
                // Cannot compute
                return;
            }

            // before sunrise the previous day is still running
            if (dt < dtSunRise)
            {
                // The sunrise just found becomes the next rise, and the current day's sunrise is
                // searched from one day earlier.
                dtNextRise = dtSunRise;
                dtSunRise = RiseSetTranOfBody(Body.Sun, RiseSetKind.Rise, new EDateTime(dt0.MJD - 1, false), gLat,
                    gLon, observerHeight, noRefraction, useDiscCenter);
                dtSunSet = null;

                if (dtSunRise == null)
                {
                    // Cannot compute
                    return;
                }
            }

            // Converted to dt's offset so DayOfWeek is the weekday in the caller's local time.
            dtSunRise.ToLocal(dt.Offset);
            dayOfWeek = dtSunRise.DayOfWeek;

            // A cached sunset more than 20 hours after the sunrise belongs to another day and is
            // recomputed; the next rise is checked the same way against the sunset below.
            if (dtSunSet == null || dtSunSet > dtSunRise.Incremented(DateInterval.Hour, 20))
            {
                dtSunSet = RiseSetTranOfBody(Body.Sun, RiseSetKind.Set, dtSunRise, gLat, gLon, observerHeight,
                    noRefraction, useDiscCenter);
            }

            if (dtSunSet == null)
            {
                // Cannot compute
                return;
            }

            if (dtNextRise == null || dtNextRise > dtSunSet.Incremented(DateInterval.Hour, 20))
            {
                dtNextRise = RiseSetTranOfBody(Body.Sun, RiseSetKind.Rise, dtSunSet, gLat, gLon, observerHeight,
                    noRefraction, useDiscCenter);
            }

            if (dtNextRise == null)
            {
                // Cannot compute
                return;
            }

            if (dt <= dtSunSet)
            {
                // day hours
                plhour = dt.GetSectionNum(dtSunRise, dtSunSet, 12, out plhStart, out plhEnd);
            }
            else
            {
                // night hours
                plhour = dt.GetSectionNum(dtSunSet, dtNextRise, 12, out plhStart, out plhEnd) + 12;
            }

            // Section number of the 24-minute section from sunrise; % 5 folds sections 1 to 5, 6
            // to 10 and so on onto 1 to 5, with multiples of 5 becoming 5 rather than 0. Example:
            // section 7 gives tattva 2.
            tattva = TattvaNum(dt, dtSunRise);
            int section = tattva;
            tattva = tattva % 5;

            if (tattva == 0)
            {
                tattva = 5;
            }

            // 24 / 1440 day is 24 minutes, the length of one section; the section counts from sunrise.
            ttvStart = new EDateTime(dtSunRise.MJD + 24d * (section - 1) / 1440d, false);
            // Example: section 3 spans 48 to 72 minutes after sunrise.
            ttvEnd = new EDateTime(dtSunRise.MJD + 24d * section / 1440d, false);
        }

        /// <summary>
        /// Returns 0 when there is no sunrise, when dt precedes it or when they are more than two
        /// days apart; otherwise the number GetSectionNum gives for dt in sections of 1/60 day (24
        /// minutes) counted from sunrise.
        /// </summary>
        private static int TattvaNum(EDateTime dt, EDateTime dtSunRise)
        {
            if (dtSunRise != null)
            {
                if ((dt < dtSunRise) || (Math.Abs(dt.MJD - dtSunRise.MJD) > 2.0d))
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }

            return dt.GetSectionNum(dtSunRise, 1.0d / 60.0d);
        }

        /// <summary>
        /// Local formula for MeanArta from polynomials in T, Julian centuries from MJD 51544.5
        /// (J2000.0); L, P and q are in arcseconds and divided by 3600 to give degrees. Longitude
        /// is P plus q reduced through an inclination I, latitude comes from q and I, and distance
        /// from B and e through a 1 − e cos(q − L) term divided by 1.496e8.
        /// </summary>
        private static void CalcMeanArta(double mjd, ref Position pos)
        {
            double B, e, T, T2, T3;
            Degree L, P, q;
            double I = Degree.ToRadians(5.145396388888889 / 2);

            B = 384402;
            e = 0.054900489;
            T = (mjd - 51544.5) / 36525;

            T2 = T * T;
            T3 = T2 * T;

            L = new Degree((1145912.144 + 21611340.504 * T - 44.567 * T2 - 0.053 * T3) / 3600);
            P = new Degree((450160.28 - 6962890.539 * T + 7.455 * T2 + 0.008 * T3) / 3600);
            q = new Degree((524615.1615 + 25623954.858 * T - 67.8615 * T2 - 0.09975 * T3) / 3600);

            // atan2(sin q cos I, cos q) reduces an angle in the inclined plane onto the ecliptic
            // while keeping its quadrant; at q = 90° it gives exactly 90°.
            pos.Lon = P + Degree.ToDegrees(Math.Atan2(Math.Sin(q.InRadians) * Math.Cos(I),
                                               Math.Cos(q.InRadians)));
            pos.Lat = (Degree) Degree.ToDegrees(Math.Asin(
                Math.Sin(q.InRadians) * Math.Sin(I)
            ));

            pos.Dist = B * (1 - e * Math.Cos(Degree.ToRadians((double) (q - (double) L)))) / 1.496e8;
        }

        /// <summary>
        /// Linear longitude model: 171.08° at MJD 15019.5 plus 0.4695° per 365.25-day year,
        /// latitude 0 and a fixed distance of 85. Example: 100 years later the longitude is 171.08
        /// + 46.95 = 218.03°.
        /// </summary>
        private static void CalcMeanProzerpina(double mjd, ref Position pos)
        {
            double T = (mjd - 15019.5) / 365.25;

            pos.Lon = (Degree) (171.08 + 0.4695 * T);
            pos.Lat = (Degree) 0;
            pos.Dist = 85.000;
        }

        /// <summary>
        /// Finds when the longitude speed passes zero between dt1 and dt2 and returns it as days
        /// after dt1. The first guess splits the interval in proportion to the two speeds' sizes;
        /// bisection then keeps startDT where speed is non-negative and endDT where it is negative,
        /// so dt1 is taken as the non-negative side. Example: 0.02 and −0.06 over 8 days give ratio
        /// 1/3 and a guess 2 days after dt1.
        /// </summary>
        public static double CalcStationOffset(Body pl, EDateTime dt1, EDateTime dt2, Position pos1, Position pos2)
        {
            double ratio;
            EDateTime dt, startDT, endDT;
            double deltaT;
            Position pos;

            ratio = Math.Abs(pos1.SpeedLon / pos2.SpeedLon);

            dt = new EDateTime(dt1);
            startDT = new EDateTime(dt1);
            endDT = new EDateTime(dt2);
            dt.MJD = dt1.MJD + ratio * (dt2.MJD - dt1.MJD) / (1.0 + ratio);
            // DeltaT is computed once at dt1 and reused for every sample, since the interval is
            // short.
            deltaT = DeltaT(dt1);

            do
            {
                pos = new Position();

                CalcBody(dt, deltaT, pl, ref pos, true);

                // Each pass halves the bracket; the loop ends once the speed is within 1e-5
                // degrees per day of zero.
                if (pos.SpeedLon < 0)
                {
                    endDT = new EDateTime(dt);
                }
                else
                {
                    startDT = new EDateTime(dt);
                }

                dt.MJD = startDT.MJD + (endDT.MJD - startDT.MJD) / 2;
            } while (Math.Abs(pos.SpeedLon) > 0.00001);

            return dt.MJD - dt1.MJD;
        }

        /// <summary>
        /// Computes a star from its own fields through the swe_fixstar overload taking epoch,
        /// coordinates, proper motions, radial velocity and parallax, at dt.JD + deltaT; fills pos
        /// in the same layout as CalcBodyEphem and leaves it unchanged on failure.
        /// </summary>
        public static bool CalcStar(EDateTime dt, double deltaT, FixedStar star, ref Position pos, int flag = 0)
        {
            double[] x = new double[6];

            string serr = "";

            if (!Config.My.LightSpeedCorr)
            {
                // SEFLG_TRUEPOS
                flag |= 16;
            }

            if (Sweph.swe_fixstar(star.Epoch, star.RA, star.Dec, star.RA_pm, star.Dec_pm, star.RadVel, star.Parallax,
                    dt.JD + deltaT, flag, x, ref serr) < 0)
            {
                return false;
            }
            else
            {
                pos.Lon = (Degree) x[0];
                pos.Lat = new Degree(x[1], true);
                pos.Dist = x[2];
                pos.SpeedLon = x[3];
                pos.SpeedLat = x[4];
                pos.SpeedDist = x[5];
                return true;
            }
        }

        // Star by name
        public static bool CalcStar(EDateTime dt, double deltaT, string starID, ref Position pos, int flag = 0)
        {
            double[] x = new double[6];

            string serr = "";

            if (!Config.My.LightSpeedCorr)
            {
                // SEFLG_TRUEPOS
                flag |= 16;
            }

            // The name goes through FixedStar.se_starID first, the same conversion
            // RiseSetTranOfBody uses, so both look stars up by the same key.
            if (Sweph.swe_fixstar(FixedStar.se_starID(starID), dt.JD + deltaT, flag, x, ref serr) < 0)
            {
                return false;
            }
            else
            {
                pos.Lon = (Degree) x[0];
                pos.Lat = new Degree(x[1], true);
                pos.Dist = x[2];
                pos.SpeedLon = x[3];
                pos.SpeedLat = x[4];
                pos.SpeedDist = x[5];
                return true;
            }
        }

        /// <summary>
        /// Returns the library's eclipse flags for dt, or a negative value on error. A solar
        /// eclipse with solForPlace uses swe_sol_eclipse_how for circumstances at place; without it
        /// swe_sol_eclipse_where, which writes the location of the eclipse into geopos. The lunar
        /// check passes no observer position.
        /// </summary>
        public static int CheckEclipse(EDateTime dt, Location place, bool solar = true, bool solForPlace = false)
        {
            double[] x = new double[20];

            string s = "";

            int ifl = 0;
            double[] geopos;

            if (!Config.My.LightSpeedCorr)
            {
                // SEFLG_TRUEPOS
                ifl |= 16;
            }

            if (solar)
            {
                // Sized 10 because swe_sol_eclipse_where writes its results into geopos; x is
                // sized 20 for the attribute output.
                geopos = new double[10];
                geopos[0] = place.Lon;
                geopos[1] = place.Lat;
                geopos[2] = 0;

                if (solForPlace)
                {
                    return Sweph.swe_sol_eclipse_how(dt.JD, ifl, geopos, x, ref s);
                }
                else
                {
                    return Sweph.swe_sol_eclipse_where(dt.JD, ifl, geopos, x, ref s);
                }
            }

            return Sweph.swe_lun_eclipse_how(dt.JD, ifl, null, x, ref s);
        }

        /// <summary>
        /// Moon position at the last syzygy before dt. With faze ≥ 0 it searches back for that
        /// Sun–Moon arc; with the default −1 it searches for both 0° and 180° and keeps the later,
        /// the more recent of new and full moon. Returns null for a null dt.
        /// </summary>
        public static Position PreceedingSyzygy(EDateTime dt, double faze = -1)
        {
            if (dt == null)
            {
                return null;
            }
            else
            {
                EDateTime dt2;

                double deltaT;
                Position syz;

                if (faze >= 0)
                {
                    dt2 = BodyArc(Body.Sun, Body.Moon, faze, dt, false, SysCoord.Ecliptic, false);
                }
                else
                {
                    dt2 = BodyArc(Body.Sun, Body.Moon, 0, dt, false, SysCoord.Ecliptic, false);
                    EDateTime dt1 = BodyArc(Body.Sun, Body.Moon, 180, dt, false, SysCoord.Ecliptic, false);

                    if (dt1 > dt2)
                    {
                        dt2 = dt1;
                    }
                }

                deltaT = DeltaT(dt2);
                syz = new Position();
                // Only the Moon is computed at the found moment; the Sun's position is not
                // returned.
                CalcBody(dt2, deltaT, Body.Moon, ref syz, false);

                return syz;
            }
        }

        /// <summary>
        /// Sets the library's observer for topocentric positions (longitude, latitude, height in
        /// that order); it stays in effect for all later calculations until changed.
        /// </summary>
        public static void SetTopoLocation(double glon, double glat, double height = 0)
        {
            Sweph.swe_set_topo(glon, glat, height);
        }

        public static void SetTopoLocation(Location place)
        {
            if (place == null)
            {
                // Clearing geopos_is_set directly makes CalcBodyEphem stop adding the topocentric
                // flag; a non-null place is set with height 0.
                Sweph.Sweph.swed.geopos_is_set = false;
            }
            else
            {
                SetTopoLocation(place.Lon, place.Lat, 0);
            }
        }

        public static void SetTopoLocation(ChartInfo ci)
        {
            // A null chart or a chart without a place clears the observer.
            SetTopoLocation(ci?.Place);
        }

        // Quadratic interpolation through Y(-1), Y(0) and Y(+1):
        // returns the vertex (XE, YE) and the roots inside [-1, 1].
        private static void QUAD(double Y_MINUS, double Y_0, double Y_PLUS, out double XE, out double YE, out double ZERO1, out double ZERO2, out int NZ)
        {
            double A;
            double B;
            double C;

            double ADIA;

            NZ = 0;
            ZERO1 = 0;
            ZERO2 = 0;

            // Parabola through (−1, Y_MINUS), (0, Y_0), (1, Y_PLUS) as y = A x² + B x + C.
            // Example: −1, 1, 1 gives A = −1, B = 1, C = 1, vertex XE = 0.5, YE = 1.25, roots
            // −0.618 and 1.618, so NZ = 1 and ZERO1 = −0.618.
            A = 0.5 * (Y_MINUS + Y_PLUS) - Y_0;
            B = 0.5 * (Y_PLUS - Y_MINUS);
            C = Y_0;

            XE = -B / (2 * A);
            YE = (A * XE + B) * XE + C;

            ADIA = (B * B) - 4 * (A * C);

            if (ADIA >= 0)
            {
                ADIA = 0.5 * Math.Sqrt(ADIA) / Math.Abs(A);

                ZERO1 = XE - ADIA;
                ZERO2 = XE + ADIA;

                if (Math.Abs(ZERO1) <= 1.0d)
                {
                    NZ = NZ + 1;
                }

                if (Math.Abs(ZERO2) <= 1.0d)
                {
                    NZ = NZ + 1;
                }

                // When only the right root lies in range it is copied into ZERO1, so callers with
                // NZ = 1 can always read the root from ZERO1.
                if (ZERO1 < -1.0d)
                {
                    ZERO1 = ZERO2;
                }
            }
        }

        /// <summary>
        /// Sine of altitude: sin φ sin δ + cos φ cos δ cos H, where the hour angle H is local
        /// sidereal time minus RA in hours, converted to radians through Degree.InHours.
        /// </summary>
        private static double Sin_alt(Degree Ra, Degree Dec, double mjd, double gLon, double cosLat, double sinLat)
        {
            double Dec1;

            Degree rh = new Degree() {InHours = LMST(mjd, gLon) - Ra.InHours};
            Dec1 = Dec.InRadians;

            return sinLat * Math.Sin(Dec1) + cosLat * Math.Cos(Dec1) * Math.Cos(rh.InRadians);
        }

        /// <summary>
        /// Finds the first rise or set of a point in equatorial coordinates (Lon as RA, Lat as
        /// declination) within 24 hours of dtStart by sampling the sine of altitude hourly and
        /// fitting a parabola to three samples centred on hours 1, 3, …, 23. hrise is a horizon
        /// offset in arcminutes, subtracted as the sine of hrise / 60 degrees. above tells whether
        /// the last sample is above that horizon; null is returned if the event is not found.
        /// </summary>
        public static EDateTime RiseSetOfPoint(Position eqPos, RiseSetKind rskind, EDateTime dtStart, double gLat,
            double gLon, out bool above, double hrise = 0)
        {
            double ampl, sinlat, coslat, y_1, y_0, y1, xe, ye, zero1, zero2;
            int nz;
            bool rises, sets, isStatic, found;
            double hour;
            double utRise, utSet;

            Position horizontal_position;

            if (hrise != 0)
            {
                ampl = Math.Sin(Degree.ToRadians(hrise / 60));
            }
            else
            {
                ampl = 0.0d;
            }

            sinlat = Math.Sin(Degree.ToRadians(gLat));
            coslat = Math.Cos(Degree.ToRadians(gLat));

            // A point with all speeds zero is used as is; otherwise LinearShift moves it to each
            // sample time.
            isStatic = eqPos.SpeedLon == 0 && eqPos.SpeedLat == 0 && eqPos.SpeedDist == 0;

            utRise = 0;
            utSet = 0;
            rises = false;
            sets = false;
            found = false;

            hour = 1;
            // Samples are one hour apart and each parabola spans hour − 1 to hour + 1, so a root
            // offset is in hours from the centre sample.
            y_1 = Sin_alt(eqPos.Lon, eqPos.Lat, dtStart.MJD, gLon, coslat, sinlat) - ampl;

            do
            {
                horizontal_position = isStatic ? eqPos : eqPos.LinearShift(hour / 24.0d);
                y_0 = Sin_alt(horizontal_position.Lon, horizontal_position.Lat, dtStart.MJD + hour / 24.0d, gLon,
                    coslat, sinlat) - ampl;

                horizontal_position = isStatic ? eqPos : eqPos.LinearShift((hour + 1) / 24.0d);
                y1 = Sin_alt(horizontal_position.Lon, horizontal_position.Lat, dtStart.MJD + (hour + 1) / 24.0d, gLon,
                    coslat, sinlat) - ampl;

                QUAD(y_1, y_0, y1, out xe, out ye, out zero1, out zero2, out nz);

                // One root: a negative earlier sample means the point comes up through the horizon
                // (rise), otherwise it goes down (set).
                if (nz == 1)
                {
                    if (y_1 < 0)
                    {
                        utRise = hour + zero1;
                        rises = true;
                    }
                    else
                    {
                        utSet = hour + zero1;
                        sets = true;
                    }
                }
                else if (nz == 2)
                {
                    // Two roots: a negative vertex means the curve dips below the horizon between
                    // them, so the set is at zero1 and the rise at zero2; otherwise the rise comes
                    // first.
                    if (ye < 0)
                    {
                        utRise = hour + zero2;
                        utSet = hour + zero1;
                    }
                    else
                    {
                        utRise = hour + zero1;
                        utSet = hour + zero2;
                    }

                    rises = true;
                    sets = true;
                }

                y_1 = y1;
                hour += 2;

                // found tracks only the requested kind, so a set found while looking for a rise
                // does not end the loop; a kind other than Rise or Set is never found.
                found = rskind == RiseSetKind.Rise ? rises : (rskind == RiseSetKind.Set && sets);
            } while (!found && hour < 25);

            above = y_1 > 0;

            if (found)
            {
                // Example: a rise in the parabola centred at hour 5 with zero1 = −0.25 gives
                // utRise 4.75, so dtStart + 4.75 / 24 day.
                return new EDateTime(dtStart.MJD + (rskind == RiseSetKind.Rise ? utRise : utSet) / 24,
                    dtStart.Offset);
            }

            return null;
        }

        /// <summary>
        /// Tropical year length in days as a cubic in T, Julian centuries from MJD 51544.5
        /// (J2000.0); at T = 0 it is 365.2421896698 days.
        /// </summary>
        public static double TropicalYearInDays(EDateTime dt)
        {
            double T = (dt.MJD - 51544.5) / 36525;

            return 365.2421896698
                   - 6.15359e-6 * T
                   - 7.29e-10 * T * T
                   + 2.64e-10 * T * T * T;
        }

        /// <summary>
        /// Sets the library's sidereal mode with initDt as reference epoch and returns
        /// swe_get_ayanamsa_ut at dt; the mode stays set on the shared instance for any later
        /// sidereal calculation.
        /// </summary>
        public static double NaturalPrecessionLon(EDateTime dt, EDateTime initDt)
        {
            Sweph.swe_set_sid_mode(1535, initDt.JD, 0);
            return Sweph.swe_get_ayanamsa_ut(dt.JD);
        }
    }
}
