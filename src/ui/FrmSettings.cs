/*
 * Shows a settings dialog whose controls mostly read and write the application's user settings
 * through data bindings, so most edits take effect as soon as they are made. The constructor
 * builds the interface-language and text-language lists, fills the combo boxes, and takes a
 * snapshot of both culture settings. It also gathers the custom chart presets into a grid.
 * Selection handlers write a culture back only while the form is visible. On closing, presets
 * deleted in the grid are removed and saved. The culture snapshot is then compared with the
 * current settings to offer a restart or to reload interpretations.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Linq;
using Garvevia.ui;
using System.Globalization;
using Garvevia.Properties;

namespace Garvevia.ui
{
    public class FrmSettings : Form
    {
        /// <summary>
        /// Interface language choices. The first entry is the "system" sentinel, then the neutral
        /// resource culture, then the application's UI languages.
        /// </summary>
        private List<UICulture> _languages;
        /// <summary>
        /// Text language choices: every entry of _languages plus each .lbi language code not
        /// already present.
        /// </summary>
        private List<UICulture> _cultures;
        // separated culture options
        private string _uiCulture, _txCulture;

        /// <summary>
        /// Palette file names shown in the print palette editor; the constructor ensures the list
        /// holds at least one name.
        /// </summary>
        private BindingList<string> _WcsList;
        /// <summary>
        /// Custom presets taken from Config.ChartPresets and shown in the grid; a preset missing
        /// from here at closing is removed from Config.ChartPresets.
        /// </summary>
        private CCPresets _ccpUser;
        /// <summary>
        /// Set by grid edits or row removals made while the user-charts tab has focus; read only in
        /// FrmSettings_FormClosing.
        /// </summary>
        public Boolean PresetsChanged { set; get; }

        private IContainer components;
        private Panel panel1;
        private Button btnOK;
        private TabControl tabSettings;
        private TabPage tabParametrs;
        private LocationEdit leDefaultPlace;
        private Button btnSave;
        private GroupBox grbCalendar;
        private CheckBox chkAstroCalendar;
        private ComboBox cmbMoonDisplMode;
        private Label lblMoonDisplMode;
        private Label lblTimerInterval;
        private NumericUpDown nudTimerInterval;
        private ToolTip toolTip1;
        private TabPage tabUserCharts;
        private Label lblChartPreset;
        private DataGridView dgvCCP;
        private BindingSource cCPresetsBindingSource;
        private DgvNavigator dgvNavigator1;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn displayDescriptionDataGridViewTextBoxColumn;
        private TabPage tabOptions;
        private CheckBox chkLiveCharts;
        private Label lblLiveChartsTimer;
        private NumericUpDown nudLiveCharts;
        private CheckBox chkUseNameAbbreviations;
        private GroupBox grbChartList;
        private CheckBox chkChartListMultiline;
        private CheckBox chkChartListFillColumns;
        private ComboBox cmbChartListGridMode;
        private Label lblChartListGridMode;
        private Button btnCalendarVOC;
        private Label lblCalendarVOC;
        private CheckBox chkFormsCtrlEnter;
        private NumericUpDown nudStarThreshold;
        private Label lblStarsCalc;
        private Button btnRestoreDefaults;
        private ComboBox cmbDBRecord;
        private Label lblDBRecord;
        private GroupBox grbPrinting;
        private CheckBox chkPrintChartWithAT;
        private Label lblThemePrint;
        private CheckBox chkPrintColorMode;
        private ComboBoxEdit cbePrintPalette;
        private Label lblLanguageDisplayName;
        private Label lblTextLanguageDisplayName;
        private ComboBox cmbTextLanguage;
        private Label lblTextLanguage;
        private ComboBox cmbLanguage;
        private Label lblLanguage;
        private Label lblFont;
        private Label lblFontName;
        private Button btnFont;
        private CheckBox chkAgeRoundForSolar;
        private Label lblInterpretation;
        private ComboBox cmbInterpretation;
        private CheckBox chkSwitchToNew;

        public FrmSettings()
        {
            InitializeComponent();

            // build UI language list 
            // first item is the system-depended UI language
            List<CultureInfo> cultureList = Misc.GetAppUILanguages();
            UICulture uc = new UICulture()
            {
                Description = Str.GetResourceString("lngSystemDefault",
                    "System default"),
                Value = "system"
            };
            _languages = new List<UICulture>();
            _languages.Add(uc);
            // The neutral resource culture is inserted at the front when missing, so it follows
            // "system" directly in the list.
            if (!cultureList.Any(x => x.Name == Config.NeutralResourceCultureName))
                cultureList.Insert(0, new CultureInfo(Config.NeutralResourceCultureName));
            // next go available .lbi files
            foreach (CultureInfo ui in cultureList)
            {
                _languages.Add(new UICulture()
                {
                    Description = Str.ToTittleCase(ui.NativeName),
                    Value = ui.Name
                });
            }

            // now build text lang list
            _cultures = new List<UICulture>();
            foreach (UICulture uic in _languages)
            {
                _cultures.Add(uic);
            }
            // The existing Value is lowercased before it is compared with each distinct ISO
            // language code from the loaded .lbi files.
            foreach (string lng in Config.LbiFiles.Values.Select(r => r.IsoLanguage).Distinct())
            {
                // if found no such culture, add to as new one
                if (!_cultures.Any(uic => uic.Value.ToLower() == lng))
                {
                    // CultureInfo.GetCultureInfo throws CultureNotFoundException for a name it
                    // does not recognise, and that exception escapes the constructor.
                    CultureInfo ci = CultureInfo.GetCultureInfo(lng);
                    _cultures.Add(new UICulture()
                    {
                        Description = Str.ToTittleCase(ci.NativeName),
                        Value = ci.Name
                    });
                }
            }

            // assign all controls
            // here bindings must be initialized because of UserSettings being in use!
            lblFontName.Text = String.Format("{0}.ttf ({1}installed)",
                AstroFontMap.FontName,
                (AstroFontMap.FontInstalled ? "" : "not "));
            // DataSource, DisplayMember and ValueMember must be set before SelectedValue is
            // assigned below, or the value lookup has no list to search.
            cmbTextLanguage.DataSource = _cultures;
            cmbTextLanguage.DisplayMember = "Description";
            cmbTextLanguage.ValueMember = "Value";
            cmbLanguage.DataSource = _languages;
            cmbLanguage.DisplayMember = "Description";
            cmbLanguage.ValueMember = "Value";

            // The snapshot is taken before the combo selections are set, so it holds the stored
            // settings.
            _uiCulture = Garvevia.Properties.Settings.Default.UICulture;
            _txCulture = Garvevia.Properties.Settings.Default.TxtCulture;
            cmbLanguage.SelectedValue = Garvevia.Properties.Settings.Default["UICulture"];
            cmbTextLanguage.SelectedValue = Garvevia.Properties.Settings.Default["TxtCulture"];
            // Both handlers are called directly so the display-name labels are filled at startup.
            // The SelectedValueChanged handlers write nothing yet, because the form is not
            // visible.
            cmbTextLanguage_SelectedIndexChanged(cmbTextLanguage, EventArgs.Empty);
            cmbLanguage_SelectedIndexChanged(cmbLanguage, EventArgs.Empty);

            leDefaultPlace.PlacesDB = Config.places;
            // DT is left null here; the location edit gets no chart time in this dialog.
            leDefaultPlace.DT = null; // normally assigned on the fly
            leDefaultPlace.Place = Config.DefaultPlace;
            IList<EnumItem<AstroCycles.MoonGlyphKind>> items = EnumList<AstroCycles.MoonGlyphKind>.GetEnumItemList();
            cmbMoonDisplMode.DataSource = items;
            cmbMoonDisplMode.DisplayMember = "Description";
            cmbMoonDisplMode.ValueMember = "EnumValue";
            // The binding is on SelectedIndex, so the setting stores the item's position in the
            // enum item list, not the enum value.
            cmbMoonDisplMode.DataBindings.Add("SelectedIndex", Garvevia.Properties.Settings.Default, "AstroClockMoonMode");

            _WcsList = new BindingList<string>(WheelColorSettings.FileList());
            // A list with no files falls back to the current PrintWcsName, so the palette combo is
            // never empty.
            if (_WcsList.Count == 0)
                _WcsList.Add(Garvevia.Properties.Settings.Default.PrintWcsName); // add default if nothing found
            // interpretation
            IList<EnumItem<InterpretationFormat>> IFitems = EnumList<InterpretationFormat>.GetEnumItemList();
            cmbInterpretation.DataSource = IFitems;
            cmbInterpretation.DisplayMember = "Description";
            cmbInterpretation.ValueMember = "EnumValue";
            // Bound by index as well: the setting holds 0, 1 or 2 according to the item's position
            // in the list.
            cmbInterpretation.DataBindings.Add("SelectedIndex", Garvevia.Properties.Settings.Default, "InterpretationHTML");

            // this must be initialized manually, as it has localized display names
            cbePrintPalette.FileList = _WcsList;
            cbePrintPalette.EditDialog = WheelColorSettings.EditDialog;
            // Bound on SelectedItem, so the palette name string itself is stored in PrintWcsName.
            cbePrintPalette.MyComboBox.DataBindings.Add("SelectedItem", Garvevia.Properties.Settings.Default, "PrintWcsName");

            // Only presets with Custom set are collected; built-in presets never reach the grid
            // and cannot be deleted here.
            _ccpUser = new CCPresets(Config.ChartPresets.FindAll(x => x.Custom));
            cCPresetsBindingSource.DataSource = _ccpUser;
            dgvCCP.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            //-------------------------------------------------------------------
            HashSet<DataGridViewCellBorderStyle> bordersAlowed =
                new HashSet<DataGridViewCellBorderStyle>() 
                { 
                    DataGridViewCellBorderStyle.None, 
                    DataGridViewCellBorderStyle.Single, 
                    DataGridViewCellBorderStyle.SingleHorizontal,
                    DataGridViewCellBorderStyle.SingleVertical 
                };

            IList<EnumItem<DataGridViewCellBorderStyle>> items2 =
                EnumList<DataGridViewCellBorderStyle>.GetEnumItemList().Where(ei => bordersAlowed.Contains(ei.EnumValue)).ToList();

            // Each description is looked up by the key "CellBorderStyle" plus the enum name, for
            // example "CellBorderStyleSingle", and keeps its existing text when the key is
            // missing.
            for (int i = 0; i < items2.Count; i++)
            {
                items2[i].Description = Str.GetResourceString(String.Format("CellBorderStyle{0}", items2[i].EnumValue),
                    items2[i].Description);
            }
            //---- Chart List ---------------
            cmbChartListGridMode.DataSource = items2;
            cmbChartListGridMode.DisplayMember = "Description";
            cmbChartListGridMode.ValueMember = "EnumValue";
            // Unlike the index-bound combos, this one binds SelectedValue, so the setting stores
            // the DataGridViewCellBorderStyle value itself.
            cmbChartListGridMode.DataBindings.Add("SelectedValue", Garvevia.Properties.Settings.Default, "ChartListGridMode");
            // --- DB ---
            cmbDBRecord.DataBindings.Add("SelectedIndex", Garvevia.Properties.Settings.Default, "DBRecDblClick");
        }


        /// <summary>
        /// Runs only when PresetsChanged is set. Each custom preset no longer in _ccpUser is
        /// removed, non-custom presets are kept, and then the list is saved including custom
        /// entries.
        /// </summary>
        private void FrmSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // patterns ('user charts') changed:
            // drop the removed ones and save
            if (PresetsChanged)
            {
                Config.ChartPresets.RemoveAll(cp => { if (cp.Custom) return !_ccpUser.Contains(cp); return false; } );
                Config.ChartPresets.Save(saveCustom: true);
            }
        }


        /// <summary>
        /// Writes UICulture only while the form is visible, which skips selection changes made
        /// during construction, and only when the value actually differs.
        /// </summary>
        private void cmbLanguage_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                if ((String)Garvevia.Properties.Settings.Default["UICulture"] != (String)cmbLanguage.SelectedValue.ToString())
                {
                    Garvevia.Properties.Settings.Default["UICulture"] = cmbLanguage.SelectedValue.ToString();
                }
            }
        }

        /// <summary>
        /// Starts the font file named by AstroFontMap.FontFileName as a process and does not wait
        /// for it or track its exit.
        /// </summary>
        private void btnFont_Click(object sender, EventArgs e)
        {
            Process process = new Process();
            process.EnableRaisingEvents = false;
            process.StartInfo.FileName = AstroFontMap.FontFileName;
            process.Start();
        }

        /// <summary>
        /// Stores a new Location built from the edited place into Config.DefaultPlace at once,
        /// independent of the OK button.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            Config.DefaultPlace = new Garvevia.Location(leDefaultPlace.Place);
        }

        /// <summary>
        /// The focus check ignores value changes raised while the grid is loaded or rebound from
        /// code.
        /// </summary>
        private void dgvCCP_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (tabUserCharts.ContainsFocus)
                PresetsChanged = true; // mark data as changed
        }

        /// <summary>
        /// Same focus guard as for cell edits, so only user deletions mark the presets as changed.
        /// </summary>
        private void dgvCCP_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (tabUserCharts.ContainsFocus)
                PresetsChanged = true; // mark data as changed
        }

        /// <summary>
        /// If the interface culture changed, the user may restart the application. If the text
        /// culture changed, interpretations are reset and reloaded for the open charts, using both
        /// charts when two are selected. Any exception during the reload is swallowed, which leaves
        /// the interpretations reset.
        /// </summary>
        private void FrmSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            // need to restart app if interface culture changed
            if (_uiCulture != Garvevia.Properties.Settings.Default.UICulture)
            {
                DialogResult dr1 = System.Windows.Forms.MessageBox.Show(
                        Str.GetResourceString("Please restart the application to apply interface language changes. Do you want to restart it now?"),
                        "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (dr1 == System.Windows.Forms.DialogResult.Yes)
                {
                    System.Windows.Forms.Application.Restart();
                }
            }
            // text culture changed: reload interpretations
            if (_txCulture != Garvevia.Properties.Settings.Default.TxtCulture)
            {
                Config.ResetInterpretations();
                try
                {
                    if (Desk.TwoChartsSelected)
                    {
                        Config.LoadInterpretation(Desk.Charts[0].TypeExt, Desk.Charts[1].TypeExt, false);
                    }
                    else
                    {
                        Config.LoadInterpretation(Desk.Charts[0].TypeExt, null, false);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Builds the parameters by applying the Moon void-of-course defaults and then calling
        /// Load, and opens a non-modal template form with an empty list.
        /// </summary>
        internal void btnCalendarVOC_Click(object sender, EventArgs e)
        {
            AspectarParams para = new Garvevia.AspectarParams() { SetTitle = lblCalendarVOC.Text };
            para.DefaultMoonVOC();
            para.Load();
            FrmAspectarTemplate form = new FrmAspectarTemplate(para, new List<string>());
            form.HideForVOC(false);
            form.Show();
        }

        private void btnRestoreDefaults_Click(object sender, EventArgs e)
        {
            // The settings dialog closes when the restore dialog restored something (OK).
            if (new FrmRestoreDefaults().ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Shows the display name of the chosen text culture. "system" is resolved to the language
        /// code of the system UI culture. The handler returns early when the sender is not a
        /// ComboBox or has no string value.
        /// </summary>
        private void cmbTextLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (null == (sender as ComboBox))
                return;
            String selection = (sender as ComboBox).SelectedValue as String;

            if (String.IsNullOrEmpty(selection))
                return;

            if (selection == "system")
                lblTextLanguageDisplayName.Text = CultureInfo.GetCultureInfo(Misc.LanguageCode(Misc.GetSystemUICultureInfo())).DisplayName;
            else
                lblTextLanguageDisplayName.Text = CultureInfo.GetCultureInfo(selection).DisplayName;
        }

        /// <summary>
        /// Same display-name logic as cmbTextLanguage_SelectedIndexChanged, applied to the
        /// interface-language label.
        /// </summary>
        private void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (null == (sender as ComboBox))
                return;
            String selection = (sender as ComboBox).SelectedValue as String;

            if (String.IsNullOrEmpty(selection))
                return;

            if (selection == "system")
                lblLanguageDisplayName.Text = CultureInfo.GetCultureInfo(Misc.LanguageCode(Misc.GetSystemUICultureInfo())).DisplayName;
            else
                lblLanguageDisplayName.Text = CultureInfo.GetCultureInfo(selection).DisplayName;
        }

        /// <summary>
        /// Writes TxtCulture under the same visible-and-different rule as
        /// cmbLanguage_SelectedValueChanged.
        /// </summary>
        private void cmbTextLanguage_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                if ((String)Garvevia.Properties.Settings.Default["TxtCulture"] != (String)cmbTextLanguage.SelectedValue.ToString())
                {
                    Garvevia.Properties.Settings.Default["TxtCulture"] = cmbTextLanguage.SelectedValue.ToString();
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, which holds the binding source and tooltip, before the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out all controls and applies localized resources. It binds the check
        /// boxes and numeric boxes to settings with OnPropertyChanged, so each change reaches the
        /// settings immediately. It also wires the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSettings));
            this.panel1 = new Panel();
            this.btnRestoreDefaults = new Button();
            this.btnOK = new Button();
            this.tabSettings = new TabControl();
            this.tabParametrs = new TabPage();
            this.grbPrinting = new GroupBox();
            this.chkPrintChartWithAT = new CheckBox();
            this.lblThemePrint = new Label();
            this.chkPrintColorMode = new CheckBox();
            this.cbePrintPalette = new ComboBoxEdit();
            this.lblLanguageDisplayName = new Label();
            this.lblTextLanguageDisplayName = new Label();
            this.cmbTextLanguage = new ComboBox();
            this.lblTextLanguage = new Label();
            this.cmbLanguage = new ComboBox();
            this.lblLanguage = new Label();
            this.btnSave = new Button();
            this.leDefaultPlace = new LocationEdit();
            this.grbCalendar = new GroupBox();
            this.chkAstroCalendar = new CheckBox();
            this.cmbMoonDisplMode = new ComboBox();
            this.lblMoonDisplMode = new Label();
            this.lblTimerInterval = new Label();
            this.nudTimerInterval = new NumericUpDown();
            this.tabOptions = new TabPage();
            this.chkUseNameAbbreviations = new CheckBox();
            this.chkLiveCharts = new CheckBox();
            this.nudLiveCharts = new NumericUpDown();
            this.lblStarsCalc = new Label();
            this.btnCalendarVOC = new Button();
            this.lblCalendarVOC = new Label();
            this.grbChartList = new GroupBox();
            this.chkChartListMultiline = new CheckBox();
            this.chkChartListFillColumns = new CheckBox();
            this.cmbChartListGridMode = new ComboBox();
            this.lblChartListGridMode = new Label();
            this.lblLiveChartsTimer = new Label();
            this.nudStarThreshold = new NumericUpDown();
            this.chkFormsCtrlEnter = new CheckBox();
            this.lblDBRecord = new Label();
            this.cmbDBRecord = new ComboBox();
            this.cmbInterpretation = new ComboBox();
            this.chkSwitchToNew = new CheckBox();
            this.lblInterpretation = new Label();
            this.chkAgeRoundForSolar = new CheckBox();
            this.lblFont = new Label();
            this.lblFontName = new Label();
            this.btnFont = new Button();
            this.tabUserCharts = new TabPage();
            this.lblChartPreset = new Label();
            this.dgvCCP = new DataGridView();
            this.nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.displayDescriptionDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.cCPresetsBindingSource = new BindingSource(this.components);
            this.dgvNavigator1 = new DgvNavigator();
            this.toolTip1 = new ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.tabParametrs.SuspendLayout();
            this.grbPrinting.SuspendLayout();
            this.grbCalendar.SuspendLayout();
            ((ISupportInitialize)(this.nudTimerInterval)).BeginInit();
            this.tabOptions.SuspendLayout();
            this.grbChartList.SuspendLayout();
            ((ISupportInitialize)(this.nudStarThreshold)).BeginInit();
            ((ISupportInitialize)(this.nudLiveCharts)).BeginInit();
            this.tabUserCharts.SuspendLayout();
            ((ISupportInitialize)(this.dgvCCP)).BeginInit();
            ((ISupportInitialize)(this.cCPresetsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnRestoreDefaults);
            this.panel1.Controls.Add(this.btnOK);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnRestoreDefaults
            // 
            resources.ApplyResources(this.btnRestoreDefaults, "btnRestoreDefaults");
            this.btnRestoreDefaults.Name = "btnRestoreDefaults";
            this.btnRestoreDefaults.UseVisualStyleBackColor = true;
            this.btnRestoreDefaults.Click += new EventHandler(this.btnRestoreDefaults_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.tabParametrs);
            this.tabSettings.Controls.Add(this.tabOptions);
            this.tabSettings.Controls.Add(this.tabUserCharts);
            resources.ApplyResources(this.tabSettings, "tabSettings");
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedIndex = 0;
            // 
            // tabParametrs
            // 
            this.tabParametrs.Controls.Add(this.grbPrinting);
            this.tabParametrs.Controls.Add(this.lblLanguageDisplayName);
            this.tabParametrs.Controls.Add(this.lblTextLanguageDisplayName);
            this.tabParametrs.Controls.Add(this.cmbTextLanguage);
            this.tabParametrs.Controls.Add(this.lblTextLanguage);
            this.tabParametrs.Controls.Add(this.cmbLanguage);
            this.tabParametrs.Controls.Add(this.lblLanguage);
            this.tabParametrs.Controls.Add(this.btnSave);
            this.tabParametrs.Controls.Add(this.leDefaultPlace);
            this.tabParametrs.Controls.Add(this.grbCalendar);
            resources.ApplyResources(this.tabParametrs, "tabParametrs");
            this.tabParametrs.Name = "tabParametrs";
            this.tabParametrs.UseVisualStyleBackColor = true;
            // 
            // grbPrinting
            // 
            this.grbPrinting.Controls.Add(this.chkPrintChartWithAT);
            this.grbPrinting.Controls.Add(this.lblThemePrint);
            this.grbPrinting.Controls.Add(this.chkPrintColorMode);
            this.grbPrinting.Controls.Add(this.cbePrintPalette);
            resources.ApplyResources(this.grbPrinting, "grbPrinting");
            this.grbPrinting.Name = "grbPrinting";
            this.grbPrinting.TabStop = false;
            // 
            // chkPrintChartWithAT
            // 
            resources.ApplyResources(this.chkPrintChartWithAT, "chkPrintChartWithAT");
            this.chkPrintChartWithAT.Checked = Garvevia.Properties.Settings.Default.PrintChartWithAspectsTable;
            this.chkPrintChartWithAT.CheckState = CheckState.Checked;
            this.chkPrintChartWithAT.DataBindings.Add(new Binding("Checked", Garvevia.Properties.Settings.Default, "PrintChartWithAspectsTable", true, DataSourceUpdateMode.OnPropertyChanged));
            this.chkPrintChartWithAT.Name = "chkPrintChartWithAT";
            this.chkPrintChartWithAT.UseVisualStyleBackColor = true;
            // 
            // lblThemePrint
            // 
            resources.ApplyResources(this.lblThemePrint, "lblThemePrint");
            this.lblThemePrint.Name = "lblThemePrint";
            // 
            // chkPrintColorMode
            // 
            resources.ApplyResources(this.chkPrintColorMode, "chkPrintColorMode");
            this.chkPrintColorMode.Checked = Garvevia.Properties.Settings.Default.PrintInColor;
            this.chkPrintColorMode.CheckState = CheckState.Checked;
            this.chkPrintColorMode.DataBindings.Add(new Binding("Checked", Garvevia.Properties.Settings.Default, "PrintInColor", true, DataSourceUpdateMode.OnPropertyChanged));
            this.chkPrintColorMode.Name = "chkPrintColorMode";
            this.chkPrintColorMode.UseVisualStyleBackColor = true;
            // 
            // cbePrintPalette
            // 
            resources.ApplyResources(this.cbePrintPalette, "cbePrintPalette");
            this.cbePrintPalette.EditDialog = null;
            this.cbePrintPalette.FileList = null;
            this.cbePrintPalette.Name = "cbePrintPalette";
            this.cbePrintPalette.ObjName = "";
            // 
            // lblLanguageDisplayName
            // 
            resources.ApplyResources(this.lblLanguageDisplayName, "lblLanguageDisplayName");
            this.lblLanguageDisplayName.Name = "lblLanguageDisplayName";
            // 
            // lblTextLanguageDisplayName
            // 
            resources.ApplyResources(this.lblTextLanguageDisplayName, "lblTextLanguageDisplayName");
            this.lblTextLanguageDisplayName.Name = "lblTextLanguageDisplayName";
            // 
            // cmbTextLanguage
            // 
            this.cmbTextLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTextLanguage.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTextLanguage, "cmbTextLanguage");
            this.cmbTextLanguage.Name = "cmbTextLanguage";
            this.cmbTextLanguage.SelectedIndexChanged += new EventHandler(this.cmbTextLanguage_SelectedIndexChanged);
            this.cmbTextLanguage.SelectedValueChanged += new EventHandler(this.cmbTextLanguage_SelectedValueChanged);
            // 
            // lblTextLanguage
            // 
            resources.ApplyResources(this.lblTextLanguage, "lblTextLanguage");
            this.lblTextLanguage.Name = "lblTextLanguage";
            this.toolTip1.SetToolTip(this.lblTextLanguage, resources.GetString("lblTextLanguage.ToolTip"));
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLanguage, "cmbLanguage");
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.SelectedIndexChanged += new EventHandler(this.cmbLanguage_SelectedIndexChanged);
            this.cmbLanguage.SelectedValueChanged += new EventHandler(this.cmbLanguage_SelectedValueChanged);
            // 
            // lblLanguage
            // 
            resources.ApplyResources(this.lblLanguage, "lblLanguage");
            this.lblLanguage.Name = "lblLanguage";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Image = Garvevia.Properties.Resources.StatusOK_16x;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // leDefaultPlace
            // 
            resources.ApplyResources(this.leDefaultPlace, "leDefaultPlace");
            this.leDefaultPlace.btnDefaultPlaceVisible = false;
            this.leDefaultPlace.ChartDT = null;
            this.leDefaultPlace.chkSavePlaceVisible = false;
            this.leDefaultPlace.DisplayGMT = false;
            this.leDefaultPlace.DT = null;
            this.leDefaultPlace.KeepMJDmode = false;
            this.leDefaultPlace.Name = "leDefaultPlace";
            this.leDefaultPlace.Place = null;
            this.leDefaultPlace.PlacesDB = null;
            this.leDefaultPlace.SavePlaceChecked = false;
            // 
            // grbCalendar
            // 
            this.grbCalendar.Controls.Add(this.chkAstroCalendar);
            this.grbCalendar.Controls.Add(this.cmbMoonDisplMode);
            this.grbCalendar.Controls.Add(this.lblMoonDisplMode);
            this.grbCalendar.Controls.Add(this.lblTimerInterval);
            this.grbCalendar.Controls.Add(this.nudTimerInterval);
            resources.ApplyResources(this.grbCalendar, "grbCalendar");
            this.grbCalendar.Name = "grbCalendar";
            this.grbCalendar.TabStop = false;
            // 
            // chkAstroCalendar
            // 
            resources.ApplyResources(this.chkAstroCalendar, "chkAstroCalendar");
            this.chkAstroCalendar.Checked = Garvevia.Properties.Settings.Default.AstroClockEnabled;
            this.chkAstroCalendar.CheckState = CheckState.Checked;
            this.chkAstroCalendar.DataBindings.Add(new Binding("Checked", Garvevia.Properties.Settings.Default, "AstroClockEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
            this.chkAstroCalendar.Name = "chkAstroCalendar";
            this.chkAstroCalendar.UseVisualStyleBackColor = true;
            // 
            // cmbMoonDisplMode
            // 
            this.cmbMoonDisplMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMoonDisplMode.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMoonDisplMode, "cmbMoonDisplMode");
            this.cmbMoonDisplMode.Name = "cmbMoonDisplMode";
            // 
            // lblMoonDisplMode
            // 
            resources.ApplyResources(this.lblMoonDisplMode, "lblMoonDisplMode");
            this.lblMoonDisplMode.Name = "lblMoonDisplMode";
            // 
            // lblTimerInterval
            // 
            resources.ApplyResources(this.lblTimerInterval, "lblTimerInterval");
            this.lblTimerInterval.Name = "lblTimerInterval";
            // 
            // nudTimerInterval
            // 
            this.nudTimerInterval.DataBindings.Add(new Binding("Value", Garvevia.Properties.Settings.Default, "AstroClockTimerInterval", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.nudTimerInterval, "nudTimerInterval");
            this.nudTimerInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudTimerInterval.Name = "nudTimerInterval";
            this.nudTimerInterval.Value = Garvevia.Properties.Settings.Default.AstroClockTimerInterval;
            // 
            // tabOptions
            // 
            this.tabOptions.Controls.Add(this.chkSwitchToNew);
            this.tabOptions.Controls.Add(this.lblInterpretation);
            this.tabOptions.Controls.Add(this.cmbInterpretation);
            this.tabOptions.Controls.Add(this.chkAgeRoundForSolar);
            this.tabOptions.Controls.Add(this.btnFont);
            this.tabOptions.Controls.Add(this.lblFontName);
            this.tabOptions.Controls.Add(this.lblFont);
            this.tabOptions.Controls.Add(this.btnCalendarVOC);
            this.tabOptions.Controls.Add(this.lblCalendarVOC);
            this.tabOptions.Controls.Add(this.grbChartList);
            this.tabOptions.Controls.Add(this.cmbDBRecord);
            this.tabOptions.Controls.Add(this.lblDBRecord);
            this.tabOptions.Controls.Add(this.lblStarsCalc);
            this.tabOptions.Controls.Add(this.nudStarThreshold);
            this.tabOptions.Controls.Add(this.chkFormsCtrlEnter);
            this.tabOptions.Controls.Add(this.chkUseNameAbbreviations);
            this.tabOptions.Controls.Add(this.chkLiveCharts);
            this.tabOptions.Controls.Add(this.nudLiveCharts);
            this.tabOptions.Controls.Add(this.lblLiveChartsTimer);
            resources.ApplyResources(this.tabOptions, "tabOptions");
            this.tabOptions.Name = "tabOptions";
            this.tabOptions.UseVisualStyleBackColor = true;
            // 
            // chkSwitchToNew
            // 
            resources.ApplyResources(this.chkSwitchToNew, "chkSwitchToNew");
            this.chkSwitchToNew.Checked = Garvevia.Properties.Settings.Default.AutoSwitchToNewChart;
            this.chkSwitchToNew.CheckState = CheckState.Checked;
            this.chkSwitchToNew.DataBindings.Add(new Binding("Checked", Garvevia.Properties.Settings.Default, "AutoSwitchToNewChart", true, DataSourceUpdateMode.OnPropertyChanged));
            this.chkSwitchToNew.Name = "chkSwitchToNew";
            this.toolTip1.SetToolTip(this.chkSwitchToNew, resources.GetString("chkSwitchToNew.ToolTip"));
            this.chkSwitchToNew.UseVisualStyleBackColor = true;
            // 
            // lblInterpretation
            // 
            resources.ApplyResources(this.lblInterpretation, "lblInterpretation");
            this.lblInterpretation.Name = "lblInterpretation";
            // 
            // cmbInterpretation
            // 
            this.cmbInterpretation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbInterpretation.FormattingEnabled = true;
            resources.ApplyResources(this.cmbInterpretation, "cmbInterpretation");
            this.cmbInterpretation.Name = "cmbInterpretation";
            // 
            // chkAgeRoundForSolar
            // 
            resources.ApplyResources(this.chkAgeRoundForSolar, "chkAgeRoundForSolar");
            this.chkAgeRoundForSolar.Checked = Garvevia.Properties.Settings.Default.RoundAgeForSolarReturns;
            this.chkAgeRoundForSolar.CheckState = CheckState.Checked;
            this.chkAgeRoundForSolar.DataBindings.Add(new Binding("Checked", Garvevia.Properties.Settings.Default, "RoundAgeForSolarReturns", true, DataSourceUpdateMode.OnPropertyChanged));
            this.chkAgeRoundForSolar.Name = "chkAgeRoundForSolar";
            this.chkAgeRoundForSolar.UseVisualStyleBackColor = true;
            // 
            // btnFont
            // 
            this.btnFont.Image = Garvevia.Properties.Resources.admin;
            resources.ApplyResources(this.btnFont, "btnFont");
            this.btnFont.Name = "btnFont";
            this.btnFont.UseVisualStyleBackColor = true;
            this.btnFont.Click += new EventHandler(this.btnFont_Click);
            // 
            // lblFontName
            // 
            resources.ApplyResources(this.lblFontName, "lblFontName");
            this.lblFontName.BorderStyle = BorderStyle.Fixed3D;
            this.lblFontName.Name = "lblFontName";
            // 
            // lblFont
            // 
            resources.ApplyResources(this.lblFont, "lblFont");
            this.lblFont.Name = "lblFont";
            // 
            // btnCalendarVOC
            // 
            resources.ApplyResources(this.btnCalendarVOC, "btnCalendarVOC");
            this.btnCalendarVOC.Name = "btnCalendarVOC";
            this.btnCalendarVOC.UseVisualStyleBackColor = true;
            this.btnCalendarVOC.Click += new EventHandler(this.btnCalendarVOC_Click);
            // 
            // lblCalendarVOC
            // 
            resources.ApplyResources(this.lblCalendarVOC, "lblCalendarVOC");
            this.lblCalendarVOC.Name = "lblCalendarVOC";
            // 
            // grbChartList
            // 
            this.grbChartList.Controls.Add(this.chkChartListMultiline);
            this.grbChartList.Controls.Add(this.chkChartListFillColumns);
            this.grbChartList.Controls.Add(this.cmbChartListGridMode);
            this.grbChartList.Controls.Add(this.lblChartListGridMode);
            resources.ApplyResources(this.grbChartList, "grbChartList");
            this.grbChartList.Name = "grbChartList";
            this.grbChartList.TabStop = false;
            // 
            // chkChartListMultiline
            // 
            resources.ApplyResources(this.chkChartListMultiline, "chkChartListMultiline");
            this.chkChartListMultiline.Checked = Garvevia.Properties.Settings.Default.ChartListMultiline;
            this.chkChartListMultiline.CheckState = CheckState.Checked;
            this.chkChartListMultiline.DataBindings.Add(new Binding("Checked", Garvevia.Properties.Settings.Default, "ChartListMultiline", true, DataSourceUpdateMode.OnPropertyChanged));
            this.chkChartListMultiline.Name = "chkChartListMultiline";
            this.chkChartListMultiline.UseVisualStyleBackColor = true;
            // 
            // chkChartListFillColumns
            // 
            resources.ApplyResources(this.chkChartListFillColumns, "chkChartListFillColumns");
            this.chkChartListFillColumns.Checked = Garvevia.Properties.Settings.Default.ChartListAutoFitColumns;
            this.chkChartListFillColumns.CheckState = CheckState.Checked;
            this.chkChartListFillColumns.DataBindings.Add(new Binding("Checked", Garvevia.Properties.Settings.Default, "ChartListAutoFitColumns", true, DataSourceUpdateMode.OnPropertyChanged));
            this.chkChartListFillColumns.Name = "chkChartListFillColumns";
            this.chkChartListFillColumns.UseVisualStyleBackColor = true;
            // 
            // cmbChartListGridMode
            // 
            this.cmbChartListGridMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbChartListGridMode.FormattingEnabled = true;
            resources.ApplyResources(this.cmbChartListGridMode, "cmbChartListGridMode");
            this.cmbChartListGridMode.Name = "cmbChartListGridMode";
            // 
            // lblChartListGridMode
            // 
            resources.ApplyResources(this.lblChartListGridMode, "lblChartListGridMode");
            this.lblChartListGridMode.Name = "lblChartListGridMode";
            // 
            // cmbDBRecord
            // 
            this.cmbDBRecord.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDBRecord.FormattingEnabled = true;
            this.cmbDBRecord.Items.AddRange(new object[] {
                resources.GetString("cmbDBRecord.Items"),
                resources.GetString("cmbDBRecord.Items1"),
                resources.GetString("cmbDBRecord.Items2"),
                resources.GetString("cmbDBRecord.Items3")});
            resources.ApplyResources(this.cmbDBRecord, "cmbDBRecord");
            this.cmbDBRecord.Name = "cmbDBRecord";
            // 
            // lblDBRecord
            // 
            resources.ApplyResources(this.lblDBRecord, "lblDBRecord");
            this.lblDBRecord.Name = "lblDBRecord";
            // 
            // lblStarsCalc
            // 
            resources.ApplyResources(this.lblStarsCalc, "lblStarsCalc");
            this.lblStarsCalc.Name = "lblStarsCalc";
            this.toolTip1.SetToolTip(this.lblStarsCalc, resources.GetString("lblStarsCalc.ToolTip"));
            // 
            // nudStarThreshold
            // 
            this.nudStarThreshold.DataBindings.Add(new Binding("Value", Garvevia.Properties.Settings.Default, "StarsRecalcThreshold", true, DataSourceUpdateMode.OnPropertyChanged));
            this.nudStarThreshold.DecimalPlaces = 3;
            resources.ApplyResources(this.nudStarThreshold, "nudStarThreshold");
            this.nudStarThreshold.Name = "nudStarThreshold";
            this.nudStarThreshold.Value = Garvevia.Properties.Settings.Default.StarsRecalcThreshold;
            // 
            // chkFormsCtrlEnter
            // 
            resources.ApplyResources(this.chkFormsCtrlEnter, "chkFormsCtrlEnter");
            this.chkFormsCtrlEnter.Checked = Garvevia.Properties.Settings.Default.AcceptFormsOnCtrlEnter;
            this.chkFormsCtrlEnter.CheckState = CheckState.Checked;
            this.chkFormsCtrlEnter.DataBindings.Add(new Binding("Checked", Garvevia.Properties.Settings.Default, "AcceptFormsOnCtrlEnter", true, DataSourceUpdateMode.OnPropertyChanged));
            this.chkFormsCtrlEnter.Name = "chkFormsCtrlEnter";
            this.chkFormsCtrlEnter.UseVisualStyleBackColor = true;
            // 
            // chkUseNameAbbreviations
            // 
            resources.ApplyResources(this.chkUseNameAbbreviations, "chkUseNameAbbreviations");
            this.chkUseNameAbbreviations.Checked = Garvevia.Properties.Settings.Default.UseNameAbbreviations;
            this.chkUseNameAbbreviations.DataBindings.Add(new Binding("Checked", Garvevia.Properties.Settings.Default, "UseNameAbbreviations", true, DataSourceUpdateMode.OnPropertyChanged));
            this.chkUseNameAbbreviations.Name = "chkUseNameAbbreviations";
            this.chkUseNameAbbreviations.UseVisualStyleBackColor = true;
            // 
            // chkLiveCharts
            // 
            resources.ApplyResources(this.chkLiveCharts, "chkLiveCharts");
            this.chkLiveCharts.Checked = Garvevia.Properties.Settings.Default.LiveChartsEnabled;
            this.chkLiveCharts.CheckState = CheckState.Checked;
            this.chkLiveCharts.DataBindings.Add(new Binding("Checked", Garvevia.Properties.Settings.Default, "LiveChartsEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
            this.chkLiveCharts.Name = "chkLiveCharts";
            this.chkLiveCharts.UseVisualStyleBackColor = true;
            // 
            // nudLiveCharts
            // 
            this.nudLiveCharts.DataBindings.Add(new Binding("Value", Garvevia.Properties.Settings.Default, "LiveChartsTimerInterval", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.nudLiveCharts, "nudLiveCharts");
            this.nudLiveCharts.Maximum = new decimal(new int[] { 9000, 0, 0, 0 });
            this.nudLiveCharts.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudLiveCharts.Name = "nudLiveCharts";
            this.nudLiveCharts.Value = Garvevia.Properties.Settings.Default.LiveChartsTimerInterval;
            // 
            // lblLiveChartsTimer
            // 
            resources.ApplyResources(this.lblLiveChartsTimer, "lblLiveChartsTimer");
            this.lblLiveChartsTimer.Name = "lblLiveChartsTimer";
            // 
            // tabUserCharts
            // 
            this.tabUserCharts.Controls.Add(this.lblChartPreset);
            this.tabUserCharts.Controls.Add(this.dgvCCP);
            this.tabUserCharts.Controls.Add(this.dgvNavigator1);
            resources.ApplyResources(this.tabUserCharts, "tabUserCharts");
            this.tabUserCharts.Name = "tabUserCharts";
            this.tabUserCharts.UseVisualStyleBackColor = true;
            // 
            // lblChartPreset
            // 
            resources.ApplyResources(this.lblChartPreset, "lblChartPreset");
            this.lblChartPreset.Name = "lblChartPreset";
            // 
            // dgvCCP
            // 
            this.dgvCCP.AllowUserToAddRows = false;
            this.dgvCCP.AutoGenerateColumns = false;
            this.dgvCCP.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCCP.Columns.AddRange(new DataGridViewColumn[] {
                this.nameDataGridViewTextBoxColumn,
                this.displayDescriptionDataGridViewTextBoxColumn});
            this.dgvCCP.DataSource = this.cCPresetsBindingSource;
            resources.ApplyResources(this.dgvCCP, "dgvCCP");
            this.dgvCCP.Name = "dgvCCP";
            this.dgvCCP.CellValueChanged += new DataGridViewCellEventHandler(this.dgvCCP_CellValueChanged);
            this.dgvCCP.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.dgvCCP_RowsRemoved);
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // displayDescriptionDataGridViewTextBoxColumn
            // 
            this.displayDescriptionDataGridViewTextBoxColumn.DataPropertyName = "DisplayDescription";
            resources.ApplyResources(this.displayDescriptionDataGridViewTextBoxColumn, "displayDescriptionDataGridViewTextBoxColumn");
            this.displayDescriptionDataGridViewTextBoxColumn.Name = "displayDescriptionDataGridViewTextBoxColumn";
            this.displayDescriptionDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cCPresetsBindingSource
            // 
            this.cCPresetsBindingSource.DataSource = typeof(CCPresets);
            // 
            // dgvNavigator1
            // 
            resources.ApplyResources(this.dgvNavigator1, "dgvNavigator1");
            this.dgvNavigator1.DataGridViewLinked = this.dgvCCP;
            this.dgvNavigator1.EditBtnVisible = true;
            this.dgvNavigator1.EditSectionVisible = true;
            this.dgvNavigator1.GripStyle = ToolStripGripStyle.Hidden;
            this.dgvNavigator1.Name = "dgvNavigator1";
            // 
            // FrmSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.tabSettings);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "FrmSettings";
            this.FormClosing += new FormClosingEventHandler(this.FrmSettings_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.FrmSettings_FormClosed);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabSettings.ResumeLayout(false);
            this.tabParametrs.ResumeLayout(false);
            this.tabParametrs.PerformLayout();
            this.grbPrinting.ResumeLayout(false);
            this.grbPrinting.PerformLayout();
            this.grbCalendar.ResumeLayout(false);
            this.grbCalendar.PerformLayout();
            ((ISupportInitialize)(this.nudTimerInterval)).EndInit();
            this.tabOptions.ResumeLayout(false);
            this.tabOptions.PerformLayout();
            this.grbChartList.ResumeLayout(false);
            this.grbChartList.PerformLayout();
            ((ISupportInitialize)(this.nudStarThreshold)).EndInit();
            ((ISupportInitialize)(this.nudLiveCharts)).EndInit();
            this.tabUserCharts.ResumeLayout(false);
            this.tabUserCharts.PerformLayout();
            ((ISupportInitialize)(this.dgvCCP)).EndInit();
            ((ISupportInitialize)(this.cCPresetsBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Display text paired with a culture name, or with "system" for the system default; combos
        /// bind to Description and Value.
        /// </summary>
        private class UICulture
        {
            public string Description { get; set; }
            public string Value { get; set; }
        }

        /// <summary>
        /// Description attributes supply the combo texts; the setting stores the item position, not
        /// this byte value.
        /// </summary>
        private enum InterpretationFormat : byte
        {
            [Description("Module Specified")]
            ModuleSpecified = 0,
            HTML = 1,
            [Description("Plain Text")]
            Text = 2,
        }
    }
}
