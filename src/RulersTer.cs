/*
 * Loads, saves and queries a table of planetary terms, keyed by absolute degree of the zodiac,
 * with separate day and night lists. LoadFromFile drops comment and empty lines and hands the rest
 * to ParseText, which tracks the current sign from lines starting with '*' and passes each other
 * line to ParseTerms. ToString writes the lists back as rows, and GetRuler looks up a longitude in
 * the day or night list, which Essential and MutualReception use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Garvevia;
public class RulersTer: FlatFileBased {
	private const string FILE_EXT = ".ter";
	private static readonly char[] SEPARATORS = ['/', ','];
	private static string _path = Properties.Settings.Default.RulersFolder;
	private static string _title = "Timocrates of Heliopolis, Egypt (1st century AD)";
	/// <summary>
	/// Keys are sign offset plus the term's degree; both lists stay null until the first entry of
	/// their kind is parsed.
	/// </summary>
	private SortedList<int, Body>? DayTerms;
	private SortedList<int, Body>? NightTerms;
	public RulersTer() {
		DayTerms = null;
		NightTerms = null;
	}
	public RulersTer(string name): this() => Name = name;
	public override string Title => _title;
	public override string FileExt => FILE_EXT;
	public override string DefaultPath => Misc.GetUserFolder(_path);
	public override string AppPath => Misc.GetUserFolder(_path, true);
	/// <summary>
	/// Checks only the day list, so a night-only table counts as empty.
	/// </summary>
	public bool IsEmpty => (DayTerms?.Count ?? 0) == 0;
	public override void Clear() {
		DayTerms?.Clear();
		NightTerms?.Clear();
	}
	/// <summary>
	/// Returns false if the file can't be opened or holds no data lines; parse exceptions still
	/// propagate after the reader is closed.
	/// </summary>
	public override bool LoadFromFile(string path) {
		bool loaded;
		StreamReader sr;
		try {
			sr = new StreamReader(path);
			loaded = false;
		} catch {
			return false;
		}
		string Line = "";
		List<string> arrText = [];
		try {
			while((Line = sr.ReadLine()!) != null) {
				if (Str.IsCommentOrEmptyStr(Line)) {
					continue;
				}
				arrText.Add(Line.Trim());
				loaded = true;
			}
			ParseText(arrText);
		} finally {
			sr.Close();
		}
		return loaded;
	}
	/// <summary>
	/// Only the first two '/' parts are read, the first as the day term and the second as the night
	/// term; each is "degree,body". With a sign offset of 30, a degree of 6 is stored under key 36,
	/// and a repeated key makes SortedList.Add throw.
	/// </summary>
	private void ParseTerms(string s, int signDegr) {
		string[] aux = s.Split('/');
		for (int i = 0; i < aux.Length; i++) {
			if (i > 1) {
				break;
			}
			string[] term = aux[i].Split(SEPARATORS);
			if (term.Length < 2) {
				throw new Exception("Error parsing elements " + aux[i]);
			}
			if (!int.TryParse(term[0], out int deg)) {
				throw new Exception("Error parsing degree " + term[0]);
			}
			if (!AstroFormula.TryParseBody(term[1], out Body body)) {
				throw new Exception("Error parsing planet " + term[1]);
			}
			var position = (int)Misc.Range(deg + signDegr, 0d, 361d);
			if (i == 0) {
				DayTerms ??= [];
				DayTerms.Add(position, body);

			} else {
				NightTerms ??= [];
				NightTerms.Add(position, body);
			}
		}
	}
	/// <summary>
	/// Drops the leading marker and parses the rest as a Body; a sign one member after Aries gives
	/// 30, and an unknown name gives 0.
	/// </summary>
	private int ParseSign(string s) {
		Body b;
		s = s.Remove(0, 1).TrimStart();
		if (Enum.TryParse(s, out b)) {
			return ((int)b - (int)Body.Aries) * 30;
		}
		return 0;
	}
	private void ParseText(List<string> arrText) {
		// Each load starts from emptied lists, so files don't merge.
		Clear();
		if (arrText.Count == 0) {
			return;
		}
		int signDegr = 0;
		foreach(string Line in arrText) {
			if (Line.StartsWith("*")) {
				signDegr = ParseSign(Line);
			} else {
				ParseTerms(Line, signDegr);
			}
		}
	}
	public override bool SaveToFile(string path) {
		bool saved = true;
		StreamWriter sw;
		try {
			sw = new StreamWriter(path);
		} catch (Exception e) when (e is IOException || e is UnauthorizedAccessException) {
			Misc.ExceptionMessage(e);
			return false;
		}
		try {
			sw.Write(ToString());
		} catch {
			saved = false;
		} finally {
			sw.Close();
		}
		return saved;
	}
	public override string ToString() {
		if (IsEmpty) {
			return string.Empty;
		}
		StringBuilder sb = new();
		// Day and night entries are paired by index on one row, and a row omits a side whose list
		// has run out.
		int numElems = Math.Max(DayTerms?.Count ?? 0, NightTerms?.Count ?? 0);
		for (int i = 0; i < numElems; i++) {
			if (i < (DayTerms?.Count ?? 0)) {
				sb.AppendFormat("{0,3},{1}", DayTerms!.Keys[i], DayTerms[DayTerms.Keys[i]]);
			}
			if (i < (NightTerms?.Count ?? 0)) {
				sb.AppendFormat("/{0,3},{1}", NightTerms!.Keys[i], NightTerms[NightTerms.Keys[i]]);
			}
			sb.AppendLine();
		}
		return sb.ToString();
	}
	public Body GetRuler(Degree lon, bool diurnal = true) {
		if (IsEmpty) {
			return Body.None;
		}
		// The night list is used only for non-diurnal lookups when it has entries; otherwise the
		// day list serves.
		if (!diurnal && (NightTerms?.Count ?? 0) > 0) {
			SortedList<int, Body> list = NightTerms!;
			IList<int> elemList = list.Keys;
			int position = lon.DegreeNum;
			int dignity = Misc.BinarySearch<int>(elemList, position);
			// A negative search result is complemented into an insertion index; an index past the
			// last key wraps to the first entry.
			if (dignity < 0) {
				dignity = ~dignity;
			}
			if (dignity < 0) {
				dignity = elemList.Count - 1;
			}
			if (dignity >= elemList.Count) {
				dignity = 0;
			}
			return list.Values[dignity];
		} else {
			SortedList<int, Body> list = DayTerms!;
			IList<int> elemList = list.Keys;
			int position = lon.DegreeNum;
			int dignity = Misc.BinarySearch<int>(elemList, position);
			if (dignity < 0) {
				dignity = ~dignity;
			}
			if (dignity < 0) {
				dignity = elemList.Count - 1;
			}
			if (dignity >= elemList.Count) {
				dignity = 0;
			}
			return list.Values[dignity];
		}
	}
	public Dignity Essential(Body body, Position? pos, bool diurnal = true) {
		if (pos != null) {
			if (GetRuler(pos.Lon, diurnal) == body) {
				return Dignity.Term;
			}
		}
		return Dignity.None;
	}
	/// <summary>
	/// True only when each body stands in a term ruled by the other, both read with the same day or
	/// night choice.
	/// </summary>
	public bool MutualReception(Body body, Position? pos, Body body2, Position? pos2, bool diurnal = true) {
		if (pos != null) {
			if (GetRuler(pos.Lon, diurnal) == body2) {
				return pos2 != null && GetRuler(pos2.Lon, diurnal) == body;
			}
		}
		return false;
	}
	public static IList<string> FileList() => GetFileList(Misc.GetUserFolder(_path), FILE_EXT);
}
