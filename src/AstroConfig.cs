/*
 * Holds the application's chart, ruler, aspect, wheel-layout, calendar and period settings,
 * serialized as XML under the root "Config". Plain public properties are written as elements.
 * Members marked XmlIgnore are computed views over stored data, for example bit flags over
 * CalendarOptions or radio-style booleans over an enum. The ruler tables themselves are stored
 * only by name and are loaded afterwards by LoadRulers. Ring widths live in private fields whose
 * public setters shift the house and axis offsets through MoveHouses. Many defaults come from
 * application settings, and the constructor fills SpeedDef and EnabledBodies.
 */
#region --- Заголовки ---

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

#endregion

namespace Garvevia
{
    [Serializable]
    [XmlRoot("Config")]
    public partial class AstroConfig
	{
		#region Public fields
		#region General Data

		/// <summary>
		/// Задает систему координат графика.
		/// </summary>
		public SysCoord SysCoor { get; set; }
		
		/// <summary>
		/// Задает тип представления графика.
		/// </summary>
		public WheelType Wheel { get; set; }

		/// <summary>
		/// Serialized as an attribute of the root. Because the initializer sets VERSION, a file
		/// without this attribute is treated as current and skips every migration.
		/// </summary>
		[XmlAttribute]
		public int version { get; set; } = VERSION;

		/// <summary>
		/// Stored under the element name "Zod"; the default is the name of the Tropical member.
		/// </summary>
		[XmlElement("Zod")]
		public string ZodID { get; set; } = ZodType.Tropical.ToString();

		public WheelOrient Orientation { get; set; } = WheelOrient.Asc1;

		/// <summary>
		/// Computed and read-only, so it is not serialized. When ExternalWheelChart is 1, Asc1 and
		/// Asc2 swap, so Orientation Asc1 reads as Asc2; any other orientation or chart value
		/// passes through.
		/// </summary>
		public WheelOrient OrientationRel
		{ get
			{ WheelOrient o = Orientation;
				if( ExternalWheelChart == 1 )
					switch( o )
					{	case WheelOrient.Asc1 : return WheelOrient.Asc2;
						case WheelOrient.Asc2 : return WheelOrient.Asc1;
						default : return o;
					}
				else
					return o;
			}
		}

		/// <summary>
		/// Смещение колеса графика.
		/// </summary>
		public int OrientDegree { get; set; }

		/// <summary>
		/// Форма кружка в центре графика
		/// </summary>
		public CntCircleDraw CircleInCenter { get; set; }

		/// <summary>
		/// Радиус кружка в центре
		/// </summary>
		public int WheelCircleInCenterRadius { get; set; } = 35;

		public bool MarkTrueNode { get; set; }

		public bool LightSpeedCorr { get; set; }

		public bool LatitudeCorr { get; set; }

		public bool PrecessionDir { get; set; }

		public bool SiderealReturns { get; set; }

		public bool TropicalSignHouse { get; set; }

		public bool TopocentricPositions { get; set; }

		public bool ParallaxCorr { get; set; } = true;

		public bool RefractionCorr { get; set; } = true;

		/// <summary>
		/// Высота над уровнем моря для топо-графиков.
		/// </summary>
		public int Altitude { get; set; }

		/// <summary>
		/// Only the value 1 changes OrientationRel; other values leave the orientation as set.
		/// </summary>
		public byte ExternalWheelChart { get; set; }

		/// <summary>
		/// Ruler1, Ruler2, Exaltation and Ruler2Retrograde are read only by LoadFromFile, which
		/// turns them into the rulers file and then sets them to null.
		/// </summary>
		public Body[] Ruler1 { get; set; }

		public Body[] Ruler2 { get; set; }

		public Body[] Exaltation { get; set; }

		public string Ruler2Retrograde { get; set; }

		#endregion
		#region A. Signs
		#region A1. Rulers
		
		/// <summary>
		/// Created with the name from settings; LoadFromFile may replace this object with one built
		/// from the old ruler fields.
		/// </summary>
		private RulersSgn _rulers = new RulersSgn( Properties.Settings.Default.RulersName );
		
		/// <summary>
		/// Рулеры.
		/// </summary>
		public RulersSgn Rulers { get { return _rulers; } }
		/// <summary>
		/// The rulers object has no setter and is not serialized; only this name goes to XML. On
		/// load the setter renames the existing object, and LoadRulers then reads the table for
		/// that name.
		/// </summary>
		public string SignRulersName {
			get { return _rulers?.Name; }
			set { _rulers.Name = value; }
		}
		private RulersDgr _rulersDegrees = new RulersDgr( Properties.Settings.Default.RulersDgrName );
		
		/// <summary>
		/// Рулеры градусов.
		/// </summary>
		public RulersDgr RulersDegrees { get { return _rulersDegrees; } }
		public string DegreeRulersName {
			get { return _rulersDegrees?.Name; }
			set { _rulersDegrees.Name = value; }
		}
		
		private RulersDec _rulersFaces = new RulersDec( Properties.Settings.Default.RulersDecName );
		
		/// <summary>
		/// Рулеры декад.
		/// </summary>
		public RulersDec RulersFaces { get { return _rulersFaces; } }
		public string FaceRulersName {
			get { return _rulersFaces?.Name; }
			set { _rulersFaces.Name = value; }
		}
		
		private RulersTrr _rulersTriplicity = new RulersTrr( Properties.Settings.Default.RulersTrrName );
		
		/// <summary>
		/// Рулеры триплиций.
		/// </summary>
		public RulersTrr RulersTriplicity { get { return _rulersTriplicity; } }
		public string TriplicityRulersName {
			get { return _rulersTriplicity?.Name; }
			set { _rulersTriplicity.Name = value; }
		}
		
		private RulersTer _rulersTerm = new RulersTer( Properties.Settings.Default.RulersTermName );
		
		/// <summary>
		/// Рулеры термов.
		/// </summary>
		public RulersTer RulersTerm { get { return _rulersTerm; } }
		public string TermRulersName {
			get { return _rulersTerm?.Name; }
			set { _rulersTerm.Name = value; }
		}
		
		private RulersHou _hNatural = new RulersHou( );
		
		/// <summary>
		/// Рулеры натуральных домов.
		/// </summary>
		public RulersHou HNaturalSign { get { return _hNatural; } }
		public string HNaturalSignName {
			get { return _hNatural?.Name; }
			set { _hNatural.Name = value; }
		}
		/// <summary>
		/// Stored in a backing field with true as the default, unlike the auto-properties around
		/// it; it is serialized like them.
		/// </summary>
		private bool _hNUseSignRulers = true;
		public bool HNUseSignRulers { get { return _hNUseSignRulers; } set { _hNUseSignRulers = value; } }
		#endregion
		#endregion
		#region B. Objects
		#region Objects in Houses
		public bool HObjRulers { get; set; } = true;
		
		public bool HObjCoRulers { get; set; } = true;
		
		public bool HObjContent { get; set; } = true;
		
		/// <summary>
		/// Percentages, so the default split gives the sign and house co-rulers 50 each.
		/// </summary>
		public double HCoRulerPartSign { get; set; } = 50; // %
		
		public double HCoRulerPartHouse { get; set; } = 50; // %
		
		public bool HObjNatural { get; set; }
		
		public bool HObjLocal { get; set; }
		
		public bool HObjPrognostic { get; set; }
		
		/// <summary>
		/// Serialized text form of ObjectsInHouse. The setter parses into the existing ObjSet, so
		/// that object must exist before deserialization reaches this element, which the
		/// initializer ensures.
		/// </summary>
		[XmlElement( "ObjectsInHouse" )]
		public string ObjectsInHouseStr { get { return ObjectsInHouse.ToString(); } set { ObjectsInHouse.Parse( value ); } }
		
		[XmlIgnore]
		public ObjSet ObjectsInHouse { get; set; } = new ObjSet( BodyGroup.Planets );
		#endregion
		#region Doryphory
		/// <summary>
		/// Same pattern as ObjectsInHouseStr: the string round-trips through ToString and Parse on
		/// the ignored DoryphoryObjects set.
		/// </summary>
		[XmlElement( "DoryphoryObjects" )]
		public string DoryphoryObjectsStr {
			get { return DoryphoryObjects.ToString(); }
			set { DoryphoryObjects.Parse( value ); }
		}
		
		[XmlIgnore]
		public ObjSet DoryphoryObjects { get; set; }
				= new ObjSet( BodyGroup.Planets );
		
		/// <summary>
		/// GetObjSetName reads this flag for the first chart and UseObjSet2Exceptions for the
		/// second.
		/// </summary>
		public bool UseObjSetExceptions { get; set; }
		
		public bool UseObjSet2Exceptions { get; set; }
		#endregion
		#region Conditions & Priorities
		
		/// <summary>
		/// Apply conditions for aspects.
		/// True: apply. False: ignore. Default: false.
		/// </summary>
		public bool ConditionalFilter { get; set; }
		#endregion
		#endregion
		#region D. Aspects
		
		/// <summary>
		/// Set assigned to Row objects.
		/// </summary>
		[XmlIgnore]
		public string AspectTableSetRows {
			// Index 0 of AspectTableSet holds the row set and index 1 the column set; only the
			// array is serialized.
			get { return AspectTableSet[0]; }
			set { AspectTableSet[0] = value; }
		}
		
		/// <summary>
		/// Set assigned to Column objects.
		/// </summary>
		[XmlIgnore]
		public string AspectTableSetColumns {
			get { return AspectTableSet[1]; }
			set { AspectTableSet[1] = value; }
		}
		
		public bool MultipleATables { get; set; }

		/// <summary>
		/// Two entries, one per aspect table; the same holds for UseAspExact.
		/// </summary>
		public bool[] UseAspMajor { get; set; } = new bool[] { true, true };
		
		public bool[] UseAspExact { get; set; } = new bool[] { true, true };
		
		/// <summary>
		/// Serialized text form of EnabledBodies, which is ignored by XML. The getter joins names
		/// with commas. The setter splits on commas or semicolons, drops empty pieces and collapses
		/// duplicates, so "Sun;Moon,,Sun" gives the set {Sun, Moon}.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string BodySet {
			get {
				var sb = new System.Text.StringBuilder();
				foreach( var value in EnabledBodies ) {
					if( sb.Length > 0 ) sb.Append( "," );
					sb.Append( value );
				}
				return sb.ToString();
			}
			set {
				// Assigns a new set rather than editing the old one, so any code still holding the
				// previous EnabledBodies instance no longer sees changes.
				EnabledBodies = new HashSet<string>(
					value.Split( new char[]{ ',', ';' }, StringSplitOptions.RemoveEmptyEntries ) );
			}
		}
		
		/// <summary>
		/// Типы аспектов.
		/// </summary>
		public SerializableDictionary<AspType, bool> UseAspects { get; set; }
				= new SerializableDictionary<AspType, bool>( true ) {
					{AspType.Novile, false}
				};

		/// <summary>
		/// Methods to draw aspects.
		/// </summary>
		public AspDrawMethod DrawAspMethod { get; set; } = AspDrawMethod.InternalWheel;
		
		/// <summary>
		/// WheelDrawAspectSymbols
		/// true - Символы аспектов
		/// </summary>
		public bool WheelDrawAspectSymbols { get; set; } = true;
		
		/// <summary>
		/// WheelDrawExactAspectSymbols
		/// true - Символы экзаактов
		/// </summary>
		public bool WheelDrawExactAspectSymbols { get; set; } = true;
		
		public bool WheelHighlightExactAspects { get; set; }
		#region Внутреннее колесо с аспектами
		/// <summary>
		/// Kept in the range 0 to 5 by the property below.
		/// </summary>
		int exactAspectsWidthDelta = 5;
		public int WheelExactAspectsWidthDelta {
			get { return exactAspectsWidthDelta; }
			set {
				// Any value outside 0 to 5, whether negative or too large, resets to 5 rather than
				// being clamped: -1 gives 5, 7 gives 5, 3 stays 3.
				if( value < 0 ) exactAspectsWidthDelta = 5;
				else if( value <= 5 ) { exactAspectsWidthDelta = value; }
				else exactAspectsWidthDelta = 5;
			}
		}
		#endregion
		#endregion
		#region E. Visual
		#region Colors and Fonts
		
		/// <summary>
		/// Defaults for this and several properties below are read from application settings each
		/// time an instance is created.
		/// </summary>
		public bool WheelUseColors { get; set; } = Properties.Settings.Default.WheelUseColors;
		
		/// <summary>
		/// WheelUseColorsStars
		/// </summary>
		public bool WheelUseColorsStars { get; set; } = Properties.Settings.Default.WheelUseColorsStars;
		
		public bool ElementsInColor { get; set; } = true;
		
		public bool WheelObjMarkColorEqual { get; set; }
		
		/// <summary>
		/// WheelFontSizeDelta
		/// Change to Default font size
		/// </summary>
		public float WheelFontSizeDelta { get; set; }
		
		/// <summary>
		/// WheelFontSizeDeltaHouseLabels
		/// Change to Default font size
		/// </summary>
		public float WheelFontSizeDeltaHouseLabels { get; set; }
		
		/// <summary>
		/// WheelFontSizeDeltaSignLabels
		/// Change to Default font size
		/// </summary>
		public float WheelFontSizeDeltaSignLabels { get; set; }
		
		/// <summary>
		/// WheelFontSizeDeltaStars
		/// Change to Default font size
		/// </summary>
		public float WheelFontSizeDeltaStars { get; set; }
		
		/// <summary>
		/// WheelFontSizeDeltaAspects
		/// Change to Default font size
		/// </summary>
		public float WheelFontSizeDeltaAspects { get; set; }
		#endregion
		#region Wheel sizes and offsets
		/// <summary>
		/// Private ring widths are not serialized themselves; the Wheel* properties below carry
		/// them and move the offsets when they change.
		/// </summary>
		int ZodiacOutOffset = 40;
		int ZodiacWidth = 30;
		int PlanetAreaWidthExt = 90;
		int PlanetAreaWidthInt = 100;

		/// <summary>
		/// The new value is stored first, and MoveHouses then uses it as the bound. Going from 40
		/// to 50 gives d = 10, which shifts offsets of 49 or more, such as 230 to 240. A negative
		/// value is stored without shifting anything.
		/// </summary>
		public int WheelZodiacOutOffset { get { return ZodiacOutOffset; } set {
			int d = 0;
			if( ZodiacOutOffset != value) {
				d = value - ZodiacOutOffset; ZodiacOutOffset = value;
				if( value >= 0 ) MoveHouses(ZodiacOutOffset, d); } } }
		/// <summary>
		/// Unlike WheelZodiacOutOffset, a negative value is ignored entirely. The bound is
		/// PaOutOffsetExt read before ZodiacWidth changes, so it is the old outer edge of the
		/// planet area.
		/// </summary>
		public int WheelZodiacWidth { get { return ZodiacWidth; } set {
			int d = 0;
			if( ZodiacWidth != value) {
				d = value - ZodiacWidth;
				if( value >= 0 ) { MoveHouses(PaOutOffsetExt, d); ZodiacWidth = value; } } } }
		/// <summary>
		/// The bound is the old PaInnOffsetExt, because PlanetAreaWidthExt is updated only after
		/// MoveHouses; a negative value is ignored.
		/// </summary>
		public int WheelPlanetAreaWidthExt { get { return PlanetAreaWidthExt; } set {
			int d = 0;
			if( PlanetAreaWidthExt != value) {
				d = value - PlanetAreaWidthExt;
				if( value >= 0 ) { MoveHouses(PaInnOffsetExt, d); PlanetAreaWidthExt = value; } } } }
		/// <summary>
		/// Same order as the external width: the shift uses the old PaInnOffsetInt, then the field
		/// is updated; a negative value is ignored.
		/// </summary>
		public int WheelPlanetAreaWidthInt { get { return PlanetAreaWidthInt; } set {
			int d = 0;
			if( PlanetAreaWidthInt != value && value >= 0 ) {
				d = value - PlanetAreaWidthInt; MoveHouses(PaInnOffsetInt, d); PlanetAreaWidthInt = value; } } }
				
		public int WheelObjHatchWidthExt { get; set; } = 5;
		public int WheelObjHatchInnerLengthExt { get; set; }
		public int WheelObjHatchInnerWidthExt { get; set; }
		public int WheelObjHatchWidthInt { get; set; } = 5;
		public int WheelObjHatchInnerLengthInt { get; set; }
		public int WheelObjHatchInnerWidthInt { get; set; }
		/// <summary>
		/// The derived boundaries chain together. With defaults, PaOutOffsetExt = 40 + 30 = 70,
		/// PaInnOffsetExt = 70 + 90 = 160 and PaInnOffsetInt = 160 + 100 = 260. They are read-only,
		/// so they are not serialized.
		/// </summary>
		public int PaOutOffsetExt { get { return WheelZodiacOutOffset + WheelZodiacWidth; } }
		/// <summary>
		/// These offsets are declared after the width properties, so a serializer that sets members
		/// in declaration order overwrites any shift the width setters made while loading.
		/// </summary>
		public int WheelAxesOutOffsetExt { get; set; }
		public int WheelAxesInnOffsetExt { get; set; } = 40;
		public int WheelAxesOutOffsetInt { get; set; } = 230;
		public int WheelAxesInnOffsetInt { get; set; } = 260;
		public int WheelHouseLabelsOutOffsetExt { get; set; } = 10;
		public int WheelHousesOutOffsetExt { get; set; } = 20;
		public int WheelHousesInnOffsetExt { get; set; } = 40;
		public int PaInnOffsetExt { get { return PaOutOffsetExt + WheelPlanetAreaWidthExt; } }
		public int WheelHouseLabelsOutOffsetInt { get; set; } = 240;
		public int WheelHousesOutOffsetInt { get; set; } = 240;
		public int WheelHousesInnOffsetInt { get; set; } = 260;
		public int PaInnOffsetInt { get { return PaInnOffsetExt + WheelPlanetAreaWidthInt; } }

		public int WheelObjDeltaExt { get; set; }
		public int WheelObjDeltaInt { get; set; }
		public int WheelStarsDeltaExt { get; set; }
		public int WheelStarsDeltaInt { get; set; }
		/// <summary>
		/// Contains Cusp, so MoveHouses leaves both cusp label offsets alone.
		/// </summary>
		public int WheelHouseLabelsCuspOffsetExt { get; set; } = 4;
		public int WheelHouseLabelsCuspOffsetInt { get; set; } = 5;
		public bool WheelHCrossZodiac { get; set; }
		public bool WheelDrawHouseLabelsExt { get; set; } = true;
		public bool WheelDrawHouseLabelsInt { get; set; } = true;
		public bool WheelZodiacInside { get; set; }
		public bool WheelHideOuterCircle { get; set; }
		public int FontDeltaInfo { get; set; }
		public int FontDeltaCoor { get; set; }
		#endregion
		#region Display other data
		public bool WheelShowDegreeForObjects { get; set; }
		public bool WheelShowDegreeForAxes { get; set; }
		public bool WheelShowDegreeForHouses { get; set; }
		public bool WheelShowMinForObjects { get; set; }
		public bool WheelShowMinForAxes { get; set; }
		public bool WheelShowMinForHouses { get; set; }
		
		public bool WheelDrawDegreeScaleExt { get; set; }
		public bool WheelDrawDegreeScaleInt { get; set; }
		public bool WheelDrawDegreeScaleZodExt { get; set; }
		public bool WheelDrawDegreeScaleZodInt { get; set; }
		public bool WheelAlternateViewOfScaleExt { get; set; }
		public bool WheelAlternateViewOfScaleInt { get; set; }
		/// <summary>
		/// LoadFromFile sets this to false for files older than version 11.
		/// </summary>
		public bool WheelHouseDrawPA { get; set; } = Properties.Settings.Default.WheelHouseDrawPA;

		public SingleChartZodScale WheelZodDegreeScaleSingleChart { get; set; }
		#endregion
		#region Coordinates
		public CoLatToShow CoordinatesCoLatToShow { get; set; }
		public bool CoordinatesCoLatUseFilter { get; set; }
		public bool CoordinatesShowSeconds { get; set; }
		public bool CoodrinatesShowHouses { get; set; } = Properties.Settings.Default.CoodrinatesShowHouses;
		public bool CoodrinatesShowHouse2 { get; set; } = Properties.Settings.Default.CoodrinatesShowHouse2;
		public bool CoodrinatesShowCoLat { get; set; } = Properties.Settings.Default.CoodrinatesShowCoLat;
		/// <summary>
		/// Three slots, each starting at the enum's default value.
		/// </summary>
		public CoorOrder[] CoordinatesOrder { get; set; } = new CoorOrder[3];
		#endregion
		#region Capitals
		/// <summary>
		/// WheelAxesHighlight
		/// Оси - ASC, MC, DSC, IC выделяются более витиеватым шрифтом
		/// </summary>
		public bool WheelAxesHighlight { get; set; } = Properties.Settings.Default.WheelAxesHighlight;
		public bool WheelAscCapExt { get; set; }
		public bool WheelAscCapInt { get; set; }
		public bool WheelAscCapFilled { get; set; } = true;
		public bool WheelMCCapExt { get; set; }
		public bool WheelMCCapInt { get; set; }
		public bool WheelMCCapFilled { get; set; }
		public bool WheelDscCapExt { get; set; }
		public bool WheelDscCapInt { get; set; }
		public bool WheelICCapExt { get; set; }
		public bool WheelICCapInt { get; set; }
		#endregion
		#region Calendar
		/// <summary>
		/// The only serialized form of the calendar switches; each Show* property below reads or
		/// toggles one bit of it.
		/// </summary>
		public AstroCycles.DisplayFlags CalendarOptions { get; set; }
		[XmlIgnore]
		public bool ShowYearRuler {
			get { return CalendarOptions.HasFlag(AstroCycles.DisplayFlags.Year);}
			// Setting true ORs the bit in and setting false masks it out, leaving the other flags
			// untouched.
			set { CalendarOptions = (value ? CalendarOptions | AstroCycles.DisplayFlags.Year :
			                              CalendarOptions & ~AstroCycles.DisplayFlags.Year);} }
		[XmlIgnore]
		public bool ShowSolarDM {
			get { return CalendarOptions.HasFlag(AstroCycles.DisplayFlags.SolarDayMonth);}
			set { CalendarOptions = (value ? CalendarOptions | AstroCycles.DisplayFlags.SolarDayMonth :
			                              CalendarOptions & ~AstroCycles.DisplayFlags.SolarDayMonth);} }
		[XmlIgnore]
		public bool ShowLunarDay {
			get { return CalendarOptions.HasFlag(AstroCycles.DisplayFlags.LunarDayPhase);}
			set { CalendarOptions = (value ? CalendarOptions | AstroCycles.DisplayFlags.LunarDayPhase :
			                              CalendarOptions & ~AstroCycles.DisplayFlags.LunarDayPhase);} }
		[XmlIgnore]
		public bool ShowPlanetaryHour {
			get { return CalendarOptions.HasFlag(AstroCycles.DisplayFlags.PlanetaryHour);}
			set { CalendarOptions = (value ? CalendarOptions | AstroCycles.DisplayFlags.PlanetaryHour :
			                              CalendarOptions & ~AstroCycles.DisplayFlags.PlanetaryHour);} }
		[XmlIgnore]
		public bool ShowTattva {
			get { return CalendarOptions.HasFlag(AstroCycles.DisplayFlags.Tattva);}
			set { CalendarOptions = (value ? CalendarOptions | AstroCycles.DisplayFlags.Tattva :
			                              CalendarOptions & ~AstroCycles.DisplayFlags.Tattva);} }
		#endregion
		#endregion
		#region Calculations
		#region Periods

		public bool MFMaternusPeriods { get; set; }
		/// <summary>
		/// Inverse view of MFMaternusPeriods; setting either one updates the same stored flag.
		/// </summary>
		[XmlIgnore]
		public bool MFVolginPeriods { get { return ! MFMaternusPeriods; } set { MFMaternusPeriods = ! value; } }
		
		/// <summary>
		/// The enum is stored; the three bool views act like radio buttons.
		/// </summary>
		public PPSequence MFSequence { get; set; }
		[XmlIgnore]
		public bool MFSequenceNatal { get { return MFSequence == PPSequence.Natal; }
			// Only a true value changes MFSequence; setting false is ignored, so the value is
			// changed by setting another option to true.
			set { if( value ) MFSequence = PPSequence.Natal; } }
		[XmlIgnore]
		public bool MFSequenceCurrentChart { get { return MFSequence == PPSequence.CurrentChart; }
			set { if( value) MFSequence = PPSequence.CurrentChart; } }
		[XmlIgnore]
		public bool MFSequenceChaldean { get { return MFSequence == PPSequence.Chaldean; }
			set { if( value ) MFSequence = PPSequence.Chaldean; } }

		public bool MFRefProfect { get; set; }
		[XmlIgnore]
		public bool MFRefChart { get { return ! MFRefProfect; } set { MFRefProfect = ! value; } }
		
		/// <summary>
		/// Same radio-style pattern as MFSequence, over the Custom, Calendar and Tropical values.
		/// </summary>
		public PPFirdarYear FirdarYearType { get; set; }
		[XmlIgnore]
		public bool FirdarCustomYear {
			get { return FirdarYearType == PPFirdarYear.Custom; }
			set { if( value) FirdarYearType = PPFirdarYear.Custom; } }
		[XmlIgnore]
		public bool FirdarCalendarYear {
			get { return FirdarYearType == PPFirdarYear.Calendar; }
			set { if( value) FirdarYearType = PPFirdarYear.Calendar; } }
		[XmlIgnore]
		public bool FirdarTropicalYear {
			get { return FirdarYearType == PPFirdarYear.Tropical; }
			set { if( value ) FirdarYearType = PPFirdarYear.Tropical; } }
		
		public bool FirdarChaldeanNodesByZoller { get; set; }
		
		public bool DecenniaCustomYear { get; set; }
		[XmlIgnore]
		public bool DecenniaIdealYear { get { return ! DecenniaCustomYear; } set { DecenniaCustomYear = ! value; } }
		
		public PPAphesisLB AphesisLB { get; set; }
		[XmlIgnore]
		public bool AphesisLBOpposition { get { return AphesisLB == PPAphesisLB.Opposition; }
			set { if( value ) AphesisLB = PPAphesisLB.Opposition; } }
		[XmlIgnore]
		public bool AphesisLBTrine { get { return AphesisLB == PPAphesisLB.Trine; }
			set { if( value ) AphesisLB = PPAphesisLB.Trine; } }
		[XmlIgnore]
		public bool AphesisLBNone { get { return AphesisLB == PPAphesisLB.None; }
			set { if( value ) AphesisLB = PPAphesisLB.None; } }
		
		public bool AphesisCustomYear { get; set; }
		[XmlIgnore]
		public bool AphesisIdealYear { get { return ! AphesisCustomYear; } set { AphesisCustomYear = ! value; } }
		
		/// <summary>
		/// Start and end longitudes in degrees, 195 to 225 by default.
		/// </summary>
		public double ViaCombustaStart { get; set; } = 195.0;
		
		public double ViaCombustaEnd { get; set; } = 225.0;

		public double SunEventsInBeams { get; set; } = 17.0;

		public double SunEventsCombust { get; set; } = 8.5;
		
		/// <summary>
		/// This value is used together with SunEventsInBeams and SunEventsCombust, whose defaults
		/// are 17 and 8.5.
		/// </summary>
		public double SunEventsCazimi { get; set; } = 0.00472;
		#endregion
		#region Pincel planets
		/// <summary>
		/// BodyRef, Virtual and ToEphemBodies translate the generic Arta, node and BlackMoon bodies
		/// to these three settings and back.
		/// </summary>
		public Body Arta { get; set; } = Body.MeanArta;
		
		public Body LunarNode { get; set; } = Body.TrueNode;
		
		public Body BlackMoon { get; set; } = Body.MeanLilith;
		
		/// <summary>
		/// LoadFromFile reads this for files older than version 13 to choose between
		/// "Proserpina#mean" and "Proserpina" in EnabledBodies.
		/// </summary>
		public bool MeanProserpina { get; set; } = true;
		
		public bool MarkTrueLilith { get; set; } = true;
		#endregion
		#region Attributes
		public bool Clockwise { get; set; } = Garvevia.Properties.Settings.Default.ClockwiseDefault;
		
		public NodesNameStyle NodesName { get; set; }
		
		public AyanamsaFormat AyanamsaDisplayStyle { get; set; }
		#endregion
		#endregion
		#region Display
		/// <summary>
		/// Активные тела групп.
		/// </summary>
		[XmlIgnore]
		public HashSet<string> EnabledBodies = new HashSet<string>(
			Properties.Settings.Default.CustomBodies.Split( new char[]{ ',', ';' },
			                                                System.StringSplitOptions.RemoveEmptyEntries ) );
		
		public string WcsName { get; set; } = Garvevia.Properties.Settings.Default.WcsName;
		
		/// <summary>
		/// Filled by the constructor with SpeedDefDefault and replaced by deserialized data when a
		/// file provides it.
		/// </summary>
		public SerializableDictionary<Body, PlanetSpeedDef> SpeedDef { get; set; }

		/// <summary>
		/// Признак SAname.
		/// </summary>
		public string SAname { get; set; } = Garvevia.Properties.Settings.Default.SingleChartSAName;
		
		/// <summary>
		/// Признак SAname для двойных графиков.
		/// </summary>
		public string SA2name { get; set; } = Garvevia.Properties.Settings.Default.DoubleChartSAName;
		
		/// <summary>
		/// Использовать исключения из стратегий анализа?
		/// </summary>
		public bool UseSAExceptions { get; set; } = true;
		
		/// <summary>
		/// Исключения для определения имени стратегии анализов по типам графиков.
		/// </summary>
		public SAExc SAExceptions { get; set; } = new SAExc { { new ChartTypePair(ChartType.Natal, ChartType.Natal), "Synastry" } };
		
		/// <summary>
		/// Both object-set names default to the same setting; GetObjSetName picks one of them based
		/// on isFirst.
		/// </summary>
		public string ObjSetName { get; set; } = Garvevia.Properties.Settings.Default.ObjSetName;
		
		public string ObjSet2Name { get; set; } = Garvevia.Properties.Settings.Default.ObjSetName;
		
		/// <summary>
		/// Starts empty, so GetObjSetName returns the base name unless an entry or a Default
		/// applies.
		/// </summary>
		public ObjSetExc ObjSetExceptions { get; set; } = new ObjSetExc();
		
		/// <summary>
		/// Имя фильтрующего сета для аспектных точек.
		/// </summary>
		public string APointsName { get; set; } = Garvevia.Properties.Settings.Default.APointsName;
		
		/// <summary>
		/// Two entries, rows then columns, as read by AspectTableSetRows and AspectTableSetColumns.
		/// </summary>
		public string[] AspectTableSet { get; set; } = { "Planets and axes", "Planets and axes" };
		
		public string[] AspectTablePrintSet { get; set; } = { "Planets and axes", "Planets and axes" };
		
		/// <summary>
		/// AspectTableFlags
		/// </summary>
		public ui.AspectGridViewFlags AspectTableFlags {
			get;
			set;
		} = ui.AspectGridViewFlags.UseRtf
		  | ui.AspectGridViewFlags.ArcsIfNoAspect
		  | ui.AspectGridViewFlags.ArcsForAspects
		  | ui.AspectGridViewFlags.MarkExactAspects;
		
		/// <summary>
		/// Data on names of aliases of branches. If empty, they will be determined from the chart.
		/// Also, data for LbiSorter to select selbranches. For details, see LbiSelectionTable .
		/// </summary>
		public string CalendarLbiAlias { get; set; } = Properties.Settings.Default.CalendarAlias.ToLower();
		
		/// <summary>
		/// Data on names of aliases of branches. If empty, they will be determined from the chart.
		/// Also, data for LbiSorter to select selbranches. For details, see LbiSelectionTable .
		/// </summary>
		public string DegreesLbiAlias { get; set; } = Properties.Settings.Default.DegreesAlias.ToLower();
		
		/// <summary>
		/// Data on names of aliases of branches. If empty, they will be determined from the chart.
		/// Also, data for LbiSorter to select selbranches. For details, see LbiSelectionTable .
		/// </summary>
		public string SingleChartLbiAlias { get; set; } = Properties.Settings.Default.SingleChartAlias.ToLower();
		
		/// <summary>
		/// Data on names of aliases of branches. If empty, they will be determined from the chart.
		/// Also, data for LbiSorter to select selbranches. For details, see LbiSelectionTable .
		/// </summary>
		public string DoubleChartLbiAlias { get; set; } = Properties.Settings.Default.DoubleChartAlias.ToLower();
		
		/// <summary>
		/// Enables or disables automatic definition of chart type for LbiSorter.
		/// </summary>
		public bool UseLbiAutomation { get; set; } = true;
		
		/// <summary>
		/// An object that converts chart types to an alias of the branch in order to select it in a group of tabs when sorting through LbiSorter.
		/// Key template - "{Chart1}|{Chart2}". Suppose "Natal|Transit" for double charts or "Progression|" for single charts.
		/// </summary>
		public LbiSel LbiSelectionTable { get; set; } = new LbiSel {
			{"Natal|Natal", "synastry"},
			{"Transit|", "transit"},
			{"Revolution:Solar Return|", "solar"},
			{"Natal|Revolution:Solar Return", "solar"},
			{"Revolution:Lunar Return|", "lunar"},
			{"Natal|Revolution:Lunar Return", "lunar"},
			{"Any|Progressions", "progr"},
			{"Progressions|", "progr"},
		};
		#endregion
		#region Transient data
		/// <summary>
		/// Never 0 and never negative, because of the Harmonic setter.
		/// </summary>
		private double _harm = 1.0;
		
		/// <summary>
		/// Harmonicity coefficient, smoothing aspects to harmonic series
		/// </summary>
		public double Harmonic {
			get { return _harm; }
			set {
				// Zero would be unusable as a coefficient, so it becomes 1. Negative values are
				// stored as their magnitude, so -3 gives 3.
				if( value == 0.0d )
					_harm = 1.0d;
				else
					_harm = Math.Abs( value );
			}
		}
		
		/// <summary>
		/// Распространять гармонику на ось MC/ASC.
		/// </summary>
		public bool HarmonicForCusps { get; set; }
		
		/// <summary>
		/// Показывать знаки и угловые градусы домов изнутри
		/// </summary>
		public bool HousesDigChartExt { get; set; }
		/// <summary>
		/// Internal counterpart of HousesDigChartExt.
		/// </summary>
		public bool HousesDigChartInt { get; set; }
		
		/// <summary>
		/// Показывать знаки и угловые градусы домов снаружи.
		/// </summary>
		public bool HousesDigCoor { get; set; }
		#endregion
		#region Miscellaneous
		/// <summary>
		/// HouseSysPolar holds a separate house system from this default.
		/// </summary>
		public HS HouseSysDefault { get; set; } = HS.Placidus;
		public HS HouseSysPolar { get; set; } = HS.EqMC;
		/// <summary>
		/// The same default year length is used for firdar, decennia and aphesis periods.
		/// </summary>
		public double FirdarYear { get; set; } = 365.24219;
		public double DecenniaYear { get; set; } = 365.24219;
		public double AphesisYear { get; set; } = 365.24219;
		#endregion
		#endregion

		/// <summary>
		/// Runs before deserialization sets any members, so values from a file override these
		/// defaults.
		/// </summary>
		public AstroConfig( ) {
			// The initial dictionary holds only the nine bodies listed in SpeedDefDefault.
			SpeedDef = SpeedDefDefault();
			// Replaces the set built by the EnabledBodies field initializer with one parsed from
			// the same setting, so the two parses give the same contents.
			BodySet = Properties.Settings.Default.CustomBodies;
		}
	}
}
