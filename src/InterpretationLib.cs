/*
 * Loads, edits and saves an interpretation library, a text file whose leading comment lines form a
 * header and whose body is split into bracketed sections of entry lines. LoadFromFile parses those
 * sections into _files keyed by LibSection. OpenLibSection later turns a section's lines into a
 * LibDictionary on first request and caches it in _libs; an empty non-Main section falls back to a
 * reference library. Folder, name and save paths come from the LbiList record found under Key,
 * which combines the alias and language, so both must be set before paths are used. Lines in the
 * Options section set the SingleChart, UseHTML and Reformat flags and the Width given to each
 * opened dictionary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Garvevia 
{
    // --- InterpretationLib -------------------------------

    public class InterpretationLib : IFileBased, IFlatFileBased 
    {
        public const string FILE_EXT = ".lbi";

        static private readonly string NEW_NAME = Properties.Settings.Default.ILibName;
        static private string _title = Str.GetResourceString("nmILib", "Interpretation library");

        /// <summary>
        /// Supplies the record under Key that gives this library's folder and display name.
        /// </summary>
        private LbiList _libList;
        /// <summary>
        /// Raw lines of each parsed section with comment and blank lines removed; each line is
        /// "file[,codepage[,incv]]" except in Options.
        /// </summary>
        private Dictionary<LibSection, List<string>> _files = new Dictionary<LibSection, List<string>>();
        private string _isoLanguage = Config.TxtLanguageCode.ToLower();
        /// <summary>
        /// Library whose dictionaries are borrowed for sections that are present but empty here.
        /// </summary>
        private InterpretationLib _refILib;
        private string _alias;
        /// <summary>
        /// Leading comment and blank lines of the loaded file, written back unchanged by
        /// SaveToFile.
        /// </summary>
        private List<string> _header = new List<string>();

        /// <summary>
        /// Dictionaries already opened per section; AssignDictionary can store a null value here.
        /// </summary>
        private Dictionary<LibSection, LibDictionary> _libs = new Dictionary<LibSection, LibDictionary>();

        private bool _saved = true;

        public InterpretationLib(LbiList list) 
            : base() 
        {
            _libList = list;
        }

        public InterpretationLib(LbiList list, InterpretationLib reference)
            : this(list) 
        {
            _refILib = reference;
        }

        public bool SingleChart { get; set; }

        public string Title {
            get { return _title; }
        }

        public string FileExt {
            get { return FILE_EXT; }
        }

        public string NewName {
            get { return NEW_NAME; }
        }
        
        public string DefaultPath {
            // The list record's LibPath, treated as empty when null, joined with the alias's
            // directory part; for alias "sub/natal" this gives LibPath\sub.
            get { return Path.Combine(_libList[Key].LibPath ?? "", Path.GetDirectoryName(_alias)); }
        }

        public string AppPath {
            get { return DefaultPath; }
        }

        public string IsoLanguage {
            get { return _isoLanguage; }
            set { _isoLanguage = value; }
        }

        public string Name {
            get { return _libList[Key].Name; }
            // Reads the record, changes its name and stores it back under the same key so the list
            // holds the change.
            set {
                LbiRecord lbi = _libList[Key];
                lbi.Name = value;
                _libList[Key] = lbi;
            }
        }

        public string Alias {
            get { return _alias; }
            set { _alias = value; }
        }

        public string Key {
            // Worked out on every access, so changing Alias or IsoLanguage points Name,
            // DefaultPath and the paths built from them at another record.
            get { return LbiList.GetKey(_alias, _isoLanguage); }
        }

        public bool Saved {
            get { return _saved; }
            set { _saved = value; }
        }

        [Browsable(false)]
        public string HeaderDescription { 
            get {
                // The first header line is skipped here; GetDescription reads it as the library
                // description. Each later line has its comment marker removed and an indent added,
                // and TrimEnd with an empty array drops the trailing newline.
                if (_header.Count > 1) {
                    StringBuilder sb = new StringBuilder();
                    for (int i=1; i < _header.Count; i++) {
                        sb.AppendLine(Str.AddIndent(Str.RemoveComment(_header[i]), false));
                    }
                    return sb.ToString().TrimEnd(new char[] {});
                } else
                    return ""; 
            }
        }

        public bool UseHTML { get; set; }
        public bool Reformat { get; set; }

        [Browsable(false)]
        public List<string> Options {
            get { 
                List<string> options;
                // Null when the file had no Options section, which callers below must handle.
                if (_files.TryGetValue(LibSection.Options, out options))
                    return options;
                else
                    return null;
            }
        }

        public bool IsOption(string option) {
            // Whole-line, case-insensitive match, so a line "Width=80" does not count for
            // IsOption("Width").
            return (Options ?? new List<string>()).Contains(option, StringComparer.InvariantCultureIgnoreCase);
        }

        public string GetOptionValue(string option) {
            if (Options != null) {
                // Takes the first option line that starts with the name. "Width=80" returns "80",
                // and a bare "Width" returns "true"; with several '=' only the text between the
                // first two is returned.
                string value = Options.Find(s => s.StartsWith(option, StringComparison.InvariantCultureIgnoreCase));
                if (value != null) {
                    string[] splitValue = value.Split('=');
                    if (splitValue.Length >= 2) {
                        return splitValue[1].Trim();
                    }
                    else {
                        return "true";
                    }
                }
                else {
                    return null;
                }
            }
            else {
                return null;
            }
        }
    
        private string FullPath(string alias) {
            return String.Format("{0}{1}", 
                Path.Combine(DefaultPath, LbiList.GetKey(Path.GetFileName(alias), _isoLanguage)),
                FileExt);
        }

        private void SetFields(LbiRecord lbi) {
            // The language is taken from the record's file name, not kept from the value used to
            // look the record up.
            _isoLanguage = Misc.GetFileIsoLanguage(lbi.FileName);
            _alias = lbi.Alias;
            FileName = lbi.FileName;
        }

        public bool Load() {
            bool result;

            // An empty FileName means no record was found; the method then returns false and
            // leaves the current content untouched.
            LbiRecord lbi = _libList.GetLocalizedLbi(_alias, _isoLanguage);

            result = !String.IsNullOrEmpty(lbi.FileName);
            if (result) {
                SetFields(lbi);
                result = LoadFromFile(lbi.FileName);
            }

            return result;
        }

        public bool Load(LbiRecord lbi) {
            bool result;

            result = !String.IsNullOrEmpty(lbi.FileName);
            if (result) {
                SetFields(lbi);
                result = LoadFromFile(lbi.FileName);
            }

            return result;
        }

        public bool Load(string alias) {
            // A dotted name is split into alias and language, e.g. "natal.en" gives Alias "natal"
            // and language "en". Without a dot the language is null and the record lookup in
            // Load() decides it.
            if (alias.Contains(".")) {
                Alias = Path.GetFileNameWithoutExtension(alias);
                _isoLanguage = Path.GetExtension(alias).Remove(0, 1);
            }
            else {
                Alias = alias;
                _isoLanguage = null;
            }

            return Load();
        }


        public string FileName { get; set; }

        public bool LoadFromFile(string path) {
            LibSection section = LibSection.Main;
            string key = "";
            List<string> body;
            bool newsect;
            int i;
            string[] lines;
            StreamReader sr;

            try {
                // Detects the encoding from a byte-order mark and otherwise uses the system
                // default code page. An unreadable path returns false before any state is cleared.
                sr = new StreamReader(path, Encoding.Default, true);
            }
            catch {
                return false;
            }

            // Splits on all three line-ending styles so files from any platform parse alike.
            lines = sr.ReadToEnd().Split(new String[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
            sr.Close();

            // Clears the old sections and cached dictionaries so a reload does not mix contents.
            // Header and option flags are rebuilt below.
            Clear();

            _header.Clear();
            // Every comment or blank line before the first non-comment line goes into the header.
            for (i = 0; i < lines.Length && Str.IsCommentOrEmptyStr(lines[i]); i++) {
                _header.Add(lines[i]);
            }

            while (i < lines.Length) {
                if (Str.IsKeyStr(lines[i])) {
                    key = Str.ExtractKey(lines[i]);

                    if (!String.IsNullOrEmpty(key)) {
                        try {
                            // An unknown section name clears key. Only its bracket line is skipped
                            // here, and its body lines are then dropped one by one by the outer
                            // else branch.
                            section = (LibSection)Enum.Parse(typeof(LibSection), key, true);
                        }
                        catch {
                            key = "";
                        }
                    }

                    if (!String.IsNullOrEmpty(key)) {
                        i++;
                        body = null;
                        // A section named twice reuses its existing list, so the bodies of
                        // repeated sections are merged in file order.
                        newsect = !_files.TryGetValue(section, out body);
                        if (newsect) {
                            body = new List<string>();
                        }

                        while (i < lines.Length && !Str.IsKeyStr(lines[i])) {
                            if (!Str.IsCommentOrEmptyStr(lines[i])) {
                                body.Add(lines[i]);
                            }
                            i++;
                        }

                        if (newsect) {
                            _files.Add(section, body);
                        }
                        else {
                            _files[section] = body;
                        }
                    }
                    else {
                        i++;
                    }
                }
                else {
                    i++;
                }
            }

            // The flags are set only after all sections are read, because Options may appear
            // anywhere in the file.
            SingleChart = IsOption("Single");
            UseHTML = IsOption("HTML");
            Reformat = IsOption("Reformat");

            return true;
        }

        public bool SaveToFile(string path) {
            string alias = _isoLanguage;
            // The last extension of path is replaced by language plus ".lbi", so "dir\natal" with
            // language "en" becomes "dir\natal.en.lbi".
            string fname = Path.ChangeExtension(path, String.Format("{0}{1}", alias, FILE_EXT));
            try {
                StreamWriter sw = new StreamWriter(fname);

                if (_header.Count > 0) {
                    foreach (string s in _header) {
                        sw.WriteLine(s);
                    }
                }
                // A blank line always separates the header from the first section.
                sw.WriteLine();

                // Sections are written in the dictionary's enumeration order, which need not match
                // the file they came from.
                foreach (LibSection section in _files.Keys) {
                    sw.WriteLine(String.Format("[{0}]", section.ToString()));

                    foreach (string s in _files[section]) {
                        sw.WriteLine(s);
                    }

                    sw.WriteLine();
                }

                sw.Close();

                return true;
            }
            catch {
                return false;
            }
        }

        public void Clear() {            
            // Header and option flags are kept; only section lines and opened dictionaries are
            // dropped.
            _files.Clear();
            _libs.Clear();
        }

        private void ApplyWidth(LibDictionary lib) {
            string s;
            int w;
            // A Width option that does not parse as an integer leaves the dictionary's default
            // width.
            if ((s=GetOptionValue("Width")) != null) {
                if (Int32.TryParse(s,out w)) {
                    lib.MaxWidth = w;
                }
            }
        }


        public LibDictionary OpenLibSection(LibSection section) {            
            LibDictionary lib;

            if (_libs.TryGetValue(section, out lib)) {
                return lib;                
            }

            // Options holds settings, not dictionary files, so it never yields a dictionary.
            if (section == LibSection.Options) {
                return null;
            }

            lib = new LibDictionary();
            ApplyWidth(lib);

            List<string> body;
            if (_files.TryGetValue(section, out body)) {                
                if (body.Count > 0) {
                    foreach (string s in body) {
                        // For "natal.txt,1252,abc" the file DefaultPath\natal.txt is loaded with
                        // code page 1252 and incv "ABC". A missing or non-numeric second field
                        // leaves the encoding null.
                        string[] ws = s.Split(',');
                        int cp;
                        string incv = "";
                        Encoding enc = null;
                        //incv
                        if (ws.Length > 2) {
                            incv = ws[2].Trim().ToUpper();
                        }
                        //encoding
                        if (ws.Length > 1 && Int32.TryParse(ws[1], out cp)) {
                            enc = Encoding.GetEncoding(cp);
                        }

                        lib.Load(Path.Combine(DefaultPath, ws[0]), enc, true, incv);
                    }
                }
                else if (_refILib != null && section != LibSection.Main) {
                    lib = _refILib.OpenLibSection(section);
                }
            }

            // Cached even when empty, so later calls do not read the files again until
            // CloseLibSection or Close.
            _libs.Add(section, lib);

            return lib;
        }

        public void CloseLibSection(LibSection section) {
            // Only drops the cache entry; the next OpenLibSection for that section reloads it from
            // _files.
            if (_libs.Keys.Contains(section)) {
                _libs.Remove(section);
            }
        }

        public void Close() {
            _libs.Clear();
        }
        
        public List<string> GetFiles(LibSection section, bool useAbsolutePath=true) {
            List<string> dictList;
            // Returns null when the section is absent. An empty list, or any list when
            // useAbsolutePath is false, is the internal list itself, so changes to it alter this
            // library.
            if (_files.TryGetValue(section, out dictList)) {
                if (useAbsolutePath && dictList != null) {
                    if (dictList.Count > 0) {
                        List<string> outList = new List<string>();

                        foreach (string tline in dictList) {
                            string[] items = tline.Split(',');
                            StringBuilder itemPath = new StringBuilder();
                            // Only the first field is made absolute, e.g. "natal.txt,1252" becomes
                            // "C:\lib\natal.txt,1252" when DefaultPath is C:\lib. The other fields
                            // are copied as they are.
                            itemPath.Append(Path.GetFullPath(Path.Combine(DefaultPath, items[0])));
                            for (int i = 1; i < items.Length; i++) {
                                itemPath.AppendFormat(",{0}", items[i]);
                            }
                            outList.Add(itemPath.ToString());
                        }

                        return outList;
                    }
                    else {
                        return dictList;
                    }
                }
                else {
                    return dictList;
                }
            }
            else {
                return null;
            }
        }

        public void AssignDictionary(LibSection section, List<string> files, 
                LibDictionary libDict = null) 
        {
            // Both stores are replaced together. Null files with null libDict removes the section.
            // Files with a null libDict caches null, so OpenLibSection returns null for that
            // section until it is closed.
            _libs.Remove(section);
            _files.Remove(section);
            if (files != null) {
                _files.Add(section, files);   
                _libs.Add(section, libDict);
            }
            else if (libDict != null) {
                _libs.Add(section, libDict);
            }
        }


        public static string GetDescription(string path) 
        {
            StreamReader sr;
            try {
                // Reads just the first line; it is the description only when it is a comment, with
                // the marker stripped and the text trimmed.
                sr = new StreamReader(path, Encoding.Default, true);
            } catch {
                return null;
            }
            
            string ln = sr.ReadLine();
            sr.Close();

            if (Str.IsCommentStr(ln)) {
                return Str.RemoveComment(ln).Trim();
            }
            else {
                return null;
            }
        }

        public HashSet<Body> GetObjList(LibSection section)
        {
            HashSet<Body> list = new HashSet<Body>();

            foreach (string key in OpenLibSection(section).Keys) {
                // Each key is split on '.' and '\'' with empty parts removed, so s[0] always
                // exists; "A.B'C" gives "A", "B", "C". Only parts starting with a letter are
                // parsed, and parts giving Body.None are left out.
                string[] k = key.Split(new char[] { '.', '\'' }, StringSplitOptions.RemoveEmptyEntries);
                int i = 0;
                while (i < k.Length) {
                    string s = k[i];
                    Body body;
                    if (char.IsLetter(s[0])) {
                        body = Str.ParseBody(s);

                        if (body != Body.None) {
                            list.Add(body);
                        }
                    }
                    i++;
                }
            }

            return list;
        }

        public AstroCycles.CalcFlags GetCyclesFlags(LibSection section) 
        {
            AstroCycles.CalcFlags f = AstroCycles.CalcFlags.None;
            LibDictionary lib = OpenLibSection(section);
            // The calculation flags are picked from key prefixes matched case-insensitively: SD or
            // SM, MD, and DW, "H." or TT.
            if (lib.Keys.Any(s => s.StartsWith("SD", StringComparison.InvariantCultureIgnoreCase)
                || s.StartsWith("SM", StringComparison.InvariantCultureIgnoreCase))) {
                f |= AstroCycles.CalcFlags.SolarDM;
            }

            if (lib.Keys.Any(s => s.StartsWith("MD", StringComparison.InvariantCultureIgnoreCase))) {
                f |= AstroCycles.CalcFlags.LunarD;
            }

            if (lib.Keys.Any(s => s.StartsWith("DW", StringComparison.InvariantCultureIgnoreCase)
                || s.StartsWith("H.", StringComparison.InvariantCultureIgnoreCase)
                || s.StartsWith("TT", StringComparison.InvariantCultureIgnoreCase)
            )) {
                f |= AstroCycles.CalcFlags.DailyHT;
            }

            return f;
        }

        public bool CheckSaved() 
        {
            return FlatFileBased.CheckSaved((IFlatFileBased)this);
        }

        private bool Save(bool checkexist) {
            bool result;
            // With checkexist an existing file counts as success without writing, and Saved is
            // left unchanged.
            if (checkexist) {
                if (FileExists(Alias)) {
                    return true;
                }
            }
            // FullPath ends in ".lbi"; removing it lets SaveToFile replace the last extension with
            // language plus ".lbi". Saved records whether the write succeeded.
            Saved = result = SaveToFile(Path.ChangeExtension(FullPath(Alias), null));

            return result;
        }

        public bool Save(string name) {
            // Setting Alias first changes Key and DefaultPath, so the file is written under the
            // new name.
            Alias = name;
            return Save();
        }

        public bool Save() {
            return Save(false);
        }

        public string SaveAs() {
            // On OK the record's name is changed and the library saved. The name is returned
            // either way, so a cancelled dialog gives back the old name.
            Garvevia.ui.FrmInputStr frmInput =
                new Garvevia.ui.FrmInputStr(Str.RES_dlgSaveAs, Str.RES_enterName, Name, false);
            if (frmInput.ShowDialog() == DialogResult.OK) {
                Name = frmInput.StringValue;
                Save();
            }
            return Name;
        }

        public bool FileExists(string alias) {
            // Checks the same path that Save writes through FullPath for the given alias.
            return File.Exists(FullPath(alias));
        }

        public void DeleteFile() {
            // Deletes the file for the current alias and language; File.Delete raises no error
            // when the file does not exist.
            File.Delete(FullPath(Alias));
        }

        public string NewFile(IList<string> fileList) {
            // New-file and delete handling for the list is passed to the shared FlatFileBased
            // helpers.
            return FlatFileBased.NewFile(this, fileList);
        }

        public bool Delete(IList<string> fileList) {
            return FlatFileBased.Delete((IFileBased)this, fileList);
        }
    }

}
