/*
 * Dialog form for entering or editing a chart's parameters: name, gender, date and time, place,
 * house system, memo, calculation method and its source charts. The parameterless constructor
 * builds the controls and binds every selector list. The main constructor chains to it, so
 * controls and lists exist before chart values are applied. It then stores the chart, work list
 * and flags, and overlays values remembered in static fields unless in edit mode. Next it runs the
 * preset routine chosen by chart type and fills the source-chart selectors. The static fields are
 * shared by all instances, so values saved from one dialog reach the next one opened.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Garvevia.ui
{
    public partial class FrmChartInfo : Form
    {
        #region Данные для предварительной установки параметров

        private ChartInfo _ci; // экземпляр ChartInfo с настраиваемыми параметрами
        /// <summary>
        /// Static, so this flag and the ones below outlive a dialog and apply to every later
        /// instance; the UseSaved properties hide them while editing.
        /// </summary>
        private static Boolean _useSavedSource = false; // использовать сохраненное значение источника данных
        /// <summary>
        /// Two slots, one per source index; slot i is applied only when the chart's method has more
        /// than i references.
        /// </summary>
        private static ChartInfo[] _source = new ChartInfo[2]; // источник данных
        private static Boolean _useSavedDT = false; // использовать сохраненное значение даты и времени
        private static EDateTime _dt; // дата и время
        private static Boolean _useSavedPlace = false; // использовать сохраненное значение места
        private static Location _place;  // место

        private static String RES_sourceChartStr; // строка-ключ из ресурсов для случая, когда источник данных представлен картой
        private static String RES_internalAspStr; // строка-ключ из ресурсов для
        #endregion

        /// <summary>
        /// True when an existing chart is edited; makes all three UseSaved properties read false,
        /// so remembered values never overwrite that chart. Set only by the main constructor.
        /// </summary>
        private Boolean _editMode;

        private AspectarParams _aParams;
        private BindingList<String> _ATemplList = new BindingList<String>();
        private BindingList<ChartInfo> _chartList;
        private CIFlags _flags;

        // свойства, определяющие, использовать ли сохраненное значение источника данных и даты и времени
        private Boolean UseSavedSource { get { return _useSavedSource && !_editMode; } set { _useSavedSource = value; } }
        /// <summary>
        /// Getter and setter are not symmetric: the setter writes the shared static flag even in
        /// edit mode, while the getter reports false then.
        /// </summary>
        private Boolean UseSavedDT { get { return _useSavedDT && !_editMode; } set { _useSavedDT = value; } }
        private Boolean UseSavedPlace { get { return _useSavedPlace && !_editMode; } set { _useSavedPlace = value; } }

        public Boolean PresetsAdded { get; set; }

        /// <summary>
        /// Passes straight through to the location editor's text; the form keeps no copy of its
        /// own.
        /// </summary>
        public String PlaceTitle { get { return lePlace.Text; } set { lePlace.Text = value; } }

        /// <summary>
        /// Set to a day step by the main constructor.
        /// </summary>
        private IntPeriod _inPeriod;

        /// <summary>
        /// Controls of the form; InitializeComponent creates them, and the default constructor then
        /// binds their lists.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txbName;
        private System.Windows.Forms.Label lblGender;
        private System.Windows.Forms.ComboBox cmbGender;
        private System.Windows.Forms.Label lblDate;
        private AMS.TextBox.DateTextBox dtbDate;
        private System.Windows.Forms.Label lblTime;
        private AMS.TextBox.TimeTextBox ttbTime;
        private System.Windows.Forms.ComboBox cmbEra;
        private System.Windows.Forms.ComboBox cmbCalendar;
        private System.Windows.Forms.ComboBox cmbHouseSystem;
        private System.Windows.Forms.Label lblHouseSystem;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblMemo;
        private System.Windows.Forms.RichTextBox txbMemo;
        private System.Windows.Forms.Panel pnlName;
        private System.Windows.Forms.Panel pnlDateTime;
        private System.Windows.Forms.Panel pnlPlace;
        private System.Windows.Forms.Panel pnlHS;
        private System.Windows.Forms.Panel pnlMemo;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Panel pnlCalcMethod;
        private System.Windows.Forms.ComboBox cmbSysCoor;
        private System.Windows.Forms.NumericUpDown nudForDays;
        private DegreeTextBox dtbDegrees;
        private System.Windows.Forms.Panel pnlProgrMCCalc;
        private System.Windows.Forms.Label lblMCCalc;
        private System.Windows.Forms.ComboBox cmbProgrMCCalc;
        private System.Windows.Forms.Button btnSavePreset;
        private System.Windows.Forms.ComboBox cmbPlanet1;
        private System.Windows.Forms.NumericUpDown nudDays;
        private System.Windows.Forms.Panel pnlSys;
        private System.Windows.Forms.ComboBox cmbPlanet2;
        private System.Windows.Forms.Panel pnlForDays;
        private System.Windows.Forms.Panel pnlDays;
        private System.Windows.Forms.Panel pnlPlanet2;
        private System.Windows.Forms.Panel pnlDegrees;
        private System.Windows.Forms.Panel pnlPlanet1;
        private System.Windows.Forms.Label lblForDays;
        private System.Windows.Forms.Label lblDays;
        private System.Windows.Forms.Label lblPlanet2;
        private System.Windows.Forms.Label lblDegrees;
        private System.Windows.Forms.Label lblPlanet1;
        private System.Windows.Forms.Label lblSys;
        private System.Windows.Forms.Panel pnlSource;
        private System.Windows.Forms.GroupBox grbCalcMethod;
        private System.Windows.Forms.Panel pnlDataSource;
        private System.Windows.Forms.ComboBox cmbDataSource;
        private System.Windows.Forms.Label lblDataSource;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Panel pnlYear;
        private System.Windows.Forms.NumericUpDown nudYear;
        private System.Windows.Forms.Label lblYear;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox cmbSource1;
        private System.Windows.Forms.ComboBox cmbSource2;
        private System.Windows.Forms.Panel pnlSecondSource;
        private System.Windows.Forms.Panel pnlCompPlace;
        private System.Windows.Forms.Label lblCompPlace;
        private System.Windows.Forms.ComboBox cmbCompPlace;
        private System.Windows.Forms.ComboBox cmbCompHouses;
        private System.Windows.Forms.Label lblCompHouses;
        private System.Windows.Forms.CheckBox chkSaveSource;
        private System.Windows.Forms.CheckBox chkSaveDate;
        private System.Windows.Forms.Button btnNow;
        private System.Windows.Forms.Panel pnlAspectar;
        private System.Windows.Forms.GroupBox grbAspectar;
        private AMS.TextBox.DateTextBox dtbDateEnd;
        private System.Windows.Forms.Label lblDateEnd;
        private System.Windows.Forms.Label lblAspTemplate;
        private System.Windows.Forms.ComboBox cmbAspectedChart;
        private System.Windows.Forms.Label lblAspectsTo;
        public System.Windows.Forms.Label lblSource1;
        private System.Windows.Forms.Panel pnlPeriodStep;
        public System.Windows.Forms.GroupBox grbLocalDT;
        private System.Windows.Forms.Label lblPerStep;
        private System.Windows.Forms.Label lblPM;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.ComboBox cmbInt;
        private System.Windows.Forms.NumericUpDown nudInt;
        private System.Windows.Forms.ComboBox cmbPerStep;
        private System.Windows.Forms.NumericUpDown nudPerStep;
        private System.Windows.Forms.Panel pnlGestationalAge;
        private System.Windows.Forms.Label lblDuration;
        private System.Windows.Forms.ComboBox cmbDuration;
        private LocationEdit lePlace;
        private System.Windows.Forms.ErrorProvider sourceWarning;
        private System.Windows.Forms.CheckBox chkLive;
        private System.Windows.Forms.Panel pnlDateEnd;
        private ComboBoxEdit cbeAspTemplate;
        private System.Windows.Forms.Button btnExpandMemo;
        private System.Windows.Forms.ImageList ilButton;
        private System.Windows.Forms.Button btnDSnotes;
        private System.Windows.Forms.Button btnEditMemo;
        private System.Windows.Forms.Label lblPrenatalAxis;
        private System.Windows.Forms.CheckBox chkWithinTheSign;
        private System.Windows.Forms.NumericUpDown nudOrb;
        private System.Windows.Forms.Label lblOrb;
        private System.Windows.Forms.ComboBox cmbPrenatalAxis;
        private System.Windows.Forms.Label lblNatalAxis;
        private System.Windows.Forms.ComboBox cmbNatalAxis;
        private System.Windows.Forms.Panel pnlThAdvanced;
        private System.Windows.Forms.GroupBox grbTrutinaHermetis;
        private System.Windows.Forms.CheckBox chkTHTrueHor;

        /// <summary>
        /// Runs once before first use of the type, so the two key strings are shared by every
        /// instance.
        /// </summary>
        static FrmChartInfo()
        {
            // ресурсы статического конструктора
            RES_sourceChartStr = "Source (chart)";
            RES_internalAspStr = "Source (internal aspectar)";
        } // конец cctorFrmChartInfo

        public FrmChartInfo()
        {
            // Must come first: every binding below needs the controls to exist.
            InitializeComponent();

            // Each enum selector binds a list of EnumItem: DisplayMember shows Description and
            // ValueMember exposes EnumValue, so SelectedValue yields the enum value itself.
            cmbGender.DataSource = EnumList<GenderType>.GetEnumItemList();
            cmbGender.DisplayMember = "Description";
            cmbGender.ValueMember = "EnumValue";
            cmbEra.DataSource = EnumList<EraType>.GetEnumItemList();
            cmbEra.DisplayMember = "Description";
            cmbEra.ValueMember = "EnumValue";
            cmbCalendar.DataSource = EnumList<CalendarType>.GetEnumItemList();
            cmbCalendar.DisplayMember = "Description";
            cmbCalendar.ValueMember = "EnumValue";

            // TakeWhile stops at the first value whose Byte cast is 100 or more and drops
            // everything after it, so the offered house systems depend on the ascending order
            // Enum.GetValues returns.
            HS[] hsArr = ((HS[])Enum.GetValues(typeof(HS))).TakeWhile(hs => (Byte)hs < 100).ToArray();

            cmbHouseSystem.DataSource = EnumList<HS>.GetEnumItemList(hsArr);
            cmbHouseSystem.DisplayMember = "Description";
            cmbHouseSystem.ValueMember = "EnumValue";

            // The location editor looks places up in the shared places database from Config.
            lePlace.PlacesDB = Config.places;

            IList<EnumItem<SysCoord>> syslist = EnumList<SysCoord>.GetEnumItemList();
            // Removes the third coordinate system by position; reordering SysCoord would change
            // which one is dropped.
            syslist.RemoveAt(2);
            // не инициализируем PlanetaryImage
            // в данном случае он не используется
            cmbSysCoor.DataSource = syslist;
            cmbSysCoor.DisplayMember = "Description";
            cmbSysCoor.ValueMember = "EnumValue";

            cmbProgrMCCalc.DataSource = EnumList<ProgrMCCalc>.GetEnumItemList();
            cmbProgrMCCalc.DisplayMember = "Description";
            cmbProgrMCCalc.ValueMember = "EnumValue";

            // объект List для сортировки
            List<EnumItem<TypeOfSource>> toSource = new List<EnumItem<TypeOfSource>>(EnumList<TypeOfSource>.GetEnumItemList());
            // добавим к описанию рейтинг Роддена
            foreach (EnumItem<TypeOfSource> ei in toSource)
            {
                // Each item's text gains its rating in brackets, e.g. a description X with rating
                // AA becomes "X (AA)"; the indexer throws if a TypeOfSource value has no entry in
                // RoddenRating.
                ei.Description = String.Format("{0} ({1})", ei.Description, DataSourceGroup.RoddenRating[ei.EnumValue] );
            }
            // список из ключей; создаем на случай перевода
            List<TypeOfSource> rr = new List<TypeOfSource>(DataSourceGroup.RoddenRating.Keys);
            // Sorts by each value's position in the order RoddenRating enumerates its keys, so the
            // list follows that table rather than enum order; a value absent from the keys gets
            // index -1 and sorts first.
            toSource.Sort((x, y) => rr.IndexOf(x.EnumValue).CompareTo(
                rr.IndexOf(
                    y.EnumValue
                    )
                    ));
            cmbDataSource.DataSource = toSource;
            cmbDataSource.DisplayMember = "Description";
            cmbDataSource.ValueMember = "EnumValue";

            // Bodies of the calculation method: the ones the ephemeris computes at any date; the
            // second body may be none. Each list is its own object, so the two selections stay
            // apart.
            cmbPlanet1.DataSource = BodyItems(BodyGroup.EphemBodies.OrderBy(b => b));
            cmbPlanet1.DisplayMember = "Description";
            cmbPlanet1.ValueMember = "EnumValue";
            // Body.None is put first, so the second body can be left unset.
            cmbPlanet2.DataSource = BodyItems(new[] { Body.None }.Concat(BodyGroup.EphemBodies.OrderBy(b => b)));
            cmbPlanet2.DisplayMember = "Description";
            cmbPlanet2.ValueMember = "EnumValue";

            cmbCompPlace.DataSource = EnumList<PlaceComposing>.GetEnumItemList();
            cmbCompPlace.DisplayMember = "Description";
            cmbCompPlace.ValueMember = "EnumValue";
            cmbCompHouses.DataSource = EnumList<HousesComposing>.GetEnumItemList();
            cmbCompHouses.DisplayMember = "Description";
            cmbCompHouses.ValueMember = "EnumValue";

            lblHouseSystem.Text = Str.GetResourceString("House system");

            // Warning provider for the source fields uses the exclamation icon at 16x16.
            sourceWarning.Icon = new IconEx(IconEx.SystemIcons.Exclamation, new Size(16, 16)).Icon;

            Misc.AddContextMenu(txbMemo);
            // Обработка горячих клавиш для сохранения данных
            if (Properties.Settings.Default.AcceptFormsOnCtrlEnter)
            {
                // With AcceptButton cleared, plain Enter no longer confirms; KeyPreview lets the
                // form see key presses before the focused control, so Ctrl-Enter can be caught at
                // form level. The tooltip names whichever shortcut is active.
                this.AcceptButton = null;
                this.KeyPreview = true;
                toolTip1.SetToolTip(btnOK, String.Format("{0}\n[Ctrl-Enter]", Str.GetResourceString("Confirm")));
            }
            else
            {
                toolTip1.SetToolTip(btnOK, String.Format("{0}\n[Enter]", Str.GetResourceString("Confirm")));
            }

            // Image order matters: index 0 is the down glyph, index 1 the up glyph; the memo
            // button starts on the down glyph.
            ilButton.Images.Add(Properties.Resources.GlyphDown);
            ilButton.Images.Add(Properties.Resources.GlyphUp);
            btnExpandMemo.ImageIndex = 0;
        }

        public FrmChartInfo(ChartInfo chartInf, String caption, Boolean editMode,
            BindingList<ChartInfo> chartList, CIFlags flags = CIFlags.Default)
            : this()
        {
            // Stores the caller's chart object itself, so the saved values and presets below write
            // into it during construction, before OK or Cancel.
            _ci = chartInf;
            _editMode = editMode;
            _chartList = chartList;
            _flags = flags;

            // A null or empty caption means no preset was chosen; it enables the save-preset
            // button, picks current-date defaults for days and year, and is passed to the presets
            // that build their own caption.
            Boolean prepareCaption = String.IsNullOrEmpty(caption);

            // если _ci имеет тип ChartInfo.Phenomena
            // то дата, время и место установятся автоматом в GeneralEvent_Preset()
            if (_ci.Type != ChartType.Phenomena)
            {				// источник данных
                // The saved source charts take the place of the chart's own ones (SetReference
                // stores copies, so editing this chart does not change the saved source); the
                // chart keeps its own method and its number of sources.
                if (UseSavedSource)
                {
                    // A slot is skipped when nothing was saved in it or the method has no
                    // reference at that index; the ?. chain makes the comparison false when
                    // CalcMethod or Reference is null. Example: slots 0 and 1 saved, one-reference
                    // method: only slot 0 is applied.
                    for (int i = 0; i < _source.Length; i++)
                        if (_source[i] != null && _ci.CalcMethod?.Reference?.Length > i)
                            _ci.SetReference(_source[i], i);
                    // Called whenever saved sources are in use, even if no slot was actually
                    // applied.
                    SetPlaceFromSources();
                }

                // дата и время
                if (UseSavedDT)
                    _ci.DT = new EDateTime(_dt);

                // место
                if (UseSavedPlace && _place != null)
                    _ci.Place = new Location(_place);
            }

            // Phenomena, Composit, MidChart, Revolution and PhaseRevolution share
            // GeneralEvent_Preset; a type not listed here gets no preset at all.
            switch (_ci.Type)
            {
                case ChartType.Horar:
                    Horar_Preset();
                    break;
                case ChartType.Natal:
                    Natal_Preset();
                    break;
                case ChartType.Relocation:
                    Relocation_Preset();
                    break;
                case ChartType.Phenomena:
                    GeneralEvent_Preset(prepareCaption);
                    break;
                case ChartType.Transit:
                    Transit_Preset();
                    break;
                case ChartType.Progressions:
                    Progression_Preset(prepareCaption);
                    break;
                case ChartType.Composit:
                    GeneralEvent_Preset(prepareCaption);
                    break;
                case ChartType.MidChart:
                    GeneralEvent_Preset(prepareCaption);
                    break;
                case ChartType.Revolution:
                    GeneralEvent_Preset(prepareCaption);
                    break;
                case ChartType.PhaseRevolution:
                    GeneralEvent_Preset(prepareCaption);
                    break;
                case ChartType.ArcDirections:
                    ArcDirections_Preset(prepareCaption);
                    break;
                case ChartType.Directions:
                    Directions_Preset(prepareCaption);
                    break;
            }

            // Source charts: the charts of the work list, with the chart's own sources selected.
            if (_ci.HasReference)
            {
                // The first selector is filled whenever the chart has a reference, the second only
                // when the method has a second slot holding a chart; HasReference being true is
                // taken to mean CalcMethod.Reference is not null.
                FillSourceList(cmbSource1, 0, cmbSource1_SelectedIndexChanged);
                if (_ci.CalcMethod.Reference.Length > 1 && _ci.CalcMethod.Reference[1] != null)
                    FillSourceList(cmbSource2, 1, cmbSource2_SelectedIndexChanged);
            }

            // кнопка сохраннения стандартных настроек
            // A method set in the dialog (no preset caption) can be saved as a new preset.
            btnSavePreset.Enabled = prepareCaption;

            // Title is the method's DisplayName when its Name is non-empty, otherwise the chart
            // type's description.
            this.Text = _ci.CalcMethod != null && !String.IsNullOrEmpty(_ci.CalcMethod.Name)
                        ? _ci.CalcMethod.DisplayName
                        : EnumItem<ChartType>.GetEnumDescription(_ci.Type);
            // Set even when the caption is null or empty, which leaves the group box untitled.
            grbLocalDT.Text = caption;

            // Поля chkSaveSource и chkSaveDate показываем всегда
            chkSaveSource.Checked = UseSavedSource;
            // The boxes show the effective flags, so in edit mode they start cleared even when the
            // static flags are set.
            chkSaveDate.Checked = UseSavedDT;

            #region Set default values for timing
            EDateTime def_currTime = Misc.GetNowTime();
            // The date field starts at the current time, not at the chart's own date.
            dtbDate.YMDText = def_currTime.ToYMDString();

            if (prepareCaption)
            {
                // Day of year and year are taken in UTC, so near midnight they can differ from the
                // local date shown in dtbDate.
                this.nudDays.Value = def_currTime.ToUniversalTime().DayOfYear;
                this.nudYear.Value = def_currTime.ToUniversalTime().Year;
            }
            else
            {
                // With a preset caption the counters start at fixed values: day 1 of the year
                // 2005.
                this.nudDays.Value = 1;
                this.nudYear.Value = 2005;
            }

            _inPeriod = IntPeriod.Day;
            // The live option is shown only for chart types in the LiveAllowed group.
            chkLive.Visible = ChartTypeGroup.IsInGroup(_ci.Type, ChartTypeGroup.LiveAllowed);
            #endregion
        }

        /// <summary>
        /// Shortcut for new charts: edit mode is false, so remembered source, date and place are
        /// applied.
        /// </summary>
        public FrmChartInfo(ChartInfo chartInf, String caption, BindingList<ChartInfo> chartList, CIFlags flags = CIFlags.Default)
            : this(chartInf, caption, false, chartList, flags)
        {
        }
    }
}
