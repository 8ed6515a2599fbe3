/*
 * Scans candidate birth times around a natal chart and records one AstroEvent per step in
 * EventList, then marks the step nearest each exact hit. FirstWedding follows the aspect between a
 * gender- and sect-chosen significator and the MC of the first chart in ChartList. PreNat runs the
 * Trutina Hermetis search for each step. Both methods start at the natal time moved back by inInc
 * units of inInt, cover twice that span, and move _natal forward through UpdateData. _param must
 * be set before either method is called, because both read it without a null check.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using Garvevia.engine;

namespace Garvevia
{
  public class Rectification
  {
    ToolStripProgressBar _tsPB;
    AspectSystem _SA;
    ChartInfo _natalSource;
    Chart _natal;
    BindingList<ChartInfo> _chartList;
    BindingList<ChartInfo> _workList;
    AstroEventList _eventList = new AstroEventList();
    /// <summary>
    /// Interval settings: inInt and inInc give the half-width of the scan, stepInt and stepInc give
    /// the step, and gAge indexes TrutinaDays, so it must lie between 0 and 4.
    /// </summary>
    IntPeriod _param;
    // Days from conception to birth for each GestationalAge, 6 to 10 months; nine months are the
    // Trutina's 273 days.
    static double[] TrutinaDays = new double[] { 182, 212, 243, 273, 303 };

    public AspectSystem SA { get { return _SA; } set { _SA = value; } }
    public AstroEventList EventList { get { return _eventList; } }
    public ChartInfo NatalSource { get { return _natalSource; } }
    public BindingList<ChartInfo> ChartList { get { return _chartList; } }
    public BindingList<ChartInfo> WorkList { get { return _workList; } }
    public string Message { get; set; }

    public Rectification(ChartInfo ci, BindingList<ChartInfo> worklist, IntPeriod param = null, ToolStripProgressBar tsPB = null)
    {
      // A primary chart is copied as the natal source; any other chart uses its first calculation
      // reference instead. The chart passed in is still what ChartList holds.
      if (ChartTypeGroup.PrimaryCharts.Contains(ci.Type))
        _natalSource = new ChartInfo(ci);
      else
        _natalSource = new ChartInfo(ci.CalcMethod.Reference[0]);
      _workList = worklist;
      _param = param;
      _chartList = new BindingList<ChartInfo>();
      _chartList.Add(ci);
      _tsPB = tsPB;
      _natal = new Chart(_natalSource);
    }

    void PB_Init()
    {
      if (_tsPB != null)
      {
        _tsPB.Style = ProgressBarStyle.Continuous;
        _tsPB.Minimum = 0;
        _tsPB.Value = 0;
        _tsPB.Step = 1;
        _tsPB.Visible = true;
        _tsPB.GetCurrentParent().Visible = true;
        // Sleep(0) gives up the rest of the time slice so the bar can be shown before the loop
        // starts.
        System.Threading.Thread.Sleep(0);
      }
    }

    void PB_SetMax(double maxVal)
    {
      if (_tsPB != null)
      {
        // The maximum is cut to an int, so 24.7 expected steps give a maximum of 24.
        _tsPB.Maximum = (int)maxVal;
      }
    }

    void PB_PerformStep()
    {
      if (_tsPB != null)
      {
        _tsPB.PerformStep();
      }
    }

    void PB_Hide()
    {
      if (_tsPB != null)
      {
        _tsPB.Visible = false;
      }
    }

    /// <summary>
    /// The significator is chosen from the gender and from whether the natal Sun is in house 7 or
    /// higher. For a male chart this gives Venus or Moon; for every other gender it gives Sun or
    /// Mars. It is worked out again on every read, so it follows _natal's current state.
    /// </summary>
    Body SignBr
    {
      get
      {
        bool dayChart = _natal.Coor(Body.Sun).House >= 7;
        if (_natal.Gender == GenderType.Male)
          return dayChart ? Body.Venus : Body.Moon;
        return dayChart ? Body.Sun : Body.Mars;
      }
    }

    public void FirstWedding()
    {
      // для того чтобы знать, сколько шагов в 
      // ProgressBar-е надо сделать, предварительно 
      // проверим число шагов в цикле for.
      double dd, dStep, maxStep;
      PB_Init();
      ObjSet objset = new ObjSet() { Body.Sun, Body.Moon, Body.Mars,  Body.Venus };
      // The span in days covers both sides of the birth time. For example, a 3-day half-width
      // gives a 6-day span, from birth minus 3 days up to dd at birth plus 3 days.
      dStep = EDateTime.DateIntervalInDays(_param.inInt) * Math.Abs(_param.inInc) * 2;
      ChartInfo tmpCi = new ChartInfo(_natal);
      tmpCi.DT.Increment(_param.inInt, -_param.inInc);
      tmpCi.HouseSys = HS.Topocentric;
      dd = tmpCi.DT.MJD + dStep;

      // обновляем данные в таблице
      _natal.UpdateData(tmpCi, _chartList);
      // others is built from ChartList's first entry after UpdateData has been given that list,
      // and it is built again after every step.
      Chart others = new Chart(_chartList[0]);
      AspectSystem.Load(Config.My.GetSAname(_natal.MeanType, others.MeanType), out _SA);
      // This is the expected number of steps: a 6-day span with a 0.25-day step gives 24.
      maxStep = dStep / (EDateTime.DateIntervalInDays(_param.stepInt) * _param.stepInc);
      PB_SetMax(maxStep);
      int k = 0;
      // The counter bounds the loop apart from the date test, allowing at most 100 iterations
      // beyond the expected count.
      while ((_natal.DT.MJD <= dd) && (k < maxStep + 100))
      {
        _natal.Calc(objset, true);
        others.Calc(new Body[0], false);

        // описываем объекты, в аспекты которых будем входить.
        AspectPoints planPoints = new AspectPoints();
        planPoints.Points[0].Add(SignBr);
        planPoints.Points[1].Add(Body.MC);

        AspectTable natalAT = new AspectTable(SA, _natal, others, planPoints);

        AspectInfo asp = natalAT.Asp(SignBr, Body.MC);
        _eventList.Add(new AstroEvent(_natal.DT, SignBr, _natal.Coor(SignBr), Body.MC,
                         others.Coor(Body.MC), _natal.Eps, others.Eps, asp, EventKind.Aspect));

        tmpCi = new ChartInfo(_natal);
        tmpCi.DT.Increment(_param.stepInt, _param.stepInc);

        // обновляем данные в таблице
        _natal.UpdateData(tmpCi, _chartList);
        others = new Chart(_chartList[0]);
        PB_PerformStep();
        k++;
      }
      HiglightMinOrbis();
      PB_Hide();
    }

    /// <summary>
    /// A sign change or a zero in the orb across two neighbouring events with the same aspect means
    /// exactness fell between them, so the event with the smaller absolute orb is marked. For
    /// example, orbs of -0.4 then 0.2 give a product of -0.08, and 0.2 is marked.
    /// </summary>
    void HiglightMinOrbis()
    {
      if (_eventList.Count > 1)
      {
        int i = 1;
        double? prevAspOrb, actAspOrb;
        while (i < _eventList.Count)
        {
          actAspOrb = (double?)_eventList[i].AspectOrbis;
          prevAspOrb = (double?)_eventList[i - 1].AspectOrbis;
          // If either orb is null, the product is null and the comparison is false, so such pairs
          // are skipped.
          if ((actAspOrb * prevAspOrb <= 0)
            && (_eventList[i].AspValueStr == _eventList[i - 1].AspValueStr))
          {
            if (Math.Abs(actAspOrb ?? 100) > Math.Abs(prevAspOrb ?? 100))
              _eventList[i - 1].Highlight = true;
            else
              _eventList[i].Highlight = true;
          }
          i++;
        }
      }
    }

    /// <summary>
    /// Трутина Гермеса: поиск момента до рождения, когда Луна проходит через натальную ось (Asc или Dsc).
    /// </summary>
    static bool TrutinaHermetis(Chart chart, Location prePlace, double meanDays,
      out EDateTime concDt, out double orb, out Body house, out Position moon, out double concEps, out Body pnHouse)
    {
      // The house side of the Moon and this phase pick both the default axis and d1, which is
      // passed to BodyInDegree with the start date: house 7 or higher with phase below 180 gives
      // Asc and 1; house 7 or higher with phase from 180 gives Dsc and -1; below house 7 with
      // phase below 180 gives Asc and -1; below house 7 with phase from 180 gives Dsc and 1.
      Degree phase = chart.Pl[Body.Moon].Lon - (double)chart.Pl[Body.Sun].Lon;
      house = Body.Asc;

      int d1 = 0;
      if ((chart.Pl[Body.Moon].House >= 7) && ((double)phase < 180))
        d1 = 1;
      if ((chart.Pl[Body.Moon].House >= 7) && ((double)phase >= 180))
      {
        house = Body.Dsc;
        d1 = -1;
      }
      if ((chart.Pl[Body.Moon].House < 7) && ((double)phase < 180))
        d1 = -1;
      if ((chart.Pl[Body.Moon].House < 7) && ((double)phase >= 180))
      {
        house = Body.Dsc;
        d1 = 1;
      }

      EDateTime prevDt = new EDateTime(chart.DT);
      // The search starts meanDays before birth, with the date in the local time of the prenatal
      // place.
      prevDt.Increment(DateInterval.Day, -meanDays);
      prevDt.ToLocal(prePlace.GetUtcOffset(prevDt));

      NatalAxis AxisAcc = Properties.Settings.Default.THNatalAxis;
      // The axis setting can override the phase-based choice of house; any other value keeps it.
      // The value of d1 is never changed here.
      switch (AxisAcc)
      {
        case NatalAxis.NAAsc: house = Body.Asc; break;
        case NatalAxis.NADsc: house = Body.Dsc; break;
        // проверить, какая точка Asc или Dsc находится ближе к Луне в данный момент
        case NatalAxis.NANearest:
          Position prevMoon = new Position();
          Ephem.CalcBody(prevDt, Ephem.DeltaT(prevDt), Body.Moon, ref prevMoon, false, 0, false, 0);
          double d2 = prevMoon.Lon.Distance(chart.Pl[Body.Asc].Lon);
          double d3 = prevMoon.Lon.Distance(chart.Pl[Body.Dsc].Lon);
          house = ((Math.Abs(d2) <= Math.Abs(d3)) ? Body.Asc : Body.Dsc);
          break;
      }

      Degree d = chart.Pl[house].Lon;
      // The topocentric location is set to the prenatal place before the Moon search.
      Ephem.SetTopoLocation(prePlace);
      concDt = Ephem.BodyInDegree(Body.Moon, d, prevDt, d1, SysCoord.Ecliptic);
      concEps = Ephem.Ecl(concDt);

      pnHouse = house;
      switch (Properties.Settings.Default.THPreNatalAxis)
      {
        case PreNatalAxis.PNAsc: pnHouse = Body.Asc; break;
        case PreNatalAxis.PNDsc: pnHouse = Body.Dsc; break;
        case PreNatalAxis.PNNearest:
          double[] cusp = new double[20];
          string x;
          // If the house calculation fails, pnHouse keeps the natal axis chosen above.
          if (Houses.CalcHouses(concDt, null, concEps, prePlace,
            chart.HouseSys, null, ref cusp, out x))
          {
            double d2 = chart.Pl[Body.Moon].Lon.Distance((Degree)cusp[14]);
            double d3 = chart.Pl[Body.Moon].Lon.Distance((Degree)(cusp[14] + 180));
            pnHouse = (Math.Abs(d2) <= Math.Abs(d3)) ? Body.Asc : Body.Dsc;
          }
          break;
      }

      if (!Properties.Settings.Default.THTrueHor)
      {
        // натальная Луна на горизонте места до рождения
        Degree ascLon = (pnHouse == Body.Asc) ? chart.Pl[Body.Moon].Lon : chart.Pl[Body.Moon].Lon + 180;
        // Without the true horizon, the natal Moon (or the point opposite it, for Dsc) is placed
        // on the ascendant at the prenatal place. The RAMC that results replaces the time found by
        // the Moon search.
        Degree ramc = Houses.Asc2raMC(ascLon, prePlace.Lat, concEps);
        concDt.MJD = Ephem.LMST2MJD(concDt, ramc.InHours, prePlace.Lon);
      }
      else
      {
        moon = new Position();
        Ephem.CalcBody(chart.ChartDT, chart.DeltaT, Body.Moon, ref moon, false, 0, true, 0);
        EDateTime tDt;
        // If no rise or set is found, concDt keeps the time from the Moon search.
        if (TrueHorizonTransit(concDt, moon, chart.Eps, prePlace, pnHouse, out tDt))
          concDt = tDt;
      }

      moon = new Position();
      Ephem.SetTopoLocation(prePlace);
      Ephem.CalcBody(concDt, Ephem.DeltaT(concDt.MJD), Body.Moon, ref moon, false, 0, Properties.Settings.Default.THTrueHor, 0);
      // The orb is measured from the Moon at the final concDt to the natal axis point d, not to
      // pnHouse.
      orb = moon.Lon.Distance(d);
      // A result inside THOrb passes, and it can also be required to lie in the same zodiac sign
      // as d.
      if (Math.Abs(orb) < (double)Properties.Settings.Default.THOrb)
        return Properties.Settings.Default.THWithinTheSign ?
           moon.Lon.ZS == d.ZS : true;
      return false;
    }

    static bool TrueHorizonTransit(EDateTime initDt, Position pos, double eps, Location place, Body cusp, out EDateTime dt)
    {
      dt = null;
      if (place == null)
        return false;
      // The search for a rise or set starts half a day before the estimated time.
      EDateTime tmpDt = new EDateTime(initDt.MJD - 0.5, initDt.Offset);
      Position tmpPos = pos.EqPosition(eps);
      // The speeds are set to zero so the Moon's position is treated as a fixed point while rise
      // or set is found. Dsc looks for a setting; every other cusp looks for a rising.
      tmpPos.SpeedLon = 0; tmpPos.SpeedLat = 0; tmpPos.SpeedDist = 0;
      bool fixRising;
      dt = Ephem.RiseSetOfPoint(tmpPos, (cusp == Body.Dsc) ? RiseSetKind.Set : RiseSetKind.Rise, tmpDt, place.Lat, place.Lon, out fixRising);
      return (dt != null);
    }

    public void PreNat()
    {
      double dd, dStep, maxStep;
      PB_Init();
      ObjSet objset = new ObjSet() { Body.Sun, Body.Moon };
      dStep = EDateTime.DateIntervalInDays(_param.inInt) * Math.Abs(_param.inInc) * 2;
      EDateTime concDt;
      double orb;
      Body house, pnHouse;
      Position Point;
      double eps;
      ChartInfo tmpCi = new ChartInfo(_natal);
      AspectInfo asp;
      tmpCi.DT.Increment(_param.inInt, -_param.inInc);
      tmpCi.HouseSys = HS.Topocentric;
      dd = tmpCi.DT.MJD + dStep;

      // обновляем данные в таблице
      _natal.UpdateData(tmpCi, _chartList);
      maxStep = dStep / (EDateTime.DateIntervalInDays(_param.stepInt) * _param.stepInc);
      PB_SetMax(maxStep);
      Aspect nullAspect = new Aspect(0, "", "OK", AspKind.Longitude, false, AspType.Conjunction,
        DashStyle.Solid, 2, true, Color.Black, AspDrawStyle.Line);
      // The prenatal place is copied once from ChartList's first entry and stays the same for
      // every step.
      Location prepos_L = new Location(_chartList[0].Place);
      int k = 0;

      while ((_natal.DT.MJD <= dd) && (k < maxStep + 100))
      {
        // TrutinaHermetis moves the topocentric location to the prenatal place, so it is set back
        // to the natal chart before each Calc.
        Ephem.SetTopoLocation(_natal);
        _natal.Calc(objset, false);

        bool conc = TrutinaHermetis(_natal, prepos_L, TrutinaDays[(int)_param.gAge], out concDt, out orb, out house, out Point, out eps, out pnHouse);
        asp = new AspectInfo();
        // Only a hit gets the conjunction aspect and an absolute orb. A miss records only the
        // signed arc.
        if (conc)
        {
          asp.a = nullAspect;
          asp.orb = Math.Abs(orb);
        }
        asp.Arc = orb;

        _eventList.Add(new AstroEvent(_natal.DT, house, _natal.Pl[house],
                         Body.Moon, Point, _natal.Eps, eps, asp, EventKind.Aspect)
        { RefDt = concDt, Note = pnHouse.ToString() });

        tmpCi = new ChartInfo(_natal);
        tmpCi.DT.Increment(_param.stepInt, _param.stepInc);

        // обновляем данные в таблице
        _natal.UpdateData(tmpCi, _chartList);
        PB_PerformStep();
        k++;
      }
      HiglightMinOrbis();
      PB_Hide();
    }
  }
}
