using System;
using System.IO;
using System.Collections.Generic;
using System.Text;

namespace Garvevia
{
	/// <summary>
	/// Dignity based on Triplicities
	/// </summary>
	public partial class RulersTrr : FlatFileBased
	{
		private const String FILE_EXT = ".trr";
		private static readonly char[] SEPARATORS;
		private static String _path;
		private static String _title;

		/// <summary>
		/// Maps an element to its rulers as [diurnal, nocturnal, co-ruler]. ParseText writes into
		/// it directly, so it must already exist before loading.
		/// </summary>
		private Dictionary<Body, Body[]> Rulers;

        public RulersTrr(String name) : this()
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
			// Empties the dictionary in place and keeps the same instance.
			Rulers?.Clear();
		}

		/// <summary>
		/// Empty
		/// </summary>
		public Boolean IsEmpty
		{
			get
			{
				return (Rulers?.Count ?? 0) == 0;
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
					// Unlike the .dgr loader, lines starting with "*" are kept and parsed.
					if (!Str.IsCommentOrEmptyStr(str))
						arrText.Add(str);
				}
				bReturn = true;
			}
			finally
			{
				streamReader.Close();
			}
			ParseText(arrText);
			return bReturn;
		}

		/// <summary>
		/// Parse String List
		/// </summary>
		/// <param name="arrText">String list</param>
		private void ParseText(List<String> arrText)
		{
			Body b;
			Body key;
			int j;
			String word;

			Clear();

			if (arrText.Count == 0)
				return; // Error

			foreach (string str in arrText)
            {
				// Each line holds an element followed by its rulers. Empty tokens become
				// Body.None, and an unreadable key becomes Body.None.
				string[] strArr = str.Split(SEPARATORS);
				// Create temporary list
				List<Body> aList = new List<Body>();
				for (j = 0; j < strArr.Length; j++)
				{
					word = strArr[j];
					// Get Body
					if (Enum.TryParse(word, out b))
						aList.Add(b); // found
					else if (AstroFormula.TryParseBody(word, out b))
						aList.Add(b); // found
					else if (int.TryParse(word, out int num))
						aList.Add((Body)num);
					else
						aList.Add(Body.None); // not found
				}

				// first is the key
				key = aList[0];
				// Split always returns at least one token, so index 0 exists even for a blank
				// line.
				aList.RemoveAt(0);
				// A repeated element overwrites the earlier line.
				Rulers[key] = aList.ToArray();
			}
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
		/// ToString
		/// </summary>
		/// <returns>String</returns>
		public override String ToString()
		{
			if (IsEmpty)
				return string.Empty;
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("// Diurnal Nocturnal Co-Ruler");
			foreach (var b in Rulers.Keys)
            {
				sb.AppendFormat("{0} {1}", b, Str.ToBodyListString(Rulers[b], SEPARATORS[0].ToString()));
				sb.AppendLine();
			}
			return sb.ToString();
		}

		/// <summary>
		/// Get all rulers based on longitude
		/// </summary>
		/// <param name="lon">Ecliptical longitude 0-360</param>
		/// <returns>Array of bodies where index 0 = diurnal ruler, 1 = nocturnal ruler and 2 = co-ruler</returns>
		public Body[] GetRulers(Degree lon)
        {
			if (IsEmpty)
				return null;
			// If the file has no line for this position's element, the dictionary throws
			// KeyNotFoundException rather than returning null.
			return Rulers[BodyGroup.Element(BodyGroup.AsSign(lon.ZS))];
		}

		/// <summary>
		/// Get the ruler depends on the triplicity
		/// </summary>
		/// <param name="dig">Dignity</param>
		/// <param name="lon">Degree</param>
		/// <param name="diurnal">Nocturnal if false (override global option)</param>
		/// <returns>Body</returns>
		public Body GetRuler(Dignity dig, Degree lon, Boolean diurnal = true)
		{
			Body[] arr = GetRulers(lon);
			if (arr == null)
				return Body.None;
			switch (dig)
			{
				case Dignity.TriplicityInSect:
					// With a single ruler, that ruler serves both sects.
					return arr[diurnal || arr.Length < 2 ? 0 // Day ruler
						: 1]; // Night Ruler
				case Dignity.TriplicityOutSect:
					// Out of sect is the night ruler by day and the day ruler by night.
					return arr[!diurnal || arr.Length < 2 ? 0 // Day ruler
						: 1]; // Night Ruler
				case Dignity.TriplicityExtra:
					// A co-ruler exists only when at least three rulers are listed.
					if (arr.Length > 2)
						return arr[2];
					break;
			}
			return Body.None;
		}

		/// <summary>
		/// Essential dignity of a planet based on the triplicity rules.
		/// </summary>
		/// <param name="pl">Body as Pl.Sol etc.</param>
		/// <param name="lon">Degree</param>
		/// <param name="diurnal">Diurnal (Sect)</param>
		/// <returns>Dignity</returns>
		public Dignity Essential(Body pl, Degree lon, Boolean diurnal = true)
		{
			Body[] d = GetRulers(lon);
			if (d != null)
			{
				// The first matching index decides. With d = [Sol, Jupiter, Saturn] and diurnal
				// false, Jupiter matches at i = 1 and is in sect.
				for (Int32 i = 0; i < d.Length; i++)
				{
					// If non-dignified then continue to next ruler
					if (d[i] != pl)
						continue;
					else if (i == 2)
						return Dignity.TriplicityExtra;
					// Sect dignities
					else if (i == 0 && diurnal)
						return Dignity.TriplicityInSect;
					else if (i == 1 && !diurnal)
						return Dignity.TriplicityInSect;
					else if (i == 1 && diurnal)
						return Dignity.TriplicityOutSect;
					else if (i == 0 && !diurnal)
						return Dignity.TriplicityOutSect;
					// A match at index 3 or higher ends the search with no dignity.
					break;
				}
			}
			return Dignity.None;
		}
		/// <summary>
		/// File list
		/// </summary>
		/// <returns>IEnumerable FileName, Path</returns>
		public static IList<String> FileList()
		{
			return GetFileList(Misc.GetUserFolder(_path), FILE_EXT);
		}
	}
}
