using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Garvevia.ui {
  /// <summary>
  /// Астрологическое колесо. Рисует основное колесо, внешнее, внутреннее, карты синастрии любого типа
  /// </summary>
  public partial class Wheel : Control {
    #region Методы

    /// <summary>
    /// Переписать надписи знаков, объектов, домов и звезд (repaint)
    /// </summary>
    private void ActivateLabels(int chartNum) {
      // Индекс в массиве звезд/объектов/куспидов
      int starInd, bodyInd;
      Body body;
      Degree posStar;
      int signNum, houseNum, starShift;
      string starId;
      FixedStar fstar;
      BodyLabel lbl;

      #region Кольцо знаков
      // Область знаков - только для основной карты
      if (chartNum == 0) {
        for (signNum = 0; signNum < 12; signNum++) {
          body = BodyGroup.Sign(signNum);
          LabelSetFontSize(chartNum, body, FONT_SIZE_SIGN_LBLS, FontSizeDeltaSignLabels);
          LabelUpdateSign(chartNum, body);

          // The sign glyph is centred in its sector, at the sector start plus half its width. For
          // a sector starting at 30 with width 30, that is 45 plus the wheel offset.
          LabelPos(0, body, (Degree) _offset + _signCoor[signNum, 0] + _signCoor[signNum, 1] / 2d, _rObjSign);
          // The element colour repeats every four signs, so signs 0, 4 and 8 share a colour.
          _bodyLbl[chartNum][body].ForeColor = _useColor && HighlightElementsZodiac
            ? _elementsLabelColor[signNum % 4] : this.ForeColor;
          _bodyLbl[chartNum][body].Visible = true;
          _bodyLbl[chartNum][body].Show();
        }
      }

      #endregion
      #region Кольцо бодиев

      // Выводим кольцо бодиев
      for (bodyInd = 0; bodyInd < _bodyPos[chartNum].Count; bodyInd++) {
        body = _bodyPos[chartNum][bodyInd].body;
        LabelPos(chartNum, body, (Degree) _offset + _bodyPos[chartNum][bodyInd].SPos, _rObj[chartNum] + _bodyPos[chartNum][bodyInd].rShift);

        LabelSetColor(chartNum, body);
        _bodyLbl[chartNum][body].Show();
      }

      #endregion
      #region Кольцо домов

      for (houseNum = 0; houseNum < 12; houseNum++) {
        body = BodyGroup.House(houseNum);
        // With no house system, or with house labels turned off for this ring, the cusp labels are
        // hidden and not positioned.
        if (_chart[chartNum].HouseSys == HS.None || !DrawHouseLabels[GetIndex(chartNum)]) {
          _bodyLbl[chartNum][body].Visible = false;
        } else {
          LabelSetFontSize(chartNum, body, FONT_SIZE_HOUSE_LBLS, FontSizeDeltaHouseLabels);
          // Outer rings that are not in HousesEqual mode caption each cusp with its sign position
          // instead of a house name.
          if (TypeWheel == WheelType.HousesEqual || chartNum == 0) {
            LabelUpdateHouse(chartNum, body);
          } else {
            LabelUpdateSign(chartNum, body);
          }

          LabelPos(chartNum, body, (Degree) _offset + _housCoor[houseNum, 0, chartNum] + _rObjHousOffset[chartNum], _rObjHous[chartNum]);
          _bodyLbl[chartNum][body].ForeColor = _useColor ? ColorHouseLabels[ChartInd(chartNum)] : this.ForeColor;
          _bodyLbl[chartNum][body].Visible = true;
          _bodyLbl[chartNum][body].Show();
        }
      }

      #endregion
      #region Кольцо звезд

      ClearStarLbs(chartNum);
      posStar = (Degree) 0d;
      starShift = 0;
      for (starInd = 0; starInd < _starPos[chartNum].Count; starInd++) {
        starId = _starPos[chartNum][starInd].id;

        fstar = Config.stars[starId];
        // Star labels are created the first time a star id appears and are reused later. They are
        // kept per chart, with the same event handlers as the body labels.
        if (!_starLbl[chartNum].ContainsKey(starId)) {
          lbl = new BodyLabel {
            Name = $"s{starId}",
            Font = new Font(AstroFontMap.FontFamily, 1f),
            Text = AstroFontMap.Glyph(fstar.Kind.ToString()),
            Width = 2,
            Height = 2,
            Visible = false,
            Tag = new Wheel.LabelProp(chartNum, starId)
          };

          lbl.MouseMove += Lbl_MouseMove;
          lbl.MouseLeave += Lbl_MouseLeave;
          lbl.MouseClick += Lbl_MouseClick;
          this.Controls.Add(lbl);
          // Keeps the star label above the controls added before it.
          lbl.BringToFront();

          _starLbl[chartNum].Add(starId, lbl);
        }

        _starLbl[chartNum][starId].ForeColor = UseColorsStars ? fstar.StarColor : this.ForeColor;
        LabelSetFontSize(chartNum, starId, FONT_SIZE_STARS);

        // Stars closer than 2 degrees to the previous star alternate between shifted and
        // unshifted, so a run of close stars forms a zigzag rather than one pile. The shift is two
        // thirds of the label height, outward; a label 18 px high is moved 12 px.
        if (Math.Abs(_starPos[chartNum][starInd].pos.Distance(posStar)) < 2d) {
          // Звезда слишком близко к предыдущей - смещаем через одну
          starShift = starShift == 0 ? _starLbl[chartNum][starId].Height * 2 / 3 : 0;
        } else {
          starShift = 0;
        }

        // Показываем и рисуем подпись
        _starPos[chartNum][starInd].rShift = starShift;
        // On the main chart stars sit outside the larger of the sign ring and the outer ring. On
        // other charts they sit outside the inner edge of the sign ring. In both cases the
        // alternating shift is added to the radius.
        LabelPos(chartNum, starId, (Degree) _offset + _starPos[chartNum][starInd].pos,
          (chartNum == 0 ? Math.Max(_rOutSign, _rOut[0]) + StarsDelta[0] : _rInnSign + StarsDelta[1]) + starShift);

        // Only the star just placed is remembered, so each star is compared with the preceding
        // entry in _starPos and not with every earlier star.
        posStar = _starPos[chartNum][starInd].pos;
        _starLbl[chartNum][starId].Visible = true;
        _starLbl[chartNum][starId].Show();
      }

      #endregion
    }

    /// <summary> Создать надписи объектов для фиксированного набора. При любых перерисовках должно вызываться создание </summary>
    private void CreateBodyLabels(int chartNum) {
      Body body;

      foreach (var t in BodyGroup.LblBodies) {
        body = t;
        // Надписи для выбранных элементов
        if (!_bodyLbl[chartNum].ContainsKey(body)) {
          var lbl = new BodyLabel {
            Name = body.ToString(),
            Font = new Font(AstroFontMap.FontFamily, 1f),
            Width = 20,
            Height = 20,
            Visible = false,
            ForeColor = this.ForeColor,
            Tag = new Wheel.LabelProp(chartNum, body)
          };

          lbl.MouseMove += Lbl_MouseMove;
          lbl.MouseLeave += Lbl_MouseLeave;
          lbl.MouseClick += Lbl_MouseClick;
          this.Controls.Add(lbl);

          _bodyLbl[chartNum].Add(body, lbl);     // Сопоставляем созданную надпись с бодием
        }
      }
    }

    /// <summary>
    /// Перерисовка основных надписей с учётом текущих параметров (ретроградность, градусы и т.д.)
    /// </summary>
    private void RecalcBodyLabels(int chartNum) {
      Body body;
      int fontSize;

      for (int k = 0; k < _bodyPos[chartNum].Count; k++) {
        body = _bodyPos[chartNum][k].body;
        fontSize = FONT_SIZE_MAIN_BODIES;
        LabelUpdatePlanet(chartNum, body);
        LabelSetFontSize(chartNum, body, fontSize);
      }
    } // RecalcBodyLabels()

    /// <summary>Установка цвета обозначений объектов в кольце основных тел</summary>
    private void LabelSetColor(int chartNum, Body body) {
      // По умолчанию
      if (!UseColors) {
        _bodyLbl[chartNum][body].ForeColor = this.ForeColor;
        return;
      }

      // Иначе - цвет по различным правилам
      if (BodyGroup.BodyInGroup(body, BodyGroup.MainPlanets)) {
        _bodyLbl[chartNum][body].ForeColor = ColorMainPlanets[ChartInd(chartNum)];
      } else if (BodyGroup.BodyInGroup(body, BodyGroup.Planets)) {
        _bodyLbl[chartNum][body].ForeColor = ColorPlanets[ChartInd(chartNum)];
      } else if (BodyGroup.BodyInGroup(body, BodyGroup.Virtual)) {
        _bodyLbl[chartNum][body].ForeColor = ColorNodes[ChartInd(chartNum)];
      } else if (BodyGroup.BodyInGroup(body, BodyGroup.Points)) {
        _bodyLbl[chartNum][body].ForeColor = ColorPoints[ChartInd(chartNum)];
      } else if (Config.customObj.BodyKind(body) == CustomBodyKind.Point) {
        _bodyLbl[chartNum][body].ForeColor = ColorPoints[ChartInd(chartNum)];
      } else if (BodyGroup.BodyInGroup(body, BodyGroup.Asteroids)) {
        _bodyLbl[chartNum][body].ForeColor = ColorAsteroids[ChartInd(chartNum)];
      } else if (BodyGroup.BodyInGroup(body, BodyGroup.Hamburgers)) {
        _bodyLbl[chartNum][body].ForeColor = ColorFictive[ChartInd(chartNum)];
      } else if (BodyGroup.BodyInGroup(body, BodyGroup.Fictive)) {
        _bodyLbl[chartNum][body].ForeColor = ColorFictive[ChartInd(chartNum)];
      } else if (Config.customObj.BodyKind(body) == CustomBodyKind.Fictive) {
        _bodyLbl[chartNum][body].ForeColor = ColorFictive[ChartInd(chartNum)];
      } else {
        _bodyLbl[chartNum][body].ForeColor = ColorOtherBodies[ChartInd(chartNum)];
      }
    } // LabelSetColor()

    /// <summary>
    /// Установка позиции подписи объектов (вне зависимости от используемой карты - основной или синастрии)
    /// </summary>
    private void LabelPos(int chartNum, Body body, Degree arc, int radius) {
      var pnt = this.PolarPoint(arc, radius);
      // The label is centred on the polar point, then its top-left corner is clamped inside the
      // control. Near the edges the label can drift off its point.
      pnt.X = Range(0, _rect.Width - 1, pnt.X - _bodyLbl[chartNum][body].Width / 2);
      pnt.Y = Range(0, _rect.Height - 1, pnt.Y - _bodyLbl[chartNum][body].Height / 2);
      _bodyLbl[chartNum][body].Location = pnt;
      _bodyLbl[chartNum][body].AngleToCenter = arc;
    }

    // Для звезд — то же самое, только надписи звезд
    private void LabelPos(int chartNum, string id, Degree arc, int radius) {
      var pnt = this.PolarPoint(arc, radius);
      pnt.X = Range(0, _rect.Width - 1, pnt.X - _starLbl[chartNum][id].Width / 2);
      pnt.Y = Range(0, _rect.Height - 1, pnt.Y - _starLbl[chartNum][id].Height / 2);

      _starLbl[chartNum][id].Location = pnt;
      _starLbl[chartNum][id].AngleToCenter = arc;
    }

    /// <summary>
    /// Изменение размера надписи в зависимости от используемого шрифта и его размера для жестко заданных объектов
    /// </summary>
    private void LabelResize(int chartNum, Body body) {
      _bodyLbl[chartNum][body].AutoResize();
    }

    /// <summary>
    /// Установка размера шрифта
    /// </summary>
    private void LabelSetFontSize(int chartNum, Body body, float fsize, float delta) {
      float newFsz;
      float fszInc = 0;

      // Custom objects can enlarge or shrink their glyph through SizeDiff. Glyph-specific size and
      // the ring delta are added on top.
      if (Config.customObj.TryGetValue(body, out var custobj)) {
        fszInc = custobj.FntGlyph.SizeDiff;
      }

      fszInc += AstroFontMap.GlyphSz(body);
      // The size is computed in points and converted to pixels at 96 DPI, because the font is
      // created with GraphicsUnit.Pixel.
      newFsz = Misc.Pnt2Px96(FontSize(fsize + fszInc + delta));

      // Без этого дурацкого условия - сильно мерцает
      if (_bodyLbl[chartNum][body].Font.Size != newFsz) {
        // Новый размер шрифта
        _bodyLbl[chartNum][body].Font = new Font(_bodyLbl[chartNum][body].Font.FontFamily, newFsz, _bodyLbl[chartNum][body].Font.Style, GraphicsUnit.Pixel);
        // Label size depends on the font, so it is recalculated only after a real font change.
        LabelResize(chartNum, body);
      }
    } // LabelSetFontSize()

    // То же самое, но с общим изменением размера шрифта
    private void LabelSetFontSize(int chartNum, Body body, float fsize) {
      LabelSetFontSize(chartNum, body, fsize, FontSizeDelta);
    }

    // То же самое, но для звезд, с учётом величины звезды
    private void LabelSetFontSize(int chartNum, string id, float fsize) {
      float newFsz;
      var kind = Config.stars[id].Kind;

      // Шрифт звезды - зависит от величины звезды. Чем ярче, тем больше - иначе не видны
      float delta = AstroFontMap.GlyphSz(kind.ToString());
      double mag = Config.stars[id].Magnitude;
      // Magnitude is clamped to 0..4, so brightness can reduce the size by at most 2 points.
      // Magnitude 3 gives -1.5, and magnitude -1.4 counts as 0.
      if (mag < 0) {
        mag = 0;
      } else if (mag > 4) {
        mag = 4;
      }

      newFsz = Misc.Pnt2Px96(FontSize(fsize + delta + FontSizeDeltaStars - (float) mag / 2));

      // Без этого дурацкого условия - сильно мерцает
      if (_starLbl[chartNum][id].Font.Size != newFsz) {
        // Новый размер шрифта
        _starLbl[chartNum][id].Font = new Font(_starLbl[chartNum][id].Font.FontFamily, newFsz, _starLbl[chartNum][id].Font.Style, GraphicsUnit.Pixel);
        _starLbl[chartNum][id].AutoResize();
      }
    } // LabelSetFontSize()

    /// <summary>Установка всплывающей подсказки. Реально текст подсказки выводится в другом объекте, и не зависит от этого</summary>
    private void LabelSetHint(int chartNum, Body body, string hint) {
      _tt.SetToolTip(_bodyLbl[chartNum][body], hint);
    }

    /// <summary>Обновление значений в подсвеченной надписи для бодия</summary>
    private void LabelUpdatePlanet(int chartNum, Body body) {
      string t = _chart[chartNum].BodyGlyph(body, true, true);

      _bodyLbl[chartNum][body].Obj = body;
      _bodyLbl[chartNum][body].ShowDegree = ShowDegreeForObjects;

      // Чтобы не писать текст, если это не требуется
      bool update = t != _bodyLbl[chartNum][body].Text;
      // With degrees shown, the text is rewritten when the degree within the sign changes. While
      // minutes are shown it is always rewritten, because minutes change without a change of
      // degree.
      if (!update && ShowDegreeForObjects) {
        update = _bodyLbl[chartNum][body].Pos?.Lon.DegreeNumInSign != _chart[chartNum].Coor(body)?.Lon.DegreeNumInSign
          || ShowMinForObjects;
      }
      if (!update) {
        // Toggling the minutes setting alone also forces a rewrite and resize.
        update = _bodyLbl[chartNum][body].DegreeAndMinutes != ShowMinForObjects;
      }

      if (update) {
        // Если бодий новый, или изменилось число знаков минут - нужно обновить текст и размер
        _bodyLbl[chartNum][body].DegreeAndMinutes = ShowMinForObjects;
        // The stored position is what the next call compares against.
        _bodyLbl[chartNum][body].Pos = _chart[chartNum].Coor(body);
        _bodyLbl[chartNum][body].Text = t;
        LabelResize(chartNum, body);
      }
    } // LabelUpdatePlanet()

    /// <summary>Обновление значений в подсвеченной надписи для дома или оси</summary>
    private void LabelUpdateHouse(int chartNum, Body body) {
      string t;

      if (_chart[chartNum].HouseSys == HS.None) {
        return;
      }

      t = Str.BodyName(body, true, _chart[chartNum].HNFlags | (HousesDigChart[GetIndex(chartNum)] ? NameFlags.JustNumbers : 0));
      _bodyLbl[chartNum][body].Obj = body;

      bool isAxis = BodyGroup.Axes.Contains(body);
      _bodyLbl[chartNum][body].ShowDegree = isAxis ? ShowDegreeForAxes : ShowDegreeForHouses;
      bool dm = isAxis ? ShowMinForAxes : ShowMinForHouses;

      // Чтобы не писать текст, если он не изменился
      bool update = t != _bodyLbl[chartNum][body].Text;
      // Either degree setting enables the degree check, whether the label is an axis or a house.
      if (!update && (ShowDegreeForHouses || ShowDegreeForAxes)) {
        // Смена куспида в другой градус или вывод минут
        var deg1 = _bodyLbl[chartNum][body].Pos?.Lon.DegreeNumInSign;
        var deg2 = _chart[chartNum].Coor(body)?.Lon.DegreeNumInSign;
        update = deg1 != deg2 | dm;
      }
      if (!update) {
        update = _bodyLbl[chartNum][body].DegreeAndMinutes != dm;
      }

      if (update) {
        _bodyLbl[chartNum][body].DegreeAndMinutes = dm;
        _bodyLbl[chartNum][body].Text = t;
        _bodyLbl[chartNum][body].Pos = _chart[chartNum].Coor(body);
        LabelResize(chartNum, body);
      }
      if (chartNum == 1) {
        _bodyLbl[chartNum][body].Tag = new Wheel.LabelProp(chartNum, body); // координаты для последующего сдвига при рисовании
      }
    } // LabelUpdateHouse()

    #endregion
  }
}
