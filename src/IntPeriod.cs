namespace Garvevia
{
    /// <summary>
    /// ПРогрессии с тремя периодами
    /// </summary>
    public class IntPeriod
    {

        /// <summary>
        /// единица измерения итогового прогрессивного периода
        /// </summary>
        public DateInterval inInt { get; set; } = DateInterval.Hour;

        /// <summary>
        /// шаг единицы измерения итогового прогрессивного периода
        /// </summary>
        public double inInc { get; set; } = 1.0d;

        /// <summary>
        /// единица измерения шага
        /// </summary>
        public DateInterval stepInt { get; set; } = DateInterval.Minute;

        /// <summary>
        /// шаг единицы измерения шага
        /// </summary>
        public double stepInc { get; set; } = 1.0d;

        /// <summary>
        /// The defaults give a result period counted in hours with increment 1, stepped in minutes
        /// with increment 1.
        /// </summary>
        public GestationalAge gAge { get; set; } = GestationalAge.GestationalAge9;

        /// <summary>
        /// A period of one day, stepped by the minute; a new object on every read.
        /// </summary>
        public static IntPeriod Day
        {
            get { return new IntPeriod { inInt = DateInterval.Day }; }
        }
    }

}
