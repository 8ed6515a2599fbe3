/*
 * Keeps a table of twelve sign entries, each with a first ruler, a second ruler and an exaltation
 * body, and reads and writes it as a comma-separated flat file. Clear fills a default table,
 * LoadFromFile gathers the non-comment lines for ParseText, and ToString writes the same layout
 * back for SaveToFile. Change notices from the object or from any entry set Saved to false, so
 * handlers are detached before the array is replaced and reattached after. The query methods
 * derive rulers, friends, neutrals, dispositors and essential dignity for a sign, and GetRulers
 * can filter by retrograde motion or by a day or night chart.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Garvevia.ui;

namespace Garvevia
{
	public class RulersSgn : FlatFileBased, INotifyPropertyChanged
	{
		private const string FILE_EXT = ".sgn";

		/// <summary>
		/// Modes that decide when the second ruler counts in GetRulers; each setter clears the
		/// other flag when it sets its own to true.
		/// </summary>
		private bool _r2Retro;
		private bool _r2Night;

		/// <summary>
		/// Used both to split lines in ParseString and to join fields in ToString, so a saved file
		/// parses back.
		/// </summary>
		private static readonly char[] SEPARATORS = new[] { ',' };

		/// <summary>
		/// Static and read once in the static constructor, so every instance uses the same folder
		/// and title.
		/// </summary>
		private static string _path;
		private static string _title;

		static RulersSgn()
		{
			_path = Properties.Settings.Default.RulersFolder;
			_title = Str.GetResourceString("nmRulersSgn", "Sign rulers");
		}

		/// <summary>
		/// One entry per sign number, the same index that ToString passes to BodyGroup.AsSign.
		/// </summary>
		private SignRulers[] Rulers;

		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		public RulersSgn(string name) : this()
		{
			Name = name;
		}

		/// <summary>
		/// Comment lines found before the first data line, kept by LoadFromFile and written back
		/// first by SaveToFile.
		/// </summary>
		private string header = "";
		/// <summary>
		/// The array is allocated before Clear because RemoveChangedEvents indexes it and would
		/// throw on a null array.
		/// </summary>
		public RulersSgn()
		{
			Rulers = new SignRulers[12];
			Clear();
			// Self-subscription turns every change notice, including those forwarded from entries,
			// into Saved = false.
			PropertyChanged += RulersSgn_PropertyChanged;
		}

		private void RulersSgn_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			Saved = false;
		}

		private void SetChangedEvents()
		{
			for (int i = 0; i < 12; i++)
			{
				if (Rulers[i] == null)
					continue;
				Rulers[i].PropertyChanged += SgnRulers_PropertyChanged;
			}
		}

		private void RemoveChangedEvents()
		{
			for (int i = 0; i < 12; i++)
			{
				if (Rulers[i] == null)
					continue;
				Rulers[i].PropertyChanged -= SgnRulers_PropertyChanged;
			}
		}

		private void SgnRulers_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			OnPropertyChanged("SgnRulers");
		}

		/// <summary>
		/// Name becomes "Modern" only when all twelve new entries Equal the default ones from Clear
		/// and the parsed flag matches the default false. For example, the default bodies with
		/// r2retro "False" or unparsable text give "Modern", and with "True" give "Custom". Any
		/// null argument leaves the default table and Name unset, and each array needs at least
		/// twelve items.
		/// </summary>
		internal RulersSgn(Body[] ruler1, Body[] ruler2, Body[] exaltation, string r2retro) 
			: this()
		{
			if (ruler1 == null || ruler2 == null || exaltation == null || r2retro == null)
				return;
			bool retro;
			RemoveChangedEvents();
			retro = true;
			for (int i = 0; i < 12; i++)
			{
				var tmp = new SignRulers(ruler1[i], ruler2[i], exaltation[i]);
				retro = retro && Rulers[i].Equals(tmp);
				Rulers[i] = tmp;
			}
			if (!bool.TryParse(r2retro, out var value))
			{
				value = false;
			}
			retro = retro && _r2Retro == value;
			// Set through the field, so no change notice is raised.
			_r2Retro = value;
			if (retro)
			{
				Name = "Modern";
			}
			else
			{
				Name = "Custom";
			}
			SetChangedEvents();
		}

		public override string Title => _title;

		public override string FileExt => FILE_EXT;

		public override string DefaultPath => Misc.GetUserFolder(_path);

		public override string AppPath => Misc.GetUserFolder(_path, true);

		/// <summary>
		/// Only one notice is raised, for R2Retro, even when R2Night is cleared as well.
		/// </summary>
		public bool R2Retro
		{
			get
			{
				return _r2Retro;
			}
			set
			{
				if (_r2Retro != value)
				{
					_r2Retro = value;
					if (_r2Retro)
						_r2Night = false;
					OnPropertyChanged();
				}
			}
		}

		public bool R2Night
		{
			get
			{
				return _r2Night;
			}
			set
			{
				if (_r2Night != value)
				{
					_r2Night = value;
					if (_r2Night)
						_r2Retro = false;
					OnPropertyChanged();
				}
			}
		}

		/// <summary>
		/// No bounds check: a sign outside 0 to 11 throws IndexOutOfRangeException.
		/// </summary>
		public SignRulers this[int zSign] => Rulers[zSign];

		public BodySet RulersList()
		{
			var list = new BodySet();
			var rul = Rulers;
			for (int i = 0; i < rul.Length; i++)
			{
				var r = rul[i];
				if (r.Ruler1 != Body.None)
					list.Add(r.Ruler1);
				if (r.Ruler2 != Body.None)
					list.Add(r.Ruler2);
			}
			return list;
		}

		/// <summary>
		/// Passing false leaves out every second ruler but keeps first rulers and exaltations.
		/// </summary>
		public BodySet BodyList(bool withRuler2 = true)
		{
			var list = new BodySet();
			var rul = Rulers;
			for (int i = 0; i < rul.Length; i++)
			{
				var r = rul[i];
				if (r.Ruler1 != Body.None)
					list.Add(r.Ruler1);
				if (r.Ruler2 != Body.None && 
					withRuler2)
				{
					list.Add(r.Ruler2);
				}				
				if (r.Exaltation != Body.None)
					list.Add(r.Exaltation);
			}
			return list;
		}

		/// <summary>
		/// Does not reset R2Retro, R2Night or the header.
		/// </summary>
		public override void Clear()
		{
			RemoveChangedEvents();
			Rulers = new SignRulers[12]
			{
					new SignRulers(Body.Mars, Body.Pluto, Body.Sun),
					new SignRulers(Body.Venus, Body.None, Body.Moon),
					new SignRulers(Body.Mercury, Body.None, Body.None),
					new SignRulers(Body.Moon, Body.None, Body.Jupiter),
					new SignRulers(Body.Sun, Body.None, Body.Neptune),
					new SignRulers(Body.Mercury, Body.None, Body.Mercury),
					new SignRulers(Body.Venus, Body.None, Body.Saturn),
					new SignRulers(Body.Pluto, Body.Mars, Body.Uranus),
					new SignRulers(Body.Jupiter, Body.Neptune, Body.None),
					new SignRulers(Body.Saturn, Body.Uranus, Body.Mars),
					new SignRulers(Body.Uranus, Body.Saturn, Body.Pluto),
					new SignRulers(Body.Neptune, Body.Jupiter, Body.Venus)
			};
			SetChangedEvents();
		}

		/// <summary>
		/// If the file cannot be opened, returns false and leaves the table alone. A read error
		/// escapes after the reader closes, before ParseText runs.
		/// </summary>
		public override bool LoadFromFile(string path)
		{
			StreamReader file;
			try
			{
				file = new StreamReader(path);
			}
			catch { return false; }

			string line = "";
			var tmp = new List<string>();
			var sb = new StringBuilder();
			var ret = false;

			try
			{
				while (line != null)
				{
					line = file.ReadLine();
					if (line == null) break;
					if (Str.IsCommentOrEmptyStr(line))
					{
						// Blank lines and a line starting with "// Aries" stay out of the header,
						// as do comments after the first data line.
						if (tmp.Count == 0 &&
							!line.StartsWith("// Aries") &&
							!string.IsNullOrWhiteSpace(line))
						{
							sb.AppendLine(line);
						}
						continue;
					}
					tmp.Add(line);
				}
				ret = true;
			}
			finally
			{
				file.Close();
			}
			ParseText(tmp);
			header = sb.ToString();
			return ret;
		}

		/// <summary>
		/// Each comma field is tried as an integer cast to Body, then as an enum name, then through
		/// AstroFormula.TryParseBody, and a field that fails all three becomes Body.None so the
		/// later fields keep their places. Short lines are padded and extra fields ignored, so
		/// "Mars" gives Mars, None, None.
		/// </summary>
		private SignRulers ParseString(string s)
		{
			var v = s.Split(SEPARATORS);
			var list = new List<Body>();
			foreach (var str in v)
			{
				if (int.TryParse(str, out int i))
				{
					list.Add((Body)i);
					continue;
				}
				if (Enum.TryParse(str, out Body body))
				{
					list.Add(body);
					continue;
				}
				else if (AstroFormula.TryParseBody(str, out body))
				{
					list.Add(body);
					continue;
				}
				list.Add(Body.None);
			}
			while (list.Count < 3)
				list.Add(Body.None);
			return new SignRulers(list[0], list[1], list[2]);
		}

		private void ParseText(List<string> arrText)
		{
			RemoveChangedEvents();
			for (int i = 0; i < 12; i++)
			{
				if (i >= arrText.Count)
				{
					// A missing line gives an entry from the parameterless SignRulers constructor
					// rather than a default entry.
					Rulers[i] = new SignRulers();
					continue;
				}
				Rulers[i] = ParseString(arrText[i]);
			}
			// The line after the twelve signs names the mode ToString wrote ("Ruler2 = Retrograde" or
			// "Ruler2 = Nocturnal"); blank lines were skipped. Both go through the properties, so
			// they mark the table unsaved.
			R2Retro = arrText.Count > 12 && arrText[12].Contains("Retrograde");
			R2Night = arrText.Count > 12 && arrText[12].Contains("Nocturnal");
			SetChangedEvents();
		}

		/// <summary>
		/// Open errors of IO or access kind are shown and return false, other open errors escape,
		/// and write errors return false with no message. The header ends with a newline and
		/// WriteLine adds another, which makes a blank line that LoadFromFile skips.
		/// </summary>
		public override bool SaveToFile(string path)
		{
			StreamWriter file;
			try
			{
				file = new StreamWriter(path);
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				Misc.ExceptionMessage(ex);
				return false;
			}
			var retorno = true;
			try
			{
				if (!string.IsNullOrEmpty(header))
					file.WriteLine(header);
				file.Write(ToString(true));
			}
			catch
			{
				retorno = false;
			}
			finally
			{
				file.Close();
			}
			return retorno;
		}

		/// <summary>
		/// Bodies are written by enum name, which ParseString reads back with Enum.TryParse.
		/// Retrograde mode writes its line directly after the signs, while otherwise a blank line
		/// comes first and is followed by the nocturnal line only in that mode.
		/// </summary>
		public string ToString(bool useComments)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < 12; i++)
			{
				if (useComments)
				{
					sb.AppendFormat("// {0}", BodyGroup.AsSign(i));
					sb.AppendLine();
				}
				sb.AppendFormat($"{Rulers[i].Ruler1}{SEPARATORS[0]}{Rulers[i].Ruler2}{SEPARATORS[0]}{Rulers[i].Exaltation}");
				sb.AppendLine();
			}
			if (R2Retro)
			{
				sb.AppendLine("Ruler2 = Retrograde");
			}
			else
			{
				sb.AppendLine();
				if (R2Night)
					sb.AppendLine("Ruler2 = Nocturnal");
			}
			return sb.ToString();
		}

		public override string ToString()
			=> ToString(false);

		/// <summary>
		/// Ruler1 is dropped only in night mode for a diurnal chart when a second ruler exists.
		/// Ruler2 needs negative longitude speed in retrograde mode, where no coordinates or no
		/// position reads as -1 and zero speed is excluded, and in night mode a nocturnal chart or
		/// no coordinates. Night mode with (Mars, Pluto, Sun) gives {Mars} by day, {Pluto} by night
		/// and both with no coordinates. A sign of 12 or more throws.
		/// </summary>
		public BodySet GetRulers(int zSign, Chart.Coords coor = null)
		{
			var list = new BodySet();
			// A negative sign (a missing house cusp, see Chart.Lords) has no rulers.
			if (zSign < 0)
			{
				return list;
			}

			if (Rulers[zSign].Ruler1 != Body.None &&
				(!R2Night || (coor?.Chart.Diurnal ?? true) || Rulers[zSign].Ruler2 == Body.None))
			{
				list.Add(Rulers[zSign].Ruler1);
			}

			if (Rulers[zSign].Ruler2 != Body.None &&
				(!R2Retro || (coor?[Rulers[zSign].Ruler2]?.SpeedLon ?? -1d) < 0d) &&
				(!R2Night || coor == null || !coor.Chart.Diurnal))
			{
				list.Add(Rulers[zSign].Ruler2);
			}
			return list;
		}

		/// <summary>
		/// Ignores both modes; rulerZNum 0 picks the first ruler, 1 the second, and any other value
		/// or an out-of-range sign gives an empty set.
		/// </summary>
		public BodySet GetRuler(int zSign, int rulerZNum = 0)
		{
			var list = new BodySet();
			if (zSign >= 0 && zSign < Rulers.Length)
			{
				if (rulerZNum == 0 && 
					Rulers[zSign].Ruler1 != Body.None)
				{
					list.Add(Rulers[zSign].Ruler1);
				}
				if (rulerZNum == 1 && 
					Rulers[zSign].Ruler2 != Body.None)
				{
					list.Add(Rulers[zSign].Ruler2);
				}
			}
			return list;
		}

		public BodySet GetExaltation(int zSign)
		{
			var list = new BodySet();
			if (Rulers[zSign].Exaltation != Body.None)
			{
				list.Add(Rulers[zSign].Exaltation);
			}
			return list;
		}

		/// <summary>
		/// Takes rulers of the signs four and eight places on, then removes this sign's rulers and
		/// the exaltations of this sign and its opposite. With the default table and no modes, sign
		/// 0 gives Sun, Jupiter and Neptune, less Mars, Pluto, Sun and Saturn, which leaves
		/// {Jupiter, Neptune}. Calls without coordinates so mode filters act as if no chart were
		/// given.
		/// </summary>
		public BodySet GetFriends(int zSign, BodySet rul = null)
		{
			if (rul == null)
			{
				rul = GetRulers(zSign);
			}
			var fr = GetRulers((zSign + 4) % 12);
			fr.UnionWith(GetRulers((zSign + 8) % 12));
			fr.ExceptWith(rul);
			fr.Remove(Rulers[zSign].Exaltation);
			fr.Remove(Rulers[(zSign + 6) % 12].Exaltation);
			return fr;
		}

		/// <summary>
		/// Empty unless retrograde mode is on; Body.None is removed because trine entries without a
		/// second ruler add it.
		/// </summary>
		public BodySet GetFriendsRetro(int zSign, BodySet rul = null)
		{
			var fr = new BodySet();
			if (!R2Retro)
			{
				return fr;
			}

			if (rul == null)
			{
				rul = GetRulers(zSign);
			}
			fr.Add(Rulers[(zSign + 4) % 12].Ruler2);
			fr.Add(Rulers[(zSign + 8) % 12].Ruler2);
			fr.ExceptWith(rul);
			fr.Remove(Rulers[zSign].Exaltation);
			fr.Remove(Rulers[(zSign + 6) % 12].Exaltation);
			fr.Remove(Body.None);
			return fr;
		}

		/// <summary>
		/// Only the Sun or the Moon can be returned, each one that is not in rul.
		/// </summary>
		public BodySet GetNeutral(int zSign, IEnumerable<Body> rul = null)
		{
			if (rul == null)
			{
				var opV = ((zSign + 6) % 12);

				rul = GetRulers(zSign)
					.Union(GetFriends(zSign))
					.Union(GetRulers(opV))
					.Union(GetFriends(opV))
					.Union(new BodySet
					{
						Rulers[zSign].Exaltation,
						Rulers[opV].Exaltation
					});
			}
			return new BodySet(new BodySet { Body.Sun, Body.Moon }.Except(rul));
		}

		/// <summary>
		/// Fall and Detriment look at the opposite sign, so Detriment at sign 0 gives sign 6's
		/// first ruler, Venus by default. Only the first ruler or exaltation is returned, never the
		/// second ruler.
		/// </summary>
		public Body GetDispositor(Dignity dign, Body body, Position pos)
		{
			if (pos == null)
			{
				return Body.None;
			}
			var zsign = pos.Lon.ZS;
			if (dign == Dignity.Fall || dign == Dignity.Detriment)
			{
				zsign = (byte)((zsign + 6) % 12);
			}
			switch (dign)
			{
				case Dignity.Ruler:
				case Dignity.Detriment:
					return Rulers[zsign].Ruler1;
				case Dignity.Exaltation:
				case Dignity.Fall:
					return Rulers[zsign].Exaltation;
				default:
					return Body.None;
			}
		}

		/// <summary>
		/// The check order sets the priority: exaltation, fall, ruler, detriment, friendship,
		/// enmity, neutral. With the default table, the Sun in sign 0 is Exaltation before any
		/// other test runs.
		/// </summary>
		public Dignity Essential(Body body, Position pos)
		{
			if (pos == null)
			{
				return Dignity.None;
			}
			var zsign = pos.Lon.ZS;
			var opV = (zsign + 6) % 12;

			var rspO = GetRulers(zsign);
			var rspV = GetRulers(opV);
			var frspO = GetFriends(zsign, rspO);
			var frspV = GetFriends(opV, rspV);
			var rnspO = GetNeutral(zsign, rspO
				.Union(rspV)
				.Union(frspO)
				.Union(frspV)
				.Union(new BodySet{
					Rulers[zsign].Exaltation,
					Rulers[opV].Exaltation
				}));

			if (Rulers[zsign].Exaltation == body)
			{
				return Dignity.Exaltation;
			}
			if (Rulers[opV].Exaltation == body)
			{
				return Dignity.Fall;
			}
			if (rspO.Contains(body))
			{
				return Dignity.Ruler;
			}
			if (rspV.Contains(body))
			{
				return Dignity.Detriment;
			}
			if (frspO.Contains(body))
			{
				return Dignity.Friendship;
			}
			if (frspV.Contains(body))
			{
				return Dignity.Enmity;
			}
			if (rnspO.Contains(body))
			{
				return Dignity.Neutral;
			}
			return Dignity.None;
		}

		/// <summary>
		/// Each body must hold the matching dignity in the other's sign; rulers are found without
		/// coordinates, so the mode filters act as if no chart were given.
		/// </summary>
		public bool MutualReception(Dignity ess, Body body, Position pos, Body body2, Position pos2)
		{
			if (pos == null || pos2 == null)
			{
				return false;
			}

			switch (ess)
			{
				case Dignity.Ruler:
					return GetRulers(pos2.Lon.ZS).Contains(body) &&
						GetRulers(pos.Lon.ZS).Contains(body2);
				case Dignity.Exaltation:
					return Rulers[pos2.Lon.ZS].Exaltation == body &&
						Rulers[pos.Lon.ZS].Exaltation == body2;
				default:
					return false;
			}
		}

		/// <summary>
		/// Returns the Name held once the modal dialog closes.
		/// </summary>
		public static string EditDialog(string name, IList<string> fileList)
		{
			var _rulers = new RulersSgn(name);
			_rulers.Load();
			new FrmRulersSgn(_rulers, fileList)
				.ShowDialog();
			return _rulers.Name;
		}

		public static IList<string> FileList()
		{
			return GetFileList(Misc.GetUserFolder(_path), FILE_EXT);
		}
	}
}
