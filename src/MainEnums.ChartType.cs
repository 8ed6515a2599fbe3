using System;
using System.ComponentModel;


namespace Garvevia
{
	#region Перечисления, в том числе вспомогательные


	#region  == Главная вкладка окна свойств


	/// <summary> Типы карт </summary> 
	public enum ChartType : byte
	{
		Horar,
		Natal,
		Phenomena,
		Directions,
		[Description("Arc Directions")]
		ArcDirections,
		Progressions,
		Transit,
		[Description("Return")]
		Revolution,
		Relocation,
		[Description("Mid Chart")]
		MidChart = 10,
		Composit,
        [Description("Phase Return")]
        PhaseRevolution,
		Coalescent,

		/// <summary>
		/// Any takes 255, the largest byte value, so no member can follow it.
		/// </summary>
		None = 254,
		[Description("Any Type of Chart")]
        Any = 255
	}
	#endregion

	#region == Вкладка отображения таблиц


	/// <summary> Способ расчёта разницы между планетами </summary> 
	[Flags]
	public enum CalcParamsFlags
	{
		Nearest			= 0x0001,
		Colatitude		= 0x0002,
		Antiscia		= 0x0004,
	}


	[Flags]
	public enum NameFlags
	{
		None		= 0x0000,
		Depends		= 0x0001,
		Arabic		= 0x0002,	// англ/араб
		JustNumbers = 0x0004,	// just numbers
		NonAsc      = 0x0008,	// неименованнные куспиды

		NonMC       = 0x0010,	//   -- " --  для MC и IC
		Short       = 0x0020,   // короткие имена
		/// <summary>
		/// 0x0001 | 0x0020 = 0x0021.
		/// </summary>
		DependsShort = Depends | Short,
		UseGender   = 0x0040,   // name in the gender of the chart
		UseCase     = 0x0080,   // name in the grammatical case
		EarlyName   = 0x0100,   // old form of the name
	}
	#endregion

	#region == Вкладка Рисунок карты

	/// <summary> Условия рисования круга карты </summary> 
	public enum CntCircleDraw : byte
	{
		None,
		Natal,
		Always,
	}


	/// <summary> Направление отрисовки координат объектов </summary> 
	public enum CoLatToShow
	{
		PerSysCoor,
		Declination,
		Latitude,
	}
	#endregion

	#region == Вкладка точек карты


	[Flags]
	public enum CIFlags
	{
        /// <summary>
        /// Zero means no flag is set, so nothing is hidden.
        /// </summary>
        Default = 0,
        HideName = 0x0001,
        HideHS = 0x0002,
        HideMemo = 0x0004,
        HideMethod = 0x0008,
        HideSourceChart = 0x0010,
		HideDataSource = 0x0020,
		HidePlace = 0x0040,
		KeepDTdefaultCaption = 0x0080,
		DisableSourceChart = 0x0100,
		ShowGestationalAge = 0x0200,
		HideAspectarParams = 0x0400,
		KeepCaption = 0x0800,
		ShowThAdvanced = 0x1000,
	}

	#endregion
	#endregion
}
