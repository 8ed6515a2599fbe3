using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

using Garvevia.engine;

namespace Garvevia
{
	/// <summary>
	/// Chart data: the event, the chart type, the house system and the calculation method. A copy
	/// (copy constructor) keeps InstanceID, by which lists find the chart.
	/// </summary>
	public partial class ChartInfo : EventInfo, IEquatable<ChartInfo>
	{
		/// <summary>Number of houses (angles) that aspect points link per chart.</summary>
		public const int ANGLE_NUM = 12;

		private ChartType _type;
		private HS _houseSys;
		private GenderType _gender;
		private bool _live;
		private CalcParams _calcMethod;
		private EDateTime _eventDT;
		private Guid _instanceID;
		private byte[] _pictureData;
		private Image _picture;

		#region Constructors
		public ChartInfo()
		{
			_instanceID = Guid.NewGuid();
			_type = ChartType.Natal;
		}

		public ChartInfo(ChartType type)
			: this()
		{
			_type = type;
			_houseSys = Config.My.HouseSysDefault;
			_calcMethod = new CalcParams(type);
		}

		/// <summary>
		/// Derived chart: the source charts are kept as copies in CalcMethod.Reference.
		/// </summary>
		public ChartInfo(ChartType type, ChartInfo ref1, ChartInfo ref2 = null)
			: this(type)
		{
			_calcMethod.Reference = ref2 == null
				? new ChartInfo[] { new ChartInfo(ref1) }
				: new ChartInfo[] { new ChartInfo(ref1), new ChartInfo(ref2) };
			_gender = ref1.Gender;
			_houseSys = ref1.HouseSys;

			switch (type)
			{
				case ChartType.Relocation:
					DT = new EDateTime(ref1.ChartDT);
					Place = new Location(ref1.Place);
					break;
				case ChartType.Progressions:
				case ChartType.Directions:
				case ChartType.ArcDirections:
					Place = new Location(ref1.Place);
					break;
				case ChartType.MidChart:
				case ChartType.Composit:
				case ChartType.Coalescent:
					if (ref2 != null)
						Place = new Location(ref1.Place, ref2.Place);
					break;
			}
			// The offset of the date follows the place the chart got above.
			UpdateTimeOffset();
		}

		public ChartInfo(ChartInfo ci)
			: this()
		{
			CopyData(ci);
			_instanceID = ci._instanceID;
		}
		#endregion

		#region Serialized properties
		[XmlAttribute("ID")]
		public Guid InstanceID
		{
			get { return _instanceID; }
			set { _instanceID = value; }
		}

		[XmlAttribute("Type")]
		public ChartType Type
		{
			get { return _type; }
			set { _type = value; OnPropertyChanged("Type"); }
		}

		[XmlAttribute("HS")]
		public HS HouseSys
		{
			get { return _houseSys; }
			set { _houseSys = value; OnPropertyChanged("HouseSys"); }
		}

		[XmlAttribute("Gender")]
		public GenderType Gender
		{
			get { return _gender; }
			set { _gender = value; OnPropertyChanged("Gender"); }
		}

		[XmlAttribute("Live")]
		[DefaultValue(false)]
		public bool Live
		{
			get { return _live; }
			set { _live = value; OnPropertyChanged("Live"); }
		}

		public CalcParams CalcMethod
		{
			get { return _calcMethod; }
			set { _calcMethod = value; OnPropertyChanged("CalcMethod"); }
		}

		/// <summary>
		/// Moment found by PreCalc (return, phenomenon, midpoint in time), in method time; null until
		/// it has been found.
		/// </summary>
		public EDateTime EventDT
		{
			get { return _eventDT; }
			set { _eventDT = value; OnPropertyChanged("EventDT"); }
		}

		/// <summary>The picture is stored in XML as the bytes of its file.</summary>
		[XmlElement("Picture")]
		[Browsable(false)]
		public byte[] PictureData
		{
			get { return _pictureData; }
			set
			{
				_pictureData = value;
				// The stream stays open for the life of the image, as GDI+ requires.
				_picture = value == null ? null : Image.FromStream(new MemoryStream(value));
				OnPropertyChanged("Picture");
			}
		}
		#endregion

		#region Picture
		[XmlIgnore]
		public Image Picture
		{
			get { return _picture; }
			set
			{
				if (value == null)
				{
					PictureData = null;
					return;
				}
				using (var ms = new MemoryStream())
				{
					value.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
					PictureData = ms.ToArray();
				}
			}
		}

		public void LoadPicture(string fileName)
		{
			PictureData = File.ReadAllBytes(fileName);
		}
		#endregion

		#region Chart type
		/// <summary>
		/// Type that selects the aspect system and object set: a relocation means what its source
		/// chart means.
		/// </summary>
		public ChartType MeanType
		{
			get { return _type == ChartType.Relocation && HasReference ? CalcMethod.Reference[0].MeanType : _type; }
		}

		public ChartTypeExt TypeExt
		{
			get { return new ChartTypeExt(_type, _calcMethod?.Name); }
		}

		public string TypeName
		{
			get
			{
				return !String.IsNullOrEmpty(_calcMethod?.Name)
					? _calcMethod.DisplayName
					: EnumItem<ChartType>.GetEnumDescription(_type);
			}
		}

		public string GetHSname()
		{
			return EnumItem<HS>.GetEnumDescription(_houseSys);
		}

		public bool HasReference
		{
			get { return _calcMethod?.Reference?.Length > 0 && _calcMethod.Reference[0] != null; }
		}

		public bool IsInitialChart
		{
			get { return ChartTypeGroup.IsInitialChart(_type); }
		}

		/// <summary>Whether this chart is built from ci, directly or through its own sources.</summary>
		public bool IsInheritedFrom(ChartInfo ci)
		{
			if (ci == null || _calcMethod?.Reference == null)
				return false;
			return _calcMethod.Reference.Any(r => r != null && (r._instanceID == ci._instanceID || r.IsInheritedFrom(ci)));
		}
		#endregion

		#region Time
		/// <summary>Method days per real day (Days/ForDays); a negative value is a converse method.</summary>
		public double MethodKeyDays
		{
			get { return _calcMethod == null || _calcMethod.ForDays == 0 ? 1 : _calcMethod.Days / _calcMethod.ForDays; }
		}

		/// <summary>
		/// Charts whose positions are computed in method time. Directions stay on the real date and
		/// move by their direction speed instead.
		/// </summary>
		private bool UsesMethodTime
		{
			get { return _type != ChartType.Directions && _type != ChartType.ArcDirections; }
		}

		private EDateTime ScaleToMethod(EDateTime dt)
		{
			if (dt == null) return null;
			if (!HasReference || MethodKeyDays == 1) return new EDateTime(dt);
			double refMjd = CalcMethod.Reference[0].ChartDT.MJD;
			return new EDateTime(refMjd + (dt.MJD - refMjd) * MethodKeyDays, dt.Offset);
		}

		private EDateTime ScaleToReal(EDateTime dt)
		{
			if (dt == null) return null;
			if (!HasReference || MethodKeyDays == 1 || MethodKeyDays == 0) return new EDateTime(dt);
			double refMjd = CalcMethod.Reference[0].ChartDT.MJD;
			return new EDateTime(refMjd + (dt.MJD - refMjd) / MethodKeyDays, dt.Offset);
		}

		/// <summary>Real time to the time scale of ChartDT.</summary>
		public EDateTime ToMethodDT(EDateTime dt)
		{
			return UsesMethodTime ? ScaleToMethod(dt) : (dt == null ? null : new EDateTime(dt));
		}

		/// <summary>Time on the scale of ChartDT to real time.</summary>
		public EDateTime ToRealDT(EDateTime dt)
		{
			return UsesMethodTime ? ScaleToReal(dt) : (dt == null ? null : new EDateTime(dt));
		}

		/// <summary>DT in method time (progressions, arc directions).</summary>
		public EDateTime MethodDT
		{
			get { return ScaleToMethod(DT); }
		}

		/// <summary>Moment for which the positions of the chart are computed.</summary>
		public EDateTime ChartDT
		{
			get { return _eventDT ?? (UsesMethodTime ? MethodDT : DT); }
		}

		/// <summary>Real date of the chart, as the chart list shows it.</summary>
		public EDateTime DisplayDT
		{
			get { return _eventDT != null ? ToRealDT(_eventDT) : DT; }
		}

		/// <summary>Days from the source chart to this chart, on the time scale of ChartDT.</summary>
		public double? AgeDays
		{
			get
			{
				if (!HasReference) return null;
				return ChartDT?.MJD - CalcMethod.Reference[0].ChartDT?.MJD;
			}
		}

		/// <summary>Real days from the source chart to this chart.</summary>
		public double? RealAgeDays
		{
			get
			{
				if (!HasReference) return null;
				return ToRealDT(ChartDT)?.MJD - CalcMethod.Reference[0].ChartDT?.MJD;
			}
		}
		#endregion

		#region Event moment
		/// <summary>
		/// Finds EventDT: the return, phase return or phenomenon after DT (before it for a converse
		/// method), or the midpoint in time of the two source charts. A relocation takes the moment
		/// of its source chart.
		/// </summary>
		public void PreCalc()
		{
			CalcParams cm = _calcMethod;
			if (cm == null)
				return;

			EDateTime start = MethodDT;
			bool forward = MethodKeyDays >= 0;
			bool nearest = (cm.Flags & CalcParamsFlags.Nearest) == CalcParamsFlags.Nearest;
			bool coLat = (cm.Flags & CalcParamsFlags.Colatitude) == CalcParamsFlags.Colatitude;
			EDateTime found = null;

			switch (_type)
			{
				case ChartType.Relocation:
					if (!HasReference) return;
					DT = new EDateTime(cm.Reference[0].ChartDT);
					UpdateTimeOffset();
					return;

				case ChartType.MidChart:
				case ChartType.Composit:
				case ChartType.Coalescent:
					if (cm.Reference == null || cm.Reference.Length < 2 || cm.Reference[0] == null || cm.Reference[1] == null)
						return;
					found = new EDateTime((cm.Reference[0].ChartDT.MJD + cm.Reference[1].ChartDT.MJD) / 2, DT.Offset);
					break;

				case ChartType.Revolution:
					{
						if (!HasReference || cm.Planet1 == Body.None) return;
						EDateTime refDt = cm.Reference[0].ChartDT;
						Position pos = new Position();
						if (!Ephem.CalcBody(refDt, Ephem.DeltaT(refDt), cm.Planet1, ref pos, false)) return;
						Degree lon = cm.Sys == SysCoord.Equatorial ? pos.EqPosition(Ephem.Ecl(refDt)).Lon : pos.Lon;
						found = Ephem.BodyInDegree(cm.Planet1, lon + cm.Degrees, start,
							SearchDirection(cm.Planet1, forward, nearest), cm.Sys);
					}
					break;

				case ChartType.PhaseRevolution:
					{
						if (!HasReference || cm.Planet1 == Body.None || cm.Planet2 == Body.None) return;
						Position pos1 = new Position(), pos2 = new Position();
						double arc = Ephem.CalcArc(cm.Reference[0].ChartDT, cm.Planet1, cm.Planet2, ref pos1, ref pos2, cm.Sys);
						found = Ephem.BodyArc(cm.Planet1, cm.Planet2, arc, start, forward, cm.Sys, nearest);
					}
					break;

				case ChartType.Phenomena:
					if (cm.Planet1 == Body.None) return;
					if (cm.Planet2 == Body.None)
						found = Ephem.BodyInDegree(cm.Planet1, new Degree(cm.Degrees, coLat), start,
							SearchDirection(cm.Planet1, forward, nearest), cm.Sys, coLat);
					else
						found = Ephem.BodyArc(cm.Planet1, cm.Planet2, cm.Degrees, start, forward, cm.Sys, nearest, coLat);
					break;

				default:
					return;
			}

			if (found != null && Place != null)
				found.ToLocal(Place.GetUtcOffset(found));
			EventDT = found;
		}

		/// <summary>
		/// Direction for Ephem.BodyInDegree: 0 (nearest solution) works only for the Sun and the Moon;
		/// other bodies are scanned forward or backward.
		/// </summary>
		private static int SearchDirection(Body body, bool forward, bool nearest)
		{
			if (nearest && (body == Body.Sun || body == Body.Moon))
				return 0;
			return forward ? 1 : -1;
		}
		#endregion

		#region Updating
		private void CopyData(ChartInfo ci)
		{
			CopyFrom(ci);
			Source = ci.Source;
			DSNotes = ci.DSNotes;
			_type = ci._type;
			_houseSys = ci._houseSys;
			_gender = ci._gender;
			_live = ci._live;
			_calcMethod = ci._calcMethod == null ? null : new CalcParams(ci._calcMethod);
			_eventDT = ci._eventDT == null ? null : new EDateTime(ci._eventDT);
			_pictureData = ci._pictureData;
			_picture = ci._picture;
		}

		/// <summary>
		/// Takes the data of src, finds the event moment again, and updates the copies of this chart
		/// in list and on the desk (Desk.Charts, which Desk.Invalidate recalculates), and the charts
		/// built from it in list and in other.
		/// </summary>
		public void UpdateData(ChartInfo src, IList<ChartInfo> list, ChartInfo other = null)
		{
			CopyData(src);
			PreCalc();
			// Named: a change without a name is a reset to the work list's BindingList, which makes its last chart chart 1.
			OnPropertyChanged(nameof(DisplayName));

			// The wheel's charts are copies too: the desk recalculates them with the new data.
			foreach (ChartInfo ci in (list ?? Enumerable.Empty<ChartInfo>()).Concat(Desk.Charts))
				if (ci != null && !ReferenceEquals(ci, this) && ci._instanceID == _instanceID)
				{
					ci.CopyData(this);
					ci.OnPropertyChanged(nameof(DisplayName));
				}

			UpdateInheritors(list, other);
		}

		private void UpdateInheritors(IList<ChartInfo> list, ChartInfo other)
		{
			IEnumerable<ChartInfo> charts = (list ?? Enumerable.Empty<ChartInfo>()).Concat(Desk.Charts);
			if (other != null)
				charts = charts.Concat(new ChartInfo[] { other });

			foreach (ChartInfo ci in charts.ToList())
			{
				ChartInfo[] refs = ci?._calcMethod?.Reference;
				if (refs == null || ReferenceEquals(ci, this))
					continue;
				bool changed = false;
				for (int i = 0; i < refs.Length; i++)
					if (refs[i] != null && refs[i]._instanceID == _instanceID)
					{
						ci.SetReference(this, i);
						changed = true;
					}
				// Charts built from the changed one follow it in turn.
				if (changed)
					ci.UpdateInheritors(list, null);
			}
		}

		/// <summary>Sets a copy of ci as source chart i and finds the event moment again.</summary>
		public void SetReference(ChartInfo ci, int i)
		{
			if (_calcMethod == null)
				_calcMethod = new CalcParams(_type);
			ChartInfo[] refs = _calcMethod.Reference;
			if (refs == null || refs.Length <= i)
			{
				Array.Resize(ref refs, i + 1);
				_calcMethod.Reference = refs;
			}
			refs[i] = ci == null ? null : new ChartInfo(ci);
			PreCalc();
			OnPropertyChanged(nameof(DisplayName));
		}

		/// <summary>
		/// Opens the chart dialog in edit mode on a copy; on OK the data is taken over (also in list).
		/// </summary>
		public bool EditData(BindingList<ChartInfo> list)
		{
			ChartInfo ci = new ChartInfo(this);
			using (var frm = new ui.FrmChartInfo(ci, true, list))
			{
				if (frm.ShowDialog() != DialogResult.OK)
					return false;
			}
			UpdateData(ci, list);
			return true;
		}
		#endregion

		#region Description strings
		/// <summary>Names of the source charts.</summary>
		public string RefName
		{
			get
			{
				if (!HasReference) return "";
				return String.Join(" / ", CalcMethod.Reference.Where(r => r != null).Select(r => r.DisplayName));
			}
		}

		/// <summary>The name of the chart, or without one the names of its source charts.</summary>
		public string DisplayName
		{
			get { return !String.IsNullOrWhiteSpace(Name) ? Name : RefName; }
		}

		private string DateString
		{
			get { return DisplayDT?.ToString(Config.FullDateTimeOffsetFormat) ?? ""; }
		}

		/// <summary>Type, name, date and place, on one line or one per line.</summary>
		public string GetHeader(bool showType = true, bool oneLine = false)
		{
			var parts = new List<string>();
			if (showType) parts.Add(TypeName);
			if (!String.IsNullOrWhiteSpace(DisplayName)) parts.Add(DisplayName);
			if (DisplayDT != null) parts.Add(DateString);
			if (Place != null) parts.Add(Place.GetDescription());
			return String.Join(oneLine ? ", " : Environment.NewLine, parts);
		}

		/// <summary>Header plus the method, the age of a solar return, the house system and the zodiac.</summary>
		public string GetExtendedHeader()
		{
			var lines = new List<string> { GetHeader() };

			if (HasReference)
			{
				string method = CalcMethod.GetDescription(_type);
				if (!String.IsNullOrWhiteSpace(method) && method != TypeName)
					lines.Add(method);
			}

			if (_type == ChartType.Revolution && CalcMethod?.Planet1 == Body.Sun && RealAgeDays != null)
			{
				double years = RealAgeDays.Value / EDateTime.JULIAN_YEAR_DAYS;
				lines.Add(String.Format("{0}: {1}", Str.GetResourceString("Age"),
					Properties.Settings.Default.RoundAgeForSolarReturns ? Math.Round(years) : Math.Floor(years)));
			}

			if (_houseSys != HS.None)
				lines.Add(String.Format("{0}: {1}", Str.GetResourceString("House system"), GetHSname()));

			if (Properties.Settings.Default.HeaderShowZodiac && Config.Zod != null && Config.Zod.Kind != ZodType.Tropical)
				lines.Add(String.Format("{0}: {1}", Str.GetResourceString("Zodiac"), Config.Zod.Name));

			return String.Join(Environment.NewLine, lines);
		}

		public string Header
		{
			get { return GetHeader(); }
		}

		public string HeaderExt
		{
			get { return GetExtendedHeader(); }
		}

		/// <summary>The chart on one line.</summary>
		public string DataString
		{
			get { return GetHeader(true, true); }
		}

		/// <summary>Name and date of the chart.</summary>
		public string DataStringShort
		{
			get
			{
				return String.Join(", ", new[] { DisplayName, DateString }.Where(s => !String.IsNullOrWhiteSpace(s)));
			}
		}
		#endregion

		#region Equality by InstanceID
		public bool Equals(ChartInfo other)
		{
			return other != null && other._instanceID == _instanceID;
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as ChartInfo);
		}

		public override int GetHashCode()
		{
			return _instanceID.GetHashCode();
		}
		#endregion
	}
}
