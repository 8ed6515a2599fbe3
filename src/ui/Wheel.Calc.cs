/*
 * Computes the geometry and angular layout the wheel control draws from: ring radii scaled from
 * the control rectangle, which chart and ring aspects belong to, where each sign and house sector
 * starts and how wide it is, the wheel rotation, and each chart's sorted body positions.
 * InitMeasures derives every radius from _rect through the unit _dx, using GetIndex to swap
 * per-ring settings when the zodiac sits inside a single chart. CalcSignsHouses fills _signCoor
 * and _housCoor, which CalcOrientationOffset reads, so it must run first. CalcBodies fills
 * _bodyPos and shows or hides each body label.
 */
namespace Garvevia.ui {
  using Garvevia;
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Linq;
  using System.Windows.Forms;

  /// <summary>
  /// Отрисовка зодиакального круга с планетами.
  /// </summary>
  public partial class Wheel : Control {
    #region Методы внутренней логики

    /// <summary>Обновление знака на метке.</summary>
    /// <param name="chartNum">Индекс карты.</param>
    /// <param name="body">Объект для обновления знака.</param>
    private void LabelUpdateSign(int chartNum, Body body) {
      // For a house cusp the label shows a sign: the body's distance from Asc in the Body enum
      // picks the sign at the same distance from Aries, and the label Tag is replaced with that
      // sign.
      string s;
      Body curBody = body;
      if (BodyGroup.BodyInGroup(body, BodyGroup.Houses)) {
        curBody = (Body)((int)curBody - (int)Body.Asc + (int)Body.Aries);
        _bodyLbl[chartNum][body].Tag = new LabelProp(chartNum, curBody);
      }
      s = Str.BodyName(curBody, true, NameFlags.None);
      // The label is resized only when its text actually changes.
      if (_bodyLbl[chartNum][body].Text != s) {
        _bodyLbl[chartNum][body].Text = s;
        LabelResize(chartNum, body);
      }
    }

    /// <summary>Выравнивание по заданному диапазону.</summary>
    /// <param name="min">Минимальное значение диапазона.</param>
    /// <param name="max">Максимальное значение диапазона.</param>
    /// <param name="val">Выравниваемое значение.</param>
    private static int Range(int min, int max, double val) {
      // The value is truncated toward zero and then clamped: Range(1, 200, 0.7) gives 0 then 1,
      // and Range(1, 200, 250.9) gives 200.
      return Math.Min(Math.Max(min, (int)val), max);
    }

    /// <summary>Вычисление индекса на основе базового индекса.</summary>
    private int GetIndex(int index) {
      // Indices 0 and 1 are swapped only when the zodiac is inside and there is one chart, so
      // per-ring settings follow the ring drawn rather than the array slot; other indices pass
      // through.
      if (index == 0)
        return ZodInside && ChartCount == 1 ? 1 : 0;
      if (index == 1)
        return ZodInside && ChartCount == 1 ? 0 : 1;
      return index;
    }

    /// <summary>
    /// Инициализация параметров для координат, зависящих от размера.
    /// </summary>
    private void InitMeasures() {
      int ox = 0, i;
      // Центр круга
      _center = new Point(_rect.Width / 2, _rect.Height / 2);
      // Settings are in units of 1/500 of the radius: a 400×300 rectangle gives _maxRadius 150 and
      // _dx 0.3, so an offset of 20 becomes 6 pixels.
      _maxRadius = Math.Min(_rect.Width, _rect.Height) / 2;
      _dx = _maxRadius / 500.0;
      _rOutRadius = Range(1, _maxRadius, _maxRadius - OutOffset * _dx);
      // Zodiac outside: sign band outermost, ring 0 just inside it, ring 1 inside ring 0.
      if (!ZodInside) {
        _rOutSign = _rOutRadius;
        _rInnSign = Range(1, _maxRadius, _rOutSign - ZodiacWidth * _dx);
        _rOut[0] = _rInnSign;
        _rInn[0] = Range(1, _maxRadius, _rOut[0] - PlanetAreaWidth[0] * _dx);
        _rOut[1] = _rInn[0];
      }
      else if (ChartCount <= 1) {
        // With the zodiac inside one chart, ox pushes the axis and house radii outward by planet
        // area 0's width, and ring 0 takes width PlanetAreaWidth[1].
        ox = (int)(PlanetAreaWidth[0] * _dx);
        _rOutSign = Range(1, _maxRadius, _rOutRadius);
        _rInnSign = Range(1, _maxRadius, _rOutSign - ZodiacWidth * _dx);
        _rOut[0] = _rInnSign;
        _rInn[0] = Range(1, _maxRadius, _rOut[0] - PlanetAreaWidth[1] * _dx);
        _rOut[1] = _rInn[0];
      }
      else {
        // Two charts with the zodiac inside: ring 0 lies outside the sign band, and ring 1 starts
        // at the band's inner edge.
        _rOutSign = Range(1, _maxRadius, _rOutRadius - PlanetAreaWidth[0] * _dx);
        _rInnSign = Range(1, _maxRadius, _rOutSign - ZodiacWidth * _dx);
        _rOut[0] = _rOutRadius;
        _rInn[0] = _rOutSign;
        _rOut[1] = _rInnSign;
      }
      _rInn[1] = Range(1, _maxRadius, _rOut[1] - PlanetAreaWidth[1] * _dx);
      // Sign glyphs sit midway across the sign band; planet radii below likewise sit mid-ring,
      // plus ObjDelta, which is added without scaling by _dx.
      _rObjSign = Range(1, _maxRadius, _rInnSign + (_rOutSign - _rInnSign) / 2);
      _rInnCircle = Range(1, _maxRadius, CircleInCenterRadius * _dx);
      for (i = 0; i < 2; i++) {
        _rObj[i] = Range(1, _maxRadius, _rInn[i] + (_rOut[i] - _rInn[i]) / 2 + ObjDelta[GetIndex(i)]);
        _rOutAxes[i] = Range(1, _maxRadius, _maxRadius - AxesOutOffset[GetIndex(i)] * _dx + ox);
        _rInnAxes[i] = Range(1, _maxRadius, _maxRadius - AxesInnOffset[GetIndex(i)] * _dx + ox);
        _rOutHous[i] = Range(1, _maxRadius, _maxRadius - HousesOutOffset[GetIndex(i)] * _dx + ox);
        _rInnHous[i] = Range(1, _maxRadius, _maxRadius - HousesInnOffset[GetIndex(i)] * _dx + ox);
        _rObjHous[i] = Range(1, _maxRadius, _maxRadius - HouseLabelsOutOffset[GetIndex(i)] * _dx + ox);
        _rObjHousOffset[i] = HouseLabelsCuspOffset[GetIndex(i)];
      }
      _rAsp[0] = Range(1, _maxRadius, _rOut[1] - ObjHatchLength[GetIndex(0)] * _dx);
      _rAsp[1] = Range(1, _maxRadius, _rInn[1] - ObjHatchLength[GetIndex(1)] * _dx);
      // Ring 0 hatches start at the zodiac's outer edge when its degree scale is drawn, otherwise
      // at the ring's inner edge.
      if (DrawDegreeScaleZod[GetIndex(0)])
        _rInnHatch[0] = Range(1, _maxRadius, _rOutSign + ObjHatchInnerLength[GetIndex(0)] * _dx);
      else
        _rInnHatch[0] = Range(1, _maxRadius, _rInn[0] + ObjHatchInnerLength[GetIndex(0)] * _dx);
      // && binds tighter than ||, so this reads: ring 1 scale, or ring 0 scale on a single chart.
      if (DrawDegreeScaleZod[GetIndex(1)] || DrawDegreeScaleZod[GetIndex(0)] && ChartCount == 1)
        _rInnHatch[1] = Range(1, _maxRadius, _rInnSign - ObjHatchInnerLength[GetIndex(1)] * _dx);
      else
        _rInnHatch[1] = Range(1, _maxRadius, _rInn[1] + ObjHatchInnerLength[GetIndex(1)] * _dx);
    }

    /// <summary>Инициализация параметров отображения.</summary>
    private void InitParams() {
      // _aspChart selects whose aspects are used and _aspCircle which ring they attach to; enum
      // values not listed leave previous settings in place.
      if (ChartCount > 1) {
        switch (DrawAspMethod) {
        // Внутренний круг
        case AspDrawMethod.InternalWheel:
          _aspChart[0] = Chart0ind;
          _aspChart[1] = Chart1ind;
          _aspCircle[0] = 1;
          _aspCircle[1] = 1;
          _ttasp.SetToolTip(this, Str.GetResourceString("Aspects between charts"));
          break;
        // Внутренняя карта
        case AspDrawMethod.InternalChart:
          _aspChart[0] = 1;
          _aspChart[1] = 1;
          _aspCircle[0] = 1;
          _aspCircle[1] = 1;
          _ttasp.SetToolTip(this, _chart[1].DataString);
          break;
        // Между кругами
        case AspDrawMethod.BetweenWheels:
          _aspChart[0] = Chart0ind;
          _aspChart[1] = Chart1ind;
          _aspCircle[0] = Chart0ind;
          _aspCircle[1] = Chart1ind;
          _ttasp.SetToolTip(this, Str.GetResourceString("Aspects between charts"));
          break;
        // Между картами
        case AspDrawMethod.ExternalChart:
          _aspChart[0] = 0;
          _aspChart[1] = 0;
          _aspCircle[0] = 1;
          _aspCircle[1] = 1;
          _ttasp.SetToolTip(this, _chart[0].DataString);
          break;
        }
      }
      else {
        // A single chart always uses chart 0 on ring 0, and the tooltip is cleared.
        _aspChart[0] = 0;
        _aspChart[1] = 0;
        _aspCircle[0] = 0;
        _aspCircle[1] = 0;
        _ttasp.SetToolTip(this, "");
      }
    }

    /// <summary>Расчёт координат для знаков и домов.</summary>
    private void CalcSignsHouses() {
      SysCoord siCoord = SysCoor;
      int i, ci, k, j, n, chNum;
      // Coordinates are read in ecliptic when the system is Houses, since house placement is
      // handled by the wheel type here.
      if (SysCoor == SysCoord.Houses)
        siCoord = SysCoord.Ecliptic;
      // Equal signs, or no house system on chart 0: sign i spans 30° from i*30, and houses come
      // from each chart's cusps; a null chart or one without houses keeps its old entries.
      if (TypeWheel == WheelType.SignsEqual || _chart[0].HouseSys == HS.None) {
        for (i = 0; i < 12; i++) {
          _signCoor[i, 0] = (Degree)(double)(i * 30);
          _signCoor[i, 1] = (Degree)30d;
          for (ci = 0; ci < ChartCount; ci++) {
            if (_chart[ci] == null || _chart[ci].HouseSys == HS.None)
              continue;
            _housCoor[i, 0, ci] = _chart[ci].CoorInSys(siCoord, BodyGroup.House(i), false)?.Lon ?? (Degree)0d;
            // The span pairs i%6 with i%6+1, so i=7 reuses the pair of i=1; a missing cusp on
            // either side gives 0.
            _housCoor[i, 1, ci] = (_chart[ci].CoorInSys(siCoord, BodyGroup.House(i % 6 + 1), false)?.Lon
              - (double?)_chart[ci].CoorInSys(siCoord, BodyGroup.House(i % 6), false)?.Lon) ?? (Degree)0d;
          }
        }
        return;
      }
      // Equal-houses layout: sign starts are the positions of 0°, 30° … 150° within chart 0's
      // houses, and opposite signs start 180° later.
      for (k = 0; k < 6; k++)
        _signCoor[k, 0] = _chart[0].Pla.InHouse((Degree)(double)(k * 30)) ?? (Degree)0d;
      for (j = 6; j < 12; j++)
        _signCoor[j, 0] = _signCoor[j - 6, 0] + 180d;
      for (n = 0; n < 12; n++) {
        // For n=5, n%6+1 is 6, whose start was just filled from index 0 plus 180°, so every span
        // has both ends.
        _signCoor[n, 1] = _signCoor[n % 6 + 1, 0] - (double)_signCoor[n % 6, 0];
        for (chNum = 0; chNum < ChartCount; chNum++) {
          // Chart 0's houses become equal 30° sectors; other charts place sign cusps by their
          // house longitude.
          if (chNum == 0) {
            _housCoor[n, 0, chNum] = (Degree)(double)(n * 30);
            _housCoor[n, 1, chNum] = (Degree)30d;
          }
          else {
            _housCoor[n, 0, chNum] = _chart[chNum].CoorInSys(siCoord, BodyGroup.Sign(n), false)?.HouseLon ?? (Degree)0d;
            _housCoor[n, 1, chNum] = (_chart[chNum].CoorInSys(siCoord, BodyGroup.Sign(n % 6 + 1), false)?.HouseLon
              - (double?)_chart[chNum].CoorInSys(siCoord, BodyGroup.Sign(n % 6), false)?.HouseLon) ?? (Degree)0d;
          }
        }
      }
    }

    /// <summary>Расчёт смещения орбиты, относительно левого края знака зодиака.</summary>
    private void CalcOrientationOffset() {
      // Aries orientation on an unequal wheel rotates by minus the start of the Aries sector; Asc
      // orientations rotate by the first house start of chart 0, or of chart 1 when Asc2 has
      // exactly two charts, and only on equal-sign wheels, because in equal houses the first house
      // already starts at 0°. OrientDegree is subtracted in every case.
      _offset = 0d;
      if (Orientation == WheelOrient.Aries)
        _offset = TypeWheel == WheelType.SignsEqual ? 0d : -(double)_signCoor[0, 0];
      else {
        if ((Orientation == WheelOrient.Asc1 || Orientation == WheelOrient.Asc2 && ChartCount == 1)
          && _chart[0].HouseSys != HS.None)
          _offset = TypeWheel == WheelType.SignsEqual ? -(double)_housCoor[0, 0, 0] : 0d;
        if (Orientation == WheelOrient.Asc2 && ChartCount == 2 && _chart[1].HouseSys != HS.None)
          _offset = TypeWheel == WheelType.SignsEqual ? -(double)_housCoor[0, 0, 1] : 0d;
      }
      _offset -= OrientDegree;
    }

    /// <summary>Проверка наличия аспектов у тела с условиями.</summary>
    /// <param name="body">Тело.</param>
    /// <param name="numChart">Индекс карты.</param>
    private bool EnabledCond(Body body, int numChart) {
      // Without ConditionalFilter every body passes.
      return ConditionalFilter ? _aspTbl.Enabled(body, numChart) : true;
    }

    /// <summary>Расчёт позиций небесных тел.</summary>
    /// <param name="chartNum">Индекс карты.</param>
    private void CalcBodies(int chartNum) {
      SysCoord siCoord = SysCoor;
      _bodyPos[chartNum] = new List<BodyPos>();
      // HouseLon is used for HousesEqual wheels, inverted under the Houses system and forced off
      // without houses: HousesEqual with Houses yields false, so Lon is used.
      bool houseToEcliptic = TypeWheel == WheelType.HousesEqual;
      if (siCoord == SysCoord.Houses)
        houseToEcliptic = !houseToEcliptic;
      if (_chart[chartNum].HouseSys == HS.None)
        houseToEcliptic = false;
      foreach (Body body in BodyGroup.DisplayedBodies) {
        if (_chart[chartNum].Enabled(body, UseFor.Wheel) && EnabledCond(body, chartNum)) {
          _bodyPos[chartNum].Add(new BodyPos(body, !houseToEcliptic
            ? _chart[chartNum].CoorInSys(siCoord, body, false).Lon
            : _chart[chartNum].CoorInSys(siCoord, body, false).HouseLon ?? (Degree)0d));
          _bodyLbl[chartNum][body].Visible = true;
        }
        else
          _bodyLbl[chartNum][body].Visible = false;
      }
      // Bodies are ordered by ascending position.
      _bodyPos[chartNum].Sort((x, y) => x.pos.CompareTo(y.pos));
    }
    #endregion
  }
}
