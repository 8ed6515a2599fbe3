using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Garvevia.ui
{
    public partial class Wheel : Control
    {
        /// <summary>
        /// вычисляет позиции всех звезд по текущей системе координат и по заданному гороскопу
        /// </summary>
        private void CalcStars(int chartNum)
        {
            // Slots past the chart count are cleared, so stale positions are never drawn.
            if (chartNum >= ChartCount)
            {
                _starPos[chartNum] = null;
                return;
            }
            // выбираем СК
            SysCoord sc;
            // The house system has no star coordinates of its own, so ecliptic longitudes are
            // used.
            if (SysCoor == SysCoord.Houses) sc = SysCoord.Ecliptic;
            else sc = SysCoor;

            // The list exists before the empty check, so a chart without stars yields an empty
            // list rather than null.
            _starPos[chartNum] = new List<StarPos>();
            // если звезд нет
            if ((_chart[chartNum].Pl.Star?.Count ?? 0) <= 0) return;

            // создаем список всех тел (в том числе домов), позиции которых нужно вычислить
            HashSet<Body> bodies = new HashSet<Body>();
            foreach (BodyPos bp in _bodyPos[chartNum])
            {
                bodies.Add(bp.body);

            }
            // если есть дома
            if (_chart[chartNum].HouseSys != HS.None)
            {
                // добавляем тела домов
                bodies.UnionWith(BodyGroup.Houses);
            }

            // заполняем список StarPos
            foreach (string starName in _chart[chartNum].Pl.Star.Keys)
            {
                // проверяем, включена ли звезда
                if (!_chart[chartNum].Enabled(starName, UseFor.Wheel, true)) continue;

                // проверяем, есть ли у звезды аспекты с телами
                if (!_chart[chartNum].StarAsp.HasAspects(starName, bodies)) continue;

                // считаем долготу в нужной системе и добавляем в список
                _starPos[chartNum].Add(
                  new StarPos(starName,
                        // колесо с домами; расчет для радикса, если дома еще не посчитаны
                        (TypeWheel == WheelType.SignsEqual || _chart[chartNum].HouseSys == HS.None)
                            ? _chart[chartNum].CoorInSys(sc, starName, false).Lon
                            : _chart[chartNum].CoorInSys(sc, starName, false).HouseLon ?? 0)); // если lon==null, то ноль ставим
            }

            // Ascending longitude order.
            _starPos[chartNum].Sort((x, y) => x.pos.CompareTo(y.pos));
        }

        /// <summary>
        /// возвращает спозиционированный в границах массива с учетом цикличности его индекс
        /// </summary>
        private static int GetShiftedIndex(int index, int count, int shift)
        {
            // count must be positive. With count 5, index 1 and shift -3 the result is 3.
            int r = index + shift;
            while (r < 0) r += count;
            while (r >= count) r -= count;
            return r;
        }

        /// <summary>
        /// возвращает квадрат расстояния между двумя точками. Для расчета расстояния не нужен. Только для сравнения, поэтому корень не вычисляем
        /// </summary>
        private static float GetQDistance(PointF p0, PointF p1)
        {
            return (p1.X - p0.X) * (p1.X - p0.X) + (p1.Y - p0.Y) * (p1.Y - p0.Y);
        }

        /// <summary>
        /// подбирает лучшее взаиморасположение подписей с минимальными кросингами
        /// </summary>
        private void BodyBestView(int chartNum)
        {
            double minDist = 7;
            double dist;
            bool needCorrect = false;
            // Each body is compared with the one before it, and the first wraps to the last, so
            // bodies on either side of 0 are also separated.
            for (int index = 0; index < _bodyPos[chartNum].Count; index++)
            {
                // With 5 bodies and index 0 this gives 4, and the index two back is 3.
                int nextIndex = GetShiftedIndex(index, _bodyPos[chartNum].Count, -1);
                int overNextIndex = GetShiftedIndex(index, _bodyPos[chartNum].Count, -2);
                dist = Math.Abs(_bodyPos[chartNum][index].SPos.Distance(_bodyPos[chartNum][nextIndex].SPos));
                // далеко - кросинга нет
                if (dist >= minDist)
                {
                    needCorrect = false;
                    continue;
                }

                // совсем близко - сдвигаем по окружности
                if (dist < 4)
                    _bodyPos[chartNum][index].pShift = (_bodyPos[chartNum][nextIndex].SPos - (double)_bodyPos[chartNum][index].pos).Degrees + 4;

                // устанавливаем выпуклость, если равна нулю
                if (_bodyPos[chartNum][nextIndex].rShift == 0)
                {
                    // The neighbour is pushed inward by 17 scaled units, and the current body gets
                    // the opposite sign below. Crowded pairs thus alternate in and out radially.
                    _bodyPos[chartNum][nextIndex].rShift = -(int)(17 * _dx);
                    // When the body before the neighbour also crowds it, that body takes the
                    // opposite sign to the neighbour, so three close bodies alternate too.
                    if (Math.Abs(_bodyPos[chartNum][nextIndex].SPos.Distance(_bodyPos[chartNum][overNextIndex].SPos)) < minDist)
                        _bodyPos[chartNum][overNextIndex].rShift = -_bodyPos[chartNum][nextIndex].rShift;
                    needCorrect = true;
                }

                // разведем
                _bodyPos[chartNum][index].rShift = -_bodyPos[chartNum][nextIndex].rShift;

                // needCorrect is set only when this pass assigned a fresh rShift. Only then are
                // both very close bodies moved back 2 along the circle.
                if (needCorrect && dist < 4)
                {
                    _bodyPos[chartNum][nextIndex].pShift -= 2;
                    _bodyPos[chartNum][index].pShift -= 2;
                }
                needCorrect = false;
            }
        }

        /// <summary>
        /// возвращает прямоугольник данного радиуса вписанный в контрол, с центром в центре контрола
        /// </summary>
        private Rectangle GetRect(int radius)
        {
            // Keeps the rectangle at least 2 by 2.
            if (radius < 1) radius = 1;
            return GetRect(radius, _center);
        }

        /// <summary>
        /// прямоугольник данного радиуса с центром в заданной точке
        /// </summary>
        private static Rectangle GetRect(int radius, Point center)
        {
            // Radius 10 around (50,50) gives (40,40,20,20).
            return new Rectangle(center.X - radius, center.Y - radius, radius * 2, radius * 2);
        }

        /// <summary>
        /// полярная точка с центром в центре контрола 
        /// </summary>
        /// <param name="arc">положение по окружности</param>
        /// <param name="radius">радиус</param>
        public static Point PolarPoint(Degree arc, int radius, Point center)
        {
            // Arc 0 points left of centre and 90 points down, since screen Y grows downward. The
            // int cast truncates toward zero.
            return new Point((int)(center.X - radius * Math.Cos(arc.InRadians)), (int)(center.Y + radius * Math.Sin(arc.InRadians)));
        }

        /// <summary>
        /// полярная точка с центром в центре контрола 
        /// </summary>
        /// <param name="arc">положение по окружности</param>
        /// <param name="radius">радиус</param>
        private Point PolarPoint(Degree arc, int radius)
        {
            // Mirrors the wheel left to right: arc 30 becomes 150. Arc 90 stays at the bottom.
            if (Clockwise) arc = 180.0 - arc;
            return PolarPoint(arc, radius, _center);
        }

        /// <summary>
        /// полярная точка с центром в центре контрола 
        /// </summary>
        /// <param name="arc">положение по окружности</param>
        /// <param name="radius">радиус</param>
        private PointF PolarPointF(Degree arc, int radius)
        {
            if (Clockwise) arc = 180.0 - arc;
            return PolarPointF(arc, radius, _center);
        }

        /// <summary>
        /// полярная точка PointF
        /// </summary>
        /// <param name="arc">положение по окружности</param>
        /// <param name="radius">радиус</param>
        /// <param name="center">центр</param>
        public static PointF PolarPointF(Degree arc, int radius, Point center)
        {
            return new PointF((float)(center.X - radius * Math.Cos(arc.InRadians)), (float)(center.Y + radius * Math.Sin(arc.InRadians)));
        }

        /// <summary>
        /// вывод радиальной линии между двумя окружностями одного центра
        /// </summary>
        /// <param name="g">графическая поверхность</param>
        /// <param name="arc">направление линии</param>
        /// <param name="lp">путь линии для последующего нахождения пересечения с ней</param>
        private void DrawLineRad(Graphics g, Pen pen, Degree arc, int radius1, int radius2, LinePath lp = null)
        {
            PointF from = PolarPointF(arc, radius1);
            PointF to = PolarPointF(arc, radius2);
            if (lp != null) lp.gpath.AddLine(from, to);
            g.DrawLine(pen, from, to);
        }

        /// <summary>
        /// вывод радиальной линии между двумя окружностями одного центра - с пропуском внутренней
        /// </summary>
        private void DrawLineRad(Graphics g, Pen pen, Degree arc, int inRadius, int outRadius, int inSkipRadius, int outSkipRadius, LinePath lp = null)
        {
            // целиком ниже пропускаемой зоны - рисуем всю
            if (outRadius <= inSkipRadius)
            {
                // The segment ends before the skipped ring and is drawn whole. Otherwise, with
                // 50..200 and skip 100..120, the parts 120..200 and 50..100 are drawn.
                DrawLineRad(g, pen, arc, inRadius, outRadius, lp);
                return;
            }
            // часть выше пропускаемой зоны
            if (outRadius > outSkipRadius) DrawLineRad(g, pen, arc, Math.Max(outSkipRadius, inRadius), outRadius, lp);
            // часть ниже пропускаемой зоны
            if (inRadius < inSkipRadius) DrawLineRad(g, pen, arc, inRadius, inSkipRadius, lp);
        }

        /// <summary>
        /// масштабирует размер шрифта, не меньше 0.1
        /// </summary>
        private float FontSize(float size)
        {
            // Size 9 at scale 1.5 gives 13.5, which rounds to 14. Results of 0 are raised to 0.1
            // because Font rejects sizes of zero or less.
            float fsf = (float)Math.Round(size * _dx);
            return fsf > 0.1f ? fsf : 0.1f;
        }

        /// <summary>
        /// возвращает точку пересечения, если есть (иначе - (0,0))
        /// </summary>
        private static PointF Intersection(PointF start1, PointF end1, PointF start2, PointF end2)
        {
            PointF line1D = new PointF(end1.X - start1.X, end1.Y - start1.Y);
            PointF line2D = new PointF(end2.X - start2.X, end2.Y - start2.Y);
            // Each line is written as A*x + B*y + C = 0 with normal (-dy, dx). A point's sign in
            // that equation tells its side.
            var A1 = -line1D.Y;
            var B1 = line1D.X;
            var C1 = -(A1 * start1.X + B1 * start1.Y);

            var A2 = -line2D.Y;
            var B2 = line2D.X;
            var C2 = -(A2 * start2.X + B2 * start2.Y);

            var u1 = A2 * start1.X + B2 * start1.Y + C2;  //u1 = A2*x1 + B2*y1 + C2;
            var u2 = A2 * end1.X + B2 * end1.Y + C2;      // u2 = A2*x2 + B2*y2 + C2;
            var u3 = A1 * start2.X + B1 * start2.Y + C1;  //u3 = A1*x3 + B1*y3 + C1;
            var u4 = A1 * end2.X + B1 * end2.Y + C1;      //u4 = A1*x4 + B1*y4 + C1;

            // A product of zero or more means a segment's endpoints are on one side of the other
            // line, or one touches it. Touching and collinear cases therefore count as no
            // crossing.
            if (u1 * u2 >= 0 || u3 * u4 >= 0) return new PointF(0, 0);

            // u1 and u2 have opposite signs here, so d is strictly between 0 and 1 and the point
            // lies inside the first segment.
            var d = u1 / (u1 - u2);

            return new PointF(start1.X + d * line1D.X, start1.Y + d * line1D.Y);
        }


        /// <param name="p1">первая точка</param>
        /// <param name="p2">вторая точка</param>
        /// <param name="curvature">обычно раза в два - из расчета, что точек контроля две</param>
        private void DrawArc(Graphics g, Pen pen, PointF p1, PointF p2, float curvature, Aspect a, ref Aspct aspc)
        {
            double defWidth = Math.Sqrt(GetQDistance(p1, p2));
            // The bow grows with the chord. A 200 px chord with curvature 2 gives control points
            // offset by 2*200*0.015 = 6 px.
            curvature *= (float)defWidth * 0.015f; // пропорционально ширине окна.
            // паралельно точкам
            double angle = Math.Atan2(p1.Y - p2.Y, p1.X - p2.X);

            PointF[] cr = new PointF[4];
            // направляющие 
            cr[3].X = p2.X - p1.X;//связующий проход по горизонтали
            cr[3].Y = p2.Y - p1.Y;
            // Rotating by pi minus the angle of p1-p2 turns the chord p2-p1 onto the positive X
            // axis, so cr[3] becomes (chord length, about 0) and the bow can be built in local
            // axes.
            double c = Math.Cos(-angle + Math.PI);
            double s = Math.Sin(-angle + Math.PI);
            // вращаем кривую
            float x = cr[3].X;
            float y = cr[3].Y;
            cr[3].X = (float)(x * c - y * s);
            cr[3].Y = (float)(x * s + y * c);
            //вертикальные кривизны
            cr[0].X = 0;//обязательно для стыковки дужки
            // Both inner control points sit at the thirds of the chord with the same offset, which
            // gives a bow that is symmetric about the chord middle.
            cr[1].X = cr[3].X / 3; // выравниваем
            cr[2].X = cr[3].X / 3 * 2;
            // cr[0] must stay at the local origin so the curve starts exactly at p1 after the
            // shift.
            cr[0].Y = 0;
            cr[1].Y = curvature;
            cr[2].Y = curvature;
            // сдвигаем к точкам
            c = Math.Cos(angle + Math.PI);
            s = Math.Sin(angle + Math.PI);
            //  рисуем
            for (int i = 0; i < 4; i++)
            {
                x = cr[i].X;
                y = cr[i].Y;
                cr[i].X = (float)(x * c - y * s) + p1.X;
                cr[i].Y = (float)(x * s + y * c) + p1.Y;
            }
            g.DrawBezier(pen, cr[0], cr[1], cr[2], cr[3]);

            // The path gets the same Bezier that is drawn, so later hit tests match what is on
            // screen.
            aspc.gpath.AddBezier(cr[0], cr[1], cr[2], cr[3]);
            // рисуем символ посредине
            if (DrawAspectSymbols)
            {
                // через середину точек контроля
                PointF middle = new PointF((cr[0].X + cr[1].X) / 2, (cr[0].Y + cr[1].Y) / 2);
                // средняя точка Безье
                PointF third = new PointF((cr[2].X + cr[3].X) / 2, (cr[2].Y + cr[3].Y) / 2);
                // точка пересечения отрезков
                PointF mp = Intersection(middle, cr[2], cr[1], third);
                // округляем
                Point center = new Point((int)Math.Round(mp.X, 0), (int)Math.Round(mp.Y));
                // рисуем в середине
                StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                using (Font f = new Font(AstroFontMap.FontFamily, Misc.Pnt2Px96(FontSize(AstroFontMap.FontSize + FontSizeDeltaAspects)),
                            GraphicsUnit.Pixel))
                using (Brush brush = new SolidBrush(pen.Color))
                {
                    // The symbol centre is the crossing of the two control-point segments. For
                    // this symmetric curve it lies over the chord middle at 5/6 of the control
                    // offset, just beyond the curve's own middle at 3/4.
                    g.DrawString(a.Symbol, f, brush, (PointF)center, sf);
                    try
                    {
                        // If AddString throws, the symbol is still drawn but the path holds only
                        // the curve.
                        aspc.gpath.AddString(a.Symbol, f.FontFamily, (int)f.Style, f.Size, (PointF)center, sf);
                    }
                    catch { }
                }
            }
        }
    }
}
