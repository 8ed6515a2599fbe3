using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Garvevia
{
	/// <summary>
	/// Interpretation of charts from an interpretation library: the library keys of a body
	/// ("Sun", "Sun.Aries", "Sun.h1", "Sun.a90.'Moon" ...), their texts, and the whole text of the
	/// charts of the desk.
	/// </summary>
	public class Interpretation
	{
		private readonly Chart[] _charts;
		private readonly AspectTable[] _aspTbl;
		private readonly InterpretationLib _iLib;
		private readonly bool _useHTML;
		private readonly ToolStripProgressBar _progressBar;

		public Interpretation(Chart[] charts, AspectTable[] aspTbl, InterpretationLib iLib, bool useHTML, ToolStripProgressBar progressBar)
		{
			_charts = charts;
			_aspTbl = aspTbl;
			_iLib = iLib;
			_useHTML = useHTML;
			_progressBar = progressBar;
		}

		private bool TwoCharts => _charts.Length > 1 && _charts[1] != null && !_iLib.SingleChart && _aspTbl.Length > 2 && _aspTbl[2] != null;

		/// <summary>
		/// The text of every key of the reported bodies of the chart (with two charts: of the
		/// aspects between them) that the library holds, each under its description.
		/// </summary>
		public string InterpretationText()
		{
			var sb = new StringBuilder();
			var done = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
			Chart chart = _charts[0];
			Chart chart2 = TwoCharts ? _charts[1] : null;
			AspectTable atbl = TwoCharts ? _aspTbl[2] : _aspTbl[0];
			IntpFlags flags = TwoCharts ? IntpFlags.Aspects | IntpFlags.NoAsp : IntpFlags.All & ~IntpFlags.AllDegree & ~IntpFlags.Stars;
			ICollection<string> cond = GetCIConditions(chart, chart2);
			List<Body> bodies = chart.Objs.Report.Where(b => chart.Enabled(b, UseFor.Report)).ToList();

			if (_useHTML)
				sb.Append("<html><head><meta content=\"text/html; charset=UTF-8\" http-equiv=\"content-type\"></head><body>");
			AppendHeader(sb, chart.HeaderExt);
			if (chart2 != null)
				AppendHeader(sb, chart2.HeaderExt);

			if (_progressBar != null)
			{
				_progressBar.Maximum = Math.Max(1, bodies.Count);
				_progressBar.Value = 0;
				_progressBar.Visible = true;
			}
			foreach (Body body in bodies)
			{
				foreach (LibKey key in BodyKeys(body, chart, atbl, chart2, flags, null, null))
				{
					if (!done.Add(key.Section + ":" + key.Key))
						continue;
					string txt = GetText(key, _iLib, _useHTML, 0, cond);
					if (string.IsNullOrWhiteSpace(txt))
						continue;
					string descr = string.IsNullOrEmpty(key.Description) ? _iLib.OpenLibSection(key.Section).GetKeyDescription(key.Key) : key.Description;
					if (_useHTML)
						sb.AppendFormat("<h4>{0}</h4>{1}", Str.ToHTML(descr, null, null, null), txt);
					else
						sb.AppendLine(descr).AppendLine(txt.TrimEnd()).AppendLine();
				}
				if (_progressBar != null)
					_progressBar.Value++;
			}
			if (_progressBar != null)
				_progressBar.Visible = false;
			if (_useHTML)
				sb.Append("</body></html>");
			_iLib.Close();
			return sb.ToString();
		}

		private void AppendHeader(StringBuilder sb, string header)
		{
			if (_useHTML)
				sb.Append(Str.ToHTML(header, "div", null, null));
			else
				sb.AppendLine(header).AppendLine();
		}

		#region Keys
		/// <summary>
		/// Key of a body: houses as "h1".."h12", the configured node, black moon and Arta under
		/// their virtual names, other bodies under their own.
		/// </summary>
		public static string GetBodyKey(Body body)
		{
			if (body >= Body.Asc && body <= Body.h12)
				return Str.HouseKey(body);
			return Config.My.Virtual(body).ToString();
		}

		/// <summary>
		/// "A.x.B" gives "B.x.A", and "A.x.'B" gives "B.x.'A"; other keys come back unchanged.
		/// </summary>
		public static string ReverseKey(string key)
		{
			string[] p = key.Split('.');
			if (p.Length != 3)
				return key;
			bool other = p[2].StartsWith("'");
			return string.Format("{0}.{1}.{2}{3}", p[2].TrimStart('\''), p[1], other ? "'" : "", p[0]);
		}

		/// <summary>
		/// With two charts the aspect keys name the body of the initial (fixed) chart first, so the
		/// charts swap when only the second one is initial.
		/// </summary>
		public static bool NeedSwap(Chart chart1, Chart chart2, bool isOneChart)
		{
			return !isOneChart && chart2.IsInitialChart && !chart1.IsInitialChart;
		}

		/// <summary>
		/// Conditions the library texts are chosen by: the gender and the chart type of each chart,
		/// those of the second chart marked with "'".
		/// </summary>
		public static ICollection<string> GetCIConditions(ChartInfo ci1, ChartInfo ci2)
		{
			var cond = new List<string>();
			if (ci1 != null)
			{
				cond.Add(ci1.Gender.ToString());
				cond.Add(ci1.Type.ToString());
			}
			if (ci2 != null)
			{
				cond.Add("'" + ci2.Gender);
				cond.Add("'" + ci2.Type);
			}
			return cond;
		}

		/// <summary>
		/// Library keys of a body of the chart for the flags asked: the body itself, its sign, its
		/// house, the Sun and Ascendant signs, its speed, morning or evening visibility, its
		/// aspects in atbl (or "Nomaj" when it has none), the degree in the sign and in the house.
		/// range limits the aspect partners; prefix goes before each description.
		/// </summary>
		public static List<LibKey> BodyKeys(Body body, Chart chart, AspectTable atbl, Chart chart2, IntpFlags flags,
			ICollection<Body> range, string prefix)
		{
			var keys = new List<LibKey>();
			Position pos = chart.Coor(body);
			if (pos == null)
				return keys;
			string bk = GetBodyKey(body);
			string name = (prefix ?? "") + Str.BodyName(body);
			Body sign = BodyGroup.AsSign(pos.Lon.ZS);
			Body house = pos.HouseLon.HasValue ? BodyGroup.House((int)pos.House - 1) : Body.None;

			if (flags.HasFlag(IntpFlags.GeneralDescription))
				keys.Add(new LibKey(bk, name));
			if (flags.HasFlag(IntpFlags.InSign))
				keys.Add(new LibKey($"{bk}.{sign}", $"{name} - {Str.BodyName(sign)}"));
			if (flags.HasFlag(IntpFlags.InHouse) && house != Body.None)
			{
				keys.Add(new LibKey($"{bk}.{Str.HouseKey(house)}", $"{name} - {Str.BodyName(house)}"));
				if (flags.HasFlag(IntpFlags.InSign))
					keys.Add(new LibKey($"{bk}.{Str.HouseKey(house)}.{sign}", $"{name} - {Str.BodyName(house)} - {Str.BodyName(sign)}"));
			}
			if (flags.HasFlag(IntpFlags.InHouse2) && chart2 != null && chart2.Coor(body)?.HouseLon != null)
			{
				Body house2 = BodyGroup.House((int)chart2.Coor(body).House - 1);
				keys.Add(new LibKey($"{bk}.'{Str.HouseKey(house2)}", $"{name} - '{Str.BodyName(house2)}"));
			}
			if (flags.HasFlag(IntpFlags.SunAsc) && body == Body.Sun && chart.Coor(Body.Asc) != null)
			{
				Body ascSign = BodyGroup.AsSign(chart.Coor(Body.Asc).Lon.ZS);
				keys.Add(new LibKey($"{bk}.{sign}.h1.{ascSign}", $"{name} - {Str.BodyName(sign)}, {Str.BodyName(Body.Asc)} - {Str.BodyName(ascSign)}"));
			}
			if (flags.HasFlag(IntpFlags.Speed))
			{
				PlanetSpeed sp = pos.SpeedKind(body);
				keys.Add(new LibKey($"{bk}.{sp}", $"{name} - {EnumItem<PlanetSpeed>.GetEnumDescription(sp)}"));
			}
			if (flags.HasFlag(IntpFlags.EvnMorn) && body != Body.Sun && chart.Coor(Body.Sun) != null)
			{
				// East of the Sun the body sets after it (evening), west of it rises before it (morning).
				double elong = ((double)pos.Lon - (double)chart.Coor(Body.Sun).Lon + 540) % 360 - 180;
				if (elong != 0)
					keys.Add(new LibKey($"{bk}.{(elong > 0 ? "E" : "M")}", name));
			}
			if (atbl != null && (flags & IntpFlags.AllAspects) != 0)
			{
				int n = keys.Count;
				if (flags.HasFlag(IntpFlags.Aspects))
				{
					bool oneChart = atbl.SingleChart;
					foreach (Body partner in atbl.APoints[1].Where(b => range == null || range.Contains(b)))
					{
						if (oneChart && partner == body)
							continue;
						for (int k = 0; k < 4; k++)
						{
							AspectInfo ai = atbl.Asp(body, partner, k);
							if (ai == null || !ai.IsAspect || !Config.My.UseAspects[ai.Type])
								continue;
							keys.AddRange(atbl.GetObjInfo(body, partner, k, null).KeyDescr
								.Select(key => new LibKey(key.Key, key.Section, string.IsNullOrEmpty(key.Description) ? key.Description : (prefix ?? "") + key.Description, key.Tag)));
						}
					}
				}
				if (flags.HasFlag(IntpFlags.NoAsp) && keys.Count == n
					&& !atbl.APoints[1].Any(p => p != body && Enumerable.Range(0, 4).Any(k => atbl.Asp(body, p, k)?.IsAspect == true)))
					keys.Add(new LibKey($"{bk}.Nomaj", name));
			}
			if (flags.HasFlag(IntpFlags.Stars))
				keys.Add(new LibKey(bk, LibSection.Stars, name));
			if (flags.HasFlag(IntpFlags.Degree))
				keys.Add(new LibKey((pos.Lon.Degrees + 1).ToString(), LibSection.Degrees, name));
			if (flags.HasFlag(IntpFlags.DegreeOfHouse) && pos.HouseLon.HasValue)
				keys.Add(new LibKey((pos.HouseLon.Value.Degrees + 1).ToString(), LibSection.DegreesOfHouses, name));
			return keys;
		}
		#endregion

		#region Texts
		/// <summary> True when the library holds a text for the key. </summary>
		public static bool CheckKey(LibKey key, InterpretationLib iLib)
		{
			LibDictionary lib = iLib?.OpenLibSection(key.Section);
			return lib != null && key.Key != null && (lib.ContainsKey(key.Key) || lib.ContainsKey(ReverseKey(key.Key)));
		}

		/// <summary>
		/// Text of the key (or of its reverse form) in the library; empty when there is none.
		/// width 0 keeps the library's width; cond chooses among conditional texts.
		/// </summary>
		public static string GetText(LibKey key, InterpretationLib iLib, bool html = false, int width = 0, ICollection<string> cond = null)
		{
			LibDictionary lib = iLib?.OpenLibSection(key.Section);
			// GetTxt itself falls back to the reverse key and gives "" for a key it does not hold.
			return lib == null || key.Key == null ? "" : lib.GetTxt(key.Key, cond, width, html);
		}

		/// <summary> Texts of all keys that have one, each under its description. </summary>
		public static string GetText(IList<LibKey> keys, InterpretationLib iLib, bool html = false, int width = 0, ICollection<string> cond = null)
		{
			var sb = new StringBuilder();
			foreach (LibKey key in keys)
			{
				string txt = GetText(key, iLib, html, width, cond);
				if (string.IsNullOrWhiteSpace(txt))
					continue;
				if (!string.IsNullOrEmpty(key.Description))
					sb.AppendLine(html ? $"<h4>{key.Description}</h4>" : key.Description);
				sb.AppendLine(txt.TrimEnd());
				sb.AppendLine();
			}
			return sb.ToString();
		}
		#endregion

		/// <summary>
		/// Fills the drop-down of menuItem with the interpretation libraries (grouped by their
		/// group), each item's Tag its LbiRecord and its Click the handler. withDefault keeps the
		/// first item (the current library) and names it after iLib; checkCurrent checks the item
		/// of iLib; singleChartOnly lists only the libraries for one chart.
		/// </summary>
		public static void MenuDropDown(ToolStripMenuItem menuItem, InterpretationLib iLib, EventHandler click,
			bool withDefault, bool checkCurrent, bool singleChartOnly = false)
		{
			ToolStripItem first = withDefault && menuItem.DropDownItems.Count > 0 ? menuItem.DropDownItems[0] : null;
			menuItem.DropDownItems.Clear();
			if (first != null)
			{
				first.Text = string.IsNullOrEmpty(iLib?.Name) ? Str.GetResourceString("Interpretation") : iLib.Name;
				first.Enabled = iLib != null && !string.IsNullOrEmpty(iLib.FileName);
				menuItem.DropDownItems.Add(first);
				menuItem.DropDownItems.Add(new ToolStripSeparator());
			}
			var groups = new Dictionary<string, ToolStripMenuItem>();
			foreach (LbiRecord rec in Config.LbiFiles.Filtered(iLib?.IsoLanguage).Values
				.Where(r => !singleChartOnly || r.SingleChart).OrderBy(r => r.Name))
			{
				var item = new ToolStripMenuItem(rec.Name, null, click)
				{
					Tag = rec,
					Checked = checkCurrent && iLib != null && string.Equals(rec.Alias, iLib.Alias, StringComparison.InvariantCultureIgnoreCase)
				};
				if (string.IsNullOrEmpty(rec.Group))
				{
					menuItem.DropDownItems.Add(item);
					continue;
				}
				if (!groups.TryGetValue(rec.Group, out ToolStripMenuItem group))
				{
					group = new ToolStripMenuItem(rec.Group);
					groups.Add(rec.Group, group);
					menuItem.DropDownItems.Add(group);
				}
				group.DropDownItems.Add(item);
			}
		}
	}
}
