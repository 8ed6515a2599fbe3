/*
 * Draws the parts of a chart wheel onto a GDI+ Graphics: sign sectors, planet areas, plain and
 * filled circles, star markers, degree scales and aspect lines. Angles are Degree values shifted
 * by _offset and turned into pixel points by PolarPoint/PolarPointF, and pixel sizes scale with
 * _dx. DrawAspects pairs every body and house of the two charts named in _aspChart. It asks
 * _aspTbl for up to four aspect slots per pair and passes each enabled aspect to DrawAspect.
 * DrawAspect draws the aspect and adds matching geometry to the Aspct's gpath, and the Aspct is
 * then stored in _aspList.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;


namespace Garvevia.ui
{
	public partial class Wheel : Control
	{
		/// <summary>
		/// Arc-style aspects go to DrawArc. Otherwise the method draws one of three shapes: a plain
		/// line, a small circle for a near-exact conjunction, or a line broken around a symbol.
		/// </summary>
		private void DrawAspect(Graphics g, Aspect asp, Degree pos1, int radius1, Degree pos2, int radius2, ref Wheel.Aspct aspc)
		{
			PointF start = this.PolarPointF(pos1, radius1);
			PointF end = this.PolarPointF(pos2, radius2);
			// The width is ExactAspectsWidth only when highlighting is on and the aspect is exact;
			// every other case uses 1.
			float penWidth = this.HighlightExactAspects ? (aspc._ai.Exact ? this.ExactAspectsWidth : 1f) : 1f;
			Color color = this.UseColors ? (aspc._ai.Exact ? asp.ColorEx : asp.Color) : this.ForeColor;
			using (Pen pen = new Pen(color, penWidth))
			{
				pen.DashStyle = asp.LineStyle;
				if (pen.DashStyle != DashStyle.Solid)
				{
					float[] dashPattern = pen.DashPattern;
					// Each dash element is multiplied by 3·_dx, so at _dx = 2 a dash of 1 becomes
					// 6. When _dx is not positive, the default pattern is kept.
					if (this._dx > 0.0)
					{
						for (int index = 0; index < dashPattern.Length; ++index)
							dashPattern[index] *= 3f * (float)this._dx;
					}
					pen.DashPattern = dashPattern;
				}
				if (asp.DrawStyle != AspDrawStyle.Line)
				{
					// The sign of the distance from pos1 to pos2 sets the sign of the 20·_dx value
					// passed to DrawArc.
					int bulgeSide = pos1.Distance(pos2) < 0.0 ? 1 : -1;
					this.DrawArc(g, pen, start, end, 20f * (float)bulgeSide * (float)this._dx, asp, ref aspc);
					return;
				}
				if (asp.Value == 0.0)
				{
					// A near-exact conjunction would be an almost zero-length line, so a small
					// circle marks it instead, except between wheels with several charts.
					if (Math.Abs(pos1.Distance(pos2)) < 1.0 && (this.ChartCount == 1 || this.DrawAspMethod != AspDrawMethod.BetweenWheels))
					{
						// GetRect(3, …) gives a circle of radius 3 around the start point.
						Rectangle rect = GetRect(3, Point.Round(start));
						g.DrawEllipse(pen, rect);
						aspc.gpath.AddEllipse(rect);
						return;
					}
					g.DrawLine(pen, start, end);
					aspc.gpath.AddLine(start, end);
					return;
				}
				if (!this.DrawAspectSymbols)
				{
					g.DrawLine(pen, start, end);
					aspc.gpath.AddLine(start, end);
					return;
				}
				using (Font font = new Font(AstroFontMap.FontFamily, Misc.Pnt2Px96(this.FontSize(AstroFontMap.FontSize + this.FontSizeDeltaAspects)), GraphicsUnit.Pixel))
				{
					// The cast applies to the sum before the integer division: start X 10.6 and
					// end X 20.2 sum to 30.8, truncate to 30, and give a midpoint X of 15.
					Point point = new Point((int)(end.X + start.X) / 2, (int)(end.Y + start.Y) / 2);
					// p1 and p2 lie halfGap pixels either side of the midpoint along the line,
					// leaving a gap where the symbol is drawn.
					int halfGap = (int)((13f + this.FontSizeDeltaAspects) * this._dx);
					Degree degree = new Degree();
					// p1 ends the segment drawn from start, and p2, half a turn away, starts the
					// segment to end.
					degree.InRadians = -Math.Atan2((double)(point.Y - start.Y), (double)(point.X - start.X));
					Point p1 = PolarPoint(degree, halfGap, point);
					Point p2 = PolarPoint(degree + 180.0, halfGap, point);
					g.DrawLine(pen, start, p1);
					g.DrawLine(pen, p2, end);
					using (SolidBrush solidBrush = new SolidBrush(pen.Color))
					{
						StringFormat format = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
						// With DrawExactAspectSymbols set, the aspect's ExactGlyph is appended
						// right after the symbol.
						string symbolText = this.DrawExactAspectSymbols ? string.Format("{0}{1}", asp.Symbol, aspc._ai.ExactGlyph) : asp.Symbol;

						g.DrawString(symbolText, font, solidBrush, point, format);
						// If AddString throws, the exception is swallowed, so the symbol is drawn
						// but missing from the path, and the whole line is still added below.
						try
						{
							aspc.gpath.AddString(symbolText, font.FontFamily, 0, font.Size, point, format);
						}
						catch { }
					}
				}
				// The path gets the full start-to-end line, including the gap left for the symbol.
				aspc.gpath.AddLine(start, end);
			}
		}

		/// <summary>
		/// For counterclockwise wheels the start angle is mirrored and the sweep negated: start 30
		/// with sweep 30 becomes start 150 with sweep −30.
		/// </summary>
		private void DrawFillPie(Graphics g, Brush brush, int radius, Degree startAngle, Degree sweepAngle)
		{
			float sweepSign = 1f;
			if (!this.Clockwise)
			{
				startAngle = (Degree)180.0 - (double)startAngle;
				sweepSign = -1f;
			}
			g.FillPie(brush, this.GetRect(radius), (float)(double)startAngle, (float)(double)sweepAngle * sweepSign);
		}

		private void DrawCircle(Graphics g, Pen pen, int radius, Point center)
		{
			Rectangle rect = GetRect(radius, center);
			g.DrawEllipse(pen, rect);
		}

		private void DrawCircle(Graphics g, Pen pen, int radius)
		{
			this.DrawCircle(g, pen, radius, this._center);
		}

		private void DrawFillCircle(Graphics g, Pen pen, Brush brush, int radius, Point center)
		{
			Rectangle rect = GetRect(radius, center);
			g.FillEllipse(brush, rect);
			g.DrawEllipse(pen, rect);
		}

		private void DrawFillCircle(Graphics g, Pen pen, Brush brush, int radius)
		{
			this.DrawFillCircle(g, pen, brush, radius, this._center);
		}

		/// <summary>
		/// Each of the 12 sectors spans from _signCoor[i,0] by _signCoor[i,1]. Sectors are filled
		/// with ElementBrush(i % 4), so signs 0, 4 and 8 share a brush. A border line is drawn at
		/// each sector's start.
		/// </summary>
		private void DrawSigns(Graphics g)
		{
			using (Pen pen = this.PenWheel())
			{
				if (this.isInitialized)
				{
					using (Brush backBrush = new SolidBrush(this.BackColor))
					{
						for (int index = 0; index < 12; ++index)
						{
							using (Brush elementBrush = this.ElementBrush(index % 4))
								this.DrawFillPie(g, elementBrush, this._rOutSign, (Degree)this._offset + (double)this._signCoor[index, 0], this._signCoor[index, 1]);
							// The background-colored circle sits at mid-sector on _rObjSign, with
							// a radius of half the sign label's width.
							if (this.UseSignCircles)
								this.DrawFillCircle(g, Pens.Transparent, backBrush, this._bodyLbl[0][BodyGroup.Sign(index)].Width / 2, this.PolarPoint((Degree)this._offset + (double)this._signCoor[index, 0] + (double)this._signCoor[index, 1] / 2.0, this._rObjSign));
							this.DrawLineRad(g, pen, (Degree)this._offset + (double)this._signCoor[index, 0], this._rInnSign, this._rOutSign);
						}
					}
				}
				// The outer sign circle is drawn even before initialization, when no sectors are
				// filled.
				g.DrawEllipse(pen, this.GetRect(this._rOutSign));
			}
		}

		private void DrawPlanetArea(Graphics g, int index, bool transparentBorder = false)
		{
			// With transparentBorder and HideOuterCircle both set, the border takes the area color
			// (or BackColor without colors), so it blends into the fill.
			using (Pen pen = transparentBorder && this.HideOuterCircle ? new Pen(this._useColor ? this._planetAreaColor[this.ChartInd(index)] : this.BackColor) : this.PenWheel())
			{
				using (Brush brush = this.PlanetAreaBrush(index))
					this.DrawFillCircle(g, pen, brush, this._rOut[index]);
			}
		}

		private void DrawStarPoints(Graphics g)
		{
			if (!this.isInitialized)
				return;
			using (Brush brush = new SolidBrush(this.ColorStarsBackground))
			{
				for (int index1 = 0; index1 < this.ChartCount; ++index1)
				{
					foreach (string index2 in this._starLbl[index1].Keys)
					{
						BodyLabel body = this._starLbl[index1][index2];
						// Labels 2 pixels high or less are skipped. For a 20×16 label at _dx = 1,
						// the disc has diameter 11.5 and is inset by 2 from the label's corner.
						if (body.Height > 2)
						{
							float width = (float)((double)Math.Min(body.Height, body.Width) - 4.5 * this._dx);
							g.FillEllipse(brush, (float)((double)body.Location.X + 2.0 * this._dx), (float)((double)body.Location.Y + 2.0 * this._dx), width, width);
						}
					}
				}
			}
		}

		private void DrawAspects(Graphics g)
		{
			int count1 = this._bodyPos[this._aspChart[0]].Count;
			int count2 = this._bodyPos[this._aspChart[1]].Count;
			// Indices past a chart's body count stand for its 12 houses, which exist only when the
			// chart has a house system.
			int houses1 = this._chart[this._aspChart[0]].HouseSys != HS.None ? 12 : 0;
			int houses2 = this._chart[this._aspChart[1]].HouseSys != HS.None ? 12 : 0;
			for (int index1 = 0; index1 < count1 + houses1; ++index1)
			{
				Body body1;
				Degree degree1;
				if (index1 >= count1)
				{
					body1 = BodyGroup.House(index1 - count1);
					degree1 = this._housCoor[index1 - count1, 0, this._aspChart[0]];
				}
				else
				{
					body1 = this._bodyPos[this._aspChart[0]][index1].body;
					degree1 = this._bodyPos[this._aspChart[0]][index1].pos;
				}
				// For the same chart, index2 starts after index1, so each pair is visited once and
				// no body meets itself. For two charts, every combination is tried.
				for (int index2 = this._aspChart[0] != this._aspChart[1] ? 0 : index1 + 1; index2 < count2 + houses2; ++index2)
				{
					Body body2;
					Degree degree2;
					if (index2 >= count2)
					{
						body2 = BodyGroup.House(index2 - count2);
						degree2 = this._housCoor[index2 - count2, 0, this._aspChart[1]];
					}
					else
					{
						body2 = this._bodyPos[this._aspChart[1]][index2].body;
						degree2 = this._bodyPos[this._aspChart[1]][index2].pos;
					}
					if (!this._aspTbl.Enabled(body1, body2))
						continue;
					// Slots 3 down to 0 are queried separately, so one pair can yield several
					// drawn aspects.
					for (int maxAspect = 3; maxAspect >= 0; --maxAspect)
					{
						AspectInfo aspectInfo = this._aspTbl.Asp(body1, body2, maxAspect);
						if (aspectInfo != null && aspectInfo.Enabled)
						{
							Wheel.Aspct aspc = new Wheel.Aspct(this, body1, body2, maxAspect);
							this.DrawAspect(g, aspectInfo.a, (Degree)this._offset + (double)degree1, this._rAsp[this._aspCircle[0]], (Degree)this._offset + (double)degree2, this._rAsp[this._aspCircle[1]], ref aspc);
							this._aspList.Add(aspc);
						}
					}
				}
			}
		}

		private GraphicsPath ArcPath()
		{
			GraphicsPath path = new GraphicsPath();
			float scale = (float)this._dx;
			// Adds the upper half of a circle 4·_dx wide, centered on x = 0, starting at 180° and
			// sweeping 180°.
			path.AddArc(-2f * scale, 0.0f, 4f * scale, 4f * scale, 180f, 180f);
			return path;
		}

		private void DrawScale(Graphics g, int radius, bool signCoorForHouseEqual = true, byte style = (byte)0, bool outer = true)
		{
			// direction flips the ticks, so outer scales point outward and inner ones inward.
			int direction = outer ? -1 : 1;
			// tickUnit comes from radius/90 passed to Range with bounds 1 and _maxRadius; a radius
			// of 450 gives a ratio of 5.
			int tickUnit = Range(1, this._maxRadius, (double)radius / 90.0);
			int baseRadius = radius - tickUnit * direction;
			using (Pen pen = new Pen(this.ColorDegreeScale, 1f))
			{
				for (int index = 0; index < 360; ++index)
				{
					double lon = (double)index;
					// On equal-house wheels, a degree inside a sign is stretched over the sector
					// actually drawn. If the sign starts at 0 and the next at 40, then 15° in the
					// sign maps to 0 + 15·40/30 = 20.
					if (this.TypeWheel == WheelType.HousesEqual)
					{
						Degree degree = new Degree(lon);
						int index1 = degree.ZS;
						int index2 = index1 + 1;
						if (index2 > 11)
							index2 = 0;
						double span;
						if (signCoorForHouseEqual)
						{
							span = (double)(this._signCoor[index2, 0] - (double)this._signCoor[index1, 0]);
							lon = (double)(this._signCoor[index1, 0] + degree.DegreesInSign * span / 30.0);
						}
						else
						{
							span = (double)(this._housCoor[index2, 0, 1] - (double)this._housCoor[index1, 0, 1]);
							lon = (double)(this._housCoor[index1, 0, 1] + degree.DegreesInSign * span / 30.0);
						}
					}
					// Both styles give ticks of length tickUnit, 2·tickUnit at every 5th degree
					// and 3·tickUnit at every 10th. They differ in which end is anchored at
					// baseRadius.
					if (style != 0)
						this.DrawLineRad(g, pen, (Degree)(this._offset + lon), baseRadius + (index % 10 == 0 ? tickUnit : 0) * direction, baseRadius - (index % 5 == 0 ? 2 * tickUnit : tickUnit) * direction);
					else
						this.DrawLineRad(g, pen, (Degree)(this._offset + lon), baseRadius + tickUnit * direction, baseRadius - (index % 10 == 0 ? 2 * tickUnit : (index % 5 == 0 ? tickUnit : 0)) * direction);
				}
			}
		}
	}
}
