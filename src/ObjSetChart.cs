using System;
using System.Collections.Generic;
using System.Linq;

using Garvevia.Properties;
using Garvevia.ui;

namespace Garvevia
{
	/// <summary>
	/// The bodies of a chart for each use: drawn on the wheel (Display), listed in the coordinate
	/// grids (List) and used in reports and interpretations (Report). Kept in a "*.osc" file in
	/// the object set folder, one "Display=", "List=" and "Report=" line of comma-separated
	/// body names each.
	/// </summary>
	public class ObjSetChart : FlatFileBased
	{
		private const string FILE_EXT = ".osc";
		private static readonly string NEW_NAME = Settings.Default.ObjSetName;
		private static readonly string _path = Settings.Default.ObjSetFolder;
		private static readonly string _title = Str.GetResourceString("nmObjSetChart", "Chart Object Set");

		private readonly ObjSet _display = new ObjSet();
		private readonly ObjSet _list = new ObjSet();
		private readonly ObjSet _report = new ObjSet();

		public ObjSetChart() { }

		public ObjSetChart(string name) : this()
		{
			Name = name;
		}

		public override string Title => _title;
		public override string FileExt => FILE_EXT;
		public override string NewName => NEW_NAME;
		public override string DefaultPath => Misc.GetUserFolder(_path);
		public override string AppPath => Misc.GetUserFolder(_path, true);

		/// <summary> Bodies drawn on the wheel </summary>
		public ObjSet Display => _display;
		/// <summary> Bodies listed in the coordinate grids </summary>
		public ObjSet List => _list;
		/// <summary> Bodies used in reports and interpretations </summary>
		public ObjSet Report => _report;

		private IEnumerable<ObjSet> Sets => new[] { _display, _list, _report };

		/// <summary> True when the body is in any of the three sets. </summary>
		public bool NotEmpty(Body body) => Sets.Any(s => s.Contains(body));

		/// <summary> Every body of the three sets. </summary>
		public ObjSet EnabledBodies()
		{
			var res = new ObjSet(_display);
			res.UnionWith(_list);
			res.UnionWith(_report);
			return res;
		}

		/// <summary>
		/// The bodies the ephemeris computes for the enabled ones: the virtual bodies (nodes,
		/// black moon, Arta) become the configured real ones. The seven classical planets are
		/// always computed, because the parts, the rulers and day or night read them.
		/// </summary>
		public ObjSet EnabledEphemBodies()
		{
			var res = EnabledBodies();
			Config.My.ToEphemBodies(res);
			res.IntersectWith(BodyGroup.EphemBodies);
			res.UnionWith(BodyGroup.CanBeARuler);
			return res;
		}

		public override void Clear()
		{
			foreach (var s in Sets)
				s.Clear();
		}

		#region -- File operations --
		public override bool SaveToFile(string path)
		{
			return SaveNameValues(path, new[] { (nameof(Display), _display.ToString()),
				(nameof(List), _list.ToString()), (nameof(Report), _report.ToString()) });
		}

		public override bool LoadFromFile(string path)
		{
			return LoadNameValues(path, (name, value) =>
			{
				switch (name)
				{
					case nameof(Display): _display.Parse(value); break;
					case nameof(List): _list.Parse(value); break;
					case nameof(Report): _report.Parse(value); break;
				}
			});
		}

		/// <summary>
		/// As with ObjSet, a set that is still empty after a failed load gets all the bodies of
		/// BodyGroup.ObjSetPoints, so a missing file still gives a chart with bodies.
		/// </summary>
		public new bool Load()
		{
			bool res = base.Load();
			if (!res)
				foreach (var s in Sets.Where(s => s.Count == 0))
					s.UnionWith(BodyGroup.ObjSetPoints);
			return res;
		}

		public new bool Load(string name)
		{
			Name = name;
			return Load();
		}
		#endregion

		/// <summary>
		/// Shows the edit dialog. The name of the set is read after the dialog closes.
		/// </summary>
		public static string EditDialog(string name, IList<string> fileList)
		{
			var objs = new ObjSetChart(name);
			objs.Load();
			new FrmObjSetChartEdit(objs, fileList).ShowDialog();
			return objs.Name;
		}

		public static IList<string> FileList()
		{
			return GetFileList(Misc.GetUserFolder(_path), FILE_EXT);
		}
	}
}
