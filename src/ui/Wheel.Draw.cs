/*
 * Draws the whole chart wheel in a fixed layered order: planet areas and the sign ring, the
 * aspect-area disc, aspect lines, then per chart the degree scales, house cusps and body marks,
 * and finally optional star points and a centre circle. Later layers paint over earlier ones, so
 * the call order decides what stays visible. Radii come from shared per-chart arrays such as
 * _rInn, _rAsp and _rInnHatch together with _rInnSign, _rOutSign and _maxRadius. Every cusp and
 * body line is also recorded as a LinePath in _lineList.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Garvevia.Properties;
using static System.Math;

namespace Garvevia.ui
{
    public partial class Wheel : Control
    {
        private void Draw(Graphics g)
        {
            // рисование "нет данных"
            if (DesignMode || !isInitialized)
            {
                g.Clear(BackColor);
                using (var abrush = new SolidBrush(Settings.Default.LogoLabelColor))
                {
                    g.DrawString(Str.GetResourceString("NoData"), Settings.Default.LogoLabelFont, abrush, ClientRectangle, new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
                }
                return;
            }

            g.SmoothingMode = SmoothingMode.HighQuality;

            // Whichever of the first chart's area and the sign ring lies further inside is drawn
            // first, so the outer one paints over it.
            if (_rInnSign < _rInn[0])
            {
                DrawPlanetArea(g, 0, true);
                DrawSigns(g);
            }
            else
            {
                DrawSigns(g);
                DrawPlanetArea(g, 0, false);
            }

            // The other charts are drawn after the sign ring and cover it where they overlap.
            for (var c = 1; c < ChartCount; ++c)
            {
                DrawPlanetArea(g, c, false);
            }

            using (var pen = PenWheel())
            using (var brush = new SolidBrush(ColorAspectArea))
            {
                // Fills the centre out to the smaller of the last chart's inner radius and the
                // sign ring's inner radius, so the aspect lines drawn next sit on a clean disc.
                DrawFillCircle(g, pen, brush, Min(_rInn[ChartCount - 1], _rInnSign));
            }

            DrawAspects(g);

            // With HousesCrossZodiac the cusp lines may reach _maxRadius, otherwise _rInnSign is
            // the limit. scale (_dx) sizes the axis caps.
            var limit = HousesCrossZodiac ? _maxRadius : _rInnSign;
            var scale = (float) _dx;
            for (var hs = 0; hs < ChartCount; ++hs)
            {
                // When the chart's inner ring lies outside the sign ring, body marks are not
                // extended inward to the aspect radius.
                var beyondSigns = _rInn[hs] > _rInnSign;

                if (DrawDegreeScale[GetIndex(hs)])
                {
                    if (!DrawDegreeScaleZod[GetIndex(hs)])
                    {
                        // The byte argument is 0 for the alternate scale view and 1 otherwise.
                        DrawScale(g, _rInn[hs], hs == 0, (byte)(AlternateViewOfScale[GetIndex(hs)] ? 0 : 1), true);
                    }
                    else if (hs != 0)
                    {
                        DrawScale(g, _rInnSign, true, 0, false);
                    }
                    else
                    {
                        // For the first chart both zodiac scales can be drawn: the outer one
                        // unless a single chart uses ZodiacInside, the inner one for a single
                        // chart whose setting is not ZodiacOutside.
                        if (ChartCount > 1 || ZodScaleSingleChart != SingleChartZodScale.ZodiacInside)
                            DrawScale(g, _rOutSign, true, 0, true);

                        // && binds tighter than ||, so the earlier condition means "several
                        // charts, or a single chart without ZodiacInside".
                        if (ChartCount == 1 && ZodScaleSingleChart != SingleChartZodScale.ZodiacOutside)
                            DrawScale(g, _rInnSign, true, 0, false);
                    }
                }

                if (_chart[hs].HouseSys != HS.None)
                {
                    using (var pen = PenCusps(hs))
                    using (var housePen = PenHouses(hs))
                        for (var h = 0; h < 12; ++h)
                        {
                            LinePath o;
                            // On a wheel type other than SignsEqual, cusp lines of the later
                            // charts are registered as signs rather than houses.
                            if (TypeWheel != WheelType.SignsEqual && hs != 0)
                                o = new LinePath(hs, BodyGroup.AsSign(h));
                            else
                                o = new LinePath(hs, BodyGroup.AsHouse(h));

                            // h values 0, 3, 6 and 9 are the axes and get the axis pen and
                            // optional caps. The others, e.g. h = 4 (4 % 3 = 1), are ordinary
                            // cusps drawn with the house pen.
                            if (h % 3 != 0)
                            {
                                DrawLineRad(g, housePen, (Degree)_offset + (double)_housCoor[h, 0, hs], _rInnHous[hs], _rOutHous[hs], limit, _rOutSign, o);
                            }
                            else
                            {
                                // The IC or Dsc axis is shortened by 4 × scale to leave room for
                                // its arc cap. With _dx = 1.5 that is 6, and the int cast
                                // truncates any fraction.
                                var capLength = 0;
                                if (h == 3 && ICCap[GetIndex(hs)] || h == 6 && DscCap[GetIndex(hs)])
                                    capLength = (int)(4f * scale);

                                DrawLineRad(g, pen, (Degree)_offset + (double)_housCoor[h, 0, hs], _rInnAxes[hs], _rOutAxes[hs] - capLength, limit, _rOutSign, o);

                                var filledCap = h == 0 && AscCapFilled || h == 9 && MCCapFilled;
                                if (h == 0 && AscCap[GetIndex(hs)] || h == 9 && MCCap[GetIndex(hs)])
                                {
                                    // A filled arrow is 3 × pen width × scale wide, an open one 5
                                    // × scale. With pen width 2 and scale 1 that gives 6 against
                                    // 5.
                                    var capWidth = filledCap ? 3f * pen.Width * scale : 5f * scale;
                                    using (var cap = new AdjustableArrowCap(capWidth, 4f * scale, filledCap))
                                    using (var arrowPen = new Pen(pen.Color, pen.Width) { CustomEndCap = cap })
                                        DrawLineRad(g, arrowPen, (Degree)_offset + (double)_housCoor[h, 0, hs], _rOutAxes[hs] - 1, _rOutAxes[hs], limit, _rOutSign, o);
                                }

                                if (h == 6 && DscCap[GetIndex(hs)] || h == 3 && ICCap[GetIndex(hs)])
                                {
                                    using (var arc = ArcPath())
                                    using (var arcCap = new CustomLineCap(null, arc))
                                    using (var arcPen = new Pen(pen.Color, pen.Width) { CustomEndCap = arcCap })
                                        DrawLineRad(g, arcPen, (Degree)_offset + (double)_housCoor[h, 0, hs], _rOutAxes[hs] - capLength - 1, _rOutAxes[hs] - capLength, limit, _rOutSign, o);
                                }
                            }

                            _lineList.Add(o);
                        }
                }

                int bodyIndex = 0;
                while (bodyIndex < _bodyPos[hs].Count)
                {
                    LinePath line = new LinePath(hs, _bodyPos[hs][bodyIndex].body);
                    // The mark takes the body label's colour when ObjMarkColorEqual is set. Either
                    // pen is disposed by the using below.
                    Pen markPen = ObjMarkColorEqual ? new Pen(_bodyLbl[hs][_bodyPos[hs][bodyIndex].body].ForeColor) : PenObjMark(hs);
                    using (markPen)
                    {
                        if (!beyondSigns)
                        {
                            DrawLineRad(g, markPen, (Degree)_offset + (double)_bodyPos[hs][bodyIndex].pos, _rInn[hs], _rAsp[hs], line);
                        }

                        // The outer hatch ends ObjHatchLength × _dx inside _rInn. That value is
                        // passed through Range with bounds 1 and _maxRadius.
                        DrawLineRad(g, markPen, (Degree)_offset + (double)_bodyPos[hs][bodyIndex].pos, _rInn[hs], Range(1, _maxRadius, _rInn[hs] - ObjHatchLength[GetIndex(hs)] * _dx), line);

                        if (ObjHatchInnerLength[GetIndex(hs)] > 0)
                        {
                            // The inner hatch width is the mark pen's width multiplied by
                            // ObjHatchInnerWidth, passed through Range with bounds 1 and 4.
                            using (Pen hatchPen = new Pen(markPen.Brush, markPen.Width * Range(1, 4, ObjHatchInnerWidth[GetIndex(hs)])))
                            {
                                // These branches mirror the degree-scale choices above, so the
                                // inner hatch ends at the radius where that chart's scale was
                                // drawn.
                                if (!DrawDegreeScaleZod[GetIndex(hs)])
                                {
                                    DrawLineRad(g, hatchPen, (Degree)_offset + (double)_bodyPos[hs][bodyIndex].pos, _rInnHatch[hs], _rInn[hs], line);
                                }
                                else if (hs != 0)
                                {
                                    DrawLineRad(g, hatchPen, (Degree)_offset + (double)_bodyPos[hs][bodyIndex].pos, _rInnHatch[hs], _rInnSign, line);
                                }
                                else
                                {
                                    if (ChartCount > 1 || ZodScaleSingleChart != SingleChartZodScale.ZodiacInside)
                                    {
                                        DrawLineRad(g, hatchPen, (Degree)_offset + (double)_bodyPos[hs][bodyIndex].pos, _rInnHatch[hs], _rOutSign, line);
                                    }

                                    if (ChartCount == 1 && ZodScaleSingleChart != SingleChartZodScale.ZodiacOutside)
                                    {
                                        DrawLineRad(g, hatchPen, (Degree)_offset + (double)_bodyPos[hs][bodyIndex].pos, _rInnHatch[1], _rInnSign, line);
                                    }
                                }
                            }
                        }
                    }
                    // The line is recorded for every body, even when only some of its segments
                    // were drawn.
                    _lineList.Add(line);
                    bodyIndex++;
                }
            }

            // Star points are drawn after all charts, so they appear on top of the marks.
            if (UseColorsStars)
            {
                DrawStarPoints(g);
            }

            // Always draws the circle. Natal draws it only for a single natal chart, because &&
            // binds tighter than ||. Drawing it last with BackColor hides everything inside
            // _rInnCircle.
            if (CircleInCenter == CntCircleDraw.Always || CircleInCenter == CntCircleDraw.Natal && _chart[0].Type == ChartType.Natal && ChartCount == 1)
            {
                using (var brush = new SolidBrush(BackColor))
                using (var pen = PenWheel())
                {
                    DrawFillCircle(g, pen, brush, _rInnCircle);
                }
            }
        }
    }
}
