using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Garvevia;
using Garvevia.ui;
using Xunit;
using static Garvevia.Tests.TestKit;

namespace Garvevia.Tests
{
	/// <summary>
	/// The Analysis menu's windows, opened as its handlers open them, on the J2000 London chart (TestKit.NatalChart)
	/// (Sun 280°22', Moon 223°19', Jupiter 25°15').
	/// </summary>
	public class AnalysisTests
	{
		static AnalysisTests() => ProgramStart.Done();

		/// <summary>
		/// A rating system that scores freedom from combustion but not combustion itself: Mercury, 8°29' from the Sun in
		/// the chart (under its beams), is not free, as it is not where combustion is scored too.
		/// </summary>
		[Fact]
		public void FreedomFromCombustionIsJudgedWhetherOrNotCombustionIsScored()
		{
			Chart ch = NatalChart();
			var bodies = new[] { Body.Mercury, Body.Mars };
			var withCombust = ScoreSystem.CalcDignities(ch, null, bodies, new[] { Dignity.UnderSunBeams, Dignity.Combust, Dignity.FreeFromCombustion });
			var alone = ScoreSystem.CalcDignities(ch, null, bodies, new[] { Dignity.FreeFromCombustion });
			Assert.Contains(withCombust, d => d.Obj == Body.Mercury && d.Dign != Dignity.FreeFromCombustion);
			Assert.Equal(withCombust.Where(d => d.Dign == Dignity.FreeFromCombustion).Select(d => d.Obj), alone.Select(d => d.Obj));
		}

		/// <summary> The window opens fitted to its grid's columns (Mono's grid reports its present size as preferred). </summary>
		[Fact]
		public void CoordinatesListTheChartsBodiesInAWindowFittingTheColumns()
		{
			Chart ch = NatalChart();
			InWindow<PositionOfBody>(new FrmCoorList(), (rows, g) =>
			{
				Assert.Equal((double)ch.Pl[Body.Sun].Lon, (double)rows.Single(p => p.Obj == Body.Sun).Lon, 6);
				Assert.True(g.Width >= g.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Sum(c => c.Width) + g.RowHeadersWidth);
			});
		}

		/// <summary> Mono's grid binds rows without RowsAdded, which left the spectrum black on its black cells. </summary>
		[Fact]
		public void StarsListTheStarsWithTheirSpectrumColour()
		{
			NatalChart();
			InWindow<PositionOfBody>(new FrmCoorListStars(""), (rows, g) =>
			{
				int i = Array.FindIndex(rows, p => p.Name == "Aldebaran");
				Assert.StartsWith("K5", rows[i].Spectrum);
				Assert.Equal(rows[i].StarColor, g.Rows[i].Cells["Spectrum"].InheritedStyle.ForeColor);
			});
		}

		[Fact]
		public void MidpointsListTheSunMoonMidpoint()
		{
			NatalChart();
			InWindow<PositionOfBody>(new FrmMidpointsList(), (rows, g) =>
				Assert.Equal((280.3747 + 223.3239) / 2, (double)rows.First().Lon, 2));
		}

		[Fact]
		public void AspectListHoldsTheSeparatingSunMoonSextile()
		{
			NatalChart();
			InWindow<AstroEvent>(new FrmAspectList(), (rows, g) =>
			{
				AstroEvent e = rows.Single(a => new[] { a.Pos[0].Obj, a.Pos[1].Obj }.OrderBy(b => b).SequenceEqual(new[] { Body.Sun, Body.Moon }));
				Assert.Equal(60, e.AI.Value);
				Assert.False(e.AI.Applying);
			});
		}

		/// <summary> With two charts the list opens on the aspects between them (it read a third chart for its title). </summary>
		[Fact]
		public void AspectListWithTwoChartsListsTheAspectsBetweenThem()
		{
			Desk.ApplyCharts(new ChartInfo(ChartType.Natal) { DT = new EDateTime(2000, 1, 1, 12, 0, 0, TimeSpan.Zero) },
				new ChartInfo(ChartType.Natal) { DT = new EDateTime(2000, 7, 1, 12, 0, 0, TimeSpan.Zero) });
			try
			{
				InWindow<AstroEvent>(new FrmAspectList(), (rows, g) => Assert.Equal(Desk.AspTbl[2].GetAspectList(null).Count, rows.Length));
			}
			finally { NatalChart(); }
		}

		/// <summary>
		/// Sun-Moon 57.05°: a sextile 2.95° wide, separating (the Moon runs on toward the conjunction), so the real orb
		/// is positive; Sun-Jupiter 104.9° is in no orb (180 marks "no aspect").
		/// </summary>
		[Fact]
		public void AspectTableGivesOrbAndSeparationAndNoAspectOutsideTheOrb()
		{
			NatalChart();
			AspectInfo sextile = Desk.AspTbl[0].Asp(Body.Sun, Body.Moon), none = Desk.AspTbl[0].Asp(Body.Sun, Body.Jupiter);
			Assert.True(sextile.IsAspect);
			Assert.Equal(2.95, sextile.OrbReal, 2);
			Assert.False(none.IsAspect);
			Assert.Equal(180, none.OrbReal);
		}

		/// <summary> In the equatorial system a declination aspect reckoned after a latitude one takes declinations (it kept the ecliptic positions). </summary>
		[Fact]
		public void DeclinationAfterLatitudeInTheEquatorialSystemUsesDeclinations()
		{
			Chart ch = NatalChart();
			Assert.True(AspectSystem.Load("Natal", out AspectSystem sa));
			sa.Aspects.Add(new Aspect(0, "", "L", AspKind.Latitude, false, AspType.Conjunction, DashStyle.Solid, 1, true, Color.Black, AspDrawStyle.Line));
			sa.Aspects.Add(new Aspect(0, "", "P", AspKind.Declination, false, AspType.Conjunction, DashStyle.Solid, 1, true, Color.Black, AspDrawStyle.Line));
			sa.UpdateKinds();
			SysCoord keep = Config.My.SysCoor;
			Config.My.SysCoor = SysCoord.Equatorial;
			try
			{
				var both = new AspectTable(sa, ch, ch);
				both.Calc(Body.Sun, Body.Moon, false, false, true, true);
				var declOnly = new AspectTable(sa, ch, ch);
				declOnly.Calc(Body.Sun, Body.Moon, false, false, false, true);
				Assert.Equal(declOnly.Asp(Body.Sun, Body.Moon, 3).Arc, both.Asp(Body.Sun, Body.Moon, 3).Arc, 6);
			}
			finally { Config.My.SysCoor = keep; }
		}

		/// <summary>
		/// Analysis > Aspect table: the table's rich-text cell shows the aspect glyph (Mono's RichTextBox writes it as RTF no reader takes back)
		/// and paints it (Mono draws no text in a row of just the height the cell asks for); the headers are glyphs.
		/// </summary>
		[Fact]
		public void AspectTableWindowShowsAndPaintsTheAspectGlyph()
		{
			WithMainWindow(main =>
			{
				NatalChart();
				Call(main, "aspectTableToolStripMenuItem_Click");
				using (var frm = Application.OpenForms.OfType<FrmAspectTable>().Single())
				{
					Application.DoEvents();
					var g = (AspectGridView)frm.flowLayoutPanel1.Controls[0];
					// The Sun's column shows its glyph as its row does (Mono's column Name setter overwrote it with the name).
					Assert.Equal(g.Rows[0].HeaderCell.Value, g.Columns[0].HeaderCell.Value);
					DataGridViewCell cell = g.Rows[0].Cells[1];
					Assert.Contains(Desk.AspTbl[0].Asp(Body.Sun, Body.Moon).Symbol, (string)cell.FormattedValue);
					Rectangle r = g.GetCellDisplayRectangle(1, 0, false);
					using (var bmp = new Bitmap(g.Width, g.Height))
					{
						g.DrawToBitmap(bmp, new Rectangle(0, 0, g.Width, g.Height));
						Assert.Contains(Enumerable.Range(r.Left + 2, r.Width - 4).SelectMany(x => Enumerable.Range(r.Top + 2, r.Height - 4).Select(y => bmp.GetPixel(x, y))), c => c.GetBrightness() < 0.5);
					}
					frm.Close();
				}
			});
		}

		/// <summary> London, 1 January 2000: the Sun rises at 8:06 and sets at 16:02 UT (HM Nautical Almanac Office). </summary>
		[Fact]
		public void RisesAndSetsGiveTheSunsTimesForThePlace()
		{
			NatalChart();
			InWindow<DataRowView>(new FrmRiseSets(true, false), (rows, g) =>
			{
				DataRow sun = rows.Single(r => (string)r["Name"] == Str.BodyName(Body.Sun, false, NameFlags.None)).Row;
				Assert.Equal(new TimeSpan(8, 6, 0).TotalMinutes, ((DateTimeOffset)sun["Rise"]).UtcDateTime.TimeOfDay.TotalMinutes, 0);
				Assert.Equal(new TimeSpan(16, 2, 0).TotalMinutes, ((DateTimeOffset)sun["Set"]).UtcDateTime.TimeOfDay.TotalMinutes, 0);
			});
		}

		/// <summary> The title gives the chart's own offset, not this machine's. </summary>
		[Fact]
		public void RisesAndSetsTitleGivesTheChartsOffset()
		{
			string Title(ChartInfo ci)
			{
				Desk.ApplyCharts(ci);
				string text = null;
				InWindow<DataRowView>(new FrmRiseSets(true, false), (rows, g) => text = g.FindForm().Text);
				return text;
			}
			ChartInfo paris = Natal();
			paris.DT = new EDateTime(1990, 6, 15, 14, 30, 0, TimeSpan.FromHours(2));
			paris.Place = new Location("Paris", 48.52, 2.20);
			Assert.EndsWith("15.06.1990 +02:00, Paris", Title(paris));
			Assert.EndsWith("01.01.2000 +00:00, London", Title(Natal()));
		}

		/// <summary>
		/// Leave of Moon and rises and sets take the work list's first slot: after a start it is the chart the wheel
		/// shows first, as saved (the list's reset pointed it at the last chart).
		/// </summary>
		[Fact]
		public void AfterAStartTheFirstSlotIsTheSavedOne()
		{
			string file = Misc.GetUserFolder(Properties.Settings.Default.SavedDeskFileName);
			byte[] saved = File.Exists(file) ? File.ReadAllBytes(file) : null;
			try
			{
				Desk.Load();
				Desk.WorkList.ChartList.Add(new ChartInfo(ChartType.Natal) { DT = new EDateTime(2000, 1, 1, 12, 0, 0, TimeSpan.Zero) });
				Desk.WorkList.ChartList.Add(new ChartInfo(ChartType.Natal) { DT = new EDateTime(2000, 7, 1, 12, 0, 0, TimeSpan.Zero) });
				int first = Desk.WorkList.ChartList.Count - 2;
				Desk.Active1 = first;
				Desk.Active2 = first + 1;
				Assert.True(Desk.WorkList.Save());
				Desk.Load();
				Assert.Equal(first, Desk.Active1);
				Assert.Equal(Desk.WorkList.ChartList[first].DT.DateTime, Desk.Charts[0].DT.DateTime);
			}
			finally
			{
				if (saved == null) File.Delete(file); else File.WriteAllBytes(file, saved);
				Desk.Load();
				NatalChart();
			}
		}

		/// <summary> A chart applied directly (not from the work list) is calculated again at its new time (it kept the old positions). </summary>
		[Fact]
		public void InvalidateRecalculatesAChartAppliedDirectly()
		{
			Chart ch = NatalChart();
			try
			{
				ch.DT = new EDateTime(2000, 7, 1, 12, 0, 0, TimeSpan.Zero);
				Desk.Invalidate();
				// The Sun on 1 July 2000 is at 9°56' Cancer.
				Assert.Equal(100, (double)Desk.Charts[0].Pl[Body.Sun].Lon, 0);
			}
			finally { NatalChart(); }
		}

		/// <summary> The planets of the distribution the chart does not compute (no Isida, Vulcanus, White Moon here) are left out. </summary>
		[Fact]
		public void CoordinatesReportDistributesThePlanetsTheChartHas()
		{
			Chart ch = NatalChart();
			string html = new RptStatistics(ch).TransformText();
			Assert.Contains(Str.GetResourceString("txtRptPlnDistribution", "Distribution of Planets"), html);
			Assert.DoesNotContain(Body.Isida, new PlanetDistribution(ch).planets);
		}

		/// <summary> The shipped library's text for the Sun in Capricorn (the J2000 Sun at 280°) is in the chart's interpretation. </summary>
		[Fact]
		public void InterpretationGivesTheTextOfTheSunsSign()
		{
			NatalChart();
			string text = new Interpretation(Desk.Charts, Desk.AspTbl, Config.ilChart[0], false, null).InterpretationText();
			Assert.Contains("Serious and ambitious.", text);
		}

		/// <summary> 10°59'40" to the minute is 11°00, not 10°60. </summary>
		[Fact]
		public void DegreeToTheMinuteCarriesSixtyMinutes()
		{
			Assert.Equal("11°00", string.Format("{0:dm}", new Degree(10, 59, 40)));
		}

		/// <summary> Mono's settings provider ignores SettingsKey: one window's placement became every window's. </summary>
		[Fact]
		public void EachWindowKeepsItsOwnPlacement()
		{
			using (Form a = new Form { Name = "TestFormA", Size = new Size(500, 400) }, b = new Form { Name = "TestFormB", Size = new Size(300, 200) })
			{
				a.SaveFormSettings();
				b.SaveFormSettings();
				Assert.Equal(new Size(500, 400), a.GetFormSettings().Size);
			}
		}
	}
}
