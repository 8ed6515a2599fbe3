/*
 * Indexes interpretation library files (*.lbi) found under two user folders and picks one record
 * per alias for a given language. Refresh scans the folders into records keyed by alias plus
 * locale. Filtered then builds a derived list keyed by short alias, following a language fallback
 * order, and caches it per language until the next Refresh. GetLocalizedLbi looks an alias up in
 * that derived list. LbiRecord holds the path parts and recomposes the file name and key from
 * them.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Garvevia
{
    public class LbiList : EDictionary<string, LbiRecord>
    {
        /// <summary>
        /// Caches Filtered results by language code; Refresh clears it together with the records it
        /// was built from.
        /// </summary>
        Dictionary<string, LbiList> _filtered = new Dictionary<string, LbiList>(StringComparer.CurrentCultureIgnoreCase);

        public LbiList()
            : base(StringComparer.CurrentCultureIgnoreCase)
        {
            new TraceSource("Main").TraceEvent(TraceEventType.Verbose, 0, "LbiList - Constructor");
        }

        void Add(LbiRecord rec)
        {
            // A record whose Key is already present is dropped, so the first file found for a
            // given alias and locale wins.
            try { base.Add(rec.Key, rec); }
            catch (ArgumentException) { }
        }

        void Refresh(string rootPath)
        {
            string fullPath = System.IO.Path.GetFullPath(rootPath);
            DirectoryInfo dir = new DirectoryInfo(rootPath);

            string aliasExt = ".lbi";
            
            // Any exception ends the scan of this root without being reported; records added
            // before it stay.
            try
            {
                FileInfo[] files = dir.GetFiles("*" + aliasExt, SearchOption.AllDirectories);
                for (int i = 0; i < files.Length; i++)
                {
                    FileInfo file = files[i];
                    LbiRecord r = new LbiRecord();
                    string fileNameWithoutExt = Path.GetFileNameWithoutExtension(file.FullName);
                    // The locale is the inner extension with its dot: "natal.en.lbi" gives ".en",
                    // and "natal.lbi" gives "", meaning no locale.
                    r.Locale = Path.GetExtension(fileNameWithoutExt).ToLower();

                    // The alias is the path relative to the root, without locale and extension.
                    // "<root>\sub\natal.en.lbi" gives "\sub\natal", and the leading separator is
                    // stripped below.
                    r.Alias = Path.Combine(Path.GetDirectoryName(file.FullName.Replace(fullPath, "")), Path.GetFileNameWithoutExtension(fileNameWithoutExt));
                    if (r.Alias.StartsWith(Path.DirectorySeparatorChar.ToString()))
                        r.Alias = r.Alias.Remove(0, 1);

                    r.LibPath = rootPath;
                    r.Name = InterpretationLib.GetDescription(file.FullName);
                    Add(r);
                }

            }
            catch { }

            return;
        }

        public void Refresh()
        {
            this.Clear();
            _filtered.Clear();
            // The order of the folders matters: on a duplicate alias and locale, the record from
            // the first folder is kept.
            Refresh(Misc.GetUserFolder(Properties.Settings.Default.TxtFolder));
            Refresh(Misc.GetUserFolder(Properties.Settings.Default.TxtFolder, true));
        }

        public static string GetKey(string alias, string isoLanguage)
        {
            // Builds the same form as LbiRecord.Key: ("natal", "en") gives "natal.en", and an
            // empty language gives "natal".
            return String.Format("{0}{2}{1}", alias, isoLanguage, (String.IsNullOrEmpty(isoLanguage) ? "" : "."));
        }


        public LbiRecord GetLocalizedLbi(string alias, string isoLanguage = null)
        {
            LbiRecord rec = new LbiRecord();

            // On a miss, the default record is returned; its Alias is null, so its FileName is "".
            if (Filtered(isoLanguage).TryGetValue(alias, out rec))
                return rec;

            return rec;
        }


        public LbiList Filtered(string iso = null)
        {
            LbiList llist;
            int i;
            List<string> isos;

            // An empty list is returned as it is and nothing is cached; this also keeps Max below
            // from throwing on an empty sequence.
            if (this.Count == 0)
                return this;

            if (String.IsNullOrEmpty(iso)) iso = Config.TxtLanguageCode.ToLower();

            if (_filtered.TryGetValue(iso, out llist))
                return llist;

            llist = new LbiList();

            // The fallback order is the requested language, then Russian after Ukrainian, then the
            // UI language, then the neutral resource culture, and last "" for files without a
            // locale.
            isos = new List<string>();
            isos.Add(iso);
            if (iso == "uk")
                isos.Add("ru");
            if (!isos.Contains(Config.UILanguageCode.ToLower()))
                isos.Add(Config.UILanguageCode.ToLower());
            if (!isos.Contains(Config.NeutralResourceCultureName.ToLower()))
                isos.Add(Config.NeutralResourceCultureName.ToLower());
            isos.Add("");

            int maxAliasLevel = this.Values.Max(r => r.AliasLevel);

            foreach (string locale in isos)
            {
                string iso1 = "." + locale;
                // Within each language, shallower aliases go first, so they claim the short keys.
                for (i = 0; i <= maxAliasLevel; i++)
                {
                    foreach (LbiRecord rec in Values)
                    {
                        if (iso1 != "." ? rec.Locale != iso1 : !String.IsNullOrEmpty(rec.Locale))
                            continue;
                        if (rec.AliasLevel != i)
                            continue;
                        // The key is the last segment of the alias. If an earlier language or a
                        // shallower record already took it, the full alias is used; if that is
                        // taken as well, the record is skipped. For example, with "uk" requested,
                        // "natal.uk.lbi" takes "natal", a root-level "natal.ru.lbi" is skipped,
                        // and "sub\natal.ru.lbi" is kept as "sub\natal".
                        string alias = Path.GetFileName(rec.Alias);
                        if (llist.Keys.Contains(alias))
                        {
                            try { llist.Add(rec.Alias, rec); }
                            catch { }
                        }
                        else
                            llist.Add(alias, rec);
                    }
                }
            }


            _filtered.Add(iso, llist);
            return llist;
        }

    }

    /// <summary>
    /// Describes one .lbi file by its library root, alias and locale; FileName and Key are
    /// recomposed from these on every read.
    /// </summary>
    public struct LbiRecord
    {
        private string _description;
        public string Group;

        public string Alias { get; set; }
        public string FileName
        {
            // LibPath "<root>", Alias "sub\natal" and Locale ".en" give "<root>\sub\natal.en.lbi".
            get { return String.IsNullOrWhiteSpace(Alias) ? "" : String.Format("{0}{1}{2}", Path.Combine(LibPath ?? "", Alias ?? ""), Locale ?? "", ".lbi"); }
        }
        public string Key
        {
            get { return String.Format("{0}{1}", Alias ?? "", Locale ?? ""); }
        }
        public string Name
        {
            // Without a description, the key, such as "sub\natal.en", serves as the display name.
            get { return String.IsNullOrWhiteSpace(_description) ? Key : _description; }
            set { _description = ExtractGroup(value, out Group); }
        }

        public string Locale;
        public string LibPath;
        public string IsoLanguage
        {
            // Strips the leading dot, so ".EN" gives "en"; a record without a locale reports the
            // configured text language.
            get { return String.IsNullOrEmpty(Locale) ? Config.TxtLanguageCode.ToLower() : Locale.Remove(0, 1).ToLower(); }
        }
        /// <summary>
        /// Возвращает количество символов '\' в поле Alias
        /// </summary>
        public int AliasLevel
        {
            get
            {
                string s;
                int k;
                int iLevel = 0;
                if (!String.IsNullOrEmpty(Alias))
                {
                    for (k = 0; k < Alias.Length; k++)
                    {
                        s = Alias;
                        if (s[k] != '\\')
                            continue;
                        iLevel++;
                    }
                }

                return iLevel;
            }
        }
        public bool SingleChart;

        public override string ToString()
        {
            return Name;
        }

   
        static string ExtractGroup(string name, out string group)
        {
            // If Str.ExtractKeyFromBrackets yields "grp" for "[grp] Natal", the name becomes
            // "Natal" and Group becomes the resource string for "grp". Every "[grp]" occurrence is
            // removed, and a name without a key is returned unchanged.
            group = Str.ExtractKeyFromBrackets(name, "[", "]");
            if (!String.IsNullOrEmpty(group))
            {
                name = name.Replace(String.Format("[{0}]", group), "").Trim();
                group = Str.GetResourceString(group);
            }
            return name;
        }


    }
}
