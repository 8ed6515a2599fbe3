using System;
using System.Text;
using System.IO;
using System.Globalization;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace Garvevia
{
	/// <summary>

	/// Describes LIB localization key

	/// </summary>

	public struct LibKey
	{
		/// <summary>

		/// Section, key belongs to

		/// </summary>

		public LibSection Section;
		/// <summary>

		/// Key

		/// </summary>

		public string Key;
		/// <summary>

		/// Key description

		/// </summary>

		public string Description;
		/// <summary>

		/// Key tag

		/// </summary>

		public object Tag;
		/// <summary>

		/// Contructor

		/// </summary>

		/// <param name="key">Key</param>

		/// <param name="sect">Section, key belongs to</param>

		/// <param name="description">Key description</param>

		/// <param name="tag">Key additional tag</param>

		public LibKey(string key, LibSection sect = LibSection.Main, string description = null, object tag = null)
		{
			Section = sect;
			Key = key;
			Description = description;
			Tag = tag;
		}
		/// <summary>

		/// Constructor

		/// </summary>

		/// <param name="key">Key</param>

		/// <param name="description">Key description</param>

		/// <param name="tag">Key additional tag</param>

		public LibKey(string key, string description, object tag = null)
		{
			Section = LibSection.Main;
			Key = key;
			Description = description;
			Tag = tag;
		}
		/// <summary>

		/// Constructor

		/// </summary>

		/// <param name="key">Key</param>

		/// <param name="tag">Key additional tag</param>

		public LibKey(string key, object tag)
		{
			Section = LibSection.Main;
			Key = key;
			Description = null;
			Tag = tag;
		}
	}
	/// <summary>

	/// Container class for .lib file content.

	/// </summary>

	public partial class LibDictionary : EDictionary<string, string>
	{
		/// <summary>

		/// Info and formatting preprocessor

		/// </summary>

		private static LibKeyConversion keyProc = new LibKeyConversion();
		private string fileType = "";
		private string before;
		private string after;
		private EDictionary<string, string> parStr;
		private int maxWidth;

		public int MaxWidth { get => maxWidth; set => maxWidth = value; }
		public EDictionary<string, string> ParStr { get => parStr; set => parStr = value; }

		private readonly HeadersMode headers;
		public enum HeadersMode
		{
			AsIs = 0,
			Auto = 1,
			Generic = 2
		}
		bool reformat = false;

		/// <summary>

		/// Constructor

		/// </summary>
		public LibDictionary() : base(StringComparer.InvariantCultureIgnoreCase)
		{
			// The comparer makes keys case-insensitive, so "Key" and "KEY" are one entry.
			Default = "";
		}
		private static System.Text.Encoding DefaultEncoding 
		{
			get
			{
				// This is the ANSI code page of the UI culture, for example 1252 under en-US.
				return Encoding.GetEncoding(Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage);
			} 
		}
		/// <summary>

		/// Extracts description, following the key token in .lib file line

		/// </summary>

		/// <param name="sLine">Key line</param>

		/// <param name="keyLength">Length of the key token</param>

		/// <returns>Trimmed text after the key token</returns>

		private static string GetDescription(string sLine, int keyLength)
		{
			// The +1 skips the separator after the key token. For "@ABC  Hello" the token has
			// length 4, and Substring(5).Trim() gives "Hello". "@ABC " has length 5, so it gives
			// an empty string.
			if (sLine.Length > keyLength + 1)
			{
				return sLine.Substring(keyLength + 1).Trim();
			}
			return string.Empty;
		}
		/// <summary>

		/// Loads data from .lib file, adding it to dictionary

		/// </summary>

		/// <param name="fileName">input .lib file</param>

		/// <param name="encoding">

		/// Encoding, that'll be used to read file.

		/// If not provided, will be taken from current culture info.

		/// </param>

		/// <param name="append">If True - loaded data will be added to existing, if False - dictionary will be cleared</param>

		/// <param name="type">File type - see <see cref="Interpretation"/></param>

		/// <returns>True = success, False = failure</returns>

		public bool Load(string fileName, Encoding encoding = null, bool append = false, string type = "")
		{
			if (!append)
			{
				// This clears before the file is opened, so a failed open still leaves the
				// dictionary empty unless append is set.
				this.Clear();
			}
			string sLine = "";
			StreamReader s;

			try
			{
				// A byte order mark in the file overrides the given encoding.
				s = new StreamReader(fileName, encoding ?? DefaultEncoding, true);
			}
			catch
			{
				return false;
			}
			fileType = type;
			Dictionary<string, string> lstValues = new Dictionary<string, string>();
			string sKey = "";
			string sDesc = "";
			before = "";
			after = "";
			reformat = false;

			StringBuilder emptySb = new StringBuilder();

			try
			{
				while (sLine != null)
				{
					sLine = s.ReadLine();

					if (sLine == null)
					{
						break;
					}

					if (Str.IsCommentStr(sLine))
					{
						CheckPreProc(sLine);
						continue;
					}

					if (!Str.IsKeyStr(sLine))
					{
						emptySb.AppendLine(sLine);
						continue;
					}

					if (!string.IsNullOrEmpty(sKey) && emptySb.Length > 0)
					{
						AddToKey(sKey, emptySb.ToString(), "");

						if (lstValues.Count > 0)
						{
							string keyValue = string.Format("%{0}", sKey);
							foreach (string key in lstValues.Keys)
							{
								if (!string.IsNullOrEmpty(key))
								{
									AddToKey(key, keyValue, lstValues[key]);
								}
							}
							lstValues.Clear();
						}
					}

					// Only the first token counts, so "[ABC] text" yields "[ABC" for ExtractKey.
					string t = sLine.Split(new string[] { " ", ";", "]" }, StringSplitOptions.None)[0].Trim();
					sKey = Str.ExtractKey(t);

					if (sKey.Length > 0)
					{
						// A trailing '&' marks an alias key. It waits in lstValues until the next
						// key with text is flushed, then gets "%" plus that key, with its own
						// description. sKey is emptied so the alias never gets a text block of its
						// own.
						if (sKey.EndsWith("&"))
						{
							sKey = keyProc.ParseKey(sKey.Remove(sKey.Length - 1), fileType, false);
							sDesc = GetDescription(sLine, t.Length);
							// Dictionary.Add throws on a key already waiting in lstValues, which
							// is case-sensitive. The catch below then makes Load return false.
							lstValues.Add(sKey, sDesc);
							sKey = string.Empty;
						}
						else
						{
							sKey = keyProc.ParseKey(sKey, fileType, false);
							sDesc = GetDescription(sLine, t.Length);
						}
					}
					else
					{
						sDesc = string.Empty;
					}

					emptySb.Clear();

					// The description is stored as a first line starting with "[". Save and
					// GetKeyDescription rely on that prefix to tell it from the text.
					if (!string.IsNullOrEmpty(sDesc))
					{
						emptySb.AppendLine($"[{sDesc}");
					}
				}

				// This repeats the in-loop flush for the last key, which has no following key line
				// to trigger it.
				if (!string.IsNullOrEmpty(sKey) && emptySb.Length > 0)
				{
					AddToKey(sKey, emptySb.ToString(), "");

					if (lstValues.Count > 0)
					{
						string keyValue = string.Format("%{0}", sKey);
						foreach (string key in lstValues.Keys)
						{
							if (!string.IsNullOrEmpty(key))
							{
								AddToKey(key, keyValue, lstValues[key]);
							}
						}
						lstValues.Clear();
					}
				}
			}
			catch
			{
				return false;
			}
			finally
			{
				s.Close();
			}
			return true;
		}/// <summary>

		 /// Saves dictionary content to .lib file

		 /// </summary>

		 /// <param name="fileName">Output file</param>

		 /// <param name="encoding">

		 /// Encoding, that'll be used to write file.

		 /// If not provided, will be taken from current culture info.

		 /// </param>

		 /// <param name="useBrackets">If true - key will have brackets</param>

		 /// <param name="reFormat">If true - localization content will be reformatted before saving</param>

		 /// <returns>True = success, False = failure</returns>

		public bool Save(string fileName, System.Text.Encoding encoding = null, bool useBrackets = false, bool reFormat = false,
			bool noIndent = false, bool useCaps = false)
		{
			StreamWriter s;
			try
			{
				s = new StreamWriter(fileName, false, encoding ?? DefaultEncoding);
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message);
				return false;
			}
			string format = useBrackets ? "[{0}] {1}" : "@{0} {1}";

			foreach (string k in Keys)
			{
				// TrimEnd drops the space left after the key when there is no description.
				s.WriteLine(string.Format(format, k, GetKeyDescription(k)).TrimEnd());

				string[] lines = Str.SplitLines(this[k], false);

				if (reFormat)
				{
					StringBuilder currentSb = new StringBuilder();

					string[] arLines = lines;

					for(int i = 0; i < arLines.Length; i++)
					{
						string line = arLines[i];
						// Description lines are dropped before reformatting, so they are not
						// treated as text.
						if (!line.StartsWith("["))
						{
							currentSb.AppendLine(line);
						}
					}

					lines = Str.SplitLines(Str.FormatText(currentSb.ToString(), noIndent, useCaps), false);
				}

				for (int i = 0; i < lines.Length; i++)
				{
					string line = lines[i];
					if (!line.StartsWith("["))
					{
						s.WriteLine(line);
					}
				}

				// A blank line separates entries.
				s.WriteLine();
			}

			s.Close();

			return true;
		}

		private void CheckPreProc(string sLine)
		{
			sLine = Str.RemoveComment(sLine).TrimStart();

			if (sLine.StartsWith("#before"))
			{
				// 7 is the length of "#before". Unescape turns escapes such as "\n" into the
				// characters they stand for.
				before = Regex.Unescape(sLine.Remove(0, 7).TrimStart());
			}
			else if (sLine.StartsWith("#after"))
			{
				after = Regex.Unescape(sLine.Remove(0, 6).TrimStart());
			}
			else if (sLine.Contains("#reformat"))
			{
				reformat = true;
			}
		}

		private string FormatValue(string s)
		{
			// Trailing blank lines collapse to one line end. For example, "a\r\n\r\n\r\n" becomes
			// "a\r\n".
			while(s.EndsWith(Environment.NewLine + Environment.NewLine))
			{
				s = s.Remove(s.Length - Environment.NewLine.Length);
			}
			
			return s;
		}

		private void AddToKey(string key, string value, string descr = "")
		{
			// The key may not exist yet here, so this read must yield a value rather than throw
			// for a missing key.
			string previousValue = this[key];

			value = FormatValue(value);

			if (!string.IsNullOrWhiteSpace(descr))
			{
				value = $"[{descr}{Environment.NewLine}{value}";
			}

			if (string.IsNullOrWhiteSpace(previousValue))
			{
				this[key] = value;
				return;
			}

			// A key loaded more than once keeps each block, joined by "@".
			this[key] = $"{previousValue}@{value}";
		}
		private string CheckReference(string s, ICollection<string> lst)
		{
			string trim = s.TrimStart();
			if (trim.StartsWith("%"))
			{
				return GetTxt(keyProc.ParseKey(trim.Remove(0, 1).TrimEnd(), fileType, false), lst, 0, false);
			}
			return $"{s}{Environment.NewLine}";
		}

		/// <summary>

		/// Returns description for localization keys and its LIB key notation 

		/// </summary>

		/// <param name="key">Localization key</param>

		/// <returns>

		/// Description for LIB notation of localization keys.

		/// </returns>

		public string GetKeyDescription(string key)
		{
			string t;
			if (!TryGetValue(key, out t))
			{
				TryGetValue(Interpretation.ReverseKey(key), out t);
			}

			if (string.IsNullOrWhiteSpace(t))
			{
				return string.Empty;
			}
			else if (t.StartsWith("["))
			{
				return TransformText(Str.GetFirstLine(t).Substring(1));
			}
			else if (t.StartsWith("%"))
			{
				return GetKeyDescription(Str.GetFirstLine(t).Substring(1));
			}
			else
			{
				return string.Empty;
			}
		}
		public void ClearPar()
		{
			// Keys are copied first so that values can be set while iterating.
			foreach (string p in new List<string>(parStr.Keys))
			{
				parStr[p] = "";
			}
		}
		private string TransformText(string txt)
		{
			if (parStr != null)
			{
				// The loop body runs once because of the break. Replacement is plain text, so a
				// name that is the prefix of another can replace part of the longer one, depending
				// on key order.
				while (txt.IndexOf('&') >= 0)
				{
					foreach (string i in parStr.Keys)
					{
						txt = txt.Replace($"&{i}", parStr[i]);
					}
					break;
				}
			}
			return txt;
		}
	}
}
