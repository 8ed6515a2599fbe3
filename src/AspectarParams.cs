using System.Xml.Serialization;

namespace Garvevia
{
	/// <summary>
	/// An aspectar template with the run's own settings: the period end, the fixed chart and the
	/// chart types the aspect system is chosen by.
	/// </summary>
	public class AspectarParams : AspectarTemplate
	{
		private EDateTime _dtEnd = new EDateTime();

		/// <summary>Type of the fixed (reference) chart.</summary>
		[XmlIgnore]
		public ChartType RefType { get; set; } = ChartType.Transit;

		/// <summary>Type of the moving chart.</summary>
		[XmlIgnore]
		public ChartType MeanType { get; set; } = ChartType.Transit;

		/// <summary>End of the period; the start is the moving chart's date.</summary>
		[XmlIgnore]
		public EDateTime DtEnd
		{
			get { return _dtEnd; }
			set
			{
				_dtEnd = value;
				OnPropertyChanged(nameof(DtEnd));
			}
		}

		/// <summary>The chart the moving chart aspects; null for aspects inside the moving chart.</summary>
		[XmlIgnore]
		public ChartInfo FixedCI { get; set; }

		/// <summary>Aspect types used when the template names no aspects.</summary>
		[XmlIgnore]
		public EDictionary<AspType, bool> UseAspects { get; set; }

		/// <summary>Major ([0]) and minor ([1]) aspects used when the template names no aspects.</summary>
		[XmlIgnore]
		public bool[] UseAspMajor { get; set; }

		public AspectarParams()
		{
			UseAspects = Config.My.UseAspects;
			UseAspMajor = Config.My.UseAspMajor;
		}

		public AspectarParams(ChartType refType, ChartType meanType) : this()
		{
			RefType = refType;
			MeanType = meanType;
		}
	}
}
