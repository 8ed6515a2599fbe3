using System;
using System.Xml.Serialization;

namespace Garvevia
{
	public partial class ChartInfo
	{
		/// <summary>
		/// Calculation method of a chart: the method parameters, the source charts and the way the MC
		/// of progressions is found.
		/// </summary>
		public class CalcParams : MethodParameters, ICloneable
		{
			private ChartInfo[] _reference;
			private ProgrMCCalc _mcCalc;

			public CalcParams()
			{
			}

			/// <summary>
			/// Default parameters for the chart type, e.g. one day for a year for progressions.
			/// </summary>
			public CalcParams(ChartType type)
			{
				switch (type)
				{
					case ChartType.Progressions:
						Days = 1;
						ForDays = EDateTime.JULIAN_YEAR_DAYS;
						_mcCalc = (ProgrMCCalc)Properties.Settings.Default.ProgrMCCalc;
						break;
					case ChartType.Directions:
						Degrees = 1;
						ForDays = EDateTime.JULIAN_YEAR_DAYS;
						break;
					case ChartType.ArcDirections:
						Planet1 = Body.Sun;
						ForDays = EDateTime.JULIAN_YEAR_DAYS;
						break;
					case ChartType.Revolution:
					case ChartType.Phenomena:
						Planet1 = Body.Sun;
						break;
					case ChartType.PhaseRevolution:
						Planet1 = Body.Sun;
						Planet2 = Body.Moon;
						break;
				}
			}

			public CalcParams(CalcParams cp)
			{
				CopyParams(cp, this);
				_mcCalc = cp._mcCalc;
				// A new array, so setting a source chart in one copy leaves the other as it is.
				_reference = cp._reference == null ? null : (ChartInfo[])cp._reference.Clone();
			}

			/// <summary>Copies the method parameters (name, arcs, ratio, system, bodies, flags).</summary>
			internal static void CopyParams(MethodParameters src, MethodParameters dst)
			{
				dst.Name = src.Name;
				dst.Degrees = src.Degrees;
				dst.Days = src.Days;
				dst.ForDays = src.ForDays;
				dst.Sys = src.Sys;
				dst.Planet1 = src.Planet1;
				dst.Planet2 = src.Planet2;
				dst.Flags = src.Flags;
			}

			[XmlAttribute("MC")]
			public ProgrMCCalc MCCalc
			{
				get { return _mcCalc; }
				set { _mcCalc = value; }
			}

			public ChartInfo[] Reference
			{
				get { return _reference; }
				set { _reference = value; }
			}

			public object Clone()
			{
				return new CalcParams(this);
			}
		}
	}
}
