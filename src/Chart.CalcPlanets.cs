/*
 * Computes chart positions: planets from the ephemeris, custom points, the Sun–Moon midpoint,
 * fixed stars with their aspects, speeds by finite difference against a reference chart, transit
 * age points, and progressed house cusps. CalcOnDate and CalcProgression drive the work, and both
 * fill Pl through CalcPlanets first. Houses come next, either computed directly or from a shifted
 * MC, and custom parts follow. Reference rulers are taken from the first reference chart. Star
 * positions are kept in _coor with the MJD they were computed for.
 */
using Garvevia.engine;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvevia
{

	/// <summary>
	/// Описывает гороскоп (монадическую карту) любого типа - от натального до хорарного.
	/// </summary>
	public partial class Chart : ChartInfo
	{
		/// <summary>
		/// Подсчитывает позиции для планет и других небесных объектов в набор <see cref="Garvevia.Chart.Pl"/>.
		/// </summary>
		/// <param name="bodies">Коллекция небесных тел для расчета</param>
		/// <param name="calcSpeed">Рассчитывать скорости или нет</param>
		private void CalcPlanets(IEnumerable<Body> bodies, bool calcSpeed = true)
		{
			// One Position is filled by reference for each body, and a new one is made only after
			// it is stored, so each Pl entry keeps its own object.
			Position p = new Position();
			// The topocentric location is set once, before the loop, and applies to every CalcBody
			// call in it.
			Garvevia.engine.Ephem.SetTopoLocation(this);
			
			foreach (Body b in bodies)  {
				// On engine failure the body's old entry is removed, so Pl never keeps a stale
				// position for it.
				if (!Garvevia.engine.Ephem.CalcBody(ChartDT, _deltaT, b, ref p, calcSpeed, Config.My.SpeedDef[b].Stat)) {
					Pl.Remove(b);
					continue;
				}
				Pl[b] = p;
				p = new Position();
			}
		}



		/// <summary> Calculates the custom points and adds them to the set of calculated points <see cref="Garvevia.Chart.Pl"/>.</summary>
		/// <param name="calcSpeed">Specifies whether speed must be calculated.</param>
		private void CalcCustomParts(bool calcSpeed = true)
		{
			foreach (Body b in Config.customObj.GetPoints().Intersect(Objs.EnabledBodies())) {
				Position p = CalculatedPoint(b, calcSpeed);
				// A null position is still stored, and the house position is recomputed only for
				// points that were calculated.
				Pl[b] = p;
				if (p == null) continue;
				Pl.RecalcHousePos(b);
			}
		}



		/// <summary>
		/// Calculates the midpoint of the Sun and the Moon.
		/// </summary>
		public void CalcMPSM()
		{
			if (!Pl.ContainsKey(Body.Sun)) return;
			if (!Pl.ContainsKey(Body.Moon)) return;
			Pl[Body.MPSM] = Position.MidPoint(Pl[Body.Sun], Pl[Body.Moon]);
		}



		/// <summary>
		/// Подсчитывает координаты звезд и аспекты к ним.
		/// </summary>
		public void CalcStars(AspectSystem sa)
		{
			// When stars are not precalculated, the list is cleared first, so symbolic charts or
			// an empty star catalogue leave no stars.
			if (!_coor.StarsPreCalculated) {
				_coor.Star.Clear();
				if (Config.stars.Count == 0 || ChartTypeGroup.SymbolicCharts.Contains(Type)) return;
				foreach (var item in Config.stars.Keys) {
					Body bodyRef = Config.stars[item].BodyRef;
					if (!Objs.Display.Contains(bodyRef) && !Objs.Report.Contains(bodyRef)) continue;
					Position pos = new Position();
					Garvevia.engine.Ephem.CalcStar(ChartDT, _deltaT, Config.stars[item], ref pos);
					// The house is looked up from the star's longitude, so houses must already be
					// in Pl.
					pos.HouseLon = Pl.InHouse(pos.Lon);
					_coor.Star.Add(item, pos);
				}
				// Records the MJD these positions belong to, or null for an undated chart.
				_coor.StarsOnMjd = ChartDT == null? null : ChartDT.MJD;
			}
			// Aspects are rebuilt on every call, even when cached star positions are reused; their
			// targets are the displayed bodies plus the houses.
			if (sa != null) {
				_starAsp = new StarAspects(this, sa);
				_starAsp.Calc(Objs.Display.Union(BodyGroup.Houses));
			}
		}



		#region Скорости
		/// <summary>
		/// Speeds are the change in each coordinate between this chart and refChart divided by
		/// days, which is derived from the MJD difference when passed as 0. With zeroOnly, only
		/// speeds that are exactly zero, and have no direction value for longitude and latitude,
		/// are overwritten.
		/// </summary>
		public void CalcSpeedPos(Chart refChart, double days = 0, bool zeroOnly = false) {

			if (days == 0) {
				if (refChart.ChartDT == null) return;
				if (ChartDT == null) return;
				days = ChartDT.MJD - refChart.ChartDT.MJD;
			}

			foreach (Body b in Garvevia.BodyGroup.CalcPoints) {
				if (Pl[b] == null) continue;
				if (refChart.Pl[b] == null) continue;

				#pragma warning disable 618

				//скорость по долготе
				if (!zeroOnly || Pl[b].SpeedLon == 0 && !DirectionSpeedLon(b).HasValue)
					Pl[b].SpeedLon = Degree.Distance(Pl[b].Lon, refChart.Pl[b].Lon)/days;

				//скорость по широте
				if (!zeroOnly || Pl[b].SpeedLat == 0 && !DirectionSpeedLat(b).HasValue)
					Pl[b].SpeedLat = (double)((Pl[b].Lat - (double)refChart.Pl[b].Lat)/days);

				#pragma warning restore 618

				//скорость по расстоянию
				if (!zeroOnly || Pl[b].SpeedDist == 0)
					Pl[b].SpeedDist = (Pl[b].Dist - refChart.Pl[b].Dist)/days;
			}
		}
		#endregion



		/// <summary> Подсчитывает долготу точки возраста по методу Манна.</summary>
		/// <param name="datediff">Число дней от даты исходной карты.</param>
		/// <param name="lonAsc">Долгота асцендента исходной карты.</param>
		private static Degree PartAgeMannCalc(double datediff, Degree lonAsc)
		{
			// Uses 120·log10(years/0.0766 + 10) − 120 degrees past the ascendant; at datediff 0
			// this is 120·1 − 120 = 0, so the point sits on the ascendant, and Abs makes past and
			// future ages symmetric.
			return (Degree)(120 * Math.Log(Math.Abs(datediff) / 365.25 / 0.0766 + 10) / Math.Log(10) - 120) + (double)lonAsc;
		}



		/// <summary>Подсчитывает точки возраста и части жизни относительно исходной карты.</summary>
		private void CalcTranzitPoints()
		{
			if (CalcMethod?.Reference == null) return;
			if (CalcMethod.Reference[0] == null) return;

			double a, b;
			// Step in days for the numeric speed of points whose motion is not linear.
			double	df = 0.01/200;
			// A missing age gives 0, which puts the linear points at 0°.
			a = AgeDays.GetValueOrDefault();

			// Часть Жизни
			b = 0.011733646230566148;
			// Linear point: longitude is age days × b and speed is b; for 365.25 days this is
			// about 4.29°.
			Pl[Body.PartLife] = new Position(a * b, 0, 0, b, 0, 0, null, false);
			// Часть Смерти
			b = -0.009126169290440338;
			Pl[Body.PartMortal] = new Position(a*b, 0, 0, b, 0, 0, null, false);

			// The reference chart is rebuilt here and fully calculated when it is not an initial
			// chart type; its obliquity and houses are then recomputed.
			Chart ch = new Chart(CalcMethod.Reference[0]);
			if (!ChartTypeGroup.IsInitialChart(ch.Type) && ch.HouseSys != HS.None) ch.Calc(true);
			if (ch.HouseSys != HS.None) {
				ch.CalcEpsDelta();
				ch.CalcHouses();
			}

			// Every house-based point below needs a house system and an enabled ascendant in the
			// reference chart.
			if (ch.HouseSys != HS.None && ch.Enabled(Body.Asc)) {
				b = 0.011733646230566148;
				Degree lon = (Degree)(a * b);
				Degree h = ch._coor.Longitude(lon);
				// Speed is the distance between the mapped longitudes at a and a + df, divided by
				// df.
				double speed = h.Distance(ch._coor.Longitude((Degree)((a + df) * b))) / df;
				Pl[Body.PartHoroLife] = new Position((double)h, 0, 0, speed, 0, 0, null, false);

				b = -0.016427455534984727;
				Pl[Body.PartAgeBevan] = new Position((double)(ch.Pl[Body.Asc].Lon + a * b), 0, 0, b, 0, 0, null, false);

				h = PartAgeMannCalc(a, ch.Pl[Body.Asc].Lon);
				speed = h.Distance(PartAgeMannCalc(a + df, ch.Pl[Body.Asc].Lon)) / df;
				Pl[Body.PartAgeMann]  = new Position((double)h, 0, 0, speed, 0, 0, null, false);

				b = 0.013689253935660506;
				lon = (Degree)(a * b);
				// With Koch houses the reference chart's own frame is used; otherwise Koch cusps
				// are computed separately, and at polar places or on engine failure PartAgeHuber
				// is not set.
				if (ch.HouseSys == HS.Koch) {
					h = ch._coor.Longitude(lon);
					speed = h.Distance(ch._coor.Longitude((Degree)((a + df) * b))) / df;
					Pl[Body.PartAgeHuber] = new Position((double)h, 0, 0, speed, 0, 0, null, false);
				} else if (!ch.Place.IsPolar) {
					double[] cusps = new double[20];
					string error;
					if (Garvevia.engine.Houses.CalcHouses(ch.ChartDT, null, ch.Eps, ch.Place, HS.Koch, null, ref cusps, out error)) {
						// Cusps are indexed by sign number: the point uses the cusp of its sign
						// and the next one, and sign 12 wraps to cusp 1.
						int sign = lon.ZodiacSign;
						Degree o1 = (Degree)cusps[sign];
						Degree o2 = (Degree)cusps[sign + 1];
						if (sign == 12) o2 = (Degree)cusps[1];

						Degree next = (Degree)((a + df) * b);
						int nextSign = next.ZodiacSign;
						Degree s1 = (Degree)cusps[nextSign];
						Degree s2 = (Degree)cusps[nextSign + 1];
						if (nextSign == 12) s2 = (Degree)cusps[1];

						h = ch._coor.Longitude(lon, o1, o2);
						speed = h.Distance(ch._coor.Longitude(next, s1, s2)) / df;
						Pl[Body.PartAgeHuber] = new Position((double)h, 0, 0, speed, 0, 0, null, false);
					}
				}
			}

			// House positions of all transit points are refreshed after they have been placed.
			foreach (Body o in BodyGroup.TranzitPoints) {
				Pl.RecalcHousePos(o);
			}
		}



		/// <summary>
		/// Подсчитывает все возможные положения объектов, на заданную дату.
		/// </summary>
		/// <param name="bodies">Список вычисляемых объектов</param>
		private void CalcOnDate(IEnumerable<Body> bodies, bool calcSpeed = true)
		{
			// Planets come before houses, and houses before custom parts, because custom parts
			// recompute house positions.
			CalcPlanets(bodies, calcSpeed);
			CalcHouses();
			if (Type==ChartType.Transit) CalcTranzitPoints();
			CalcCustomParts(calcSpeed);
			// Rulers from the reference chart are added only for derived charts.
			if (HasReference && !IsInitialChart) {
				CalcRefRulers(new Chart(CalcMethod.Reference[0]), CalcMethod.Reference[0].Place, Place);
			}
		}


		/// <summary>
		/// Подсчитывает все положения планет в прогрессиях.
		/// </summary>
		/// <param name="bodies">Список вычисляемых объектов</param>
		private void CalcProgression(IEnumerable<Body> bodies, bool calcSpeed = true)
		{
			CalcPlanets(bodies, calcSpeed);
			// Assumes a first reference chart exists, since it is indexed without a check.
			CalcRefRulers(new Chart(CalcMethod.Reference[0]), CalcMethod.Reference[0].Place, Place);

			if (HouseSys != HS.None) {
				// Real uses the houses of the progressed date; every other method starts from the
				// reference chart's MC at this chart's longitude and then shifts it.
				if (CalcMethod.MCCalc == ProgrMCCalc.Real) {
					CalcHouses();
				} else {
					EDateTime dt = CalcMethod.Reference[0].ChartDT;
					Degree ra = new Degree();

					double eps = Garvevia.engine.Ephem.Ecl(dt);
					ra.InHours = Garvevia.engine.Ephem.LMST(dt.MJD, Place.Lon);
					Degree lon = Garvevia.engine.Houses.RaToLon(ra, Math.Cos(Degree.ToRadians(eps)));

					double d = 0;
					switch (CalcMethod.MCCalc) {
						case ProgrMCCalc.SolarArc:
							Position pos = new Position();
							// The topocentric location is switched to the reference chart and is
							// not restored here.
							Garvevia.engine.Ephem.SetTopoLocation(CalcMethod.Reference[0]);
							Garvevia.engine.Ephem.CalcBody(dt, Garvevia.engine.Ephem.DeltaT(dt), Body.Sun, ref pos, false);
							// Solar arc is the progressed Sun longitude minus the reference Sun
							// longitude.
							d = (double)(Pl[Body.Sun].Lon - (double)pos.Lon);
							lon = lon + d;
							ra = Garvevia.engine.Ephem.RA(lon, (Degree)0.0, _eps);
							break;
						case ProgrMCCalc.NaibodArc:
							// Naibod adds 0°59'08" per day of difference; 30 days gives about
							// 29.57°.
							d = (double)((Degree)(ChartDT.MJD - CalcMethod.Reference[0].ChartDT.MJD) * (double)new Degree(0, 59, 8));
							lon = lon + d;
							ra = Garvevia.engine.Ephem.RA(lon, (Degree)0.0, _eps);
							break;
						case ProgrMCCalc.SymbolicDirections:
							// Symbolic directions add one degree per day of difference to the
							// longitude.
							d = (ChartDT.MJD - CalcMethod.Reference[0].ChartDT.MJD);
							lon = lon + d;
							ra = Garvevia.engine.Ephem.RA(lon, (Degree)0.0, _eps);
							break;
						case ProgrMCCalc.PrimaryDirections:
							// Primary directions add the arc to right ascension rather than to
							// longitude.
							d = (ChartDT.MJD - CalcMethod.Reference[0].ChartDT.MJD);
							ra = ra + d;
							break;
					}

					CalcHouses(HouseSys, (double)ra, true);
				}
			}
			CalcCustomParts(calcSpeed);
		}



		/// <summary>
		/// Добавляет к положению дирекционную дугу.
		/// </summary>
		/// <param name="pos">Положение по долготе и широте</param>
		/// <param name="arc">Дирекционная дуга</param>
		/// <returns>Возвращает координаты с учетом дирекционной дуги.</returns>
		/// <param name="sys">Запрошенная система координат.</param>
		private Position AddDirectionArc(Position pos, double arc, SysCoord sys)
		{
			// In the equatorial case the arc is added to right ascension and the result is
			// converted back, with speeds copied unchanged; in the ecliptic case the passed pos is
			// changed in place.
			if (sys==SysCoord.Equatorial) {

				Position EqPos = pos.EqPosition(Eps);
				Degree lon = Ephem.Elon(EqPos.Lon + arc, EqPos.Lat, Eps);
				Degree lat = Garvevia.engine.Ephem.Elat(EqPos.Lon + arc, EqPos.Lat, Eps);
				return new Position((double)lon, (double)lat, pos.Dist, pos.SpeedLon, pos.SpeedLat, pos.SpeedDist, null, false);

			} else {

				pos.Lon += arc; 
			}
			return pos;
		}
	}
}
