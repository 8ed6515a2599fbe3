/*
 * Computes a chart's positions according to its chart type. Calc resets cached state, derives
 * obliquity, delta T and the zodiac offset, then dispatches to a type-specific routine or to
 * CalcOnDate. The direction routines build a reference chart from CalcMethod.Reference[0] and
 * shift its points by an arc into Pl. The composite and coalescent routines combine two reference
 * charts point by point. Both then rebuild houses or house positions when a house system applies.
 */
using Garvevia;
using System;
using System.Collections.Generic;

namespace Garvevia
{
  public partial class Chart : ChartInfo
  {
    /// <summary>
    /// Solar-style directions: every point of the reference chart is moved by one arc that grows
    /// linearly with the elapsed days.
    /// </summary>
    private void CalcDirections()
    {
      var chart = new Chart(CalcMethod.Reference[0]) { Objs = Objs };
      chart.Place = this.Place;
      // The reference chart always gets houses, falling back to EqMC, so that an MC exists for the
      // equatorial house calculation below.
      chart.HouseSys = HouseSys == HS.None ? HS.EqMC : HouseSys;
      chart.Calc(true);
      CalcRefRulers(chart, CalcMethod.Reference[0].Place, this.Place);

      var days = DT.MJD - chart.ChartDT.MJD;
      _directionSpeed = CalcMethod.Degrees * MethodKeyDays;
      _eps = chart.Eps;
      // The arc is the elapsed days times the speed, with a null result treated as 0. For example,
      // 3652.5 days at a speed of 0.001 gives an arc of 3.6525.
      double diff = (days * _directionSpeed).GetValueOrDefault();

      if (!Config.My.PrecessionDir)
        _zodOffset = chart._zodOffset;

      var points = new HashSet<Body>(BodyGroup.CalcPoints);
      points.IntersectWith(chart.Pl.Keys);
      // House cusps are not shifted by the arc when there are no houses or in equatorial mode. In
      // equatorial mode they are recalculated instead from the reference MC's right ascension plus
      // the arc.
      if (HouseSys == HS.None || CalcMethod.Sys == SysCoord.Equatorial)
      {
        points.ExceptWith(BodyGroup.Houses);
        points.ExceptWith(BodyGroup.HouseObjs);
      }
      if (CalcMethod.Sys == SysCoord.Equatorial && HouseSys != HS.None)
        CalcHouses(HouseSys, (double)(engine.Ephem.RA(chart.Pl[Body.MC].Lon, (Degree)0.0, chart.Eps) + diff), true);

      foreach (var item in points)
      {
        if (chart.Pl[item] != null)
          Pl[item] = chart.AddDirectionArc(chart.Pl[item], diff, CalcMethod.Sys);
      }
      Pl.RecalcHousePos(true);
    }
    /// <summary>
    /// Arc directions: the arc is how far the key body (Planet1) has moved between the reference
    /// chart and MethodDT. That arc is then applied to every point.
    /// </summary>
    private void CalcArcDirections()
    {
      Position coor = new Position();
      Body b = CalcMethod.Planet1;
      var chart = new Chart(CalcMethod.Reference[0]) { Objs = Objs };
      chart.Place = this.Place;
      chart.HouseSys = HouseSys;
      chart.Calc(true);
      CalcRefRulers(chart, CalcMethod.Reference[0].Place, this.Place);
      engine.Ephem.SetTopoLocation(this);
      // The topocentric location must be set before CalcBody so that the key body is computed for
      // this chart's place.
      engine.Ephem.CalcBody(MethodDT, _deltaT, b, ref coor);
      double diff = 0;

      HashSet<Body> houses = new HashSet<Body>(BodyGroup.CalcPoints);
      houses.IntersectWith(chart.Pl.Keys);

      // For any system other than ecliptic or equatorial, diff stays 0 and _directionSpeed is left
      // unchanged.
      var sys = CalcMethod.Sys;
      if (sys == SysCoord.Ecliptic)
      {
        diff = (double)(coor.Lon - (double)chart.Pl[b].Lon);
        _directionSpeed = coor.SpeedLon * MethodKeyDays;
      }
      else if (sys == SysCoord.Equatorial)
      {
        var c = chart.Pl[b].EqPosition(Eps);
        var pos = coor.EqPosition(Eps);
        Degree lon = c.Lon;
        diff = lon.Distance(pos.Lon);
        _directionSpeed = pos.SpeedLon * MethodKeyDays;
      }

      if (HouseSys == HS.None)
      {
        houses.ExceptWith(BodyGroup.Houses);
        houses.ExceptWith(BodyGroup.HouseObjs);
      }

      foreach (var item in houses)
      {
        if (chart.Pl[item] == null)
          continue;
        Pl[item] = chart.AddDirectionArc(chart.Pl[item], diff, CalcMethod.Sys);
        // In equatorial mode, directed bodies are put on the ecliptic by zeroing their latitude,
        // while house cusps and house objects keep theirs.
        if (CalcMethod.Sys == SysCoord.Equatorial
          && !BodyGroup.BodyInGroup(item, BodyGroup.Houses)
          && !BodyGroup.BodyInGroup(item, BodyGroup.HouseObjs))
          Pl[item].Lat = 0;
      }
      if (HouseSys != HS.None)
        Pl.RecalcHousePos(true);
    }
    /// <summary>
    /// Composite chart: each point is the midpoint of its two reference positions in the selected
    /// coordinate system. Points missing from either chart are skipped.
    /// </summary>
    private void CalcComposit()
    {
      var chart1 = new Chart(CalcMethod.Reference[0]) { Objs = Objs };
      chart1.Calc(true);
      var chart2 = new Chart(CalcMethod.Reference[1]) { Objs = Objs };
      chart2.Calc(true);
      foreach (var pl in BodyGroup.CalcPoints)
      {
        if (chart1.Pl.ContainsKey(pl) && chart2.Pl.ContainsKey(pl))
          Pl[pl] = Position.MidPoint(chart1.CoorInSys(CalcMethod.Sys, pl), chart2.CoorInSys(CalcMethod.Sys, pl));
      }
      if (chart1.HouseSys == HS.None || chart2.HouseSys == HS.None)
        HouseSys = HS.None;
      // With a place and a real house system, houses are rebuilt from the right ascension of the
      // MC midpoint. Otherwise, with midpoint houses or no place, house positions are recomputed
      // from the points already stored.
      if (Place != null && HouseSys != HS.None && HouseSys != HS.Midpoints)
      {
        var pos = Position.MidPoint(chart1.CoorInSys(SysCoord.Ecliptic, Body.MC), chart2.CoorInSys(SysCoord.Ecliptic, Body.MC));
        CalcHouses(HouseSys, (double)engine.Ephem.RA(pos.Lon, (Degree)0.0, Eps), true);
        CalcCustomParts(true);
      }
      else if (HouseSys != HS.None)
        Pl.RecalcHousePos(true);
    }
    /// <summary>
    /// Coalescent chart: like a composite chart, but each longitude is replaced by the value
    /// computed below and latitude is set to 0.
    /// </summary>
    private void CalcCoalescent()
    {
      var chart1 = new Chart(CalcMethod.Reference[0]) { Objs = Objs };
      chart1.Calc(true);
      var chart2 = new Chart(CalcMethod.Reference[1]) { Objs = Objs };
      chart2.Calc(true);
      foreach (var pl in BodyGroup.CalcPoints)
      {
        if (chart1.Pl.ContainsKey(pl) && chart2.Pl.ContainsKey(pl))
        {
          var lon1 = chart1.CoorInSys(CalcMethod.Sys, pl).Lon;
          var lon2 = chart2.CoorInSys(CalcMethod.Sys, pl).Lon;
          var veltr1 = Math.Abs(lon1.Distance(lon2));
          double res1;
          // Separations over 1 degree scale both longitudes by 360/separation. For example, 90
          // degrees gives a factor of 4. The scaled value of the greater longitude is used when
          // the two scaled values differ by more than 0.1.
          if (veltr1 > 1)
          {
            var koef = 360.0 / veltr1;
            var e1 = (double)(lon1 * koef);
            var e2 = (double)(lon2 * koef);
            if (Math.Abs(e1 - e2) > 0.1)
              res1 = (double)lon2 > (double)lon1 ? e2 : e1;
            else
              res1 = e1;
          }
          else
            res1 = (double)(lon1 + lon1.Distance(lon2) / 2.0);
          Pl[pl] = Position.MidPoint(chart1.CoorInSys(CalcMethod.Sys, pl), chart2.CoorInSys(CalcMethod.Sys, pl));
          Pl[pl].Lon = (Degree)res1;
          Pl[pl].Lat = 0;
        }
      }
      if (chart1.HouseSys == HS.None || chart2.HouseSys == HS.None)
        HouseSys = HS.None;
      if (Place != null && HouseSys != HS.None && HouseSys != HS.Midpoints)
      {
        var pos = Position.MidPoint(chart1.CoorInSys(SysCoord.Ecliptic, Body.MC), chart2.CoorInSys(SysCoord.Ecliptic, Body.MC));
        CalcHouses(HouseSys, (double)engine.Ephem.RA(pos.Lon, (Degree)0.0, Eps), true);
        CalcCustomParts(true);
      }
      else if (HouseSys != HS.None)
        Pl.RecalcHousePos(true);
    }
    /// <summary>
    /// Returns a position only for configured custom bodies of kind Point, evaluated by their
    /// formula against this chart. Any other body, or an unknown one, yields null.
    /// </summary>
    private Position CalculatedPoint(Body point, bool calcSpeed = true)
    {
      CustomBody cp;
      if (!Config.customObj.TryGetValue(point, out cp))
        return null;
      if (cp.Kind == CustomBodyKind.Point)
        return AstroFormula.ParsePosition(cp.Formula, this, calcSpeed);
      return null;
    }
    public void CalcEpsDelta()
    {
      _deltaT = engine.Ephem.DeltaT(ChartDT);
      _eps = engine.Ephem.Ecl(ChartDT);
    }

    /// <summary>
    /// Must run after _zodOffset is set, because the offset is copied here.
    /// </summary>
    private void SetupApparentParams()
    {
      _coorApparent.Sys = Config.My.SysCoor;
      _coorApparent.ZodOffset = _zodOffset;
      _coorApparent.Harmonic = Config.My.Harmonic;
      _coorApparent.HarmCusps = Config.My.HarmonicForCusps;
    }

    public void Calc(IEnumerable<Body> bodies, bool calcSpeed = true)
    {
      CalcEpsDelta();

      _diurnal = null;
      _coor.Clear();
      _coorApparent.Clear();
      // A draconic zodiac uses the lunar node longitude from _coor, or 0 when it is absent. Other
      // zodiacs receive the reference chart's date when a reference exists.
      _zodOffset = Config.Zod.Kind == ZodType.Draconic 
        ? Config.Zod.Offset(ChartDT, (double)(_coor[Config.My.LunarNode]?.Lon ?? (Degree)0.0), null) 
        : Config.Zod.Offset(ChartDT, 0, HasReference ? CalcMethod?.Reference[0]?.DT : null);
      SetupApparentParams();

      var type = Type;
      // Each special type returns immediately, so CalcOnDate only handles the remaining chart
      // types.
      switch (type)
      {
        case ChartType.Directions: CalcDirections(); return;
        case ChartType.ArcDirections: CalcArcDirections(); return;
        case ChartType.Progressions: CalcProgression(bodies, calcSpeed); return;
        case ChartType.Coalescent: CalcCoalescent(); return;
        case ChartType.Composit: CalcComposit(); return;
      }

      CalcOnDate(bodies, calcSpeed);
    }
    public void Calc(bool calcSpeed = true)
    {
      Calc(Objs.EnabledEphemBodies(), calcSpeed);
    }

    public string BodyHint(Body body)
    {
      // Returns an empty string when there is no object info or no hint.
      return GetObjInfo(body, null, null)?.Hint ?? "";
    }
    public string StarHint(string ID)
    {
      return GetObjInfo(ID, null)?.Hint ?? "";
    }
  }

}
