/*
 * Holds a chart type paired with an object-set name as a plain mutable pair. The parameterless
 * constructor starts with ChartType.None and the ObjSetName value from Settings.Default.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms.DataVisualization.Charting;
using Garvevia.Properties;

namespace Garvevia.ui
{
	public class ChartTypeObjSet
	{
		private ChartType _ctype;

		private string _objSetName;

		public ChartTypeObjSet(ChartType ctype, string objSetName)
		{
			this._ctype = ctype;
			this._objSetName = objSetName;
		}

		/// <summary>
		/// The setting is read once, when the object is built, so instances made earlier keep the
		/// name they were given.
		/// </summary>
		public ChartTypeObjSet()
			: this(ChartType.None, Settings.Default.ObjSetName)
		{
		}

		public ChartType CType
		{
			get
			{
				return this._ctype;
			}
			set
			{
				this._ctype = value;
			}
		}

		public string ObjSetName
		{
			get
			{
				return this._objSetName;
			}
			set
			{
				this._objSetName = value;
			}
		}
	}
}
