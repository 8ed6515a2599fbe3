/*
 * Holds one dated event between two bodies and derives the values an event list displays from it.
 * Pos[0] is read as the transiting object and Pos[1] as the fixed one. AI carries the aspect, AI0
 * the exact aspect, and Kind decides how labels and categories are built. The first constructor
 * builds events of a given kind from an AspectInfo. The second builds cycle events of kind Other
 * that have no aspect but do have a reference time and two layer bodies.
 */
using System;

namespace Garvevia
{
    /// <summary>
    /// Событие.
    /// </summary>
    public class AstroEvent
    {
        /// <summary>
        ///  Уникальный ключ события.
        /// </summary>
        public Guid ID { get; set; } = Guid.NewGuid();

        /// <summary>
        /// Момент времени события.
        /// </summary>
        public EDateTime Dt { get; set; }

        /// <summary>
        /// Аспект.
        /// </summary>
        public AspectInfo AI { get; set; }

        /// <summary>
        /// Точный аспект.
        /// </summary>
        public AspectInfo AI0 { get; set; }

        /// <summary>
        /// Тип события.
        /// </summary>
        public EventKind Kind { get; set; }

        /// <summary>
        /// Выделенный.
        /// </summary>
        public bool Highlight { get; set; }

        /// <summary>
        /// 2 обьекта.
        /// </summary>
        public PositionOfBody[] Pos = new PositionOfBody[2];

        /// <summary>
        /// Время, к которому принадлежит событие (для циклов событий: возврата, солнечного, лунного).
        /// </summary>
        public EDateTime RefDt { get; set; }

        /// <summary>
        /// Для циклов.
        /// </summary>
        public EDateTime EndDt { get; set; }

        /// <summary>
        /// Примечание.
        /// </summary>
        public string Note { get; set; }

        /// <summary>
        /// 2 слоя.
        /// </summary>
        public Body[] Layer = new Body[2];

        public bool[] LayerHighlight = new bool[2];

        /// <summary>
        /// Событие точно тем, что указано, или около того.
        /// </summary>
        public bool ExactEvent { get; set; }

        /// <summary>
        /// Событие на грани выхода из цикла.
        /// </summary>
        public bool OnBounds { get; set; }

        //--Read only properties--//

        public DateTimeOffset? DtTime => Dt?.DT;

        public DateTimeOffset? DtTimeRef => RefDt?.DT;

        /// <summary>
        /// Lifted arithmetic gives null if either time is missing; otherwise it is positive when
        /// the event precedes its reference, e.g. RefDt 60010 minus Dt 60000 gives 10.
        /// </summary>
        public double? DaysToRef => RefDt?.MJD - Dt?.MJD;

        /// <summary>
        /// Keeps the null of DaysToRef and otherwise drops the sign, so -10 and 10 both give 10.
        /// </summary>
        public double? DaysToRefAbs => DaysToRef == null ? null : (double?)Math.Abs((double)DaysToRef);

        public string Age => Str.Age(Dt, RefDt, direct: false);

        /// <summary>
        /// Events of kind Other use the simple glyph; every other kind uses the full glyph.
        /// </summary>
        public string TransitObjGlyph => Kind != EventKind.Other ? Pos[0]?.Glyph : Pos[0]?.GlyphSimple;

        public string TransitObjName => Pos[0]?.Name;

        public string TransitObjSpeedStr => Pos[0]?.SpeedKindStr;

        public PositionOfBody TransitObjPos => Pos[0];

        public string FixedObjGlyph => Kind != EventKind.Other ? Pos[1]?.Glyph : Pos[1]?.GlyphSimple;

        public string FixedObjName => Pos[1]?.Name;

        public string FixedObjSpeedStr => Pos[1]?.SpeedKindStr;

        public PositionOfBody FixedObjPos => Pos[1];

        public Degree? TransitObjPosLon => TransitObjPos?.Lon;

        public Degree? TransitObjPosLat => TransitObjPos?.Lat;

        public Degree? TransitObjPosDecl => TransitObjPos?.CoLat;

        public string TransitObjPosHouse => TransitObjPos?.HouseStr;

        public Degree? FixedObjPosLon => FixedObjPos?.Lon;

        public Degree? FixedObjPosLat => FixedObjPos?.Lat;

        public Degree? FixedObjPosDecl => FixedObjPos?.CoLat;

        public string FixedObjPosHouse => FixedObjPos?.HouseStr;

        public string AspectSymbol => AI?.Symbol;

        public string AspValueStr
        {
            get
            {
                // These kinds return a fixed arrow label before AI is checked, so they show even
                // when no aspect is attached.
                switch (Kind)
                {
                    case EventKind.ShadowBegin: return "→ BS";
                    case EventKind.ShadowEnd: return "→ ES";
                    case EventKind.Ingress: return "→";
                    // A latitude ingress shows the fixed object's base latitude in the "ddN"
                    // format of its type.
                    case EventKind.IngressLat: return string.Format("→ {0:ddN}", Pos[1]?.LatBase);
                    case EventKind.StationR: return "→ R";
                    case EventKind.StationD: return "→ D";
                }

                if (AI == null)
                    return string.Empty;

                if (!AI.IsAspect)
                    return string.Empty;
                // Latitude and declination aspects show the transiting object's own Lat or CoLat
                // with an L or D suffix instead of the aspect value.
                if (AI.Kind == AspKind.Latitude)
                    return string.Format("{0:ddNmm} L", Pos[0]?.Lat);
                if (AI.Kind == AspKind.Declination)
                    return string.Format("{0:ddNmm} D", Pos[0]?.CoLat);
                // Longitude aspects that are not antiscia show the plain angle with up to four
                // significant digits, e.g. 120 gives "120°".
                if (AI.Kind == AspKind.Longitude && !AI.Antis)
                    return string.Format("{0:G4}°", AI.Value);

                // Antiscia longitude aspects and any other aspect kind fall back to the aspect's
                // own value string.
                return AI.ValueStr;
            }
        }

        public string Category
        {
            get
            {
                // Cycle events from the second constructor have no AI, so they get no category.
                if (AI == null)
                    return null;

                // Non-aspect kinds use the EventKind description, longitude aspects use DexterStr,
                // and other aspect kinds use the AspKind description.
                if (Kind != EventKind.Aspect)
                    return EnumItem<EventKind>.GetEnumDescription(Kind);

                if (AI.Kind == AspKind.Longitude)
                    return AI.DexterStr;

                return EnumItem<AspKind>.GetEnumDescription(AI.Kind);
            }
        }

        public string AspectName => AI?.Name;

        public string AspectApplying => AI?.ApplyingStr;

        /// <summary>
        /// An orb is given only when AI reports a real aspect; otherwise the value is null.
        /// </summary>
        public Degree? AspectOrbis => AI?.IsAspect == true ? (Degree?)new Degree(AI.OrbReal, true) : null;

        public bool AspectMajor => AI?.Major ?? false;

        public bool AspectExact => AI?.Exact ?? false;

        public Degree? AspectOrbisMax => AI?.orb == null ? null : (Degree?)(Degree)AI.orb;

        public double? AspectDaysToExact => AI?.DaysToExact;

        public Degree? AspectArc => AI?.Arc == null ? null : (Degree?)(Degree)AI.Arc;

        /// <summary>
        /// With no AI the description of AspType.Other is returned, so this is never based on a
        /// null type.
        /// </summary>
        public string AspectType => EnumItem<AspType>.GetEnumDescription(AI?.Type ?? AspType.Other);

        /// <summary>
        /// Joins the symbol with the exact and prop glyphs into one string, and gives null when
        /// there is no exact aspect.
        /// </summary>
        public string Aspect0Symbol => AI0 == null ? null : AI0.Symbol + AI0.ExactGlyph + AI0.PropGlyph;

        public string Asp0ValueStr => AI0?.ValueStr;

        public string Aspect0Orbis => AI0 == null || !AI0.IsAspect ? null : new Degree(AI0.OrbReal).ToString("dm", null);

        /// <summary>
        /// An empty layer slot (Body.None) gives an empty string rather than a body name.
        /// </summary>
        public string Layer1Glyph => Layer[0] == Body.None ? "" : Str.BodyName(Layer[0], glyph: true);

        public string Layer1Name => Layer[0] == Body.None ? "" : Str.BodyName(Layer[0]);

        public string Layer2Glyph => Layer[1] == Body.None ? "" : Str.BodyName(Layer[1], glyph: true);

        public string Layer2Name => Layer[1] == Body.None ? "" : Str.BodyName(Layer[1]);

        /// <summary>
        /// MJD values are in days, so Dt 60000.0 and EndDt 60029.5 give a duration of 29.5.
        /// </summary>
        public double Duration => EndDt.MJD - Dt.MJD;

        /// <summary>
        /// The fixed object's name is added only for Aspect and Other kinds. For a station, TrimEnd
        /// strips the trailing spaces, so the result reads like "Mars → R".
        /// </summary>
        public string Description => string.Format("{0} {1} {2}", TransitObjName, AspValueStr, Kind != EventKind.Aspect && Kind != EventKind.Other ? "" : FixedObjName).TrimEnd();

        public string Label => string.Format("{0} {1} {2}", TransitObjGlyph, AspValueStr, Kind != EventKind.Aspect && Kind != EventKind.Other ? "" : FixedObjGlyph).TrimEnd();

        public AstroEvent()
        {
        }

        /// <summary>
        /// Each position gets its own eps value, and id is passed on only when the second body is a
        /// star.
        /// </summary>
        public AstroEvent(EDateTime dt, Body pl1, Position pos1, Body pl2, Position pos2, double eps1, double eps2, AspectInfo ai, EventKind kind = EventKind.Aspect, string id = "")
        {
            Dt = dt;

            Pos[0] = new PositionOfBody(pl1, pos1, eps1);
            if (BodyGroup.IsStar(pl2))
                Pos[1] = new PositionOfBody(pl2, pos2, eps2, null, id);
            else
                Pos[1] = new PositionOfBody(pl2, pos2, eps2);

            AI = ai;
            Kind = kind;
        }

        /// <summary>
        /// Both positions share one eps value. Kind is Other and AI is null, so AspValueStr is
        /// empty and Category is null for these events.
        /// </summary>
        public AstroEvent(EDateTime startDt, Body pl1, Position pos1, Body pl2, Position pos2,
            double eps, EDateTime refDt, Body layer1 = Body.None, Body layer2 = Body.None)
        {
            Dt = startDt;
            Pos[0] = new PositionOfBody(pl1, pos1, eps);
            Pos[1] = new PositionOfBody(pl2, pos2, eps);
            AI = null;
            Kind = EventKind.Other;
            RefDt = refDt;
            Layer[0] = layer1;
            Layer[1] = layer2;
        }
    }
}
