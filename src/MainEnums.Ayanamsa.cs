using System;
using System.ComponentModel;


namespace Garvevia
{
	#region Перечисления, в том числе вспомогательные


	#region  == Главная вкладка окна свойств


	/// <summary> Выбор формата звезды </summary> 
	public enum StarType
	{
		Star,
		Messier
	}
	#endregion


	#region == Вкладка графики карт

	/// <summary> Расположение шкалы зодиака в карте </summary> 
	public enum SingleChartZodScale
	{
		ZodiacOutside,
		ZodiacInside,
		ZodiacBothSide
	}
	#endregion
	#endregion


	#region == Остальные перечисления


	/// <summary> Возможные варианты форматов записи Аянамши. Используется также в кнопках Flag и нескольких настройках </summary>
	public enum AyanamsaFormat
	{
		DecimalDegrees,
		[Description("DegreesMinutesSeconds")]DMS,
		[Description("IndianAyanFmt")]Indian
	}



	/// <summary> Способ расчёта Аянамши </summary>
	public enum AyanamsaModel
	{
		Precession = 0,
		StarBased = 1,
		Formula = 2,
        BirthBased = 3
	}



    /// <summary> Тип календаря </summary> 
    public enum CalendarType : byte
    {
        Gregorian,
        Julian,
    }
	#endregion


	#region == Editors

	/// <summary> Режимы редактирования градуса </summary> 
	public enum DegreeEditMode : byte
	{
		Normal,
		ZodiacSign,
		Longitude,
		Latitude,
        Signed,
        SignedFree,
    }
	#endregion


	#region == Вкладка Ингрессов

	/// <summary> Виды затмений </summary>
	[Flags]
    public enum EclipseFlags
	{
		None	    = 0,
		Central	    = 0x0001,
		NonCentral	= 0x0002,
        [Description("eclTotal")]Total = 0x0004,
        [Description("eclAnnular")]Annular = 0x0008,
        [Description("eclPartial")]Partial = 0x0010,
		[Description("eclHybrid")]Hybrid = 0x0020,
		[Description("eclPenumbral")]Penumbral = 0x0040,
		
		AllTypes_Solar = Central + NonCentral + Total + Annular + Partial + Hybrid,  // 63
		AllTypes_Lunar = Total + Partial + Penumbral				// 84
	}
	#endregion
}
