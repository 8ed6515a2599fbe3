/*
 * Chart keeps two coordinate sets: raw ecliptic positions in _coor and a cache of apparent
 * positions in _coorApparent, whose system, zodiac offset and harmonic come from Config.My.
 * CoorInSys refreshes those apparent parameters and then either returns a cached entry or derives
 * one through ApparentPosition. ApparentPosition shifts longitude by the offset, converts to
 * equatorial or house coordinates, multiplies by the harmonic and recomputes the house longitude.
 * Stars follow the same path through the Star dictionaries. The Enabled overloads and BodyGlyph
 * read these positions to decide what is shown and how it is labelled.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Garvevia.engine;


namespace Garvevia
{
	public partial class Chart : ChartInfo {
		private Coords _coor;
		private Coords _coorApparent;
		private double _deltaT;

		private double _zodOffset;
		private double _eps;
		private double? _directionSpeed;
		private ObjSetChart _objs = new ObjSetChart("");

		private StarAspects _starAsp;
		/// <summary>
		/// Limit in days, read from settings, under which the copy constructor reuses the star
		/// table of the chart being replaced.
		/// </summary>
		private double _starsTrashold = (double)Properties.Settings.Default.StarsRecalcThreshold;

		/// <summary>
		/// Cached result of Diurnal; it stays null until the first read.
		/// </summary>
		private bool? _diurnal;


		/*============================== Конструкторы ==============================*/
		public Chart()
		{
			// The true set is fixed to ecliptic, offset 0 and harmonic 1, so it holds unscaled
			// positions that every apparent position is derived from.
			_coor = new Coords(this
				, false
				, SysCoord.Ecliptic
				, 0
				, 1
				, false
			);
			_coorApparent = new Coords(this
				, true
				, Config.My.SysCoor
				, 0
				, Config.My.Harmonic
				, Config.My.HarmonicForCusps
			);
		}

		public Chart(ChartInfo chartInfo)
			: base(chartInfo)
		{
			_coor = new Coords(this
				, false
				, SysCoord.Ecliptic
				, 0
				, 1
				, false
			);
			_coorApparent = new Coords(this
				, true
				, Config.My.SysCoor
				, 0
				, Config.My.Harmonic
				, Config.My.HarmonicForCusps
			);
		}

		public Chart(ChartInfo chartInfo, Chart replacedChart)
			: this(chartInfo)
		{
			if (replacedChart != null)
			{
				// A null MJD on either side gives a null step, which becomes double.MaxValue and
				// forces a fresh star calculation. For example, with a limit of 1, a chart at MJD
				// 60000.5 reusing stars computed on 60000.0 gives 0.5 and keeps the copied stars.
				double? starsRecalcStepDays = chartInfo.ChartDT?.MJD - replacedChart._coor?.StarsOnMjd;

				if (Math.Abs(starsRecalcStepDays ?? double.MaxValue) < _starsTrashold)
				{
					// A new dictionary is built, so adding or replacing entries here leaves the
					// replaced chart's table unchanged.
					_coor.Star = new Dictionary<string, Position>(replacedChart._coor.Star);
					_coor.StarsOnMjd = replacedChart._coor?.StarsOnMjd;
				}
			}
		}


		/*============================== Свойства ==============================*/
		public double DeltaT
		{
			get => _deltaT;
			set => _deltaT = value;
		}

		public Coords Pl
		{
			get => _coor;
			set => _coor = value;
		}

		public Coords Pla
		{
			get => _coorApparent;
			set => _coorApparent = value;
		}

		public double Eps => _eps;

		public ObjSetChart Objs
		{
			get => _objs;
			set => _objs = value;
		}

		public StarAspects StarAsp => _starAsp;

		public bool Diurnal
		{
			get
			{
				// Uses the stored Ascendant first and falls back to engine.Houses.Asc. With no
				// Ascendant at all, hours 8 to 20 inclusive count as day. With no ChartDT it
				// returns true without caching.
				if (_diurnal == null)
				{
					Degree? asc = Pl[Body.Asc]?.Lon;

					if (asc == null)
						asc = engine.Houses.Asc(ChartDT, Place, Eps);

					if (asc == null)
					{
						if (ChartDT == null)
							return true;
						else if (ChartDT.Time.Hour >= 8 && ChartDT.Time.Hour <= 20)
							_diurnal = true;
						else
							_diurnal = false;
					}
					else
						_diurnal = (asc ?? 0).Distance(Pl[Body.Sun]?.Lon ?? 0) <= 0;
				}

				return _diurnal ?? true;
			}
		}

		public bool HasTrueAsc
		{
			get
			{
				Degree? asc = Pl[Body.Asc]?.Lon;
				// The values are compared as double? so that two missing longitudes also count as
				// equal.
				double? ascValue = asc == null ? null : (double?)asc;
				double? trueAscValue = (asc = Pl[Body.TrueAsc]?.Lon) == null ? null : (double?)asc;

				return ascValue == trueAscValue;
			}
		}

		public bool HasTrueMC
		{
			get
			{
				Degree? asc = Pl[Body.MC]?.Lon;
				double? ascValue = asc == null ? null : (double?)asc;
				double? trueAscValue = (asc = Pl[Body.TrueMC]?.Lon) == null ? null : (double?)asc;

				return ascValue == trueAscValue;
			}
		}

		/// <summary>
		/// BodyGlyph passes these flags to Str.BodyName whenever Asc or MC differ from their true
		/// counterparts.
		/// </summary>
		public NameFlags HNFlags =>
			  (HasTrueAsc ? 0 : NameFlags.NonAsc)
			| (HasTrueMC ? 0 : NameFlags.NonMC);

		public double ZodOffset => _zodOffset;

		/// <summary>
		/// Without a house system the chart is treated as a single house.
		/// </summary>
		public int NumberOfHouses => HouseSys == HS.None ? 1 : 12;

		public double? DirectionSpeedLon(Body body)
		{
			// Together the last two conditions mean only an equatorial method is handled here.
			// Longitude speed is a numeric derivative: the equatorial longitude is advanced by
			// 0.00005 times the direction speed, converted back to ecliptic longitude, and the
			// distance from the current longitude is divided by 0.00005.
			if (_directionSpeed != null
				&& (CalcMethod?.Sys ?? SysCoord.Ecliptic) != SysCoord.Ecliptic
				&& CalcMethod.Sys == SysCoord.Equatorial)
			{
				Position pos1 = this.CoorInSys(SysCoord.Ecliptic, body),
					pos2 = this.CoorInSys(SysCoord.Equatorial, body);

				if (pos1 == null)
					return null;

				Degree d1 = pos1.Lon;

				return d1.Distance(Ephem.Elon(pos2.Lon + 0.00005 * (_directionSpeed ?? 0),
					pos2.Lat, Eps)) / 0.00005;
			}

			return _directionSpeed;
		}

		public double? DirectionSpeedLat(Body body)
		{
			double? result = null;
			var _sys = CalcMethod?.Sys ?? SysCoord.Ecliptic;

			// In ecliptic directions latitude does not move, so the result is 0 when a speed
			// exists.
			if (_sys == SysCoord.Ecliptic)
				return _directionSpeed != null ? 0 : result;

			if (_sys == SysCoord.Equatorial)
			{
				Position pos1 = this.CoorInSys(SysCoord.Ecliptic, body),
					pos2 = this.CoorInSys(SysCoord.Equatorial, body);

				if (pos1 == null)
					return result;

				Degree deg1 = pos1.Lat;

				return deg1.Distance(
					Ephem.Elat(pos2.Lon + 0.00005 * (_directionSpeed ?? 0),
						pos2.Lat, Eps)) / 0.00005;
			}

			return result;
		}

		/*============================== Позиции ==============================*/

		private static Position ApparentPosition(Position truePos, SysCoord sys, double zodOffset, double eps, Coords coor, bool eqDeclOnly, double harmonic = 1)
		{
			// Works on a copy so the stored true position is not altered.
			Position result = new Position(truePos);
			result.Lon += zodOffset;

			bool lonChanged = false;

			switch (sys)
			{
				case SysCoord.Ecliptic:
					break;

				case SysCoord.Equatorial:
					result = result.EqPosition(eps, eqDeclOnly);
					lonChanged = true;
					break;

				case SysCoord.Houses:
					// For houses the harmonic is applied to the house longitude and mapped back to
					// a zodiac longitude. For example, HouseLon 40 with harmonic 3 gives 120. The
					// later harmonic step skips houses so it is not applied twice.
					if (harmonic != 1)
					{
						result.HouseLon *= harmonic;
						result.Lon = coor.Longitude(result.HouseLon ?? (Degree)0);
					}

					result = result.HousePosition;
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(sys));
			}

			if (harmonic != 1 && sys != SysCoord.Houses)
			{
				result.Lon *= harmonic;
				lonChanged = true;
			}

			// The house longitude is recomputed only when the longitude moved after conversion or
			// scaling.
			if (lonChanged)
				result.HouseLon = coor.InHouse(result.Lon);

			return result;
		}

		public Position GetBodyPos(Body body)
		{
			Position result = _coor[Config.My.BodyRef(body)];

			if (result == null)
				return null;

			// The south node is built on a copy by turning the referenced position through 180
			// degrees in both longitude and house longitude.
			if (body == Body.SouthNode)
			{
				result = new Position(result);
				result.Lon += 180;
				result.HouseLon += 180;
			}

			return result;
		}

		private Position ApparentPosition(SysCoord sys, double zodOffset, Body body, bool eqDeclOnly = false, double harmonic = 1)
		{

			Position result = GetBodyPos(body);

			if (result == null)
				return null;

			// Signs outside the house system are not converted or scaled. Only their house
			// longitude is refreshed, on a copy, when an offset or equatorial system is in use.
			if (BodyGroup.IsSign(body) && sys != SysCoord.Houses)
			{
				if (zodOffset != 0 || sys == SysCoord.Equatorial)
				{
					result = new Position(result);
					result.HouseLon = _coorApparent.InHouse(result.Lon);
				}
			}
			else
				result = ApparentPosition(result, sys, zodOffset, Eps, _coorApparent, eqDeclOnly, harmonic);

			return result;

		}

		private Position ApparentPosition(SysCoord sys, double zodOffset, string ID, bool eqDeclOnly = false, double harmonic = 1)
		{
			Position result;

			if (!_coor.Star.TryGetValue(ID, out result))
				return null;

			result = ApparentPosition(result, sys, zodOffset, Eps, _coorApparent, eqDeclOnly, harmonic);

			return result;

		}

		public Position CoorInSys(SysCoord sys, Body body, bool eqDeclOnly = false)
		{
			Position pos;

			if (sys == SysCoord.Houses && HouseSys == HS.None)
				sys = SysCoord.Ecliptic;

			// Apparent parameters are reset from configuration on every call. Results are cached
			// only for the configured system, and other systems are recomputed each time. Cusps
			// skip the harmonic unless HarmCusps is set.
			_coorApparent.Sys = Config.My.SysCoor;
			_coorApparent.ZodOffset = _zodOffset;
			_coorApparent.Harmonic = Config.My.Harmonic;

			if (sys == _coorApparent.Sys)
			{
				if (!_coorApparent.TryGetValue(body, out pos))
					_coorApparent[body] = pos = ApparentPosition(
						_coorApparent.Sys,
						_coorApparent.ZodOffset,
						body,
						false,
						BodyGroup.IsHouse(body) && !_coorApparent.HarmCusps ? 1 : _coorApparent.Harmonic);

				return pos;
			}
			else
				return ApparentPosition(sys,
					_coorApparent.ZodOffset,
					body,
					eqDeclOnly,
					BodyGroup.IsHouse(body) && !_coorApparent.HarmCusps ? 1 : _coorApparent.Harmonic);
		}

		public Position CoorInSys(SysCoord sys, string ID, bool eqDeclOnly = false)
		{
			Position pos;

			if (sys == SysCoord.Houses && HouseSys == HS.None)
				sys = SysCoord.Ecliptic;

			SetupApparentParams();

			if (sys == _coorApparent.Sys)
			{
				if (_coorApparent.Star.TryGetValue(ID, out pos))
					return pos;

				// A star missing from the true table yields null, and that null is stored in the
				// cache.
				return (_coorApparent.Star[ID] = ApparentPosition(
					_coorApparent.Sys,
					_coorApparent.ZodOffset,
					ID,
					false,
					_coorApparent.Harmonic
				));
			}

			return ApparentPosition(sys, _coorApparent.ZodOffset, ID, eqDeclOnly, _coorApparent.Harmonic);
		}

		public Position Coor(Body body) => CoorInSys(Config.My.SysCoor, body);

		public Position Coor(string ID) => CoorInSys(Config.My.SysCoor, ID);

		/// <summary>
		/// A body counts as enabled only when its virtual entry is in the object set and a true
		/// position exists for its reference body.
		/// </summary>
		public bool Enabled(Body body) => Objs.NotEmpty(Config.My.Virtual(body))
			&& _coor[Config.My.BodyRef(body)] != null;

		public bool Enabled(string ID) => _coor.Star.ContainsKey(ID);

		public bool Enabled(Body body, UseFor useFor) {

			if (!Enabled(body))
				return false;

			var a = Config.My.Virtual(body);

			switch (useFor) {
				case UseFor.Display:
					return Objs.Display.Contains(a);
				case UseFor.Report:
					return Objs.Report.Contains(a);
				case UseFor.List:
					return Objs.List.Contains(a);
			}

			// Any other UseFor value disables the body.
			return false;
		}

		public bool Enabled(string ID, UseFor useFor, bool all = false)
		{
			// Stars require an aspect table. Unless all is set, a star must also aspect some
			// object in the same list.
			if (Enabled(ID))
				if (_starAsp == null)
					return false;
				else if (useFor == UseFor.Display)
					return Objs.Display.Contains(Config.stars[ID].BodyRef)
						&& (all || _starAsp.HasAspects(ID, Objs.Display));
				else if (useFor == UseFor.Report)
					return Objs.Report.Contains(Config.stars[ID].BodyRef)
						&& (all || _starAsp.HasAspects(ID, Objs.Report));
				else if (useFor == UseFor.List)
					return Objs.List.Contains(Config.stars[ID].BodyRef)
						&& (all || _starAsp.HasAspects(ID, Objs.List));

			return false;
		}

		//------------------ Строка с символом тела

		/// <param name="useGlyph">Использовать символ для тела. Если false, или символа нет, вернется имя</param>
		/// <param name="useRetro">Добавить пиктограмму скорости (прямое, стационарное, ретроградное, резко идущее) или "R ", если скорость меньше 0</param>
		public string BodyGlyph(Body body, bool useGlyph = true, bool useRetro = true)
		{
			string result = Str.BodyName(body, useGlyph, HNFlags);
			Position pos = Coor(body);

			// A missing position is shown as direct motion.
			var speedKind = pos != null ?
				pos.SpeedKind(body) :
				PlanetSpeed.Direct;

			if (useGlyph)
				return string.Format("{0}{1}"
					, result
					, useRetro ? Str.SpeedKindGlyph(speedKind, true) : ""
				);

			// Without glyphs the "R " prefix goes before the name; a missing speed counts as 0, so
			// no prefix is added.
			return string.Format("{0}{1}"
				, useRetro ? (pos?.SpeedLon ?? 0) < 0 ? "R " : "" : ""
				, result
			);
		}
	}
}
