using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace Garvevia
{
	public partial class LibDictionary
	{
		private int referenceDepth;

		/// <summary>
		/// Text of a key: its blocks (a key loaded more than once keeps each one) without the
		/// description lines, "%KEY" references replaced by that key's text, the &amp;parameters of
		/// ParStr filled in. A line "?COND text" is kept only when lst holds COND (the conditions
		/// of the chart, e.g. its gender and type, or the bodies a star aspects). The #reformat
		/// option reflows the text; width (0: MaxWidth, 0 there too: none) wraps its lines; html
		/// gives paragraphs as HTML. The #before/#after strings enclose the result. A referenced
		/// text gets all this once, with the text that refers to it.
		/// </summary>
		public string GetTxt(string key, ICollection<string> lst, int width, bool html)
		{
			string value;
			if (!TryGetValue(key, out value))
			{
				TryGetValue(Interpretation.ReverseKey(key), out value);
			}
			if (string.IsNullOrWhiteSpace(value))
			{
				return string.Empty;
			}

			StringBuilder sb = new StringBuilder();
			referenceDepth++;
			try
			{
				foreach (string l in Str.SplitLines(FormatValue(value), false))
				{
					string line = l.StartsWith("@") ? l.Substring(1) : l;
					if (line.StartsWith("["))
					{
						continue;
					}
					if (line.StartsWith("?"))
					{
						int sp = line.IndexOfAny(new[] { ' ', '\t' });
						string cond = sp < 0 ? line.Substring(1) : line.Substring(1, sp - 1);
						if (lst == null || !lst.Contains(cond))
						{
							continue;
						}
						line = sp < 0 ? string.Empty : line.Substring(sp + 1);
					}
					sb.Append(CheckReference(line, lst));
				}
			}
			finally
			{
				referenceDepth--;
			}
			if (referenceDepth > 0)
			{
				return sb.ToString();
			}

			string txt = TransformText(sb.ToString());
			if (reformat)
			{
				txt = Str.FormatText(txt, false, false);
			}
			int w = width > 0 ? width : maxWidth;
			if (w > 0)
			{
				txt = WrapLines(txt, w);
			}
			txt = txt.TrimEnd();
			if (html)
			{
				txt = string.Concat(Str.SplitLines(txt, true).Select(p => $"<p>{WebUtility.HtmlEncode(p.Trim())}</p>"));
			}
			return $"{before}{txt}{after}";
		}

		private static string WrapLines(string txt, int width)
		{
			StringBuilder sb = new StringBuilder();
			foreach (string line in Str.SplitLines(txt, false))
			{
				string rest = line;
				while (rest.Length > width)
				{
					int cut = rest.LastIndexOf(' ', width);
					if (cut <= 0)
					{
						cut = width;
					}
					sb.AppendLine(rest.Substring(0, cut).TrimEnd());
					rest = rest.Substring(cut).TrimStart();
				}
				sb.AppendLine(rest);
			}
			return sb.ToString();
		}
	}
}
