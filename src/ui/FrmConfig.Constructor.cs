/*
 * Builds the configuration dialog by binding nearly every control to _cfg, the object that
 * Misc.CloneViaXML produces from Config.My, rather than to Config.My itself. File-name lists for
 * named resources (aspect systems, object sets, aspect points, palettes, rulers) are wrapped in
 * binding lists that the combo editors and grid combo columns share. Three selection grids and a
 * planet speed table get their columns configured by index or name, and the caller's two reset
 * delegates are stored for later use. The order matters: InitializeComponent must run before any
 * control is touched, and bsCfg must point at _cfg before the first DataBindings.Add. The
 * constructor ends by calling RenewConfigVisualElements(false).
 */
namespace Garvevia.ui
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Configuration form definition
    /// </summary>
    public partial class FrmConfig : Form
    {
        #region Constructors
        /// <summary>
        /// Create instance of form to work with configuration without needs to restart application
        /// </summary>
        /// <param name="resetProc">Procedure to reset wheel</param>
        /// <param name="resetAllProc">Procedure to reset all wheel views</param>
        public FrmConfig(ResetWheel resetProc = null, ResetWheel resetAllProc = null)
        {
            // _zc, the exception lists, _SAList and infos are all set before InitializeComponent
            // because none of them touches a control. _zc later becomes the zodiac combo's data
            // source. infos is a deferred LINQ query, so the reflection filter for public
            // AstroConfig properties whose names start with "Wheel" runs again each time infos is
            // enumerated.
            _zc = Config.zodiacs;

            // Spanish Aspect System exceptions list
            _SAexc = new List<ChartTypeSA>();
            // Lbi exceptions
            _LbiExc = new List<ChartTypeLbi>();
            // ObjSetChart exceptions
            _ObjSetChartExc = new List<ChartTypeObjSet>();
            // SA List
            _SAList = new BindingList<string>();

            // Properties of AstroConfig with Wheel prefix
            infos = typeof(AstroConfig).GetProperties().Where(i => i.Name.StartsWith("Wheel"));

            // Creates the designer controls. Every control reference below needs this call to have
            // run first.
            InitializeComponent();
            // Keeps the caption exactly as the designer set it, captured before any later code can
            // change Text.
            _basicTitle = Text;
            // Reads the form's own resources. In this constructor they are used only for the
            // palette tooltip text.
            ComponentResourceManager resources =
                new ComponentResourceManager(typeof(FrmConfig));

            // The tooltip is attached to the inner MyComboBox of the palette editor, not to the
            // editor control itself. Its text comes from the resource key given here.
            toolTip1.SetToolTip(
                cbeWheelPalette.MyComboBox,
                resources.GetString("cbeWheelPalette.ToolTip"));

            // Show exact filters
            asfAspects.ExactFilterVisible = true;

            // set reference to delegate
            InvalidateWheel = resetProc;
            // Both parameters default to null, so either delegate field may hold null when the
            // caller passes nothing.
            InvalidateWheelPanel = resetAllProc;

            // Set height of selection tables and stretch them to the bottom
            dgvSASelections.Height = 270;
            // The OR keeps whatever anchors the designer set and adds Bottom. The bottom edge then
            // keeps its distance to the container's bottom as the form resizes, and 270 is only
            // the starting height.
            dgvSASelections.Anchor |= AnchorStyles.Bottom;

            // Same sizing as the Spanish aspect grid above: a starting height of 270 and a bottom
            // anchor added to the designer's anchors.
            dgvObjSetSelections.Height = 270;
            dgvObjSetSelections.Anchor |= AnchorStyles.Bottom;

            // house system group caption
            grpHouseSystem.Text = Str.GetResourceString("House system");

            // consume settings from configurator
            Misc.CloneViaXML(Config.My, out _cfg);
            // From here on, every binding that names bsCfg resolves its property-name string
            // against _cfg. Names must match a public property exactly, and WinForms throws
            // ArgumentException when a bound member cannot be found. For that reason this
            // assignment has to come before all DataBindings.Add calls.
            bsCfg.DataSource = _cfg;

            // _SAList was created empty above and is passed to AspectSystem.UpdateSAList instead
            // of being replaced. The same BindingList instance is later given to both
            // Spanish-aspect editors and to the third column of dgvSASelections.
            AspectSystem.UpdateSAList(_SAList);
            // Each BindingList wraps the list returned by its FileList call. A single instance can
            // feed several controls: _ObjSetList serves both aspect-table editors, and
            // _ObjSetChartList serves both object-set editors and a grid column.
            _ObjSetChartList = new BindingList<string>(ObjSetChart.FileList());
            _ObjSetList = new BindingList<string>(ObjSet.FileList());
            _APointsList = new BindingList<string>(AspectPoints.FileList());
            _WcsList = new BindingList<string>(WheelColorSettings.FileList());
            _SgnList = new BindingList<string>(RulersSgn.FileList());
            _TerList = new BindingList<string>(RulersTer.FileList());
            _DecList = new BindingList<string>(RulersDec.FileList());
            _DgrList = new BindingList<string>(RulersDgr.FileList());
            _TrrList = new BindingList<string>(RulersTrr.FileList());
            _HnsList = new BindingList<string>(RulersHou.FileList());

            // init palette list if empty
            if (_WcsList.Count == 0)
                _WcsList.Add(_cfg.WcsName);

            // Chart types offered in the selection grids: every ChartType item except Relocation
            // and ArcDirections. The Spanish aspect grid uses the list as is. The object-set grid
            // additionally drops Any and None.
            IList<EnumItem<ChartType>> drawOfSet =
                EnumList<ChartType>.GetEnumItemList()
                .Where(ei =>
                    ei.EnumValue != ChartType.Relocation &&
                    ei.EnumValue != ChartType.ArcDirections)
                .ToList();

            // Init open and save configuration file dialogs with
            // configuration file extension
            openConfigDialog.DefaultExt = AstroConfig.FILE_EXT;
            // The designer's Filter text is used as a format template, and string.Format puts
            // FILE_EXT into its {0} placeholders. A filter containing braces that are not valid
            // placeholders makes string.Format throw FormatException.
            openConfigDialog.Filter =
                string.Format(openConfigDialog.Filter, AstroConfig.FILE_EXT);
            saveConfigDialog.DefaultExt = openConfigDialog.DefaultExt;
            saveConfigDialog.Filter = openConfigDialog.Filter;

            // Init configuration tab
            // Init coordinate system
            cmbSysCoor.DataSource = EnumList<SysCoord>.GetEnumItemList();
            // Enum combos follow one pattern: the items are EnumItem objects, Description is
            // shown, and EnumValue is the value. DisplayMember and ValueMember are set before the
            // binding so that SelectedValue refers to EnumValue.
            cmbSysCoor.DisplayMember = "Description";
            cmbSysCoor.ValueMember = "EnumValue";
            // Binds SelectedValue to SysCoor with the default update mode (OnValidation), so the
            // chosen enum value is written to _cfg when the combo validates, not on every
            // selection change.
            cmbSysCoor.DataBindings.Add(
                        "SelectedValue",
                        bsCfg,
                        "SysCoor");

            // Init Zodiac system
            cmbZodiac.DataSource = _zc;
            // Zodiac items from Config.zodiacs are shown by Name, and their ID is what gets
            // stored.
            cmbZodiac.DisplayMember = "Name";
            cmbZodiac.ValueMember = "ID";
            // ZodID in _cfg holds the ID of the chosen zodiac, not its name or list index.
            cmbZodiac.DataBindings.Add(
                "SelectedValue",
                bsCfg,
                "ZodID");

            // Wheel adjustments
            // Wheel rotation
            cbOrientation.DataSource =
                        EnumList<WheelOrient>.GetEnumItemList(
                            new[]
                            {
                                WheelOrient.Aries,
                                WheelOrient.Asc1,
                                WheelOrient.Asc2
                            });
            // Only three orientations (Aries, Asc1, Asc2) are offered, because the GetEnumItemList
            // overload was given an explicit array instead of the whole enum.
            cbOrientation.DisplayMember = "Description";
            cbOrientation.ValueMember = "EnumValue";
            // The selected WheelOrient value goes to Orientation on validation.
            cbOrientation.DataBindings.Add(
                        "SelectedValue",
                        bsCfg,
                        "Orientation");

            // The degree spinner uses the default update mode. NumericUpDown throws
            // ArgumentOutOfRangeException if the bound value falls outside the Minimum..Maximum
            // set in the designer.
            udDegree.DataBindings.Add(
                "Value",
                bsCfg,
                "OrientDegree");

            // Harmonics settings
            udHarmonic.DataBindings.Add(
                "Value",
                bsCfg,
                "Harmonic",
                false,
                DataSourceUpdateMode.OnPropertyChanged);

            // The cusp harmonic flag is written back on validation. The harmonic number just above
            // it uses OnPropertyChanged instead.
            chkHarmonicForCusps.DataBindings.Add(
                "Checked",
                bsCfg,
                "HarmonicForCusps");

            // Init aspect drawing method
            cbDrawAspMethod.DataSource = EnumList<AspDrawMethod>.GetEnumItemList();
            // The aspect drawing method combo follows the enum pattern and stores an AspDrawMethod
            // value in DrawAspMethod.
            cbDrawAspMethod.DisplayMember = "Description";
            cbDrawAspMethod.ValueMember = "EnumValue";
            cbDrawAspMethod.DataBindings.Add(
                "SelectedValue",
                bsCfg,
                "DrawAspMethod");

            // Aspected points
            cbeAspectedPoints.FileList = _APointsList;
            // File-list editors take three steps: the shared name list, the dialog used to edit
            // the selected item, and a binding of ObjName to a name property. The list is assigned
            // first so the bound name has entries to match.
            cbeAspectedPoints.EditDialog = AspectPoints.EditDialog;
            // With OnPropertyChanged, APointsName changes as soon as ObjName changes in the
            // editor, without waiting for validation.
            cbeAspectedPoints.DataBindings.Add(
                "ObjName",
                bsCfg,
                "APointsName",
                false,
                DataSourceUpdateMode.OnPropertyChanged);

            // filter aspects with conditions
            chkConditionalFilter.DataBindings.Add("Checked",
                bsCfg,
                "ConditionalFilter");

            // Init projection settings
            // Lunar node settings
            cmbLunarNode.DataSource =
                EnumList<Body>.GetEnumItemList(BodyGroup.EphemLunarNodes);
            // The lunar-node choices are limited to Body values in BodyGroup.EphemLunarNodes.
            cmbLunarNode.DisplayMember = "Description";
            cmbLunarNode.ValueMember = "EnumValue";
            // The chosen Body value is stored in LunarNode.
            cmbLunarNode.DataBindings.Add(
                "SelectedValue",
                bsCfg,
                "LunarNode");

            // black moon settings
            cmbBlackMoon.DataSource =
                EnumList<Body>.GetEnumItemList(BodyGroup.EphemBlackMoons);
            // The black moon choices are limited to BodyGroup.EphemBlackMoons.
            cmbBlackMoon.DisplayMember = "Description";
            cmbBlackMoon.ValueMember = "EnumValue";
            // The chosen Body value is stored in BlackMoon.
            cmbBlackMoon.DataBindings.Add(
                "SelectedValue",
                bsCfg,
                "BlackMoon");

            // node naming
            cmbLunarNodeName.DataSource = EnumList<NodesNameStyle>.GetEnumItemList();
            // The node naming style uses the enum pattern with every NodesNameStyle value.
            cmbLunarNodeName.DisplayMember = "Description";
            cmbLunarNodeName.ValueMember = "EnumValue";
            // The chosen style goes to NodesName.
            cmbLunarNodeName.DataBindings.Add(
                "SelectedValue",
                bsCfg,
                "NodesName");

            // Init ayanamsa format
            cmbAyanamsaFmt.DataSource = EnumList<AyanamsaFormat>.GetEnumItemList();
            // The ayanamsa display format offers every AyanamsaFormat value.
            cmbAyanamsaFmt.DisplayMember = "Description";
            cmbAyanamsaFmt.ValueMember = "EnumValue";
            // The chosen format goes to AyanamsaDisplayStyle.
            cmbAyanamsaFmt.DataBindings.Add(
                "SelectedValue",
                bsCfg,
                "AyanamsaDisplayStyle");

            // Init corrections - planet parallax correction
            chkLightSpeedCorr.DataBindings.Add(
                "Checked",
                bsCfg,
                "LightSpeedCorr");
            // Each correction checkbox binds Checked to its own bool property with the default
            // update mode.
            chkParallax.DataBindings.Add(
                "Checked",
                bsCfg,
                "ParallaxCorr");

            // Init corrections - planet refraction correction
            chkRefraction.DataBindings.Add(
                "Checked",
                bsCfg,
                "RefractionCorr");

            // Init corrections - geocentric lat
            chkGeocenticLat.DataBindings.Add(
                "Checked",
                bsCfg,
                "LatitudeCorr");

            // Init corrections - topocentric positions
            chkTopocentricPositions.DataBindings.Add(
                "Checked",
                bsCfg,
                "TopocentricPositions");

            // Init corrections - precession dir
            chkPrecessionDir.DataBindings.Add(
                "Checked",
                bsCfg,
                "PrecessionDir");

            // Init corrections - tropical sign houses cusp pos
            chkTropicalSignHouse.DataBindings.Add(
                "Checked",
                bsCfg,
                "TropicalSignHouse");

            // Init corrections - altitude
            nudAltitude.DataBindings.Add(
                "Value",
                bsCfg,
                "Altitude");

            // Init HouseSys tab
            cmbHSdefault.DataSource =
                EnumList<HS>.GetEnumItemList()
                .Where(hs => (byte)hs.EnumValue < 100)
                .ToList(); // pure systems
            // The default house-system list keeps only values that are below 100 after the byte
            // cast. The polar list below takes its items from HSGroup.Polar instead.
            cmbHSdefault.DisplayMember = "Description";
            cmbHSdefault.ValueMember = "EnumValue";
            // The chosen house system goes to HouseSysDefault.
            cmbHSdefault.DataBindings.Add("SelectedValue", bsCfg, "HouseSysDefault");

            // The polar fallback list is built from a group, not from a numeric filter.
            cmbHSpolar.DataSource = EnumList<HS>.GetEnumItemList(HSGroup.Polar);
            cmbHSpolar.DisplayMember = "Description";
            cmbHSpolar.ValueMember = "EnumValue";
            // The chosen polar system goes to HouseSysPolar.
            cmbHSpolar.DataBindings.Add("SelectedValue", bsCfg, "HouseSysPolar");

            // Init chart display tab
            // Init chart display tab - wheel type
            cbWheel.DataSource = EnumList<WheelType>.GetEnumItemList();
            // The wheel type combo offers every WheelType value.
            cbWheel.DisplayMember = "Description";
            cbWheel.ValueMember = "EnumValue";
            // The chosen value is stored in Wheel.
            cbWheel.DataBindings.Add("SelectedValue", bsCfg, "Wheel");

            // Init chart display tab - circle in center
            cbCircleInCenter.DataSource = EnumList<CntCircleDraw>.GetEnumItemList();
            // The center-circle combo offers every CntCircleDraw value.
            cbCircleInCenter.DisplayMember = "Description";
            cbCircleInCenter.ValueMember = "EnumValue";
            // The chosen value is stored in CircleInCenter.
            cbCircleInCenter.DataBindings.Add("SelectedValue", bsCfg, "CircleInCenter");

            // Init chart display tab - which chart is external
            cbExternalChart.Items.Clear();
            cbExternalChart.Items.Add(Str.GetResourceString("extcChart1", "Chart one"));
            cbExternalChart.Items.Add(Str.GetResourceString("extcChart2", "Chart two"));
            // ExternalWheelChart stores the index of the selected item.
            cbExternalChart.DataBindings.Add("SelectedIndex", bsCfg, "ExternalWheelChart");

            // Clockwise movements
            chkClockwise.DataBindings.Add("Checked", bsCfg, "Clockwise");

            // The row and column editors of the aspect table share _ObjSetList and
            // ObjSet.EditDialog, but each stores its own name.
            cbeATRows.FileList = _ObjSetList;
            cbeATRows.EditDialog = ObjSet.EditDialog;
            // The object set for the aspect table rows is stored by name in AspectTableSetRows.
            cbeATRows.DataBindings.Add(
                "ObjName",
                bsCfg,
                "AspectTableSetRows",
                false,
                DataSourceUpdateMode.OnPropertyChanged);
            // The column editor uses the same list and dialog as the row editor.
            cbeATColumns.FileList = _ObjSetList;
            cbeATColumns.EditDialog = ObjSet.EditDialog;
            // The object set for the aspect table columns is stored by name in
            // AspectTableSetColumns.
            cbeATColumns.DataBindings.Add(
                "ObjName",
                bsCfg,
                "AspectTableSetColumns",
                false,
                DataSourceUpdateMode.OnPropertyChanged);

            // Init spanish aspect system settings
            cbeSAsingleChart.FileList = _SAList;
            // The single-chart and double-chart Spanish aspect editors both use _SAList and
            // AspectSystem.EditDialog.
            cbeSAsingleChart.EditDialog = AspectSystem.EditDialog;
            // The single-chart system name goes to SAname.
            cbeSAsingleChart.DataBindings.Add("ObjName", bsCfg, "SAname", false, DataSourceUpdateMode.OnPropertyChanged);
            // The double-chart editor reuses the same list instance, so it offers the same names
            // as the single-chart editor.
            cbeSAdoubleChart.FileList = _SAList;
            cbeSAdoubleChart.EditDialog = AspectSystem.EditDialog;
            // The double-chart system name goes to SA2name.
            cbeSAdoubleChart.DataBindings.Add("ObjName", bsCfg, "SA2name", false, DataSourceUpdateMode.OnPropertyChanged);
            // Whether Spanish aspect exceptions are used is stored in UseSAExceptions, written on
            // validation.
            chkSAautoSelect.DataBindings.Add("Checked", bsCfg, "UseSAExceptions");

            // The combo columns of the four grids show the item's text for the stored value and take
            // back only a picked item (Mono's own cell shows the raw value and cannot parse the text).
            foreach (var dgv in new[] { dgvSASelections, dgvObjSetSelections, dgvLbiSelections, dgvSpeed })
                foreach (var col in dgv.Columns.OfType<DataGridViewComboBoxColumn>())
                    col.CellTemplate = new ListComboCell();

            // Init - dgvSASelections
            dgvSASelections.AutoGenerateColumns = false;
            // Columns 0 and 1 must be DataGridViewComboBoxColumn; otherwise the as cast yields
            // null and the assignment throws NullReferenceException. Each column gets its own
            // BindingSource over drawOfSet, so the two columns don't share one currency position.
            for (int i = 0; i < 2; i++)
            {
                (dgvSASelections.Columns[i] as DataGridViewComboBoxColumn).DataSource =
                    new BindingSource(drawOfSet, null);
                (dgvSASelections.Columns[i] as DataGridViewComboBoxColumn).DisplayMember =
                    "Description";
                (dgvSASelections.Columns[i] as DataGridViewComboBoxColumn).ValueMember =
                    "EnumValue";
            }

            // With AutoGenerateColumns off, a column shows row data only through its
            // DataPropertyName. Here the row's CType1 and CType2 receive chart type enum values.
            dgvSASelections.Columns[0].DataPropertyName = "CType1";
            // The second chart type of an exception row is read from and written to CType2.
            dgvSASelections.Columns[1].DataPropertyName = "CType2";
            (dgvSASelections.Columns[2] as DataGridViewComboBoxColumn).DataSource =
                _SAList;
            // The third column's items are plain strings with no DisplayMember or ValueMember.
            // Each name is both shown and stored in the row's SAname.
            dgvSASelections.Columns[2].DataPropertyName = "SAname";

            // The two object-set-per-chart editors share _ObjSetChartList and
            // ObjSetChart.EditDialog.
            cbeObjSetChart1.FileList = _ObjSetChartList;
            cbeObjSetChart1.EditDialog = ObjSetChart.EditDialog;
            // The first chart's object set name goes to ObjSetName.
            cbeObjSetChart1.DataBindings.Add("ObjName", bsCfg, "ObjSetName", false, DataSourceUpdateMode.OnPropertyChanged);
            // The second editor uses the same list and dialog as the first.
            cbeObjSetChart2.FileList = _ObjSetChartList;
            cbeObjSetChart2.EditDialog = ObjSetChart.EditDialog;
            // The second chart's object set name goes to ObjSet2Name.
            cbeObjSetChart2.DataBindings.Add("ObjName", bsCfg, "ObjSet2Name", false, DataSourceUpdateMode.OnPropertyChanged);
            // Each chart has its own flag for using object-set exceptions.
            chkObjSet1AutoSelect.DataBindings.Add("Checked", bsCfg, "UseObjSetExceptions");
            // The second chart's flag is stored in UseObjSet2Exceptions.
            chkObjSet2AutoSelect.DataBindings.Add("Checked", bsCfg, "UseObjSet2Exceptions");

            // Init - dgvObjSetSelections
            dgvObjSetSelections.AutoGenerateColumns = false;

            (dgvObjSetSelections.Columns[0] as DataGridViewComboBoxColumn).DataSource =
                new BindingSource(
                    drawOfSet.Where(ei => ei.EnumValue != ChartType.Any && ei.EnumValue != ChartType.None).ToList(),
                    null);
            (dgvObjSetSelections.Columns[0] as DataGridViewComboBoxColumn).DisplayMember =
                "Description";
            (dgvObjSetSelections.Columns[0] as DataGridViewComboBoxColumn).ValueMember =
                "EnumValue";

            // The first column's list omits Any and None as well as Relocation and ArcDirections,
            // so a row's CType can only be set to a concrete chart type.
            dgvObjSetSelections.Columns[0].DataPropertyName = "CType";
            (dgvObjSetSelections.Columns[1] as DataGridViewComboBoxColumn).DataSource =
                _ObjSetChartList;
            // As in the Spanish aspect grid, the second column holds plain strings, and the chosen
            // name goes into ObjSetName.
            dgvObjSetSelections.Columns[1].DataPropertyName = "ObjSetName";

            // Init rulerships config
            cbeSignRulers.FileList = _SgnList;
            // The sign rulers editor uses RulersSgn.EditDialog.
            cbeSignRulers.EditDialog = RulersSgn.EditDialog;
            // The sign rulers name is stored in SignRulersName.
            cbeSignRulers.DataBindings.Add("ObjName", bsCfg, "SignRulersName", false, DataSourceUpdateMode.OnPropertyChanged);

            // Terms, faces, degrees and triplicities all use the generic
            // FlatFileBased.EditTxtDialog, closed over their own rulers type.
            cbeTerms.FileList = _TerList;
            cbeTerms.EditDialog = FlatFileBased.EditTxtDialog<RulersTer>;
            // The terms name is stored in TermRulersName.
            cbeTerms.DataBindings.Add("ObjName", bsCfg, "TermRulersName", false, DataSourceUpdateMode.OnPropertyChanged);

            // Faces take their names from _DecList and are edited as RulersDec text.
            cbeFaces.FileList = _DecList;
            cbeFaces.EditDialog = FlatFileBased.EditTxtDialog<RulersDec>;
            // The faces name is stored in FaceRulersName.
            cbeFaces.DataBindings.Add("ObjName", bsCfg, "FaceRulersName", false, DataSourceUpdateMode.OnPropertyChanged);

            // Degree rulers take their names from _DgrList.
            cbeDegrees.FileList = _DgrList;
            cbeDegrees.EditDialog = FlatFileBased.EditTxtDialog<RulersDgr>;
            // The degree rulers name is stored in DegreeRulersName.
            cbeDegrees.DataBindings.Add("ObjName", bsCfg, "DegreeRulersName", false, DataSourceUpdateMode.OnPropertyChanged);

            // Triplicities take their names from _TrrList.
            cbeTriplicities.FileList = _TrrList;
            cbeTriplicities.EditDialog = FlatFileBased.EditTxtDialog<RulersTrr>;
            // The triplicity rulers name is stored in TriplicityRulersName.
            cbeTriplicities.DataBindings.Add("ObjName", bsCfg, "TriplicityRulersName", false, DataSourceUpdateMode.OnPropertyChanged);

            // House natural-sign rulers use their own RulersHou.EditDialog, not the generic text
            // dialog.
            cbeHNaturalSign.FileList = _HnsList;
            cbeHNaturalSign.EditDialog = RulersHou.EditDialog;
            // The house natural-sign rulers name is stored in HNaturalSignName.
            cbeHNaturalSign.DataBindings.Add("ObjName", bsCfg, "HNaturalSignName", false, DataSourceUpdateMode.OnPropertyChanged);
            // HNUseSignRulers is written as soon as the checkbox changes.
            chkHNUseSignRulers.DataBindings.Add("Checked", bsCfg, "HNUseSignRulers", false, DataSourceUpdateMode.OnPropertyChanged);

            // special objects
            hegHouseObjs.DataSource = bsCfg;

            // custom rulers config
            nudPercentOfSign.DataBindings.Add(
                "Value",
                bsCfg,
                "HCoRulerPartSign");
            // Both percentage spinners use the default update mode and are subject to their
            // designer Minimum..Maximum.
            nudPercentOfHouse.DataBindings.Add(
                "Value",
                bsCfg,
                "HCoRulerPartHouse");
            // bsCfg.DataSource is _cfg, so this hands the control _cfg's ObjectsInHouse directly,
            // with no DataBindings. The as cast gives null if the source is not an AstroConfig.
            objInHouse.ObjSet = (bsCfg.DataSource as AstroConfig).ObjectsInHouse;
            // ApplyObjSet is called only after ObjSet has been assigned.
            objInHouse.ApplyObjSet();

            // special points config
            dtbVCstart.DataBindings.Add(
                "Value",
                bsCfg,
                "ViaCombustaStart");
            // The Via Combusta end is bound like its start, with the default update mode.
            dtbVCend.DataBindings.Add(
                "Value",
                bsCfg,
                "ViaCombustaEnd");

            // Sun events
            dtbSunBeams.DataBindings.Add(
                "Value",
                bsCfg,
                "SunEventsInBeams");
            // Each Sun event threshold has its own property and is written on validation.
            dtbCombust.DataBindings.Add(
                "Value",
                bsCfg,
                "SunEventsCombust");
            // The cazimi value goes to SunEventsCazimi.
            dtbCazimi.DataBindings.Add(
                "Value",
                bsCfg,
                "SunEventsCazimi");

            // dorypory
            objDoryphory.ObjSet = (bsCfg.DataSource as AstroConfig).DoryphoryObjects;
            // Same order as for objInHouse: ObjSet is assigned from _cfg first, then ApplyObjSet
            // is called.
            objDoryphory.ApplyObjSet();

            // init coloring

            // palette
            cbeWheelPalette.FileList = _WcsList;
            // The palette list was given _cfg.WcsName above when it was empty, so it always has at
            // least that entry to match.
            cbeWheelPalette.EditDialog = WheelColorSettings.EditDialog;
            // Unlike most file editors here, the palette binding uses the default update mode, so
            // WcsName changes on validation rather than on every ObjName change.
            cbeWheelPalette.DataBindings.Add("ObjName", bsCfg, "WcsName");

            // coloring mode
            chkWheelColorMode.DataBindings.Add("Checked", bsCfg, "WheelUseColors", false, DataSourceUpdateMode.OnPropertyChanged);

            // color stars
            chkWheelColorStars.DataBindings.Add("Checked", bsCfg, "WheelUseColorsStars", false, DataSourceUpdateMode.OnPropertyChanged);

            // color mark object and orb
            chkWheelColorObjMarkEqual.DataBindings.Add("Checked", bsCfg, "WheelObjMarkColorEqual", false, DataSourceUpdateMode.OnPropertyChanged);

            // highlight axes color
            chkWheelAxesHighlight.DataBindings.Add("Checked", bsCfg, "WheelAxesHighlight", false, DataSourceUpdateMode.OnPropertyChanged);

            // coordinates - show seconds
            chkShowSeconds.DataBindings.Add("Checked", bsCfg, "CoordinatesShowSeconds", false, DataSourceUpdateMode.OnPropertyChanged);

            // coordinates - show houses?
            chkShowHouses.DataBindings.Add("Checked", bsCfg, "CoodrinatesShowHouses", false, DataSourceUpdateMode.OnPropertyChanged);

            // coordinates - house 2?
            chkShowHouse2.DataBindings.Add("Checked", bsCfg, "CoodrinatesShowHouse2", false, DataSourceUpdateMode.OnPropertyChanged);

            // coordinates - geocentric latitude?
            chkShowCoLat.DataBindings.Add("Checked", bsCfg, "CoodrinatesShowCoLat", false, DataSourceUpdateMode.OnPropertyChanged);

            // coordinates - paralon filter to geolatitude?
            chkCoLatUseFilter.DataBindings.Add("Checked", bsCfg, "CoordinatesCoLatUseFilter", false, DataSourceUpdateMode.OnPropertyChanged);

            // house digits - show in chart
            chkHousesDigChartExt.DataBindings.Add("Checked", bsCfg, "HousesDigChartExt", false, DataSourceUpdateMode.OnPropertyChanged);
            // External and internal wheels have separate flags for house digits.
            chkHousesDigChartInt.DataBindings.Add("Checked", bsCfg, "HousesDigChartInt", false, DataSourceUpdateMode.OnPropertyChanged);

            // house digits - show in information window
            chkHousesDigCoor.DataBindings.Add("Checked", bsCfg, "HousesDigCoor", false, DataSourceUpdateMode.OnPropertyChanged);

            // draw aspect symbols in chart wheel
            chkDrawAspectSymbols.DataBindings.Add("Checked", bsCfg, "WheelDrawAspectSymbols", false, DataSourceUpdateMode.OnPropertyChanged);

            // highlight exact aspects by color lines
            chkHighlightExactAspects.DataBindings.Add("Checked", bsCfg, "WheelHighlightExactAspects", false, DataSourceUpdateMode.OnPropertyChanged);

            // Houses crossing zodiac
            chkHousesCrossZodiac.DataBindings.Add("Checked", bsCfg, "WheelHCrossZodiac", false, DataSourceUpdateMode.OnPropertyChanged);

            // Zodiac drawn inside circle
            chkZodiacInside.DataBindings.Add("Checked", bsCfg, "WheelZodiacInside", false, DataSourceUpdateMode.OnPropertyChanged);

            // Hide outer circle
            chkHideOuterCircle.DataBindings.Add("Checked", bsCfg, "WheelHideOuterCircle", false, DataSourceUpdateMode.OnPropertyChanged);

            // House labels - Draw on external wheel
            chkDrawHouseLabelsExt.DataBindings.Add("Checked", bsCfg, "WheelDrawHouseLabelsExt", false, DataSourceUpdateMode.OnPropertyChanged);

            // House labels - Draw on internal wheel
            chkDrawHouseLabelsInt.DataBindings.Add("Checked", bsCfg, "WheelDrawHouseLabelsInt", false, DataSourceUpdateMode.OnPropertyChanged);

            // Degree scale - Draw on external wheel
            chkDrawDegreeScaleExt.DataBindings.Add("Checked", bsCfg, "WheelDrawDegreeScaleExt", false, DataSourceUpdateMode.OnPropertyChanged);

            // Degree scale - Draw on internal wheel
            chkDrawDegreeScaleInt.DataBindings.Add("Checked", bsCfg, "WheelDrawDegreeScaleInt", false, DataSourceUpdateMode.OnPropertyChanged);

            // Degree scale - Crossing zodiac
            chkDrawDegreeScaleZodExt.DataBindings.Add("Checked", bsCfg, "WheelDrawDegreeScaleZodExt", false, DataSourceUpdateMode.OnPropertyChanged);

            // Degree scale - Crossing zodiac - internal
            chkDrawDegreeScaleZodInt.DataBindings.Add("Checked", bsCfg, "WheelDrawDegreeScaleZodInt", false, DataSourceUpdateMode.OnPropertyChanged);

            // Alternate view of degree scale mode
            chkAlternateViewOfScaleExt.DataBindings.Add("Checked", bsCfg, "WheelAlternateViewOfScaleExt", false, DataSourceUpdateMode.OnPropertyChanged);
            // The internal wheel has its own flag for the alternate scale view.
            chkAlternateViewOfScaleInt.DataBindings.Add("Checked", bsCfg, "WheelAlternateViewOfScaleInt", false, DataSourceUpdateMode.OnPropertyChanged);

            // Zodiac scale in signle chart
            cmbZodDegreeScaleSingleChart.DataSource =
                EnumList<SingleChartZodScale>.GetEnumItemList();
            // The single-chart zodiac degree scale offers every SingleChartZodScale value.
            cmbZodDegreeScaleSingleChart.DisplayMember = "Description";
            cmbZodDegreeScaleSingleChart.ValueMember = "EnumValue";
            // The chosen value is stored in WheelZodDegreeScaleSingleChart.
            cmbZodDegreeScaleSingleChart.DataBindings.Add(
                "SelectedValue",
                bsCfg,
                "WheelZodDegreeScaleSingleChart");

            // Angle captions - External
            chkAscCapExt.DataBindings.Add("Checked", bsCfg, "WheelAscCapExt", false, DataSourceUpdateMode.OnPropertyChanged);
            // Each angle (Asc, MC, Dsc, IC) has separate external and internal caption flags.
            chkAscCapInt.DataBindings.Add("Checked", bsCfg, "WheelAscCapInt", false, DataSourceUpdateMode.OnPropertyChanged);
            // Only Asc and MC have a filled-caption flag.
            chkAscCapFilled.DataBindings.Add("Checked", bsCfg, "WheelAscCapFilled", false, DataSourceUpdateMode.OnPropertyChanged);
            // The MC captions follow the same pattern as Asc.
            chkMCCapExt.DataBindings.Add("Checked", bsCfg, "WheelMCCapExt", false, DataSourceUpdateMode.OnPropertyChanged);
            // The internal MC caption flag goes to WheelMCCapInt.
            chkMCCapInt.DataBindings.Add("Checked", bsCfg, "WheelMCCapInt", false, DataSourceUpdateMode.OnPropertyChanged);
            // The filled MC caption flag goes to WheelMCCapFilled.
            chkMCCapFilled.DataBindings.Add("Checked", bsCfg, "WheelMCCapFilled", false, DataSourceUpdateMode.OnPropertyChanged);
            // The Dsc captions have external and internal flags only.
            chkDscCapExt.DataBindings.Add("Checked", bsCfg, "WheelDscCapExt", false, DataSourceUpdateMode.OnPropertyChanged);
            // The internal Dsc caption flag goes to WheelDscCapInt.
            chkDscCapInt.DataBindings.Add("Checked", bsCfg, "WheelDscCapInt", false, DataSourceUpdateMode.OnPropertyChanged);
            // The IC captions also have only external and internal flags.
            chkICCapExt.DataBindings.Add("Checked", bsCfg, "WheelICCapExt", false, DataSourceUpdateMode.OnPropertyChanged);
            // The internal IC caption flag goes to WheelICCapInt.
            chkICCapInt.DataBindings.Add("Checked", bsCfg, "WheelICCapInt", false, DataSourceUpdateMode.OnPropertyChanged);

            // Degree and minutes
            // Show for objects
            chkDegreeForObjects.DataBindings.Add("Checked", bsCfg, "WheelShowDegreeForObjects", false, DataSourceUpdateMode.OnPropertyChanged);
            // Minutes for objects are a separate flag from degrees.
            chkMinForObjects.DataBindings.Add("Checked", bsCfg, "WheelShowMinForObjects", false, DataSourceUpdateMode.OnPropertyChanged);

            // Show for axes
            chkDegreeForAxes.DataBindings.Add("Checked", bsCfg, "WheelShowDegreeForAxes", false, DataSourceUpdateMode.OnPropertyChanged);
            // Minutes for axes are a separate flag.
            chkMinForAxes.DataBindings.Add("Checked", bsCfg, "WheelShowMinForAxes", false, DataSourceUpdateMode.OnPropertyChanged);

            // Show for houses
            chkDegreeForHouses.DataBindings.Add("Checked", bsCfg, "WheelShowDegreeForHouses", false, DataSourceUpdateMode.OnPropertyChanged);
            // Minutes for houses are a separate flag.
            chkMinForHouses.DataBindings.Add("Checked", bsCfg, "WheelShowMinForHouses", false, DataSourceUpdateMode.OnPropertyChanged);

            // Font size deltas
            trbFontSizeInformation.DataBindings.Add("Value", bsCfg, "FontDeltaInfo", false, DataSourceUpdateMode.OnPropertyChanged);
            // TrackBar throws ArgumentOutOfRangeException if the bound value lies outside its
            // Minimum..Maximum, so FontDeltaCoor must stay within the designer range.
            trbFontSizeCoordinates.DataBindings.Add("Value", bsCfg, "FontDeltaCoor", false, DataSourceUpdateMode.OnPropertyChanged);

            // Calendar settings - show on information panel
            chkYearRuler.DataBindings.Add("Checked", bsCfg, "ShowYearRuler", false, DataSourceUpdateMode.OnPropertyChanged);
            // Each calendar item shown on the information panel is an independent flag.
            chkSolarDay.DataBindings.Add("Checked", bsCfg, "ShowSolarDM", false, DataSourceUpdateMode.OnPropertyChanged);
            // The lunar day flag goes to ShowLunarDay.
            chkLunarDay.DataBindings.Add("Checked", bsCfg, "ShowLunarDay", false, DataSourceUpdateMode.OnPropertyChanged);
            // The planetary hour flag goes to ShowPlanetaryHour.
            chkPlanetaryHour.DataBindings.Add("Checked", bsCfg, "ShowPlanetaryHour", false, DataSourceUpdateMode.OnPropertyChanged);
            // The tattva flag goes to ShowTattva.
            chkTattva.DataBindings.Add("Checked", bsCfg, "ShowTattva", false, DataSourceUpdateMode.OnPropertyChanged);

            // Geocentric co-latitude representation
            cmbCoLatToShow.DataSource = EnumList<CoLatToShow>.GetEnumItemList();
            // The co-latitude display combo offers every CoLatToShow value.
            cmbCoLatToShow.DisplayMember = "Description";
            cmbCoLatToShow.ValueMember = "EnumValue";
            // Unlike most enum combos here, it writes CoordinatesCoLatToShow on property change.
            cmbCoLatToShow.DataBindings.Add(
                "SelectedValue",
                bsCfg,
                "CoordinatesCoLatToShow",
                false,
                DataSourceUpdateMode.OnPropertyChanged);

            // Exact aspects filtering
            chkExactSymbols.DataBindings.Add("Checked", bsCfg, "WheelDrawExactAspectSymbols", false, DataSourceUpdateMode.OnPropertyChanged);
            // The trackbar value is a width delta and is limited to the trackbar's designer range.
            trbExactAspectWidth.DataBindings.Add("Value", bsCfg, "WheelExactAspectsWidthDelta", false, DataSourceUpdateMode.OnPropertyChanged);

            // Zodiac drawing params
            nudZodiacOutOffset.DataBindings.Add("Value", bsCfg, "WheelZodiacOutOffset", false, DataSourceUpdateMode.OnPropertyChanged);
            // NumericUpDown bindings throw if the stored value falls outside the spinner's
            // designer range.
            nudZodiacWidth.DataBindings.Add("Value", bsCfg, "WheelZodiacWidth", false, DataSourceUpdateMode.OnPropertyChanged);

            // Planet area width
            nudPlanetAreaWidthExt.DataBindings.Add("Value", bsCfg, "WheelPlanetAreaWidthExt", false, DataSourceUpdateMode.OnPropertyChanged);
            // The internal planet area width is stored separately from the external one.
            nudPlanetAreaWidthInt.DataBindings.Add("Value", bsCfg, "WheelPlanetAreaWidthInt", false, DataSourceUpdateMode.OnPropertyChanged);

            // Circle in center radius
            nudCircleInCenterRadius.DataBindings.Add("Value", bsCfg, "WheelCircleInCenterRadius", false, DataSourceUpdateMode.OnPropertyChanged);

            // Objects hatch width
            nudObjHatchLengthExt.DataBindings.Add("Value", bsCfg, "WheelObjHatchWidthExt", false, DataSourceUpdateMode.OnPropertyChanged);
            // The internal wheel has its own hatch width.
            nudObjHatchLengthInt.DataBindings.Add("Value", bsCfg, "WheelObjHatchWidthInt", false, DataSourceUpdateMode.OnPropertyChanged);

            // Objects - length of small dash
            nudObjHatchLengthExt2.DataBindings.Add("Value", bsCfg, "WheelObjHatchInnerLengthExt", false, DataSourceUpdateMode.OnPropertyChanged);
            // The internal wheel has its own inner hatch length.
            nudObjHatchLengthInt2.DataBindings.Add("Value", bsCfg, "WheelObjHatchInnerLengthInt", false, DataSourceUpdateMode.OnPropertyChanged);

            // Objects - width
            trbObjHatchInnerWidthExt.DataBindings.Add("Value", bsCfg, "WheelObjHatchInnerWidthExt", false, DataSourceUpdateMode.OnPropertyChanged);
            // The internal wheel has its own inner hatch width trackbar.
            trbObjHatchInnerWidthInt.DataBindings.Add("Value", bsCfg, "WheelObjHatchInnerWidthInt", false, DataSourceUpdateMode.OnPropertyChanged);

            // Axes trimming params
            nudAxesOutExt.DataBindings.Add("Value", bsCfg, "WheelAxesOutOffsetExt", false, DataSourceUpdateMode.OnPropertyChanged);
            // Axis trimming has outer and inner offsets for each wheel, four properties in all.
            nudAxesInnExt.DataBindings.Add("Value", bsCfg, "WheelAxesInnOffsetExt", false, DataSourceUpdateMode.OnPropertyChanged);
            // The internal wheel's outer axis offset goes to WheelAxesOutOffsetInt.
            nudAxesOutInt.DataBindings.Add("Value", bsCfg, "WheelAxesOutOffsetInt", false, DataSourceUpdateMode.OnPropertyChanged);
            // The internal wheel's inner axis offset goes to WheelAxesInnOffsetInt.
            nudAxesInnInt.DataBindings.Add("Value", bsCfg, "WheelAxesInnOffsetInt", false, DataSourceUpdateMode.OnPropertyChanged);

            // Houses trimming params
            nudHousesOutExt.DataBindings.Add("Value", bsCfg, "WheelHousesOutOffsetExt", false, DataSourceUpdateMode.OnPropertyChanged);
            // House trimming follows the same four-offset layout as the axes.
            nudHousesInnExt.DataBindings.Add("Value", bsCfg, "WheelHousesInnOffsetExt", false, DataSourceUpdateMode.OnPropertyChanged);
            // The internal wheel's outer house offset goes to WheelHousesOutOffsetInt.
            nudHousesOutInt.DataBindings.Add("Value", bsCfg, "WheelHousesOutOffsetInt", false, DataSourceUpdateMode.OnPropertyChanged);
            // The internal wheel's inner house offset goes to WheelHousesInnOffsetInt.
            nudHousesInnInt.DataBindings.Add("Value", bsCfg, "WheelHousesInnOffsetInt", false, DataSourceUpdateMode.OnPropertyChanged);

            // House labels - move labels in custom direction
            nudHouseLabelsExt.DataBindings.Add("Value", bsCfg, "WheelHouseLabelsOutOffsetExt", false, DataSourceUpdateMode.OnPropertyChanged);
            // The internal wheel has its own house label offset.
            nudHouseLabelsInt.DataBindings.Add("Value", bsCfg, "WheelHouseLabelsOutOffsetInt", false, DataSourceUpdateMode.OnPropertyChanged);

            // House labels - angle for label offset from house cusp
            trbHouseLabelsCuspOffsetExt.DataBindings.Add("Value", bsCfg, "WheelHouseLabelsCuspOffsetExt", false, DataSourceUpdateMode.OnPropertyChanged);
            // The internal wheel has its own cusp offset angle.
            trbHouseLabelsCuspOffsetInt.DataBindings.Add("Value", bsCfg, "WheelHouseLabelsCuspOffsetInt", false, DataSourceUpdateMode.OnPropertyChanged);

            // Objects delta
            nudObjDeltaExt.DataBindings.Add("Value", bsCfg, "WheelObjDeltaExt", false, DataSourceUpdateMode.OnPropertyChanged);
            // Object and star spacing deltas are kept separately for each wheel.
            nudObjDeltaInt.DataBindings.Add("Value", bsCfg, "WheelObjDeltaInt", false, DataSourceUpdateMode.OnPropertyChanged);
            // The external star delta goes to WheelStarsDeltaExt.
            nudStarsDeltaExt.DataBindings.Add("Value", bsCfg, "WheelStarsDeltaExt", false, DataSourceUpdateMode.OnPropertyChanged);
            // The internal star delta goes to WheelStarsDeltaInt.
            nudStarsDeltaInt.DataBindings.Add("Value", bsCfg, "WheelStarsDeltaInt", false, DataSourceUpdateMode.OnPropertyChanged);

            // Font sizes
            tbrObjects.DataBindings.Add("Value", bsCfg, "WheelFontSizeDelta", false, DataSourceUpdateMode.OnPropertyChanged);
            // Each label kind has its own font size delta trackbar.
            tbrSigns.DataBindings.Add("Value", bsCfg, "WheelFontSizeDeltaSignLabels", false, DataSourceUpdateMode.OnPropertyChanged);
            // The house label font delta goes to WheelFontSizeDeltaHouseLabels.
            tbrHouses.DataBindings.Add("Value", bsCfg, "WheelFontSizeDeltaHouseLabels", false, DataSourceUpdateMode.OnPropertyChanged);
            // The star font delta goes to WheelFontSizeDeltaStars.
            tbrStars.DataBindings.Add("Value", bsCfg, "WheelFontSizeDeltaStars", false, DataSourceUpdateMode.OnPropertyChanged);
            // The aspect font delta goes to WheelFontSizeDeltaAspects.
            tbrAspects.DataBindings.Add("Value", bsCfg, "WheelFontSizeDeltaAspects", false, DataSourceUpdateMode.OnPropertyChanged);

            // LBI preselections
            _lbiList = Config.LbiFiles.Filtered(null);
            // LBIList converts the keyed collection into ID/Name pairs, using each key as the ID
            // and the entry's Name as the text. Its order follows the enumeration of
            // _lbiList.Keys.
            var LBIList = new List<IDNamePair>();

            // One pair is added for each key. An empty _lbiList leaves every LBI combo below
            // empty.
            foreach (var k in _lbiList.Keys)
                LBIList.Add(new IDNamePair(k, _lbiList[k].Name));

            // Each of the four combos gets its own BindingSource over the same LBIList, so
            // selecting in one does not move the current position of another.
            cbeDegreesInt.MyComboBox.DataSource = new BindingSource(LBIList, null);
            cbeDegreesInt.MyComboBox.DisplayMember = "Name";
            cbeDegreesInt.MyComboBox.ValueMember = "ID";
            // The selected pair's ID is stored in DegreesLbiAlias when the combo validates.
            cbeDegreesInt.MyComboBox.DataBindings.Add(
                "SelectedValue",
                bsCfg,
                "DegreesLbiAlias");
            // The calendar combo is set up the same way as the degrees combo.
            cbeAstroCalendarInt.MyComboBox.DataSource = new BindingSource(LBIList, null);
            cbeAstroCalendarInt.MyComboBox.DisplayMember = "Name";
            cbeAstroCalendarInt.MyComboBox.ValueMember = "ID";
            // The calendar choice goes to CalendarLbiAlias.
            cbeAstroCalendarInt.MyComboBox.DataBindings.Add(
                "SelectedValue",
                bsCfg,
                "CalendarLbiAlias");
            // The single-chart combo is set up the same way.
            cbeSingleChartInt.MyComboBox.DataSource = new BindingSource(LBIList, null);
            cbeSingleChartInt.MyComboBox.DisplayMember = "Name";
            cbeSingleChartInt.MyComboBox.ValueMember = "ID";
            // The single-chart choice goes to SingleChartLbiAlias.
            cbeSingleChartInt.MyComboBox.DataBindings.Add(
                "SelectedValue",
                bsCfg,
                "SingleChartLbiAlias");
            // The double-chart combo is set up the same way.
            cbeDoubleChartInt.MyComboBox.DataSource = new BindingSource(LBIList, null);
            cbeDoubleChartInt.MyComboBox.DisplayMember = "Name";
            cbeDoubleChartInt.MyComboBox.ValueMember = "ID";
            // The double-chart choice goes to DoubleChartLbiAlias.
            cbeDoubleChartInt.MyComboBox.DataBindings.Add(
                "SelectedValue",
                bsCfg,
                "DoubleChartLbiAlias");

            // Preselections - autoselect
            chkAutoSelectInt.DataBindings.Add(
                "Checked",
                bsCfg,
                "UseLbiAutomation",
                false,
                DataSourceUpdateMode.OnPropertyChanged);

            // Init - dgvLbiSelections
            dgvLbiSelections.AutoGenerateColumns = false;
            // Unlike the Spanish aspect grid, these columns list chart types from
            // ChartTypeExt.GetList(Config.ChartPresets), show LocalName, and store the string
            // Name. GetList is called once for each column.
            for (int i = 0; i < 2; i++)
            {
                (dgvLbiSelections.Columns[i] as DataGridViewComboBoxColumn).DataSource =
                    ChartTypeExt.GetList(Config.ChartPresets);
                (dgvLbiSelections.Columns[i] as DataGridViewComboBoxColumn).DisplayMember =
                    "LocalName";
                (dgvLbiSelections.Columns[i] as DataGridViewComboBoxColumn).ValueMember =
                    "Name";
            }

            // The two chart-type columns read and write string properties, CType1str and
            // CType2str, not enum values.
            dgvLbiSelections.Columns[0].DataPropertyName = "CType1str";
            // The third column stores the ID of an LBIList pair in the row's LbiName, through its
            // own BindingSource.
            dgvLbiSelections.Columns[1].DataPropertyName = "CType2str";
            (dgvLbiSelections.Columns[2] as DataGridViewComboBoxColumn).DataSource =
                new BindingSource(LBIList, null);
            (dgvLbiSelections.Columns[2] as DataGridViewComboBoxColumn).DisplayMember =
                "Name";
            (dgvLbiSelections.Columns[2] as DataGridViewComboBoxColumn).ValueMember =
                "ID";
            (dgvLbiSelections.Columns[2] as DataGridViewComboBoxColumn).DataPropertyName =
                "LbiName";

            // Init planet speed table
            dgvSpeed.AutoGenerateColumns = false;
            (dgvSpeed.Columns["objName"] as DataGridViewComboBoxColumn).DataSource =
                EnumList<Body>.GetEnumItemList(BodyGroup.Planets);
            (dgvSpeed.Columns["objName"] as DataGridViewComboBoxColumn).DisplayMember =
                "Description";
            (dgvSpeed.Columns["objName"] as DataGridViewComboBoxColumn).ValueMember =
                "EnumValue";
            (dgvSpeed.Columns["objName"] as DataGridViewComboBoxColumn).DisplayStyle =
                DataGridViewComboBoxDisplayStyle.Nothing;

            // The speed table's objName column lists only BodyGroup.Planets, and
            // DisplayStyle.Nothing draws its cells without a drop-down button outside edit mode.
            // Its rows come from the list returned by SpeedDefToList, kept in _planetSpeed, rather
            // than from a bsCfg property.
            _planetSpeed = _cfg.SpeedDefToList();
            // The speed grid is fed through bsPlanetSpeedDef.
            bsPlanetSpeedDef.DataSource = _planetSpeed;

            // Merging moves the navigator's tool strip items into toolStripSpeed. Hiding the
            // navigator afterwards leaves its buttons reachable only through toolStripSpeed.
            ToolStripManager.Merge(dgvNavigatorSpeed.ToolStripMy, toolStripSpeed);
            // The navigator is hidden after the merge.
            dgvNavigatorSpeed.Visible = false;

            // Speed settings buttons
            toolStripSpeed.Items.Add(new ToolStripSeparator());
            // The separator is added before Items.Count is read, so the index passed is the
            // position just after the separator, after the merged navigator items.
            Misc.AddToolStripItems(
                toolStripSpeed,
                cmsSpeed,
                toolStripSpeed.Items.Count);

            // Firdar settings
            rbtFirdarCalendarYear.DataBindings.Add("Checked", bsCfg, "FirdarCalendarYear");
            // Each Firdar year mode radio button is bound to its own bool property on validation.
            rbtFirdarTropicalYear.DataBindings.Add("Checked", bsCfg, "FirdarTropicalYear");
            // The custom-year radio button goes to FirdarCustomYear.
            rbtFirdarCustomYear.DataBindings.Add("Checked", bsCfg, "FirdarCustomYear");
            // The custom year length is written on property change.
            nudFirdarYear.DataBindings.Add(
                "Value",
                bsCfg,
                "FirdarYear",
                false,
                DataSourceUpdateMode.OnPropertyChanged);

            // Minor Firdar settings
            rbtMFPeriodsVolgin.DataBindings.Add("Checked", bsCfg, "MFVolginPeriods");
            // Every minor Firdar radio button has its own bool property. The period source, the
            // sequence and the reference chart are separate groups.
            rbtMFPeriodsMaternus.DataBindings.Add("Checked", bsCfg, "MFMaternusPeriods");
            // Chaldean sequence goes to MFSequenceChaldean.
            rbtMFSequenceChaldean.DataBindings.Add("Checked", bsCfg, "MFSequenceChaldean");
            // Natal sequence goes to MFSequenceNatal.
            rbtMFSequenceNatal.DataBindings.Add("Checked", bsCfg, "MFSequenceNatal");
            // The button named Solar binds to MFSequenceCurrentChart.
            rbtMFSequenceSolar.DataBindings.Add("Checked", bsCfg, "MFSequenceCurrentChart");
            // The button named SolarAsc binds to MFRefChart.
            rbtMFRefSolarAsc.DataBindings.Add("Checked", bsCfg, "MFRefChart");
            // The button named ProfAsc binds to MFRefProfect.
            rbtMFRefProfAsc.DataBindings.Add("Checked", bsCfg, "MFRefProfect");

            // Aphesis settings
            rbtAphesisIdealYear.DataBindings.Add("Checked", bsCfg, "AphesisIdealYear");
            // Aphesis has two year-mode radio buttons, each on its own property.
            rbtAphesisCustomYear.DataBindings.Add("Checked", bsCfg, "AphesisCustomYear");
            // The custom Aphesis year is written on property change.
            nudAphesisYear.DataBindings.Add(
                "Value",
                bsCfg,
                "AphesisYear",
                false,
                DataSourceUpdateMode.OnPropertyChanged);
            // The loosing-of-the-bond style combo offers every PPAphesisLB value.
            cmbAphesisLB.DataSource = EnumList<PPAphesisLB>.GetEnumItemList();
            cmbAphesisLB.DisplayMember = "Description";
            cmbAphesisLB.ValueMember = "EnumValue";
            // The chosen value is written to AphesisLB on property change.
            cmbAphesisLB.DataBindings.Add(
                "SelectedValue",
                bsCfg,
                "AphesisLB",
                false,
                DataSourceUpdateMode.OnPropertyChanged);

            // Decennia settings
            rbtDecenniaIdealYear.DataBindings.Add("Checked", bsCfg, "DecenniaIdealYear");
            // Decennia mirrors Aphesis with ideal and custom year radio buttons.
            rbtDecenniaCustomYear.DataBindings.Add("Checked", bsCfg, "DecenniaCustomYear");
            // The custom Decennia year is written on property change.
            nudDecenniaYear.DataBindings.Add(
                "Value",
                bsCfg,
                "DecenniaYear",
                false,
                DataSourceUpdateMode.OnPropertyChanged);

            // Apply language to LBI combobox of configuration
            RenewConfigVisualElements(false);
        }
        #endregion
    }
}
