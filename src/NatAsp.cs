namespace Garvevia
{
	#region Перечисления, в том числе вспомогательные


	#region == Вкладка аспектов


	/// <summary> Доступные варианты расчёта орбисов аспектов. Используется также в настройках </summary>
	public enum AspOrbMethod : byte
	{
        /// <summary>
        /// With orbs of 8 and 6 these give 6, 8 and 7.
        /// </summary>
        [System.ComponentModel.Description("Min Value")]MinValue,     // Минимальное значение орбисов аспектов
        [System.ComponentModel.Description("Max Value")]MaxValue,     // Максимальное значение орбисов аспектов
        [System.ComponentModel.Description("Arithmetical mean")]MeanArith,    // Арифметическое среднее значений орбисов аспектов
    }



    /// <summary> Доступные варианты рисования аспектов. Используется также в настройках </summary> 
    public enum AspDrawMethod : byte
    {
        BetweenWheels,  // линии аспектов, визуально соединяющие одноимённые планеты между кругами
        InternalWheel,  // линии аспектов внутри своего круга
        InternalChart,  // линии аспектов внутри карты для любых двух планет
        ExternalChart,  // линии аспектов между картами для любых двух планет
    }


    /// <summary> Доступные варианты отображения аспектов. Используется также в кнопках Flag </summary> 
    public enum AspDrawStyle : byte
    {
        Line = 1,   // прямая линия
        Arc = 2,    // дуга окружности (для trine и sextile)
    }



    /// <summary> Виды аспектов </summary>
    public enum AspType : byte
    {
        Other = 0,
        Conjunction = 1,    // аспект с углом 0 градусов
        Hard = 2,     // жесткий аспект (квадрат/оппозиция), например, 90
        Soft = 3,      // мягкий аспект (трин/секстиль), например, 120
        Creative = 5,    // creative (квинтиль/биквинтиль), 72
        Septile = 7,     // septile (септиль/бисептиль)
        Novile = 9,
        Undecile = 11,
        /// <summary>
        /// 20 to 22 lie apart from the harmonic values, so a new divisor below 20 does not collide
        /// with them.
        /// </summary>
        Latitude = 20,      // только географическая широта
        Declination = 21,      // только склонение
        [System.ComponentModel.Description("Antiscia")]AntisLongitude = 22,  // Антисции
    }
	#endregion
	#endregion


	#region == Остальные перечисления


    /// <summary> Вид аспекта по долготе/широте/склонению </summary> 
    public enum AspKind : byte
    {
        Longitude,    // по долготе или расстоянию
        Latitude, // по широте
        Declination   // по склонению
    }
    #endregion


	#region == Смещения номеров объектов


	/// <summary> Смещения номеров объектов </summary> 
	public static class Const
	{
		public const int FICTIVE_OFFSET = 300;
		public const int ALM_OFFSET		= 400;
		public const int PNT_OFFSET		= 500;
		public const int LOT_OFFSET		= 1000;
		public const int MIDP_OFFSET	= 2000;
		public const int AST_OFFSET		= 10000;
		public const int NAST_OFFSET	= 1000000;
	}
    #endregion
}
