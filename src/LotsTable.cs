/*
 * Keeps a bindable list of Lot records that are read from and written to semicolon-delimited CSV
 * files in a user folder, with an optional companion file that holds localized names and comments.
 * Loading parses the main file with GenericParser and, when a localized file name differs from the
 * given one, also reads the companion file. Rows from the two files are paired by position, and
 * each pair is turned into a Lot by AddBody. Any list change clears Saved, so every loader
 * detaches that handler while it fills the list and reattaches it in finally. Saving writes the
 * main file and, only when some lot carries local text, the companion file. The class also exports
 * CSV, imports a headerless semicolon format whose variable tokens are rewritten into expression
 * calls, and forwards charts to each Lot for calculation.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Text;
using GenericParsing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.ComponentModel;

namespace Garvevia
{
	public class LotsTable : BindingList<Lot>, IFileBased, IFlatFileBased
	{
		private const string FILE_EXT = ".csv";
		/// <summary>
		/// Read once from settings when the type is first used; DefaultPath and AppPath both
		/// resolve through it.
		/// </summary>
		private static readonly string _path = Properties.Settings.Default.LotsFolder;
		public const string NEW_NAME = "New";

		private static string _title = Str.GetResourceString("nmLots", "Lots");

		public string FileExt => FILE_EXT;
		public string NewName => NEW_NAME;
		public string DefaultPath => Misc.GetUserFolder(_path);
		public string AppPath => Misc.GetUserFolder(_path, true);
		public string Name { get; set; }
		public string Title => _title;
		/// <summary>
		/// Starts true and is cleared by any ListChanged event; it is set again only by Load and
		/// Save.
		/// </summary>
		public bool Saved { get; set; } = true;

		public LotsTable() { ListChanged += LotsTable_ListChanged; }
		private void LotsTable_ListChanged(object sender, ListChangedEventArgs e)
		{
			Saved = false;
		}

		public LotsTable(IList<Lot> list) : base(list) { ListChanged += LotsTable_ListChanged; }

		public bool LoadFromFile(string fileName)
		{
			return LoadFromFile(fileName, Encoding.UTF8);
		}

		/// <summary>
		/// Shared settings for the main and companion files: semicolon columns, a header row,
		/// double-quote text qualifier and trimmed values.
		/// </summary>
		private GenericParserAdapter CreateParser()
		{
			return new GenericParserAdapter
			{
				ColumnDelimiter = ';',
				FirstRowHasHeader = true,
				TextQualifier = '"',
				TrimResults = true
			};
		}

		public bool LoadFromFile(string fileName, Encoding enc)
		{
			// newFile is true when the text-locale name differs from the given path, meaning a
			// companion file may exist.
			var locFile = Str.GetLocalizedFileName(fileName, FILE_EXT, LocaleKind.Text);
			var newFile = fileName.ToLower() != locFile.ToLower();
			// The existence check runs before the handler is detached and the list is cleared, so
			// a missing file leaves the list and its handler untouched.
			if (!(File.Exists(fileName))) return false;
			ListChanged -= LotsTable_ListChanged;
			this.Clear();
			try
			{
				var parser = CreateParser();
				parser.SetDataSource(fileName, enc ?? Encoding.Default);
				var table = parser.GetDataTable();
				parser.Close();
				DataTable locTable = null;
				if (newFile)
				{
					// The companion file name is the localized name with the trailing CSV
					// extension removed.
					locFile = locFile.Remove(locFile.Length - FILE_EXT.Length);
					if (!(File.Exists(locFile)))
					{
						locFile = Str.GetLocalizedFileName(fileName, FILE_EXT, LocaleKind.UI);
						// If the text-locale companion is missing, the UI locale is tried; newFile
						// is recomputed here, so it gates the read below.
						if (newFile = fileName.ToLower() != locFile.ToLower())
							locFile = locFile.Remove(locFile.Length - FILE_EXT.Length);
					}
					if (newFile && File.Exists(locFile))
					{
						// The same parser instance is reused for the companion file after the
						// first Close.
						parser.SetDataSource(locFile, enc ?? Encoding.Default);
						locTable = parser.GetDataTable();
						parser.Close();
					}
				}
				// Local columns in the main file take precedence over the companion file in
				// AddBody.
				bool hasLocal = table.Columns.Contains("LocalName") || table.Columns.Contains("LocalComment");
				string exprFieldName = table.Columns.Contains("Expression") ? "Expression" : table.Columns.Contains("Formula") ? "Formula" : "Expression";

				var nr = 0;
				foreach (DataRow r in table.Rows)
				{
					DataRow rl = null;
					// Companion rows are matched by index, so if the companion has fewer rows, the
					// later lots get no localized text from it.
					if (locTable != null && (locTable.Rows.Count) > nr)
						rl = (locTable.Rows[nr]);
					AddBody(r, rl, nr, hasLocal, exprFieldName);
					nr++;
				}
				return true;
			}
			catch { return false; }
			finally
			{
				ListChanged += LotsTable_ListChanged;
			}
		}

		/// <summary>
		/// The string is encoded as UTF-16 and read back the same way; there is no companion file,
		/// and tableBodyOffset shifts the body numbers of the new lots.
		/// </summary>
		public bool LoadFromString(string s, int tableBodyOffset = 0)
		{
			MemoryStream stream = new MemoryStream(Encoding.Unicode.GetBytes(s));
			StreamReader file = new StreamReader(stream, Encoding.Unicode);
			ListChanged -= LotsTable_ListChanged;
			this.Clear();
			try
			{
				var parser = CreateParser();
				parser.SetDataSource(file);
				var table = parser.GetDataTable();
				parser.Close();
				bool hasLocal = table.Columns.Contains("LocalName") || table.Columns.Contains("LocalComment");
				string exprFieldName = table.Columns.Contains("Expression") ? "Expression" : table.Columns.Contains("Formula") ? "Formula" : "Expression";
				int nr = tableBodyOffset;
				foreach (DataRow r in table.Rows)
				{
					DataRow rl = null;
					AddBody(r, rl, nr, hasLocal, exprFieldName);
					nr++;
				}
				return true;
			}
			catch
			{
				return false;
			}
			finally
			{
				ListChanged += LotsTable_ListChanged;
			}
		}

		/// <summary>
		/// Builds one Lot from a main row r and an optional companion row rl, then appends it; the
		/// Lot arguments are ID, local name, expression, name, glyph, size difference, local
		/// comment and comment.
		/// </summary>
		protected virtual void AddBody(DataRow r, DataRow rl, int nr, bool hasLocal = false, string exprFieldName = "Expression", int firstBodyOffset = 1000)
		{
			float szd;
			Lot l;
			var g = CustomBodyTable.GetField<string>(r, "Glyph")?.Trim();
			if (g?.Length > 2 && g.Substring(0, 2) == "\\u")
				g = AstroFontMap.DecodeUnicodeChars(g);
			// A blank LocalName or LocalComment falls back to the companion row's Name or Comment
			// through NullForEmpty.
			if (hasLocal)
				l = new Lot(CustomBodyTable.GetField<string>(r, "ID"), NullForEmpty(CustomBodyTable.GetField<string>(r, "LocalName")) ?? CustomBodyTable.GetField<string>(rl, "Name"),
						CustomBodyTable.GetField<string>(r, exprFieldName),
						CustomBodyTable.GetField<string>(r, "Name"), g,
						(float.TryParse(CustomBodyTable.GetField<string>(r, "SzDiff"), out szd) ? szd : 0), NullForEmpty(CustomBodyTable.GetField<string>(r, "LocalComment")) ?? CustomBodyTable.GetField<string>(rl, "Comment"),
						CustomBodyTable.GetField<string>(r, "Comment"));
			else
				l = rl != null ? new Lot(CustomBodyTable.GetField<string>(r, "ID"), CustomBodyTable.GetField<string>(rl, "Name"),
						CustomBodyTable.GetField<string>(r, exprFieldName),
						CustomBodyTable.GetField<string>(r, "Name"), g,
						(float.TryParse(CustomBodyTable.GetField<string>(r, "SzDiff"), out szd) ? szd : 0), CustomBodyTable.GetField<string>(rl, "Comment"),
						CustomBodyTable.GetField<string>(r, "Comment")) :
						new Lot(CustomBodyTable.GetField<string>(r, "ID"), null, CustomBodyTable.GetField<string>(r, exprFieldName),
						CustomBodyTable.GetField<string>(r, "Name"), g,
						(float.TryParse(CustomBodyTable.GetField<string>(r, "SzDiff"), out szd) ? szd : 0), null,
						CustomBodyTable.GetField<string>(r, "Comment"));
			// The body id is firstBodyOffset plus the row index; for example, with the default
			// 1000, the fourth row (nr 3) becomes body 1003.
			l.LotBody = (Body)(firstBodyOffset + nr);
			l.IsUser = true;
			Add(l);
		}

		private static string NullForEmpty(string s)
		{
			return string.IsNullOrWhiteSpace(s) ? null : s;
		}

		/// <summary>
		/// The result is true unless writing either file threw; the writer is opened outside the
		/// try, so a failure to open reaches the caller.
		/// </summary>
		public bool SaveToFile(string fileName)
		{
			bool locFile = true;
			var locFileName = Str.GetLocalizedFileName(fileName, FILE_EXT, LocaleKind.Text);
			bool localized = fileName.ToLower() != locFileName.ToLower();
			bool writeLocFile = localized;
			if (writeLocFile)
			{
				locFileName = locFileName.Remove(locFileName.Length - FILE_EXT.Length);
				// The companion file is written only if at least one lot has a non-blank local
				// name or comment.
				writeLocFile = this.Any(l => !string.IsNullOrWhiteSpace(l.LocalName) || !string.IsNullOrWhiteSpace(l.LocalComment));
			}
			StreamWriter file = new StreamWriter(fileName);
			try
			{
				file.WriteLine("ID;Name;Expression;Glyph;SzDiff;Comment");
				foreach (var l in this)
					file.WriteLine(l.ToLotString());
			}
			catch { locFile = false; }
			finally { file.Close(); }
			if (writeLocFile)
			{
				file = new StreamWriter(locFileName);
				try
				{
					file.WriteLine("Name;Comment");
					foreach (var l in this)
						file.WriteLine(l.ToLocalizedLotString());
				}
				catch { locFile = false; }
				finally { file.Close(); }
			}
			else if (localized)
				try { File.Delete(locFileName); } catch { }
			return locFile;
		}

		public bool Load()
		{
			// Tries the user folder first, then the application copy. If only the application copy
			// loads, Saved stays false and Load returns false; if neither loads, the current
			// contents are saved to the user path.
			if (!(Saved = LoadFromFile(this.PathFromName(Name))))
				if (!(LoadFromFile(this.AppPathFromName(Name))))
					Saved = Save();
			return Saved;
		}

		public bool Load(string name)
		{
			Name = name;
			return Load();
		}

		public bool CheckSaved()
		{
			return FlatFileBased.CheckSaved(this);
		}

		public bool Save(string name)
		{
			Name = name;
			return Save();
		}

		public bool Save()
		{
			// Saved mirrors the outcome of writing the file.
			return Saved = SaveToFile(this.PathFromName(Name));
		}

		public string SaveAs()
		{
			return FlatFileBased.SaveAs(this);
		}

		public bool FileExists(string name)
		{
			return FlatFileBased.FileExists(this, name);
		}

		private static void DeleteFile(string path, string name)
		{
			// Removes every file in the folder whose name is the given name followed by any
			// extension.
			FileInfo[] files = new DirectoryInfo(path).GetFiles(name + ".*");
			for (int i = 0; i < files.Length; i++)
				files[i].Delete();
		}

		public void DeleteFile()
		{
			DeleteFile(DefaultPath, Name);
		}

		public string NewFile(IList<string> fileList)
		{
			return FlatFileBased.NewFile(this, fileList);
		}

		public bool Delete(IList<string> fileList)
		{
			return FlatFileBased.Delete(this, fileList);
		}

		public static IList<string> GetFileList()
		{
			return FlatFileBased.GetFileList(Misc.GetUserFolder(_path), FILE_EXT);
		}

		public void Rename(string newName)
		{
			// An empty name is ignored. The old files are deleted only after saving under the new
			// name succeeds.
			if (newName == "") return;
			string name = Name;
			if (Save(newName))
				DeleteFile(DefaultPath, name);
		}

		public void Calc(Chart chart, Chart chart2 = null, AspectTable at = null)
		{
			foreach (var l in this)
				l.Calc(chart, chart2, at);
		}

		public void AssignAT(AspectTable at)
		{
			foreach (var l in this)
				l.AT = at;
		}

		/// <summary>
		/// Load creates the target table if it can't be read, the lots are appended to it and it is
		/// saved. Only on move and success are they removed from this table, which is then saved as
		/// well.
		/// </summary>
		public bool CopyToTable(string tableName, BindingList<Lot> lots, bool move = false)
		{
			var table = new LotsTable();
			bool result;
			if (result = table.Load(tableName))
			{
				foreach (var l in lots)
					table.Add(l);
				result = table.Save();
			}
			if (!(move & result)) return result;
			foreach (var l in lots)
				this.Remove(l);
			Save();
			return result;
		}

		public bool ExportToCsv(string fileName, Encoding enc = null)
		{
			// Defaults to UTF-8. The stream method closes the writer in its finally, so the writer
			// is never left open.
			var file = new StreamWriter(fileName, false, enc ?? Encoding.UTF8);
			return ExportToCsvStream(file, !Config.LimitLocalNames);
		}

		/// <summary>
		/// localNames adds the LocalName and LocalComment columns; each row is written by
		/// Lot.ToCSVString with the same flag.
		/// </summary>
		public bool ExportToCsvStream(StreamWriter file, bool localNames = true)
		{
			try
			{
				if (localNames)
				{
					file.WriteLine("ID;Name;LocalName;Expression;Glyph;SzDiff;Comment;LocalComment");
					foreach (var l in this)
						file.WriteLine(l.ToCSVString(true));
				}
				else
				{
					file.WriteLine("ID;Name;Expression;Glyph;SzDiff;Comment");
					foreach (var l in this)
						file.WriteLine(l.ToCSVString(false));
				}
			}
			catch { return false; }
			finally { file.Close(); }
			return true;
		}

		public bool ImportFromZet(string fileName)
		{
			if (!File.Exists(fileName)) return false;
			ListChanged -= LotsTable_ListChanged;
			this.Clear();
			try
			{
				// The import format has no header and no text qualifier, and it is read as Windows
				// code page 1251.
				var parser = new GenericParserAdapter
				{
					ColumnDelimiter = ';',
					FirstRowHasHeader = false,
					TextQualifier = (char?)null,
					TrimResults = true
				};
				parser.SetDataSource(fileName, Encoding.GetEncoding(1251));
				var table = parser.GetDataTable();
				parser.Close();
				int l = 0;
				// Matches runs of word characters, dots, pipes, apostrophes and underscores, so a
				// token such as t2.5 is matched whole.
				var pat = @"[\w|\.|'_']+";
				MatchEvaluator me = new MatchEvaluator(ZetVarConverter);
				foreach (DataRow r in table.Rows)
				{
					var number = "";
					var name = "";
					var expr = "";
					try
					{
						// Column 1 holds the name, column 2 the expression, and column 3 (when
						// present) the number; rows missing these are skipped.
						if (table.Columns.Count > 3)
							number = r.Field<string>(3);
						name = r.Field<string>(1);
						expr = r.Field<string>(2);
					}
					catch { continue; }
					expr = Regex.Replace(expr, pat, me, RegexOptions.IgnoreCase);
					// Every slash in the expression becomes a colon after the token rewrite.
					expr = expr.Replace('/', ':');
					// With LimitLocalNames set, the local name is empty and the imported name goes
					// only into the main name.
					var lot = new Lot(number, Config.LimitLocalNames ? "" : name, expr, name, "", 0, "", "");
					lot.IsUser = true;
					// Numbering counts only the imported rows, so skipped rows leave no gaps.
					lot.LotBody = (Body)(Const.LOT_OFFSET + l);
					l++;
					this.Add(lot);
				}
				return true;
			}
			catch { return false; }
			finally
			{
				ListChanged += LotsTable_ListChanged;
			}
		}

		private static string ZetVarConverter(Match match)
		{
			// Tokens are compared lower-cased. An unrecognised token, or a t2./t3. token without a
			// number from the fourth character on, is returned unchanged.
			var val = match.Value.ToLower();
			if (val == "s")
				return "LastSyzygy";
			if (val.StartsWith("t2."))
			{
				var t = val.Substring(3);
				// Example: t2.5 gives (5-1)*30+10 = 130, producing HousePosToEcl(130); t3.1 gives
				// 0+20 = 20.
				if (int.TryParse(t, out int h1))
					return "HousePosToEcl(" + ((h1 - 1) * 30 + 10) + ")";
			}
			else if (val.StartsWith("t3."))
			{
				var t = val.Substring(3);
				if (int.TryParse(t, out int h2))
					return "HousePosToEcl(" + ((h2 - 1) * 30 + 20) + ")";
			}
			else if (val.StartsWith("d."))
			{
				// The ruler argument keeps the original letter case of the text after the d.
				// prefix.
				return string.Format("RulerOf({0})", match.Value.Substring(2));
			}
			return match.Value;
		}
	}
}
