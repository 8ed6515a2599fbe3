using System;
using System.ComponentModel;

namespace Garvevia
{
	/// <summary> Для чего отбираются объекты карты (Chart.Enabled) </summary>
	public enum UseFor
	{
		/// <summary> Drawn on the wheel (ObjSetChart.Display). </summary>
		Display,
		/// <summary> Used in reports and interpretations (ObjSetChart.Report). </summary>
		Report,
		/// <summary> Listed in the coordinate grids and tables (ObjSetChart.List). </summary>
		List,
		Wheel = Display,
		Table = List,
		Aspect = Report,
		Delineation = Report,
		GroupOptions = Report,
	}

	/// <summary> Разбивка круга карты </summary>
	public enum WheelType
	{
		SignsEqual,
		HousesEqual,
	}

	/// <summary> Ориентация круга карты </summary>
	public enum WheelOrient
	{
		[Description("From 0 of Aries")]
		Aries,
		[Description("From Ascendent")]
		Asc1,
		[Description("From Ascendent Chart 2")]
		Asc2,
	}

	/// <summary> Вид зодиака </summary>
	public enum ZodType
	{
		Tropical,
		Sidereal,
		Draconic,
	}

	/// <summary>
	/// Источник данных карты. DataSourceGroup.RoddenRating gives each its Rodden rating; stored by
	/// name (ChartInfo "DS") or by number ("Source"), so the order stays.
	/// </summary>
	public enum TypeOfSource
	{
		[Description("dsUndefined")]
		Undefined,
		[Description("dsTrusted")]
		Trusted,
		лица_известные_AA,
		события_AA,
		Stream,
		протоколы_сколько_угодно_записей_inclJaganntist,
		лица_биоуказанные_А,
		события_que_fue_presenciando_varias_personas_A,
		лица_исторические_известные_В,
		лица_биоуказанные_В,
		лица_историческое_только_указанный_год_С,
		лица_по_словам_биографа_С,
		события_краткое_содержание_С,
		неизлечимые,
		события_DD,
		лица_без_источника_X,
		Surgery,
		подозрительные_из_прошлого_XX,
		подозрительные_из_современности_XX,
	}

	/// <summary> Колонки списка карт главного окна, в порядке dgvChartList.Columns </summary>
	public enum ChartListCol
	{
		Sel1,
		Sel2,
		Name,
		Time,
		Type,
	}
}

namespace Garvevia.ui
{
	/// <summary> Вид таблицы аспектов (AspectGridView.Flags, AstroConfig.AspectTableFlags) </summary>
	[Flags]
	public enum AspectGridViewFlags
	{
		None = 0,
		UseRtf = 0x0001,
		ExtendedFormat = 0x0002,
		TextAspects = 0x0004,
		TextHeaders = 0x0008,
		ArcsForAspects = 0x0010,
		ArcsIfNoAspect = 0x0020,
		ArcsInDegreesMin = 0x0040,
		MarkExactAspects = 0x0080,
		AspInBottom = 0x0100,
		DiagonalRowGlyph = 0x0200,
		NoRetrogradeInHeaders = 0x0400,
	}

	/// <summary> Набор объектов, который показывает ObjSetPnl </summary>
	public enum ObjSetPnlStyle
	{
		AllObjSetBodies,
		AllObjSetNoStars,
		DisplayedBodies,
		MainBodies,
		MainBodiesAndCustom,
		MainAndCustomNoSun,
		Houses,
	}
}
