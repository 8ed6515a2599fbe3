using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

namespace Garvevia
{
	/// <summary>
	/// Named calculation method for a chart type (e.g. Solar Return, Secondary Progressions), as the
	/// New chart and Aspectar menus list it.
	/// </summary>
	public class CalcChartPreset : MethodParameters, IComparable<CalcChartPreset>
	{
		private ChartType _type;
		private bool _enabled = true;
		private bool _custom;

		public CalcChartPreset()
		{
		}

		public CalcChartPreset(ChartType type, MethodParameters mp)
		{
			_type = type;
			ChartInfo.CalcParams.CopyParams(mp, this);
		}

		[XmlAttribute("Type")]
		public ChartType Type
		{
			get { return _type; }
			set { _type = value; }
		}

		[XmlAttribute("Enabled")]
		[DefaultValue(true)]
		public bool Enabled
		{
			get { return _enabled; }
			set { _enabled = value; }
		}

		/// <summary>
		/// A user preset, kept in the user's presets file; the others come from the file beside the
		/// program.
		/// </summary>
		[XmlIgnore]
		public bool Custom
		{
			get { return _custom; }
			set { _custom = value; }
		}

		public string DisplayDescription
		{
			get { return GetDescription(_type); }
		}

		/// <summary>Puts the parameters of the preset into the chart's calculation method.</summary>
		public void SetCalcParams(ChartInfo.CalcParams cp)
		{
			ChartInfo.CalcParams.CopyParams(this, cp);
		}

		public int CompareTo(CalcChartPreset other)
		{
			int result = base.CompareTo(other);
			return result != 0 ? result : String.Compare(DisplayName, other.DisplayName, StringComparison.CurrentCulture);
		}
	}

	public class CCPresets : List<CalcChartPreset>
	{
		public CCPresets()
		{
		}

		public CCPresets(IEnumerable<CalcChartPreset> presets)
			: base(presets)
		{
		}

		private static string FileName(bool custom)
		{
			return custom
				? Misc.GetUserFolder(Properties.Settings.Default.CalcChartPresetsFileNameCustom)
				: Misc.GetUserFolder(Properties.Settings.Default.CalcChartPresetsFileName, true);
		}

		private void LoadFile(bool custom)
		{
			string path = FileName(custom);
			CCPresets presets;
			if (!File.Exists(path)
				|| !Garvevia.Components.Misc.MySerializer<CCPresets>.LoadFromXml(out presets, path, true))
				return;
			foreach (CalcChartPreset p in presets)
				p.Custom = custom;
			AddRange(presets);
		}

		/// <summary>
		/// The presets of the program (file beside the exe) followed by the user's own.
		/// </summary>
		public static CCPresets Load()
		{
			var result = new CCPresets();
			result.LoadFile(false);
			result.LoadFile(true);
			return result;
		}

		/// <summary>Writes the user presets, or the program presets, to their file.</summary>
		public bool Save(bool saveCustom)
		{
			return Garvevia.Components.Misc.MySerializer<CCPresets>.SaveToXml(
				new CCPresets(FindAll(p => p.Custom == saveCustom)), FileName(saveCustom));
		}
	}
}
