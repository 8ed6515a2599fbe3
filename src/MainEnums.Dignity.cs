/*
 * Declares the enums for year and start-point choices, for the groups of dignities to count, and
 * for every individual dignity or debility a chart object can have. DignityFlags is a bit set that
 * can be combined, while the other three are plain lists whose values are their positions.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Garvevia
{
	#region Перечисления, в том числе вспомогательные


	#region == Вкладка расчётов


	/// <summary> Вид года для расчётов </summary> 
	public enum PPFirdarYear
	{
		/// <summary>
		/// Calendar is 0, so it is the value an unassigned PPFirdarYear field holds.
		/// </summary>
		Calendar,
		Tropical,
		Custom
	}



	/// <summary> Вариант начала отсчёта </summary> 
	public enum PPStartKind
	{
		Fixed,
		LordOfTime,
		RulerOfPoint,
	}
		

	#endregion


	#region == Остальные вкладки


	/// <summary> Виды достоинств, учитываемые в расчётах </summary> 
	[Flags]
	public enum DignityFlags
	{
		/// <summary>
		/// Each group takes its own bit, so any of them can be OR-ed together and tested
		/// separately.
		/// </summary>
		Essential	= 0x0001,
		Accidental	= 0x0002,
		Affetic		= 0x0004,
		Almutens	= 0x0008,
        /// <summary>
        /// All is 1 + 2 + 4 + 8 = 15. MRplus (0x10) and NS (0x20) lie outside it, so choosing All
        /// does not turn them on.
        /// </summary>
        All = Essential + Accidental + Affetic + Almutens,
		MRplus		= 0x0010,	// бонус за MR
		NS			= 0x0020,
	}

	/// <summary> Варианты достоинств объектов </summary> 
	public enum Dignity
	{
        /// <summary>
        /// None is 0 and is the default for a Dignity field. Values are implicit positions, so
        /// inserting a member anywhere renumbers every member after it.
        /// </summary>
        None,
        Ruler,
        CoRuler,
        Rulership,
        RulershipMR,
        Exaltation,
        ExaltationMR,
        Triplicity,
        TriplicityInSect,
        TriplicityOutSect,
        TriplicityExtra,
        Friendship,
        Neutral,
        Term,
        TermMR,
        Face,
        FaceMR,
        Degree,
        OtherMR,
        HouseSignificator,
        HouseSignificator2,
        HouseRuler,
        HouseCoRuler,
        Enmity,
        Fall,
        Detriment,
        Peregrine,
        RulerOfTheDay,
        RulerOfTheHour,
        /// <summary>
        /// Only Cardinal through H12 and Waxing/Waning carry Description keys. Code that reads the
        /// Description attribute gets nothing from the other members.
        /// </summary>
        [Description("digCardinal")]Cardinal,
        [Description("digFixed")]Fixed,
        [Description("digMutable")]Mutable,
        [Description("digH1")]H1,
        [Description("digH2")]H2,
        [Description("digH3")]H3,
        [Description("digH4")]H4,
        [Description("digH5")]H5,
        [Description("digH6")]H6,
        [Description("digH7")]H7,
        [Description("digH8")]H8,
        [Description("digH9")]H9,
        [Description("digH10")]H10,
        [Description("digH11")]H11,
        [Description("digH12")]H12,
        SunRuler,
        AscRuler,
        Direct,
        Retrograde,
        Fast,
        Slow,
        OrientalSuperiors,
        OccidentalSuperiors,
        OrientalInferiors,
        OccidentalInferiors,
        [Description("digWaxing")]Waxing,
        [Description("digWaning")]Waning,
        ViaCombusta,
        UnderSunBeams,
        Combust,
        Cazimi,
        FreeFromCombustion,
        Hayz,
        HayzPerfect,
        ContrHayz,
        ContrHayzPerfect,
        ConjWithBenefics,
        TrineWithBenefics,
        SextWithBenefics,
        ConjWithMalefics,
        OppWithMalefics,
        SquareWithMalefics,
        ConjWithNorthNode,
        ConjWithSouthNode,
        ConjWithRegulus,
        ConjWithSpica,
        ConjWithAlgol,
		ConjWithCriticalDegree,
	}

	#endregion
	#endregion
}
