/*
 * Sorts a chart's enabled planets into signs and builds groupings from those sets: elements,
 * modes, hemispheres, zones, quadrants, six axes, three ten-degree decades and a position list
 * ordered by degree within the sign. The constructor narrows the planet set and then runs Calc
 * once, and every later table, count or key query reads what Calc stored. A second table holds the
 * same groups cut down to the septener bodies, and each query's septenerOnly flag picks between
 * the two tables. Max, Min and WithCount work on per-key planet counts, and GetKeys turns them
 * into string keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvevia
{
    public class PlanetDistribution
    {

        /// <summary>
        /// Selects the groups GetKeys reports; any value other than the first three takes the
        /// quadrants branch.
        /// </summary>
        public enum Sections
        {
            Synthesis,
            Hemispheres,
            Zones,
            Quadrants
        }
        private readonly Chart _chart;
        private bool _inHouses;

        public Dictionary<Body, ObjSet> Table => matrix;

        public Dictionary<Body, ObjSet> TableSept => matrixSept;

        public ObjSet[] Decades => decades;

        public ObjSet[] Axes => axes;

        public static Body[] Elements = BodyGroup.Signs.Select(BodyGroup.Element).Distinct().ToArray();
        public static Body[] Modes = BodyGroup.Signs.Select(BodyGroup.Mode).Distinct().ToArray();

        /// <summary>
        /// One entry per sign, plus the element, mode, hemisphere, zone and quadrant keys that Calc
        /// merges the sign sets into.
        /// </summary>
        private Dictionary<Body, ObjSet> matrix = new Dictionary<Body, ObjSet>();

        /// <summary>
        /// Stays null until Calc copies matrix into it.
        /// </summary>
        private Dictionary<Body, ObjSet> matrixSept;

        private ObjSet[] decades = new ObjSet[] { new ObjSet(), new ObjSet(), new ObjSet() };

        private ObjSet[] axes = new ObjSet[] { new ObjSet(), new ObjSet(), new ObjSet(), new ObjSet(), new ObjSet(), new ObjSet() };

        /// <summary>
        /// Starts as every body in BodyGroup.Planets and is narrowed in the constructor; the tables
        /// are computed once, so later changes to this set are not reflected in them.
        /// </summary>
        public ObjSet planets = new ObjSet(BodyGroup.Planets);


        public ObjSet septener = new ObjSet(BodyGroup.Septener);

        public List<PositionOfBody> PosList;

        public PlanetDistribution(Chart chart, bool inHouses = false)
        {
            _chart = chart;
            _inHouses = inHouses;
            // Only the planets the chart computed (those of its object set) have a position to distribute.
            planets.RemoveWhere(b => !chart.Enabled(b));
            // Runs after the filter so every table, decade and position list sees only the enabled
            // planets.
            Calc(inHouses);
        }

        /// <summary>
        /// Maps each requested key to its planet count; keys missing from the table are dropped, so
        /// the result can be smaller than keys.
        /// </summary>
        private Dictionary<Body, int> Summary(IEnumerable<Body> keys, bool septenerOnly = false) => (from kvp in ((septenerOnly) ? matrixSept : matrix) where keys.Contains(kvp.Key)
                                                                                                    select kvp).ToDictionary((KeyValuePair<Body, ObjSet> kvp) => kvp.Key, (KeyValuePair<Body, ObjSet> kvp) => kvp.Value.Count());

        /// <summary>
        /// Adds the planet counts of the Fire and Air entries; SumYin does the same with Earth and
        /// Water.
        /// </summary>
        public int SumYang(bool septenerOnly = false) => GetTable(septenerOnly)[Body.Fire].Count + GetTable(septenerOnly)[Body.Air].Count;

        public int SumYin(bool septenerOnly = false) => GetTable(septenerOnly)[Body.Earth].Count + GetTable(septenerOnly)[Body.Water].Count;

        private void UnionWithObj(Body key, ObjSet objs)
        {
            // The first sign for a key stores its set itself, which is also that sign's own entry;
            // later signs get a new union set, so the sign's entry is never changed in place.
            if (matrix.TryGetValue(key, out ObjSet o))
                matrix[key] = new ObjSet(o.Union(objs));
            else
                matrix.Add(key, objs);

        }

        /// <summary>
        /// With the default value of 0 this yields the keys that hold no planets.
        /// </summary>
        public ObjSet WithCount(IEnumerable<Body> list, bool septenerOnly = false, int value = 0) => new ObjSet(from kvp in Summary(list, septenerOnly)
                                                                                                                where kvp.Value == value
                                                                                                                select kvp.Key);

        /// <summary>
        /// Every key sharing the top count is returned, so ties give several bodies; if none of the
        /// keys is in the table, Max() throws on the empty sequence.
        /// </summary>
        public ObjSet Max(IEnumerable<Body> list, bool septenerOnly = false)
        {
            var summary = Summary(list, septenerOnly);
            var max_el = (from kvp in summary
                          select kvp.Value).Max();
            return new ObjSet(from kvp in summary
                              where kvp.Value == max_el
                              select kvp.Key);
        }

        public ObjSet Min(IEnumerable<Body> list, bool septenerOnly = false)
        {
            var summary = Summary(list, septenerOnly);
            var min_el = (from kvp in summary
                          select kvp.Value).Min();
            return new ObjSet(from kvp in summary
                              where kvp.Value == min_el
                              select kvp.Key);
        }

        /// <summary>
        /// Pairs every strongest element with every strongest mode, so two tied elements and one
        /// top mode give two bodies.
        /// </summary>
        public ObjSet SynthesisSign(bool septenerOnly = false, bool useHouses = false)
        {

            ObjSet objects = new ObjSet();

            ObjSet el = Max(Elements, septenerOnly);
            ObjSet mode = Max(Modes, septenerOnly);

            foreach (var e in el)
            {
                foreach (var m in mode)
                {
                    Body o = BodyGroup.ElModeSynthesis(e, m);
                    if (useHouses)
                        o = (Body)((int)o - 81 + 17);
                    objects.Add(o);
                }

            }

            return objects;

        }

        /// <summary>
        /// Library keys of a section: "FireType" for the strongest element or mode and
        /// "UnFireType" for an empty one; for the hemispheres, zones and quadrants the group's
        /// name for the strongest (none when all of a group tie) and "Un" + name for
        /// an empty one. The synthesis also gives the synthesized signs.
        /// </summary>
        public HashSet<string> GetKeys(Sections section, bool septenerOnly = false)
        {
            var keys = new HashSet<string>();
            string suffix = "";
            List<Body[]> groups;
            switch (section)
            {
                case Sections.Synthesis:
                    suffix = "Type";
                    groups = new List<Body[]> { Elements, Modes };
                    // Calls SynthesisSign without useHouses, so only the unshifted bodies are
                    // added here.
                    foreach (Body b in SynthesisSign(septenerOnly))
                        keys.Add(b.ToString());
                    break;
                case Sections.Hemispheres:
                    groups = new List<Body[]> { new[] { Body.Northern, Body.Southern }, new[] { Body.Eastern, Body.Western } };
                    break;
                case Sections.Zones:
                    groups = new List<Body[]> { new[] { Body.ZoneCreation, Body.ZoneStabilization, Body.ZoneTransformation } };
                    break;
                default:
                    groups = new List<Body[]> { new[] { Body.Spring, Body.Summer, Body.Autumn, Body.Winter } };
                    break;
            }
            foreach (Body[] group in groups)
            {
                ObjSet max = Max(group, septenerOnly);
                // When every member shares the top count (5 and 5 in a hemisphere pair), no
                // strongest key is added, yet members with zero can still get an "Un" key below.
                if (max.Count < group.Length)
                    foreach (Body b in max)
                        keys.Add(b + suffix);
                foreach (Body b in WithCount(group, septenerOnly))
                    keys.Add("Un" + b + suffix);
            }
            return keys;
        }

        public Dictionary<Body, ObjSet> GetTable(bool septenerOnly = false)
        {
            if (septenerOnly)
                return matrixSept;
            return matrix;
        }

        private void Calc(bool inHouses = false)
        {

            ObjSet o;

            SysCoord c = Config.My.SysCoor;

            // A configured Houses system is swapped for Ecliptic unless inHouses is set, so houses
            // are used only when the caller asks for them.
            if (inHouses)
            {
                c = SysCoord.Houses;
            }
            else if (c == SysCoord.Houses)
                c = SysCoord.Ecliptic;
            foreach (Body item in BodyGroup.Signs)
            {
                o = new ObjSet(_chart.BodiesInSign(item, planets, c));
                // Add throws if a sign appears twice in BodyGroup.Signs.
                matrix.Add(item, o);

                UnionWithObj(BodyGroup.Element(item), o);
                UnionWithObj(BodyGroup.Mode(item), o);

                // The sign's numeric value picks every group; e.g. 85 goes to Western, Northern
                // (below 87), ZoneStabilization (below 89) and Summer (84 to 86).
                if ((int)item < 84 || (int)item >= 90)
                    UnionWithObj(Body.Eastern, o);
                else
                    UnionWithObj(Body.Western, o);

                if ((int)item < 87)
                    UnionWithObj(Body.Northern, o);
                else
                    UnionWithObj(Body.Southern, o);

                if ((int)item < 85)
                    UnionWithObj(Body.ZoneCreation, o);
                else if ((int)item < 89)
                    UnionWithObj(Body.ZoneStabilization, o);
                else
                    UnionWithObj(Body.ZoneTransformation, o);

                if ((int)item < 84)
                    UnionWithObj(Body.Spring, o);
                else if ((int)item < 87)
                    UnionWithObj(Body.Summer, o);
                else if ((int)item < 90)
                    UnionWithObj(Body.Autumn, o);
                else
                    UnionWithObj(Body.Winter, o);

            }
            // Built after every union, so the group keys are intersected too; each entry is a new
            // set, leaving matrix untouched.
            matrixSept = matrix.ToDictionary((KeyValuePair<Body, ObjSet> kvp) => kvp.Key, (KeyValuePair<Body, ObjSet> kvp) => new ObjSet(kvp.Value.Intersect(septener)));

            // Axis i joins the signs at indices i and i + 6, so six axes cover indices 0 to 11.
            for (int i = 0; i < 6; i++)
            {
                axes[i].UnionWith(matrix[BodyGroup.Sign(i)]);
                axes[i].UnionWith(matrix[BodyGroup.Sign((i + 6))]);
            }
            foreach (Body pl in planets)
            {
                int deg = _chart.CoorInSys(c, pl).Lon.DegreeInSign;
                // The whole degree within the sign picks the decade: 0–9 gives the first, 10–19
                // the second, 20 and up the third (15 lands in decades[1]).
                if (deg < 10)
                    decades[0].Add(pl);
                else if (deg < 20)
                    decades[1].Add(pl);
                else
                    decades[2].Add(pl);
            }
            PosList = _chart.GetPositionList(c, planets);
            // Orders by degrees within the sign; when x has no longitude the pair compares as
            // equal, and a missing longitude on y is compared as 0.0.
            PosList.Sort((PositionOfBody x, PositionOfBody y) => (!x.Lon.HasValue) ? 0 : x.Lon.GetValueOrDefault().DegreesInSign.CompareTo((!y.Lon.HasValue) ? 0.0 : y.Lon.GetValueOrDefault().DegreesInSign));

        }

    }
}
