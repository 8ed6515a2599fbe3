/*
 * Wraps a Position with its body, an optional second house degree, the obliquity Eps and an
 * optional star ID, and turns them into display strings for glyphs, names, houses, coordinates,
 * star details and aspects. When Obj is Body.None, most display properties return null. Coordinate
 * properties branch on Config.My.SysCoor and convert the base longitude and latitude through Ephem
 * using Eps. Aspect lists are built lazily from ATable. The getter briefly adds this position to
 * ATable.Chart1.Pl so the table can include it, then caches the result in aspList or aspListTxt.
 */
using System.Drawing;
using Garvevia.engine;

namespace Garvevia;

public class PositionOfBody : Position
{
	/// <summary>
	/// Star is looked up only here. An ID missing from Config.stars leaves Star null, so Magnitude,
	/// Spectrum and StarConstellation give null and StarColor falls back to the window text colour.
	/// </summary>
	public PositionOfBody(Body body, Position pos, double eps, double? h2 = default, string id = "") : base(pos)
	{
		Obj = body;
		H2 = (Degree?)h2;
		Eps = eps;
		ID = id;
		if (!string.IsNullOrEmpty(ID))
			Config.stars.TryGetValue(ID, out Star);
	}

	public PositionOfBody(Body body = Body.None, double eps = 23.5, double? h2 = default) : this(body, new Position(), eps, h2, "")
	{
	}

	public PositionOfBody(Body body, string glyph, string name, Position pos, double eps, double? h2 = default) : this(body, pos, eps, h2, "")
	{
		_glyph = glyph;
		_name = name;
	}

	public Body Obj { get; set; }

	public Degree? H2 { get; set; }

	public double Eps { get; set; }

	public string ID { get; set; }

	private bool ObjIsHouse => BodyGroup.IsHouse(Obj);

	private bool ObjIsSign => BodyGroup.IsSign(Obj);

	private bool ObjIsStar => BodyGroup.IsStar(Obj);

	private string _glyph = null;

	/// <summary>
	/// Stars take their glyph from the star name by ID. For other bodies a non-empty _glyph
	/// replaces the body name, and the non-simple form also appends the speed kind glyph.
	/// </summary>
	protected virtual string GetGlyph(bool simple) => Obj switch
	{
		Body.None => null,
		_ when ObjIsStar => Str.StarName(ID, false, false, true),
		_ when simple => string.IsNullOrEmpty(_glyph) ? Str.BodyName(Obj, true, Flags) : _glyph,
		_ => $"{(string.IsNullOrEmpty(_glyph) ? Str.BodyName(Obj, true, Flags) : _glyph)}{Str.SpeedKindGlyph(SpeedKind(Obj), true)}",
	};

	public string Glyph => GetGlyph(false);

	public string GlyphSimple => GetGlyph(true);

	private string _name = null;

	public virtual string Name => Obj switch
	{
		Body.None => null,
		_ when ObjIsStar => Str.StarName(ID, false, true, false),
		_ when !string.IsNullOrEmpty(_name) => _name,
		_ => Str.BodyName(Obj, false, Flags),
	};

	public string HouseStr => Obj switch
	{
		Body.None => null,
		_ when ObjIsHouse || ObjIsSign || House == 0 => null,
		_ => HouseLon?.ToString("?H", null) ?? "",
	};

	public string House2Str => Obj switch
	{
		Body.None => null,
		_ when H2 is null => null,
		_ => Str.IntToRoman(H2.Value.ZodiacSign),
	};

	public string HouseStrCoor => Obj switch
	{
		Body.None => null,
		_ when ObjIsHouse || ObjIsSign || House == 0 => null,
		_ when !Config.My.HousesDigCoor => HouseStr,
		_ => HouseLon?.ToString("?HH", null) ?? "",
	};

	public string House2StrCoor => Obj switch
	{
		Body.None => null,
		_ when !Config.My.HousesDigCoor => House2Str,
		_ => $"{(H2?.ZodiacSign ?? 1),2}",
	};

	public string SpeedKindStr => Obj switch
	{
		Body.None => null,
		_ => Str.SpeedKindStr(SpeedKind(Obj)),
	};

	public object Tag;

	/// <summary>
	/// Hides the base member so a Body.None position reports no coordinate; LatBase still exposes
	/// the raw latitude.
	/// </summary>
	public new Degree? Lon => Obj switch
	{
		Body.None => null,
		_ => base.Lon
	};

	public new Degree? Lat => Obj switch
	{
		Body.None => null,
		_ => base.Lat
	};

	public Degree? LatBase => base.Lat;

	/// <summary>
	/// Longitude and latitude in one text, as the positions grid's D, S and M columns show them apart.
	/// </summary>
	public string LonStr => Lon?.ToString("D$m", null);

	public string LatStr => Lat?.ToString("dNm", null);

	public Degree? LatToShow => Obj switch
	{
		Body.None => null,
		_ => Config.My.CoordinatesCoLatToShow switch
		{
			CoLatToShow.Declination => Declination,
			CoLatToShow.Latitude => Latitude,
			_ => base.Lat,
		},
	};

	public Degree? CoLon => Obj switch
	{
		Body.None => null,
		_ => Config.My.SysCoor == SysCoord.Equatorial
			? Ephem.Elon(base.Lon, base.Lat, Eps)
			: Ephem.RA(base.Lon, base.Lat, Eps),
	};

	public Degree? CoLat => Obj switch
	{
		Body.None => null,
		_ => Config.My.SysCoor != SysCoord.Equatorial
			? Ephem.Dec(base.Lon, base.Lat, Eps)
			: Ephem.Elat(base.Lon, base.Lat, Eps),
	};

	public Degree Latitude => Config.My.SysCoor switch
	{
		var _s when _s == SysCoord.Equatorial => Ephem.Elat(base.Lon, base.Lat, Eps),
		_ => base.Lat
	};

	/// <summary>
	/// Under the Houses system the declination is computed from HouseLon instead of base.Lon, with
	/// 0 used when HouseLon is null.
	/// </summary>
	public Degree Declination => Config.My.SysCoor switch
	{
		var _s when _s != SysCoord.Equatorial => Ephem.Dec(_s switch
		{
			SysCoord.Houses => HouseLon ?? (Degree)0.0,
			_ => base.Lon
		}, base.Lat, Eps),
		_ => base.Lat
	};

	public FixedStar Star;

	public string Magnitude => Star?.Magnitude.ToString("G2");

	public string Spectrum => Star?.Spectrum;

	public Color StarColor => Star?.StarColor ?? SystemColors.WindowText;

	public string StarID => ID switch
	{
		var _s when !string.IsNullOrEmpty(_s) && char.IsDigit(_s[0]) => $"{ID.Trim(),5}",
		_ => ID
	};

	public string StarConstellation => Star?.Nom switch
	{
		null => null,
		var nom when nom.Length > 3 && char.IsLower(nom[0])
			=> $"{nom.Substring(nom.Length - 3)}{nom.Substring(0, nom.Length - 3)}",
		var nom => nom,
	};

	public Body StarBody => Star?.BodyRef ?? Body.None;

	public bool AlwaysRecalcAspects { get; set; }

	public int AspChartIndex { get; set; }

	public AspectTable ATable;

	public string aspList = null;

	public string AspectList
	{
		get
		{
			// The cache is bypassed when AlwaysRecalcAspects is set.
			if (aspList is not null && !AlwaysRecalcAspects)
				return aspList;
			if (ATable is null)
				return aspList = null;
			// _a records whether this instance must be inserted into Pl. With AlwaysRecalcAspects,
			// any existing entries for Obj are first cleared from Pl and Pla so the table sees
			// this instance. Inserted entries are removed afterwards.
			var _a = AlwaysRecalcAspects || !ATable.Chart1.Pl.ContainsKey(Obj);
			if (AlwaysRecalcAspects)
			{
				ATable.Chart1.Pl.Remove(Obj);
				ATable.Chart1.Pla.Remove(Obj);
			}
			if (_a)
				ATable.Chart1.Pl.Add(Obj, this);
			aspList = Str.ToStringList(ATable.GetBodyAspectList(Obj, AspChartIndex, null, SortAspByMajor), true, ",");
			if (_a)
			{
				ATable.Chart1.Pl.Remove(Obj);
				ATable.Chart1.Pla.Remove(Obj);
			}
			return aspList;
		}
	}

	public string aspListTxt = null;

	public bool SortAspByMajor { get; set; }

	public string AspectListTxt
	{
		get
		{
			if (aspListTxt is not null)
				return aspListTxt;
			if (ATable is null)
				return null;
			// Unlike AspectList, this is always cached once computed, never sorts by major aspect,
			// and adds to and removes from Pl only.
			var _a = !ATable.Chart1.Pl.ContainsKey(Obj);
			if (_a)
				ATable.Chart1.Pl.Add(Obj, this);
			aspListTxt = Str.ToStringList(ATable.GetBodyAspectList(Obj, AspChartIndex, null, false), false, ",");
			if (_a)
				ATable.Chart1.Pl.Remove(Obj);
			return aspListTxt;
		}
	}

	public string TagStr => Tag?.ToString() ?? "";

	public NameFlags Flags;
}
