/*
 * Keeps a lazily filled map from each body to its position: the indexer returns a stored entry or,
 * on a miss, works out the position by the body's category and usually stores it, null included. A
 * sorted list of house cusps keyed by longitude is built on demand and shared by InHouse and
 * RecalcHousePos to turn an ecliptic longitude into a house longitude, where each house spans 360
 * divided by the number of houses. Longitude does the reverse, placing a house longitude between
 * two cusps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvevia.engine;

namespace Garvevia
{
    public partial class Chart
    {
        public partial class Coords : Dictionary<Body, Position>
        {
            // Calculate plans if it's required
            // and return coords
            public new Position this[Body key]
            {
                get
                {
                    // A stored entry, even a stored null, is returned at once; an apparent set
                    // never computes on a miss.
                    Position v;
                    if (TryGetValue(key, out v)) return v;
                    if (_isApparent) return null;

                    bool symbolic = ChartTypeGroup.SymbolicCharts.Contains(chart.Type);
                    if (!symbolic && BodyGroup.EphemBodies.Contains(key))
                    {
                        Position pos = new Position();
                        // The chart's location is set on Ephem before each body calculation.
                        Ephem.SetTopoLocation(chart);
                        if (Ephem.CalcBody(chart.ChartDT, chart._deltaT, key, ref pos, true, Config.My.SpeedDef[key].Stat, false, 0))
                        {
                            if (_houselist != null)
                                pos.HouseLon = InHouse(pos.Lon);
                        }
                        else
                            pos = null;
                        // A failed calculation is stored as null, so later reads do not repeat it.
                        base[key] = pos;
                        return pos;
                    }

                    // Sign positions come straight from CalcSign and are not stored here.
                    if (BodyGroup.Signs.Contains(key))
                        return CalcSign(key);

                    if (!symbolic || chart.Type == ChartType.Composit || chart.Type == ChartType.Coalescent)
                    {
                        Position dc = chart.CalculatedPoint(key, true);
                        if (_houselist != null && dc != null)
                            dc.HouseLon = InHouse(dc.Lon);
                        base[key] = dc;
                        return dc;
                    }

                    if (BodyGroup.Parts.Contains(key))
                    {
                        if (key == Body.MPSM)
                            chart.CalcMPSM();
                        else
                            chart.CalcParts();
                        // CalcMPSM and CalcParts are expected to fill this map; a part still
                        // missing yields null without being stored.
                        return TryGetValue(key, out v) ? v : null;
                    }

                    // Anything else is stored as null, so later reads hit the stored entry.
                    base[key] = null;
                    return null;
                }
                set { base[key] = value; }
            }

            public void CreateHouseList()
            {
                // No cusp list is kept without a house system, with harmonic cusps, or when the
                // chart holds no house bodies.
                if (chart.HouseSys == HS.None || HarmCusps || !chart.Pl.Keys.Intersect(BodyGroup.Houses).Any())
                {
                    _houselist = null;
                    return;
                }

                _houselist = new SortedList<Degree, Body>();
                foreach (Body house in BodyGroup.Houses)
                {
                    Position pos = _isApparent ? chart.CoorInSys(_sys, house, false) : chart.Pl[house];
                    // A missing cusp stops the loop, and the partial list is then dropped by the
                    // count check below; two cusps at the same longitude would make Add throw.
                    if (pos == null || _houselist == null) break;
                    _houselist.Add(pos.Lon, house);
                }

                if (_houselist?.Count < chart.NumberOfHouses)
                    _houselist = null;
            }

            // Only for houses
            private Degree? InHousePrim(Degree lon)
            {
                if (_houselist == null)
                    CreateHouseList();

                if ((_houselist?.Count ?? 0) < chart.NumberOfHouses || HarmCusps)
                    return null;

                IList<Degree> cusps = _houselist.Keys;
                // A negative result is taken as the complement of the insertion index, giving the
                // first cusp above lon.
                int nextI = Misc.BinarySearch(cusps, lon);

                if (nextI < 0)
                    nextI = ~nextI;

                // Past the last cusp, the next cusp wraps to the first.
                if (nextI >= cusps.Count) // If it's bigger than array
                    nextI = 0;

                int currI = nextI == 0 ? cusps.Count - 1 : nextI - 1;
                Degree nextHouseLon = cusps[nextI];
                Degree currHouseLon = cusps[currI];
                Body house = _houselist[currHouseLon];

                double sub = (double)(nextHouseLon - (double)currHouseLon);
                // For 12 houses, with body 19 as the current cusp at 60°, the next cusp at 90° and
                // lon 75°, this gives (2 + 15/30) × 30 = 75.
                return (new Degree((int)house - 17) + (double)((lon - (double)currHouseLon)/sub))*(360.0/chart.NumberOfHouses);
            }

            public Degree? InHouse(Degree lon)
            {
                return InHousePrim(lon);
            }

            // Recalculates house position of @body
            public void RecalcHousePos(Body body)
            {
                Position pos = this[body];

                if(pos == null) return;
    
                // Cusp bodies 17 to 28 sit exactly on their house boundary.
                if ((int)body >= 17 && (int)body <= 28)
                    pos.HouseLon = new Degree(((int)body - 17) * (360.0 / chart.NumberOfHouses));
                else
                    pos.HouseLon = InHouse(pos.Lon);
            }

            //
            // Recalculates house position of all already existing bodies
            public void RecalcHousePos(bool recalc = true)
            {
                // The keys are copied first because reading through the indexer can add entries,
                // which would break the enumeration.
                foreach (var body in Keys.Union(BodyGroup.Signs).ToList()) RecalcHousePos(body);
            }

            //
            // Longitude must be calculated with houseLon, so it must get degrees between two cusps
            //
            public Degree Longitude(Degree houseLon, Degree hbeg, Degree hend)
            {
                var d = (double)(hend - (double)hbeg);
                double si = houseLon.DegreesInSign;
                // The degree within the 30° house is scaled to the cusp span: 15° between cusps at
                // 100° and 140° gives 100 + 15 × 40 / 30 = 120.
                var lon = hbeg + si*d/30;
                return new Degree((double)lon);
            }
            // This method strives to calculate longitude. It's important to understand that
            // this method doesn't calculate longitude well always - "best effort" methodology.
            public Degree Longitude(Degree houseLon)
            {
                if (chart.HouseSys == HS.None)
                    return default(Degree);

                Degree hbeg;
                Degree hend;

                // The sign number is taken as a 1-based house, so house 1 begins at Asc.
                int house = houseLon.ZodiacSign;
                //
                // `house' is the number of the current house.
                hbeg = this[(Body)((int)Body.Asc + house - 1)].Lon;

                // The last house closes at the Asc cusp; without Asc no longitude is returned.
                if (house != chart.NumberOfHouses)
                    hend = this[(Body)((int)Body.Asc + house)].Lon;
                else if (this[Body.Asc] != null)
                    hend = this[Body.Asc].Lon;
                else
                    return default(Degree);

                return Longitude(houseLon, hbeg, hend);
            }
        }
    }
}
