/*
 * Builds firdaria-style time-lord timelines: a fixed list of planetary periods is rotated to begin
 * at a start body chosen from the chart, and dated events are then emitted one after another from
 * the chart moment. Firdar holds nine periods measured in years, collects the two lunar nodes
 * apart from the rest and reinserts them after Mars, or after Mercury for night charts when
 * NodesAtTheEnd is set, and can split each non-fixed period into seven subperiods. The three
 * Firdar subclasses differ only in constructor flags, and the Chaldean one also reads node
 * placement from config. MinorFirdar emits one 365-day pass of seven periods with lengths in days.
 * SetupParameters is called at the start of CalcPeriods, so config changes take effect on the next
 * calculation.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvevia
{
    /// <summary> Фирдарии </summary>
    public class Firdar : MultilayerPeriods
    {
        /// <summary> "Классические" фирдарии </summary>
        public bool NodesAtTheEnd { get; set; } = true;

        /// <summary> Фиксированные (незапускаемые) периоды </summary>
        public Body[] SolidPeriods { get; set; } = { Body.NorthNode, Body.SouthNode };

        /// <summary> Коррекция 1-й подпериода </summary>
        public bool FirstSubperiodCorrection { get; set; }

        // Тип календарного года
        PPFirdarYear YearType;

        // Продолжительность пользовательского года, по которой построена PeriodSequence
        double CustomYear;

        /// <summary>
        /// SubperiodsCount is set to 7, so each non-fixed period later splits into seven parts.
        /// PeriodSequence is built here in plain Year units, and SetupParameters replaces it on the
        /// first CalcPeriods when the configured year type differs from YearType.
        /// </summary>
        protected Firdar(bool nodesAtTheEnd = false, PPStartKind startKind = PPStartKind.LordOfTime, Body startPoint = Body.Asc, bool firstSuberiodCorrection = false) : base()
        {
            StartKind = startKind;
            NodesAtTheEnd = nodesAtTheEnd;
            FirstSubperiodCorrection = firstSuberiodCorrection;
            StartPoint = startPoint;

            SubperiodsCount = 7;

            PeriodSequence = Sequence();

            ParamList.Add(new StartParams(StartKind, StartPoint, false));
        }

        /// <summary>
        /// Array properties are assigned by reference, so the copy shares PeriodSequence and
        /// SubPeriodSequence with the source. SolidPeriods is not copied and keeps its default of
        /// both lunar nodes.
        /// </summary>
        protected Firdar(Firdar f)
        {
            StartKind = f.StartKind;
            StartPoint = f.StartPoint;
            StartBody = f.StartBody;

            NodesAtTheEnd = f.NodesAtTheEnd;
            FirstSubperiodCorrection = f.FirstSubperiodCorrection;
            SubperiodsCount = f.SubperiodsCount;
            LayerDays = f.LayerDays;
            LayerParts = f.LayerParts;

            PeriodSequence = f.PeriodSequence;
            SubPeriodSequence = f.SubPeriodSequence;

            MaxLayer = f.MaxLayer;
            Layer = f.Layer;
            YearType = f.YearType;
            CustomYear = f.CustomYear;
        }
        
        /// <summary>
        /// The nine lengths add up to 75 units. In the Custom case the unit is a day and mult is
        /// the configured year length, so with 365.25 the Sun period lasts 3652.5 days. CalcPeriods
        /// rotates this list, so the order given here sets the cycle order.
        /// </summary>
        protected virtual PlanetaryPeriod[] Sequence(DateInterval interval = DateInterval.Year, double mult = 1)
        {
            return new[]
            {
                new PlanetaryPeriod(Body.Sun,       interval, 10 * mult),
                new PlanetaryPeriod(Body.Venus,     interval,  8 * mult),
                new PlanetaryPeriod(Body.Mercury,   interval, 13 * mult),
                new PlanetaryPeriod(Body.Moon,      interval,  9 * mult),
                new PlanetaryPeriod(Body.Saturn,    interval, 11 * mult),
                new PlanetaryPeriod(Body.Jupiter,   interval, 12 * mult),
                new PlanetaryPeriod(Body.Mars,      interval,  7 * mult),
                new PlanetaryPeriod(Body.NorthNode, interval,  3 * mult),
                new PlanetaryPeriod(Body.SouthNode, interval,  2 * mult)
            };
        }

        // Параметры из конфига
        protected virtual void SetupParameters()
        {
            // Если настройки сменились, то заново заполняем PeriodSequence
            if (YearType != Config.My.FirdarYearType
                || (Config.My.FirdarYearType == PPFirdarYear.Custom && CustomYear != Config.My.FirdarYear))
            {
                // Tropical switches the unit to a tropical year. Any other type falls back to Year
                // units with mult 1.
                switch (Config.My.FirdarYearType)
                {
                    case PPFirdarYear.Tropical:
                        PeriodSequence = Sequence(DateInterval.TropicalYear);
                        break;
                    case PPFirdarYear.Custom:
                        PeriodSequence = Sequence(DateInterval.Day, Config.My.FirdarYear);
                        // CustomYear is stored only in this branch, and it is what lets the outer
                        // condition notice a changed custom length.
                        CustomYear = Config.My.FirdarYear;
                        break;
                    default:
                        PeriodSequence = Sequence();
                        break;
                }

                // Recording the type means later calls skip the rebuild until the config changes.
                YearType = Config.My.FirdarYearType;
            }
        }

        /// <summary>
        /// The order matters: the sequence must reflect the config, and StartBody must be computed,
        /// before the search for the start index below.
        /// </summary>
        public override AstroEventList CalcPeriods(Chart chart, EDateTime endDate)
        {            
            SetupParameters();            
            UpdateParams(chart);
            CalcStartBody(chart);

            // Позиция стартовой планеты в последовательности
            int start = 0;
            // Linear search for the start body's position in the sequence.
            while (start < PeriodSequence.Length && PeriodSequence[start].Planet != StartBody)
                start++;

            List<PlanetaryPeriod> periodSeq = new List<PlanetaryPeriod>();
            List<PlanetaryPeriod> nodes = new List<PlanetaryPeriod>();

            // Последовательность по кругу от стартовой планеты, узлы собираются отдельно
            for (int i = 0; i < PeriodSequence.Length; i++)
            {
                // Each of the nine entries is visited once, beginning at start and wrapping to 0.
                // Starting from the Moon, periodSeq becomes Moon, Saturn, Jupiter, Mars, Sun,
                // Venus, Mercury, and nodes holds NorthNode, SouthNode.
                if (BodyGroup.LunarNodes.Contains(PeriodSequence[start].Planet))
                    nodes.Add(PeriodSequence[start++]);
                else
                    periodSeq.Add(PeriodSequence[start++]);

                if (start >= PeriodSequence.Length)
                    start = 0;
            }

            // Узлы идут после Марса, а у "классических" ночных фирдарий - после Меркурия
            int nodesIndex;
            // Night charts with NodesAtTheEnd anchor the nodes on Mercury. All other cases anchor
            // them on Mars.
            if (NodesAtTheEnd && !chart.Diurnal)
                nodesIndex = periodSeq.FindIndex(p => p.Planet == Body.Mercury);
            else
                nodesIndex = periodSeq.FindIndex(p => p.Planet == Body.Mars);

            // Nodes go right after the anchor unless it is missing or last, in which case they are
            // appended. In the Moon example, Mars sits at index 3 and the nodes land at 4. With
            // the Mercury anchor they are appended, because Mercury is last.
            if (nodesIndex >= 0 && nodesIndex != periodSeq.Count - 1)
                periodSeq.InsertRange(nodesIndex + 1, nodes);
            else
                periodSeq.AddRange(nodes);

            var aspList = new AstroEventList();

            var date = new EDateTime(chart.ChartDT);
            AstroEvent aEvent;
            // A do-while always yields at least one full cycle, and it repeats whole cycles until
            // date reaches endDate. The last cycle may therefore run past endDate.
            do
            {
                for (int index = 0; index < periodSeq.Count; index++)
                {
                    var currentPlanet = periodSeq[index].Planet;
                    // Both lengths are evaluated at the start date of the current period. Date is
                    // advanced in place, and each event receives EDateTime objects built from it.
                    var lengthInDay = periodSeq[index].LengthInDays(date);
                    var subPeriodLength = periodSeq[index].SubPeriodLength(date, SubperiodsCount);

                    // Fixed periods (both nodes by default), and every period when SubperiodsCount
                    // is 1 or less, produce a single event with no sub-ruler.
                    if (SubperiodsCount > 1 && !SolidPeriods.Contains(currentPlanet))
                    {
                        for (int subIndex = 0; subIndex < SubperiodsCount; subIndex++)
                        {
                            var mult = subPeriodLength;
                            var subPlanet = GetSubPeriodRuler(currentPlanet, subIndex, chart.Diurnal);

                            // 1-й подпериод укорачивается на пройденную стартовой точкой часть знака
                            if (FirstSubperiodCorrection && index == 0 && subIndex == 0)
                            {
                                var passed = chart.Coor(StartPoint)?.Lon.DegreesInSign ?? 0;
                                mult = subPeriodLength - passed * subPeriodLength / 30;
                            }

                            aEvent = new AstroEvent(new EDateTime(date), currentPlanet, chart.Coor(currentPlanet), subPlanet, chart.Coor(subPlanet), chart.Eps, chart.ChartDT, Body.None, Body.None);

                            date.Increment(DateInterval.Day, mult);
                            aEvent.EndDt = new EDateTime(date);
                            aspList.Add(aEvent);
                        }
                    }
                    else
                    {
                        aEvent = new AstroEvent(new EDateTime(date), currentPlanet, chart.Coor(currentPlanet), Body.None, null, chart.Eps, chart.ChartDT, Body.None, Body.None) ;

                        date.Increment(DateInterval.Day, lengthInDay);
                        aEvent.EndDt = new EDateTime(date);
                        aspList.Add(aEvent);
                    }
                }
            }
            while (!OneCycleOnly && date < endDate);

            return aspList;
        }

        /// <summary>
        /// Divides the span from startDate to endDate into SubperiodsCount rulers, each split again
        /// into SubperiodsCount parts. With 7, that gives 49 events, each lasting 1/49 of the span.
        /// startDate itself is advanced by Increment. With SubperiodsCount 0 the loops do not run
        /// and the list is empty.
        /// </summary>
        public override AstroEventList CalcSubperiods(EDateTime startDate, Chart chart, EDateTime endDate)
        {
            AstroEventList aspList = new AstroEventList();

            var lengthInDay = (endDate.MJD - startDate.MJD) / SubperiodsCount;
            var index = 0;
            while (index < SubperiodsCount)
            {
                var currentPlanet = GetSubPeriodRuler(StartBody, index, chart.Diurnal);

                var mult = lengthInDay / SubperiodsCount;
                int subIndex = 0;
                while (subIndex < SubperiodsCount)
                {
                    var subPlanet = GetSubPeriodRuler(currentPlanet, subIndex, chart.Diurnal);
                    
                    var aEvent = new AstroEvent(new EDateTime(startDate), currentPlanet, chart.Coor(currentPlanet), subPlanet, chart.Coor(subPlanet), chart.Eps, chart.ChartDT, Body.None, Body.None);
                    
                    startDate.Increment(DateInterval.Day, mult);
                    aEvent.EndDt = new EDateTime(startDate);
                    aspList.Add(aEvent);
                    subIndex++;
                }
                index++;
            }

            return aspList;
        }

        /// <summary>
        /// Layer stops at MaxLayer, and further calls leave it unchanged.
        /// </summary>
        public override void NextLayer()
        {
            if (Layer < MaxLayer)
                Layer++;
        }
    }

    /// <summary> Германесские (классические) фирдарии </summary>
    public class FirdarClassic : Firdar
    {
        /// <summary>
        /// Nodes follow Mercury in night charts and Mars in day charts. The start is the lord of
        /// time from the Ascendant, with no correction.
        /// </summary>
        public FirdarClassic() : base(true, PPStartKind.LordOfTime, Body.Asc, false) { }

        public FirdarClassic(FirdarClassic f) : base(f) { }
    }

    /// <summary> Фирдарии К. Цоллера </summary>
    public class FirdarZoller : Firdar
    {
        /// <summary>
        /// NodesAtTheEnd is false, so nodes always follow Mars.
        /// </summary>
        public FirdarZoller() : base(false, PPStartKind.LordOfTime, Body.Asc, false) { }

        public FirdarZoller(FirdarZoller f) : base(f) { }
    }

    /// <summary> Халдейские фирдарии </summary>
    public class FirdarChaldean : Firdar
    {
        /// <summary>
        /// Starts from the ruler of the Ascendant and shortens the first subperiod. The
        /// NodesAtTheEnd value passed here is overwritten by SetupParameters.
        /// </summary>
        public FirdarChaldean() : base(true, PPStartKind.RulerOfPoint, Body.Asc, true) { }

        public FirdarChaldean(FirdarChaldean f) : base(f) { }

        protected override void SetupParameters()
        {
            base.SetupParameters();

            // Runs on each CalcPeriods after the year setup, so the config flag decides node
            // placement every time.
            NodesAtTheEnd = !Config.My.FirdarChaldeanNodesByZoller;
        }
    }

    /// <summary> Малый фирдар </summary>
    public class MinorFirdar : PlanetaryPeriods
    {
        /// <summary> Использовать "классические" продолжительности по Максиму Маттерну </summary>
        public bool UseMaternusPeriods { get; set; }

        /// <summary> Использовать последовательность периодов из рождения (Германесская, Цоллера) </summary>
        public PPSequence UseSequence { get; set; }

        /// <summary>
        /// Lengths are in days, and both tables sum to 365 (53+23+57+71+85+34+42). They differ only
        /// for Venus, Jupiter and Mars.
        /// </summary>
        readonly Dictionary<Body, double> PeriodsMaternus = new Dictionary<Body, double>
        { { Body.Sun, 53 }, { Body.Venus, 23 }, { Body.Mercury, 57 }, { Body.Moon, 71 }, { Body.Saturn, 85 }, { Body.Jupiter, 34 }, { Body.Mars, 42 } };

        readonly Dictionary<Body, double> PeriodsVolgin = new Dictionary<Body, double>
        { { Body.Sun, 53 }, { Body.Venus, 33 }, { Body.Mercury, 57 }, { Body.Moon, 71 }, { Body.Saturn, 85 }, { Body.Jupiter, 30 }, { Body.Mars, 36 } };
            
        /// <summary>
        /// Sequence() runs before SetupParameters, while UseMaternusPeriods still holds its default
        /// false, so PeriodSequence takes its entries from PeriodsVolgin. Setting SubperiodsCount
        /// to 0 afterwards and OneCycleOnly to true yields one pass of undivided periods.
        /// </summary>
        public MinorFirdar() : base()
        {
            StartKind = PPStartKind.RulerOfPoint;
            StartPoint = Body.Asc;

            SubperiodsCount = 7;

            PeriodSequence = Sequence();
            
            SubperiodsCount = 0;
            OneCycleOnly = true;

            SetupParameters();
            
            UseProfectionPoint = Config.My.MFRefProfect;
            
            // Two parameter sets are registered: the second is identical except that
            // UseProfectionPoint is true.
            ParamList.Add(new StartParams(StartKind, StartPoint, false));
            /* При запуске от рефератора, выбираем точку референатора, а не прогрессии */
            ParamList.Add(new StartParams(StartKind, StartPoint, false) { UseProfectionPoint = true });
        }
        
        /// <summary> Параметры из конфига </summary>
        void SetupParameters()
        {
            UseMaternusPeriods = Config.My.MFMaternusPeriods;
            UseSequence = Config.My.MFSequence;
        }

        /// <summary> Список продолжительностей планет </summary>
        Dictionary<Body, double> Periods => UseMaternusPeriods ? PeriodsMaternus : PeriodsVolgin;

        /// <summary>
        /// Reads Periods at call time, so the result depends on the current UseMaternusPeriods
        /// value.
        /// </summary>
        PlanetaryPeriod[] Sequence()
        {
            var toReturn = new List<PlanetaryPeriod>();
            foreach (var item in Periods)
                toReturn.Add(new PlanetaryPeriod(item.Key, DateInterval.Day, item.Value));

            return toReturn.ToArray();
        }

        /// <summary>
        /// When the chart has a reference, a chart is built from the first reference and calculated
        /// for the Septener group. It is then passed to both the parameter update and the
        /// start-body calculation.
        /// </summary>
        public override AstroEventList CalcPeriods(Chart chart, EDateTime endDate)
        {
            SetupParameters();
            
            Chart refChart = null;
            if (chart.HasReference)
            {
                refChart = new Chart(chart.CalcMethod.Reference[0]);
                refChart.Calc(BodyGroup.Septener);
            }

            UpdateParams(chart, UseProfectionPoint, refChart);
            CalcStartBody(chart, UseProfectionPoint, refChart);

            #region Получение последовательности для одного цикла

            // Natal ordering uses the reference chart only when one exists, and otherwise falls
            // through to ordering by the chart itself. Chaldean ordering copies the planets in
            // PeriodSequence order.
            if (UseSequence == PPSequence.Natal && refChart != null)
                SortSubSequenceByChartOrder(refChart);
            else if (UseSequence == PPSequence.Chaldean)
                SubPeriodSequence = PeriodSequence.Select(p => p.Planet).ToArray();
            else
                SortSubSequenceByChartOrder(chart);
            #endregion

            var aspList = new AstroEventList();

            var date = new EDateTime(chart.ChartDT);
            
            do
            {
                for (int index = 0; index < SubPeriodSequence.Length; index++)
                {
                    // The loop runs SubPeriodSequence.Length times, with each ruler derived from
                    // StartBody and the index.
                    var currentPlanet = GetSubPeriodRuler(StartBody, index, chart.Diurnal);

                    // The length is looked up in Periods with multiplier 1, so the Maternus/Volgin
                    // choice applies here whatever PeriodSequence was built from.
                    var period = new PlanetaryPeriod(currentPlanet, Periods, 1);
                    period.SubPeriodLength(date, SubperiodsCount);
                    var lengthInDay = period.LengthInDays(date);

                    // The event is stamped with NatalDT(chart) rather than chart.ChartDT, which
                    // Firdar uses.
                    var aEvent = new AstroEvent(new EDateTime(date), currentPlanet, chart.Coor(currentPlanet), Body.None, null, chart.Eps, NatalDT(chart), Body.None, Body.None);

                    date.Increment(DateInterval.Day, lengthInDay);
                    aEvent.EndDt = new EDateTime(date);
                    aspList.Add(aEvent);
                }
            }
            while (!OneCycleOnly && date < endDate);

            return aspList;
        }
    }
}
