/*
 * Keeps a named, XML-saved set of aspects with orb groups, and works out orbs and matching aspects
 * for pairs of bodies. Members marked XmlIgnore are not stored, so the kind flags and the
 * body-to-group map in _refs are rebuilt by LoadFromFile, Clone or the named constructor, and must
 * be rebuilt whenever groups or aspects change. GetOrb uses _refs to pick each body's orb from an
 * aspect, then merges the two orbs by OrbCalculation. SearchAspect relies on GetOrb. Load reads a
 * file from the user folder and falls back to the app folder, then to the single-chart system,
 * then to a new default, saving the result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Garvevia.Components.Misc;

namespace Garvevia
{
    [Serializable]
    [XmlRoot("SystemOfAspects")]
    public class AspectSystem : INotifyPropertyChanged
    {
        public const string FILE_EXT = ".sa";
        /// <summary>
        /// The Aspects setter raises PropertyChanged with this value, which matches the Aspects
        /// property name.
        /// </summary>
        public const string NEW_NAME = "Aspects";

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        //--- Orbital multiplier calculation method ---
        AspOrbMethod _orbCalc = AspOrbMethod.MaxValue;
        /// <summary>
        /// Chooses how GetOrb merges the two bodies' orbs; without a change it takes the larger
        /// one.
        /// </summary>
        public AspOrbMethod OrbCalculation
        {
            get { return _orbCalc; }
            set { _orbCalc = value; OnPropertyChanged(); }
        }

        //--- Aspects ---
        List<Aspect> _aspects = new List<Aspect>();
        public List<Aspect> Aspects
        {
            get { return _aspects; }
            // Only replacing the whole list refreshes the kind flags; after adding, removing or
            // editing aspects in place, UpdateKinds must be called.
            set { _aspects = value; UpdateKinds(); OnPropertyChanged(NEW_NAME); }
        }

        //--- Name ---
        string _name = "";
        [XmlIgnore]
        public string Name { get { return _name; } set { _name = value; OnPropertyChanged(); } }

        //--- Orb rules ---
        OrbGroups _oGroup = new OrbGroups();
        [XmlElement("OrbisGroup")]
        public OrbGroups OGroup { get { return _oGroup; } set { _oGroup = value; OnPropertyChanged(); } }

        /// <summary>
        /// Reference to body array
        /// </summary>
        [XmlIgnore]
        EDictionary<Body, int> _refs = new EDictionary<Body, int>(0);
        /// <summary>
        /// Maps each body to an orb group ID, which GetOrb uses as the index into an aspect's Orb
        /// table.
        /// </summary>
        [XmlIgnore]
        public EDictionary<Body, int> Refs { get { return _refs; } set { _refs = value; OnPropertyChanged(); } }

        //--- Possibilities ---
        [XmlIgnore] public bool HasLongitude, HasLongitudeAntis;
        [XmlIgnore] public bool HasLatitude, HasLatitudeAntis;
        [XmlIgnore] public bool HasDeclination, HasDeclinationAntis;

        [System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public List<int> KindsAT
        {
            // Index 0 is longitude, 1 is longitude antiscia, 2 is latitude and 3 is declination;
            // the last two appear for either variant, so enabling only latitude antiscia gives
            // [2].
            get
            {
                List<int> KindAT = new List<int>();
                if (HasLongitude) KindAT.Add(0);
                if (HasLongitudeAntis) KindAT.Add(1);
                if (HasLatitude || HasLatitudeAntis) KindAT.Add(2);
                if (HasDeclination || HasDeclinationAntis) KindAT.Add(3);

                return KindAT;
            }
        }

        /// <summary>
        /// Rebuilds _refs from OGroup, skipping groups with ID zero or below; because bodies
        /// already mapped are excluded, a body listed in two groups keeps the ID of the first.
        /// </summary>
        private void UpdateRefs()
        {
            //--- The order is important ---

            _refs.Clear();
            foreach (OrbGroup OG in this.OGroup)
            {
                if (OG.ID <= 0)
                    continue;
                if (OG.Objects?.Count > 0)
                {
                    foreach (Body B2 in OG.Objects.Except(_refs.Keys))
                    {
                        _refs.Add(B2, OG.ID);
                        // North node and black moon companions are inserted with Add, while white
                        // moon companions below use the indexer and so overwrite any existing
                        // entry.
                        if (B2 == Body.NorthNode)
                        {
                            //add NorthNodeAna
                            foreach (Body N2 in BodyGroup.EphemLunarNodes)
                                _refs.Add(N2, OG.ID);
                        }
                        if (B2 == Body.BlackMoon)
                        {
                            //add BlackMoonAna
                            foreach (Body N2 in BodyGroup.EphemBlackMoons)
                                _refs.Add(N2, OG.ID);
                        }
                        if (B2 == Body.WhiteMoon)
                        {
                            //add WhiteMoonAna
                            foreach (Body N2 in BodyGroup.EphemWhiteMoons)
                                _refs[N2] = OG.ID;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives each planet and other body its own ID from 1 up, then one shared ID per later
        /// category; with n planets and other bodies, nodes get n+1, black and white moons n+2,
        /// asteroids n+3, and so on up to parts at n+7.
        /// </summary>
        private void DefaultRefs()
        {
            _refs.Clear();
            int GroupIndex = 1;

            foreach (Body b in BodyGroup.Planets.Concat(BodyGroup.OtherBodies))
                _refs.Add(b, GroupIndex++);

            foreach (Body b in BodyGroup.EphemLunarNodes.Concat(BodyGroup.LunarNodes).Except(_refs.Keys))
                _refs.Add(b, GroupIndex);

            GroupIndex++;
            // Written through the indexer, so these moons always take the new ID even if already
            // mapped.
            foreach (Body b in BodyGroup.EphemBlackMoons.Concat(BodyGroup.EphemWhiteMoons).Concat(BodyGroup.BwMoons))
                _refs[b] = GroupIndex;

            GroupIndex++;
            foreach (Body b in BodyGroup.Asteroids.Except(_refs.Keys))
                _refs.Add(b, GroupIndex);

            GroupIndex++;
            foreach (Body b in BodyGroup.Hamburgers.Except(_refs.Keys))
                _refs.Add(b, GroupIndex);

            GroupIndex++;
            foreach (Body b in BodyGroup.Axes.Except(_refs.Keys))
                _refs.Add(b, GroupIndex);

            GroupIndex++;
            foreach (Body b in BodyGroup.Cusps.Concat(BodyGroup.HouseObjs).Except(_refs.Keys))
                _refs.Add(b, GroupIndex);

            GroupIndex++;
            foreach (Body b in BodyGroup.Parts.Concat(BodyGroup.TranzitPoints).Except(_refs.Keys))
                _refs.Add(b, GroupIndex);

            // Virtual stars get fixed IDs from 25; only the first five receive one (25 to 29), and
            // the rest stay unmapped.
            GroupIndex = 25;
            foreach (Body b in BodyGroup.VirtualStars)
            {
                if (GroupIndex < 30)
                    _refs.Add(b, GroupIndex);
                GroupIndex++;
            }
        }

        /// <summary>
        /// Must run after Aspects changes so that KindsAT and the Has flags match the enabled
        /// aspects.
        /// </summary>
        public void UpdateKinds()
        {
            HasLongitude = HasKind(AspKind.Longitude, false);
            HasLongitudeAntis = HasKind(AspKind.Longitude, true);

            HasLatitude = HasKind(AspKind.Latitude, false);
            HasLatitudeAntis = HasKind(AspKind.Latitude, true);

            HasDeclination = HasKind(AspKind.Declination, false);
            HasDeclinationAntis = HasKind(AspKind.Declination, true);
        }
        
        /// <summary>
        /// Fills default orb groups and the body map; the parameterless constructor below does
        /// neither and is meant for the XML serializer, followed by the rebuild steps in
        /// LoadFromFile.
        /// </summary>
        public AspectSystem(string name)
        {
            Name = name;
            OGroup.Default();
            UpdateRefs();
        }

        public AspectSystem()
        {
        }

        public void DeleteFile()
        {
            // Uses the current Name, so an empty name deletes the single-chart system file.
            File.Delete(PathFromName(Name));
        }
        public bool SaveToFile(string path)
        {
            // Returns whatever the XML serializer reports; nothing here rebuilds derived state.
            return MySerializer<AspectSystem>.SaveToXml(this, path);
        }

        //--- Static part ---

        public static string SAPath = Misc.GetUserFolder(Properties.Settings.Default.SAFolder);
        
        /// <summary>
        /// Returns the file path for a given name
        /// </summary>
        static string PathFromName(string name, bool useAppFolder = false)
        {
            // An empty name maps to the single-chart system name. The extension is appended, so
            // "My.v2" becomes "My.v2.sa".
            if (useAppFolder)
                return Path.Combine(Misc.GetUserFolder(Properties.Settings.Default.SAFolder, true), (name == "" ? Properties.Settings.Default.SingleChartSAName : name) + FILE_EXT);
            return Path.Combine(SAPath, (name == "" ? Properties.Settings.Default.SingleChartSAName : name) + FILE_EXT);
        }

        /// <summary>
        /// Returns the name of the file from a path
        /// </summary>
        static string NameFromPath(string path)
        {
            return Path.GetFileNameWithoutExtension(path);
        }

        /// <summary>
        /// Returns false when the serializer fails; if it throws, obj is set to null. The name
        /// always comes from the file name, not from the XML.
        /// </summary>
        static bool LoadFromFile(string path, out AspectSystem obj)
        {
            bool ok = false;
            try
            {
                if (!MySerializer<AspectSystem>.LoadFromXml(out obj, path, true))
                    return false;
                obj.Name = NameFromPath(path);

                // An empty group list falls back to defaults; otherwise descriptions and group
                // objects are refreshed before UpdateRefs reads OG.Objects.
                if (obj.OGroup.Count == 0)
                    obj.OGroup.Default();
                else
                {
                    foreach (OrbGroup og in obj.OGroup)
                        og.UpdateDescription();
                    obj.OGroup.UpdateObjects();
                }
                obj.UpdateRefs();  //Refresh de references
                obj.UpdateKinds(); //and the kinds of an aspect
                foreach (Aspect A in obj.Aspects)
                    A.OrbXMLName = AspectOrbsXMLName.Orbs;
                // Each successful load also sets the global OrbTrackValue to 10 and marks every
                // aspect's orbs with the Orbs XML name.
                Global.Get.OrbTrackValue = 10;
                ok = true;
            }
            catch
            {
                obj = null;
            }
            return ok;
        }

        /// <summary>
        /// Returns true only when a user-folder or app-folder file loads; otherwise it shows an
        /// error, renames a copy of the single-chart system or builds a new default, saves it under
        /// the requested name and returns false.
        /// </summary>
        public static bool Load(string name, out AspectSystem obj)
        {
            if (!LoadFromFile(PathFromName(name), out obj))
            {
                if (LoadFromFile(PathFromName(name, true), out obj))
                {
                    // The loaded name equals the requested one, so Save copies the app-folder file
                    // into the user folder.
                    obj.Save();
                    return true;
                }
                Misc.ErrorMessage(Str.FileNotFound(PathFromName(name), true), Str.GetResourceString("Aspect System"));
                if (LoadFromFile(PathFromName(Properties.Settings.Default.SingleChartSAName, true), out obj))
                {
                    obj.Name = name;
                }
                else
                    obj = new AspectSystem(name);
                obj.Save();
                return false;
            }

            return true;
        }

        public bool Save()
        {
            return SaveToFile(PathFromName(Name));
        }

        /// <summary>
        /// Does a about as good as a deepcopy
        /// </summary>
        public AspectSystem Clone()
        {
            AspectSystem clone;
            // Fields marked XmlIgnore are lost in the XML round trip, so the name is copied by
            // hand and the map and kind flags are rebuilt.
            Misc.CloneViaXML(this, out clone);
            clone.Name = this.Name;
            if (clone.OGroup.Count == 0)
                clone.OGroup.Default();
            else
                foreach (OrbGroup og in clone.OGroup)
                    og.UpdateDescription();

            clone.UpdateRefs();  //Refresh de references
            clone.UpdateKinds(); //and the kinds of an aspect
            return (clone);
        }
        
        /// <summary>
        /// Update the list with all stored filenames
        /// </summary>
        public static void UpdateSAList(IList<string> saList)
        {
            // Lists only top-level .sa files, as names without the extension.
            Misc.UpdateFileList(saList, SAPath, "*" + FILE_EXT, NameFromPath, SearchOption.TopDirectoryOnly);
        }

        public static string EditDialog(string name, IList<string> fileList)
        {
            ui.FrmSAEdit F = new ui.FrmSAEdit(name, fileList);
            F.ShowDialog();
            // Returns the combo box text however the dialog was closed.
            return F.cmbSAname.Text;
        }

        /// <summary>
        /// Returns orb for a specified (multi-purpose) aspect
        /// </summary>
        /// <param name="A">the aspect</param>
        /// <param name="pl1">first body of the aspect</param>
        /// <param name="pl2">second body</param>
        /// <param name="applying">true = applying, false = separating orb</param>
        /// <returns>the orb of the aspect</returns>
        public double GetOrb(Aspect A, Body pl1, Body pl2, bool applying)
        {
            // Each body's group ID from _refs selects its orb row, applying or separating.
            double orb1 = (applying)
                          ? A.Orb[_refs[pl1]].Applying
                          : A.Orb[_refs[pl1]].Separating; // orb for first object

            double orb2 = (applying)
                          ? A.Orb[_refs[pl2]].Applying
                          : A.Orb[_refs[pl2]].Separating; // orb for second object

            AspOrbMethod OrbCalcAD = this.OrbCalculation;
            double orb;
            // For orbs 8 and 6: MinValue gives 6, MeanArith gives 7, and any other method gives 8.
            if (OrbCalcAD == AspOrbMethod.MinValue)
                orb = (orb1 > orb2) ? orb2 : orb1;
            else
                orb = (OrbCalcAD == AspOrbMethod.MeanArith)
                    ? (orb1 + orb2) / 2
                    : ((orb1 >= orb2) ? orb1 : orb2);

            // If either body is a star, the global orb multiplier is not applied.
            if (BodyGroup.IsStar(pl1) || BodyGroup.IsStar(pl2))
                return orb;

            return orb * Global.Get.OrbMultiplier;
        }

        public double GetOrb(string asp_id, Body pl1, Body pl2, bool applying)
        {
            int i = GetIndex(asp_id);

            // An unknown aspect ID yields an orb of 0, which callers cannot tell apart from a real
            // zero orb.
            if (i < 0)
                return 0;

            return GetOrb(Aspects[i], pl1, pl2, applying);
        }

        public Aspect FindAspect(string asp_id)
        {
            return Aspects.Find(A => A.ID == asp_id);
        }

        public int GetIndex(string asp_id)
        {
            return Aspects.FindIndex(A => A.ID == asp_id);
        }
        public Aspect SearchAspect(AspectInfo ai, Body pl1, Body pl2, AspKind kind, bool antis)
        {
            // Returns the first aspect in list order that matches, or null; the orb is computed
            // for each aspect before the enabled, kind and antiscia checks.
            return Aspects.Find(A =>
            {
                // For dexter arcs, motion counts as applying only while the arc has not passed the
                // aspect value and the speed is not negative; otherwise only the speed sign
                // decides.
                bool applying = (ai.Dexter)
                                ? ai.Arc <= A.Value && ai.Speed >= 0
                                : ai.Speed >= 0;

                double orb = GetOrb(A, pl1, pl2, applying);
                // Matches when the Degree built from the gap between the aspect value and the
                // measured arc is below the orb.
                Degree Mid = new Degree(A.Value - ai.Arc, true);

                return A.Enabled
                       && A.Kind == kind
                       && A.Antis == antis
                       && (Mid).V < orb;
            });
        }

        public bool HasKind(AspKind kind, bool antis)
        {
            // True if at least one enabled aspect has this kind and antiscia flag.
            return (Aspects.FindIndex(A => A.Enabled && A.Kind == kind && A.Antis == antis) >= 0);
        }
    }
}
