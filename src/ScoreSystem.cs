/*
 * Holds a rating system that pairs a score table with named ruler tables (signs, triplicities,
 * faces, terms, degrees, house significators), flags and optional benefic, malefic and extra score
 * sets, and computes which dignities each chart body has. Each string property holds the name of a
 * sub-table and loads that table when the name changes. Every change sets Saved to false. XML
 * serialization covers the string names, Flags and the score text, while the loaded objects are
 * marked XmlIgnore. Calc builds the body disposition, asks the static CalcDignities which
 * dignities apply to each body, and then gives each result its score from this set's table.
 */
using System.Xml.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Garvevia.ui;
using System.Windows.Forms;
using Garvevia.Components.Misc;

namespace Garvevia
{
    /// <summary>
    /// A ScoreSet that also carries the ruler tables, flags and sub-sets used to rate the bodies of
    /// a chart.
    /// </summary>
    public class ScoreSystem : ScoreSet
    {

        /// <summary>
        /// The extension used both to list and to save rating-system files in the user folder.
        /// </summary>
        private const string FILE_EXT = ".scs";

        /// <summary>
        /// Fetched once per type, not per instance, and returned by Title.
        /// </summary>
        private static string _title = Str.GetResourceString("nmScoreSystem", "Rating system");
        /// <summary>
        /// Set to true by LoadFromFile and not read anywhere else in this class.
        /// </summary>
        private bool loadProps;
        /// <summary>
        /// The disposition built by the last Calc call; it stays null until Calc runs and is
        /// exposed as BDisp.
        /// </summary>
        private BodyDisposition bdisp;
        /// <summary>
        /// The dignity results from the last Calc call, each holding its score; exposed as DS.
        /// </summary>
        private List<BodyDignityScore> dscores;

        private DignityFlags _flags;
        /// <summary>
        /// Serialized as an XML attribute named "Content", not "Flags".
        /// </summary>
        [XmlAttribute("Content")]
        public Garvevia.DignityFlags Flags
        {
            get { return _flags; }
            set
            {
                // Assigning the current value again leaves Saved untouched.
                if (_flags != value)
                {
                    _flags = value;
                    Saved = false;
                }
            }
        }

        private RulersSgn _rulers;         
        public RulersSgn Rulers { get { return _rulers; } }
        public string Signs
        {
            // A null table yields a null name.
            get { return _rulers?.Name; }
            set
            {
                // The old name is compared with "" and the new one with " ", so a null value never
                // equals a null name. Setting null therefore always enters the branch and marks
                // the system unsaved, as Clear does.
                if ((_rulers?.Name ?? "") != (value ?? " "))
                {
                    // A blank name drops the table; a first name creates one; a later name reloads
                    // the existing object in place, so outside references to Rulers see the new
                    // content.
                    if (String.IsNullOrWhiteSpace(value))
                        _rulers = null;
                    else if (_rulers == null)
                        _rulers = new RulersSgn(value);
                    else
                    {
                        // Reloads the same instance instead of creating a new one.
                        _rulers.Load(value);
                    }
                    Saved = false;
                }
            }
        }

        private RulersTrr _rulersTriplicity;
        public RulersTrr RulersTriplicity { get { return _rulersTriplicity; } }
        public string Triplicities
        {
            // Same pattern as Signs, applied to the triplicity table.
            get { return _rulersTriplicity?.Name; }
            set
            {
                // Same null-versus-blank comparison as in Signs.
                if ((_rulersTriplicity?.Name ?? "") != (value ?? " "))
                {
                    if (String.IsNullOrWhiteSpace(value))
                        _rulersTriplicity = null;
                    else if (_rulersTriplicity == null)
                        _rulersTriplicity = new RulersTrr(value);
                    else
                    {
                        _rulersTriplicity.Load(value);
                    }
                    Saved = false;
                }
            }
        }

        private RulersDec _rulersFaces;
        public RulersDec RulersFaces { get { return _rulersFaces; } }
        public string Faces
        {
            // Same pattern as Signs, applied to the face table.
            get { return _rulersFaces?.Name; }
            set
            {
                if ((_rulersFaces?.Name ?? "") != (value ?? " "))
                {
                    if (String.IsNullOrWhiteSpace(value))
                        _rulersFaces = null;
                    else if (_rulersFaces == null)
                        _rulersFaces = new RulersDec(value);
                    else
                    {
                        _rulersFaces.Load(value);
                    }
                    Saved = false;
                }
            }
        }

        private RulersTer _rulersTerm;
        public RulersTer RulersTerm { get { return _rulersTerm; } }
        public string Terms
        {
            // Same pattern as Signs, applied to the term table.
            get { return _rulersTerm?.Name; }
            set
            {
                if ((_rulersTerm?.Name ?? "") != (value ?? " "))
                {
                    if (String.IsNullOrWhiteSpace(value))
                        _rulersTerm = null;
                    else if (_rulersTerm == null)
                        _rulersTerm = new RulersTer(value);
                    else
                    {
                        _rulersTerm.Load(value);
                    }
                    Saved = false;
                }
            }
        }

        private RulersDgr _rulersDegrees;
        public RulersDgr RulersDegrees { get { return _rulersDegrees; } }
        public string Degrees
        {
            // Same pattern as Signs, applied to the degree table.
            get { return _rulersDegrees?.Name; }
            set
            {
                if ((_rulersDegrees?.Name ?? "") != (value ?? " "))
                {
                    if (String.IsNullOrWhiteSpace(value))
                        _rulersDegrees = null;
                    else if (_rulersDegrees == null)
                        _rulersDegrees = new RulersDgr(value);
                    else
                    {
                        _rulersDegrees.Load(value);
                    }
                    Saved = false;
                }
            }
        }


        private RulersHou _hNatural;
        public RulersHou HNaturalSign { get { return _hNatural; } }
        public string HouseSignificators
        {
            // Same pattern as Signs, applied to the house significator table exposed as
            // HNaturalSign.
            get { return _hNatural?.Name; }
            set
            {
                if ((_hNatural?.Name ?? "") != (value ?? " "))
                {
                    if (String.IsNullOrWhiteSpace(value))
                        _hNatural = null;
                    else if (_hNatural == null)
                        _hNatural = new RulersHou(value);
                    else
                    {
                        _hNatural.Load(value);
                    }
                    Saved = false;
                }
            }
        }

        /// <summary>
        /// Not serialized on its own because it is stored inside Flags.
        /// </summary>
        [XmlIgnore]
        public bool HNUseSignRulers
        {
            // True when the NS bit is clear, so the default flags from Clear give true.
            get { return !Flags.HasFlag(DignityFlags.NS); }
            set
            {
                // The branch runs only on a real change, which is what makes the XOR below safe.
                if (value != HNUseSignRulers)
                {
                    // When value is true, the old state was false, so NS was set and XOR clears
                    // it; when value is false, NS is set with OR.
                    if (value)
                        Flags ^= DignityFlags.NS;
                    else
                        Flags |= DignityFlags.NS;
                }
            }
        }

        /// <summary>
        /// Starts with every essential dignity. Calc passes it to CalcDignities, where a body with
        /// none of these dignities is marked peregrine.
        /// </summary>
        [XmlIgnore]
        public HashSet<Dignity> PeregrineC = new System.Collections.Generic.HashSet<Dignity>(DignityGroup.EssentialDignities);

        /// <summary>
        /// The serialized text form of PeregrineC. Setting it replaces the whole set with a newly
        /// parsed one.
        /// </summary>
        public string PeregrineCancelation
        {
            get { return DignityListToString(PeregrineC); }
            set { PeregrineC = DignityListParse(value, false); }
        }

        private ScoreSet benefic;
        /// <summary>
        /// The loaded benefic set, kept out of XML; only its name is saved, through Benefics.
        /// </summary>
        [XmlIgnore]
        public ScoreSet Ben
        {
            get
            {
                return benefic;
            }
        }
        /// <summary>
        /// Same name-driven pattern as the ruler tables, but for a plain ScoreSet of benefic
        /// scores.
        /// </summary>
        public string Benefics
        {
            get { return benefic?.Name; }
            set
            {
                if ((benefic?.Name ?? "") != (value ?? " "))
                {
                    if (String.IsNullOrWhiteSpace(value))
                        benefic = null;
                    else
                    {
                        if (benefic == null)
                            benefic = new ScoreSet(value);
                        else
                            benefic.Load(value);
                    }
                    Saved = false;
                }
            }
        }
        private ScoreSet malefic;
        [XmlIgnore]
        public ScoreSet Mal
        {
            get
            {
                return malefic;
            }
        }
        /// <summary>
        /// Malefic counterpart of Benefics, with the same create, reload or drop rules.
        /// </summary>
        public string Malefics
        {
            get { return malefic?.Name; }
            set
            {
                if ((malefic?.Name ?? "") != (value ?? " "))
                {
                    if (String.IsNullOrWhiteSpace(value))
                        malefic = null;
                    else
                    {
                        if (malefic == null)
                            malefic = new ScoreSet(value);
                        else
                            malefic.Load(value);
                    }
                    Saved = false;
                }
            }
        }
        private ScoreSet extra;
        [XmlIgnore]
        public ScoreSet Extr
        {
            get
            {
                return extra;
            }
        }
        /// <summary>
        /// Extra counterpart of Benefics; ExtraTabDisplayName falls back to this set's Description.
        /// </summary>
        public string Extra
        {
            get { return extra?.Name; }
            set
            {
                if ((extra?.Name ?? "") != (value ?? " "))
                {
                    if (String.IsNullOrWhiteSpace(value))
                        extra = null;
                    else
                    {
                        if (extra == null)
                            extra = new ScoreSet(value);
                        else
                            extra.Load(value);
                    }
                    Saved = false;
                }
            }
        }

        public string ExtraTabName { get; set; }
        public string ExtraTabLocalName { get; set; }
        /// <summary>
        /// Picks the label for the extra tab. When LimitLocalNames is on, only ExtraTabName is
        /// used; otherwise a non-empty local name takes priority. If the chosen name is empty, the
        /// extra set's Description is used, and the result is null when no extra set is loaded
        /// either.
        /// </summary>
        public string ExtraTabDisplayName
        {
            get
            {
                string res = null;
                if(Config.LimitLocalNames)
                    res = ExtraTabName;
                else
                {
                    res = String.IsNullOrEmpty(ExtraTabLocalName) ? ExtraTabName : ExtraTabLocalName;
                }
                if (String.IsNullOrEmpty(res))
                    res = Extr?.Description;
                return res;
            }
        }

        /// <summary>
        /// Makes the inherited score string the XML text content of the element, so the score table
        /// is saved inline.
        /// </summary>
        [XmlText, Browsable(false)]
        public string ScoresText
        {
            get { return base.ScoresStr; }
            set { base.ScoresStr = value; }
        }
        /// <summary>
        /// Hides the inherited ScoresStr on this type and returns null; the data is still reached
        /// through ScoresText, which goes to base.ScoresStr.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public string ScoresStr
        {
            get
            {
                return null;
            }

        }

        /// <summary>
        /// Null until Calc has run.
        /// </summary>
        [XmlIgnore]
        public BodyDisposition BDisp => bdisp;
        [XmlIgnore]
        public List<BodyDignityScore> DS => dscores;
        [XmlIgnore]
        public override string FileExt
        {
            get
            {
                return FILE_EXT;
            }
        }

        /// <summary>
        /// Returns the static localized title shared by all instances.
        /// </summary>
        public override string Title
        {
            get
            {
                return _title;
            }
        }

        /// <summary>
        /// A new system starts with the default new name and with the planets group as the bodies
        /// to score.
        /// </summary>
        public ScoreSystem()
        {
            Name = ScoreSet.NEW_NAME;
            Objs = new ObjSet(BodyGroup.Planets);
        }

        /// <summary>
        /// Chains to the default constructor first, so Objs is set before the name is overwritten.
        /// </summary>
        public ScoreSystem(string name) : this()
        {
            Name = name;
        }

        /// <summary>
        /// Loads a file into this instance while keeping its current name. The name is saved and
        /// the object is cleared before deserializing; the loaded object's properties are then
        /// copied over, and the saved name is put back. If loading fails, the method returns false
        /// and this instance stays in the cleared state.
        /// </summary>
        public override bool LoadFromFile(string path)
        {
            string name;
            ScoreSystem tmp = new ScoreSystem();
            loadProps = true;
            name = Name;
            // Clearing first resets the sub-tables and peregrine set, so values from the previous
            // content don't survive when the file lacks them.
            Clear();
            if (MySerializer<ScoreSystem>.LoadFromXml(out tmp, path, true))
            {
                Misc.CopyPropertiesTo(tmp, this);
                // Restores the name after the copy, which would otherwise take the name stored in
                // the file.
                Name = name;
                return true;
            }
            return false;
        }

        public override bool SaveToFile(string path)
        {
            return MySerializer<ScoreSystem>.SaveToXml(this, path);
        }

        /// <summary>
        /// Lists the rating-system files found in the user's score-set folder with this type's
        /// extension.
        /// </summary>
        public static IList<string> FileList()
        {
            return FlatFileBased.GetFileList(Misc.GetUserFolder(ScoreSet.f_path), FILE_EXT);
        }


        /// <summary>
        /// Resets every field to its empty state through the property setters. Each setter marks
        /// the system unsaved and drops its loaded sub-table.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            ScoresText = "";
            Signs = null;
            Triplicities = null;
            Terms = null;
            Degrees = null;
            // The default flags: essential and accidental set, NS clear, so HNUseSignRulers reads
            // true.
            Flags = DignityFlags.Essential | DignityFlags.Accidental;
            HouseSignificators = null;
            Malefics = null;
            Benefics = null;
            Extra = null;
            PeregrineC.Clear();
            // Goes through the parser, so PeregrineC becomes the set parsed from an empty string.
            PeregrineCancelation = "";
            ExtraTabName = "";
            ExtraTabLocalName ="";
            Faces = null;
        }

        /// <summary>
        /// Displays the editing dialog and edits the ScoreSystem loaded by the given name.
        /// </summary>
        /// <param name="name">Name of the object to edit.</param>
        /// <returns>The name of the edited ScoreSystem after closing the form.</returns>
        public static string EditDialog(string name, IList<string> fileList)
        {
            // Built with the given name, then filled by Load before the form is shown.
            ScoreSystem dp = new ScoreSystem(name);
            dp.Load();
            new FrmEditDignities(dp, fileList).ShowDialog();
            // Read after the modal dialog closes, so the returned name is the one the object has
            // at that point.
            return dp.Name;
        }


        /// <summary>
        /// Calculate the dignities for a given configuration.
        /// </summary>
        /// <param name="chart">The <see cref="Chart"/> on which dignities must be calculated.</param>
        /// <param name="aTable">The <see cref="AspectTable"/> with the aspects.</param>
        /// <param name="bodylist">List of the <see cref="Body"/> for which dignities must be calculated.</param>
        /// <param name="diglist">List of the <see cref="Dignity"/> to calculate.</param>
        /// <returns>A list of <see cref="BodyDignityScore"/>.</returns>
        public static List<BodyDignityScore> CalcDignities(Chart chart, AspectTable aTable, IEnumerable<Body> bodylist, IEnumerable<Dignity> diglist, IEnumerable<Dignity> peregrinec = null, BodyDisposition pldisp = null)
        {
            // Built once per call and filled lazily by the day and hour cases, so later bodies
            // reuse the same result.
            AstroCycles cycles;

            // Callers may pass a ready-made disposition; Calc passes its own so the ruler tables
            // of this system are used.
            if (pldisp == null)
                pldisp = new BodyDisposition(chart, bodylist, true, null);
            cycles = new AstroCycles(chart);
            List<BodyDignityScore> res = new List<BodyDignityScore>();
            // Tests every body against every requested dignity and adds one result for each pair
            // that holds. After that it may add FreeFromCombustion and Peregrine for the same
            // body.
            foreach (var body in bodylist)
            {
                foreach (var dign in diglist)
                {
                    Degree deg1;
                    double n;
                    int? houseSign;
                    Body o;
                    bool value = false;
                    // Only the mutual-reception branches fill this list; it becomes InfoList of
                    // the result and stays null for all other dignities.
                    List<DignityInfo> mrout = null;

                    // For essential dignities and debilities, the disposition lookup for (body,
                    // dignity) must list the body itself. A null lookup counts as false.
                    if (DignityGroup.EssentialDignities.Contains(dign) || DignityGroup.EssentialDebilities.Contains(dign))
                        value = pldisp[body, dign]?.Contains(body) ?? false;
                    else if (dign == Dignity.OtherMR)
                    {
                        mrout = pldisp.MutualReceptionsOther(body, bodylist);
                        value = mrout.Any();
                    }
                    else if (DignityGroup.MutualReceptions.Contains(dign))
                    {
                        // Passes the dignity value just before dign in enum order, so this depends
                        // on the order of the Dignity enum.
                        mrout = pldisp.MutualReceptions(dign - 1, body, bodylist);
                        value = mrout.Any();
                    }
                    else
                    {
                        switch (dign)
                        {
                            case Dignity.RulerOfTheDay:
                                // A default lord means the cycles have not been computed yet, so
                                // the daily calculation is run once and then reused for the other
                                // bodies.
                                if (cycles.Items[AstroCycles.PeriodID.DW].Lord == default(Body))
                                    cycles.Calc(null, AstroCycles.CalcFlags.DailyHT);
                                value = cycles.Items[AstroCycles.PeriodID.DW].Lord == body;
                                break;
                            case Dignity.RulerOfTheHour:
                                // Same lazy calculation as for the day; either case fills both day
                                // and hour lords.
                                if (cycles.Items[AstroCycles.PeriodID.PlanetaryHour].Lord == default(Body))
                                    cycles.Calc(null, AstroCycles.CalcFlags.DailyHT);
                                value = cycles.Items[AstroCycles.PeriodID.PlanetaryHour].Lord == body;
                                break;
                            case Dignity.Slow:
                                value = chart.Coor(body).SpeedKind(body) == PlanetSpeed.Slow;
                                break;
                            case Dignity.Cardinal:
                                // Only the mode cases check for a missing coordinate; the body's
                                // sign is reduced to its mode and compared with the wanted one.
                                value = chart.Coor(body) != null && BodyGroup.Mode(BodyGroup.AsSign(chart.Coor(body).Lon.ZS)) == Body.Cardinal;
                                break;
                            case Dignity.Mutable:
                                value = chart.Coor(body) != null && BodyGroup.Mode(BodyGroup.AsSign(chart.Coor(body).Lon.ZS)) == Body.Mutable;
                                break;
                            case Dignity.Fixed:
                                value = chart.Coor(body) != null && BodyGroup.Mode(BodyGroup.AsSign(chart.Coor(body).Lon.ZS)) == Body.Fixed;
                                break;
                            case Dignity.Fast:
                                value = chart.Coor(body).SpeedKind(body) == PlanetSpeed.Fast;
                                break;
                            case Dignity.Direct:
                                // Bodies in AlwaysDirect never count as direct, even with a
                                // positive longitudinal speed.
                                value = !BodyGroup.AlwaysDirect.Contains(body) && chart.Coor(body).SpeedLon > 0;
                                break;
                            case Dignity.Retrograde:
                                value = chart.Coor(body).SpeedLon < 0;
                                break;
                            case Dignity.OrientalSuperiors:
                                // The range tests rely on the enum order Mars through Saturn and
                                // Mercury through Venus. The sign of the longitude distance from
                                // the Sun picks the oriental or occidental side.
                                value = body >= Body.Mars && body <= Body.Saturn && chart.Coor(body).Lon.Distance(chart.Coor(Body.Sun).Lon) > 0;
                                break;
                            case Dignity.OccidentalInferiors:
                                value = body >= Body.Mercury && body <= Body.Venus && chart.Coor(body).Lon.Distance(chart.Coor(Body.Sun).Lon) < 0;
                                break;
                            case Dignity.OccidentalSuperiors:
                                value = body >= Body.Mars && body <= Body.Saturn && chart.Coor(body).Lon.Distance(chart.Coor(Body.Sun).Lon) < 0;
                                break;
                            case Dignity.OrientalInferiors:
                                value = body >= Body.Mercury && body <= Body.Venus && chart.Coor(body).Lon.Distance(chart.Coor(Body.Sun).Lon) > 0;
                                break;
                            case Dignity.ViaCombusta:
                                // The band comes from the user config start and end degrees.
                                value = chart.Coor(body).Lon.Between(Config.My.ViaCombustaStart, Config.My.ViaCombustaEnd);
                                break;
                            case Dignity.Waxing:
                                // Only the Moon can be waxing or waning; the side of the Sun it
                                // lies on decides which.
                                value = body == Body.Moon && chart.Coor(body).Lon.Distance(chart.Coor(Body.Sun).Lon) < 0;
                                break;
                            case Dignity.Waning:
                                value = body == Body.Moon && chart.Coor(body).Lon.Distance(chart.Coor(Body.Sun).Lon) > 0;
                                break;
                            case Dignity.UnderSunBeams:
                            case Dignity.Combust:
                            case Dignity.Cazimi:
                                // The Sun is never rated against itself.
                                if (body != Body.Sun)
                                {
                                    // The gap n is an absolute distance, so both sides of the Sun
                                    // count. The three cases form bands that don't overlap. With
                                    // limits of 15, 8 and 0.3 degrees, for example, a gap of 10 is
                                    // under the beams, 5 is combust and 0.2 is cazimi.
                                    n = Math.Abs(chart.Coor(body).Lon.Distance(chart.Coor(Body.Sun).Lon));
                                    if (dign == Dignity.UnderSunBeams)
                                        value = n <= Config.My.SunEventsInBeams && n > Config.My.SunEventsCombust;
                                    else if (dign == Dignity.Combust)
                                        value = n <= Config.My.SunEventsCombust && n > Config.My.SunEventsCazimi;
                                    else
                                        value = n <= Config.My.SunEventsCazimi;
                                }
                                break;
                            case Dignity.AscRuler:
                                // True when the body is listed as ruler of the Ascendant in the
                                // disposition.
                                value = pldisp[Body.Asc, Dignity.Rulership].Contains(body);
                                break;

                            case Dignity.H1:
                            case Dignity.H2:
                            case Dignity.H3:
                            case Dignity.H4:
                            case Dignity.H5:
                            case Dignity.H6:
                            case Dignity.H7:
                            case Dignity.H8:
                            case Dignity.H9:
                            case Dignity.H10:
                            case Dignity.H11:
                            case Dignity.H12:
                                // The house number comes from the offset in the enum, so the H
                                // cases must stay in order. For example, H5 - H1 + 1 = 5, which is
                                // compared with the body's house.
                                int casa = dign - Dignity.H1 + 1;
                                value = (int)chart.Coor(body).House == casa;
                                break;
                            case Dignity.Hayz:
                            case Dignity.HayzPerfect:
                                // A missing house longitude gives a null sign, which makes each
                                // comparison false, so value stays false.
                                houseSign = chart.Coor(body).HouseLon?.ZodiacSign;
                                // A diurnal body needs house sign 7 or more in a day chart; a
                                // nocturnal body needs less than 7 in a night chart.
                                value = (BodyGroup.Diurnal.Contains(body) && houseSign >= 7 && chart.Diurnal) || (BodyGroup.Nocturnal.Contains(body) && houseSign < 7 && !chart.Diurnal);
                                if (value && dign == Dignity.HayzPerfect)
                                {
                                    deg1 = chart.Coor(body).Lon;
                                    // The perfect form also needs a masculine body in an even sign
                                    // number or a feminine body in an odd one.
                                    value = (BodyGroup.Masculine.Contains(body) && deg1.ZS % 2 == 0) || (BodyGroup.Feminine.Contains(body) && deg1.ZS % 2 != 0);
                                }
                                break;
                            case Dignity.ContrHayz:
                            case Dignity.ContrHayzPerfect:
                                houseSign = chart.Coor(body).HouseLon?.ZodiacSign;
                                // The mirror of Hayz: the sign halves are swapped for the same day
                                // or night condition.
                                value = (BodyGroup.Diurnal.Contains(body) && houseSign < 7 && chart.Diurnal) || (BodyGroup.Nocturnal.Contains(body) && houseSign >= 7 && !chart.Diurnal);
                                if (value && dign == Dignity.ContrHayzPerfect)
                                {
                                    deg1 = chart.Coor(body).Lon;
                                    // The parity rule is also swapped compared with HayzPerfect.
                                    value = (BodyGroup.Masculine.Contains(body) && deg1.ZS % 2 != 0) || (BodyGroup.Feminine.Contains(body) && deg1.ZS % 2 == 0);
                                }
                                break;

                            case Dignity.ConjWithBenefics:
                            case Dignity.TrineWithBenefics:
                            case Dignity.SextWithBenefics:
                                // Needs an aspect table; Venus and Jupiter are not tested against
                                // the benefics.
                                if (aTable != null && body != Body.Venus && body != Body.Jupiter)
                                {
                                    Body[] benbds = new Body[] { Body.Venus, Body.Jupiter };
                                    // Each benefic in this order with an exact aspect is looked
                                    // at, and the loop stops at the first one whose angle
                                    // matches.
                                    for (int i = 0; i < benbds.Length; i++)
                                    {
                                        o = benbds[i];
                                        AspectInfo asp = aTable.Asp(body, o, 0);
                                        if (asp != null && asp.Exact)
                                        {
                                            // Only an exact aspect whose angle matches the
                                            // requested case counts. An exact aspect at a
                                            // different angle leaves value false, and the loop
                                            // goes on to Jupiter.
                                            value = (asp.Value == 0 && dign == Dignity.ConjWithBenefics) || (asp.Value == 60 && dign == Dignity.SextWithBenefics) || (asp.Value == 120 && dign == Dignity.TrineWithBenefics);
                                            if (value)
                                                break;
                                        }
                                    }
                                }
                                break;

                            case Dignity.ConjWithMalefics:
                            case Dignity.OppWithMalefics:
                            case Dignity.SquareWithMalefics:
                                // Mars and Saturn are skipped as bodies, in the same way as the
                                // benefic case.
                                if (aTable != null && body != Body.Mars && body != Body.Saturn)
                                {
                                    Body[] malbds = new Body[] { Body.Mars, Body.Saturn };
                                    // Same rule as for benefics: the loop stops at the first
                                    // malefic with an exact aspect of the matching angle.
                                    for (int i = 0; i < malbds.Length; i++)
                                    {
                                        o = malbds[i];
                                        AspectInfo asp = aTable.Asp(body, o, 0);
                                        if (asp != null && asp.Exact)
                                        {
                                            value = (asp.Value == 0 && dign == Dignity.ConjWithMalefics) || (asp.Value == 90 && dign == Dignity.SquareWithMalefics) || (asp.Value == 180 && dign == Dignity.OppWithMalefics);
                                            if (value)
                                                break;
                                        }
                                    }
                                }
                                break;

                            case Dignity.ConjWithNorthNode:
                            case Dignity.ConjWithSouthNode:
                                if (aTable != null)
                                {
                                    // The case decides which node to test; a node is not tested
                                    // against itself.
                                    o = dign == Dignity.ConjWithNorthNode ? Body.NorthNode : Body.SouthNode;
                                    if (body != o)
                                    {
                                        AspectInfo asp = aTable.Asp(body, o, 0);
                                        // Only an exact aspect of 0 degrees counts.
                                        value = asp != null && asp.Exact && asp.Value == 0;
                                    }
                                }
                                break;

                            case Dignity.ConjWithRegulus:
                            case Dignity.ConjWithSpica:
                            case Dignity.ConjWithAlgol:

                                // Each case picks its own key for the star aspect table.
                                string star;
                                switch (dign)
                                {
                                    case Dignity.ConjWithRegulus:
                                        star = "3982";
                                        break;
                                    case Dignity.ConjWithSpica:
                                        star = "5056";
                                        break;
                                    case Dignity.ConjWithAlgol:
                                    default:
                                        star = "936";
                                        break;
                                }
                                // A missing StarAsp table or a missing entry gives null, and null
                                // never equals Conjunction.
                                AspType? tipo = chart.StarAsp?[star, body]?.Type;
                                value = tipo == AspType.Conjunction;
                                break;
                            case Dignity.ConjWithCriticalDegree:
                                // Cuts the circle into 28 equal slices and checks whether the
                                // longitude falls within a tenth of a slice of a boundary. For
                                // example, 12.857 degrees gives 1.0 and matches, and 6 degrees
                                // gives 0.467 and does not. A missing coordinate falls back to 3
                                // degrees, which gives 0.233 and no match.
                                var Grado1 = (double)((chart.Coor(body)?.Lon ?? (Degree)3) * 28 / 360);
                                value = Math.Abs(Grado1 - Math.Round(Grado1)) < 0.1;
                                break;
                            case Dignity.SunRuler:
                                // True when the body is listed as ruler of the Sun in the
                                // disposition.
                                value = pldisp[Body.Sun, Dignity.Rulership].Contains(body);
                                break;
                            default:
                                break;
                        }
                    }

                    // Only dignities that hold produce a result; the score is filled in later by
                    // Calc.
                    if (value)
                        res.Add(new BodyDignityScore() { Dign = dign, Obj = body, InfoList = mrout });
                }
                // A body other than the Sun is free from combustion unless it lies combust or under
                // the Sun's beams (the bands of the case above), whether or not diglist holds those.
                if (body != Body.Sun && diglist.Contains(Dignity.FreeFromCombustion)
                    && !(Math.Abs(chart.Coor(body).Lon.Distance(chart.Coor(Body.Sun).Lon)) is double gap
                        && gap <= Config.My.SunEventsInBeams && gap > Config.My.SunEventsCazimi))
                    res.Add(new BodyDignityScore() { Dign = Dignity.FreeFromCombustion, Obj = body });
                // Peregrine is added when none of this body's results so far is in the cancelling
                // set. It does not depend on diglist. If the cancelling set is empty, every body
                // gets Peregrine; if it is null, no body does.
                if (peregrinec != null && !res.Any(bds => bds.Obj == body && peregrinec.Contains(bds.Dign)))
                    res.Add(new BodyDignityScore() { Dign = Dignity.Peregrine, Obj = body });
            }
            // The list is in body order, with each body's requested dignities in diglist order,
            // then its FreeFromCombustion and Peregrine entries.
            return res;
        }


        /// <summary>
        /// Rebuilds the disposition from this system's tables. It then scores only the dignities
        /// keyed in this set's table and passes PeregrineC for peregrine testing. The results are
        /// kept in dscores.
        /// </summary>
        public void Calc(Chart chart, AspectTable aTable)
        {
            bdisp = new BodyDisposition(chart, Objs, true, this);

            dscores = CalcDignities(chart, aTable, Objs, this.scor.Keys, PeregrineC, bdisp);
            // Each result takes the score this set assigns to its dignity, including the
            // FreeFromCombustion and Peregrine entries added outside the main loop.
            for (int i = 0; i < dscores.Count; i++)
            {
                dscores[i].Score = this[dscores[i].Dign];
            }
            // With the Affetic flag, the same disposition and bodies go to this set and to each
            // loaded sub-set; a null sub-set is skipped.
            if (Flags.HasFlag(DignityFlags.Affetic))
            {
                CalcAffetic(bdisp, Objs);
                benefic?.CalcAffetic(bdisp, Objs);
                malefic?.CalcAffetic(bdisp, Objs);
                extra?.CalcAffetic(bdisp, Objs);
            }
        }

    }
}
