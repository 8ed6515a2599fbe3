/*
 * Computes and caches aspects between the bodies of two charts, or of one chart against itself.
 * Asp first looks in a cache keyed by body pair, aspect kind and antiscia flag. On a miss it calls
 * Calc, which reads positions from both charts and runs CalcAsp; CalcAsp gets arc and speed from
 * CalcAspectArc, asks the aspect system for a matching aspect, sets orbs and stores the tighter
 * result. GetObjInfo, GetAspectList, GetBodyAspectList and BodyAspHint turn cached results into
 * hints, library keys and event lists. Cached entries stay until SetSA loads a system or
 * ClearCache is called.
 */
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Text;
using System.Linq;

namespace Garvevia {
    /// <summary>Таблица перекрёстных аспектов между всеми звёздами
    /// двух хороскопов</summary>
    public class AspectTable {
        /// <summary>
        /// Count of AspKind values plus one extra slot; set in the constructor.
        /// </summary>
        private int _kinds;
        /// <summary>
        /// Size of BodyGroup.ObjSetPoints, taken once at construction.
        /// </summary>
        private int _numelem;
        /// <summary>
        /// Aspect system that finds aspects and orbs; while it is null, both Calc overloads return
        /// at once and nothing gets cached.
        /// </summary>
        private AspectSystem _SA;

        private readonly Chart _chart1;
        private readonly Chart _chart2;

        /// <summary>
        /// Stored fixed flags; IsFixed1 and IsFixed2 ignore them when both sides are one chart, and
        /// a fixed side gets speed zero in CalcAspectArc.
        /// </summary>
        private bool _isFixed1;
        private bool _isFixed2;
        private bool _isOneChart;

        /// <summary>
        /// Point sets: index 0 filters bodies of chart1 and index 1 bodies of chart2, as the
        /// two-argument Enabled shows.
        /// </summary>
        private AspectPoints _apn;

        /// <summary>
        /// One coordinate and its speed; CalcAspectArc orders two of these by speed.
        /// </summary>
        private class CoorPos /*упрощённая замена Position*/ {
            public Degree value;
            public double speed;
        }

        /// <summary> Конструктор без множеств "от" и "к", только хорошкопы "от" и "к"</summary>
        /// <param name="chart1">Прогрессивный хроскоп</param>
        /// <param name="chart2">Транзитный хороскоп</param>
        public AspectTable(AspectSystem sa, Chart chart1, Chart chart2)
            : this (sa, chart1, chart2, new AspectPoints(chart1, chart2, Config.My.APointsName)) {
        }

        /// <summary>
        /// Рассчитывать орбис для другой стороны аспекта
        /// </summary>
        public bool CalcSecondOrb { get; set; } = true;

        /// <summary>
        /// Aspect cache; lookups that return null count as a miss in Asp, AspArc and CalcAsp.
        /// </summary>
        private SerializableDictionary<AspKey, AspectInfo> _AI
            = new SerializableDictionary<AspKey, AspectInfo>((AspectInfo)null);

        /// <summary>Расширенный конструктор с множествами точек "от" и "к"</summary>
        /// <param name="chart1">Прогрессивный хроскоп</param>
        /// <param name="chart2">Транзитный хороскоп</param>
        /// <param name="apn">Множества "от" и "к"</param>
        public AspectTable(AspectSystem sa, Chart chart1, Chart chart2, AspectPoints apn) {
            // Every other constructor ends up here, so all fields are set before any derived
            // constructor body runs.
            _kinds = Enum.GetValues(typeof(AspKind)).Length + 1; //+1 for AspMaJ
            _numelem = BodyGroup.ObjSetPoints.Count;
            _SA = sa;
            _chart1 = chart1;
            _chart2 = chart2;
            _apn = apn;
            // Passing the same chart twice selects single-chart mode: pairs are normalized,
            // self-pairs skipped and fixed flags ignored.
            _isOneChart = (chart1 == chart2);
            // Chart1 counts as fixed when chart2 inherits from it; a null chart gives false
            // instead of throwing.
            _isFixed1 = _chart2?.IsInheritedFrom(_chart1) ?? false;
            _isFixed2 = _chart1?.IsInheritedFrom(_chart2) ?? false;
            // When inheritance does not decide (both or neither inherit), the initial chart is
            // fixed; if both or neither are initial, both flags end up false.
            if (_isFixed1 == _isFixed2 && _chart1 != null && _chart2 != null) {
                _isFixed1 = _chart1.IsInitialChart && !_chart2.IsInitialChart;
                _isFixed2 = _chart2.IsInitialChart && !_chart1.IsInitialChart;
            }
        }

        /// <summary>
        /// пустой конструктор
        /// </summary>
        public AspectTable()
            : this(null, null, null, null) { }

        /// <summary>
        /// Конструктор с множествами Points
        /// </summary>
        /// <param name="chart1">прогрессивный хороскоп</param>
        /// <param name="chart2">транзитный хороскоп</param>
        /// <param name="apn">множества Points</param>
        public AspectTable(Chart chart1, Chart chart2, AspectPoints apn)
            : this(null, chart1, chart2, apn) {
            // A single chart passes ChartType.None as the second type, so the configured system
            // name depends only on chart1's type.
            ChartType t2 = chart1 == chart2 ? ChartType.None : chart2.MeanType;
            // The chained constructor left _SA null; it is filled here. Both charts must be
            // non-null, since their MeanType is read.
            AspectSystem.Load(Config.My.GetSAname(chart1.MeanType, t2), out _SA);
        }

        /// <summary>
        /// конструктор, звёзды без изменений для всех обоих карт
        /// </summary>
        /// <param name="chart1">прогрессивный хроскоп</param>
        /// <param name="chart2">транзитный хроскоп</param>
        public AspectTable(Chart chart1, Chart chart2)
            : this(chart1, chart2, new AspectPoints(chart1, chart2, Config.My.APointsName)) {
        }

        /// <summary>Фиксированность прогр. или трансн. хоросокопа</summary>
        private bool IsFixed1 { get { return !_isOneChart && _isFixed1; } }

        /// <summary>Фиксированность прогр. или трансн. хоросокопа</summary>
        private bool IsFixed2 { get { return !_isOneChart && _isFixed2; } }

        /// <summary>Постоялнная логическая скорость планет</summary>
        private bool ConstantSpeed { get { return !_isOneChart && (TransitChart.Type == ChartType.Directions || TransitChart.Type == ChartType.ArcDirections); } }

        /// <summary>
        /// Аспекты
        /// </summary>
        [Browsable(false)]
        public SerializableDictionary<AspKey, AspectInfo> Aspects { get { return _AI; } set { } }

        /// <summary>
        /// Многоцелевое множество планетных точек с хорошо известными именами
        /// </summary>
        [Browsable(false)]
        public ObjSet[] APoints { get { return _apn.Points; } }
        /// <summary>
        /// Интерфейс многоцелевого множиства
        /// </summary>
        public AspectPoints Apn { get { return _apn; } }
        /// <summary>
        /// Подвижная карта
        /// </summary>
        public Chart TransitChart { get { return IsFixed2 || _isOneChart ? _chart1 : _chart2; } }
        /// <summary>
        /// Неподвижная карта
        /// </summary>
        public Chart FixedChart { get { return IsFixed1 || _isOneChart ? _chart1 : _chart2; } }
        /// <summary>
        /// Звёздная система
        /// </summary>
        public AspectSystem SA { get { return _SA; } }
        /// <summary>
        /// Единичная карта
        /// </summary>
        public bool SingleChart { get { return _isOneChart; } }
        /// <summary>
        /// Обе карты
        /// </summary>
        [Browsable(false)]
        public Chart[] Charts { get { return new Chart[] { _chart1, _chart2 }; } }
        /// <summary>
        /// Карта прогрессий или событий
        /// </summary>
        public Chart Chart1 { get { return _chart1; } }
        /// <summary>
        /// Карта транзитов
        /// </summary>
        public Chart Chart2 { get { return _chart2; } }

        /// <summary>Устанавливает звёздную систему </summary>
        /// <param name="SAname">Название звёздной системы</param>
        public void SetSA(string SAname) {
            // The cache is emptied only when Load reports success, so a failed load leaves old
            // entries in place.
            if (AspectSystem.Load(SAname, out _SA))
                _AI.Clear();
        }

        /// <summary>
        /// очищает кеш 
        /// </summary>
        public void ClearCache() {
            // Forces later Asp calls to recompute, for example after chart positions change.
            _AI.Clear();
        }

        /// <summary>
        /// Гороскопная информация аспектов
        /// </summary>
        /// <param name="pl1">Первая планета</param>
        /// <param name="pl2">Вторая планета</param>
        /// <param name="kindAT">Вид аспектов</param>
        /// <param name="iLib">Интерпретация</param>
        /// <returns>Объект с информацией об аспекте между двумя планетами</returns>
        public ObjInfo GetObjInfo(
            Body pl1,
            Body pl2,
            int kindAT,
            InterpretationLib iLib) {

            // Interpretation.NeedSwap decides the chart order inside ObjInfo; the same flag later
            // sets the body order in the library keys.
            bool needSwap = Interpretation.NeedSwap(_chart1, _chart2, _isOneChart);
            ObjInfo objInfo = needSwap ? new ObjInfo(iLib, _chart2, _chart1) : new ObjInfo(iLib, _chart1, _chart2);
            // kindAT uses the codes of the int Asp overload: 0 longitude, 1 longitude antiscia, 2
            // latitude, 3 declination, 4 best match.
            AspectInfo ai = Asp(pl1, pl2, kindAT);
            // The pl1 side counts as slower when its chart is fixed or its longitude speed is not
            // larger in magnitude. For speeds 0.5 and 13, plHi becomes pl2, the faster body, which
            // is named first.
            bool slowFirst = IsFixed1 || Math.Abs(_chart1.Coor(pl1).SpeedLon) <= Math.Abs(_chart2.Coor(pl2).SpeedLon);
            Body plHi = slowFirst ? pl2 : pl1;
            Body plLow = slowFirst ? pl1 : pl2;
            // With the Sun or Moon as faster body, dates are shown whatever the day distance.
            bool isLuminary = plHi == Body.Sun || plHi == Body.Moon;

            double dtMainDays = ai.DaysToExact;
            // The exact date appears under constant speed, for a luminary, or when exactness is at
            // most 3 days away.
            bool isExact = ConstantSpeed || isLuminary || Math.Abs(dtMainDays) <= 3;
            EDateTime dtMain = isExact ? GetAspEstimatedDate(ai) : null;
            // GetAspEstimatedDate returns null when the transit chart has no date, which hides the
            // line.
            isExact = isExact && dtMain != null;

            double dtFirstDays = ai.DaysToEnter;
            // Entering and leaving dates use a wider 5-day window than the exact date.
            bool isFirst = ConstantSpeed || isLuminary || Math.Abs(dtFirstDays) <= 5;
            EDateTime dtFirst = isFirst ? GetAspEstimatedDate(ai, dtFirstDays) : null;
            isFirst = isFirst && dtFirst != null;

            double dtLastDays = ai.DaysToLeave;
            bool isLast = ConstantSpeed || isLuminary || Math.Abs(dtLastDays) <= 5;
            EDateTime dtLast = isLast ? GetAspEstimatedDate(ai, dtLastDays) : null;
            isLast = isLast && dtLast != null;

            string shortDateFormat = Config.ShortDateFormat + "~" + Config.ShortTimeOffsetFormat;
            string DMFormat = "+#0.00000;-#0.00000";
            string DayFormat = "+#0.##°;-#0.##°";

            // The hint has a title and an arc/orbis line, then the dexter text for kindAT 0 or 1
            // only, then optional lines: ↓ entering, * exact and ↑ leaving, each with date, signed
            // day offset and, for ↓ and ↑, entering or leaving orb.
            objInfo.Hint = string.Format(
                "{0} {1}-{2}\n{9:dm}' {3}: {4:dm}' (max {5}°)\n"
                    + (kindAT > 1 ? "" : "{6}, ")
                    + "{7}{8}"
                    + (isFirst ? "\n↓{13:" + shortDateFormat + "} {12:" + DMFormat + "} ({16:" + DayFormat + "})" : "")
                    + (isExact ? "\n*{11:" + shortDateFormat + "} {10:" + DMFormat + "}" : "")
                    + (isLast ? "\n↑{15:" + shortDateFormat + "} {14:" + DMFormat + "} ({17:" + DayFormat + "})" : ""),
                ai.Name, Str.BodyName(plHi), Str.BodyName(plLow), AspectInfo.strOrbis,
                new Degree(ai.OrbReal, true), ai.orb, ai.DexterStr, ai.ApplyingStr, ai.Exact ? ", " + AspectInfo.strExact : "",
                new Degree(ai.Arc),
                dtMainDays, dtMain?.DT,
                dtFirstDays, dtFirst?.DT,
                dtLastDays, dtLast?.DT,
                ai.OrbEnter, ai.OrbLeave
                );

            // An apostrophe after the second body key marks it as belonging to the other chart.
            string spc = "'";
            Body keyLow = needSwap ? pl2 : pl1;
            Body keyHi = needSwap ? pl1 : pl2;
            // In a single chart the two body keys are sorted by enum order, so both orders give
            // the same key and no apostrophe is added.
            if (_isOneChart) {
                spc = "";
                keyLow = pl1 < pl2 ? pl1 : pl2;
                keyHi = pl1 < pl2 ? pl2 : pl1;
            }

            // First key has the form lowBody.aspectKeyStr.highBody plus the marker; a null aspect
            // leaves the middle empty.
            objInfo.KeyDescr.Add(
                new LibKey(
                String.Format("{0}.{1}.{3}{2}",
                Interpretation.GetBodyKey(keyLow), ai.a?.KeyStr, Interpretation.GetBodyKey(keyHi), spc),
                string.Format("{0} {1}-{2}", ai.Name, Str.BodyName(plHi), Str.BodyName(plLow), ai.AppSepStr),
                new BodyAsp(plHi, plLow, ai)));

            // Second key puts the numeric aspect type after a caret, so texts can match a whole
            // aspect type instead of one aspect.
            objInfo.KeyDescr.Add(
                new LibKey(
                String.Format("{0}.^{1}.{3}{2}",
                Interpretation.GetBodyKey(keyLow), (int?)(ai.a?.Type), Interpretation.GetBodyKey(keyHi), spc),
                "",
                new BodyAsp(plHi, plLow, ai)));

            return objInfo;
        }

        /// <summary> Возвращает дату точного аспекта </summary>
        /// <returns></returns>
        public EDateTime GetAspEstimatedDate(AspectInfo ai, double days = 100000)
        {
            // Without a transit date no date can be estimated, and callers treat null as "no
            // date".
            if (TransitChart.ChartDT == null) return null;
            EDateTime dt = new EDateTime(TransitChart.ChartDT);
            // The default 100000 is a marker: any offset beyond 99000 days is replaced by the days
            // to exact aspect.
            if (Math.Abs(days) > 99000) 
                days = ai.DaysToExact;
            // The offset is added as fractional days to a copy of the transit date's MJD, then
            // ToRealDT converts it back.
            dt.MJD += days;
            return TransitChart.ToRealDT(dt);

        }

        /// <summary>Пересчитывает фиксированность Хроскопов</summary>
        /// <param name="isFixed1"></param>
        /// <param name="isFixed2"></param>
        public void SetFixed(bool? isFixed1, bool? isFixed2) {
            // In a single chart both flags are ignored by IsFixed1 and IsFixed2, so they are not
            // changed; a null argument keeps the current flag.
            if (_isOneChart) return;
            _isFixed1 = isFixed1 ?? _isFixed1;
            _isFixed2 = isFixed2 ?? _isFixed2;
        }



        /// <summary>Определяет, используется ли для рассчётов заданное тело </summary>
        /// <param name="body">планета</param>
        /// <param name="setNum">множество</param>
        /// <returns>логитсеский</returns>
        public bool Enabled(Body body, int setNum)
        { return _apn?.Points[setNum].Contains(body) ?? true; }


        /// <summary>чтобы выяснить используем ли мы заданную пару планет </summary>
        /// <param name="pl1">Первая планета</param>
        /// <param name="pl2">Вторая планета</param>
        /// <returns>Логическое</returns>
        public bool Enabled(Body pl1, Body pl2)
        { return Enabled(pl1, 0) && Enabled(pl2, 1) || _isOneChart && Enabled(pl1, 1) && Enabled(pl2, 0); }


        /// <summary>
        /// Включает выключает использование заданного тела при рассчётах аспектов 
        /// </summary>
        /// <param name="body">Тело</param>
        /// <param name="setNum">Множество</param>
        /// <param name="enabled">Переключатель</param>
        public void SetEnabled(Body body, int setNum, bool enabled) {
            // In a single chart both sets hold the same bodies, so setNum is ignored and both
            // Points and ConstPoints of both sets change together.
            if (_isOneChart) {
                if (enabled) {
                    _apn?.Points[0].Add(body);
                    _apn?.Points[1].Add(body);
                    _apn?.ConstPoints[0].Add(body);
                    _apn?.ConstPoints[1].Add(body);
                } else {
                    _apn?.Points[0].Remove(body);
                    _apn?.Points[1].Remove(body);
                    _apn?.ConstPoints[0].Remove(body);
                    _apn?.ConstPoints[1].Remove(body);
                }
                return;
            }
            // With two charts only the chosen set changes, in both Points and ConstPoints.
            if (enabled) {
                _apn?.Points[setNum].Add(body);
                _apn?.ConstPoints[setNum].Add(body);
            } else {
                _apn?.Points[setNum].Remove(body);
                _apn?.ConstPoints[setNum].Remove(body);
            }
        }


        /// <summary>
        /// Выдаёт точный аспект
        /// </summary>
        /// <param name="pl1">Первая планета</param>
        /// <param name="pl2">Вторая планета</param>
        /// <returns>Отрицательное, если не аспект</returns>
        public AspectInfo AspMax(Body pl1, Body pl2)
        {
            // Tries, in order: kind 0 without antiscia, kind 0 with antiscia, latitude,
            // declination. It stops at the first that is an aspect; if none is, the last result is
            // returned, and a null from any step stops the chain.
            AspectInfo ai = Asp(pl1, pl2, 0, false);
            if (ai != null && (!ai.IsAspect)) ai = Asp(pl1, pl2, 0, true);
            if (ai != null && (!ai.IsAspect)) ai = Asp(pl1, pl2, AspKind.Latitude, false);
            if (ai != null && (!ai.IsAspect)) ai = Asp(pl1, pl2, AspKind.Declination, false);
            return ai;
        }

        /// <summary> Гороскопная информация аспектов</summary>
        /// <param name="pl1">Первая планета</param>
        /// <param name="pl2">Вторая планета</param>
        /// <param name="kindAT">Вид аспектов</param>
        /// <returns></returns>
        public AspectInfo Asp(Body pl1, Body pl2, int kindAT = 0) {
            // Codes 0 and 1 both mean longitude; any code other than 1–4 falls through to plain
            // longitude.
            AspKind kind = AspKind.Longitude;
            switch (kindAT) {
                case 2:
                    kind = AspKind.Latitude;
                    break;
                case 3:
                    kind = AspKind.Declination;
                    break;
                case 4:
                    // Code 4 uses AspMax, which may return a different kind than the code
                    // suggests.
                    return AspMax(pl1, pl2);
            }
            // Only code 1 turns on antiscia.
            return Asp(pl1, pl2, kind, kindAT == 1);
        }

        /// <summary> Гороскопная информация аспекта</summary>
        /// <param name="pl1">Первая планета</param>
        /// <param name="pl2">Вторая планета</param>
        /// <param name="kind">Вид аспекта</param>
        /// <param name="antisLon">Считать анти по долготе</param>
        /// <returns></returns>
        public AspectInfo Asp(Body pl1, Body pl2, AspKind kind, bool antisLon) => Asp(pl1, pl2, kind, antisLon, Config.My.UseAspects);

        /// <summary>
        /// Гороскопная информация аспекта
        /// </summary>
        /// <param name="pl1">Первая планета</param>
        /// <param name="pl2">Вторая планета</param>
        /// <param name="kind">Вид расчёта аспекта</param>
        /// <param name="antisLon">Считать анти по долготе</param>
        /// <param name="useAspects">Какие типы аспектов использовать</param>
        /// <returns></returns>
        public AspectInfo Asp(Body pl1, Body pl2, AspKind kind, bool antisLon, EDictionary<AspType, bool> useAspects) {
            // In a single chart a body against itself gets a new zero-arc entry that is not
            // cached. Pairs are ordered so the lower enum value comes first, so (Mars, Sun) and
            // (Sun, Mars) share one entry.
            if (_isOneChart) {
                if (pl1 == pl2) return new AspectInfo { Arc = 0 };
                if (pl1 > pl2) { Body tmp = pl1; pl1 = pl2; pl2 = tmp; }
            }

            // The key keeps the antiscia flag as asked, so plain and antiscia longitude are cached
            // apart.
            var key = new AspKey(pl1, pl2, kind, antisLon);
            var ai = _AI[key];
            if (ai != null) return ai;

            // Longitude aspects are wanted when any of these aspect families is enabled.
            bool conj =
                useAspects[AspType.Conjunction]
                || useAspects[AspType.Soft]
                || useAspects[AspType.Hard]
                || useAspects[AspType.Septile]
                || useAspects[AspType.Creative]
                || useAspects[AspType.Novile]
                || useAspects[AspType.Other]
                || useAspects[AspType.Undecile];
            bool antis = useAspects[AspType.AntisLongitude];
            bool lat = useAspects[AspType.Latitude];
            bool decl = useAspects[AspType.Declination];

            // Only the asked kind is computed; asking for longitude with antiscia computes both
            // plain and antiscia longitude.
            Calc(pl1, pl2,
                kind == AspKind.Longitude && conj,
                antisLon && antis,
                kind == AspKind.Latitude && lat,
                kind == AspKind.Declination && decl);

            // May still be null if Calc returned early (no aspect system, missing position, or
            // every requested flag turned off in useAspects).
            return _AI[key];
        }

        /// <summary>
        /// гороскопная информация точнго аспекта
        /// </summary>
        /// <param name="pl1">Первая планета</param>
        /// <param name="pl2">Вторая планета</param>
        /// <param name="a">Аспект</param>
        /// <param name="starID">Данные о свойствах фиксированной звезды</param>
        /// <returns></returns>
        public AspectInfo AspArc(Body pl1, Body pl2, Aspect a, string starID = null) {
            // Same self-pair and ordering rule as Asp, so AspArc and Asp fill the same cache
            // entries.
            if (_isOneChart) {
                if (pl1 == pl2) return new AspectInfo { Arc = 0 };
                if (pl1 > pl2) { Body tmp = pl1; pl1 = pl2; pl2 = tmp; }
            }
            // A fixed star sits in a virtual-star body slot, so its position comes from starID,
            // and its result is never cached, since that slot is shared by many stars.
            bool star = !string.IsNullOrEmpty(starID) && BodyGroup.VirtualStars.Contains(pl2);
            var key = new AspKey(pl1, pl2, a.Kind, a.Antis);
            // On a cache hit the stored arc is reused; only the aspect and orbs below are
            // replaced.
            AspectInfo ai = star ? null : _AI[key];

            if (ai == null) {
                ai = new AspectInfo();
                Position pos1;
                Position pos2;
                // Latitude is measured in ecliptic and declination in equatorial coordinates;
                // positions are fetched again when the configured system differs.
                if (a.Kind == AspKind.Latitude && Config.My.SysCoor != SysCoord.Ecliptic) {
                    pos1 = _chart1.CoorInSys(SysCoord.Ecliptic, pl1, false);
                    pos2 = star ? _chart2.CoorInSys(SysCoord.Ecliptic, starID, false) : _chart2.CoorInSys(SysCoord.Ecliptic, pl2, false);
                } else if (a.Kind == AspKind.Declination && Config.My.SysCoor != SysCoord.Equatorial) {
                    pos1 = _chart1.CoorInSys(SysCoord.Equatorial, pl1, true);
                    pos2 = star ? _chart2.CoorInSys(SysCoord.Equatorial, starID, true) : _chart2.CoorInSys(SysCoord.Equatorial, pl2, true);
                } else {
                    pos1 = _chart1.Coor(pl1);
                    pos2 = star ? _chart2.Coor(starID) : _chart2.Coor(pl2);
                }
                // If either position is missing, the entry keeps its default arc and is still
                // cached.
                if (pos1 != null && pos2 != null)
                    CalcAspectArc(ai, pl1, pos1, pl2, pos2, a.Kind == AspKind.Longitude, a.Antis);
                if (!star)
                    _AI[key] = ai;
            }
            // The aspect comes from the argument, not from a search, so orbs are recalculated for
            // it on every call.
            ai.a = a;
            SetOrbs(ai, pl1, pl2);
            return ai;
        }


        /// <summary>Calculates exact aspect distance</summary>
        private void CalcAspectArc(AspectInfo ai,
            Body pl1, Position pos1, Body pl2, Position pos2,
            bool isLongitude, bool antis) {

            var A = new CoorPos();
            var B = new CoorPos();
            if (isLongitude) {
                A.value = pos1.Lon;
                B.value = pos2.Lon;
                // A fixed side moves at speed zero; otherwise the direction speed is used when the
                // chart supplies one, else the position's own speed.
                A.speed = IsFixed1 ? 0 : (_chart1.DirectionSpeedLon(pl1) ?? (_chart1.MethodKeyDays > 0 ? pos1.SpeedLon : pos1.SpeedLon));
                B.speed = IsFixed2 ? 0 : (_chart2.DirectionSpeedLon(pl2) ?? (_chart2.MethodKeyDays > 0 ? pos2.SpeedLon : pos2.SpeedLon));
            } else {
                A.value = pos1.Lat;
                B.value = pos2.Lat;
                A.speed = IsFixed1 ? 0 : (_chart1.DirectionSpeedLat(pl1) ?? (_chart1.MethodKeyDays > 0 ? pos1.SpeedLat : pos1.SpeedLat));
                B.speed = IsFixed2 ? 0 : (_chart2.DirectionSpeedLat(pl2) ?? (_chart2.MethodKeyDays > 0 ? pos2.SpeedLat : pos2.SpeedLat));
            }
            // a is the slower body and b the faster; on equal magnitudes A from chart1 counts as
            // slower.
            CoorPos a = Math.Abs(A.speed) <= Math.Abs(B.speed) ? A : B;
            CoorPos b = Math.Abs(A.speed) <= Math.Abs(B.speed) ? B : A;
            double d;
            // Plain aspect: signed distance from the slower to the faster body, with their
            // relative speed.
            if (!antis) {
                d = a.value.Distance(b.value);
                ai.Speed = b.speed - a.speed;
            } else if (isLongitude) {
                d = (double)new Degree((double)(a.value + a.value.Distance(b.value) / 2), true);
                ai.Speed = (b.speed + a.speed) / 2;
            } else {
                // Latitude or declination antiscia adds the two values, so +5° and -5° give 0, a
                // mirror match; speeds add likewise.
                d = (double)(a.value + (double)b.value);
                ai.Speed = b.speed + a.speed;
            }
            // Arc keeps only the magnitude; the sign sets Dexter, zero counting as dexter.
            ai.Arc = Math.Abs(d);
            ai.Dexter = d >= 0;
        }

        /// <summary>
        /// Устанавливает орбис
        /// </summary>
        /// <param name="ai">информация об аспекте суть</param>
        /// <param name="pl1">первая планета</param>
        /// <param name="pl2">вторая планета</param>
        private void SetOrbs(AspectInfo ai, Body pl1, Body pl2) {
            // Without a found aspect the orbs stay unchanged.
            if (ai.a != null) {
                // The orb can depend on whether the aspect is applying. The other-side orb uses
                // the opposite state, or copies this one when CalcSecondOrb is off.
                ai.orb = _SA.GetOrb(ai.a, pl1, pl2, ai.Applying);
                ai.orbOtherSide = CalcSecondOrb ? _SA.GetOrb(ai.a, pl1, pl2, !ai.Applying) : ai.orb;
            }
        }

        /// <summary>
        /// Проверяет аспект и кеширует результат, если он лучше сохранённого
        /// </summary>
        /// <param name="ai">Информация об аспекте</param>
        /// <param name="pl1">Первая планета</param>
        /// <param name="pos1">Координаты первой планеты</param>
        /// <param name="pl2">Вторая планета</param>
        /// <param name="pos2">Координаты второй планеты</param>
        /// <param name="kind">Вид аспекта</param>
        /// <param name="antis">Считать между планетами анти и ретро</param>
        /// <param name="noCache">Записывать результат без сравнения с сохранённым</param>
        /// <returns></returns>
        private bool CalcAsp(
            AspectInfo ai,
            Body pl1, Position pos1, Body pl2, Position pos2,
            AspKind kind, bool antis,
            bool noCache = false) {
            // Arc and speed must be set first, because SearchAspect and the orbs read them from
            // ai.
            CalcAspectArc(ai, pl1, pos1, pl2, pos2, kind == AspKind.Longitude, antis);
            ai.a = _SA.SearchAspect(ai, pl1, pl2, kind, antis);
            SetOrbs(ai, pl1, pl2);
            // The antiscia flag is kept only for longitude, so plain and antiscia latitude (or
            // declination) share one key and compete for it.
            var key = new AspKey(pl1, pl2, kind, antis && kind == AspKind.Longitude);
            AspectInfo aiOld;
            // A new result replaces the cached one when caching is bypassed, nothing is stored,
            // the stored one is no aspect, or the new one is tighter; an old orb of 2.1° yields to
            // a new one of 0.8°.
            if (noCache
                || (aiOld = _AI[key]) == null
                || !aiOld.IsAspect
                || Math.Abs(aiOld.OrbReal) > Math.Abs(ai.OrbReal))
                _AI[key] = ai;
            // The answer comes from the cached entry, so a tighter earlier aspect still reports
            // true even when the new try found none.
            return _AI[key].IsAspect;
        }

        /// <summary>
        /// Рассчитывает аспект
        /// </summary>
        /// <param name="pl1">Первая планета</param>
        /// <param name="pl2">Вторая планета</param>
        /// <param name="calcLongitude">Рассчитывать по долготе</param>
        /// <param name="calcAntis">Рассчитывать анти по долготе</param>
        /// <param name="calcLatitude">Рассчитывать по широте</param>
        /// <param name="calcDeclination">Рассчитывать по склонению</param>
        /// <param name="starID">Данные о свойствах фиксированной звезды</param>
        public void Calc(Body pl1, Body pl2, bool calcLongitude, bool calcAntis, bool calcLatitude, bool calcDeclination,
            string starID = null) {

            // Without an aspect system nothing can be found.
            if (_SA == null) return;
            bool wantCalc = calcLongitude | calcAntis | calcLatitude | calcDeclination;
            if (!wantCalc) return;
            // star means pl1 stands for the fixed star starID, virtStar means pl2 does; two stars
            // at once are not computed.
            bool star = !string.IsNullOrEmpty(starID) && BodyGroup.VirtualStars.Contains(pl1);
            bool virtStar = !string.IsNullOrEmpty(starID) && BodyGroup.VirtualStars.Contains(pl2);
            if (star && virtStar) return;
            Position pos1 = star ? _chart1.Coor(starID) : _chart1.Coor(pl1);
            Position pos2 = virtStar ? _chart2.Coor(starID) : _chart2.Coor(pl2);
            // A body with no position in its chart yields no entry.
            if (pos1 == null || pos2 == null) return;
            if (calcLongitude && _SA.HasLongitude)
                CalcAsp(new AspectInfo(), pl1, pos1, pl2, pos2, AspKind.Longitude, false, star | virtStar);
            if (calcAntis && _SA.HasLongitudeAntis)
                CalcAsp(new AspectInfo(), pl1, pos1, pl2, pos2, AspKind.Longitude, true, star | virtStar);
            // Antiscia in latitude is tried only when the plain latitude check found no aspect;
            // both go to the same key.
            if (calcLatitude && (_SA.HasLatitude || _SA.HasLatitudeAntis)) {
                if (Config.My.SysCoor != SysCoord.Ecliptic) {
                    pos1 = star ? _chart1.CoorInSys(SysCoord.Ecliptic, starID, false) : _chart1.CoorInSys(SysCoord.Ecliptic, pl1, false);
                    pos2 = virtStar ? _chart2.CoorInSys(SysCoord.Ecliptic, starID, false) : _chart2.CoorInSys(SysCoord.Ecliptic, pl2, false);
                }
                if (!CalcAsp(new AspectInfo(), pl1, pos1, pl2, pos2, AspKind.Latitude, false, star | virtStar))
                    if (_SA.HasLatitudeAntis)
                        CalcAsp(new AspectInfo(), pl1, pos1, pl2, pos2, AspKind.Latitude, true, star | virtStar);
            }
            if (calcDeclination && (_SA.HasDeclination || _SA.HasDeclinationAntis)) {
                // Positions are fetched again when the latitude step replaced them with ecliptic
                // ones, even if the configured system is already equatorial.
                if (Config.My.SysCoor != SysCoord.Equatorial
                    || (calcLatitude && (_SA.HasLatitude || _SA.HasLatitudeAntis))) {
                    pos1 = star ? _chart1.CoorInSys(SysCoord.Equatorial, starID, true) : _chart1.CoorInSys(SysCoord.Equatorial, pl1, true);
                    pos2 = virtStar ? _chart2.CoorInSys(SysCoord.Equatorial, starID, true) : _chart2.CoorInSys(SysCoord.Equatorial, pl2, true);
                }
                // As with latitude, declination antiscia is a fallback after a failed plain check.
                if (!CalcAsp(new AspectInfo(), pl1, pos1, pl2, pos2, AspKind.Declination, false, star | virtStar))
                    if (_SA.HasDeclinationAntis)
                        CalcAsp(new AspectInfo(), pl1, pos1, pl2, pos2, AspKind.Declination, true, star | virtStar);
            }
        }

        /// <summary>
        /// Расчёт аспекта
        /// </summary>
        /// <param name="chart1">Первый хородскоп</param>
        /// <param name="chart2">Второй хородскоп</param>
        public void Calc(Chart chart1, Chart chart2) {
            if (_SA == null) return;
            // Positions come from the table's own charts through the pair overload. In a single
            // chart only pairs with pl2 above pl1 are visited, matching the order Asp keys.
            foreach (Body pl1 in BodyGroup.ObjSetPoints)//pl1 - prog kind
                foreach (Body pl2 in BodyGroup.ObjSetPoints)//pl2 - transit kind
                    if (!_isOneChart || pl2 > pl1)
                        Calc(pl1, pl2, true, true, true, true);
        }

        /// <summary>
        /// Расчёт аспекта
        /// </summary>
        /// <param name="chart">Хороскоп</param>
        public void Calc(Chart chart) { Calc(chart, chart); }


        /// <summary>Выдаёт список аспектов</summary>
        /// <param name="useAspects">Разрешённые аспекты</param>
        /// <returns>Список аспектов</returns>
        public AstroEventList GetAspectList(EDictionary<AspType, bool> useAspects = null)
        {
            AstroEventList l = new AstroEventList();
            // A null filter means the configured set of aspect types.
            if (useAspects == null) useAspects = Config.My.UseAspects;

            // Set 0 supplies chart1 bodies and set 1 chart2 bodies.
            foreach (Body bA in APoints[0]) {
                foreach (Body b in APoints[1]) {
                    // In a single chart each unordered pair is listed once, as (bA, b) with b
                    // below bA.
                    if (_isOneChart && !(b < bA)) continue;
                    // Codes 0–3 cover every kind; code 4 is left out, since AspMax would repeat
                    // one of them.
                    for (int ia = 0; ia < 4; ia++) {
                        AspectInfo ai = Asp(bA, b, ia);
                        // An event gets a date only when exactness is under 3 days away.
                        if (ai != null && useAspects[ai.Type] && ai.IsAspect)
                            l.Add(new AstroEvent(
                                Math.Abs(ai.DaysToExact) < 3 ? GetAspEstimatedDate(ai) : null, b, _chart2.Coor(b),
                                bA, _chart1.Coor(bA),
                                _chart2.Eps, _chart1.Eps, ai, EventKind.Aspect));
                    }
                }
            }
            // Fixed-star aspects are taken from chart1's own star results, and only in
            // single-chart mode.
            if (_isOneChart)
                foreach (string istar in _chart1.Pl.Star.Keys) {
                    if (!_chart1.StarAsp.ContainsKey(istar)) continue;
                    var k = Config.stars[istar];
                    if (!_chart1.Enabled(istar, UseFor.Aspect, false)) continue;
                    foreach (Body b in _chart1.StarAsp[istar].Keys) {
                        if (!_chart1.Enabled(b, UseFor.Aspect)) continue;
                        // With the conditional filter on, a body must also be in set 0.
                        if (Config.My.ConditionalFilter)
                            if (!(Enabled(b, 0))) continue;
                        AspectInfo ai = _chart1.StarAsp[istar][b];
                        l.Add(new AstroEvent(Math.Abs(ai.DaysToExact) < 3 ? GetAspEstimatedDate(ai) : null, b, _chart1.Coor(b), k.BodyRef,
                            _chart1.Coor(istar),
                            _chart1.Eps, _chart1.Eps, ai, EventKind.Aspect, istar));
                    }
                }
            // Events are sorted by days to exact; the argument 1 is passed to SortByDaysToExact
            // unchanged.
            l.SortByDaysToExact(1);

            return l;
        }

        /// <summary>
        /// Выдаёт список аспектов для заданного тела
        /// </summary>
        /// <param name="body">Тело</param>
        /// <param name="chIndex">0-Прогрессивная карта, 1-транзитная</param>
        /// <param name="majorFirst">Основные аспекты в начале списка</param>
        /// <param name="useAspects">Учитываемые в работе аспекты</param>
        /// <returns>Список аспектов </returns>
        public AstroEventList GetBodyAspectList(Body body, int chIndex = 0,
            EDictionary<AspType, bool> useAspects = null, bool majorFirst = false) {

            // The partners come from the other side's set: a chart1 body takes partners from set
            // 1.
            int numSet = chIndex == 0 ? 1 : 0;
            if (useAspects == null) useAspects = Config.My.UseAspects;
            // charts[0] holds the given body and charts[1] its partners, giving the right chart
            // for each Coor and Eps.
            Chart[] charts = {
                chIndex == 0 ? _chart1 : _chart2,
                chIndex == 0 ? _chart2 : _chart1
            };

            AstroEventList l = new AstroEventList();

            Body[] plPair = new Body[2];
            foreach (Body bA in APoints[numSet]) {
                // In a single chart a body is not paired with itself.
                if (_isOneChart && bA == body) continue;
                // The chart1 body always goes first, as Asp and the cache keys expect.
                plPair[0] = chIndex == 0 ? body : bA;
                plPair[1] = chIndex == 0 ? bA : body;
                for (var i = 0; i < 4; i++) {
                    AspectInfo ai = Asp(plPair[0], plPair[1], i);
                    if (ai != null && useAspects[ai.Type] && ai.IsAspect)
                        l.Add(new AstroEvent(Math.Abs(ai.DaysToExact) < 3 ? GetAspEstimatedDate(ai) : null, bA,
                            charts[1].Coor(bA),
                            body, charts[0].Coor(body), charts[1].Eps, charts[0].Eps, ai, EventKind.Aspect));
                }
            }
            // majorFirst switches to SortByBodyMajor instead of sorting by days to exact.
            if (majorFirst) l.SortByBodyMajor(1);
            else l.SortByDaysToExact(1);
            return l;
        }

        /// <summary>
        /// Выдаёт список аспектов для тела в одну строку для вставки в таблицу прогнозировании
        /// </summary>
        /// <param name="body">Тело</param>
        /// <param name="chIndex">0-Прогрессивная карта, 1-транзитная</param>
        /// <returns>1 строка аспектов</returns>
        public string BodyAspHint(Body body, int chIndex) {
            AstroEventList l = GetBodyAspectList(body, chIndex, majorFirst: false);
            if (l.Count == 0) return "";
            StringBuilder b = new StringBuilder();

            // Each line shows transit body name, aspect glyph, aspect value, exact mark and orb in
            // degrees and minutes.
            foreach (AstroEvent e in l)
                b.AppendFormat("{0} {4} {1}{2} ({3:dm}')\n", e.TransitObjName,
                e.AI.ValueStr
                  , e.AI.ExactGlyph, e.AspectOrbis
                , e.AI.PropGlyph);
            return b.ToString();
        }

    }
}
