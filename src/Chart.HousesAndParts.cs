/*
 * Works out the house-related parts of a chart: which bodies belong to a house, the nearest body
 * on one side of a planet, strength curves by degree within a sign or house, the Fortune, Spirit
 * and Sickness parts, and the house cusps with their daily speeds. CalcHouses stores the cusps and
 * angle points in Pl and sets HouseSys. BodiesRelatedToHouse and CalcParts do nothing useful while
 * HouseSys is None, so CalcHouses has to run before them. All methods share Pl, HouseSys and the
 * Config.My switches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static System.Math;

namespace Garvevia
{
    public partial class Chart
    {
        /// <summary>
        /// Collects the bodies from each enabled source into one set, and each source needs both
        /// its argument and its Config.My switch. Content passes zHouse + 1 to BodiesInHouse while
        /// the other sources get zHouse unchanged. With no house system the result is an empty set,
        /// never null.
        /// </summary>
        public BodySet BodiesRelatedToHouse(int zHouse, bool ruler = true, bool coRuler = true, bool content = true, bool natural = true)
        {
            BodySet rulers = null, b = new BodySet();

            if (HouseSys == HS.None)
                return b;
            if (ruler && Config.My.HObjRulers)
                b.UnionWith(Lords(zHouse));
            if (coRuler && Config.My.HObjCoRulers)
                b.UnionWith(CoLords(zHouse));
            if (content && Config.My.HObjContent) // objects in the requested house
                b.UnionWith(BodiesInHouse(zHouse + 1, Config.My.ObjectsInHouse));
            if (natural && Config.My.HObjNatural)
            {
                // Natural rulers come from the sign rulers or from HNaturalSign. A null
                // HNaturalSign gives null here, and that source then adds nothing.
                rulers = Config.My.HNUseSignRulers ? Config.My.Rulers.GetRulers(zHouse) : Config.My.HNaturalSign?.GetRulers(zHouse);
                if (rulers != null)
                    b.UnionWith(rulers);
            }

            return b;
        }

        /// <summary>
        /// Finds the body in range closest in longitude to planet on the side chosen by the sign of
        /// direction. A distance of exactly 0, which includes planet itself, never qualifies. If
        /// nothing qualifies, the result is Body.None.
        /// </summary>
        public Body Doryphory(IEnumerable<Body> range, int direction = -1, Body planet = Body.Sun)
        {
            var signifisearcher = Body.None;
            // The start value of 360 is larger than any distance, so the first qualifying body
            // always replaces it.
            double doryphDistance = 360.0, distance;
            Degree ln = Coor(planet).Lon;

            foreach (var pl in range)
            {
                distance = ln.Distance(Coor(pl).Lon);
                if ((distance < 0 && direction < 0 || distance > 0 && direction > 0)
                    && Abs(distance) < Abs(doryphDistance))
                {
                    doryphDistance = distance;
                    signifisearcher = pl;
                }
            }
            return signifisearcher;
        }

        /// <summary>
        /// A parabola on the degree within the sign that peaks at 1 at 11.46°, with a steeper side
        /// before the peak. Example: 0° gives 1 − 0.00761·11.46² ≈ 0.0006, and 30° gives 1 −
        /// 0.0029·18.54² ≈ 0.003.
        /// </summary>
        public static double PowerInSign(Degree lon)
        {
            double lonInSign = lon.DegreesInSign;
            return lonInSign <= 11.46 ? -0.00761 * Misc.Sqr(lonInSign - 11.46) + 1 : -0.0029 * Misc.Sqr(lonInSign - 11.46) + 1;
        }
        /// <summary>
        /// A body with no coordinates is treated as 0° longitude.
        /// </summary>
        public double PowerInSign(Body pl) => PowerInSign(Coor(pl)?.Lon ?? (Degree)0);

        /// <summary>
        /// The inverse curve on the degree within the house: it is 0 at 18.54° and rises towards
        /// both edges, more steeply above 18.54°. Example: 30° gives 0.00761·11.46² ≈ 0.999, and 0°
        /// gives 0.0029·18.54² ≈ 0.997. A null position returns 0.
        /// </summary>
        public static double PowerInHouse(Degree? hLon)
        {
            double houseLon;
            if (hLon is Degree)
                houseLon = ((Degree)hLon).DegreesInSign;
            else
                return 0;
            return (houseLon > 18.54 ? 1-(-0.00761 * Misc.Sqr(houseLon - 18.54) + 1) : 1-(-0.0029 * Misc.Sqr(houseLon - 18.54) + 1));
        }
        public double PowerInHouse(Body pl) => PowerInHouse(Coor(pl)?.HouseLon ?? (Degree)0);

        /// <summary>
        /// Integer degrees within the sign divided into thirds. Example: 45° gives 15 / 10 + 1 = 2.
        /// </summary>
        private static int Decan(Degree lon) => lon.Degrees % 30 / 10 + 1;     // [1..3]
        private void CalcRefRulers(Chart refChart, Location natalPlace, Location localPlace)
        {
        }
        /// <summary>
        /// Every part uses the ascendant, so nothing is computed without a house system. The
        /// longitudes and the speeds are combined with the same signs, so each part's speed matches
        /// its formula.
        /// </summary>
        public void CalcParts()
        {
            if (HouseSys == HS.None)
                return;
            // With no Sun in Pl, the chart counts as diurnal. That default also chooses the
            // Sickness formula.
            bool isAfternoon = true;
            if (Pl.ContainsKey(Body.Sun))
            {
                isAfternoon = Diurnal;
                if (Pl.ContainsKey(Body.Moon))
                {
                    if (isAfternoon)
                    {
                        Pl[Body.PartFortune] = new Position((double)(Pl[Body.Asc].Lon - (double)Pl[Body.Moon].Lon + (double)Pl[Body.Sun].Lon), 0, 0,
                            Pl[Body.Asc].SpeedLon - Pl[Body.Moon].SpeedLon + Pl[Body.Sun].SpeedLon);
                        Pl[Body.PartSpirit] = new Position((double)(Pl[Body.Asc].Lon - (double)Pl[Body.Sun].Lon + (double)Pl[Body.Moon].Lon), 0, 0,
                            Pl[Body.Asc].SpeedLon - Pl[Body.Sun].SpeedLon + Pl[Body.Moon].SpeedLon);
                    }
                    else
                    {
                        Pl[Body.PartFortune] = new Position((double)(Pl[Body.Asc].Lon + (double)Pl[Body.Moon].Lon - (double)Pl[Body.Sun].Lon), 0, 0,
                            Pl[Body.Asc].SpeedLon + Pl[Body.Moon].SpeedLon - Pl[Body.Sun].SpeedLon);
                        Pl[Body.PartSpirit] = new Position((double)(Pl[Body.Asc].Lon + (double)Pl[Body.Sun].Lon - (double)Pl[Body.Moon].Lon), 0, 0,
                            Pl[Body.Asc].SpeedLon + Pl[Body.Sun].SpeedLon - Pl[Body.Moon].SpeedLon);
                    }
                }
            }
            // Sickness needs only Mars and Saturn, so it is still computed when Fortune and Spirit
            // were skipped for lack of Sun or Moon.
            if (Pl.ContainsKey(Body.Mars) && Pl.ContainsKey(Body.Saturn))
                Pl[Body.PartSickness] = isAfternoon ?
                    new Position((double)(Pl[Body.Asc].Lon - (double)Pl[Body.Mars].Lon + (double)Pl[Body.Saturn].Lon), 0, 0,
                        Pl[Body.Asc].SpeedLon - Pl[Body.Mars].SpeedLon + Pl[Body.Saturn].SpeedLon) :
                    new Position((double)(Pl[Body.Asc].Lon + (double)Pl[Body.Mars].Lon - (double)Pl[Body.Saturn].Lon), 0, 0,
                        Pl[Body.Asc].SpeedLon + Pl[Body.Mars].SpeedLon - Pl[Body.Saturn].SpeedLon);
        }

        /// <summary>
        /// Some systems base their cusps on a body's position, so that body is computed first if Pl
        /// does not have it yet.
        /// </summary>
        public void CalcHouses(HS hsys, double? raMC = null, bool calcSpeed = true)
        {
            Position asc = null;
            Body body2calc = Body.None;
            switch (hsys)
            {
                case HS.SunWitte:
                case HS.Brahmagupta:
                case HS.Medical:
                case HS.EqSun:
                    body2calc = Body.Sun;
                    break;
                case HS.MoonWitte:
                    body2calc = Body.Moon;
                    break;
                case HS.Draconic:
                    body2calc = Body.TrueNode;
                    break;
            }
            if (body2calc != Body.None)
            {
                asc = Pl[body2calc];
                if (asc == null)
                {
                    CalcPlanets(new Body[] { body2calc });
                    asc = Pl[body2calc];
                }
            }

            // The engine fills 20 slots. Slot 19 is input as well as output: it carries the zodiac
            // offset for a non-tropical SignHouse.
            double[] houses = new double[20];
            string msg;
            if (hsys == HS.SignHouse && !Config.My.TropicalSignHouse)
                houses[19] = ZodOffset;
            else
                houses[19] = 0;
            engine.Houses.LatitudeGeocentric = Config.My.LatitudeCorr;

            if (hsys != HS.None)
            {
                // An obliquity of 0 is taken to mean it has not been computed yet.
                if (Eps == 0)
                    CalcEpsDelta();
                if (engine.Houses.CalcHouses(ChartDT, raMC, Eps, Place, hsys, asc, ref houses, out msg))
                {
                    double[] h0 = new double[20];
                    h0[19] = houses[19];
                    // Speeds come from a second run 0.00005 days later. Each speed is (later −
                    // now) / dJD, in degrees per day.
                    double dJD = 0.00005;
                    bool success = false;
                    if (calcSpeed)
                    {
                        double? raMC2 = raMC;
                        EDateTime dt = new EDateTime(ChartDT);
                        dt.MJD += dJD;
                        // A fixed RAMC has to move with the local sidereal time over the same
                        // step, or the second run would give zero speed for the angles.
                        if (raMC.HasValue)
                        {
                            Degree delta = default(Degree);
                            delta.InHours = engine.Ephem.LMST(dt, Place.Lon) - engine.Ephem.LMST(ChartDT, Place.Lon);
                            raMC2 = (double?)((Degree?)raMC + (double)delta);
                        }
                        success = engine.Houses.CalcHouses(dt, raMC2, Eps, Place, hsys, asc, ref h0, out msg);
                    }

                    // Cusp h goes to Body.Asc + h − 1, which relies on the cusp bodies following
                    // Asc in enum order. If the second run failed, every speed is 0.
                    for (int h = 1; h <= NumberOfHouses; h++)
                        Pl[Body.Asc + h - 1] = new Position(houses[h], 0, 0, success ? (h0[h] - houses[h]) / dJD : 0);
                    Pl[Body.EastPoint] = new Position(houses[0], 0, 0, success ? (h0[0] - houses[0]) / dJD : 0);
                    // A negative Vertex means the engine found none, so any old Vertex is removed
                    // instead of kept.
                    if (houses[13] < 0)
                        Pl.Remove(Body.Vertex);
                    else
                        Pl[Body.Vertex] = new Position(houses[13], 0, 0, success && h0[13] >= 0 ? (h0[13] - houses[13]) / dJD : 0);
                    Pl[Body.TrueAsc] = new Position(houses[14], 0, 0, success ? (h0[14] - houses[14]) / dJD : 0);
                    Pl[Body.TrueMC] = new Position(houses[15], 0, 0, success ? (h0[15] - houses[15]) / dJD : 0);
                    // TrueDsc and TrueIC are the opposite points of TrueAsc and TrueMC, so
                    // they reuse the same speeds.
                    Pl[Body.TrueDsc] = new Position(houses[14] + 180, 0, 0, success ? (h0[14] - houses[14]) / dJD : 0);
                    Pl[Body.TrueIC] = new Position(houses[15] + 180, 0, 0, success ? (h0[15] - houses[15]) / dJD : 0);
                    Pl[Body.CoAsc] = new Position(houses[16], 0, 0, success ? (h0[16] - houses[16]) / dJD : 0);
                    Pl[Body.PolarAsc] = new Position(houses[17], 0, 0, success ? (h0[17] - houses[17]) / dJD : 0);
                    HouseSys = hsys;
                }
                else
                {
                    // The error is shown only when calcSpeed is true. Callers that pass false get
                    // a silent failure.
                    if (!string.IsNullOrEmpty(msg) && calcSpeed)
                        Misc.ErrorMessage(string.Format("{0} {1} {2}", Str.GetResourceString("House system"),
                            EnumItem<HS>.GetEnumDescription(hsys), Str.GetResourceString(msg)));
                    HouseSys = HS.None;
                }
            }

            // Once HouseSys is None, every house-related body is removed, so no stale cusps or
            // angles stay in Pl. The house positions are then recalculated against whatever cusps
            // remain.
            if (HouseSys == HS.None)
            {
                var bodies = BodyGroup.HouseRelated.Intersect(Pl.Keys);
                if (!bodies.Any())
                    return;
                foreach (Body planet in bodies)
                    Pl.Remove(planet);
            }
            Pl.RecalcHousePos();
        }

        /// <summary>
        /// Recomputes with the current house system and with speeds.
        /// </summary>
        public void CalcHouses()
        {
            CalcHouses(HouseSys);
        }
    }
}
