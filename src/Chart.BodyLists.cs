/*
 * Builds data about a chart's bodies for display: position rows for report bodies, fixed stars and
 * pairwise midpoints, a text block of astronomical values, house rulers and co-rulers, and the
 * bodies found in a given house or sign. The report set Objs.Report together with Enabled decides
 * which bodies appear. Config.My supplies the default coordinate system, the default ruler table
 * and the co-ruler thresholds. An optional second chart lets rows also carry the house each point
 * falls in within that other chart's houses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Garvevia.engine;

namespace Garvevia
{
    /// <summary>Натальная карта</summary>
    public partial class Chart : ChartInfo
    {
        /// <summary>Заселение планет в домах</summary>
        public Nullable<Degree> InHouse2(Body body, Chart chart2)
        {
            // Gives null when there is no second chart, when the body has no coordinates, or when
            // the second chart has no house system.
            if (chart2 == null) return null;

            SysCoord sys;

            // The Houses setting cannot supply a longitude to place in houses, so ecliptic
            // coordinates are used in its place.
            if (Config.My.SysCoor == SysCoord.Houses)
                sys = SysCoord.Ecliptic;
            else
                sys = Config.My.SysCoor;

            Position coor = CoorInSys(sys, body, false);

            if (coor == null) return null;

            if (chart2.HouseSys == HS.None) return null;

            return chart2._coorApparent.InHouse(coor.Lon);
        }

        public List<PositionOfBody> GetPositionList(SysCoord sys, ObjSet filter = null, Chart chart2 = null,
                                                    AspectTable at = null, int aspChartIndex = 0)
        {
            List<PositionOfBody> posList = new List<PositionOfBody>();

            // Copied so that intersecting with the filter leaves the chart's own report set
            // unchanged.
            ObjSet objs = new ObjSet(Objs.Report);

            if (filter != null) objs.IntersectWith(filter);
             
            if (objs.Count > 0)
                foreach (Body pl in objs)
                    if (Enabled(pl))
                    {
                        Body pl2 = pl;
                        // In the Houses system a house body is shifted by its offset from Asc onto
                        // the run of bodies starting at Aries, so Asc itself is reported as Aries.
                        if (Config.My.SysCoor == SysCoord.Houses && BodyGroup.IsHouse(pl))
                            pl2 = pl - Body.Asc + Body.Aries;

                        posList.Add(
                            new PositionOfBody(pl2, CoorInSys(sys, pl2, false), Eps,
                              (double?) InHouse2(pl2, chart2), "") {ATable = at, Flags = HNFlags, AspChartIndex = aspChartIndex});
                    }
            return posList;
        }
        
        public List<PositionOfBody> GetPositionList(ObjSet filter = null, Chart chart2 = null,
                                                    AspectTable at = null, int aspChartIndex = 0)
        {
            return GetPositionList(Config.My.SysCoor, filter, chart2, at, aspChartIndex);
        }


        public List<PositionOfBody> GetStarPositionList(Chart chart2 = null)
        {
            List<PositionOfBody> posList = new List<PositionOfBody>();

            // Each star row uses the star's key as its label and takes no house from a second
            // chart.
            foreach (string star in Pl.Star.Keys)
            {
                var body = Config.stars[star].BodyRef;

                // filter
                if (!Objs.Report.Contains(body)) continue;
                Dictionary<Body, AspectInfo> starAspects;

                string aspList = null;
                if (StarAsp.TryGetValue(star, out starAspects))
                {
                    // If any aspect carries a nonzero value, the list shows body and value pairs
                    // joined by commas; otherwise it shows only the body names.
                    if (starAspects.Any(kvp => kvp.Value.Value != 0))
                        aspList = Str.ToStringList(starAspects, true, ",");
                    else
                        aspList = Str.ToStringList(starAspects.Keys, true, "", null);
                }

                posList.Add(
                  new PositionOfBody(body, Coor(star), Eps, null, star) {aspList = aspList, Flags = HNFlags});
            }

            // Sorts by longitude, with rows that have no longitude placed first.
            posList.Sort((x, y) =>
            {
                var lon = x.Lon;
                var lon2 = y.Lon;
                if (!lon.HasValue)
                    return lon2.HasValue ? -1 : 0;
                else if (!lon2.HasValue)
                    return 1;
                else
                    return lon.Value.CompareTo(lon2.Value);
            }
              );
            return posList;
        }


        public List<PositionOfBody> GetMidpointsList(ObjSet filter = null, Chart chart2 = null,
                                                     AspectTable at = null, int aspChartIndex = 0)
        {
            List<PositionOfBody> posList = new List<PositionOfBody>();

            ObjSet objs = new ObjSet(Objs.Report);
            // The Sun/Moon midpoint body is removed so that it is not itself paired with other
            // bodies.
            objs.Remove(Body.MPSM);
   
            if (filter != null) objs.IntersectWith(filter); 

            if (objs.Count > 0)
            {
                int n = Const.MIDP_OFFSET;
                foreach (Body pl in objs)
                    if (Enabled(pl))
                    {
                        // Only partners that compare greater than pl are taken, so each unordered
                        // pair yields one row.
                        foreach (Body p2 in objs.Where(other => other > pl))
                        {
                            if (Enabled(p2))
                            {
                                Position mp = Position.MidPoint(Coor(pl), Coor(p2));
                                // The midpoint's house longitude comes from this chart's own
                                // houses, while the house passed below comes from the second
                                // chart, or is null without one.
                                mp.HouseLon = Pl.InHouse(mp.Lon);

                                // Every pair other than Sun/Moon gets a sequential id. The first
                                // pair gets Const.MIDP_OFFSET, the next gets MIDP_OFFSET+1, and n
                                // advances for the Sun/Moon pair as well.
                                Body pl2 = pl == Body.Sun && p2 == Body.Moon ? Body.MPSM : (Body) n;

                                // The short label joins the first three characters of each name,
                                // and the hint uses the full names.
                                string descPos = String.Format(
                                  "{0}/{1}",
                                  Str.CutStr(Str.BodyName(pl, false, HNFlags), 3, false),
                                  Str.CutStr(Str.BodyName(p2, false, HNFlags), 3, false));
                                string descHint = String.Format(
                                  "{0}/{1}",
                                  Str.BodyName(pl, true, HNFlags),
                                  Str.BodyName(p2, true, HNFlags));

                                n++;

                                posList.Add(new PositionOfBody(pl2, descHint, descPos, mp,
                                                               Eps, (double?) chart2?.Pl?.InHouse(mp.Lon))
                                  { ATable = at, Flags = HNFlags, AspChartIndex = aspChartIndex, SortAspByMajor = true });
                            }
                        }
                    }
            }
            return posList;
        }


        public string GetAstronomicalData()
        {
            // Composite and coalescent charts, and charts without a date, produce an empty string.
            if (ChartDT == null || Type == ChartType.Composit || Type == ChartType.Coalescent)
                return "";

            StringBuilder sb = new StringBuilder();

            var sec = Str.GetResourceString("Second");
            var sec1 = sec;

            // The localized unit for seconds is cut to three characters.
            if (sec.Length > 3) sec1 = sec.Substring(0, 3);

            // DeltaT is held in days. For example, 0.0008 days times 86400 gives 69.12, which is
            // printed as 69.1.
            sb.AppendFormat("DeltaT = {0:F1} {1}", DeltaT * 86400, sec1);
            var et = new EDateTime(ChartDT);
            // Ephemeris time is the chart time moved forward by DeltaT days.
            et.Increment(DateInterval.Day, DeltaT);

            sb.AppendFormat("; ET = {0:HH:mm:ss} {0:d}; JDE = {1:F6}; JD = {2:F6}", et.UT, et.JD, ChartDT.JD);
            sb.AppendLine();

            // Sidereal time at longitude 0, followed by local sidereal time at the place's
            // longitude when a place is set.
            sb.AppendFormat("ST(0) = {0:g}", TimeSpan.FromHours(Ephem.LMST(ChartDT, 0)));

            if (Place != null)
                sb.AppendFormat("; LST = {0:g}", TimeSpan.FromHours(Ephem.LMST(ChartDT, Place.Lon)));

            // Prints the obliquity Eps in degree-minute-second form and as a decimal value.
            sb.AppendFormat("; Ob = {1:dms} ({0:F6}°)", Eps, new Degree(Eps));

            return sb.ToString();
        }

        public BodySet Lords(int zHouse, RulersSgn rulers = null)
        {
            if (HouseSys == HS.None)
                return new BodySet();

            if (rulers == null)
                rulers = Config.My.Rulers;

            Position house = Coor(BodyGroup.AsHouse(zHouse));
            // If the house cusp has no coordinates, -1 is passed as the sign index.
            var n12 = house?.Lon.ZS;

            return rulers.GetRulers(n12 ?? -1, Pl);
        }

        public BodySet CoLords(int zHouse, RulersSgn rulers = null)
        {
            BodySet coruls = new BodySet();

            if (HouseSys == HS.None) return coruls;

            Position house = Coor(BodyGroup.AsHouse(zHouse));
            if (house == null) return coruls;

            int zh = house.Lon.ZS;

            // The following cusp wraps from index 11 to 0.
            Position nextHouse = Coor(BodyGroup.AsHouse((zHouse + 1) % 12));
            if (nextHouse == null) return coruls;

            Degree deg = nextHouse.Lon;

            // When both cusps fall in the same sign, there are no co-rulers.
            if (deg.ZS == zh) return coruls;

            zh = (zh + 1) % 12;

            // Adds the rulers of each sign after the cusp's sign while Distance puts the next cusp
            // more than 30 degrees past that sign's start, that is, while the whole sign lies
            // inside the house.
            while (deg.Distance(zh * 30) < -30)
            {
                coruls.UnionWith((rulers ?? Config.My.Rulers).GetRulers(zh, Pl));
                zh = (zh + 1) % 12;
            }

            // When the next cusp lies in the first HCoRulerPartSign percent of its sign (10
            // percent gives 3 degrees), that sign's rulers are added only if the sign's start is
            // within HCoRulerPartHouse percent of a house. For 12 houses at 50 percent, that limit
            // is 15 degrees. A missing house longitude also skips those rulers.
            if (deg.DegreesInSign < 30 * Config.My.HCoRulerPartSign / 100)
            {
                Position posSign = Coor(BodyGroup.AsSign(deg.ZS));
                double? degInSign = posSign?.HouseLon?.DegreesInSign;
                double partHouse = 360d / NumberOfHouses * Config.My.HCoRulerPartHouse / 100;

                if (!(degInSign <= partHouse))
                    return coruls;
            }

            coruls.UnionWith((rulers ?? Config.My.Rulers).GetRulers(deg.ZS, Pl));

            return coruls;
        }


        public BodySet BodiesInHouse(int houseNum, IEnumerable<Body> range)
        {
            BodySet bodies = new BodySet();
            if (HouseSys == HS.None) return bodies;

            // Bodies count only when they are enabled and their house number matches; without a
            // house system the result is empty.
            foreach (var body in range)
                if (Coor(body).House == houseNum && Enabled(body))
                    bodies.Add(body);

            return bodies;
        }

        public BodySet BodiesInHouse(int houseNum)
        {
            // The house bodies are excluded so that only points, and not cusps, are counted.
            return BodiesInHouse(houseNum, BodyGroup.ObjSetPoints.Except(BodyGroup.Houses));
        }

        public BodySet BodiesInSign(Body sign, IEnumerable<Body> range, SysCoord sys = SysCoord.Ecliptic)
        {
            BodySet bodies = new BodySet();

            foreach (var body in range)
            {
                // The sign is read from the longitude in the requested system, which is ecliptic
                // by default; no house-system check is made here.
                Degree deg = CoorInSys(sys, body, false).Lon;

                if (BodyGroup.Sign(deg.ZS) == sign)
                    bodies.Add(body);
            }

            return bodies;
        }
    }
}
