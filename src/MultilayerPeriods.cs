namespace Garvevia
{
    /// <summary> Многоуровневые периоды </summary>
    public abstract class MultilayerPeriods : PlanetaryPeriods
    {
        /// <summary> Продолжительность периода в днях </summary>
        public double LayerDays { get; set; }

        /// <summary> Продолжительность публикуемого периода в днях </summary>
        public double SubLayerDays => LayerDays / LayerParts;

        /// <summary> На сколько частей по умолчанию разбивается уровень </summary>
        public double LayerParts { get; set; } = 12;

        /// <summary> Текущий уровень </summary>
        public int Layer { get; set; } = 1;

        /// <summary> Максимальный уровень </summary>
        public int MaxLayer { get; set; } = 3;

        /// <summary>
        /// Splits the span between startDate and endDate into the next layer of periods.
        /// </summary>
        public abstract AstroEventList CalcSubperiods(EDateTime startDate, Chart chart, EDateTime endDate);

        /// <summary> Переход к следующему уровню </summary>
        public abstract void NextLayer();

        protected MultilayerPeriods() : base()
        { }
    }
}
