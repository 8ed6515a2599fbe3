using System;
using System.Windows.Forms;
using System.Xml.Serialization;
namespace Garvevia.engine
{
    /// <summary>
    /// Функции для расчета домов
    /// </summary>
    public static partial class Houses
    {
        /// <summary>
        /// Булевая переменная для выбора широты при расчете домов.
        /// Если true, то вместо географической широты используется геоцентрическая.
        /// </summary>
        public static bool LatitudeGeocentric { get; set; }

        /// <summary>
        /// Константа для вычисления широт при географических полюсов Земли.
        /// </summary>
        public const double POLAR_LAT = 66.56083;

        private const int NOT_CALCULATED = -5;

        /// <summary>
        /// Вычисление геоцентрической широты при заданной широте точки.
        /// </summary>
        /// <param name="gLat">Широта, для которой вычисляется геоцентрическая широта.</param>
        /// <returns>Геоцентрическая широта, вычисленная для заданной широты точки.</returns>
        private static double GeocentricLat(double gLat)
        {
            // The correction vanishes at 0 and ±90. For example, 45 gives 45 - 0.19243 ≈ 44.8076.
            return gLat
                - 0.19242777777777778 * Math.Sin((Degree.ToRadians(2 * gLat)))
                + 0.0003222222222222222 * Math.Sin(Degree.ToRadians(4 * gLat))
                ;
        }

        /// <summary>
        /// Перевод аргумента и координтаты Right Ascension в долготу эклиптики.
        /// </summary>
        /// <param name="ra">Прямое восхождение</param>
        /// <param name="coseps">Косинус наклона эклиптики</param>
        public static Degree RaToLon(Degree ra, double coseps)
        {
            // Math.Atan2 keeps the quadrant. For example, ra = 90 gives 90 and ra = 0 gives 0.
            return Degree.ToDegrees(Math.Atan2(Math.Sin(ra.InRadians), Math.Cos(ra.InRadians) * coseps));
        }

        /// <summary>
        /// Простейшая система домов (также ранняя сиситема Птолемея): равнодомная. В ней размер всех домов 
        /// составляет 30 градусов. 
        /// </summary>
        /// <param name="lonAsc">Долгота асцендента</param>
        /// <param name="h">Массив с позициями куспидов (первоначально домов)</param>
        /// <param name="numberOfHouses">Число домов, для которых производится вычисление</param>
        private static void HouseEqual(Degree lonAsc, ref double[] h,int numberOfHouses=12)
        {

            int i;
            // 12 houses give 30° each. Cusp i lies (i-1)·d past lonAsc, so lonAsc 100 gives h[4] =
            // 190.
            double d = 360d / numberOfHouses;
            for (i = 1;i <= numberOfHouses; i++)
                h[i] = (Degree)((lonAsc + d * (i - 1)));
        }

        /// <summary>
        /// Простейшая система домов (также ранняя сиситема Птолемея): равнодомная. В ней размер всех домов 
        /// составляет 30 градусов. 
        /// </summary>
        /// <param name="lonAsc">Долгота асцендента</param>
        /// <param name="lonMC">Долгота меридиана</param>
        /// <param name="h">Массив с позициями куспидов (первоначально домов)</param>
        /// <param name="numberOfHouses">Число домов, для которых производится вычисление</param>
        private static void HouseEqual(Degree lonAsc, Degree lonMC, ref double[] h, int numberOfHouses = 12)              
        {
            double c, d;
            int i;

            // c is +1 when the MC lies ahead of the ascendant by Distance and -1 otherwise, so the
            // cusps run the matching way.
            if (Degree.Distance(lonAsc, lonMC) > 0) c = 1; else c = -1;
            d = 360d / numberOfHouses;
            for (i = 1; i <= 12; i++)
                h[i] = (Degree)(lonAsc + c*d * (i - 1));

        }

        /// <summary>
        /// Отражение куспидов домов. Куспиды 1-3 отражаются в дома 7-9, куспиды 10-12 - в дома 4-6.
        /// </summary>
        /// <param name="h">Массив с позициями куспидов</param>
        private static void ReflectCusps(ref double[] h)
        {
            int i, j;

            // Opposite houses are 180° apart. Cusps 1-3 and 10-12 must be filled before this runs.
            for (j = 7; j <= 9; j++)
                h[j] = (Degree)h[j - 6] + 180;
            for (i = 4; i <= 6; i++)
                h[i] = (Degree)h[i + 6] + 180;
        }

        /// <summary>
        /// Вычисление зеркального отражения.
        /// </summary>
        /// <param name="val">Значение долготы, для которого вычисляется зеркальное отражение.</param>
        /// <param name="axis">Значение долготы оси для для зеркального отражения.</param>
        /// <returns>Значение долготы зеркально отраженной точки.</returns>
        private static double AxisMirror(Degree val, Degree axis)
        {
            double d = axis.Distance(val);
            return axis - d;
        }

        /// <summary>
        /// Равнодомная система с куспидами, расчитанными в асценденте и меридиане.
        /// </summary>
        /// <param name="lonAsc">Долгота асцендента</param>
        /// <param name="lonMC">Долгота меридиана</param>
        /// <param name="h">Массив с позициями куспидов</param>
        private static void EqualCuspsAscMC(Degree lonAsc, Degree lonMC, ref double[] h)
        {
            double d;

            h[1] = lonAsc;
            h[10] = lonMC;
            // d is the signed Asc-MC arc. Its sign sets the direction in which cusps are laid out.
            d = Degree.Distance(h[1], h[10]);
            h[11] = (Degree)h[10] + d / 3;
            h[12] = (Degree)h[10] + 2 * d / 3;
            // Replace d with the complementary arc of the half circle while keeping its sign. For
            // example, |d| = 120 gives 40° steps for houses 11-12 and 20° steps for houses 2-3.
            if (d > 0) d = 180 - d; else d = -(180 - Math.Abs(d));
            h[2] = (Degree)h[1] + d / 3;
            h[3] = (Degree)h[1] + 2 * d / 3;
            ReflectCusps(ref h);
        }

        /// <summary>
        /// Вычисление положения точки на эклиптике, которая одновременно является точкой пересечения эклиптики и горизонта,
        /// восходящей в данном географической точке для произвольного момента.        
        /// </summary>
        /// <param name="asc">Долгота восточной точки гори зонта (асцендента)</param>
        /// <param name="gLat">Географическая широта</param>
        /// <param name="eps">Наклон эклиптики</param>
        /// <returns>Точка пересечения эклиптики и горизонта</returns>
        public static Degree Asc2raMC(Degree asc, double gLat, double eps)
        {
            Degree ra = Ephem.RA(asc, 0, eps);
            double x = Degree.ToRadians(eps);
            // At high latitudes the Acos argument can fall outside [-1, 1] and yield NaN.
            return ra + Degree.ToDegrees
                (
                    Math.Acos
                    (
                        Math.Sin(ra.InRadians)
                        * Math.Tan(x)
                        * TanLat(gLat)
                    )
                ) - 180;
        }

        private static double TanLat(double gLat)
        {
            // At the equator, 0.0001° is used instead of 0. The tangent is then never exactly zero
            // there, and zero is the value Asc and CuspPlacidus take to mean "not supplied".
            return Math.Tan(Degree.ToRadians(gLat == 0 ? 0.0001 : gLat));
        }

        /// <summary>
        /// Значение положения точки на эклиптике, восходящей в данном географической широте
        /// для данного произвольного момента.
        /// </summary>
        /// <param name="raMC">Прямое восхождение меридиана</param>
        /// <param name="gLat">Географическая широта</param>
        /// <param name="sineps">Синус наклона эклиптики</param>
        /// <param name="coseps">Косинус наклона эклиптики</param>
        /// <param name="tangLat">Тангенс широты</param>
        /// <returns>Долгота абцендента в градусах</returns>
        private static Degree Asc(Degree raMC, double gLat, double sineps, double coseps, double tangLat=0)
        {
            double RA;
            // A zero tangLat means none was passed, so it is recomputed from gLat.
            if (tangLat == 0) tangLat = TanLat(gLat);
            RA = (raMC + 90).InRadians;

            return Degree.ToDegrees(Math.Atan2(Math.Sin(RA), Math.Cos(RA) * coseps - tangLat * sineps));
        }

        /// <summary>
        /// Вычисление долготы асцендента.
        /// </summary>
        /// <param name="dt">Момент времени</param>
        /// <param name="place">Географические координаты</param>
        /// <param name="eps">Наклон эклиптики</param>
        /// <returns>Долгота асцендента</returns>
        public static Degree? Asc(EDateTime dt, Location place, double eps)
        {
            double sineps = 0, coseps = 0;
            if (dt == null)
                return null;
            if (place == null)
                return null;

            // A zero obliquity means it should be taken from the date.
            if (eps == 0)
                eps = Ephem.Ecl(dt);
            double x = Degree.ToRadians(eps);
            sineps = Math.Sin(x);
            coseps = Math.Cos(x);
            Degree raMC = new Degree();
            // The local mean sidereal time, set in hours, serves as the right ascension of the
            // meridian.
            raMC.InHours = Ephem.LMST(dt.MJD, place.Lon);

            return Asc(raMC, place.Lat, sineps, coseps);
        }

        /// <summary>
        /// Вычисление куcпида по системе домов Плацидуса
        /// ниже или выше линии горизонта. Является решением трансцендентного уравнения
        /// </summary>
        /// <param name="raCusp">Прямое восхождение куспида</param>
        /// <param name="raMC">Прямое восхождение меридиана</param>
        /// <param name="f">Делитель полудуги</param>
        /// <param name="isNeg">Значение точки ниже или выше линии горизонта.</param>
        /// <param name="gLat">Широта точки</param>
        /// <param name="taneps">Тангенс наклона эклиптики</param>
        /// <param name="tangLat">Тангенс широты</param>
        /// <returns>Прямое восхождение куспида в градусах</returns>
        private static Degree CuspPlacidus(double raCusp, Degree raMC, double f, bool isNeg, double gLat,
            double taneps, double tangLat = 0)
        {
            double x = Degree.ToRadians((double)(raMC + raCusp));
            double y, k, d, g;
            bool done;

            if (tangLat == 0)
                tangLat = TanLat(gLat);
            // The 0.00005° tolerance is expressed in radians to match x and y.
            d = Degree.ToRadians(0.00005);
            k = isNeg ? 1 : -1;

            for (var i = 1; ; ++i)
            {
                g = k * Math.Sin(x) * taneps * tangLat;
                // Fold g back into [-1, 1] so that Math.Acos does not return NaN. For example, g =
                // 1.2 becomes 0.8 and g = -1.3 becomes -0.7.
                if (g > 1)
                    g = 2 - g;
                if (g < -1)
                    g = -2 - g;

                y = Math.Acos(g);
                if (y < 0)
                    y += Math.PI;
                y /= f;
                // Cusps below the horizon (isNeg) are measured from the lower meridian, so the
                // scaled semi-arc is taken from π instead of added directly.
                y = Degree.ToRadians((double)raMC) + (isNeg ? Math.PI - y : y);

                // Stop once successive estimates differ by under 0.00005° or after 100 passes. A
                // NaN estimate is discarded, so x keeps the last finite value.
                done = Math.Abs(x - y) < d || i > 100;
                if (!double.IsNaN(y))
                    x = y;
                if (done)
                    break;
            }
            // If no finite estimate was ever reached, the result is 0 rather than NaN.
            if (double.IsNaN(x))
                x = 0;
            return Degree.ToDegrees(x);
        }

        /// <summary>
        /// Вычисление домов системы Плацидус.
        /// </summary>
        /// <param name="raMC">Прямое восхождение меридиана</param>
        /// <param name="gLat">Географическая широта</param>
        /// <param name="sineps">Синус наклона эклиптики</param>
        /// <param name="coseps">Косинус наклона эклиптики</param>
        /// <param name="h">Массив куспидов домов</param>
        private static void HousePlacidus(Degree raMC, double gLat, double sineps, double coseps, ref double [] h)
        {
            double taneps, tangLat;
            int i;

            h[10] = RaToLon(raMC, coseps);
            tangLat = TanLat(gLat);
            h[1] = Asc(raMC, gLat, sineps, coseps, tangLat);
            // After this call Distance(h[1], h[10]) is never negative. It must run before
            // ReflectCusps so that h[7] mirrors the corrected ascendant.
            CheckAscMC(ref h);
            taneps = sineps / coseps;
            // f = 3 puts a cusp at a third of the semi-arc and f = 1.5 at two thirds. The raCusp
            // values are starting guesses.
            h[11] = CuspPlacidus(30, raMC, 3, false, gLat, taneps, tangLat);
            h[12] = CuspPlacidus(60, raMC, 1.5, false, gLat, taneps, tangLat);
            h[2] = CuspPlacidus(120, raMC, 1.5, true, gLat, taneps, tangLat);
            h[3] = CuspPlacidus(120, raMC, 3, true, gLat, taneps, tangLat);
            ReflectCusps(ref h);

            for (i = 2; i <= 12; i++)
            {
                if (i == 7) continue; 
                // h[4], h[7] and h[10] already hold ecliptic longitudes, because they came from
                // the MC, the ascendant or their reflections. Only the right ascensions of the
                // other cusps are converted.
                if (i != 4 && i != 10) h[i] = RaToLon(h[i], coseps);
            }
        }


        /// <summary>
        /// Вычисление домов системы Алькабитиуса
        /// </summary>
        /// <param name="raMC">Прямое восхождение меридиана</param>
        /// <param name="gLat">Географическая широта </param>
        /// <param name="sineps">Синус наклона эклиптики</param>
        /// <param name="coseps">Косинус наклона эклиптики</param>
        /// <param name="h">Массив с позициями куспидов</param>
        private static void HouseAlcabitius(Degree raMC, double gLat, double sineps, double coseps,ref double[] h)
        {
            Degree semiArcDiurnal, semiArcNocturnal;
            double asc;
            int i;

            h[10] = RaToLon(raMC, coseps);
            h[1] = Asc(raMC, gLat, sineps, coseps);
            CheckAscMC(ref h);
            asc = Math.Asin(sineps*Math.Sin(Degree.ToRadians(h[1])));
            // This is the diurnal semi-arc, acos(-tan φ · tan δ). It becomes NaN when the product
            // falls outside [-1, 1].
            semiArcDiurnal = Degree.ToDegrees(Math.Acos(-1 * TanLat(gLat) * Math.Tan(asc)));
            // The two semi-arcs sum to 180. For example, a diurnal arc of 100 gives a nocturnal
            // arc of 80, which puts h[11] at raMC+33.3 and h[9] at raMC-26.7.
            semiArcNocturnal = (Degree)180 - (double)semiArcDiurnal;
            h[7] = (Degree)h[1] + 180;
            h[8] = raMC - (double)(semiArcNocturnal * 2 / 3);
            h[9] = raMC - (double)(semiArcNocturnal / 3);
            h[11] = raMC + (double)(semiArcDiurnal / 3);
            h[12] = raMC + (double)(semiArcDiurnal * 2 / 3);

            // h[10] already holds a longitude, so only right ascensions 8, 9, 11 and 12 are
            // converted.
            for (i = 8; i <= 12; i++)
                if (i != 10) h[i] = RaToLon(h[i], coseps);
            // Houses 2-6 are the opposites of houses 8-12.
            for (i = 2; i <= 6; i++)
                h[i] = (Degree)h[i + 6] + 180;
        }

        /// <summary>
        /// Вычисление домов системы Порфирия
        /// </summary>
        /// <param name="raMC">Прямое восхождение меридиана</param>
        /// <param name="gLat">Географическая широта</param>
        /// <param name="sineps">Синус наклона эклиптики</param>
        /// <param name="coseps">Косинус наклона эклиптики</param>
        /// <param name="h">Массив с позициями куспидов.</param>
        private static void HousePorphyry(Degree raMC, double gLat, double sineps, double coseps, ref double[] h)
        {
            Degree lonAsc = Asc(raMC, gLat, sineps, coseps);
            Degree lonRaMC = RaToLon(raMC, coseps);
            EqualCuspsAscMC(lonAsc, lonRaMC, ref h);
        }

        /// <summary>
        /// Вычисление домов системы Морино.
        /// </summary>
        /// <param name="raMC">Прямое восхождение меридиана</param>
        /// <param name="sineps">Синус наклона эклиптики</param>
        /// <param name="coseps">Косинус наклона эклиптики</param>
        /// <param name="h">Массив с позициями куспидов</param>
        private static void HouseMorinus(Degree raMC, double sineps, double coseps, ref double [] h)
        {
            Degree d;

            h[10] = RaToLon(raMC, coseps);
            for (int i=11;i<=15;i++)
            {
                // For i = 11..15 the offsets are 390, 420, 90, 120 and 150. The first two equal 30
                // and 60 in the trigonometric functions, and i above 12 writes cusps 1-3.
                d = (Degree) (60 + 30 * (i > 12 ? i - 12 : i));
                h[ i > 12 ? i - 12 : i ] = Degree.ToDegrees(Math.Atan2(Math.Sin((raMC + (double)d).InRadians) * coseps, Math.Cos((raMC + (double)d).InRadians)));
            }
            ReflectCusps(ref h);
        }

        /// <summary>
        /// Вычисление домов системы Коха.
        /// </summary>
        /// <param name="raMC">Прямое восхождение меридиана</param>
        /// <param name="gLat">Географическая широта</param>
        /// <param name="sineps">Синус наклона эклиптики</param>
        /// <param name="coseps">Косинус наклона эклиптики</param>
        /// <param name="h">Массив с позициями куспидов</param>
        private static void HouseKoch(Degree raMC, double gLat, double sineps, double coseps, ref double[] h)
        {
            double tangLat = TanLat(gLat);
            // A third of the ascensional difference of the MC degree, asin(tan φ · tan δMC). The
            // cusps are the ascendants of the moments that trisect the MC degree's semi-arc.
            double ad3 = Degree.ToDegrees(Math.Asin(tangLat * Math.Tan(Math.Asin(Math.Sin(Degree.ToRadians(RaToLon(raMC, coseps))) * sineps)))) / 3;
            CuspsOnPoles(raMC, gLat, sineps, coseps, 60 + 2 * ad3, tangLat, 30 + ad3, tangLat, ref h);
        }

        /// <summary>
        /// Вычисление домов системы Региомонтана: деление экватора по 30° от меридиана,
        /// куспид — точка эклиптики на круге позиции с полюсом atan(tg φ · sin(30°·k)).
        /// </summary>
        /// <param name="raMC">Прямое восхождение меридиана</param>
        /// <param name="gLat">Географическая широта</param>
        /// <param name="sineps">Синус наклона эклиптики</param>
        /// <param name="coseps">Косинус наклона эклиптики</param>
        /// <param name="h">Массив с позициями куспидов</param>
        private static void HouseRegiomontanus(Degree raMC, double gLat, double sineps, double coseps, ref double[] h)
        {
            double tangLat = TanLat(gLat);
            // Poles of the circles 30° and 60° from the meridian: tan φ · sin 30° and tan φ · sin 60°.
            CuspsOnPoles(raMC, gLat, sineps, coseps, 60, tangLat * 0.5, 30, tangLat * Math.Sqrt(3) / 2, ref h);
        }

        /// <summary>
        /// Вычисление домов системы Кампануса: деление первого вертикала по 30°.
        /// </summary>
        /// <param name="raMC">Прямое восхождение меридиана</param>
        /// <param name="gLat">Географическая широта</param>
        /// <param name="sineps">Синус наклона эклиптики</param>
        /// <param name="coseps">Косинус наклона эклиптики</param>
        /// <param name="h">Массив с позициями куспидов</param>
        private static void HouseCampanus(Degree raMC, double gLat, double sineps, double coseps, ref double[] h)
        {
            double sinLat = Math.Sin(Degree.ToRadians(gLat)), cosLat = Math.Cos(Degree.ToRadians(gLat));
            // The circles through the prime vertical's points 30° and 60° from the meridian have
            // poles asin(sin φ · sin 30°) and asin(sin φ · sin 60°) and cut the equator at
            // atan(tg 60° / cos φ) and atan(tg 30° / cos φ) from the meridian.
            CuspsOnPoles(raMC, gLat, sineps, coseps,
                Degree.ToDegrees(Math.Atan(Math.Sqrt(3) / cosLat)), Math.Tan(Math.Asin(sinLat * 0.5)),
                Degree.ToDegrees(Math.Atan(1 / Math.Sqrt(3) / cosLat)), Math.Tan(Math.Asin(sinLat * Math.Sqrt(3) / 2)), ref h);
        }

        /// <summary>
        /// MC and Asc, and the cusps 11, 12, 2 and 3 as the ascendants of the equator points d1 and
        /// d2 from the meridian on circles of position whose poles have the tangents t1 and t2; the
        /// other cusps are their opposites.
        /// </summary>
        private static void CuspsOnPoles(Degree raMC, double gLat, double sineps, double coseps, double d1, double t1, double d2, double t2, ref double[] h)
        {
            h[10] = RaToLon(raMC, coseps);
            h[1] = Asc(raMC, gLat, sineps, coseps);
            CheckAscMC(ref h);
            h[11] = Asc(raMC - d1, gLat, sineps, coseps, t1);
            h[12] = Asc(raMC - d2, gLat, sineps, coseps, t2);
            h[2] = Asc(raMC + d2, gLat, sineps, coseps, t2);
            h[3] = Asc(raMC + d1, gLat, sineps, coseps, t1);
            ReflectCusps(ref h);
        }
        
        /// <summary>
        /// Вычисление куспида по системе домов Топоцентрика.
        /// </summary>
        /// <param name="tangLat">Тангенс широты точки</param>
        /// <param name="raCusp">Прямое восхождение куспида</param>
        /// <param name="raMC">Прямое восхождение меридиана</param>
        /// <param name="epsrad">Наклон эклиптики в радианах</param>
        /// <returns>Долгота в градусах</returns>
        private static Degree CuspTopocentric(double tangLat, Degree raCusp, Degree raMC, double epsrad)
        {
            double epsilon, d;
            raCusp = raMC + (double)raCusp;
            epsilon = raCusp.InRadians;

            d = Math.Atan2(tangLat, Math.Cos(epsilon));
            return Degree.ToDegrees(Math.Atan2(Math.Cos(d) * Math.Tan(epsilon), Math.Cos(d + epsrad))); 
        }

        private static void HouseTopocentric(Degree raMC, double gLat, double epsrad, double coseps, ref double[] h)
        {
            double tangLat=TanLat(gLat);

            h[10] = RaToLon(raMC, coseps);
            h[1] = CuspTopocentric(tangLat, 90, raMC, epsrad);
            // The tangent of the pole is scaled by 1, 1/1.5 and 1/3 for the cusps 0°, 30° and 60°
            // away from the MC side.
            h[2] = CuspTopocentric(tangLat / 1.5, 120, raMC, epsrad);
            h[12] = CuspTopocentric(tangLat / 1.5, 60, raMC, epsrad);
            // This adjusts only h[1]. h[2] and h[12] were computed before it.
            CheckAscMC(ref h);
            h[11] = CuspTopocentric(tangLat / 3, 30, raMC, epsrad);
            h[3] = CuspTopocentric(tangLat / 3, 150, raMC, epsrad);
            ReflectCusps(ref h);
        }

        /// <summary>
        /// Вычисление точки восхода индийского Солнца в эклиптических координатах.
        /// </summary>
        /// <param name="MJD">Модифицированная юлианская дата</param>
        /// <param name="gLat">Географическая широта</param>
        /// <param name="gLon">Географическая долгота</param>
        /// <param name="sunPos">Позиция Солнца</param>
        /// <returns>Эклиптические координаты восхода индийского Солнца в градусах</returns>
        private static Degree BrahmAsc(double MJD, double gLat, double gLon, Position sunPos)
        {
            bool vl = false, vm = false;
            bool vi;
            // Local midnight is found by converting longitude from degrees to days. For example,
            // 30° is 2 hours, or 0.0833 of a day, before floor(MJD).
            EDateTime dt = new EDateTime (Math.Floor(MJD) - gLon / 15/24),
                Riseday, 
                Setday, 
                moment, 
                periodStart,
                periodEnd;

            Riseday =Ephem.RiseSetTranOfBody(Body.Sun,RiseSetKind.Rise,dt,gLat,gLon,0,vl,vm);
            Setday = Ephem.RiseSetTranOfBody(Body.Sun, RiseSetKind.Set, dt, gLat, gLon, 0, vl, vm);
            // With no sunrise or sunset, as near the poles, the result is 0.
            if (Riseday == null ) return (Degree)0;
            if (Setday == null ) return (Degree)0;
            moment = new EDateTime(MJD);
            periodStart = Riseday;
            periodEnd = Setday;
            if (moment > Setday) 
            {
                periodStart = Setday;
                periodEnd = Ephem.RiseSetTranOfBody(Body.Sun, RiseSetKind.Rise, Setday, gLat, gLon, 0, vl, vm);
                vi = false;
            }
            else
            {
                vi = true;
                if (moment < Riseday) 
                {
                    periodStart = Ephem.RiseSetTranOfBody(Body.Sun, RiseSetKind.Set, new EDateTime(dt.MJD - 1), gLat, gLon, 0, vl, vm);
                    periodEnd = Riseday;
                    vi = false;
                }
            }
            if (periodStart == null) return (Degree)0;
            if (periodEnd == null) return (Degree)0;
            // Elapsed time maps linearly onto 180°, plus 180 at night. For example, halfway
            // through the day the result is the Sun's longitude plus 90.
            return sunPos.Lon + (vi ? 0 : 180) + 180 * (MJD - periodStart.MJD) / (periodEnd.MJD - periodStart.MJD);
        }
 
        /// <summary>
        /// Вычисление домов индийской системы Брахмагупты.
        /// </summary>
        /// <param name="MJD">Модифицированная юлианская дата</param>
        /// <param name="raMC">Прямое восхождение меридиана</param>
        /// <param name="gLat">Географическая широта</param>
        /// <param name="gLon">Географическая долгота</param>
        /// <param name="coseps">Косинус наклона эклиптики</param>
        /// <param name="sunPos">Положение Солнца</param>
        /// <param name="h">Массив с позициями куспидов.</param>
        private static void HouseBrahmagupta(double MJD, Degree raMC, double gLat, double gLon, double coseps, Position sunPos, ref double[] h)
        {
            h[1] = BrahmAsc(MJD, gLat, gLon, sunPos);
            EqualCuspsAscMC((Degree)h[1], RaToLon(raMC, coseps), ref h);
        }

        private static void HouseMedical(double MJD, double gLat, double gLon, Position sunPos, ref double[] h)
        {
            h[1] = BrahmAsc(MJD, gLat, gLon, sunPos);
            HouseEqual(h[1],ref h);
        }

        /// <summary>
        /// Вычисление домов "Волновой" системы. 
        /// </summary>
        /// <param name="h">Массив с позициями куспидов.</param>
        private static void HouseWave(ref double[] h)
        {
            // h[14] must already hold the true ascendant, which is why CalcHouses calls
            // CalcTrueAsc first.
            h[1] = (Degree)h[14] - 9.5941667;
            h[2] = (Degree)h[14] + 9.5941667;
            h[10] = (Degree)h[14] + 56.4427778 - 180;
            h[11] = (Degree)h[14] - 56.4427778;
            h[3] = (Degree)h[14] + 30;
            h[12] = (Degree)h[14] - 30;
            ReflectCusps(ref h);
        }

        /// <summary>
        /// Проверка Асцендента и Меридиана.
        /// </summary>
        /// <param name="h">Массив с позициями куспидов.</param>
        /// <returns>Результат проверки</returns>
        private static bool CheckAscMC(ref double[] h)
        {
            bool res;

            res = Degree.Distance(h[1], h[10]) < 0;
            if (res) h[1] = (Degree)h[1] + 180;
            return res;
        }

        /// <summary>
        /// Проверка на полярную географическую широту
        /// </summary>
        /// <param name="gLat">Географическая широта</param>
        /// <param name="sterr">Сообщение</param>
        private static bool CheckPolar(double gLat, ref string sterr)
        {
            // A latitude exactly equal to POLAR_LAT is also rejected.
            bool chk = (Math.Abs(gLat) < POLAR_LAT);

            if (!chk) sterr = "hsPolarNotSupported";

            return chk;
        }

        /// <summary>
        /// Вычисление массива куспидов для всех 15 домов с использованием заданной системой домов hsys
        /// на основе данных.
        /// </summary>
        /// <param name="MJD">Модифицированная юлианская дата</param>
        /// <param name="raMCd">Прямое восхождение меридиана</param>
        /// <param name="eps">Наклон эклиптики</param>
        /// <param name="gLat">Географическая широта</param>
        /// <param name="gLon">Географическая долгота</param>
        /// <param name="hsys">Код системы домов</param>
        /// <param name="planetPos">Положение планеты</param>
        /// <param name="h">Равнодомный массив последовательных куспидов (15-1вый - не обязательный)</param>
        /// <param name="sterr">Сообщения об ошибках</param>
        public static bool CalcHouses(double MJD, double? raMCd, double eps, double gLat, double gLon, byte hsys, Position planetPos, ref double [] h, out string sterr)
        {
            double sineps, coseps, epsrad;
            Degree RAMC;//меридиан
            HS res;
            Degree raVertex;
            Degree coLat;
            double argument;
            int j;
            bool rb;

            epsrad = Degree.ToRadians(eps);
            if (raMCd.HasValue)
                RAMC = (Degree)raMCd.Value;
            else
            {
                RAMC = new Degree();
                RAMC.InHours = Ephem.LMST(MJD, gLon);
            }
            rb = true;
            sterr = "";
            sineps = Math.Sin(epsrad);
            coseps = Math.Cos(epsrad);
            try
            {
                // h[0] is the east point, the longitude of right ascension RAMC + 90.
                h[0] = RaToLon(RAMC + 90, coseps);
                h[15] = RaToLon(RAMC, coseps);
                raVertex = new Degree();
                // Adding 12 hours of right ascension is 180°, so the vertex is the ascendant taken
                // at the opposite meridian.
                raVertex.InHours = RAMC.InHours + 12;
                // Colatitude is 90 - gLat in the north and -90 - gLat otherwise. For example, 50
                // gives 40, -50 gives -40, and exactly 0 gives -90.
                coLat = new Degree(gLat > 0 ? 90 - gLat : -90 - gLat, true);
                if (LatitudeGeocentric)
                    coLat = new Degree(gLat > 0 ? 90 - GeocentricLat(gLat) : -90 - GeocentricLat(gLat), true);
                h[13] = Asc(raVertex, (double)coLat, sineps, coseps);
                // The vertex is flipped by 180° whenever Distance to the MC is positive. This puts
                // it on the opposite side of the MC from the ascendant.
                if (Degree.Distance(h[13], h[15]) > 0)
                    h[13] = (Degree)h[13] + 180;
                // The anti-vertex is taken here, after the vertex orientation check and before any
                // house system runs.
                argument = h[13] + 180;
                res = (HS)hsys;
                switch (res)
                {
                    case HS.Placidus:
                        // Reassigning gLat here also changes the latitude used for h[16] and h[17]
                        // after the switch.
                        if (LatitudeGeocentric)
                            gLat = GeocentricLat(gLat);
                        HousePlacidus(RAMC, gLat, sineps, coseps, ref h);
                        h[14] = h[1];
                        break;
                    case HS.Koch:
                        if (LatitudeGeocentric)
                            gLat = GeocentricLat(gLat);
                        HouseKoch(RAMC, gLat, sineps, coseps, ref h);
                        h[14] = h[1];
                        break;
                    case HS.EqAsc:
                        CalcTrueAsc(ref h, RAMC, gLat, sineps, coseps);
                        h[10] = h[15];
                        h[1] = h[14];
                        HouseEqual((Degree)h[1], (Degree)h[10], ref h);
                        break;
                    case HS.EqMC:
                        h[10] = h[15];
                        // In this system the ascendant is the MC plus 90 before the cusps are laid
                        // out.
                        h[1] = h[10] + 90;
                        EqualCuspsAscMC((Degree)h[1], (Degree)h[10], ref h);
                        CalcTrueAsc(ref h, RAMC, gLat, sineps, coseps);
                        break;
                    case HS.SignHouse:
                        CalcTrueAsc(ref h, RAMC, gLat, sineps, coseps);
                        // This case reads h[19], which nothing here writes, so the caller must
                        // supply it and h needs at least 20 entries. For example, h[14] = 47 and
                        // h[19] = 5 give floor(52/30)*30 - 5 = 25.
                        Degree signCusp = (Degree)(Math.Floor((h[14] + h[19]) / 30) * 30 - h[19]);
                        HouseEqual(signCusp, signCusp - 90, ref h);
                        break;
                    case HS.Porphyry:
                        if (LatitudeGeocentric)
                            gLat = GeocentricLat(gLat);
                        HousePorphyry(RAMC, gLat, sineps, coseps, ref h);
                        h[14] = h[1];
                        break;
                    case HS.Meridian:
                        // The cusps are equal 30° steps in right ascension from RAMC + 90, each
                        // then converted to longitude.
                        HouseEqual((RAMC + 90), ref h);
                        j = 1;
                        while (j <= 12)
                        {
                            h[j] = RaToLon(h[j], coseps);
                            j++;
                        }
                        CalcTrueAsc(ref h, RAMC, gLat, sineps, coseps);
                        break;
                    case HS.Regiomontanus:
                        if (LatitudeGeocentric)
                            gLat = GeocentricLat(gLat);
                        HouseRegiomontanus(RAMC, gLat, sineps, coseps, ref h);
                        h[14] = h[1];
                        break;
                    case HS.Campanus:
                        if (LatitudeGeocentric)
                            gLat = GeocentricLat(gLat);
                        HouseCampanus(RAMC, gLat, sineps, coseps, ref h);
                        h[14] = h[1];
                        break;
                    case HS.Morinus:
                        HouseMorinus(RAMC, sineps, coseps, ref h);
                        CalcTrueAsc(ref h, RAMC, gLat, sineps, coseps);
                        break;
                    case HS.EarthWitte:
                        HouseEqual((Degree)180, ref h);
                        CalcTrueAsc(ref h, RAMC, gLat, sineps, coseps);
                        break;
                    case HS.MoonWitte:
                        // planetPos is used without a null check in this case. A null value
                        // throws, and the catch block turns that into false with the exception
                        // message.
                        HouseEqual((planetPos.Lon + 90), ref h);
                        CalcTrueAsc(ref h, RAMC, gLat, sineps, coseps);
                        break;
                    case HS.SunWitte:
                        HouseEqual((planetPos.Lon - 90), ref h);
                        CalcTrueAsc(ref h, RAMC, gLat, sineps, coseps);
                        break;
                    case HS.Draconic:
                    case HS.EqSun:
                        // Only the Draconic and EqSun cases report a null planetPos as an
                        // unsupported system.
                        if (planetPos == null)
                        {
                            rb = false;
                            sterr = ("House system is not supported yet.");
                        }
                        else
                        {
                            HouseEqual((Degree)planetPos.Lon, ref h);
                            CalcTrueAsc(ref h, RAMC, gLat, sineps, coseps);
                        }
                        break;
                    case HS.Topocentric:
                        if (LatitudeGeocentric)
                            gLat = GeocentricLat(gLat);
                        HouseTopocentric(RAMC, gLat, epsrad, coseps, ref h);
                        h[14] = h[1];
                        break;
                    case HS.Alchabitius:
                        if (LatitudeGeocentric)
                            gLat = GeocentricLat(gLat);
                        HouseAlcabitius(RAMC, gLat, sineps, coseps, ref h);
                        h[14] = h[1];
                        break;
                    case HS.Brahmagupta:
                        // When the polar check fails, the cusps keep whatever the array already
                        // held, but h[14] is still recalculated below.
                        rb = CheckPolar(gLat, ref sterr);
                        if (rb)
                            HouseBrahmagupta(MJD, RAMC, gLat, gLon, coseps, planetPos, ref h);
                        CalcTrueAsc(ref h, RAMC, gLat, sineps, coseps);
                        break;
                    case HS.Medical:
                        rb = CheckPolar(gLat, ref sterr);
                        if (rb)
                            HouseMedical(MJD,gLat, gLon, planetPos,ref h);
                        CalcTrueAsc(ref h, RAMC, gLat, sineps, coseps);
                        break;
                    case HS.WaveSystem:
                        CalcTrueAsc(ref h, RAMC, gLat, sineps, coseps);
                        HouseWave(ref h);
                        break;
                    case HS.EqEastPoint:
                        HouseEqual((Degree)h[0], ref h);
                        CalcTrueAsc(ref h, RAMC, gLat, sineps, coseps);
                        break;
                    case HS.EqAntiVertex:
                        // This case runs only when the vertex longitude is not negative.
                        rb = h[13] >= 0;
                        if (rb)
                            HouseEqual((Degree)argument, ref h);
                        CalcTrueAsc(ref h, RAMC, gLat, sineps, coseps);
                        break;
                    default:
                        rb = false;
                        sterr = ("House system is not supported yet.");
                        break;
                }

                // h[16] is an ascendant taken at the colatitude, using the same sign rule as
                // coLat.
                if (gLat < 0)
                    h[16] = Asc(RAMC, -90 - gLat, sineps, coseps);
                else
                    h[16] = Asc(RAMC, 90 - gLat, sineps, coseps);
                h[17] = Asc(RAMC - 180, gLat, sineps, coseps);
            }
            catch (Exception ex)
            {
                // Any exception ends in false with its message. h may then be partly filled.
                rb = false;
                sterr = (ex.Message);
            }

            return rb;
        }

        /// <summary>
        /// Only this method's own copy of gLat is converted. The caller's latitude is left
        /// unchanged.
        /// </summary>
        private static void CalcTrueAsc(ref double[] h, Degree raMC, double gLat, double sineps, double coseps)
        {
            if (LatitudeGeocentric)
                gLat = GeocentricLat(gLat);
            h[14] = Asc(raMC, gLat, sineps, coseps);
            // This uses the same orientation rule as CheckAscMC, measured against the MC longitude
            // in h[15].
            if (Degree.Distance(h[14], h[15])<0)
                h[14] = (Degree)h[14] + 180;                             
        }

        /// <summary>
        /// Вычисление массива куспидов для всех 15 домов с использованием заданной системой домов hsys
        /// на основе данных    
        /// </summary>
        /// <param name="dt">Момент для которого вычисляются дома</param>
        /// <param name="raMC">Прямое восхождение меридиана</param>
        /// <param name="eps">Наклон эклиптики</param>
        /// <param name="place">Географическая точка для которой вычисляются дома</param>
        /// <param name="hsys">Код системы расчета домов</param>
        /// <param name="planet">Положение планеты</param>
        /// <param name="h">Равнодомный массив последовательных куспидов (15-1вый - не обязательный)</param>
        /// <param name="sterr">Сообщения об ошибках</param>
        public static bool CalcHouses(EDateTime dt, double? raMC, double eps, Location place, HS hsys,Position planet,ref double[] h, out string sterr)
        {
            sterr = "";
            // dt and place are dereferenced outside any try block, so a null value throws to the
            // caller instead of returning false.
            return CalcHouses(dt.MJD, raMC, eps, place.Lat, place.Lon, (byte)hsys,planet,ref h, out sterr);
        }

    }
}
