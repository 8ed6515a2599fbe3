using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Garvevia;
using Garvevia.ui;
using Xunit;
using static Garvevia.Tests.TestKit;

namespace Garvevia.Tests
{
	/// <summary> The aspect search over a period, run as FrmMain's Aspectar menu runs it. </summary>
	public class AspectarTests
	{
		static AspectarTests() => ProgramStart.Done();

		/// <summary>
		/// tsmiAspectar_Click, aspectarDialog, then what FrmChartInfo sets: the start at midnight, the period's end, the
		/// aspected chart (cmbAspectedChart: the source chart, or none for internal aspects) and the template's choices.
		/// </summary>
		static Aspectar Run(ChartInfo ci, DateTime start, int days, ChartInfo fixedCI, Action<AspectarParams> template = null)
		{
			ci.DT = new EDateTime(start, TimeSpan.Zero);
			var prms = new AspectarParams(ci.MeanType, ci.MeanType) { Period = days };
			prms.DtEnd = new EDateTime(start.AddDays(days).AddTicks(-1), TimeSpan.Zero);
			prms.FixedCI = fixedCI;
			template?.Invoke(prms);
			var asp = new Aspectar(ci, prms, null);
			asp.Calc(null);
			return asp;
		}

		/// <summary> The aspect table of the charts a row shows on the wheel, cast some minutes after the event. </summary>
		static AspectInfo CastAt(Aspectar asp, AstroEvent ev, double minutes = 0)
		{
			var bodies = new[] { ev.Pos[0].Obj, ev.Pos[1].Obj };
			var moving = new Chart(new ChartInfo(asp.TransitCI) { DT = new EDateTime(ev.Dt.MJD + minutes / 1440, ev.Dt.Offset) });
			moving.Calc(bodies, true);
			Chart fixedChart = moving;
			if (asp.AParams.FixedCI != null)
				(fixedChart = new Chart(asp.AParams.FixedCI)).Calc(bodies, true);
			return new AspectTable(asp.AParams.SA, fixedChart, moving, asp.AParams.Apoints).AspArc(ev.Pos[1].Obj, ev.Pos[0].Obj, ev.AI.a);
		}

		/// <summary>
		/// Aspectar > Current aspects (Tag Horar, internal aspects) over January and February 2024 finds the Sun-Moon
		/// conjunctions at the new moons the US Naval Observatory publishes: 2024-01-11 11:57 UT and 2024-02-09 22:59 UT;
		/// an end date before the start finds nothing.
		/// </summary>
		[Fact]
		public void CurrentAspectsFindTheNewMoonsWithinMinutes()
		{
			var asp = Run(new ChartInfo(ChartType.Horar, Natal()), new DateTime(2024, 1, 1), 60, null);

			var newMoons = asp.EventList.Where(ev => ev.Kind == EventKind.Aspect && ev.AI.Value == 0
				&& new[] { ev.Pos[0].Obj, ev.Pos[1].Obj }.OrderBy(b => b).SequenceEqual(new[] { Body.Sun, Body.Moon }.OrderBy(b => b)))
				.Select(ev => ev.Dt.DT.UtcDateTime).ToList();
			Assert.Equal(2, newMoons.Count);
			Assert.InRange((newMoons[0] - new DateTime(2024, 1, 11, 11, 57, 0)).TotalMinutes, -2, 2);
			Assert.InRange((newMoons[1] - new DateTime(2024, 2, 9, 22, 59, 0)).TotalMinutes, -2, 2);
			Assert.Empty(Run(new ChartInfo(ChartType.Horar, Natal()), new DateTime(2024, 2, 1), -30, null).EventList);
		}

		/// <summary>
		/// Aspectar > Progressions > Custom (and the converse preset, whose chart runs back in time) with the source chart
		/// aspected: every aspect of the progressed chart to the natal one over a year is exact in the aspect table of
		/// the two charts the row puts on the wheel.
		/// </summary>
		[Theory]
		[InlineData(1)]
		[InlineData(-1)]
		public void ProgressionsToNatalAreExactInTheChartsOfTheirRows(double days)
		{
			var natal = Natal();
			var ci = new ChartInfo(ChartType.Progressions, natal);
			ci.CalcMethod.Days = days;
			var asp = Run(ci, new DateTime(2024, 1, 1), 366, natal);

			Assert.Contains(asp.EventList, ev => ev.Kind == EventKind.Aspect && ev.Pos[0].Obj == Body.Moon);
			Assert.All(asp.EventList.Where(ev => ev.Kind == EventKind.Aspect), ev => Assert.InRange(CastAt(asp, ev).OrbAbs, 0, 0.01));
		}

		/// <summary> A directed chart moves every body of its object set, the outer planets too, by the same arc. </summary>
		[Theory]
		[InlineData(ChartType.Directions)]
		[InlineData(ChartType.ArcDirections)]
		public void DirectionsMoveTheOuterPlanetsByTheSunsArc(ChartType type)
		{
			var dir = new Chart(new ChartInfo(type, Natal()) { DT = new EDateTime(2030, 1, 1, 12, 0, 0, TimeSpan.Zero) });
			dir.Objs.Display.Add(Body.Sun);
			dir.Objs.Display.Add(Body.Pluto);
			dir.Calc(true);
			var natal = new Chart(Natal()) { Objs = dir.Objs };
			natal.Calc(true);
			double arc = (double)natal.Pl[Body.Sun].Lon.Distance(dir.Pl[Body.Sun].Lon);
			Assert.Equal(arc, (double)natal.Pl[Body.Pluto].Lon.Distance(dir.Pl[Body.Pluto].Lon), 6);
		}

		/// <summary> Arc directions in the equatorial system move the MC by the Sun's arc in right ascension. </summary>
		[Fact]
		public void EquatorialArcDirectionsMoveTheMCByTheSunsArcInRightAscension()
		{
			var ci = new ChartInfo(ChartType.ArcDirections, Natal()) { DT = new EDateTime(2030, 1, 1, 12, 0, 0, TimeSpan.Zero) };
			ci.CalcMethod.Sys = SysCoord.Equatorial;
			var dir = new Chart(ci);
			dir.Calc(true);
			var natal = new Chart(Natal()) { Objs = dir.Objs };
			natal.Calc(true);
			var then = new Chart(new ChartInfo(Natal()) { DT = dir.MethodDT }) { Objs = dir.Objs };
			then.Calc(true);
			Degree RA(Chart c, Body b) => c.Pl[b].EqPosition(natal.Eps).Lon;
			Assert.Equal(RA(natal, Body.Sun).Distance(RA(then, Body.Sun)), RA(natal, Body.MC).Distance(RA(dir, Body.MC)), 0.001);
		}

		/// <summary>
		/// Analysis > Leave of Moon from a chart: the Moon's last aspect in its sign is exact at its time, and the list
		/// ends with the Moon on the border of the next sign.
		/// </summary>
		[Fact]
		public void LeaveOfMoonGivesTheLastAspectAndTheSignExit()
		{
			var ci = new ChartInfo(Natal());
			Aspectar.MoonLeave(ci, out Aspectar asp, null);

			AstroEvent last = Assert.Single(asp.EventList, ev => ev.Kind == EventKind.Aspect);
			Assert.InRange(CastAt(asp, last).OrbAbs, 0, 0.01);
			AstroEvent exit = asp.EventList.Last();
			Assert.Equal(EventKind.Ingress, exit.Kind);
			var moon = new Chart(new ChartInfo(ci) { DT = exit.Dt });
			moon.Calc(new[] { Body.Moon }, true);
			double lon = (double)moon.Coor(Body.Moon).Lon;
			Assert.InRange(Misc.Range(lon - Math.Round(lon / 30) * 30, -180, 180), -0.01, 0.01);
			Assert.True(last.Dt.MJD < exit.Dt.MJD);
		}

		/// <summary>
		/// The event rules, internal aspects from 15 March 2024 for 45 days: Mercury's stations at the published
		/// 2024-04-01 22:14 UT (retrograde) and 2024-04-25 12:54 UT (direct), the Sun into Aries at the equinox
		/// 2024-03-20 03:06 UT, and each entering or leaving of an orb where a chart a minute before and one a minute
		/// after lie on the two sides of the orb. Published times are of apparent positions: light time is set on.
		/// </summary>
		[Fact]
		public void EventRulesStationsIngressAndOrbBounds()
		{
			bool light = Config.My.LightSpeedCorr;
			Config.My.LightSpeedCorr = true;
			try
			{
				var asp = Run(new ChartInfo(ChartType.Horar, Natal()), new DateTime(2024, 3, 15), 45, null,
					p => { p.CalcStations = true; p.CalcIngress = true; p.WithOrbs = true; });
				double Off(EventKind kind, Body b, DateTime published) =>
					(asp.EventList.First(ev => ev.Kind == kind && ev.Pos[0].Obj == b).Dt.DT.UtcDateTime - published).TotalMinutes;

				Assert.InRange(Off(EventKind.StationR, Body.Mercury, new DateTime(2024, 4, 1, 22, 14, 0)), -2, 2);
				Assert.InRange(Off(EventKind.StationD, Body.Mercury, new DateTime(2024, 4, 25, 12, 54, 0)), -2, 2);
				Assert.InRange(Off(EventKind.Ingress, Body.Sun, new DateTime(2024, 3, 20, 3, 6, 0)), -2, 2);
				var bounds = asp.EventList.Where(ev => ev.Kind == EventKind.Aspect && ev.AI.OrbAbs > 0).Take(30).ToList();
				Assert.NotEmpty(bounds);
				Assert.All(bounds, ev => Assert.NotEqual(CastAt(asp, ev, -1).IsAspect, CastAt(asp, ev, 1).IsAspect));
			}
			finally { Config.My.LightSpeedCorr = light; }
		}

		/// <summary>
		/// The chart dialog's "..." by the template (AspectarTemplate.EditDialog): the Sun taken off chart 1, "1 -> 2"
		/// and OK leave the saved default template without the Sun on both sides.
		/// </summary>
		[Fact]
		public void TemplateEditorCopiesTheObjectsOfChartOneToChartTwo()
		{
			WhenShown(f => f is Garvevia.ui.FrmAspectarTemplate, f =>
			{
				var sun = f.Controls.Find("objSetConst1", true)[0].Controls.Find(Body.Sun.ToString(), true)[0];
				Raise(sun);
				((System.Windows.Forms.Button)f.Controls.Find("btnCopyObj1to2", true)[0]).PerformClick();
				((System.Windows.Forms.Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
			});
			var at = new AspectarTemplate();
			at.EditDialog(AspectarTemplate.DefaultName, AspectarTemplate.FileList());

			var saved = new AspectarTemplate();
			saved.Load(AspectarTemplate.DefaultName);
			Assert.DoesNotContain(Body.Sun, saved.Apoints.ConstPoints[0]);
			Assert.DoesNotContain(Body.Sun, saved.Apoints.ConstPoints[1]);
			Assert.Contains(Body.Moon, saved.Apoints.ConstPoints[1]);
			saved.Apoints.ConstPoints[0].Add(Body.Sun);
			saved.Apoints.ConstPoints[1].Add(Body.Sun);
			saved.Save();
		}

		/// <summary>
		/// The longitude columns of these lists ("D$m") round to the minute before taking degree and sign:
		/// 20°59'40" Taurus is 21 Taurus 00, and 29°59'40" Taurus is 0 Gemini 00.
		/// </summary>
		[Fact]
		public void LongitudeColumnsCarryTheRoundedMinuteIntoDegreeAndSign()
		{
			Assert.Equal(new Degree(51).ToString("D$m", null), new Degree(50 + 59 / 60d + 40 / 3600d).ToString("D$m", null));
			Assert.Equal(new Degree(60).ToString("D$m", null), new Degree(59 + 59 / 60d + 40 / 3600d).ToString("D$m", null));
		}
	}

	/// <summary> Rectification > First wedding and > Trutina Hermetis, run as FrmMain's menu handlers run them, and their windows. </summary>
	public class RectificationTests
	{
		static RectificationTests() => ProgramStart.Done();

		/// <summary>
		/// First wedding: the natal hour around the chart's time, a row a minute, each giving the profected aspect; the
		/// rows proposed (highlighted) are where an aspect is closest to exact.
		/// </summary>
		[Fact]
		public void FirstWeddingListsTheHourAroundBirthAndMarksTheClosestAspect()
		{
			var natal = Natal();
			var ci = new ChartInfo(ChartType.Directions, natal) { DT = new EDateTime(2026, 6, 20, 12, 0, 0, TimeSpan.Zero) };
			ci.CalcMethod.Degrees = 30d;
			ci.CalcMethod.ForDays = 365.25;
			ci.CalcMethod.Name = "Profections";
			var rect = new Rectification(ci, new BindingList<ChartInfo>(), new IntPeriod(), null);
			rect.FirstWedding();

			var list = rect.EventList;
			Assert.Equal(121, list.Count);
			Assert.Equal(natal.DT.MJD - 1 / 24d, list[0].Dt.MJD, 6);
			double Orb(int i) => Math.Abs((double?)list[i].AspectOrbis ?? 100);
			var marked = Enumerable.Range(1, list.Count - 2).Where(i => list[i].Highlight).ToList();
			Assert.NotEmpty(marked);
			Assert.All(marked, i => Assert.True(Orb(i) <= Orb(i - 1) && Orb(i) <= Orb(i + 1)));
		}

		/// <summary> A rectification that found no time leaves its list empty: "set as natal" there does nothing (it threw). </summary>
		[Fact]
		public void SetAsNatalOnAnEmptyRectificationListDoesNothing()
		{
			NatalChart();
			foreach (FrmTableBase frm in new FrmTableBase[] {
				new FrmRectPreNat(new Rectification(Natal(), new BindingList<ChartInfo>())),
				new FrmRectFirstWedding(new Rectification(Natal(), new BindingList<ChartInfo>())) })
				InWindow<AstroEvent>(frm, (rows, g) =>
				{
					Assert.Empty(rows);
					Call(frm, "setupSelectedDateAndTimeToNatalToolStripMenuItem_Click");
				});
		}

		/// <summary> The profections chart added to the work list keeps its moment when another row's charts are shown (it was the shared chart). </summary>
		[Fact]
		public void AProfectionsChartAddedToTheWorkListKeepsItsMoment()
		{
			var ci = new ChartInfo(ChartType.Directions, Natal()) { DT = new EDateTime(2025, 6, 1, 12, 0, 0, TimeSpan.Zero) };
			ci.CalcMethod.Degrees = 30d;
			ci.CalcMethod.ForDays = 365.25;
			ci.CalcMethod.Name = "Profections";
			var list = new BindingList<ChartInfo>();
			var rect = new Rectification(ci, list, new IntPeriod());
			rect.FirstWedding();
			var frm = new FrmRectFirstWedding(rect);
			try
			{
				InWindow<AstroEvent>(frm, (rows, g) =>
				{
					Assert.True(rows.Length > 1);
					Call(frm, "addProfectionsChartToWorklistToolStripMenuItem_Click");
					double kept = list[0].CalcMethod.Reference[0].DT.MJD;
					// A double click on the last row shows its charts.
					g.CurrentCell = g[0, rows.Length - 1];
					typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
						.Invoke(g, new object[] { new DataGridViewCellEventArgs(0, rows.Length - 1) });
					Assert.Equal(kept, list[0].CalcMethod.Reference[0].DT.MJD);
				});
			}
			finally { NatalChart(); }
		}

		/// <summary>
		/// Trutina Hermetis with 10 months (the last gestational age) and the orb set in FrmChartInfo (THOrb): each
		/// candidate's conception lies within a lunar month of 10 months before, and the candidates kept are within the orb.
		/// </summary>
		[Fact]
		public void TrutinaHermetisFindsConceptionsTenMonthsEarlierWithinTheOrbSet()
		{
			var natal = Natal();
			var ci = new ChartInfo(ChartType.Phenomena, natal);
			ci.Place = new Location(ci.CalcMethod.Reference[0].Place);
			var period = new IntPeriod { inInt = DateInterval.Minute, inInc = 30, stepInc = 5, gAge = GestationalAge.GestationalAge10 };
			var rect = new Rectification(ci, new BindingList<ChartInfo>(), period, null);
			decimal orb = Properties.Settings.Default.THOrb;
			Properties.Settings.Default.THOrb = 5;
			try { rect.PreNat(); }
			finally { Properties.Settings.Default.THOrb = orb; }

			Assert.Equal(natal.DT.MJD - 30 / 1440d, rect.EventList[0].Dt.MJD, 6);
			Assert.All(rect.EventList, ev => Assert.InRange(-(double)ev.DaysToRef, 303 - 28, 303 + 28));
			Assert.Contains(rect.EventList, ev => ev.AI.a != null);
			Assert.All(rect.EventList.Where(ev => ev.AI.a != null), ev => Assert.InRange(Math.Abs(ev.AI.Arc), 0, 5));
		}
	}
}
