using System;
using System.IO;
using System.Collections.Generic;
using System.Text;

namespace Garvevia
{
    /// <summary>
    /// Degree rulers, diurnal and nocturnal
    /// </summary>
    public partial class RulersDgr : FlatFileBased
    {
		/// <summary>
		/// Saved files take this extension, and FileList searches for it.
		/// </summary>
		private const String FILE_EXT = ".dgr";
		private static readonly char[] SEPARATORS;
		private static String _path;
		private static String _title;

        private Body[] DayRulers;
		private Body[] NightRulers;

		public RulersDgr(String name) : this()
        {
			Name = name;
		}

		/// <summary>
		/// Title
		/// </summary>
		public override String Title
		{
			get { return _title; }
		}

		/// <summary>
		/// File extension
		/// </summary>
		public override String FileExt
		{
			get { return FILE_EXT; }
		}

		/// <summary>
		/// Default path
		/// </summary>
		public override String DefaultPath
		{
			get { return Misc.GetUserFolder(_path); }
		}
		/// <summary>
		/// Application data path
		/// </summary>
		public override String AppPath
		{
			get { return Misc.GetUserFolder(_path, true); }
		}

		/// <summary>
		/// Clear
		/// </summary>
		public override void Clear()
		{
			DayRulers = null;
			NightRulers = null;
		}

		/// <summary>
		/// Empty
		/// </summary>
		public Boolean IsEmpty
		{
			get
			{
				// Emptiness depends only on the day list. A night list alone does not make the
				// table usable.
				return (DayRulers?.Length ?? 0) == 0;
			}
		}

		public bool UseSeparateRulers
		{
			get
			{
				// Null and empty night lists both give false.
				return NightRulers?.Length > 0;
			}
		}

		/// <summary>
		/// Read from a file
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public override bool LoadFromFile(string path)
		{
			Boolean bReturn = false;

			// Open file
			StreamReader streamReader;
			try
            {
				streamReader = new StreamReader(path);
			} 
			catch
			{
				return false;
			}
			String str = "";
			List<String> arrText = new List<string>();
			try
			{
				while (str != null)//Gets the lines from the file
				{
					str = streamReader.ReadLine();
					// Lines starting with "*" are dropped so that the "*Day" and "*Night" headers
					// of the compact format are not parsed as rulers.
					if (!Str.IsCommentOrEmptyStr(str) && !str.StartsWith("*"))
						arrText.Add(str);
				}
				bReturn = true;
			}
			finally
			{
				streamReader.Close();
			}
			// Only a failure to open returns false. A read error propagates after the reader is
			// closed, and the table is not parsed.
			ParseText(arrText);
			return bReturn;
		}

		/// <summary>
		/// Parse string
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		private Body[] ParseString(string s)
		{
			int i;
			string word;

			// Split keeps empty tokens, so doubled separators become Body.None entries and
			// lengthen the list that GetRuler cycles through.
			string[] strArr = s.Split(SEPARATORS);
			
			// Create temporary list
			List<Body> aList = new List<Body>();
			for (i = 0; i < strArr.Length; i++)
			{
				word = strArr[i];
				// Get Body
				if (Enum.TryParse(word, out Body body))
					aList.Add(body); // found
				else if (AstroFormula.TryParseBody(word, out body))
					aList.Add(body); // found
				else if (int.TryParse(word, out int num))
                    aList.Add((Body)num); // found
                else
                    aList.Add(Body.None); // not found
			}

			// Return
			return aList.ToArray();
		}
		
		/// <summary>
		/// Parse String List
		/// </summary>
		/// <param name="arrText">String list</param>
		private void ParseText(List<String> arrText)
		{
			Clear();

			if (arrText.Count == 0)
				return; // Error

			// One or two lines are read as a day list and then a night list, with the parentheses
			// of the compact format removed. Three or more lines are joined into a single day list
			// with no separator between them and no night list. Such lines must end with a
			// separator, or their edge tokens merge.
			if (arrText.Count <= 2)
			{
				DayRulers = ParseString(arrText[0].Replace("(", "").Replace(")", ""));
				if (arrText.Count == 2)
					NightRulers = ParseString(arrText[1].Replace("(", "").Replace(")", ""));
			}
			else
				DayRulers = ParseString(String.Join(String.Empty, arrText));
		}

		/// <summary>
		/// Write to a file
		/// </summary>
		/// <param name="path">File path</param>
		/// <returns>true if success</returns>
		public override Boolean SaveToFile(String path)
		{
			// Save
			Boolean bReturn = true;
			StreamWriter streamWriter;
			try
			{
				// Write
				streamWriter = new StreamWriter(path);
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException) // Impossible to open a file for writing
			{
				Misc.ExceptionMessage(ex);
				return false;
			}
			try
			{
				// An empty table gives an empty string, so an empty file is written. Reloading it
				// leaves the table empty.
				streamWriter.Write(ToString());
			}
			catch
			{
				bReturn = false;
			}
			finally
			{
				streamWriter.Close();
			}
			return bReturn;
		}

		/// <summary>
		/// ToString formatted
		/// </summary>
		/// <param name="zetFormat"></param>
		/// <returns></returns>
		public String ToString(Boolean zetFormat)
		{
			StringBuilder strB = new StringBuilder();
			// Zet format
			if (zetFormat)
			{
				// Rulers are written as their integer values. Unlike ToString(), this has no empty
				// check, so DayRulers must be loaded.
				if (UseSeparateRulers)
					strB.AppendLine("*Day");
				strB.Append("(");
				for (Int32 i = 0; i < DayRulers.Length; i++)
				{
					if (i > 0)
						strB.Append(",");
					strB.Append((Int32)DayRulers[i]);
				}
				strB.AppendLine(")");
				if (UseSeparateRulers)
				{
					strB.AppendLine("*Night");
					strB.Append("(");
					for (int j = 0; j < NightRulers.Length; j++)
					{
						if (j > 0)
							strB.Append(",");
						strB.Append((Int32)NightRulers[j]);
					}
					strB.AppendLine(")");
				}
			}
			else // Default format
			{
				if (UseSeparateRulers)
					strB.AppendLine("// Diurnal rulers");
				// Day rulers come before night rulers, which is the order ParseText reads them in.
				strB.AppendLine(Str.ToBodyListString(DayRulers, SEPARATORS[0].ToString()));
				if (UseSeparateRulers)
				{
					strB.AppendLine("// Nocturnal rulers");
					strB.AppendLine(Str.ToBodyListString(NightRulers, SEPARATORS[0].ToString()));
				}
			}
			
			return strB.ToString();
		}

		/// <summary>
		/// ToString
		/// </summary>
		/// <returns>String</returns>
		public override String ToString()
		{
			return IsEmpty ? String.Empty : ToString(false);
		}

		/// <summary>
		/// Get a ruler based on the diurnality
		/// </summary>
		/// <param name="lon">Ecliptical longitude in degrees 0-360</param>
		/// <param name="diurnal">Nocturnal if false (override global option)</param>
		/// <returns>Body</returns>
		public Body GetRuler(Degree lon, Boolean diurnal = true)
		{
			if (IsEmpty)
				return Body.None;
			// Without a night list, the day list serves both sects.
			if (!UseSeparateRulers || diurnal)
				return DayRulers[lon.Degrees % DayRulers.Length];
			// Nocturnal
			return NightRulers[lon.Degrees % NightRulers.Length];
		}

		/// <summary>
		/// Check if it is the ruler of a planet
		/// </summary>
		/// <param name="body">Body</param>
		/// <param name="pos">Position</param>
		/// <param name="diurnal">Nocturnal if false (override global option)</param>
		/// <returns>true if it is it ruler</returns>
		public Dignity Essential(Body body, Position pos, Boolean diurnal = true)
		{
			// A null position never has a dignity.
			if (pos != null && GetRuler(pos.Lon, diurnal) == body)
				return Dignity.Degree;
			return Dignity.None;
		}

		/// <summary>
		/// Check if the two bodies are in mutual reception
		/// </summary>
		/// <param name="body">Body</param>
		/// <param name="pos">Position</param>
		/// <param name="body2">Body 2</param>
		/// <param name="pos2">Position 2</param>
		/// <param name="diurnal">Nocturnal if false (override global option)</param>
		/// <returns>true if are in Mutual Reception</returns>
		public bool MutualReception(Body body, Position pos,
			Body body2, Position pos2, Boolean diurnal = true)
		{
			// Each body must rule the other's position, and both are looked up in the same sect.
			if (pos != null && GetRuler(pos.Lon, diurnal) == body2
				&& pos2 != null && GetRuler(pos2.Lon, diurnal) == body)
				return true;
			return false;
		}

		/// <summary>
		/// File list
		/// </summary>
		/// <returns>IEnumerable FileName, Path</returns>
		public static IList<String> FileList()
		{
			// Lists only the user folder, not AppPath.
			return GetFileList(Misc.GetUserFolder(_path), FILE_EXT);
		}
	}
}
