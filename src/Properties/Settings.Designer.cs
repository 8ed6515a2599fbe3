namespace Garvevia.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.5.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        public Settings() {
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
        
        public static Settings Default => defaultInstance;
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".\\tzdata")]
        public string TzDatabasePath => ((string)(this["TzDatabasePath"]));

        [global::System.Configuration.DefaultSettingValueAttribute(";50.27;30.31;Europe/Kiev;UA.12;703448;")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string DefaultPlace {
            get {
                return ((string)(this["DefaultPlace"]));
            }
            set {
                this["DefaultPlace"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("sidereal.zod")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string AyansFileName => ((string)(this["AyansFileName"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".\\ephem")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string EphemPath => ((string)(this["EphemPath"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".\\places")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string PlaceDatabasePath => ((string)(this["PlaceDatabasePath"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("current.wcl")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string SavedDeskFileName => ((string)(this["SavedDeskFileName"]));

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("system")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string UICulture {
            get {
                return ((string)(this["UICulture"]));
            }
            set {
                this["UICulture"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("Standard")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string ObjSetName => ((string)(this["ObjSetName"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Natal")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string SingleChartSAName => ((string)(this["SingleChartSAName"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Transit")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string DoubleChartSAName => ((string)(this["DoubleChartSAName"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Aspects")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string SAFolder => ((string)(this["SAFolder"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ObjSet")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string ObjSetFolder => ((string)(this["ObjSetFolder"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ChartsDB")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string ChartsDatabaseFolder => ((string)(this["ChartsDatabaseFolder"]));

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Garvevia.cfg")]
        public string cfgName {
            get {
                return ((string)(this["cfgName"]));
            }
            set {
                this["cfgName"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("Standard")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string APointsName => ((string)(this["APointsName"]));

        [global::System.Configuration.DefaultSettingValueAttribute("ObjSet")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string APointsFolder => ((string)(this["APointsFolder"]));

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public global::System.Windows.Forms.FormWindowState WindowState {
            get {
                return ((global::System.Windows.Forms.FormWindowState)(this["WindowState"]));
            }
            set {
                this["WindowState"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("My Apps\\Garvevia")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string ApplicationFolder => ((string)(this["ApplicationFolder"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("method.ccp")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string CalcChartPresetsFileName => ((string)(this["CalcChartPresetsFileName"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool UseAppFolder => ((bool)(this["UseAppFolder"]));

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MyMethod.ccp")]
        public string CalcChartPresetsFileNameCustom {
            get {
                return ((string)(this["CalcChartPresetsFileNameCustom"]));
            }
            set {
                this["CalcChartPresetsFileNameCustom"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".\\stars")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string StarsPath => ((string)(this["StarsPath"]));

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Garvevia.fontmap")]
        public string FontMapFile {
            get {
                return ((string)(this["FontMapFile"]));
            }
            set {
                this["FontMapFile"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AstroGlyph")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string DefaultFontName => ((string)(this["DefaultFontName"]));

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowLogo {
            get {
                return ((bool)(this["ShowLogo"]));
            }
            set {
                this["ShowLogo"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowLogoLabel {
            get {
                return ((bool)(this["ShowLogoLabel"]));
            }
            set {
                this["ShowLogoLabel"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LogoLeft {
            get {
                return ((int)(this["LogoLeft"]));
            }
            set {
                this["LogoLeft"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int LogoBottomOffset {
            get {
                return ((int)(this["LogoBottomOffset"]));
            }
            set {
                this["LogoBottomOffset"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int LogoHeight {
            get {
                return ((int)(this["LogoHeight"]));
            }
            set {
                this["LogoHeight"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int LogoLabelLeft {
            get {
                return ((int)(this["LogoLabelLeft"]));
            }
            set {
                this["LogoLabelLeft"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int LogoLabelBottomOffset {
            get {
                return ((int)(this["LogoLabelBottomOffset"]));
            }
            set {
                this["LogoLabelBottomOffset"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Navy")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color LogoLabelColor => ((global::System.Drawing.Color)(this["LogoLabelColor"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Monotype Corsiva, 12pt, style=Italic")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Font LogoLabelFont => ((global::System.Drawing.Font)(this["LogoLabelFont"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string LogoLabelText => ((string)(this["LogoLabelText"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://vendor.example")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string LogoLabelUrl => ((string)(this["LogoLabelUrl"]));

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool HeaderShowZodiac {
            get {
                return ((bool)(this["HeaderShowZodiac"]));
            }
            set {
                this["HeaderShowZodiac"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ClockwiseDefault => ((bool)(this["ClockwiseDefault"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BlueViolet")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color WheelColorAsteroids => ((global::System.Drawing.Color)(this["WheelColorAsteroids"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color WheelColorAxes => ((global::System.Drawing.Color)(this["WheelColorAxes"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DarkBlue")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color WheelColorNodes => ((global::System.Drawing.Color)(this["WheelColorNodes"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Purple")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color WheelColorFictive => ((global::System.Drawing.Color)(this["WheelColorFictive"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gray")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color WheelColorHouses => ((global::System.Drawing.Color)(this["WheelColorHouses"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color WheelColorMainPlanets => ((global::System.Drawing.Color)(this["WheelColorMainPlanets"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Navy")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color WheelColorOtherBodies => ((global::System.Drawing.Color)(this["WheelColorOtherBodies"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color WheelColorPlanets => ((global::System.Drawing.Color)(this["WheelColorPlanets"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Blue")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color WheelColorPoints => ((global::System.Drawing.Color)(this["WheelColorPoints"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Green")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color WheelColorWheel => ((global::System.Drawing.Color)(this["WheelColorWheel"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LightSalmon")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color WheelColorFire => ((global::System.Drawing.Color)(this["WheelColorFire"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LightYellow")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color WheelColorEarth => ((global::System.Drawing.Color)(this["WheelColorEarth"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LightCyan")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color WheelColorAir => ((global::System.Drawing.Color)(this["WheelColorAir"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LightBlue")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color WheelColorWater => ((global::System.Drawing.Color)(this["WheelColorWater"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Sphere")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Drawing2D.HatchStyle WheelBrushStyleFire => ((global::System.Drawing.Drawing2D.HatchStyle)(this["WheelBrushStyleFire"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DarkDownwardDiagonal")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Drawing2D.HatchStyle WheelBrushStyleEarth => ((global::System.Drawing.Drawing2D.HatchStyle)(this["WheelBrushStyleEarth"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DottedGrid")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Drawing2D.HatchStyle WheelBrushStyleAir => ((global::System.Drawing.Drawing2D.HatchStyle)(this["WheelBrushStyleAir"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Shingle")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Drawing2D.HatchStyle WheelBrushStyleWater => ((global::System.Drawing.Drawing2D.HatchStyle)(this["WheelBrushStyleWater"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Window")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color WheelPlanetAreaColor0 => ((global::System.Drawing.Color)(this["WheelPlanetAreaColor0"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Window")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color WheelPlanetAreaColor1 => ((global::System.Drawing.Color)(this["WheelPlanetAreaColor1"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool WheelUseColors => ((bool)(this["WheelUseColors"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool WheelUseColorsStars => ((bool)(this["WheelUseColorsStars"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool WheelUseHatch => ((bool)(this["WheelUseHatch"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool WheelUseSignCircles => ((bool)(this["WheelUseSignCircles"]));

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseNameAbbreviations {
            get {
                return ((bool)(this["UseNameAbbreviations"]));
            }
            set {
                this["UseNameAbbreviations"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ControlText")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color WheelForeColor => ((global::System.Drawing.Color)(this["WheelForeColor"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Window")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color WheelBackColor => ((global::System.Drawing.Color)(this["WheelBackColor"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ControlText")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color WheelColorInfo => ((global::System.Drawing.Color)(this["WheelColorInfo"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ControlText")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color WheelColorCoordinates => ((global::System.Drawing.Color)(this["WheelColorCoordinates"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DimGray")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color WheelColorStarsBackground => ((global::System.Drawing.Color)(this["WheelColorStarsBackground"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Standard")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string WcsName => ((string)(this["WcsName"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool WheelHouseDrawPA => ((bool)(this["WheelHouseDrawPA"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool WheelAxesHighlight => ((bool)(this["WheelAxesHighlight"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool WheelHighlightElementsCoordinates => ((bool)(this["WheelHighlightElementsCoordinates"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DarkRed")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color WheelColorFireLabel => ((global::System.Drawing.Color)(this["WheelColorFireLabel"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Chocolate")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color WheelColorEarthLabel => ((global::System.Drawing.Color)(this["WheelColorEarthLabel"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DarkCyan")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color WheelColorAirLabel => ((global::System.Drawing.Color)(this["WheelColorAirLabel"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DarkBlue")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color WheelColorWaterLabel => ((global::System.Drawing.Color)(this["WheelColorWaterLabel"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ControlText")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color WheelColorCoordinatesLabels => ((global::System.Drawing.Color)(this["WheelColorCoordinatesLabels"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool CoodrinatesShowHouses => ((bool)(this["CoodrinatesShowHouses"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool CoodrinatesShowHouse2 => ((bool)(this["CoodrinatesShowHouse2"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool CoodrinatesShowCoLat => ((bool)(this["CoodrinatesShowCoLat"]));
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool WheelHighlightElementsZodiac => ((bool)(this["WheelHighlightElementsZodiac"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".\\bodies")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string BodiesDefinitionFolder => ((string)(this["BodiesDefinitionFolder"]));

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Library")]
        public string ILibName {
            get {
                return ((string)(this["ILibName"]));
            }
            set {
                this["ILibName"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Txt")]
        public string TxtFolder {
            get {
                return ((string)(this["TxtFolder"]));
            }
            set {
                this["TxtFolder"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public decimal AstroClockTimerInterval {
            get {
                return ((decimal)(this["AstroClockTimerInterval"]));
            }
            set {
                this["AstroClockTimerInterval"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AstroClockEnabled {
            get {
                return ((bool)(this["AstroClockEnabled"]));
            }
            set {
                this["AstroClockEnabled"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int AstroClockMoonMode {
            get {
                return ((int)(this["AstroClockMoonMode"]));
            }
            set {
                this["AstroClockMoonMode"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("calendar")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string CalendarAlias => ((string)(this["CalendarAlias"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("degrees")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string DegreesAlias => ((string)(this["DegreesAlias"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("general")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string SingleChartAlias => ((string)(this["SingleChartAlias"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("transit")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string DoubleChartAlias => ((string)(this["DoubleChartAlias"]));

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Standard")]
        public string PrintWcsName {
            get {
                return ((string)(this["PrintWcsName"]));
            }
            set {
                this["PrintWcsName"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PrintInColor {
            get {
                return ((bool)(this["PrintInColor"]));
            }
            set {
                this["PrintInColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PrintChartWithAspectsTable {
            get {
                return ((bool)(this["PrintChartWithAspectsTable"]));
            }
            set {
                this["PrintChartWithAspectsTable"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public byte InterpretationHTML {
            get {
                return ((byte)(this["InterpretationHTML"]));
            }
            set {
                this["InterpretationHTML"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoSwitchToNewChart {
            get {
                return ((bool)(this["AutoSwitchToNewChart"]));
            }
            set {
                this["AutoSwitchToNewChart"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Dmd {
            get {
                return ((bool)(this["Dmd"]));
            }
            set {
                this["Dmd"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CallUpgrade {
            get {
                return ((bool)(this["CallUpgrade"]));
            }
            set {
                this["CallUpgrade"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://vendor.example/win/")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string AutoUpdateURL => ((string)(this["AutoUpdateURL"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Garvevia_setup.exe")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string AutoUpdateFile => ((string)(this["AutoUpdateFile"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Rulers")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string RulersFolder => ((string)(this["RulersFolder"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Modern")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string RulersName => ((string)(this["RulersName"]));

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RoundAgeForSolarReturns {
            get {
                return ((bool)(this["RoundAgeForSolarReturns"]));
            }
            set {
                this["RoundAgeForSolarReturns"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.732")]
        public double scMain_SplitterDistance {
            get {
                return ((double)(this["scMain_SplitterDistance"]));
            }
            set {
                this["scMain_SplitterDistance"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool scMain_Collapsed {
            get {
                return ((bool)(this["scMain_Collapsed"]));
            }
            set {
                this["scMain_Collapsed"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        public decimal LiveChartsTimerInterval {
            get {
                return ((decimal)(this["LiveChartsTimerInterval"]));
            }
            set {
                this["LiveChartsTimerInterval"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LiveChartsEnabled {
            get {
                return ((bool)(this["LiveChartsEnabled"]));
            }
            set {
                this["LiveChartsEnabled"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Aspectar")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string AspectarTemplateNewName => ((string)(this["AspectarTemplateNewName"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Templates")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string AspectarTemplateFolder => ((string)(this["AspectarTemplateFolder"]));

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ChartListAutoFitColumns {
            get {
                return ((bool)(this["ChartListAutoFitColumns"]));
            }
            set {
                this["ChartListAutoFitColumns"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ChartListMultiline {
            get {
                return ((bool)(this["ChartListMultiline"]));
            }
            set {
                this["ChartListMultiline"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("None")]
        public global::System.Windows.Forms.DataGridViewCellBorderStyle ChartListGridMode {
            get {
                return ((global::System.Windows.Forms.DataGridViewCellBorderStyle)(this["ChartListGridMode"]));
            }
            set {
                this["ChartListGridMode"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DBlistSmallIcons {
            get {
                return ((bool)(this["DBlistSmallIcons"]));
            }
            set {
                this["DBlistSmallIcons"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DBgridAutoResizeColumns {
            get {
                return ((bool)(this["DBgridAutoResizeColumns"]));
            }
            set {
                this["DBgridAutoResizeColumns"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AcceptFormsOnCtrlEnter {
            get {
                return ((bool)(this["AcceptFormsOnCtrlEnter"]));
            }
            set {
                this["AcceptFormsOnCtrlEnter"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.1531")]
        public double scDatabase_SplitterDistance {
            get {
                return ((double)(this["scDatabase_SplitterDistance"]));
            }
            set {
                this["scDatabase_SplitterDistance"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int EditorFontSize {
            get {
                return ((int)(this["EditorFontSize"]));
            }
            set {
                this["EditorFontSize"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Modern")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string RulersDgrName => ((string)(this["RulersDgrName"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Chaldean")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string RulersDecName => ((string)(this["RulersDecName"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Dorothean")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string RulersTrrName => ((string)(this["RulersTrrName"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Egyptian")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string RulersTermName => ((string)(this["RulersTermName"]));

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Lilly")]
        public string RatingName {
            get {
                return ((string)(this["RatingName"]));
            }
            set {
                this["RatingName"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ScoreSet")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string RatingFolder => ((string)(this["RatingFolder"]));

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AntiAlias")]
        public global::System.Drawing.Text.TextRenderingHint GlyphRendering {
            get {
                return ((global::System.Drawing.Text.TextRenderingHint)(this["GlyphRendering"]));
            }
            set {
                this["GlyphRendering"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SystemDefault")]
        public global::System.Drawing.Text.TextRenderingHint DegreeRendering {
            get {
                return ((global::System.Drawing.Text.TextRenderingHint)(this["DegreeRendering"]));
            }
            set {
                this["DegreeRendering"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("objects")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string ObjBodyFileName => ((string)(this["ObjBodyFileName"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Proserpina,Cupido,Hades,Zeus,Kronos,Apollon,Admetos,Vulcanus,Poseidon,Arta,Selena" +
            ",Rapitvina,Sataves,Rasi,Haurang,Vanand,Vakshya,Surya,Dharma,Chiron,Pholus,Ceres,Pa" +
            "llas,Juno,Vesta,PartFortune,PartSickness,PartSpirit,MPSM,136199,90377")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string CustomBodies => ((string)(this["CustomBodies"]));

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public decimal StarsRecalcThreshold {
            get {
                return ((decimal)(this["StarsRecalcThreshold"]));
            }
            set {
                this["StarsRecalcThreshold"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://ssd.jpl.nasa.gov/?sb_elem")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string NasaSboUrl => ((string)(this["NasaSboUrl"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://mirror.example/program/garvevia/")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string AutoUpdateURL2 => ((string)(this["AutoUpdateURL2"]));

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TattvaAsGlyph {
            get {
                return ((bool)(this["TattvaAsGlyph"]));
            }
            set {
                this["TattvaAsGlyph"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PNTheSame")]
        public PreNatalAxis THPreNatalAxis {
            get {
                return ((PreNatalAxis)(this["THPreNatalAxis"]));
            }
            set {
                this["THPreNatalAxis"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NAClassicRule")]
        public NatalAxis THNatalAxis {
            get {
                return ((NatalAxis)(this["THNatalAxis"]));
            }
            set {
                this["THNatalAxis"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public decimal THOrb {
            get {
                return ((decimal)(this["THOrb"]));
            }
            set {
                this["THOrb"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool THWithinTheSign {
            get {
                return ((bool)(this["THWithinTheSign"]));
            }
            set {
                this["THWithinTheSign"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int DBRecDblClick {
            get {
                return ((int)(this["DBRecDblClick"]));
            }
            set {
                this["DBRecDblClick"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".\\lots")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string LotsFolder => ((string)(this["LotsFolder"]));

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.2296")]
        public double scLots_SplitterDistance {
            get {
                return ((double)(this["scLots_SplitterDistance"]));
            }
            set {
                this["scLots_SplitterDistance"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LotListSmallIcons {
            get {
                return ((bool)(this["LotListSmallIcons"]));
            }
            set {
                this["LotListSmallIcons"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool THTrueHor {
            get {
                return ((bool)(this["THTrueHor"]));
            }
            set {
                this["THTrueHor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FirstRun {
            get {
                return ((bool)(this["FirstRun"]));
            }
            set {
                this["FirstRun"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gray")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color WheelColorDegreeScale => ((global::System.Drawing.Color)(this["WheelColorDegreeScale"]));

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AspectarFiltered {
            get {
                return ((bool)(this["AspectarFiltered"]));
            }
            set {
                this["AspectarFiltered"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ayandata.xml")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string AyanDefFile => ((string)(this["AyanDefFile"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".cfg")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string ConfigFileExtension => ((string)(this["ConfigFileExtension"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Garvevia.ccfg")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string DefaultConfigName => ((string)(this["DefaultConfigName"]));

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("(custom).cfg")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string TemporaryConfigName => ((string)(this["TemporaryConfigName"]));

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public decimal IntervalFromBirthTime {
            get {
                return ((decimal)(this["IntervalFromBirthTime"]));
            }
            set {
                this["IntervalFromBirthTime"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool OrbsAdjustment {
            get {
                return ((bool)(this["OrbsAdjustment"]));
            }
            set {
                this["OrbsAdjustment"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("system")]
        public string TxtCulture {
            get {
                return ((string)(this["TxtCulture"]));
            }
            set {
                this["TxtCulture"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("92")]
        public int scChartList_SplitterBottomDistance {
            get {
                return ((int)(this["scChartList_SplitterBottomDistance"]));
            }
            set {
                this["scChartList_SplitterBottomDistance"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("34")]
        public int scAstroData_SplitterDistance {
            get {
                return ((int)(this["scAstroData_SplitterDistance"]));
            }
            set {
                this["scAstroData_SplitterDistance"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public byte ProgrMCCalc {
            get {
                return ((byte)(this["ProgrMCCalc"]));
            }
            set {
                this["ProgrMCCalc"] = value;
            }
        }
    }
}
