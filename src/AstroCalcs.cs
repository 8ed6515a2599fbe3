using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvevia
{
	[Serializable]
	public class AspectPoints : FlatFileBased
	{
		/// <summary>
		/// Названия переменных (_points, _constPoints) несколько некорректны.
		/// _points фактически переводятся как "базовые объекты на карте", а _constPoints как "точки астральной проекции"
		/// </summary>
		#region Constants

		private const string FILE_EXT = ".apt";
		private const byte NUM_CHARTS = 2;
		private static readonly string NEW_NAME = Properties.Settings.Default.APointsName;
		private static readonly char[] SEPARATORS = { ';', '\t' };

		#endregion

		#region Static fields

		private static readonly string _path = Properties.Settings.Default.APointsFolder;
		private static readonly string _title = Str.GetResourceString("nmAspectPoints", "Aspected Points");

		#endregion

		#region Fields

		/// <summary>
		/// Карты
		/// </summary>
		private Chart[] _chart;
		/// <summary>
		/// Объекты аспектированных домов в карте ([номер карты; номер дома])
		/// </summary>
		private BodySet[,] _hobj;
		/// <summary>
		/// Объекты аспектированных домов в карте ([номер карты; номер дома])
		/// </summary>
		public BodySet[,] HObj
		{ get { return _hobj; } }
		/// <summary>
		/// Объекты астрального проецирования ([0] - натальная карта, [1] - прогностическая/синастрическая карта)
		/// </summary>
		private ObjSet[] _constPoints = { new ObjSet(BodyGroup.Planets), new ObjSet(BodyGroup.Planets) };
		/// <summary>
		/// Объекты астрального проецирования ([0] - натальная карта, [1] - прогностическая/синастрическая карта)
		/// </summary>
		private ObjSet[] _points = { new ObjSet(), new ObjSet() };
		/// <summary>
		/// Связи между домами
		/// </summary>
		private ObjSet[] _houseRel = { new ObjSet(), new ObjSet() };

		#endregion

		#region Properties

		/// <summary>
		/// Название списка в интерфейсе программы
		/// </summary>
		public override string Title
		{ get { return _title; } }

		/// <summary>
		/// Расширение
		/// </summary>
		public override string FileExt
		{ get { return FILE_EXT; } }

		/// <summary>
		/// Новое название
		/// </summary>
		public override string NewName
		{ get { return NEW_NAME; } }

		/// <summary>
		/// Путь к папке с файлом в общем пользовательском каталоге
		/// </summary>
		public override string DefaultPath
		{ get { return Misc.GetUserFolder(_path); } }

		/// <summary>
		/// Путь к папке с файлом в каталоге приложения
		/// </summary>
		public override string AppPath
		{ get { return Misc.GetUserFolder(_path, true); } }

		/// <summary>
		/// Объекты астрального проецирования ([0] - натальная карта, [1] - прогностическая/синастрическая карта)
		/// </summary>
		public ObjSet[] ConstPoints
		{
			get { return _constPoints; }
			// Replacing the sets does not recompute Points. Call CalcObjSet afterwards.
			set { _constPoints = value; }
		}

		/// <summary>
		/// Базовые объекты([0] - натальная карта, [1] - прогностическая/синастрическая карта)
		/// </summary>
		public ObjSet[] Points
		{
			get { return _points; }
			set { _points = value; }
		}

		/// <summary>
		/// Связи между домами
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool[,] HouseRelArr
		{
			get
			{
				bool[,] b = new bool[NUM_CHARTS, Chart.ANGLE_NUM];
				for (byte i = 0; i < NUM_CHARTS; i++)
				{
					for (byte j = 0; j < Chart.ANGLE_NUM; j++)
						b[i, j] = _houseRel[i].Contains(BodyGroup.House(j));
				}
				return b;
			}
			// Replaces all links. The value must be at least [NUM_CHARTS, ANGLE_NUM].
			set
			{
				for (byte i = 0; i < NUM_CHARTS; i++)
				{
					_houseRel[i].Clear();
					for (byte j = 0; j < Chart.ANGLE_NUM; j++)
					{
						if (value[i, j])
							_houseRel[i].Add(BodyGroup.House(j));
					}
				}
			}
		}

		/// <summary>
		/// Связи между домами
		/// </summary>
		public ObjSet[] HouseRel
		{
			get { return _houseRel; }
			set { _houseRel = value; }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// The charts array is used as given and is not copied.
		/// </summary>
		public AspectPoints(Chart[] charts, string name) : this(name)
		{
			_chart = charts;
			CalcObjSet();
		}

		public AspectPoints(Chart chart1, Chart chart2, string name) : this(name)
		{
			Assign(chart1, chart2);
		}

		/// <summary>
		/// Loads the named set from file and does not compute points, since no charts are known
		/// yet.
		/// </summary>
		public AspectPoints(String name)
		{
			Name = name;
			Load();
		}

		public AspectPoints()
		{
		}

		#endregion

		#region Methods

		public void Assign(Chart chart1, Chart chart2)
		{
			_chart = new Chart[NUM_CHARTS];
			_chart[0] = chart1;
			_chart[1] = chart2;
			CalcObjSet();
		}

		/// <summary>
		/// Вычисление объектов для заданного списка аспектированных объектов
		/// </summary>
		public void CalcObjSet()
		{
			// рассчитываем точки астрального проецирования
			_hobj = new BodySet[NUM_CHARTS, Chart.ANGLE_NUM];
			for (byte i = 0; i < NUM_CHARTS; i++)
			{
				_points[i].Clear();
				// A missing chart, a chart with HouseSys 0 or a chart with no linked houses keeps
				// empty points, and its _hobj row stays null, hence the null checks in the
				// cross-chart merge below.
				if (_chart?[i] == null || _chart[i].HouseSys == HS.None || _houseRel[i].Count <= 0)
					continue;
				// планеты, выражающие дом
				foreach (Body h in _houseRel[i])
				{
					BodySet b = _chart[i].BodiesRelatedToHouse(h - Body.Asc, true, true, true, true);
					// The house is stored at its offset from Asc.
					_hobj[i, h - Body.Asc] = b;
					if (b.Any())
						_points[i].UnionWith(b);
				}
			}

			// Runs only when both charts are set and are different objects. Each chart that
			// inherits from the other takes the house objects of the other chart for the houses
			// linked in its own chart.
			if (_chart?[0] != null && _chart?[1] != null && _chart[0] != _chart[1])
			{
				if (_chart[1].IsInheritedFrom(_chart[0]))
				{
					// Unless HObjPrognostic is set, chart 1 loses its own house objects and keeps
					// only those taken from chart 0.
					if (!Config.My.HObjPrognostic)
						_points[1].Clear();
					foreach (Body j in _houseRel[1])
					{
						if (_hobj[0, j - Body.Asc] != null && _hobj[0, j - Body.Asc].Any())
						{
							_points[1].UnionWith(_hobj[0, j - Body.Asc]);
						}
					}
				}

				if (_chart[0].IsInheritedFrom(_chart[1]))
				{
					if (!Config.My.HObjPrognostic)
						_points[0].Clear();
					foreach (Body j in _houseRel[0])
					{
						if (_hobj[1, j - Body.Asc] != null && _hobj[1, j - Body.Asc].Any())
						{
							_points[0].UnionWith(_hobj[1, j - Body.Asc]);
						}
					}
					// Only in this branch, chart 0 also absorbs all of chart 1's current points.
					_points[0].UnionWith(_points[1]);
				}
			}

			// Fixed points are merged last, so they survive every Clear above.
			for (byte i = 0; i < NUM_CHARTS; i++)
			{
				_points[i].UnionWith(_constPoints[i]);
			}
		}

		/// <summary>
		/// Строчное представление объекта для записи в файл
		/// </summary>
		/// <returns>Строка</returns>
		private string BodyString(Body body)
		{
			return string.Format(
				"{0}" + SEPARATORS[0] + "{1}" + SEPARATORS[0] + "{2}",
				body.ToString(),
				Str.BoolToStr(_constPoints[0].Contains(body)),
				Str.BoolToStr(_constPoints[1].Contains(body)));
		}

		/// <summary>
		/// Проверка того, что кравая из точек астрального проецирования содержит заданное небесное тело
		/// </summary>
		private bool NotEmpty(Body body)
		{
			return (_constPoints[0].Contains(body) || _constPoints[1].Contains(body));
		}


		/// <summary>
		/// Строчное представление объекта для записи в файл
		/// </summary>
		/// <returns>Строка</returns>
		public override string ToString()
		{
			// Produces the same layout that ParseText reads. Bodies absent from both fixed sets
			// are not written.
			bool[,] b = HouseRelArr;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			for (int i = 0; i < 2; i++)
			{
				for (int j = 0; j < Chart.ANGLE_NUM; j++)
				{
					sb.Append(Str.BoolToStr(b[i, j]));
				}
				sb.AppendLine();
			}
			foreach (Body p in BodyGroup.ObjSetPoints)
			{
				if (NotEmpty(p))
					sb.AppendLine(BodyString(p));
			}
			return sb.ToString();
		}

		/// <summary>
		/// Парсинг файла
		/// </summary>
		/// <param name="arrText">Содержание текста для парсинга</param>
		public void ParseText(List<string> arrText)
		{
			// The file holds NUM_CHARTS lines of house flags, one character per house, then one
			// "body;flag;flag" line per fixed point.
			Body body = default(Body);
			bool[,] h = new bool[NUM_CHARTS, Chart.ANGLE_NUM];
			Clear();
			for (int i = 0; i < arrText.Count; i++)
			{
				String s = arrText[i];
				if (i < NUM_CHARTS)
				{
					for (int j = 0; j < s.Length; j++)
					{
						// Characters beyond ANGLE_NUM are ignored, and missing ones leave the
						// house unlinked.
						if (j < Chart.ANGLE_NUM)
							h[i, j] = Str.StrToBool(s[j].ToString() ?? "");
					}
				}
				else
				{
					// Either ';' or a tab separates fields, so tab-separated files also load.
					String[] a = s.Split(SEPARATORS);
					try
					{
						// An unknown body name or a failed flag conversion skips the whole line
						// silently.
						body = (Body)Enum.Parse(typeof(Body), a[0].Trim(), true);
						if (a.Length > 1)
						{
							if (Str.StrToBool(a[1]))
								_constPoints[0].Add(body);
						}
						if (a.Length > 2)
						{
							if (Str.StrToBool(a[2]))
								_constPoints[1].Add(body);
						}
					}
					catch { }
				}
			}
			// Assigned last because the setter rebuilds _houseRel from scratch.
			HouseRelArr = h;
		}

		/// <summary>Сохранение объекта в файл</summary>
		/// <param name="path">Адрес и название файла</param>
		public override bool SaveToFile(string path)
		{
			bool result = true;

			System.IO.StreamWriter sw;
			// Only an IOException on open is reported and turns into false. Write errors give
			// false silently.
			try
			{ sw = new System.IO.StreamWriter(path); }
			catch (System.IO.IOException e)
			{
				Misc.ExceptionMessage(e);
				return false;
			}
			try
			{ sw.Write(this); }
			catch
			{ result = false; }
			finally
			{ sw.Close(); }
			return result;
		}

		/// <summary>Загрузка данных из файла</summary>
		/// <param name="path">Адрес и название файла</param>
		public override bool LoadFromFile(string path)
		{
			bool result = false;

			System.IO.StreamReader sr;
			try
			{
				sr = new System.IO.StreamReader(path);
			}
			catch
			{
				return false;
			}

			string s = "";
			List<String> arrText = new List<String>();
			try
			{
				while (s != null)
				{
					s = sr.ReadLine();
					// Comment and empty lines are dropped before parsing, so the first two
					// remaining lines are the house flags.
					if (Str.IsCommentOrEmptyStr(s)) continue;
					arrText.Add(s);
				}
				result = true;
			}
			finally { sr.Close(); }

			Clear();
			ParseText(arrText);
			return result;
		}

		/// <summary>
		/// Очистка объекта
		/// </summary>
		public override void Clear()
		{
			for (int i = 0; i < NUM_CHARTS; i++)
			{
				_constPoints[i].Clear();
				_houseRel[i].Clear();
			}
		}

		#endregion

		#region Control methods

		/// <summary>
		/// Отображение формы редактирования
		/// </summary>
		public static string EditDialog(String name, IList<String> fileList)
		{
			AspectPoints o = new AspectPoints(name);
			new ui.FrmAspPoints(o, fileList).ShowDialog();
			return o.Name;
		}

		/// <summary>
		/// Получение списка файлов
		/// </summary> 
		public static IList<String> FileList()
		{
			return GetFileList(Misc.GetUserFolder(_path), FILE_EXT);
		}

		#endregion
	}

	public class AspectsDistribution
	{
		public List<AstroEvent> Asplist;
		public List<EnumItem<AspType>> AtList;

		readonly AspectTable _aTable;
		
		public AspectsDistribution(AspectTable aTable)
		{
			this._aTable = aTable;
			ObjSet planets = new ObjSet(BodyGroup.Planets);
			
			// Keeps only aspects where both sides are planets.
			Asplist = new List<AstroEvent>(
				_aTable.GetAspectList(null).Where(
					ae => (planets.Contains(ae.Pos[0].Obj) && planets.Contains(ae.Pos[1].Obj))));

			AtList = new List<EnumItem<AspType>>(
				EnumList<AspType>.GetEnumItemList().Where(
					ei => (Config.My.UseAspects[ei.EnumValue])));

			// Moves Other from the front of the list to the end. This expects at least one
			// enabled aspect type, since indexing [0] throws on an empty list.
			if (AtList[0].EnumValue == AspType.Other)
			{
				AtList.Add(AtList[0]);
				AtList.RemoveAt(0);
			}
		}
	}

}
