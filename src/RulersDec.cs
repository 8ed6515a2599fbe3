using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
namespace Garvevia
{
    public partial class RulersDec : FlatFileBased
    {
        private const string FILE_EXT    = ".dec";
        private static readonly char[] SEPARATORS = { ',', ';' };
        private static string _path;
        private static string _title;
        /// <summary>
        /// One entry per 10-degree segment of longitude, read in order. It is null after Clear or
        /// after loading blank text.
        /// </summary>
        private Body[] Rulers;
        public RulersDec(string name) : this()
        {
            Name = name;
        }

        public override string Title { get { return _title; } }
        public override string FileExt { get { return FILE_EXT; } }
        public override string DefaultPath { get { return Misc.GetUserFolder(_path); } }
        public override string AppPath { get { return Misc.GetUserFolder(_path, true); } }
        public bool IsEmpty { get { return (Rulers?.Length ?? 0) == 0; } }

        public override void Clear()
        {
            Rulers = null;
        }

        /// <summary>
        /// Returns false only when the file cannot be opened. Lines that are not comments or empty
        /// are joined with nothing between them, so a value split across two lines becomes one
        /// token. Parsing replaces whatever table was held before.
        /// </summary>
        public override bool LoadFromFile(string path)
        {
            bool ok;
            StreamReader reader;
            try
            {
                reader = new StreamReader(path);
            }
            catch
            {
                ok = false;
                return ok;
            }
            var line = "";
            var sb   = new StringBuilder();
            try
            {
                while (line != null)
                {
                    if (!Str.IsCommentOrEmptyStr(line)) sb.Append(line);
                    line = reader.ReadLine();
                }
            }
            finally
            {
                reader.Close();
            }
            ParseText(sb.ToString());
            return ok = true;
        }

        /// <summary>
        /// Each separator-delimited token is tried in turn as a Body name or value, then through
        /// AstroFormula.TryParseBody, then as an integer cast to Body. A token that matches none
        /// becomes Body.None, so the table keeps one slot per token and later positions do not
        /// shift.
        /// </summary>
        private Body[] ParseString(string s)
        {
            var split = s.Split(SEPARATORS);
            var list = new List<Body>();
            foreach (var item in split)
            {
                string str = item;
                Body body;
                int degrees;
                if (Enum.TryParse(str, out body)) list.Add(body);
                else if (AstroFormula.TryParseBody(str, out body)) list.Add(body);
                else if (int.TryParse(str, out degrees))list.Add((Body) degrees);
                else list.Add(Body.None);
            }
            return list.ToArray();
        }

        private void ParseText(string text)
        {
            Clear();
            if (string.IsNullOrWhiteSpace(text)) return;
            // Stripping parentheses lets the compact "(1,2,3)" text written by ToString(true) load
            // back as a plain list.
            Rulers = ParseString(text.Replace("(", "").Replace(")", ""));
        }

        /// <summary>
        /// An open failure from I/O or access rights is reported through Misc.ExceptionMessage and
        /// returns false. A failure during the write returns false without a message. The writer is
        /// closed in both cases.
        /// </summary>
        public override bool SaveToFile(string path)
        {
            bool ok = true;
            StreamWriter writer;
            try
            {
                writer = new StreamWriter(path);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                Misc.ExceptionMessage(e);
                return false;
            }
            try
            {
                writer.Write(ToString());
            }
            catch
            {
                ok = false;
            }
            finally
            {
                writer.Close();
            }
            return ok;
        }

        /// <summary>
        /// Rulers must be non-null here, since only the parameterless ToString checks IsEmpty.
        /// </summary>
        public string ToString(bool zetFormat)
        {
            // Tables of 36 or more entries are written in groups of three, each group under a "//
            // sign" header line. Smaller tables are written on a single line.
            bool compact = Rulers.Length < 36;
            StringBuilder sb   = new StringBuilder();
            if (zetFormat)
            {
                if (compact) sb.Append("(");
                for (int i = 0; i < Rulers.Length; i++) {
                    if (i % 3 == 0 && !compact)
                    {
                        if (i > 0) sb.AppendLine();
                        sb.AppendLine($"// {BodyGroup.AsSign(i / 3)}");
                    }
                    // The zet format writes numeric Body values, and the other format writes enum
                    // names.
                    sb.Append((int) Rulers[i]);
                    if (i < Rulers.Length - 1) sb.Append(",");
                }
                if (compact) sb.AppendLine(")");
            }
            else
            {
                for (int i = 0; i < Rulers.Length; i++) {
                    if (i % 3 == 0 && !compact)
                    {
                        if (i > 0) sb.AppendLine();
                        sb.AppendLine($"// {BodyGroup.AsSign(i / 3)}");
                    }
                    sb.Append(Rulers[i]);
                    if (i < Rulers.Length - 1) sb.Append(",");
                }
            }
            return sb.ToString();
        }

        public override string ToString()
        {
            if (IsEmpty)  return  string.Empty;
            return ToString(false);
        }
        public Body GetRuler(Degree lon)
        {
            if (IsEmpty) return Body.None;
            // For example, lon.Degrees of 125 gives segment 12. With 36 entries that is index 12,
            // and with 7 entries the modulo wraps it to index 5.
            return Rulers[lon.Degrees / 10 % Rulers.Length];
        }
        public Dignity Essential(Body body, Position pos)
        {
            if (pos != null)
            {
                // Face is returned only when the ruler of the segment holding pos equals body. A
                // null position gives None.
                return GetRuler(pos.Lon) == body ? Dignity.Face : Dignity.None;
            }
            return Dignity.None;
        }
        public bool MutualReception(Body body, Position pos, Body body2, Position pos2)
        {
            // True when each body lies in a segment ruled by the other. If either position is
            // null, the result is false.
            if (pos != null && pos2 != null) return GetRuler(pos.Lon) == body2 && GetRuler(pos2.Lon) == body;
            return false;
        }

        /// <summary>
        /// Lists the files with the .dec extension in the user folder built from _path.
        /// </summary>
        public static IList<string> FileList()
        {
            return GetFileList(Misc.GetUserFolder(_path), FILE_EXT);
        }
    }
}
