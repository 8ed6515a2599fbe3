/*
 * Holds two chart types and a name as a plain mutable triple. The parameterless constructor sets
 * both types to ChartType.None and takes the name from Config.My.SAname.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Garvevia.Properties;

namespace Garvevia.ui
{
	public class ChartTypeSA
	{
		private ChartType _ct1;

		private ChartType _ct2;

		private string _SAname;

		public ChartTypeSA(ChartType ct1, ChartType ct2, string saName)
		{
			this._ct1 = ct1;
			this._ct2 = ct2;
			this._SAname = saName;
		}

		/// <summary>
		/// Config.My.SAname is read once here, so a later change to that value does not reach
		/// instances that already exist.
		/// </summary>
		public ChartTypeSA()
			: this(ChartType.None, ChartType.None, Config.My.SAname)
		{
		}

		public ChartType CType1
		{
			get
			{
				return this._ct1;
			}
			set
			{
				this._ct1 = value;
			}
		}

		public ChartType CType2
		{
			get
			{
				return this._ct2;
			}
			set
			{
				this._ct2 = value;
			}
		}

		public string SAname
		{
			get
			{
				return this._SAname;
			}
			set
			{
				this._SAname = value;
			}
		}
	}
}
