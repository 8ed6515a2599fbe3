using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvevia
{
    /// <summary>Dictionary from planets to Dignity Lists</summary>
    public class BodyDisposition : Dictionary<Body, Disposition>
    {
        private RulersSgn _rulers;
        private RulersTrr _rulersTriplicity;
        private RulersDec _rulersFaces;
        private RulersTer _rulersTerm;
        private RulersDgr _rulersDegrees;
        private RulersHou _rulersHNaturalSign;
        private Chart _chart;
        private bool _ignoreRetro;
        private bool _hNUseSignRulers;

        /// <summary>Create disposition w.r.t. to a rulership system</summary>
        /// <param name="scor">Score system holding the rulership systems, or null for the configured ones</param>
        public BodyDisposition(ScoreSystem scor = null)
        {

            // Each system falls back to the configuration on its own. This applies when scor is
            // null and also when only that property is null.
            _rulers = scor?.Rulers       ?? Config.My.Rulers;
            _rulersTriplicity = scor?.RulersTriplicity ?? Config.My.RulersTriplicity;
            _rulersFaces = scor?.RulersFaces ?? Config.My.RulersFaces;
            _rulersTerm = scor?.RulersTerm ?? Config.My.RulersTerm;
            _rulersDegrees = scor?.RulersDegrees ?? Config.My.RulersDegrees;
            _rulersHNaturalSign = scor?.HNaturalSign ?? Config.My.HNaturalSign;
            // Sign rulers replace the natural-sign system when that system has no name, including
            // when it is null.
            _hNUseSignRulers = (scor?.HNUseSignRulers ?? Config.My.HNUseSignRulers) || string.IsNullOrWhiteSpace(_rulersHNaturalSign?.Name);
        }

        /// <summary>Create disposition w.r.t. to a rulership system for a given chart</summary>
        /// <param name="chart">Chart to be used</param>
        /// <param name="bodylist">List of bodies to be calculated</param>
        /// <param name="ignoreRetro">Specifies if retrogradation should have impact on detriment</param>
        /// <param name="scor">Score system holding the rulership systems, or null for the configured ones</param>
        public BodyDisposition(Chart chart, IEnumerable<Body> bodylist = null, bool ignoreRetro = true, ScoreSystem scor = null) : this(scor)
        {
            _chart = chart;
            _ignoreRetro = ignoreRetro;
            if (bodylist == null) bodylist = BodyGroup.Planets;
            
            foreach (Body pl in bodylist)
            {
                CalcDisposition(pl);
            }
        }

        /// <summary>Chart the disposition is calculated for</summary>
        public Chart UsedChart { get { return _chart; } }

        /// <summary>Calculate disposition details for a body</summary>
        /// <param name="body">Body to calculate the disposition</param>
        /// <returns>Dictionary that maps Dignities to lists of rulers of the highest ranking</returns>
        public Disposition CalcDisposition(Body body)
        {
            // This needs a chart. An instance built with only a score system has none, and
            // CalcDisposition, the indexer and the mutual-reception methods would fail on it.
            Disposition disp = GetDisposition(body, _chart.Coor(body), _chart.Diurnal, _ignoreRetro);
            this[body] = disp;
            return disp;
        }
        /// <summary>Calculate disposition details for a lot</summary>
        /// <param name="lot">Lot to calculate the disposition</param>
        /// <returns>Dictionary that maps Dignities to lists of rulers of the highest ranking</returns>
        public Disposition CalcDisposition(Lot lot)
        {
            // Calculate the lot first so its position belongs to this chart. The result is keyed
            // by the lot's body.
            lot.Calc(_chart);
            Disposition disp = GetDisposition(lot.LotBody, lot.Position, _chart.Diurnal, _ignoreRetro);
            this[lot.LotBody] = disp;
            return disp;
        }


        public Disposition GetDisposition(Body body, Position pos, bool diurnalChart, bool ignoreRetro = true)
        {
            // A null disposition is still stored by CalcDisposition, and the indexer treats it as
            // having no rulers.
            if (pos == null)
                return null;
            Disposition disp = new Disposition();
            Degree deg = pos.Lon;
            int ZS = deg.ZS;
            disp.Add(Dignity.Ruler, _rulers.GetRuler(ZS, 0));
            disp.Add(Dignity.CoRuler, _rulers.GetRuler(ZS, 1));
            // Rulership is the union of ruler and co-ruler.
            disp.Add(Dignity.Rulership, new BodySet(disp[Dignity.Ruler].Concat(disp[Dignity.CoRuler])));

            disp.Add(Dignity.Exaltation, _rulers.GetExaltation(ZS));
            disp.Add(Dignity.Friendship, _rulers.GetFriends(ZS));
            disp.Add(Dignity.Neutral, _rulers.GetNeutral(ZS));

            // Use the opposite sign, e.g. 0 becomes 6 and 9 becomes 3. Enmity, fall and detriment
            // are the friends, exaltation and rulers of that sign.
            ZS = (ZS + 6) % 12;
            disp.Add(Dignity.Enmity, _rulers.GetFriends(ZS));
            disp.Add(Dignity.Fall, _rulers.GetExaltation(ZS));
            // Chart planets are passed only when retrogradation should affect detriment.
            disp.Add(Dignity.Detriment, _rulers.GetRulers(ZS, ignoreRetro? null : _chart.Pl));

            disp.Add(Dignity.TriplicityInSect, new BodySet() { _rulersTriplicity.GetRuler(Dignity.TriplicityInSect, pos.Lon, diurnalChart) });
            disp.Add(Dignity.TriplicityOutSect, new BodySet() { _rulersTriplicity.GetRuler(Dignity.TriplicityOutSect, pos.Lon, diurnalChart) });
            disp.Add(Dignity.TriplicityExtra, new BodySet() { _rulersTriplicity.GetRuler(Dignity.TriplicityExtra, pos.Lon, diurnalChart) });
            // Triplicity is the union of the in-sect, out-of-sect and extra rulers.
            disp.Add(Dignity.Triplicity, new BodySet(disp[Dignity.TriplicityInSect].Concat(disp[Dignity.TriplicityOutSect].Concat(disp[Dignity.TriplicityExtra]))));
            
            disp.Add(Dignity.Term, new BodySet() { _rulersTerm.GetRuler(pos.Lon, diurnalChart) });
            disp.Add(Dignity.Face, new BodySet() { _rulersFaces.GetRuler(pos.Lon) });
            disp.Add(Dignity.Degree, new BodySet() { _rulersDegrees.GetRuler(pos.Lon, diurnalChart) });

            // When a position has no house longitude, sign index 0 is used for the house lords and
            // natural rulers.
            disp.Add(Dignity.HouseRuler, _chart.Lords(pos.HouseLon?.ZS ?? 0, _rulers));
            disp.Add(Dignity.HouseCoRuler, _chart.CoLords(pos.HouseLon?.ZS ?? 0, _rulers));

            disp.Add(Dignity.HouseSignificator, !_hNUseSignRulers ? _rulersHNaturalSign.GetRuler(pos.HouseLon?.ZS ?? 0, 0) : _rulers.GetRuler(pos.HouseLon?.ZS ?? 0, 0));
            disp.Add(Dignity.HouseSignificator2, !_hNUseSignRulers ? _rulersHNaturalSign.GetRuler(pos.HouseLon?.ZS ?? 0, 1) : _rulers.GetRuler(pos.HouseLon?.ZS ?? 0, 1));

            return disp;
        }

        /// <summary>Get the best rulers for dignity dig</summary>
        /// <param name="pl">Body to be tested</param>
        /// <param name="dig">Dignity to be tested</param>
        /// <returns>List of planets with highest dignity</returns>
        public BodySet this[Body pl, Dignity dig]
        {
            get
            {
                BodySet rlr;
                // A cached entry is returned even if it is null, so a body with no position is not
                // recalculated. A missing body is calculated and cached on first access.
                if (TryGetValue(pl, out Disposition disp))
                {
                    if (disp != null && disp.TryGetValue(dig, out rlr))
                    {
                        return rlr;
                    }
                    return null;
                }
                else
                {
                    disp = CalcDisposition(pl);
                    if (disp != null && disp.TryGetValue(dig, out rlr))
                    {
                        return rlr;
                    }
                    else
                        return null;
                }
            }
        }

        /// <summary>Test if mutual reception by a dignity holds for two planets.</summary>
        /// <param name="dig">Dignity in consideration</param>
        /// <param name="pl1">A planet.</param>
        /// <param name="pl2">A planet.</param>
        /// <returns>True if pl1 is received by pl2 and vice versa.</returns>
        public bool MutualReception(Dignity dig, Body pl1, Body pl2)
        {
            return MutualReception(dig, dig, pl1, pl2);
        }

        /// <summary>Test if mutual reception by two dignities holds for two planets.</summary>
        /// <param name="pl1">A planet.</param>
        /// <param name="pl2">A planet.</param>
        /// <returns>True if pl1 is received by pl2 in one dignity and pl2 by pl1 in the other.</returns>
        public bool MutualReception(Dignity dig1, Dignity dig2, Body pl1, Body pl2)
        {
            // Both assignments of the dignities are checked, so the argument order of dig1 and
            // dig2 does not matter. When dig1 equals dig2, the two halves are identical.
            return (this[pl1, dig1]?.Contains(pl2) ?? false) &&
                    (this[pl2, dig2]?.Contains(pl1) ?? false) ||
                    (this[pl1, dig2]?.Contains(pl2) ?? false) &&
                    (this[pl2, dig1]?.Contains(pl1) ?? false);
        }

        /// <summary>Find all mutual receptions of planets</summary>
        /// <param name="dig">Dignity in consideration</param>
        /// <param name="pl1">Test only mutual receptions involvig pl1</param>
        /// <returns></returns>
        public bool MutualReception(Dignity dig, Body pl1, IEnumerable<Body> bodylist)
        {
            foreach (var pl2 in bodylist)
            {
                // A body is never tested against itself. An empty list gives false.
                if (pl2 != pl1 && MutualReception(dig, pl1, pl2)) return true;
            }

            return false;
        }

        /// <summary>Find all mutual receptions of planets</summary>
        /// <param name="dig">Dignity in consideration</param>
        /// <param name="pl1">Test only mutual receptions involvig pl1</param>
        /// <returns></returns>
        public List<DignityInfo> MutualReceptions(Dignity dig, Body pl1, IEnumerable<Body> bodylist)
        {
            // Each other body in mutual reception is listed once. With no matches, the list is
            // empty.
            List<DignityInfo> d = new List<DignityInfo>();
            foreach (var pl2 in bodylist)
            {
                if (pl2 != pl1 && MutualReception(dig, pl1, pl2))
                    d.Add(new DignityInfo() { OtherObj = pl2 });
            }
            return d;
        }

        /// <summary>Find all mutual receptions of planets</summary>
        /// <param name="bodylist">List of other bodies to be considered</param>
        /// <param name="pl1">Test only mutual receptions involvig pl1</param>
        /// <returns></returns>
        public List<DignityInfo> MutualReceptionsOther(Body pl1, IEnumerable<Body> bodylist)
        {
            HashSet<Dignity> digs = new HashSet<Dignity>(new Dignity[] {Dignity.Rulership, Dignity.Exaltation, Dignity.Term, Dignity.Face, Dignity.Degree});
            List<DignityInfo> d = new List<DignityInfo>();
            foreach (var pl2 in bodylist)
            {
                if (pl2 == pl1) continue;
                foreach (Dignity dig1 in digs)
                {
                    foreach (Dignity dig2 in digs)
                    {
                        // MutualReception is already symmetric in dig1 and dig2, so each unordered
                        // pair of different dignities is tested once. Same-dignity receptions are
                        // never reported here. One body can produce several entries, one per
                        // matching pair.
                        if (dig1 >= dig2) continue;
                        if (MutualReception(dig1, dig2, pl1, pl2))
                            d.Add(new DignityInfo() { OtherObj = pl2, DigPair = new DignityPair() { Dig1 = dig1, Dig2 = dig2 } });
                    }
                }
            }
            return d;
        }
    }
}
