/*
 * Computes aspects between fixed stars and chart bodies, and loads the star catalogue those stars
 * come from. StarAspects builds a reduced aspect system in its constructor. Calc then runs one
 * AspectTable over every star and body pair and every aspect kind, storing each hit under star ID
 * and then body. HasAspects and the indexer only read what the last Calc stored. StarTable.Load
 * fills the catalogue from a semicolon-separated file, optionally joined with a localized name
 * file. TryParseName maps a typed name back to a catalogue ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using GenericParsing;

namespace Garvevia {
    /// <summary>
    /// Outer key is the star ID and inner key the body; a pair appears only if a calculation found
    /// an aspect for it.
    /// </summary>
    public class StarAspects : 
        Dictionary<string, Dictionary<Body, AspectInfo>> {
        AspectSystem _SA;
        readonly Chart _chart;
        
        public StarAspects(Chart chart, AspectSystem sa) {
            _SA = new AspectSystem();
            // Keeps enabled aspects whose applying or separating orb is nonzero for at least one
            // of the five refs m0 to m4; all ten orb values are checked.
            _SA.Aspects = new List<Aspect>(sa.Aspects.FindAll(delegate(Aspect A) { 
                if (A.Enabled)
                    return ((A.Orb[sa.Refs[Body.m3]].Applying != 0.0)
                         || (A.Orb[sa.Refs[Body.m2]].Applying != 0.0)
                         || (A.Orb[sa.Refs[Body.m4]].Applying != 0.0)
                         || (A.Orb[sa.Refs[Body.m0]].Separating != 0.0)
                         || (A.Orb[sa.Refs[Body.m2]].Separating != 0.0)
                         || (A.Orb[sa.Refs[Body.m1]].Separating != 0.0)
                         || (A.Orb[sa.Refs[Body.m0]].Applying != 0.0)
                         || (A.Orb[sa.Refs[Body.m1]].Applying != 0.0)
                         || (A.Orb[sa.Refs[Body.m3]].Separating != 0.0)
                         || (!(A.Orb[sa.Refs[Body.m4]].Separating == 0.0)));
                return false;
            }));
            // When no aspect qualifies, it falls back to enabled aspects with Value 0.0 and writes
            // fixed orb strings for the five refs into the first of them.
            if (_SA.Aspects.Count == 0) {
                _SA.Aspects = new List<Aspect>(sa.Aspects.FindAll(delegate(Aspect A) { return (A.Enabled && (A.Value == 0.0)); }));
                if (_SA.Aspects.Count > 0) {
                    _SA.Aspects[0].Orb[sa.Refs[Body.m0]].Orb = "0.66";
                    _SA.Aspects[0].Orb[sa.Refs[Body.m1]].Orb = "0.5";
                    _SA.Aspects[0].Orb[sa.Refs[Body.m2]].Orb = "0.33";
                    _SA.Aspects[0].Orb[sa.Refs[Body.m3]].Orb = "0.16";
                    _SA.Aspects[0].Orb[sa.Refs[Body.m4]].Orb = "0.1";
                }
            }
            // UpdateKinds is called only after Aspects, OrbCalculation and Refs are all assigned.
            _SA.OrbCalculation = AspOrbMethod.MinValue;
            _SA.Refs = sa.Refs;
            _SA.UpdateKinds();
            _chart = chart;
        }
        
        /// <summary>
        /// Does nothing unless both the star and the body are enabled in the chart. For each kind
        /// code, 0 and 1 use Longitude, 2 Latitude and 3 Declination; code 1 also sets the key
        /// flag, so it gets its own key.
        /// </summary>
        public void Calc(string starID, Body body, AspectTable aTable) {
            if (_chart.Enabled(starID) && _chart.Enabled(body)) {
                Body refBody = Config.stars[starID].BodyRef;
                // Clearing first means the lookup by key below sees only this call's result, not
                // one left over from an earlier pair.
                aTable.Aspects.Clear();
                foreach (int chKind in aTable.SA.KindsAT) {
                    AspKind kind = AspKind.Longitude;
                    switch (chKind) {
                        case 2: kind = AspKind.Latitude; break;
                        case 3: kind = AspKind.Declination; break;
                    }
                    AspKey key = new AspKey(body, refBody, kind,
                        chKind == 1);
                    aTable.Calc(body, refBody, chKind == 0, chKind == 1,
                        chKind == 2, chKind == 3, starID);
                    AspectInfo ai = aTable.Aspects[key];
                    // The inner dictionary is created only on the first hit, so a star with no
                    // aspects has no entry at all.
                    if (ai != null && ai.IsAspect) {
                        Dictionary<Body, AspectInfo> aspects;
                        if (!this.TryGetValue(starID, out aspects)) {
                            aspects = new Dictionary<Body, AspectInfo>();
                            Add(starID, aspects);
                        }
                        // Only the first kind that forms an aspect is kept for a body; later kinds
                        // never overwrite it.
                        if (!aspects.ContainsKey(body))
                            aspects.Add(body, ai);
                    }
                }
            }
        }

        /// <summary>
        /// Earlier results are cleared first. A null range means every enabled body, and one
        /// AspectTable is reused for all pairs.
        /// </summary>
        public void Calc(IEnumerable<Body> range = null) {
            ObjSet objRange;
            Clear();
            if (range == null) {
                range = _chart.Objs.EnabledBodies();
            }
            objRange = new ObjSet(range);
            AspectTable aTable = new AspectTable(_SA, _chart, _chart);
            foreach (string starId in _chart.Pl.Star.Keys) {
                foreach (Body body in objRange) {
                    Calc(starId, body, aTable);
                }
            }
        }

        /// <summary>
        /// With no range, any stored aspect counts. With a range, at least one of its bodies must
        /// have an aspect with this star. A star with no entry gives false.
        /// </summary>
        public bool HasAspects(string starID, IEnumerable<Body> range = null) {
            Dictionary<Body, AspectInfo> aspects;
            if (TryGetValue(starID, out aspects)) {
                if (range == null) {
                    return aspects.Count != 0;
                }
                HashSet<Body> hs = new HashSet<Body>(range);
                hs.IntersectWith(aspects.Keys);
                return hs.Count > 0;
            }
            return false;
        }

        /// <summary>
        /// Returns null when either the star or the body has no stored aspect, rather than
        /// throwing.
        /// </summary>
        public AspectInfo this[string starID, Body body] {
            get {
                Dictionary<Body, AspectInfo> aspects;
                AspectInfo aspInfo;
                if (TryGetValue(starID, out aspects))
                    if (aspects.TryGetValue(body, out aspInfo))
                        return aspInfo;
                return null;
            }
        }
    }

    public class StarTable : Dictionary<string, FixedStar> {
        public const string FILE_EXT = ".csv";
        public const string FILE_NAME = "stars";
        /// <summary>
        /// Read once from the application settings when the class is first used.
        /// </summary>
        public static string StarsPath = Garvevia.Properties.Settings.Default.StarsPath;
        
        public string IsoLanguage {
            get;
            set;
        }

        public bool Load() {
            string pathStarTable = Path.Combine(StarsPath, FILE_NAME + FILE_EXT);
            Clear();
            string pathLocalized = Misc.GetLocalizedTableName(StarsPath, FILE_NAME, FILE_EXT, LocaleKind.UI);
            // The paths are compared case-insensitively; a different path means a translation file
            // exists for the UI locale.
            bool isLocalized = pathStarTable.ToLower() != pathLocalized.ToLower();
            IsoLanguage = Misc.GetFileIsoLanguage(pathLocalized);
            GenericParserAdapter parser = new GenericParserAdapter();
            parser.ColumnDelimiter = ';';
            parser.FirstRowHasHeader = true;
            // With no text qualifier, quote characters are kept as part of the field text.
            parser.TextQualifier = null;
            parser.SetDataSource(pathStarTable);
            DataTable names = parser.GetDataTable();
            parser.Close();
            DataTable translations = null;
            DataSet ds = new DataSet();
            ds.Tables.Add(names);
            if (isLocalized) {
                parser.SetDataSource(pathLocalized);
                translations = parser.GetDataTable();
                parser.Close();
                ds.Tables.Add(translations);
                // The translations act as parent and the names as child, matched on ID.
                // Constraints are off, so IDs with no translation are allowed.
                DataRelation relationship = new DataRelation(
                        "Star_Names",
                        translations.Columns["ID"],
                        names.Columns["ID"],
                        false);
                ds.Relations.Add(relationship);
                // LocalName is a computed column: the parent's Name, or null when there is no
                // matching translation.
                names.Columns.Add("LocalName", Type.GetType("System.String"), "Parent(Star_Names).Name");
            }
            else {
                names.Columns.Add("LocalName", Type.GetType("System.String"));
            }
            // StarName takes the local name when there is one and falls back to the catalogue Name
            // otherwise.
            names.Columns.Add("StarName", Type.GetType("System.String"), "isnull(LocalName, Name)");

            foreach (DataRow row in names.Rows) {
                FixedStar fs = new FixedStar();
                string id = (string)row["ID"];

                // Name
                fs.Name = (string)row["StarName"];
                
                // Nomination
                fs.Nom = (string)row["Nom"];
                
                // Magnitude
                fs.Magnitude = Misc.ParseDoubleField(row["Vmag"]);
                
                // RA
                fs.Epoch = Misc.ParseDoubleField(row["Equinox"]);
                double RAh = Misc.ParseDoubleField(row["RAh"]);
                double RAm = Misc.ParseDoubleField(row["RAm"]);
                double RAs = Misc.ParseDoubleField(row["RAs"]);
                // Converts hours, minutes and seconds to degrees; for example 6h 45m 9s gives
                // (0.0025 + 0.75 + 6) × 15 = 101.2875.
                fs.RA = (RAs / 3600 + RAm / 60 + RAh) * 15;
                fs.RA_pm = Misc.ParseDoubleField(row["RA_pm"]);

                // DE
                string DEd = (string)row["DEd"];
                double DEsc = Misc.ParseDoubleField(DEd);
                double DEamc = Misc.ParseDoubleField(row["DEm"]);
                double DEasc = Misc.ParseDoubleField(row["DEs"]);
                // The sign comes from the text of DEd, so a value such as -00 still subtracts
                // minutes and seconds. For example -16, 42 and 58 give -16 - 0.7 - 0.0161 =
                // -16.7161.
                if (DEd.IndexOf('-') < 0) {
                    fs.Dec = DEasc / 3600 + DEamc / 60 + DEsc;
                } else {
                    fs.Dec = -DEasc / 3600 - DEamc / 60 + DEsc;
                }
                fs.Dec_pm = Misc.ParseDoubleField(row["DE_pm"]);

                fs.Parallax = Misc.ParseDoubleField(row["Parallax"]);
                fs.RadVel = Misc.ParseDoubleField(row["rVel"]);
                fs.Spectrum = (string)row["Sp"];
                // Only IDs that start with a digit are marked Star; the others are Messier objects.
                fs.Kind = (char.IsDigit(id[0])) ? StarType.Star : StarType.Messier;
                // Dictionary.Add throws if the file has the same ID twice.
                this.Add(id, fs);
            }
            // There is no path that returns false; it returns true whenever the loop completes.
            return true;
        }

        /// <summary>
        /// Matches either an exact, case-sensitive Nom or a case-insensitive substring of Name. If
        /// several stars match, the first one in dictionary enumeration order wins.
        /// </summary>
        public bool TryParseName(string name, out string id) {
            string lname = name.ToLower();
            IEnumerable<string> s = this.Where(kvp => (kvp.Value.Nom == name)
                        || (kvp.Value.Name.ToLower().Contains(lname))).Select(kvp => kvp.Key);
            if (s.Any()) {
                id = s.First();
                return true;
            }
            id = null;
            return false;
        }
    }

}
