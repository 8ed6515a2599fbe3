/*
 * Computes two layered time-lord schemes that turn a chart into lists of dated AstroEvent periods:
 * Decennia over seven planets and Aphesis over twelve signs. Each CalcPeriods reloads its year
 * length from Config.My, lets the base class update parameters and pick StartBody, then starts
 * CalcSubperiods at the chart moment. Decennia splits each ruler's span among seven sub-rulers by
 * weight. Aphesis walks twelve sign periods, splits each into sign sub-periods, and can jump ahead
 * by opposition or trine after a full cycle.
 */
using System.Collections.Generic;
using System.Linq;

namespace Garvevia
{
	//----------------------------------------------------
	//
	//               ******   Приумноженная десятилетка   ******
	//
	//----------------------------------------------------
	public class Decennia : MultilayerPeriods
	{
		/// <summary>
		/// Weights per planet sum to 129, which becomes LayerParts; a planet's span is its weight
		/// times a day unit.
		/// </summary>
		private readonly Dictionary<Body, double> Periods = new Dictionary<Body, double>
		{
			{ Body.Sun, 19 },
			{ Body.Venus, 8 },
			{ Body.Mercury, 20 },
			{ Body.Moon, 25 },
			{ Body.Saturn, 30 },
			{ Body.Jupiter, 12 },
			{ Body.Mars, 15 }
		};

		//Конструктор
		public Decennia(Body startPoint, PPStartKind startKind = PPStartKind.Fixed)
		{
			StartKind  = startKind;
			StartPoint = startPoint;
			
			SubperiodsCount = 7;
			LayerParts = Periods.Sum(kvp => kvp.Value);

			SetupParameters();
			ParamList.Add(new StartParams(StartKind, StartPoint, false));
		}

		public Decennia() : this(Body.Sun, PPStartKind.LordOfTime)
		{
		}

		//Конструктор копии
		public Decennia(Decennia d)
		{
			// Copies configuration and layer state but leaves ParamList unfilled; PeriodSequence
			// and SubPeriodSequence are array references shared with d.
			StartKind  = d.StartKind;
			StartPoint = d.StartPoint;
			StartBody  = d.StartBody;
			SubperiodsCount = d.SubperiodsCount;
			LayerDays = d.LayerDays;
			LayerParts = d.LayerParts;
			PeriodSequence = d.PeriodSequence;
			SubPeriodSequence = d.SubPeriodSequence;

			MaxLayer = d.MaxLayer;
			Layer    = d.Layer;
		}

		private void SetupParameters()
		{
			var year = Config.My.DecenniaCustomYear ? Config.My.DecenniaYear : 360d;

			// With the default 360-day year this is 30 × 129 = 3870 days.
			LayerDays = year / 12 * LayerParts;
			// PeriodSequence is rebuilt on every call, so a changed configured year takes effect.
			PeriodSequence = Sequence(SubLayerDays);
		}

		private PlanetaryPeriod[] Sequence(double days)
		{
			var sequence = new List<PlanetaryPeriod>();
			foreach (var kvp in Periods)
				sequence.Add(new PlanetaryPeriod(kvp.Key, DateInterval.Day, kvp.Value * days));
			return sequence.ToArray();
		}

		public override AstroEventList CalcPeriods(Chart chart, EDateTime endDate)
		{
			// Parameters are reset first so the year and PeriodSequence are current before the
			// start body and sub-ruler order are derived from the chart.
			SetupParameters();

			UpdateParams(chart);
			CalcStartBody(chart);
			SortSubSequenceByChartOrder(chart);

			var startDate = new EDateTime(chart.ChartDT);
			var events = new AstroEventList();

			// CalcSubperiods advances startDate in place through Increment, which is what moves
			// this loop forward; OneCycleOnly stops after one pass.
			while (startDate < endDate)
			{
				events.AddRange(CalcSubperiods(startDate, chart, endDate));
				if (OneCycleOnly) break;
			}

			return events;
		}

		public override AstroEventList CalcSubperiods(EDateTime startDate, Chart chart, EDateTime endDate)
		{
			var result = new AstroEventList();

			// Span left until endDate; above the first layer it is cut into LayerParts units to
			// scale each ruler's own period.
			var total = endDate.MJD - startDate.MJD;
			for (var i = 0; i < SubPeriodSequence.Length; i++)
			{
				var p = GetSubPeriodRuler(StartBody, i, chart.Diurnal);
				if (Layer > 1)
				{
					// Ruler p's length is measured from startDate and split into 129 parts; since
					// the weights sum to 129, p's sub-periods add up to that length, e.g. Saturn
					// gets 30/129 of it.
					var sp = new PlanetaryPeriod(p, Periods, total / LayerParts);
					var length = sp.LengthInDays(startDate);
					
					PeriodSequence = Sequence(length / LayerParts);
				}

				for (var j = 0; j < SubperiodsCount; j++)
				{
					var subPeriodRuler = GetSubPeriodRuler(p, j, chart.Diurnal);
					// First throws if the sub-ruler has no entry in PeriodSequence.
					var period = PeriodSequence.First(pp => pp.Planet == subPeriodRuler);

					var ae = new AstroEvent(new EDateTime(startDate), p, chart.Coor(p), 
											subPeriodRuler, chart.Coor(subPeriodRuler),
											chart.Eps, chart.ChartDT);
					
					var h = period.LengthInDays(startDate);
					// The next sub-period starts where this one ends, and the caller sees the
					// advanced date.
					startDate.Increment(DateInterval.Day, h);
					ae.EndDt = new EDateTime(startDate);

					// A sub-period running past endDate is dropped rather than clipped, and the
					// outer loop stops too.
					if (startDate > endDate) break;

					result.Add(ae);
				}

				if (startDate > endDate) break;
			}

			return result;
		}

		public override void NextLayer()
		{
			// Layer is capped at MaxLayer; CalcSubperiods reads it to decide whether to rescale.
			if (Layer >= MaxLayer) return;
			Layer++;
		}
	}

	//----------------------------------------------------
	//
	//               ******   Афесис   ******
	//
	//----------------------------------------------------
	public class Aphesis : MultilayerPeriods
	{
		/// <summary>
		/// Set from Config.My in SetupParameters; Opposition or Trine makes CalcSubperiods jump
		/// ahead after each full cycle, other values walk the signs in order.
		/// </summary>
		public PPAphesisLB LBType;

		//Конструктор
		public Aphesis()
		{
			SubperiodsCount = 12;
			PeriodSequence  = AphesisPeriods();
			SetupParameters();

			LayerParts = 12;

			StartKind  = PPStartKind.RulerOfPoint;
			StartPoint = Body.PartFortune;
			// Two start configurations are registered, from the Part of Fortune and from the Part
			// of Spirit.
			ParamList.Add(new StartParams(StartKind, StartPoint, false));

			ParamList.Add(new StartParams(StartKind, Body.PartSpirit, false));
		}

		//Конструктор копии
		public Aphesis(Aphesis d)
		{
			StartKind  = d.StartKind;
			StartPoint = d.StartPoint;
			StartBody  = d.StartBody;
			SubperiodsCount = d.SubperiodsCount;
			LayerDays = d.LayerDays;
			LayerParts = d.LayerParts;
			PeriodSequence = d.PeriodSequence;

			MaxLayer = d.MaxLayer;
			Layer    = d.Layer;
		}

		/// <summary>
		/// Per-sign lengths in days, weight times multiplier; with 360, Leo lasts 19 × 360 = 6840
		/// days.
		/// </summary>
		private static PlanetaryPeriod[] AphesisPeriods(double multiplier = 1)
		{
			return new[]
			{
				new PlanetaryPeriod(Body.Aries,       DateInterval.Day,  15*multiplier),
				new PlanetaryPeriod(Body.Taurus,      DateInterval.Day,   8*multiplier),
				new PlanetaryPeriod(Body.Gemini,      DateInterval.Day,  20*multiplier),
				new PlanetaryPeriod(Body.Cancer,      DateInterval.Day,  25*multiplier),
				new PlanetaryPeriod(Body.Leo,         DateInterval.Day,  19*multiplier),
				new PlanetaryPeriod(Body.Virgo,       DateInterval.Day,  20*multiplier),
				new PlanetaryPeriod(Body.Libra,       DateInterval.Day,   8*multiplier),
				new PlanetaryPeriod(Body.Scorpio,     DateInterval.Day,  15*multiplier),
				new PlanetaryPeriod(Body.Sagittarius, DateInterval.Day,  12*multiplier),
				new PlanetaryPeriod(Body.Capricorn,   DateInterval.Day,  27*multiplier),
				new PlanetaryPeriod(Body.Aquarius,    DateInterval.Day,  30*multiplier),
				new PlanetaryPeriod(Body.Pisces,      DateInterval.Day,  12*multiplier)
			};
		}

		protected override Body GetStartBody(Chart chart, PPStartKind startKind, Body startPoint,
											 bool useProfectionPoint, Chart natal)
		{
			if (startKind == PPStartKind.LordOfTime)
			{
				// LordOfTime starts from Leo by day and from Cancer by night.
				return chart.Diurnal ? Body.Leo : Body.Cancer;
			}

			if (startKind == PPStartKind.RulerOfPoint)
			{
				// A missing point falls back to 0°. With profection the longitude moves 30° per
				// year of age, so 730.48 days adds about 60°.
				Degree degrees = chart.Coor(startPoint)?.Lon ?? 0;
				if (useProfectionPoint)
					degrees += (chart.AgeDays ?? 0) / 365.24172 * 30;
				return BodyGroup.AsSign(degrees.ZS);
			}

			// Any other start kind uses the start point itself.
			return startPoint;
		}

		private void SetupParameters()
		{
			LayerDays = Config.My.AphesisCustomYear ? Config.My.AphesisYear : 360;
			LBType = Config.My.AphesisLB;
		}

		public override AstroEventList CalcPeriods(Chart chart, EDateTime endDate)
		{
			SetupParameters();

			UpdateParams(chart);
			CalcStartBody(chart);

			return CalcSubperiods(new EDateTime(chart.ChartDT), chart, endDate);
		}

		private PlanetaryPeriod GetPeriod(PlanetaryPeriod[] sequence, int index)
		{
			// Wraps indices past the end by repeated subtraction, so 14 maps to 2.
			while (index >= sequence.Length)
				index -= sequence.Length;
			return sequence[index];
		}

		public override AstroEventList CalcSubperiods(EDateTime startDate, Chart chart, EDateTime endDate)
		{
			var result = new AstroEventList();

			// Start offset into the sign table, derived from StartBody's enum value.
			var b = (int)StartBody - 81;
			// Main periods use LayerDays per weight unit; the sub-periods below use SubLayerDays.
			PeriodSequence = AphesisPeriods(LayerDays);

			// Highlight flags for the next event: index 0 marks a jump of main periods, index 1 a
			// jump of sub-periods.
			var h = new bool[2];

			do
			{
				for (var j = 0; j < PeriodSequence.Length; j++)
				{
					var index = b + j;
					var fp = GetPeriod(PeriodSequence, index);
					var endTime = fp.EndDate(startDate);

					var sp = AphesisPeriods(SubLayerDays);
					// Sub-periods begin with the same sign as their main period.
					var i = index;

					var k = 0;
					var time = new EDateTime(startDate);
					var endTime2 = new EDateTime(endTime);

					do
					{
						var period = GetPeriod(sp, i);
						endTime2 = period.EndDate(time);
						// The last sub-period is clipped so it never overruns its main period.
						if (endTime2 > endTime)
							endTime2 = endTime;

						var lord = Config.My.SeptenerRuler((int)fp.Planet - 81);
						var lord2 = Config.My.SeptenerRuler((int)period.Planet - 81);

						var event1 = new AstroEvent(new EDateTime(time), lord, chart.Coor(lord),
													lord2, chart.Coor(lord2), chart.Eps, chart.ChartDT, 
													fp.Planet, period.Planet);
						event1.EndDt = endTime2;

						event1.LayerHighlight = h;

						// The array now belongs to the event just built, so a flag set after this
						// marks only the next event.
						h = new bool[2];

						result.Add(event1);

						k++;
						i++;
						time = new EDateTime(endTime2);

						// Once past endDate, the main loop also stops, since startDate then jumps
						// to endTime.
						if (time > endDate)
							break;

						// After twelve sub-periods the cycle breaks. Opposition skips 6 signs and
						// Trine skips 4, so from Aries the next sub-period is Libra or Leo.
						if (k >= SubperiodsCount)
						{
							if (LBType == PPAphesisLB.Opposition)
							{
								i += SubperiodsCount / 2;
								h[1] = true;
							}
							else if (LBType == PPAphesisLB.Trine)
							{
								i += SubperiodsCount / 3;
								h[1] = true;
							}

							k = 0;
						}
					}
					while (endTime2 < endTime);

					// The next main period starts at this one's end even if the sub-period loop
					// stopped early.
					startDate = new EDateTime(endTime);
					if (startDate > endDate)
						break;
				}

				// After all twelve main periods, the main walk jumps 6 signs for Opposition or 4
				// for Trine and flags the next event; otherwise it repeats from b.
				if (LBType == PPAphesisLB.Opposition)
				{
					b += PeriodSequence.Length / 2;
					h[0] = true;
				}
				else if (LBType == PPAphesisLB.Trine)
				{
					b += PeriodSequence.Length / 3;
					h[0] = true;
				}
			}
			while (startDate < endDate);

			return result;
		}

		public override void NextLayer()
		{
			if (Layer >= MaxLayer)
				return;
			// LayerDays is recomputed from SubLayerDays while Layer still holds its old value;
			// CalcPeriods later resets LayerDays from Config.My.
			LayerDays = SubLayerDays / SubperiodsCount;
			Layer++;
		}
	}
}
