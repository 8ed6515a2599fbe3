/*
 * Models planetary time-lord periods. Each PlanetaryPeriod turns a ruling body, a calendar unit
 * and an amount into an end date and a length in days, which can be split into equal sub-periods.
 * PlanetaryPeriods is an abstract base whose subclasses implement CalcPeriods. It holds the major
 * period sequence, the ring of sub-period rulers and the start settings. GetStartBody and
 * UpdateParams read PeriodSequence, so it must be assigned before either is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvevia {
  public class PlanetaryPeriod {
    public Body Planet          { get; set; }
    public double Value         { get; set; }
    public DateInterval Interval { get; set; } = DateInterval.Year;

    public PlanetaryPeriod() {
    }

    public PlanetaryPeriod(Body planet, DateInterval interval, double value) {
      Planet = planet;
      Interval = interval;
      Value = value;
    }

    /// <summary>
    /// Stores the result in days as the planet's entry times days, e.g. an entry of 10 with 365.25
    /// days gives 3652.5 days; throws KeyNotFoundException when the planet has no entry.
    /// </summary>
    public PlanetaryPeriod(Body planet, Dictionary<Body, double> periods, double days)
      : this(planet, DateInterval.Day, periods[planet] * days) {
    }

    public EDateTime EndDate(EDateTime startDate) {
      var result = new EDateTime(startDate);
      result.Increment(Interval, Value);
      return result;
    }

    public double LengthInDays(EDateTime startDate) {
      // Measuring through MJD makes month or year intervals give the real span from this start
      // date rather than a fixed day count.
      return EndDate(startDate).MJD - startDate.MJD;
    }

    public double SubPeriodLength(EDateTime startDate, int numPeriods = 7) {
      // Zero becomes one so the division cannot fail; with the default of 7, a 70-day period gives
      // 10-day sub-periods.
      if (numPeriods == 0) numPeriods = 1;
      return LengthInDays(startDate) / numPeriods;
    }
  }

  public abstract class PlanetaryPeriods {
    public class StartParams {
      public PPStartKind StartKind   = PPStartKind.RulerOfPoint;
      public Body StartPoint         = Body.Asc;
      public bool UseProfectionPoint;
      public Body StartBody;
      public bool Selected;
      public string Text => ParamString(StartKind, StartPoint, StartBody, UseProfectionPoint);

      public StartParams() {
      }
      public StartParams(PPStartKind startKind, Body startPoint, bool sel = false) {
        StartKind = startKind;
        StartPoint = startPoint;
        Selected = sel;
      }

      public static string ParamString(PPStartKind startKind, Body startPoint, Body startBody, bool useProfectionPoint = false ) => startKind switch {
        PPStartKind.LordOfTime
          => $"{Str.GetResourceString(startKind.ToString())} → {Str.BodyName(startBody)}",
        PPStartKind.RulerOfPoint=>$"{(useProfectionPoint ? strRefProf : "")}{Str.BodyName(startPoint)} ({(BodyGroup.IsSign(startBody) ? Str.GetResourceString("Sign") : Str.GetResourceString("Ruler"))}) → {Str.BodyName(startBody)}",
        _ => Str.BodyName(startBody)
      };
    }

    protected static string strRefProf = Str.GetResourceString("Profectionary") + " ";
    public abstract AstroEventList CalcPeriods(Chart chart, EDateTime endDate);

    public List<StartParams> ParamList = new List<StartParams>();

    public PlanetaryPeriod[] PeriodSequence { get; set; }

    public Body[] SubPeriodSequence  { get; set; } = Config.MagicStar;

    public PPStartKind StartKind { get; set; } = PPStartKind.LordOfTime;

    public Body StartPoint        { get; set; } = Body.Asc;

    public Body StartBody         { get; set; }

    public int SubperiodsCount    { get; set; } = 7;

    public Boolean UseProfectionPoint { get; set; }

    public bool OneCycleOnly      { get; set; }

    protected Body GetSubPeriodRuler(Body startBody, int subNum, bool diurnal = true) {
      var i = Array.IndexOf(SubPeriodSequence, startBody);
      // A body missing from the ring starts from the Sun by day or the Moon by night.
      if (i < 0) i = Array.IndexOf(SubPeriodSequence, diurnal ? Body.Sun : Body.Moon);
      // The index wraps only once, so subNum is expected to stay below the ring length; with seven
      // bodies, start index 5 and subNum 3 give index 1.
      var j = i + subNum;
      return SubPeriodSequence[ 
        j < SubPeriodSequence.Length ? j : j - SubPeriodSequence.Length
      ];
    }

    protected virtual Body GetStartBody(Chart chart, PPStartKind startKind, Body startPoint, 
          Boolean useProfectionPoint, Chart natal) {
      if (startKind == PPStartKind.LordOfTime) return chart.Diurnal ? Body.Sun : Body.Moon;
      if (startKind != PPStartKind.RulerOfPoint) return startPoint;
      // A missing coordinate falls back to 0 degrees.
      Degree degree = chart.Coor(startPoint)?.Lon ?? (Degree)0d;
      // The profected point moves 30 degrees per tropical year of age from the natal longitude,
      // e.g. 365.24172 days of age adds exactly 30.
      if (useProfectionPoint && natal != null)
        degree = (Degree)((double)(natal.Coor(startPoint)?.Lon ?? (Degree)0d) + chart.AgeDays.GetValueOrDefault() / 365.24172 * 30);
      // Picks the first ruler of the sign that also rules a period in PeriodSequence, or the
      // default Body when none does.
      return Config.My.Rulers.GetRulers(degree.ZS)
        .Intersect(PeriodSequence.Select(pp => pp.Planet))
        .FirstOrDefault();
    }

    protected void CalcStartBody(Chart chart, bool useProfectionPoint = false, Chart natal = null) {
      StartBody = GetStartBody(chart, StartKind, StartPoint, useProfectionPoint, natal);
    }

    protected void SortSubSequenceByChartOrder(Chart chart) {
      var items = new List<PositionOfBody>();
      foreach (var obj in BodyGroup.Septener) {
        items.Add(new PositionOfBody(obj, chart.Pl[ obj ], chart.Eps));
      }
      // Ascending longitude puts the seven bodies into zodiac order, which becomes the sub-period
      // ring.
      items.Sort( (x, y) => ((double)x.Lon.Value).CompareTo((double)y.Lon.Value) );
      SubPeriodSequence = items.Select(pb => pb.Obj).ToArray();
    }

    protected void UpdateParams(Chart chart, bool useProfectionPoint = false, Chart natal = null) {
      // Fixed entries are rebuilt on each call so they follow the start bodies just computed.
      ParamList.RemoveAll(p => p.StartKind == PPStartKind.Fixed);
      foreach (var pp in ParamList) {
        pp.StartBody = GetStartBody(chart, pp.StartKind, pp.StartPoint, pp.UseProfectionPoint, natal);
        // Only entries matching the current start point and profection flag stay selected.
        pp.Selected = pp.StartPoint == StartPoint && pp.UseProfectionPoint == useProfectionPoint;
      }

      // Each planet not already a start body, and outside Firdar's solid periods, gets a Fixed
      // entry. Outside Firdar, a one-element array of the default Body is excluded instead.
      foreach (var o in PeriodSequence.OrderBy(p=>p.Planet).Select(p=>p.Planet)
                 .Except((this as Firdar)?.SolidPeriods ?? new Body[1])
                 .Except(ParamList.Select(par=>par.StartBody))
               ) {
        ParamList.Add(new StartParams(PPStartKind.Fixed, o, o == StartPoint) { StartBody = o });
      }
    }
    /// <summary>
    /// A chart with a reference uses the first reference chart's time as the natal time.
    /// </summary>
    protected EDateTime NatalDT(Chart chart) => 
      chart.HasReference ? chart.CalcMethod.Reference[0].ChartDT : chart.ChartDT;
  }
}
