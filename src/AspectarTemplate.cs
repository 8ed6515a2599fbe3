/*
 * Holds the settings for an aspect search and saves them as XML in ".ast" files through the
 * FlatFileBased base class. The settings cover the point sets to compare, the aspects, the time
 * step and period, and which event kinds to compute: aspects, ingresses, stations and shadow
 * points. LoadFromFile and SaveToFile read and write through MySerializer. A template whose Name
 * equals DefaultName is instead sent to the fixed "aspectar.ast" file in the user folder, under
 * the temporary name "aspectar". The bindable property setters raise PropertyChanged only when the
 * value really changes. Static folder, title and name values are set in the static constructor.
 */
namespace Garvevia
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Xml.Serialization;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using Garvevia.Components.Misc;


  [Serializable]
  public class AspectarTemplate : FlatFileBased, INotifyPropertyChanged {
    private const string FILE_EXT = ".ast";
    private static readonly string NEW_NAME;
    private static string _path;
    private static string _title;
    public static string DefaultName;
    public static string MoonVocName;

    private const string FileDefault = "aspectar";
    private static string PathDefault;

    public event EventHandler PeriodChanged;

    private double _step = 0.25;
    private int _period = 1;

    [NonSerialized]
    [XmlIgnore]
    public string CurrentPath = Misc.GetUserFolder(_path);

    [NonSerialized]
    public AspectSystem SA;

    private void OnPeriodChanged() {
      this.PeriodChanged?.Invoke(this, new EventArgs());
    }

    #region INotifyPropertyChanged
    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged([CallerMemberName] string propertyName = null) {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion

    public double Step {
      get { return _step; }
      set {
        if (_step != value) {
          _step = value;
          OnPropertyChanged(nameof(Step));
        }
      }
    }

    public int Period {
      get { return _period; }
      set {
        // PeriodChanged fires before PropertyChanged, so PeriodChanged listeners run before any
        // bound UI sees the new Period.
        if (_period != value) {
          _period = value;
          OnPeriodChanged();
          OnPropertyChanged(nameof(Period));
        }
      }
    }

    private bool _calcAspects = true;
    [XmlElement("CalcAspects")]
    public bool CalcAspects {
      get { return _calcAspects; }
      set {
        if (_calcAspects != value) {
          _calcAspects = value;
          OnPropertyChanged(nameof(CalcAspects));
        }
      }
    }

    private bool _lastAspect;
    [XmlElement("LastAspect")]
    public bool LastAspect {
      get { return _lastAspect; }
      set {
        if (_lastAspect != value) {
          _lastAspect = value;
          OnPropertyChanged(nameof(LastAspect));
        }
      }
    }

    private bool _withOrbs;
    [XmlElement("AspectsWithOrbs")]
    public bool WithOrbs {
      get { return _withOrbs; }
      set {
        if (_withOrbs != value) {
          _withOrbs = value;
          OnPropertyChanged(nameof(WithOrbs));
        }
      }
    }

    private bool _withOrbsExact;
    [XmlElement("AspectsWithPartileOrbs")]
    public bool WithOrbsExact {
      get { return _withOrbsExact; }
      set {
        if (_withOrbsExact != value) {
          _withOrbsExact = value;
          OnPropertyChanged(nameof(WithOrbsExact));
        }
      }
    }

    private string _saName;
    [XmlElement("OrbSystem")]
    public string SAName {
      // A blank or whitespace name reads as null, so an empty orb system name and a missing one
      // behave the same when saved.
      get { return string.IsNullOrWhiteSpace(_saName) ? null : _saName; }
      set {
        // Null and "" count as equal here, so setting null over "" raises no change notification.
        if ((_saName ?? "") != (value ?? "")) {
          _saName = value;
          OnPropertyChanged(nameof(SAName));
        }
      }
    }

    private bool _calcIngress = true;
    [XmlElement("Ingress")]
    public bool CalcIngress {
      get { return _calcIngress; } 
      set {
        if (_calcIngress != value) {
          _calcIngress = value;
          OnPropertyChanged(nameof(CalcIngress));
        }
      }
    }

    private bool _calcIngressCoLat;
    [XmlElement("IngressCoLat")]
    public bool CalcIngressCoLat
    {
      get { return _calcIngressCoLat; }
      set
      {
        if (_calcIngressCoLat != value)
        {
          _calcIngressCoLat = value;
          OnPropertyChanged(nameof(CalcIngressCoLat));
        }
      }
    }

    private bool _calcStations = true;
    [XmlElement("Stations")]
    public bool CalcStations {
      get { return _calcStations; }
      set {
        if (_calcStations != value) {
          _calcStations = value;
          OnPropertyChanged(nameof(CalcStations));
        }
      }
    }

    private bool _calcShadowPoints;
    [XmlElement("RShadowPoints")]
    public bool CalcShadowPoints {
      get { return _calcShadowPoints; }
      set {
        if (_calcShadowPoints != value) {
          _calcShadowPoints = value;
          OnPropertyChanged(nameof(CalcShadowPoints));
        }
      }
    }

    [XmlIgnore]
    public AspectPoints Apoints { get; set; }

    /// <summary>
    /// Apoints is written as text through this property. XmlSerializer builds the object with the
    /// parameterless constructor first, so Apoints already exists when the setter parses into it.
    /// </summary>
    [XmlElement("Apt")]
    [Browsable(false)]
    public string Apt {
      get { return Apoints.ToString(); }
      set {
        // Blank text leaves the current Apoints untouched instead of clearing them.
        if (!string.IsNullOrWhiteSpace(value)) {
          Apoints.ParseText(Str.SplitLines(value, false).ToList());
        }
      }
    }

    public List<Aspect> Aspects { get; set; }

    public override string DefaultPath { get { return CurrentPath; } }
    public override string AppPath { get { return Misc.GetUserFolder(_path, true); } }
    public override string FileExt { get { return FILE_EXT; } }
    public override string NewName { get { return NEW_NAME; } }
    public override string Title { get { return _title; } }
    public string SetTitle { set { _title = value; } }

    /// <summary>
    /// Starts under DefaultName, so CheckName returns false and loads and saves are sent to the
    /// default file until the template is renamed.
    /// </summary>
    public AspectarTemplate() {
      Apoints = new AspectPoints(Config.My.APointsName);
      Aspects = new List<Aspect>();
      Name = DefaultName;
    }

    public AspectarTemplate(string name) : this() {
      Load(name);
    }

    /// <summary>
    /// SaveToFile uses this constructor to copy a subclass instance into a plain AspectarTemplate
    /// before writing it.
    /// </summary>
    public AspectarTemplate(AspectarTemplate source) : this() {
      Misc.CopyPropertiesTo(source, this);
    }

    /// <summary>
    /// Sets up a Moon-only search: the house-relative sets are emptied, the first point set holds
    /// the nine bodies from Sun to Pluto, and the second holds only the Moon.
    /// </summary>
    public void DefaultMoonVOC() {
      Apoints.HouseRel[0].Clear();
      Apoints.HouseRel[1].Clear();
      Apoints.ConstPoints[0] = new ObjSet { Body.Sun, Body.Mercury, Body.Venus, Body.Mars, Body.Jupiter, Body.Saturn, Body.Uranus, Body.Neptune, Body.Pluto };
      Apoints.ConstPoints[1] = new ObjSet { Body.Moon} ;
      Aspects.Clear();
      AspectSystem.Load(Config.My.GetSAname(ChartType.Phenomena, ChartType.Phenomena), out var sa);

      // Keeps only aspects marked Major whose Value is not 72. Every aspect that is not Major is
      // dropped.
      Aspects.AddRange(sa.Aspects.Where(a => { if (a.Major) return a.Value != 72;
      else { return false; } }));
      CalcAspects = true;
      CalcIngress = true;
      CalcIngressCoLat = false;
      CalcShadowPoints = false;
      CalcStations = false;
      LastAspect = false;
      Period = 30;
      Step = 0.5;
      Name = MoonVocName;
      // Uses the bare user folder rather than the template subfolder that the field initialiser
      // chose.
      CurrentPath = Misc.GetUserFolder();
    }

    /// <summary>
    /// Returns true for any name except DefaultName. With no argument it checks the current Name.
    /// </summary>
    private bool CheckName(string name = null) {
      if (name == null) {
        name = Name;
      }
      return name != DefaultName;
    }

    /// <summary>
    /// Loads the named template, opens the editor modally on this instance, and returns Name, which
    /// the dialog may have changed.
    /// </summary>
    public string EditDialog(string name, IList<string> fileList) {
      Load(name);
      new ui.FrmAspectarTemplate(this, fileList).ShowDialog();
      return Name;
    }

    public static IList<string> FileList() {
      return GetFileList(Misc.GetUserFolder(_path), FILE_EXT);
    }

    public override void Clear() {
    }

    /// <summary>
    /// The default template skips the base check. It keeps calling Save until Saved is set, then
    /// reports true.
    /// </summary>
    public override bool CheckSaved() {
      if (CheckName()) {
        return base.CheckSaved();
      }
      while (!Saved) {
        Save();
      }
      return true;
    }

    public override bool LoadFromFile(string path) {
      AspectarTemplate t;
      bool result;
      if (CheckName()) {
        // Reads the file into a separate instance, sets every aspect's OrbXMLName to Orbs, and
        // copies the properties over, so this object is changed only when the read succeeds.
        if ((result = MySerializer<AspectarTemplate>.LoadFromXml(out t, path, true))) {
          foreach (var a in t.Aspects) {
            a.OrbXMLName = AspectOrbsXMLName.Orbs;
          }
          Misc.CopyPropertiesTo(t, this);
          Name = NameFromPath(path);
        }
      }
      else {
        // LoadDefault briefly renames the template so the nested call takes the branch above with
        // PathDefault. It then sets Name back to DefaultName, replacing the "aspectar" name taken
        // from the path.
        LoadDefault();
        result = true;
      }
      return result;
    }

    public override bool SaveToFile(string path) {
      AspectarTemplate ast;
      bool result;
      if (CheckName()) {
        // MySerializer is typed to AspectarTemplate, so a subclass is first copied into an
        // instance of that exact type.
        if (GetType() != typeof(AspectarTemplate)) {
          ast = new AspectarTemplate(this);
        }
        else {
          ast = this;
        }
        if (ast.Aspects != null) {
          foreach (var a in ast.Aspects) {
            // Orb is cleared on each aspect before writing, so orb values are not stored in the
            // template file.
            a.Orb = null;
          }
        }
      }
      else {
        SaveDefault();
        return true;
      }
      ast.Saved = result = MySerializer<AspectarTemplate>.SaveToXml(ast, path);
      return result;
    }

    /// <summary>
    /// Works like LoadDefault: the temporary name FileDefault lets SaveToFile pass CheckName and
    /// write to PathDefault.
    /// </summary>
    private void SaveDefault() {
      Name = FileDefault;
      SaveToFile(PathDefault);
      Name = DefaultName;
    }

    private void LoadDefault() {
      Name = FileDefault;
      LoadFromFile(PathDefault);
      Name = DefaultName;
    }

    static AspectarTemplate() {
      NEW_NAME = Properties.Settings.Default.AspectarTemplateNewName;
      _path = Properties.Settings.Default.AspectarTemplateFolder;
      _title = Str.GetResourceString("nmAspectarTemplate", "Aspectar Template");

      DefaultName = Str.GetResourceString("atmDefault", "Default settings");
      // Unlike DefaultName, this name is not read from resources, so it stays the same in every
      // language.
      MoonVocName = "moonvoc";

      PathDefault = System.IO.Path.Combine(Misc.GetUserFolder(), "aspectar.ast");
    }
  }
}
