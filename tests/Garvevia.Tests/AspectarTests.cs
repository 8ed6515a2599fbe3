using System;
using System.Linq;
using Garvevia;
using Xunit;

namespace Garvevia.Tests
{
	/// <summary> The aspect search over a period, run as FrmMain's Aspectar menu runs it. </summary>
	public class AspectarTests
	{
		static AspectarTests() => ProgramStart.Done();

		/// <summary>
		/// Aspectar > Current aspects (Tag Horar, internal aspects) over January and February 2024 finds the Sun-Moon
		/// conjunctions at the new moons the US Naval Observatory publishes: 2024-01-11 11:57 UT and 2024-02-09 22:59 UT.
		/// </summary>
		[Fact]
		public void CurrentAspectsFindTheNewMoonsWithinMinutes()
		{
			var natal = new ChartInfo(ChartType.Natal)
			{
				DT = new EDateTime(2000, 1, 1, 12, 0, 0, TimeSpan.Zero),
				Place = new Location("London", 51.3000, -0.0700)
			};
			// tsmiAspectar_Click, aspectarDialog, then what FrmChartInfo sets: the start at midnight, the period's end,
			// and no aspected chart (the first entry, internal aspects, for a chart without a reference).
			var ci = new ChartInfo(ChartType.Horar, natal) { DT = new EDateTime(2024, 1, 1, 0, 0, 0, TimeSpan.Zero) };
			var prms = new AspectarParams(ci.MeanType, ci.MeanType);
			prms.Period = 60;
			prms.DtEnd = new EDateTime(ci.DT.Date.AddDays(prms.Period).AddTicks(-1), ci.DT.Offset);
			prms.FixedCI = null;
			var asp = new Aspectar(ci, prms, null);
			asp.Calc(null);

			var newMoons = asp.EventList.Where(ev => ev.Kind == EventKind.Aspect && ev.AI.Value == 0
				&& new[] { ev.Pos[0].Obj, ev.Pos[1].Obj }.OrderBy(b => b).SequenceEqual(new[] { Body.Sun, Body.Moon }.OrderBy(b => b)))
				.Select(ev => ev.Dt.DT.UtcDateTime).ToList();
			Assert.Equal(2, newMoons.Count);
			Assert.InRange((newMoons[0] - new DateTime(2024, 1, 11, 11, 57, 0)).TotalMinutes, -2, 2);
			Assert.InRange((newMoons[1] - new DateTime(2024, 2, 9, 22, 59, 0)).TotalMinutes, -2, 2);
		}
	}
}
