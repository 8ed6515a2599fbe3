/*
 * Holds a named set of integer scores per dignity, a set of scored objects and a list of lots, and
 * saves them as XML through MySerializer. The dictionary and list are not written directly:
 * ObjsStr, LotStr and ScoresStr turn them into text on save and parse that text back on load,
 * while the XmlIgnore members hold the live state. The constructor fills default scores, and
 * ScoresParse replaces them wholesale. CalcAffetic uses the scores to total, for each body, how
 * often it appears in the essential-dignity dispositions of the objects and then of the lots,
 * weighted by each dignity's score.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Garvevia.Components.Misc;

namespace Garvevia
{
    // ------------------------------ ------------------------------ //
    // ScoreSet entity
    // ------------------------------ ------------------------------ //
    public class ScoreSet : FlatFileBased
    {
        private const string FILE_EXT = ".sc";
        /// <summary>
        /// Starting Body value for parsed lots, which count down from here.
        /// </summary>
        private const int LOT_START = -10;
        
        protected static readonly string NEW_NAME;
        protected static readonly char[] SEPARATORS;
        
        /// <summary>
        /// Folder setting shared by every instance; DefaultPath, AppPath and FileList all resolve
        /// through it.
        /// </summary>
        protected internal static string f_path;
        
        private static readonly string _title;
        /// <summary>
        /// Next Body value to give a parsed lot. It is static, so lots parsed by any ScoreSet in
        /// the process share one counter and get distinct values.
        /// </summary>
        private static int _lotOffset;
        
        /// <summary>
        /// Live scores keyed by dignity; ScoresStr reads and rewrites it, and a dignity absent here
        /// scores 0 through the indexer.
        /// </summary>
        protected Dictionary<Dignity, int> scor;
        
        /// <summary>
        /// Result of the last CalcAffetic call, replaced as a whole on each call and not saved.
        /// </summary>
        [XmlIgnore]
        public EDictionary<Body, int> Affetic;
        
        // ------ Fields ------ //
        private string description = "";

        private ObjSet _objs;
        private List<Lot> _lots;

        // ------ Properties ------ //

        private static int LotOffset
        {
            get => _lotOffset;
            // Once the counter goes below -10000 it restarts at LOT_START, e.g. -10000 is kept but
            // -10001 becomes -10.
            set { if (value < -10000) _lotOffset = LOT_START; else _lotOffset = value; }
        }
        
        [XmlIgnore]
        public Dictionary<Dignity, int> Scores => scor;

        /// <summary>
        /// Missing dignities read as 0, so the calculation can multiply by this without checking
        /// the key.
        /// </summary>
        public int this[Dignity dig] => scor.TryGetValue(dig, out var i) ? i : 0;

        public string Description
        {
            get => description;
            set 
            { 
                // Saved is cleared only on a real change, so assigning the same text leaves Saved
                // as it was.
                if (description != value) 
                {
                    description = value;
                    Saved = false;
                }
            }
        }
        
        /// <summary>
        /// The set of bodies whose dispositions are scored.
        /// </summary>
        [XmlIgnore]
        public ObjSet Objs { get => _objs; set => _objs = value; }
        
        /// <summary>
        /// Serializable property to replace Objs.
        /// </summary>
        [XmlElement("Objs")]
        public string ObjsStr { get => Objs.ToString(); set => Objs.Parse(value); }
        
        [XmlIgnore]
        public List<Lot> Lots { get => _lots; set => _lots = value; }
        
        /// <summary>
        /// Setting this reparses every lot, so each parsed lot takes new Body numbers from
        /// LotOffset.
        /// </summary>
        [XmlElement("Lots")]
        public string LotStr { get => LotsToString(); set => _lots = ParseLots(value); }
        
        /// <summary>
        /// Serializable property to replace Scores.
        /// </summary>
        [XmlText, Browsable(false)]
        public string ScoresStr { get => ScoresToString(); set => ScoresParse(value); }

        /// <summary>
        /// Both paths come from the static f_path; they differ only in the extra flag passed to
        /// Misc.GetUserFolder.
        /// </summary>
        public override string DefaultPath => Misc.GetUserFolder(f_path);

        public override string AppPath => Misc.GetUserFolder(f_path, true);
        
        // For FlatFileBased compliance
        public override string FileExt => FILE_EXT;

        public override string NewName => NEW_NAME;

        public override string Title => _title;

        // ------ Methods ------ //


        public override void Clear()
        {
            // Setting the text properties runs their parsers: an empty ScoresStr leaves no scores
            // at all, not the constructor defaults, and an empty LotStr sets Lots to null.
            ScoresStr = "";
            ObjsStr = "";
            LotStr = "";
            Description = "";
        }

        public override bool LoadFromFile(string path)
        {
            // The file is read into a separate instance first, so a failed read returns false and
            // leaves this one unchanged.
            if (MySerializer<ScoreSet>.LoadFromXml(out var score, path, true))
            {
                // Name is read before Clear and the copy and written back after them, so this
                // instance keeps its own Name whatever the copy brings.
                var objName = Name;
                Clear();
                Misc.CopyPropertiesTo(score, this);
                Name = objName;
                return true;
            }
            return false;
        }
        
        public override bool SaveToFile(string path) => MySerializer<ScoreSet>.SaveToXml(this, path);

        public ScoreSet()
        {
            _objs = new ObjSet();
            // Defaults run symmetrically from Ruler at 3 to Detriment at -3, with Neutral at 0.
            scor = new Dictionary<Dignity, int>
            {
                {Dignity.Ruler, 3},
                {Dignity.Exaltation, 2},
                {Dignity.Friendship, 1},
                {Dignity.Neutral, 0},
                {Dignity.Enmity, -1},
                {Dignity.Fall, -2},
                {Dignity.Detriment, -3}
            };
        }

        public ScoreSet(string name) : this() => Name = name;

        static ScoreSet()
        {
            // Default name, folder and title come from application settings and resources once per
            // process.
            NEW_NAME = Properties.Settings.Default.RatingName;
            f_path = Properties.Settings.Default.RatingFolder;
            _title = Str.GetResourceString("nmScoreSet", "Score set");
            // [0] parts a score line ("Ruler=3"), [1] a dignity list ("Ruler,Exaltation").
            SEPARATORS = new[] { '=', ',', ' ', '\t' };
            _lotOffset = LOT_START;
        }

        // Convert the scores to their text form, one dignity per line
        private string ScoresToString()
        {
            var   sb = new StringBuilder();
            
            // The first entry follows two line breaks and each later one a single break, with none
            // at the end, e.g. "", "", "Ruler=3", "Exaltation=2" as lines; ScoresParse skips the
            // empty lines.
            sb.AppendLine();

            foreach (var s in scor)
            {
                sb.AppendLine();
                sb.AppendFormat("{0}{1}{2}", s.Key, SEPARATORS[0], s.Value);
            }

            return sb.ToString();
        }

        // Read the scores from their text form, one dignity per line
        private void ScoresParse(string s)
        {
            // Existing scores are dropped first, so any dignity not named in the text ends up
            // missing and reads as 0.
            scor.Clear();
            
            if (string.IsNullOrEmpty(s)) return;
            
            var lines = Str.SplitLines(s, false);
            Dignity dig;

            for (var i = 0; i < lines.Length; i++)
            {
                // All separators apply, so "Ruler=3", "Ruler 3" and "Ruler = 3" all give the
                // tokens Ruler and 3; the first token is the dignity and the last the value.
                var toks = lines[i].Split(SEPARATORS, System.StringSplitOptions.RemoveEmptyEntries);
                if (toks.Length < 2 || Str.IsCommentOrEmptyStr(toks[0])) continue;
                if (!System.Enum.TryParse(toks[0], out dig)) 
                    continue;
                
                // Lines with an unparsable number or a dignity equal to the enum's default value
                // are skipped; when a dignity appears on several lines the last one wins.
                if (int.TryParse(toks[toks.Length - 1], out var value) && dig != default(Dignity))
                {
                    scor[dig] = value;
                }
            }
        }
        
        protected static string DignityListToString(IEnumerable<Dignity> list)
        {
            // Null gives null rather than an empty string; otherwise names are joined by a comma,
            // e.g. Ruler and Fall give "Ruler,Fall".
            if (list == null) return null;
            
            var sb = new StringBuilder();
            
            foreach (var d in list)
            {
                if (sb.Length > 0) sb.Append(SEPARATORS[1]);
                sb.Append(d);
            }

            return sb.ToString();
        }
        
        protected static HashSet<Dignity> DignityListParse(string s, bool allowNull = false)
        {
            var ret = new HashSet<Dignity>();
            
            // Empty input gives null only when allowNull is set; tokens that are not dignity names
            // are dropped and repeats collapse in the set.
            if (string.IsNullOrEmpty(s))
                return allowNull ? null : ret;
            
            var tmp = s.Split(SEPARATORS, System.StringSplitOptions.RemoveEmptyEntries);

            for (var i = 0; i < tmp.Length; i++)
            {
                if (System.Enum.TryParse(tmp[i], out Dignity dig))
                {
                    ret.Add(dig);
                }
            }
            
            return ret;
        }
        
        public static IList<string> FileList()
        {
            return GetFileList(Misc.GetUserFolder(f_path), FILE_EXT);
        }
        
        public static string EditDialog(string name, IList<string> fileList)
        {
            var score = new ScoreSet(name);
            // The dialog works on this instance, and the Name returned is the one it holds once
            // the modal dialog closes.
            score.Load();
            
            var f = new Garvevia.ui.FrmEditDignities(score, fileList);
            f.ShowDialog();
            
            return score.Name;
        }
        
        //
        // Lots handling
        //

        // Lot string representation. We have
        // lot_glyph;lot_name;lot_eng_name;lot_formula
        private string LotsToString()
        {
            // A null or empty list both give null; otherwise each lot becomes one line of four
            // semicolon-separated fields.
            if (Lots == null || Lots.Count == 0)
                return null;
            
            var sb = new StringBuilder();

            foreach (var l in Lots)
            {
                if (sb.Length > 0) sb.AppendLine();
                sb.AppendFormat("{0};{1};{2};{3}", l.GlyphEncoded, l.Name, l.EngName, l.Formula);
            }

            return sb.ToString();
        }

        private List<Lot> ParseLots(string str)
        {
            if (string.IsNullOrWhiteSpace(str))
                return null;
            
            var ret = new List<Lot>();
            var lines = Str.SplitLines(str, true);
            var splitter = new[] {';'};

            for (var i = 0; i < lines.Length; i++)
            {
                // A line with fewer than four fields throws on indexing and is skipped by the
                // catch; no Body number is used up then, because LotOffset is lowered only after
                // the lot is built.
                var s = lines[i].Split(splitter);

                try
                {
                    var l = new Lot("", s[1], s[3], s[2], "", 0.0f, "", "");
                    // Each lot takes the current counter as its Body, e.g. the first lots parsed
                    // in a process get -10, -11 and -12, and CalcAffetic reads their dispositions
                    // under that Body.
                    l.LotBody = (Body) LotOffset;
                    l.GlyphEncoded = s[0];
                    LotOffset--;
                    ret.Add(l);
                }
                catch { }
            }

            // Input with no usable line gives null, the same as blank input, so parsing never
            // leaves Lots as an empty list.
            return 
                ret.Count > 0 
                    ? ret  
                    : null;
        }
        
        //
        // Some calculations
        //

        // You can just call this and let it be done with it's thing.
        // No custom calc needed.
        public void CalcAffetic(BodyDisposition bdisp, IEnumerable<Body> bodylist)
        {
            Affetic = new EDictionary<Body, int>(0);
            // Only dignities that both have a score and are essential dignities are counted.
            var edig = scor.Keys.Intersect(DignityGroup.EssentialDignities);
            
            // Objects only
            foreach (var o in Objs)
            {
                foreach (var d in edig)
                {
                    foreach (var b in bodylist)
                    {
                        var bodysup = b;
                        // bdisp[o, d] holds bodies, possibly repeated, or null; each time b occurs
                        // it adds the dignity's score, e.g. b listed twice under Exaltation
                        // scoring 2 adds 4. Zero products are not added, so a body gets an entry
                        // only from a nonzero amount.
                        var factor = (bdisp[o, d]?.Count(bod => bod == bodysup) ?? 0) * this[d];
                        // increase the affetic value
                        if (factor != 0)
                            Affetic[bodysup] += factor;
                    }
                }
            }

            // Afficiency calc for objects is done, now lots are examined.
            if ((Lots?.Count ?? 0) > 0)
            {
                // Dispositions of all lots are computed first, so the reads below find an entry
                // under each lot's Body.
                foreach (var lot in Lots)
                {
                    // Set the disposition of the lot body
                    bdisp.CalcDisposition(lot);
                }
                
                // For every lot body
                foreach (var lbod in from l in Lots select l.LotBody)
                {
                    foreach (var d in edig)
                    {
                        foreach (var b in bodylist)
                        {
                            var bodysup = b;
                            // Same weighting as for objects, read from the lot's Body entry and
                            // added to the same totals.
                            var factor = (bdisp[lbod, d]?.Count(bod => bod == bodysup) ?? 0) * this[d];
                            // increase the affetic value
                            if (factor != 0)
                                Affetic[bodysup] += factor;
                        }
                    }
                }
            }
        }
    }
}
