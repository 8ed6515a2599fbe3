using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Garvevia
{
	#region Перечисления, в том числе вспомогательные

	#region  == Главная вкладка окна свойств


	/// <summary> Календарные стили  </summary>
	public enum EraType : byte
	{
		/// <summary>
		/// AD is the zero value, so an unset EraType reads as AD.
		/// </summary>
		AD,
		BC,
	}


	/// <summary> Запись XML-списка настроек орбов </summary>
	[XmlType(IncludeInSchema = false)]
	public enum AspectOrbsXMLName
	{
		Orbs,		// <Orbs Planet-Planet .../>
		Orbises		// <Orbises Planet-Planet .../>
	}

	#endregion

	#region == Вкладка координат


	/// <summary> Системы координат </summary> 
	public enum SysCoord : byte
	{
        Ecliptic,       // эклиптика
		Equatorial,     // экваториальная
		Houses,         // система домов карты
	}


	#endregion


	#region == Вкладка расчётов


	/// <summary> Доступные варианты расчёта домов/мидпойнтов. Используется также в настройках </summary> 
	public enum HS : byte
	{
		None,			        // Свой вариант
		Placidus,		        // Плацидус
		Koch,			        // Кох
		EqAsc,			        // равные от Асцендента
		EqMC,			        // равные от MC
        SignHouse,              // знаковые дома, начиная от градуса Асцендента
		Porphyry,		        // Порфирий
		Meridian,		        // меридианные
		Regiomontanus,	        // Регимонтан
		Campanus,		        // Кампанус
		Morinus,		        // Морин
		Topocentric,	        // Топоцентрическая система
        Alchabitius,            // Алхабитиус
		EarthWitte,		        // Земной Витте
		SunWitte,		        // Солнечный Витте
		MoonWitte,		        // Лунный Витте
		/// <summary>
		/// The Description text differs from the member name, so lookups by description use
		/// NodeWitte.
		/// </summary>
		[Description("NodeWitte")]
		Draconic,		        // Витте от узла
		Brahmagupta,
        Medical,
        EqSun,                  // равные от Солнца
        EqEastPoint,            // равные от Восточного пункта
        EqAntiVertex,           // равные от Антивертекса
        WaveSystem,
		Midpoints = 100,		// Домодержание составляют мидпойнты
	}


		
	/// <summary> Вариант составления домодержания из известных домов </summary> 
	public enum HousesComposing : byte
	{
		Midpoints,		//  мидпойнты середин домов
		[Description("Middle MC for Place")]
		MiddleMC,		//  вычисления цусп как центральных между известными куспидами
	}


	#endregion

	#region == Вкладка информации


	/// <summary>
	/// Combined values below are built with +, which equals | only while every bit is used once;
	/// adding a composite and one of its own members would carry into another bit.
	/// </summary>
	[Flags]
	public enum IntpFlags
	{
		GeneralDescription		= 0x0001,
		InSign					= 0x0002,
		SunAsc					= 0x0004,
		InHouse					= 0x0008,
		InHouse2				= 0x0010,
		RefInHouse				= 0x0020,
		Almutens				= 0x0040,
		Speed					= 0x0080,
		Doryphory				= 0x0100,	// копья и весы
		MoonPhase				= 0x0200,
		EvnMorn					= 0x0400,	// вечерняя и утренняя видимость в паре объектов
		Aspects					= 0x0800,	// аспекты
		AspectsReverse			= 0x1000,	// прямой и обратный аспекты
		AspectsComboRef			= 0x2000,	// общая информация текущей карты и текущий аспект ссылочной карты
		NoAsp					= 0x4000,
		Stars					= 0x8000,	// предел звезды
		Degree					= 0x10000,	// градус
		DegreeOfHouse			= 0x20000,	// градарии домов
		/// <summary>
		/// 0x0800 + 0x1000 + 0x2000 + 0x4000 = 0x7800.
		/// </summary>
		AllAspects				= Aspects + AspectsReverse + AspectsComboRef + NoAsp,
		/// <summary>
		/// 0x0010 + 0x0020 + 0x2000 = 0x2030.
		/// </summary>
		AllRef					= InHouse2 + RefInHouse + AspectsComboRef,
		AllDegree				= Degree + DegreeOfHouse,

		/// <summary>
		/// All eighteen bits from 0x0001 to 0x20000, 0x3FFFF.
		/// </summary>
		All				= GeneralDescription + InSign + SunAsc + InHouse + InHouse2 + RefInHouse + Almutens + Speed + Doryphory + MoonPhase + EvnMorn + AllAspects + Stars + Degree + DegreeOfHouse,

		/// <summary>
		/// All without Almutens: 0x3FFFF - 0x40 = 0x3FFBF.
		/// </summary>
		NoAlmutens		= GeneralDescription + InSign + SunAsc + InHouse + InHouse2 + RefInHouse + Speed + Doryphory + MoonPhase + EvnMorn	+ AllAspects + Stars + Degree + DegreeOfHouse,
	}



	public enum CoorOrder
	{
		Natural,	// order of objects
		Position,	// in zodaic
		HousePos,	// in houses (first in 1st house)
		House2Pos	// ref.chart on the circle of own chart
	}

	#endregion


	#region == Вкладка отображения таблиц


	/// <summary> Интервалы времени </summary>
	public enum DateInterval
	{
		Second,
		Minute,
		Hour,
		Day,
		Week,
		Month,
		[Description("Sidereal Month")]
		SiderealMonth,
		[Description("Synodic Month")]
		SynodicMonth,
		Year,
		[Description("Julian Year")]
		JulianYear,
		[Description("Tropical Year")]
		TropicalYear
	}



	/// <summary> Варианты событий </summary>
	public enum EventKind
	{
		Aspect,
		Ingress,
		[Description("Ingress coLat")]
		IngressLat,
		ShadowBegin,
		StationR,
		StationD,
		ShadowEnd,
		Other,
	}


	#endregion

	#region == Параметры Доли удачи и Жизни


	/// <summary> Варианты значений орба соединения или противостояния аспектов для частей </summary> 
	public enum PPAphesisLB
	{
        [Description("A180")]
        Opposition,
        [Description("A120")]
        Trine,
		None
	}



	/// <summary> На какие планеты возвращать изменённые значения частей.
	/// ОСТОРОЖНЕЕ с изменением очерёдности элементов перечисления!!! </summary> 
	public enum PPSequence
	{
		Chaldean,
		CurrentChart,
		Natal
	}
	#endregion


	#region == Параметры направлений


    /// <summary> Базис М.С. для направлений </summary>
    public enum ProgrMCCalc : byte
    {
        [Description("Progressions MC")]
        Real,
        [Description("Solar Arc MC")]
        SolarArc,
        [Description("Symbolic Directions MC")]
        SymbolicDirections,
        [Description("Primary Directions MC")]
        PrimaryDirections,
        [Description("Naibod Arc MC")]
        NaibodArc
    }

	#endregion
	#endregion

	#region == Остальные перечисления


	/// <summary> Объекты карты </summary>
	public enum Body
	{
		None,
		Sun,
		Moon,
		Mercury,
		Venus,
		Mars,
		Jupiter,
		Saturn,
		Uranus,
		Neptune,
		Pluto,
		NorthNode,
		SouthNode,
		Chiron,
		BlackMoon,
		WhiteMoon,
		/// <summary>
		/// Alias with the same value as WhiteMoon; when an enum value has two names, which name
		/// ToString returns is not defined.
		/// </summary>
		Selena = WhiteMoon,
		Proserpina,
		/// <summary>
		/// Cusps run Asc = 17 to h12 = 28, so cusp n is Asc + n - 1; the 10th is 17 + 9 = 26, which
		/// is MC.
		/// </summary>
		Asc,
		h2,
		h3,
		IC,
		h5,
		h6,
		Dsc,
		h8,
		h9,
		MC,
		h11,
		h12,
		EastPoint,
		Vertex,
		CoAsc,
		PolarAsc,
		TrueAsc,
		TrueMC,
		TrueDsc,
		TrueIC,
		Pholus,
		Ceres,
		Pallas,
		Juno,
		Vesta,
		Cupido,
		Hades,
		Zeus,
		Kronos,
		Apollon,
		Admetos,
		Vulcanus,
		Poseidon,
		MeanNode,
		TrueNode,
		MeanLilith,
		TrueLilith,
		Arta,
		MeanArta,
		TrueArta,
		Tistar,
		Aza,
		Rapitvina,
		Sataves,
		Rasi,
		Haurang,
		Vanand,
		Vakshya,
		Surya,
		Isida,
		Dharma,
		Anubis,
		Osiris,
		/// <summary>
		/// Pinned at 71, which leaves 70 free; one more member after Osiris takes 70, and a second
		/// would take 71 and become an alias of PartFortune.
		/// </summary>
		PartFortune = 71,
		PartSickness,
		PartSpirit,
		MPSM,
		PartLife,
		PartMortal,
		PartHoroLife,
		PartAgeHuber,
		PartAgeMann,
		PartAgeBevan,
		/// <summary>
		/// Signs run Aries = 81 to Pisces = 92, so value - 81 gives the sign from 0 to 11.
		/// </summary>
		Aries,
		Taurus,
		Gemini,
		Cancer,
		Leo,
		Virgo,
		Libra,
		Scorpio,
		Sagittarius,
		Capricorn,
		Aquarius,
		Pisces,
		LastSyzygy,
		SourceAsc,
		/// <summary>
		/// The slot a lot's position is put in while its coordinates are derived (Lot.cs).
		/// </summary>
		Lot,
		/// <summary>
		/// m0 to m4 are 100 to 104; 96 to 99 are unused.
		/// </summary>
		m0 = 100,
		m1,
		m2,
		m3,
		m4,
		/// <summary>
		/// Northern to Mutable are 201 to 218, the largest Body values.
		/// </summary>
		Northern = 201,
		Southern,
		Eastern,
		Western,
		ZoneCreation,
		ZoneStabilization,
		ZoneTransformation,
		Spring,
		Summer,
		Autumn,
		Winter,
		Fire,
		Earth,
		Air,
		Water,
		Cardinal,
		Fixed,
		Mutable,
	}



	/// <summary> Вид пользовательского объекта </summary>
	public enum CustomBodyKind : byte
	{
		None,
		Fictive,
		Asteroid,
		Point,
		Planet,
	}



	/// <summary> Тип пользовательского объекта </summary>
	public enum CustomBodyType : byte
	{
		MainBody,
		Asteroid,
		HeliocentricFictive,
		GeocentricFictive,
		GenericFictive,
		Calculated,
	}



	/// <summary> Скорость и направление движения планеты </summary>
	public enum PlanetSpeed : byte
	{
		Direct,
		Fast,
		Slow,
		[Description("Stationary to Retrograde")]
		RetroStat,
		[Description("Retrograde")]
		Retro,
		[Description("Stationary to Direct")]
		Stat,
	}



	/// <summary> Ось пренатальной карты </summary>
	public enum PreNatalAxis
	{
		PNTheSame,
		PNNearest,
		PNAsc,
		PNDsc,
	}



	public delegate void ResetWheel();



	/// <summary> Восход, заход и кульминации </summary>
	public enum RiseSetKind : byte
	{
		Rise,
		Set,
		MTransit,
		ITransit,
	}



	/// <summary> Таттвы </summary>
	public enum Tattva : byte
	{
		Akasha = 1,
		Vayu,
		Tejas,
		Prithvi,
		Apas,
	}
	#endregion
}
