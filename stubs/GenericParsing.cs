// Stand-in for GenericParsing (GenericParserAdapter, a delimited-text parser library not served by
// any registry here): a small CSV reader that hands its rows on as a System.Data.DataTable.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace GenericParsing
{
	public class GenericParserAdapter : IDisposable
	{
		TextReader reader;

		public char? ColumnDelimiter { get; set; } = ',';

		public bool FirstRowHasHeader { get; set; }

		public char? TextQualifier { get; set; } = '"';

		public bool TrimResults { get; set; }

		public void SetDataSource(string path)
		{
			SetDataSource(path, Encoding.UTF8);
		}

		public void SetDataSource(string path, Encoding encoding)
		{
			Close();
			reader = new StreamReader(path, encoding, true);
		}

		public void SetDataSource(TextReader textReader)
		{
			Close();
			reader = textReader;
		}

		/// <summary>
		/// Reads all rows; columns are named from the header row or Column1, Column2 ... Empty lines
		/// are skipped; a field missing at the end of a row is DBNull.
		/// </summary>
		public DataTable GetDataTable()
		{
			var table = new DataTable();
			List<string> row;
			bool first = true;

			while ((row = ReadRow()) != null)
			{
				if (row.Count == 1 && row[0].Length == 0)
					continue;

				if (first && FirstRowHasHeader)
				{
					foreach (var name in row)
						table.Columns.Add(name.Trim());
					first = false;
					continue;
				}
				first = false;

				while (table.Columns.Count < row.Count)
					table.Columns.Add("Column" + (table.Columns.Count + 1));

				DataRow dr = table.NewRow();
				for (int i = 0; i < row.Count; i++)
					dr[i] = row[i];
				table.Rows.Add(dr);
			}

			return table;
		}

		/// <summary>One record; a qualified field may hold delimiters, doubled qualifiers and line breaks.</summary>
		List<string> ReadRow()
		{
			if (reader == null || reader.Peek() < 0)
				return null;

			var fields = new List<string>();
			var sb = new StringBuilder();
			bool quoted = false, wasQuoted = false;
			int c;

			while ((c = reader.Read()) >= 0)
			{
				char ch = (char) c;

				if (quoted)
				{
					if (ch == TextQualifier)
					{
						if (reader.Peek() == TextQualifier)
							sb.Append((char) reader.Read());
						else
							quoted = false;
					}
					else
						sb.Append(ch);
				}
				else if (ch == TextQualifier && sb.ToString().Trim().Length == 0)
				{
					sb.Clear();
					quoted = wasQuoted = true;
				}
				else if (ch == ColumnDelimiter)
				{
					fields.Add(Field(sb, wasQuoted));
					wasQuoted = false;
				}
				else if (ch == '\r' || ch == '\n')
				{
					if (ch == '\r' && reader.Peek() == '\n')
						reader.Read();
					break;
				}
				else if (!wasQuoted || !char.IsWhiteSpace(ch))
					sb.Append(ch);
			}

			fields.Add(Field(sb, wasQuoted));
			return fields;
		}

		string Field(StringBuilder sb, bool wasQuoted)
		{
			string s = sb.ToString();
			sb.Clear();
			return TrimResults && !wasQuoted ? s.Trim() : s;
		}

		public void Close()
		{
			if (reader != null)
			{
				reader.Dispose();
				reader = null;
			}
		}

		public void Dispose()
		{
			Close();
		}
	}
}
