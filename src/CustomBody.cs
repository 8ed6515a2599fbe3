using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Garvevia
{
	/// <summary>
	/// A user-defined body: a row of the bodies table (CustomBodyTable). A fictive body or an
	/// asteroid is given by orbital elements in the Swiss Ephemeris seorbel form (epoch, equinox,
	/// mean anomaly, semi-axis, eccentricity, argument of perihelion, node, inclination; each may be
	/// an expression in T), a calculated point by a formula. The type letter of the table decides
	/// the kind: A asteroid, H heliocentric fictive, G geocentric fictive, F fictive, M main body
	/// (planet); no letter means a point calculated from the formula.
	/// </summary>
	[Serializable]
	public class CustomBody : INotifyPropertyChanged
	{
		/// <summary>
		/// Header of the bodies table; CustomBodyToString writes the fields in this order.
		/// </summary>
		public const string TABLE_HEADER = "ID;Type;Expression;Epoch;Equinox;M;a;e;w;Node;i;Name;Glyph;SzDiff;Comment";

		private string _id = "";
		private CustomBodyKind _kind;
		private CustomBodyType _type = CustomBodyType.Calculated;
		private bool _geo;
		private string _engName = "";
		private string _localName = "";
		private string _glyph = "";
		private float _sizeDiff;
		private string _engComment = "";
		private string _localComment = "";
		private string _formula = "";
		private string _tjd0 = "";
		private string _tequ = "";
		private string _mano = "";
		private string _sema = "";
		private string _ecce = "";
		private string _parg = "";
		private string _node = "";
		private string _incl = "";

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		#region Constructors
		public CustomBody() { }

		public CustomBody(CustomBody cb)
		{
			CopyFields(cb);
			_id = cb._id;
			IsUser = cb.IsUser;
			Redefined = cb.Redefined;
			Modified = cb.Modified;
			ModifiedLoc = cb.ModifiedLoc;
			Tag = cb.Tag;
		}

		/// <summary>
		/// New empty body of that kind
		/// </summary>
		public CustomBody(string id, CustomBodyKind kind)
		{
			_id = id ?? "";
			_kind = kind;
			_type = DefaultType(kind);
			IsUser = true;
		}

		/// <summary>
		/// Body calculated from an expression (a point), or of the kind the type letter names
		/// </summary>
		public CustomBody(string id, string type, string localName, string engName, string glyph, float sizeDiff,
			string localComment, string engComment, string formula)
		{
			SetDefinition(id, type, localName, engName, glyph, sizeDiff, localComment, engComment);
			_formula = formula ?? "";
		}

		/// <summary>
		/// Body given by orbital elements
		/// </summary>
		public CustomBody(string id, string localName, string engName, string epoch, string equinox,
			string mano, string sema, string ecce, string parg, string node, string incl, bool geo,
			string glyph, float sizeDiff, string type, string localComment, string engComment)
		{
			SetDefinition(id, type, localName, engName, glyph, sizeDiff, localComment, engComment);
			_geo = geo || _type == CustomBodyType.GeocentricFictive;
			_tjd0 = epoch ?? "";
			_tequ = equinox ?? "";
			_mano = mano ?? "";
			_sema = sema ?? "";
			_ecce = ecce ?? "";
			_parg = parg ?? "";
			_node = node ?? "";
			_incl = incl ?? "";
		}

		private void SetDefinition(string id, string type, string localName, string engName, string glyph,
			float sizeDiff, string localComment, string engComment)
		{
			_id = id ?? "";
			_type = TypeFromLetter(type);
			_kind = KindOf(_type);
			_localName = localName ?? "";
			_engName = engName ?? "";
			_glyph = glyph ?? "";
			_sizeDiff = sizeDiff;
			_localComment = localComment ?? "";
			_engComment = engComment ?? "";
			// An ID naming a standard body redefines that body.
			string idu = IDU;
			Redefined = idu.Length > 0 && !char.IsDigit(idu[0]) && Enum.TryParse(idu, out Body _);
		}
		#endregion

		#region Kind and type
		private static CustomBodyType TypeFromLetter(string type)
		{
			switch ((type ?? "").Trim().ToUpperInvariant())
			{
				case "A": return CustomBodyType.Asteroid;
				case "H": return CustomBodyType.HeliocentricFictive;
				case "G": return CustomBodyType.GeocentricFictive;
				case "F": return CustomBodyType.GenericFictive;
				case "M": return CustomBodyType.MainBody;
				default: return CustomBodyType.Calculated;
			}
		}

		private static string LetterOf(CustomBodyType type)
		{
			switch (type)
			{
				case CustomBodyType.Asteroid: return "A";
				case CustomBodyType.HeliocentricFictive: return "H";
				case CustomBodyType.GeocentricFictive: return "G";
				case CustomBodyType.GenericFictive: return "F";
				case CustomBodyType.MainBody: return "M";
				default: return "";
			}
		}

		private static CustomBodyKind KindOf(CustomBodyType type)
		{
			switch (type)
			{
				case CustomBodyType.Asteroid: return CustomBodyKind.Asteroid;
				case CustomBodyType.HeliocentricFictive:
				case CustomBodyType.GeocentricFictive:
				case CustomBodyType.GenericFictive: return CustomBodyKind.Fictive;
				case CustomBodyType.MainBody: return CustomBodyKind.Planet;
				default: return CustomBodyKind.Point;
			}
		}

		private static CustomBodyType DefaultType(CustomBodyKind kind)
		{
			switch (kind)
			{
				case CustomBodyKind.Asteroid: return CustomBodyType.Asteroid;
				case CustomBodyKind.Fictive: return CustomBodyType.HeliocentricFictive;
				case CustomBodyKind.Planet: return CustomBodyType.MainBody;
				default: return CustomBodyType.Calculated;
			}
		}

		public CustomBodyKind Kind
		{
			get { return _kind; }
			set
			{
				if (_kind == value) return;
				_kind = value;
				if (KindOf(_type) != value)
					_type = DefaultType(value);
				Modified = true;
				OnPropertyChanged();
				OnPropertyChanged(nameof(BodyType));
			}
		}

		public CustomBodyType BodyType
		{
			get { return _type; }
			set
			{
				if (_type == value) return;
				_type = value;
				if (value == CustomBodyType.GeocentricFictive) _geo = true;
				else if (value == CustomBodyType.HeliocentricFictive) _geo = false;
				Modified = true;
				OnPropertyChanged();
				Kind = KindOf(value);
			}
		}

		/// <summary>
		/// Geocentric orbit (the "geo" flag of a seorbel line)
		/// </summary>
		public bool Geo
		{
			get { return _geo; }
			set { SetField(ref _geo, value); }
		}
		#endregion

		#region Identity and names
		public string ID
		{
			get { return _id; }
			set { SetField(ref _id, value ?? ""); }
		}

		/// <summary>
		/// The ID without its variant suffix: "Proserpina#mean" gives "Proserpina".
		/// </summary>
		public string IDU
		{
			get
			{
				int i = _id.IndexOf('#');
				return i < 0 ? _id : _id.Substring(0, i);
			}
		}

		/// <summary>
		/// Asteroid catalogue number: the ID read as a number, 0 when it is not one.
		/// </summary>
		public int NumID
		{
			get { return int.TryParse(IDU, out int n) ? n : 0; }
		}

		/// <summary>
		/// Number of a generated ID (kind letter and number, e.g. "F7" gives 7), 0 for other IDs.
		/// </summary>
		public int GenIDNum
		{
			get { return _id.Length > 1 && int.TryParse(_id.Substring(1), out int n) ? n : 0; }
		}

		public string EngName
		{
			get { return _engName; }
			set { SetField(ref _engName, value ?? ""); }
		}

		public string LocalName
		{
			get { return _localName; }
			set { SetField(ref _localName, value ?? "", true); }
		}

		/// <summary>
		/// The local name, else the English one
		/// </summary>
		public string Name
		{
			get { return string.IsNullOrWhiteSpace(_localName) ? _engName : _localName; }
		}

		public string EngComment
		{
			get { return _engComment; }
			set { SetField(ref _engComment, value ?? ""); }
		}

		public string LocalComment
		{
			get { return _localComment; }
			set { SetField(ref _localComment, value ?? "", true); }
		}

		public bool HasLocale
		{
			get { return !string.IsNullOrWhiteSpace(_localName) || !string.IsNullOrWhiteSpace(_localComment); }
		}

		public string Glyph
		{
			get { return _glyph; }
			set { SetField(ref _glyph, value ?? ""); }
		}

		/// <summary>
		/// Glyph with every character outside ASCII written as \uXXXX, as the tables store it.
		/// </summary>
		[XmlIgnore]
		public string GlyphEncoded
		{
			get
			{
				var sb = new StringBuilder();
				foreach (char c in _glyph)
				{
					if (c < 128) sb.Append(c);
					else sb.AppendFormat("\\u{0:X4}", (int)c);
				}
				return sb.ToString();
			}
			set
			{
				string g = value?.Trim() ?? "";
				Glyph = g.Length > 2 && g.Substring(0, 2) == "\\u" ? AstroFontMap.DecodeUnicodeChars(g) : g;
			}
		}

		/// <summary>
		/// Glyph size change in points
		/// </summary>
		public float SizeDiff
		{
			get { return _sizeDiff; }
			set { SetField(ref _sizeDiff, value); }
		}

		[XmlIgnore]
		public AstroFontMap.FntGlyph FntGlyph
		{
			get { return new AstroFontMap.FntGlyph(_glyph, _sizeDiff); }
		}

		/// <summary>
		/// Expression of a calculated point
		/// </summary>
		public string Formula
		{
			get { return _formula; }
			set { SetField(ref _formula, value ?? ""); }
		}
		#endregion

		#region Orbital elements (seorbel fields)
		/// <summary>Epoch of the elements: a JD, J1900, B1950 or J2000</summary>
		public string Tjd0 { get { return _tjd0; } set { SetField(ref _tjd0, value ?? ""); } }
		/// <summary>Equinox: a JD, J1900, B1950, J2000 or JDATE</summary>
		public string Tequ { get { return _tequ; } set { SetField(ref _tequ, value ?? ""); } }
		/// <summary>Mean anomaly at epoch</summary>
		public string Mano { get { return _mano; } set { SetField(ref _mano, value ?? ""); } }
		/// <summary>Semi-axis</summary>
		public string Sema { get { return _sema; } set { SetField(ref _sema, value ?? ""); } }
		/// <summary>Eccentricity</summary>
		public string Ecce { get { return _ecce; } set { SetField(ref _ecce, value ?? ""); } }
		/// <summary>Argument of perihelion</summary>
		public string Parg { get { return _parg; } set { SetField(ref _parg, value ?? ""); } }
		/// <summary>Ascending node</summary>
		public string Node { get { return _node; } set { SetField(ref _node, value ?? ""); } }
		/// <summary>Inclination</summary>
		public string Incl { get { return _incl; } set { SetField(ref _incl, value ?? ""); } }

		/// <summary>
		/// The elements as a line of the Swiss Ephemeris seorbel file, after prefix.
		/// </summary>
		public string StrOrbel(string prefix)
		{
			string name = string.IsNullOrWhiteSpace(_engName) ? _id : _engName;
			return prefix + string.Join(", ", _tjd0, _tequ, _mano, _sema, _ecce, _parg, _node, _incl, name.Replace(",", " "))
				+ (_geo ? ", geo" : "");
		}
		#endregion

		#region State
		/// <summary>
		/// Comes from the user folder or was made by the user
		/// </summary>
		public bool IsUser { get; set; }

		/// <summary>
		/// A user definition of a standard body
		/// </summary>
		public bool Redefined { get; set; }

		/// <summary>
		/// Changed since loading (names and comments in the local language aside)
		/// </summary>
		[XmlIgnore]
		public bool Modified { get; set; }

		/// <summary>
		/// Local name or comment changed since loading
		/// </summary>
		[XmlIgnore]
		public bool ModifiedLoc { get; set; }

		/// <summary>
		/// The definition this one replaced when it was loaded (the shipped one)
		/// </summary>
		[XmlIgnore]
		public CustomBody Tag { get; set; }

		public void CreateTag(CustomBody replaced)
		{
			Tag = replaced.Tag ?? replaced;
		}

		protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		private void SetField<T>(ref T field, T value, bool local = false, [CallerMemberName] string propertyName = null)
		{
			if (EqualityComparer<T>.Default.Equals(field, value)) return;
			field = value;
			if (local) ModifiedLoc = true;
			else Modified = true;
			OnPropertyChanged(propertyName);
		}
		#endregion

		#region Table rows
		public string CustomBodyToString()
		{
			return string.Join(";", _id, LetterOf(_type), _formula, _tjd0, _tequ, _mano, _sema, _ecce, _parg, _node, _incl,
				Str.AddQuotes(_engName), GlyphEncoded, _sizeDiff != 0 ? _sizeDiff.ToString() : "", Str.AddQuotes(_engComment));
		}

		public string CustomBodyToLocalizedString()
		{
			return string.Join(";", _id, Str.AddQuotes(_localName), Str.AddQuotes(_localComment));
		}
		#endregion

		#region Clipboard
		private void CopyFields(CustomBody cb)
		{
			_kind = cb._kind;
			_type = cb._type;
			_geo = cb._geo;
			_engName = cb._engName;
			_localName = cb._localName;
			_glyph = cb._glyph;
			_sizeDiff = cb._sizeDiff;
			_engComment = cb._engComment;
			_localComment = cb._localComment;
			_formula = cb._formula;
			_tjd0 = cb._tjd0;
			_tequ = cb._tequ;
			_mano = cb._mano;
			_sema = cb._sema;
			_ecce = cb._ecce;
			_parg = cb._parg;
			_node = cb._node;
			_incl = cb._incl;
		}

		/// <summary>
		/// Takes over the definition of cb; the ID stays unless this one has none.
		/// </summary>
		public void CopyFrom(CustomBody cb)
		{
			CopyFields(cb);
			if (string.IsNullOrWhiteSpace(_id))
				_id = cb._id;
			Modified = true;
			if (cb.HasLocale) ModifiedLoc = true;
			OnPropertyChanged(nameof(Kind));
		}

		/// <summary>
		/// Puts the body on the clipboard as a table row under the table header.
		/// </summary>
		public void Copy()
		{
			Clipboard.SetText(TABLE_HEADER + Environment.NewLine + CustomBodyToString());
		}

		/// <summary>
		/// Reads a body from a table row (the last line of text that is not the header).
		/// </summary>
		public static bool TryParse(string text, out CustomBody cb)
		{
			cb = null;
			if (string.IsNullOrWhiteSpace(text)) return false;
			string line = Str.SplitLines(text, true).LastOrDefault(l => !string.IsNullOrWhiteSpace(l) && !l.StartsWith("ID;"));
			if (line == null) return false;
			List<string> f = Misc.CSVParser(line.Trim(), ';');
			if (f.Count < 15) return false;
			float.TryParse(f[13], out float szDiff);
			cb = new CustomBody(f[0], "", f[11], f[3], f[4], f[5], f[6], f[7], f[8], f[9], f[10],
				f[1] == "G", "", szDiff, f[1], "", f[14]) { _formula = f[2], GlyphEncoded = f[12] };
			return true;
		}

		public static bool CanPaste()
		{
			return Clipboard.ContainsText() && TryParse(Clipboard.GetText(), out _);
		}

		/// <summary>
		/// Takes the epoch and the orbital elements (e, a, i, node, peri, M) from the text of the JPL
		/// Small-Body Database browser page; the elements there are ecliptic J2000.
		/// </summary>
		public bool ParseJplAsteroid(string text)
		{
			if (string.IsNullOrWhiteSpace(text)) return false;
			Match epoch = Regex.Match(text, @"Epoch\s+([0-9]+(\.[0-9]+)?)");
			if (!epoch.Success) return false;
			var values = new Dictionary<string, string>();
			foreach (string line in Str.SplitLines(text, false))
			{
				Match m = Regex.Match(line, @"^\s*(e|a|i|node|peri|M)\s+(-?[0-9]*\.?[0-9]+([Ee][-+]?[0-9]+)?)");
				if (!m.Success) continue;
				string key = m.Groups[1].Value;
				if (!values.ContainsKey(key))
					values[key] = m.Groups[2].Value;
			}
			string[] keys = { "e", "a", "i", "node", "peri", "M" };
			if (keys.Any(k => !values.ContainsKey(k))) return false;
			Tjd0 = epoch.Groups[1].Value;
			Tequ = "J2000";
			Ecce = values["e"];
			Sema = values["a"];
			Incl = values["i"];
			Node = values["node"];
			Parg = values["peri"];
			Mano = values["M"];
			return true;
		}
		#endregion

		public override string ToString()
		{
			return Name;
		}
	}
}
