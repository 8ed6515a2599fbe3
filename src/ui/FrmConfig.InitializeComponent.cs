using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Garvevia.ui
{
	public partial class FrmConfig
	{
		/// <summary>
		/// Creates the controls of the tabs. Texts, places and sizes come from FrmConfig.resx; the
		/// values are bound in the constructor, except the two true-point marks bound here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmConfig));
			this.tabControlTabs = new TabControl();
			this.tabGlobal = new TabPage();
			this.grpCoorSys = new GroupBox();
			this.cmbSysCoor = new ComboBox();
			this.grpZodiac = new GroupBox();
			this.cmbZodiac = new ComboBox();
			this.btnZodiacEdit = new Button();
			this.lblAyanamsaFmt = new Label();
			this.cmbAyanamsaFmt = new ComboBox();
			this.grpHouseSystem = new GroupBox();
			this.lblDefault = new Label();
			this.cmbHSdefault = new ComboBox();
			this.lblPolar = new Label();
			this.cmbHSpolar = new ComboBox();
			this.grbObjects = new GroupBox();
			this.lblLunarNode = new Label();
			this.cmbLunarNode = new ComboBox();
			this.lblBlackMoon = new Label();
			this.cmbBlackMoon = new ComboBox();
			this.lblLunarNodesName = new Label();
			this.cmbLunarNodeName = new ComboBox();
			this.btnCustomObjs = new Button();
			this.gbCalculations = new GroupBox();
			this.chkLightSpeedCorr = new CheckBox();
			this.chkParallax = new CheckBox();
			this.chkGeocenticLat = new CheckBox();
			this.chkTopocentricPositions = new CheckBox();
			this.chkPrecessionDir = new CheckBox();
			this.grpRiseSet = new GroupBox();
			this.chkRefraction = new CheckBox();
			this.lblAltitude = new Label();
			this.nudAltitude = new NumericUpDown();
			this.grbSiderealCharts = new GroupBox();
			this.chkTropicalSignHouse = new CheckBox();
			this.tabPreferences = new TabPage();
			this.grpWheel = new GroupBox();
			this.lblWheelType = new Label();
			this.cbWheel = new ComboBox();
			this.lblOrientation = new Label();
			this.cbOrientation = new ComboBox();
			this.udDegree = new NumericUpDown();
			this.chkClockwise = new CheckBox();
			this.lblCircleInCenter = new Label();
			this.cbCircleInCenter = new ComboBox();
			this.gbWheelPref = new GroupBox();
			this.lblExternalWheelChart = new Label();
			this.cbExternalChart = new ComboBox();
			this.grbHarmonic = new GroupBox();
			this.cbHarmonic = new ComboBox();
			this.udHarmonic = new NumericUpDown();
			this.chkHarmonicForCusps = new CheckBox();
			this.grbDrawAspects = new GroupBox();
			this.cbDrawAspMethod = new ComboBox();
			this.chkConditionalFilter = new CheckBox();
			this.grbAspectedPoints = new GroupBox();
			this.cbeAspectedPoints = new ComboBoxEdit();
			this.gbAspectTable = new GroupBox();
			this.lbVertical = new Label();
			this.cbeATRows = new ComboBoxEdit();
			this.lbHorizontal = new Label();
			this.cbeATColumns = new ComboBoxEdit();
			this.tabObjectSet = new TabPage();
			this.lblObjSetChart1 = new Label();
			this.cbeObjSetChart1 = new ComboBoxEdit();
			this.chkObjSet1AutoSelect = new CheckBox();
			this.lblObjSetChart2 = new Label();
			this.cbeObjSetChart2 = new ComboBoxEdit();
			this.chkObjSet2AutoSelect = new CheckBox();
			this.dgnObjSet = new DgvNavigator();
			this.dgvObjSetSelections = new DataGridView();
			this.colChartType = new DataGridViewComboBoxColumn();
			this.colObjSet = new DataGridViewComboBoxColumn();
			this.colButton = new DataGridViewButtonColumn();
			this.tabAspectSys = new TabPage();
			this.lblSingleChartSA = new Label();
			this.cbeSAsingleChart = new ComboBoxEdit();
			this.lblDoubleChartSA = new Label();
			this.cbeSAdoubleChart = new ComboBoxEdit();
			this.chkSAautoSelect = new CheckBox();
			this.dgnSA = new DgvNavigator();
			this.dgvSASelections = new DataGridView();
			this.colChart1SA = new DataGridViewComboBoxColumn();
			this.colChart2SA = new DataGridViewComboBoxColumn();
			this.colAspectSys = new DataGridViewComboBoxColumn();
			this.colEditSA = new DataGridViewButtonColumn();
			this.asfAspects = new AspectsFilter();
			this.tabRulers = new TabPage();
			this.grbRulers = new GroupBox();
			this.lblSigns = new Label();
			this.cbeSignRulers = new ComboBoxEdit();
			this.lblTerms = new Label();
			this.cbeTerms = new ComboBoxEdit();
			this.lblDecades = new Label();
			this.cbeFaces = new ComboBoxEdit();
			this.lblDegrees = new Label();
			this.cbeDegrees = new ComboBoxEdit();
			this.lblTriplicity = new Label();
			this.cbeTriplicities = new ComboBoxEdit();
			this.grbHouseSign = new GroupBox();
			this.chkHNUseSignRulers = new CheckBox();
			this.cbeHNaturalSign = new ComboBoxEdit();
			this.grbCoRulers = new GroupBox();
			this.lblSignOccupes = new Label();
			this.nudPercentOfSign = new NumericUpDown();
			this.lblPercentOfSign = new Label();
			this.lblHouseIncludes = new Label();
			this.nudPercentOfHouse = new NumericUpDown();
			this.lblPercentOfHouse = new Label();
			this.hegHouseObjs = new HElementsGroupBox();
			this.grbObjInHouse = new GroupBox();
			this.objInHouse = new ObjSetPnl();
			this.tabDefinitions = new TabPage();
			this.grbSunEvents = new GroupBox();
			this.lblSunBeams = new Label();
			this.dtbSunBeams = new DegreeTextBox();
			this.lblCombust = new Label();
			this.dtbCombust = new DegreeTextBox();
			this.lblCazimi = new Label();
			this.dtbCazimi = new DegreeTextBox();
			this.grbViaCombusta = new GroupBox();
			this.dtbVCstart = new DegreeTextBox();
			this.lblDiv = new Label();
			this.dtbVCend = new DegreeTextBox();
			this.grbDoryphory = new GroupBox();
			this.objDoryphory = new ObjSetPnl();
			this.tabTimeLords = new TabPage();
			this.grbFirdar = new GroupBox();
			this.rbtFirdarCalendarYear = new RadioButton();
			this.rbtFirdarTropicalYear = new RadioButton();
			this.rbtFirdarCustomYear = new RadioButton();
			this.nudFirdarYear = new NumericUpDown();
			this.grbMinorFirdar = new GroupBox();
			this.pnlPeriods = new Panel();
			this.rbtMFPeriodsVolgin = new RadioButton();
			this.rbtMFPeriodsMaternus = new RadioButton();
			this.lblMFDivider1 = new Label();
			this.pnlSequence = new Panel();
			this.rbtMFSequenceChaldean = new RadioButton();
			this.rbtMFSequenceNatal = new RadioButton();
			this.rbtMFSequenceSolar = new RadioButton();
			this.lblMFDivider2 = new Label();
			this.pnlMFRef = new Panel();
			this.rbtMFRefSolarAsc = new RadioButton();
			this.rbtMFRefProfAsc = new RadioButton();
			this.grbAphesis = new GroupBox();
			this.rbtAphesisIdealYear = new RadioButton();
			this.rbtAphesisCustomYear = new RadioButton();
			this.nudAphesisYear = new NumericUpDown();
			this.lblAphesisLB = new Label();
			this.cmbAphesisLB = new ComboBox();
			this.grbDecennia = new GroupBox();
			this.rbtDecenniaIdealYear = new RadioButton();
			this.rbtDecenniaCustomYear = new RadioButton();
			this.nudDecenniaYear = new NumericUpDown();
			this.tabInterprMod = new TabPage();
			this.lblSingleChartInt = new Label();
			this.cbeSingleChartInt = new ComboBoxEdit();
			this.lblDoubleChartInt = new Label();
			this.cbeDoubleChartInt = new ComboBoxEdit();
			this.lblDegreesInt = new Label();
			this.cbeDegreesInt = new ComboBoxEdit();
			this.lblAstroCalendarInt = new Label();
			this.cbeAstroCalendarInt = new ComboBoxEdit();
			this.lblObjSetAutoSelect = new Label();
			this.chkAutoSelectInt = new CheckBox();
			this.dgnInterpret = new DgvNavigator();
			this.dgvLbiSelections = new DataGridView();
			this.colChart1int = new DataGridViewComboBoxColumn();
			this.colChart2int = new DataGridViewComboBoxColumn();
			this.colIntModule = new DataGridViewComboBoxColumn();
			this.colButtonInt = new DataGridViewButtonColumn();
			this.tabAppearance = new TabPage();
			this.grbChartOpt = new GroupBox();
			this.cbeWheelPalette = new ComboBoxEdit();
			this.chkWheelColorMode = new CheckBox();
			this.chkWheelColorStars = new CheckBox();
			this.chkWheelColorObjMarkEqual = new CheckBox();
			this.chkWheelAxesHighlight = new CheckBox();
			this.chkDrawAspectSymbols = new CheckBox();
			this.chkHighlightExactAspects = new CheckBox();
			this.chkExactSymbols = new CheckBox();
			this.trbExactAspectWidth = new TrackBar();
			this.chkMarkTrueNode = new CheckBox();
			this.chkMarkTrueLilith = new CheckBox();
			this.grbChart = new GroupBox();
			this.chkYearRuler = new CheckBox();
			this.chkSolarDay = new CheckBox();
			this.chkLunarDay = new CheckBox();
			this.chkPlanetaryHour = new CheckBox();
			this.chkTattva = new CheckBox();
			this.lblOuter = new Label();
			this.lblInner = new Label();
			this.lblHLDisplay = new Label();
			this.chkDrawHouseLabelsExt = new CheckBox();
			this.chkDrawHouseLabelsInt = new CheckBox();
			this.lblHLArabianDigits = new Label();
			this.chkHousesDigChartExt = new CheckBox();
			this.chkHousesDigChartInt = new CheckBox();
			this.lblDegreeScale = new Label();
			this.chkDrawDegreeScaleExt = new CheckBox();
			this.chkDrawDegreeScaleInt = new CheckBox();
			this.lblDegreeScaleZod = new Label();
			this.chkDrawDegreeScaleZodExt = new CheckBox();
			this.chkDrawDegreeScaleZodInt = new CheckBox();
			this.lblAlternateViewOfScale = new Label();
			this.chkAlternateViewOfScaleExt = new CheckBox();
			this.chkAlternateViewOfScaleInt = new CheckBox();
			this.lblAscCap = new Label();
			this.chkAscCapExt = new CheckBox();
			this.chkAscCapInt = new CheckBox();
			this.chkAscCapFilled = new CheckBox();
			this.lblMCCap = new Label();
			this.chkMCCapExt = new CheckBox();
			this.chkMCCapInt = new CheckBox();
			this.chkMCCapFilled = new CheckBox();
			this.lblDscCap = new Label();
			this.chkDscCapExt = new CheckBox();
			this.chkDscCapInt = new CheckBox();
			this.lblICCap = new Label();
			this.chkICCapExt = new CheckBox();
			this.chkICCapInt = new CheckBox();
			this.lblZodDegreeScaleSingleChart = new Label();
			this.cmbZodDegreeScaleSingleChart = new ComboBox();
			this.chkHousesCrossZodiac = new CheckBox();
			this.chkZodiacInside = new CheckBox();
			this.chkHideOuterCircle = new CheckBox();
			this.chkDegreeForObjects = new CheckBox();
			this.chkMinForObjects = new CheckBox();
			this.chkDegreeForAxes = new CheckBox();
			this.chkMinForAxes = new CheckBox();
			this.chkDegreeForHouses = new CheckBox();
			this.chkMinForHouses = new CheckBox();
			this.grbCoordinatesWChart = new GroupBox();
			this.chkShowSeconds = new CheckBox();
			this.chkShowHouses = new CheckBox();
			this.chkShowHouse2 = new CheckBox();
			this.chkHousesDigCoor = new CheckBox();
			this.chkShowCoLat = new CheckBox();
			this.chkCoLatUseFilter = new CheckBox();
			this.cmbCoLatToShow = new ComboBox();
			this.tabSizes = new TabPage();
			this.tlpSizes = new TableLayoutPanel();
			this.lblPadding = new Label();
			this.lblExtChart = new Label();
			this.lblIntChart = new Label();
			this.lblMinus = new Label();
			this.lblStartExt = new Label();
			this.lblEndExt = new Label();
			this.lblStartInt = new Label();
			this.lblEndInt = new Label();
			this.lblZodiacPadding = new Label();
			this.nudZodiacOutOffset = new NumericUpDown();
			this.lblZodiacWidth = new Label();
			this.nudZodiacWidth = new NumericUpDown();
			this.lblPlanetAreaWidthExt = new Label();
			this.nudPlanetAreaWidthExt = new NumericUpDown();
			this.lblPlanetAreaWidthInt = new Label();
			this.nudPlanetAreaWidthInt = new NumericUpDown();
			this.lblCircleInCenterRadius = new Label();
			this.nudCircleInCenterRadius = new NumericUpDown();
			this.lblAxes = new Label();
			this.nudAxesOutExt = new NumericUpDown();
			this.nudAxesInnExt = new NumericUpDown();
			this.nudAxesOutInt = new NumericUpDown();
			this.nudAxesInnInt = new NumericUpDown();
			this.lblHouses = new Label();
			this.nudHousesOutExt = new NumericUpDown();
			this.nudHousesInnExt = new NumericUpDown();
			this.nudHousesOutInt = new NumericUpDown();
			this.nudHousesInnInt = new NumericUpDown();
			this.lblHouseLabelsOffset = new Label();
			this.nudHouseLabelsExt = new NumericUpDown();
			this.nudHouseLabelsInt = new NumericUpDown();
			this.lblHouseLabelsPadding = new Label();
			this.trbHouseLabelsCuspOffsetExt = new TrackBar();
			this.trbHouseLabelsCuspOffsetInt = new TrackBar();
			this.lblObjectHatchLengthExt = new Label();
			this.nudObjHatchLengthExt = new NumericUpDown();
			this.lblObjectHatchLengthInt = new Label();
			this.nudObjHatchLengthInt = new NumericUpDown();
			this.lblObjectHatchLengthExt2 = new Label();
			this.nudObjHatchLengthExt2 = new NumericUpDown();
			this.lblObjectHatchLengthInt2 = new Label();
			this.nudObjHatchLengthInt2 = new NumericUpDown();
			this.lblObjHatchInnerWidthExt = new Label();
			this.trbObjHatchInnerWidthExt = new TrackBar();
			this.lblObjHatchInnerWidthInt = new Label();
			this.trbObjHatchInnerWidthInt = new TrackBar();
			this.lblObjectsDelta = new Label();
			this.nudObjDeltaExt = new NumericUpDown();
			this.nudObjDeltaInt = new NumericUpDown();
			this.lblStarsDelta = new Label();
			this.nudStarsDeltaExt = new NumericUpDown();
			this.nudStarsDeltaInt = new NumericUpDown();
			this.lblGeneralFont = new Label();
			this.tbrObjects = new TrackBar();
			this.lblSignLabels = new Label();
			this.tbrSigns = new TrackBar();
			this.lblHouseLabels = new Label();
			this.tbrHouses = new TrackBar();
			this.lblStars = new Label();
			this.tbrStars = new TrackBar();
			this.lblAspectSymbols = new Label();
			this.tbrAspects = new TrackBar();
			this.lblFontSizeInformation = new Label();
			this.trbFontSizeInformation = new TrackBar();
			this.lblFonSizeCoordinates = new Label();
			this.trbFontSizeCoordinates = new TrackBar();
			this.toolStripSizes = new ToolStrip();
			this.tsbVisual = new ToolStripButton();
			this.tsbResetSizes = new ToolStripButton();
			this.tsbStretchHouses = new ToolStripButton();
			this.tabSpeed = new TabPage();
			this.dgvSpeed = new DataGridView();
			this.objName = new DataGridViewComboBoxColumn();
			this.fast = new DataGridViewTextBoxColumn();
			this.slow = new DataGridViewTextBoxColumn();
			this.stat = new DataGridViewTextBoxColumn();
			this.mean = new DataGridViewTextBoxColumn();
			this.max = new DataGridViewTextBoxColumn();
			this.maxRetro = new DataGridViewTextBoxColumn();
			this.toolStripSpeed = new ToolStrip();
			this.tslTitle = new ToolStripLabel();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.tsbDefault = new ToolStripButton();
			this.dgvNavigatorSpeed = new DgvNavigator();
			this.panel1 = new Panel();
			this.btnLoad = new Button();
			this.btnSave = new Button();
			this.btnOK = new Button();
			this.btnApply = new Button();
			this.bsCfg = new BindingSource(this.components);
			this.toolTip1 = new ToolTip(this.components);
			this.saveConfigDialog = new SaveFileDialog();
			this.openConfigDialog = new OpenFileDialog();
			this.cmsSizes = new ContextMenuStrip(this.components);
			this.alignToThePlanetAreaToolStripMenuItem = new ToolStripMenuItem();
			this.stretchToThePlanetAreaToolStripMenuItem = new ToolStripMenuItem();
			this.bsPlanetSpeedDef = new BindingSource(this.components);
			this.cmsSpeed = new ContextMenuStrip(this.components);
			this.copyToolStripMenuItem = new ToolStripMenuItem();
			this.pasteToolStripMenuItem = new ToolStripMenuItem();
			this.tabControlTabs.SuspendLayout();
			this.tabGlobal.SuspendLayout();
			this.grpCoorSys.SuspendLayout();
			this.grpZodiac.SuspendLayout();
			this.grpHouseSystem.SuspendLayout();
			this.grbObjects.SuspendLayout();
			this.gbCalculations.SuspendLayout();
			this.grpRiseSet.SuspendLayout();
			((ISupportInitialize)(this.nudAltitude)).BeginInit();
			this.grbSiderealCharts.SuspendLayout();
			this.tabPreferences.SuspendLayout();
			this.grpWheel.SuspendLayout();
			((ISupportInitialize)(this.udDegree)).BeginInit();
			this.gbWheelPref.SuspendLayout();
			this.grbHarmonic.SuspendLayout();
			((ISupportInitialize)(this.udHarmonic)).BeginInit();
			this.grbDrawAspects.SuspendLayout();
			this.grbAspectedPoints.SuspendLayout();
			this.gbAspectTable.SuspendLayout();
			this.tabObjectSet.SuspendLayout();
			this.dgnObjSet.SuspendLayout();
			((ISupportInitialize)(this.dgvObjSetSelections)).BeginInit();
			this.tabAspectSys.SuspendLayout();
			this.dgnSA.SuspendLayout();
			((ISupportInitialize)(this.dgvSASelections)).BeginInit();
			this.tabRulers.SuspendLayout();
			this.grbRulers.SuspendLayout();
			this.grbHouseSign.SuspendLayout();
			this.grbCoRulers.SuspendLayout();
			((ISupportInitialize)(this.nudPercentOfSign)).BeginInit();
			((ISupportInitialize)(this.nudPercentOfHouse)).BeginInit();
			this.hegHouseObjs.SuspendLayout();
			this.grbObjInHouse.SuspendLayout();
			this.tabDefinitions.SuspendLayout();
			this.grbSunEvents.SuspendLayout();
			this.grbViaCombusta.SuspendLayout();
			this.grbDoryphory.SuspendLayout();
			this.tabTimeLords.SuspendLayout();
			this.grbFirdar.SuspendLayout();
			((ISupportInitialize)(this.nudFirdarYear)).BeginInit();
			this.grbMinorFirdar.SuspendLayout();
			this.pnlPeriods.SuspendLayout();
			this.pnlSequence.SuspendLayout();
			this.pnlMFRef.SuspendLayout();
			this.grbAphesis.SuspendLayout();
			((ISupportInitialize)(this.nudAphesisYear)).BeginInit();
			this.grbDecennia.SuspendLayout();
			((ISupportInitialize)(this.nudDecenniaYear)).BeginInit();
			this.tabInterprMod.SuspendLayout();
			this.dgnInterpret.SuspendLayout();
			((ISupportInitialize)(this.dgvLbiSelections)).BeginInit();
			this.tabAppearance.SuspendLayout();
			this.grbChartOpt.SuspendLayout();
			((ISupportInitialize)(this.trbExactAspectWidth)).BeginInit();
			this.grbChart.SuspendLayout();
			this.grbCoordinatesWChart.SuspendLayout();
			this.tabSizes.SuspendLayout();
			this.tlpSizes.SuspendLayout();
			((ISupportInitialize)(this.nudZodiacOutOffset)).BeginInit();
			((ISupportInitialize)(this.nudZodiacWidth)).BeginInit();
			((ISupportInitialize)(this.nudPlanetAreaWidthExt)).BeginInit();
			((ISupportInitialize)(this.nudPlanetAreaWidthInt)).BeginInit();
			((ISupportInitialize)(this.nudCircleInCenterRadius)).BeginInit();
			((ISupportInitialize)(this.nudAxesOutExt)).BeginInit();
			((ISupportInitialize)(this.nudAxesInnExt)).BeginInit();
			((ISupportInitialize)(this.nudAxesOutInt)).BeginInit();
			((ISupportInitialize)(this.nudAxesInnInt)).BeginInit();
			((ISupportInitialize)(this.nudHousesOutExt)).BeginInit();
			((ISupportInitialize)(this.nudHousesInnExt)).BeginInit();
			((ISupportInitialize)(this.nudHousesOutInt)).BeginInit();
			((ISupportInitialize)(this.nudHousesInnInt)).BeginInit();
			((ISupportInitialize)(this.nudHouseLabelsExt)).BeginInit();
			((ISupportInitialize)(this.nudHouseLabelsInt)).BeginInit();
			((ISupportInitialize)(this.trbHouseLabelsCuspOffsetExt)).BeginInit();
			((ISupportInitialize)(this.trbHouseLabelsCuspOffsetInt)).BeginInit();
			((ISupportInitialize)(this.nudObjHatchLengthExt)).BeginInit();
			((ISupportInitialize)(this.nudObjHatchLengthInt)).BeginInit();
			((ISupportInitialize)(this.nudObjHatchLengthExt2)).BeginInit();
			((ISupportInitialize)(this.nudObjHatchLengthInt2)).BeginInit();
			((ISupportInitialize)(this.trbObjHatchInnerWidthExt)).BeginInit();
			((ISupportInitialize)(this.trbObjHatchInnerWidthInt)).BeginInit();
			((ISupportInitialize)(this.nudObjDeltaExt)).BeginInit();
			((ISupportInitialize)(this.nudObjDeltaInt)).BeginInit();
			((ISupportInitialize)(this.nudStarsDeltaExt)).BeginInit();
			((ISupportInitialize)(this.nudStarsDeltaInt)).BeginInit();
			((ISupportInitialize)(this.tbrObjects)).BeginInit();
			((ISupportInitialize)(this.tbrSigns)).BeginInit();
			((ISupportInitialize)(this.tbrHouses)).BeginInit();
			((ISupportInitialize)(this.tbrStars)).BeginInit();
			((ISupportInitialize)(this.tbrAspects)).BeginInit();
			((ISupportInitialize)(this.trbFontSizeInformation)).BeginInit();
			((ISupportInitialize)(this.trbFontSizeCoordinates)).BeginInit();
			this.toolStripSizes.SuspendLayout();
			this.tabSpeed.SuspendLayout();
			((ISupportInitialize)(this.dgvSpeed)).BeginInit();
			this.toolStripSpeed.SuspendLayout();
			this.dgvNavigatorSpeed.SuspendLayout();
			this.panel1.SuspendLayout();
			((ISupportInitialize)(this.bsCfg)).BeginInit();
			this.cmsSizes.SuspendLayout();
			((ISupportInitialize)(this.bsPlanetSpeedDef)).BeginInit();
			this.cmsSpeed.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControlTabs
			// 
			this.tabControlTabs.Controls.Add(this.tabGlobal);
			this.tabControlTabs.Controls.Add(this.tabPreferences);
			this.tabControlTabs.Controls.Add(this.tabObjectSet);
			this.tabControlTabs.Controls.Add(this.tabAspectSys);
			this.tabControlTabs.Controls.Add(this.tabRulers);
			this.tabControlTabs.Controls.Add(this.tabDefinitions);
			this.tabControlTabs.Controls.Add(this.tabTimeLords);
			this.tabControlTabs.Controls.Add(this.tabInterprMod);
			this.tabControlTabs.Controls.Add(this.tabAppearance);
			this.tabControlTabs.Controls.Add(this.tabSizes);
			this.tabControlTabs.Controls.Add(this.tabSpeed);
			resources.ApplyResources(this.tabControlTabs, "tabControlTabs");
			this.tabControlTabs.Multiline = true;
			this.tabControlTabs.SelectedIndex = 0;
			this.tabControlTabs.Name = "tabControlTabs";
			// 
			// tabGlobal
			// 
			this.tabGlobal.Controls.Add(this.grpCoorSys);
			this.tabGlobal.Controls.Add(this.grpZodiac);
			this.tabGlobal.Controls.Add(this.grpHouseSystem);
			this.tabGlobal.Controls.Add(this.grbObjects);
			this.tabGlobal.Controls.Add(this.gbCalculations);
			this.tabGlobal.Controls.Add(this.grpRiseSet);
			this.tabGlobal.Controls.Add(this.grbSiderealCharts);
			resources.ApplyResources(this.tabGlobal, "tabGlobal");
			this.tabGlobal.UseVisualStyleBackColor = true;
			this.tabGlobal.Name = "tabGlobal";
			// 
			// grpCoorSys
			// 
			this.grpCoorSys.Controls.Add(this.cmbSysCoor);
			resources.ApplyResources(this.grpCoorSys, "grpCoorSys");
			this.grpCoorSys.TabStop = false;
			this.grpCoorSys.Name = "grpCoorSys";
			// 
			// cmbSysCoor
			// 
			resources.ApplyResources(this.cmbSysCoor, "cmbSysCoor");
			this.cmbSysCoor.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbSysCoor.FormattingEnabled = true;
			this.cmbSysCoor.Name = "cmbSysCoor";
			// 
			// grpZodiac
			// 
			this.grpZodiac.Controls.Add(this.cmbZodiac);
			this.grpZodiac.Controls.Add(this.btnZodiacEdit);
			this.grpZodiac.Controls.Add(this.lblAyanamsaFmt);
			this.grpZodiac.Controls.Add(this.cmbAyanamsaFmt);
			resources.ApplyResources(this.grpZodiac, "grpZodiac");
			this.grpZodiac.TabStop = false;
			this.grpZodiac.Name = "grpZodiac";
			// 
			// cmbZodiac
			// 
			resources.ApplyResources(this.cmbZodiac, "cmbZodiac");
			this.cmbZodiac.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbZodiac.FormattingEnabled = true;
			this.cmbZodiac.Name = "cmbZodiac";
			this.cmbZodiac.DropDownClosed += new EventHandler(this.cmbZodiac_DropDownClosed);
			this.cmbZodiac.MouseHover += new EventHandler(this.cmbZodiac_MouseHover);
			// 
			// btnZodiacEdit
			// 
			resources.ApplyResources(this.btnZodiacEdit, "btnZodiacEdit");
			this.btnZodiacEdit.UseVisualStyleBackColor = true;
			this.btnZodiacEdit.Name = "btnZodiacEdit";
			this.btnZodiacEdit.Click += new EventHandler(this.btnZodiacEdit_Click);
			// 
			// lblAyanamsaFmt
			// 
			resources.ApplyResources(this.lblAyanamsaFmt, "lblAyanamsaFmt");
			this.lblAyanamsaFmt.Name = "lblAyanamsaFmt";
			// 
			// cmbAyanamsaFmt
			// 
			resources.ApplyResources(this.cmbAyanamsaFmt, "cmbAyanamsaFmt");
			this.cmbAyanamsaFmt.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbAyanamsaFmt.FormattingEnabled = true;
			this.cmbAyanamsaFmt.Name = "cmbAyanamsaFmt";
			// 
			// grpHouseSystem
			// 
			this.grpHouseSystem.Controls.Add(this.lblDefault);
			this.grpHouseSystem.Controls.Add(this.cmbHSdefault);
			this.grpHouseSystem.Controls.Add(this.lblPolar);
			this.grpHouseSystem.Controls.Add(this.cmbHSpolar);
			resources.ApplyResources(this.grpHouseSystem, "grpHouseSystem");
			this.grpHouseSystem.TabStop = false;
			this.grpHouseSystem.Name = "grpHouseSystem";
			// 
			// lblDefault
			// 
			resources.ApplyResources(this.lblDefault, "lblDefault");
			this.lblDefault.Name = "lblDefault";
			// 
			// cmbHSdefault
			// 
			resources.ApplyResources(this.cmbHSdefault, "cmbHSdefault");
			this.cmbHSdefault.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbHSdefault.FormattingEnabled = true;
			this.cmbHSdefault.Name = "cmbHSdefault";
			// 
			// lblPolar
			// 
			resources.ApplyResources(this.lblPolar, "lblPolar");
			this.lblPolar.Name = "lblPolar";
			// 
			// cmbHSpolar
			// 
			resources.ApplyResources(this.cmbHSpolar, "cmbHSpolar");
			this.cmbHSpolar.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbHSpolar.FormattingEnabled = true;
			this.cmbHSpolar.Name = "cmbHSpolar";
			// 
			// grbObjects
			// 
			this.grbObjects.Controls.Add(this.lblLunarNode);
			this.grbObjects.Controls.Add(this.cmbLunarNode);
			this.grbObjects.Controls.Add(this.lblBlackMoon);
			this.grbObjects.Controls.Add(this.cmbBlackMoon);
			this.grbObjects.Controls.Add(this.lblLunarNodesName);
			this.grbObjects.Controls.Add(this.cmbLunarNodeName);
			this.grbObjects.Controls.Add(this.btnCustomObjs);
			resources.ApplyResources(this.grbObjects, "grbObjects");
			this.grbObjects.TabStop = false;
			this.grbObjects.Name = "grbObjects";
			// 
			// lblLunarNode
			// 
			resources.ApplyResources(this.lblLunarNode, "lblLunarNode");
			this.lblLunarNode.Name = "lblLunarNode";
			// 
			// cmbLunarNode
			// 
			resources.ApplyResources(this.cmbLunarNode, "cmbLunarNode");
			this.cmbLunarNode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbLunarNode.FormattingEnabled = true;
			this.cmbLunarNode.Name = "cmbLunarNode";
			// 
			// lblBlackMoon
			// 
			resources.ApplyResources(this.lblBlackMoon, "lblBlackMoon");
			this.lblBlackMoon.Name = "lblBlackMoon";
			// 
			// cmbBlackMoon
			// 
			resources.ApplyResources(this.cmbBlackMoon, "cmbBlackMoon");
			this.cmbBlackMoon.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbBlackMoon.FormattingEnabled = true;
			this.cmbBlackMoon.Name = "cmbBlackMoon";
			// 
			// lblLunarNodesName
			// 
			resources.ApplyResources(this.lblLunarNodesName, "lblLunarNodesName");
			this.lblLunarNodesName.Name = "lblLunarNodesName";
			// 
			// cmbLunarNodeName
			// 
			resources.ApplyResources(this.cmbLunarNodeName, "cmbLunarNodeName");
			this.cmbLunarNodeName.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbLunarNodeName.FormattingEnabled = true;
			this.cmbLunarNodeName.Name = "cmbLunarNodeName";
			// 
			// btnCustomObjs
			// 
			resources.ApplyResources(this.btnCustomObjs, "btnCustomObjs");
			this.btnCustomObjs.UseVisualStyleBackColor = true;
			this.btnCustomObjs.Name = "btnCustomObjs";
			this.btnCustomObjs.Click += new EventHandler(this.btnCustomObjs_Click);
			// 
			// gbCalculations
			// 
			this.gbCalculations.Controls.Add(this.chkLightSpeedCorr);
			this.gbCalculations.Controls.Add(this.chkParallax);
			this.gbCalculations.Controls.Add(this.chkGeocenticLat);
			this.gbCalculations.Controls.Add(this.chkTopocentricPositions);
			this.gbCalculations.Controls.Add(this.chkPrecessionDir);
			resources.ApplyResources(this.gbCalculations, "gbCalculations");
			this.gbCalculations.TabStop = false;
			this.gbCalculations.Name = "gbCalculations";
			// 
			// chkLightSpeedCorr
			// 
			resources.ApplyResources(this.chkLightSpeedCorr, "chkLightSpeedCorr");
			this.chkLightSpeedCorr.UseVisualStyleBackColor = true;
			this.chkLightSpeedCorr.Name = "chkLightSpeedCorr";
			// 
			// chkParallax
			// 
			resources.ApplyResources(this.chkParallax, "chkParallax");
			this.chkParallax.UseVisualStyleBackColor = true;
			this.chkParallax.Name = "chkParallax";
			// 
			// chkGeocenticLat
			// 
			resources.ApplyResources(this.chkGeocenticLat, "chkGeocenticLat");
			this.chkGeocenticLat.UseVisualStyleBackColor = true;
			this.chkGeocenticLat.Name = "chkGeocenticLat";
			// 
			// chkTopocentricPositions
			// 
			resources.ApplyResources(this.chkTopocentricPositions, "chkTopocentricPositions");
			this.chkTopocentricPositions.UseVisualStyleBackColor = true;
			this.chkTopocentricPositions.Name = "chkTopocentricPositions";
			// 
			// chkPrecessionDir
			// 
			resources.ApplyResources(this.chkPrecessionDir, "chkPrecessionDir");
			this.chkPrecessionDir.UseVisualStyleBackColor = true;
			this.chkPrecessionDir.Name = "chkPrecessionDir";
			// 
			// grpRiseSet
			// 
			this.grpRiseSet.Controls.Add(this.chkRefraction);
			this.grpRiseSet.Controls.Add(this.lblAltitude);
			this.grpRiseSet.Controls.Add(this.nudAltitude);
			resources.ApplyResources(this.grpRiseSet, "grpRiseSet");
			this.grpRiseSet.TabStop = false;
			this.grpRiseSet.Name = "grpRiseSet";
			// 
			// chkRefraction
			// 
			resources.ApplyResources(this.chkRefraction, "chkRefraction");
			this.chkRefraction.UseVisualStyleBackColor = true;
			this.chkRefraction.Name = "chkRefraction";
			// 
			// lblAltitude
			// 
			resources.ApplyResources(this.lblAltitude, "lblAltitude");
			this.lblAltitude.Name = "lblAltitude";
			// 
			// nudAltitude
			// 
			resources.ApplyResources(this.nudAltitude, "nudAltitude");
			this.nudAltitude.Maximum = new decimal(new int[] { 9000, 0, 0, 0});
			this.nudAltitude.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648});
			this.nudAltitude.Name = "nudAltitude";
			// 
			// grbSiderealCharts
			// 
			this.grbSiderealCharts.Controls.Add(this.chkTropicalSignHouse);
			resources.ApplyResources(this.grbSiderealCharts, "grbSiderealCharts");
			this.grbSiderealCharts.TabStop = false;
			this.grbSiderealCharts.Name = "grbSiderealCharts";
			// 
			// chkTropicalSignHouse
			// 
			resources.ApplyResources(this.chkTropicalSignHouse, "chkTropicalSignHouse");
			this.chkTropicalSignHouse.UseVisualStyleBackColor = true;
			this.chkTropicalSignHouse.Name = "chkTropicalSignHouse";
			// 
			// tabPreferences
			// 
			this.tabPreferences.Controls.Add(this.grpWheel);
			this.tabPreferences.Controls.Add(this.gbWheelPref);
			this.tabPreferences.Controls.Add(this.grbHarmonic);
			this.tabPreferences.Controls.Add(this.grbDrawAspects);
			this.tabPreferences.Controls.Add(this.grbAspectedPoints);
			this.tabPreferences.Controls.Add(this.gbAspectTable);
			resources.ApplyResources(this.tabPreferences, "tabPreferences");
			this.tabPreferences.UseVisualStyleBackColor = true;
			this.tabPreferences.Name = "tabPreferences";
			// 
			// grpWheel
			// 
			this.grpWheel.Controls.Add(this.lblWheelType);
			this.grpWheel.Controls.Add(this.cbWheel);
			this.grpWheel.Controls.Add(this.lblOrientation);
			this.grpWheel.Controls.Add(this.cbOrientation);
			this.grpWheel.Controls.Add(this.udDegree);
			this.grpWheel.Controls.Add(this.chkClockwise);
			this.grpWheel.Controls.Add(this.lblCircleInCenter);
			this.grpWheel.Controls.Add(this.cbCircleInCenter);
			resources.ApplyResources(this.grpWheel, "grpWheel");
			this.grpWheel.TabStop = false;
			this.grpWheel.Name = "grpWheel";
			// 
			// lblWheelType
			// 
			resources.ApplyResources(this.lblWheelType, "lblWheelType");
			this.lblWheelType.Name = "lblWheelType";
			// 
			// cbWheel
			// 
			resources.ApplyResources(this.cbWheel, "cbWheel");
			this.cbWheel.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbWheel.FormattingEnabled = true;
			this.cbWheel.Name = "cbWheel";
			// 
			// lblOrientation
			// 
			resources.ApplyResources(this.lblOrientation, "lblOrientation");
			this.lblOrientation.Name = "lblOrientation";
			// 
			// cbOrientation
			// 
			resources.ApplyResources(this.cbOrientation, "cbOrientation");
			this.cbOrientation.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbOrientation.FormattingEnabled = true;
			this.cbOrientation.Name = "cbOrientation";
			this.cbOrientation.SelectedIndexChanged += new EventHandler(this.cbOrientation_SelectedIndexChanged);
			// 
			// udDegree
			// 
			resources.ApplyResources(this.udDegree, "udDegree");
			this.udDegree.Maximum = new decimal(new int[] { 360, 0, 0, 0});
			this.udDegree.Minimum = new decimal(new int[] { 360, 0, 0, -2147483648});
			this.udDegree.Name = "udDegree";
			// 
			// chkClockwise
			// 
			resources.ApplyResources(this.chkClockwise, "chkClockwise");
			this.chkClockwise.UseVisualStyleBackColor = true;
			this.chkClockwise.Name = "chkClockwise";
			// 
			// lblCircleInCenter
			// 
			resources.ApplyResources(this.lblCircleInCenter, "lblCircleInCenter");
			this.lblCircleInCenter.Name = "lblCircleInCenter";
			// 
			// cbCircleInCenter
			// 
			resources.ApplyResources(this.cbCircleInCenter, "cbCircleInCenter");
			this.cbCircleInCenter.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbCircleInCenter.FormattingEnabled = true;
			this.cbCircleInCenter.Name = "cbCircleInCenter";
			// 
			// gbWheelPref
			// 
			this.gbWheelPref.Controls.Add(this.lblExternalWheelChart);
			this.gbWheelPref.Controls.Add(this.cbExternalChart);
			resources.ApplyResources(this.gbWheelPref, "gbWheelPref");
			this.gbWheelPref.TabStop = false;
			this.gbWheelPref.Name = "gbWheelPref";
			// 
			// lblExternalWheelChart
			// 
			resources.ApplyResources(this.lblExternalWheelChart, "lblExternalWheelChart");
			this.lblExternalWheelChart.Name = "lblExternalWheelChart";
			// 
			// cbExternalChart
			// 
			resources.ApplyResources(this.cbExternalChart, "cbExternalChart");
			this.cbExternalChart.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbExternalChart.FormattingEnabled = true;
			this.cbExternalChart.Name = "cbExternalChart";
			// 
			// grbHarmonic
			// 
			this.grbHarmonic.Controls.Add(this.cbHarmonic);
			this.grbHarmonic.Controls.Add(this.udHarmonic);
			this.grbHarmonic.Controls.Add(this.chkHarmonicForCusps);
			resources.ApplyResources(this.grbHarmonic, "grbHarmonic");
			this.grbHarmonic.TabStop = false;
			this.grbHarmonic.Name = "grbHarmonic";
			// 
			// cbHarmonic
			// 
			resources.ApplyResources(this.cbHarmonic, "cbHarmonic");
			this.cbHarmonic.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbHarmonic.FormattingEnabled = true;
			this.cbHarmonic.Items.AddRange(new object[] {
				resources.GetString("cbHarmonic.Items"),
				resources.GetString("cbHarmonic.Items1"),
				resources.GetString("cbHarmonic.Items2"),
				resources.GetString("cbHarmonic.Items3"),
				resources.GetString("cbHarmonic.Items4"),
				resources.GetString("cbHarmonic.Items5"),
				resources.GetString("cbHarmonic.Items6"),
				resources.GetString("cbHarmonic.Items7"),
				resources.GetString("cbHarmonic.Items8"),
				resources.GetString("cbHarmonic.Items9"),
				resources.GetString("cbHarmonic.Items10"),
				resources.GetString("cbHarmonic.Items11"),
				resources.GetString("cbHarmonic.Items12"),
				resources.GetString("cbHarmonic.Items13")});
			this.cbHarmonic.Name = "cbHarmonic";
			this.cbHarmonic.DropDownClosed += new EventHandler(this.cbHarmonic_DropDownClosed);
			// 
			// udHarmonic
			// 
			resources.ApplyResources(this.udHarmonic, "udHarmonic");
			this.udHarmonic.DecimalPlaces = 2;
			this.udHarmonic.Maximum = new decimal(new int[] { 360, 0, 0, 0});
			this.udHarmonic.Name = "udHarmonic";
			this.udHarmonic.ValueChanged += new EventHandler(this.udHarmonic_ValueChanged);
			// 
			// chkHarmonicForCusps
			// 
			resources.ApplyResources(this.chkHarmonicForCusps, "chkHarmonicForCusps");
			this.chkHarmonicForCusps.UseVisualStyleBackColor = true;
			this.chkHarmonicForCusps.Name = "chkHarmonicForCusps";
			// 
			// grbDrawAspects
			// 
			this.grbDrawAspects.Controls.Add(this.cbDrawAspMethod);
			this.grbDrawAspects.Controls.Add(this.chkConditionalFilter);
			resources.ApplyResources(this.grbDrawAspects, "grbDrawAspects");
			this.grbDrawAspects.TabStop = false;
			this.grbDrawAspects.Name = "grbDrawAspects";
			// 
			// cbDrawAspMethod
			// 
			resources.ApplyResources(this.cbDrawAspMethod, "cbDrawAspMethod");
			this.cbDrawAspMethod.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbDrawAspMethod.FormattingEnabled = true;
			this.cbDrawAspMethod.Name = "cbDrawAspMethod";
			// 
			// chkConditionalFilter
			// 
			resources.ApplyResources(this.chkConditionalFilter, "chkConditionalFilter");
			this.chkConditionalFilter.UseVisualStyleBackColor = true;
			this.chkConditionalFilter.Name = "chkConditionalFilter";
			// 
			// grbAspectedPoints
			// 
			this.grbAspectedPoints.Controls.Add(this.cbeAspectedPoints);
			resources.ApplyResources(this.grbAspectedPoints, "grbAspectedPoints");
			this.grbAspectedPoints.TabStop = false;
			this.grbAspectedPoints.Name = "grbAspectedPoints";
			// 
			// cbeAspectedPoints
			// 
			resources.ApplyResources(this.cbeAspectedPoints, "cbeAspectedPoints");
			this.cbeAspectedPoints.EditDialog = null;
			this.cbeAspectedPoints.FileList = null;
			this.cbeAspectedPoints.ObjName = "";
			this.cbeAspectedPoints.Name = "cbeAspectedPoints";
			// 
			// gbAspectTable
			// 
			this.gbAspectTable.Controls.Add(this.lbVertical);
			this.gbAspectTable.Controls.Add(this.cbeATRows);
			this.gbAspectTable.Controls.Add(this.lbHorizontal);
			this.gbAspectTable.Controls.Add(this.cbeATColumns);
			resources.ApplyResources(this.gbAspectTable, "gbAspectTable");
			this.gbAspectTable.TabStop = false;
			this.gbAspectTable.Name = "gbAspectTable";
			// 
			// lbVertical
			// 
			resources.ApplyResources(this.lbVertical, "lbVertical");
			this.lbVertical.Name = "lbVertical";
			// 
			// cbeATRows
			// 
			resources.ApplyResources(this.cbeATRows, "cbeATRows");
			this.cbeATRows.EditDialog = null;
			this.cbeATRows.FileList = null;
			this.cbeATRows.ObjName = "";
			this.cbeATRows.Name = "cbeATRows";
			// 
			// lbHorizontal
			// 
			resources.ApplyResources(this.lbHorizontal, "lbHorizontal");
			this.lbHorizontal.Name = "lbHorizontal";
			// 
			// cbeATColumns
			// 
			resources.ApplyResources(this.cbeATColumns, "cbeATColumns");
			this.cbeATColumns.EditDialog = null;
			this.cbeATColumns.FileList = null;
			this.cbeATColumns.ObjName = "";
			this.cbeATColumns.Name = "cbeATColumns";
			// 
			// tabObjectSet
			// 
			this.tabObjectSet.Controls.Add(this.lblObjSetChart1);
			this.tabObjectSet.Controls.Add(this.cbeObjSetChart1);
			this.tabObjectSet.Controls.Add(this.chkObjSet1AutoSelect);
			this.tabObjectSet.Controls.Add(this.lblObjSetChart2);
			this.tabObjectSet.Controls.Add(this.cbeObjSetChart2);
			this.tabObjectSet.Controls.Add(this.chkObjSet2AutoSelect);
			this.tabObjectSet.Controls.Add(this.dgnObjSet);
			this.tabObjectSet.Controls.Add(this.dgvObjSetSelections);
			resources.ApplyResources(this.tabObjectSet, "tabObjectSet");
			this.tabObjectSet.UseVisualStyleBackColor = true;
			this.tabObjectSet.Name = "tabObjectSet";
			// 
			// lblObjSetChart1
			// 
			resources.ApplyResources(this.lblObjSetChart1, "lblObjSetChart1");
			this.lblObjSetChart1.Name = "lblObjSetChart1";
			// 
			// cbeObjSetChart1
			// 
			resources.ApplyResources(this.cbeObjSetChart1, "cbeObjSetChart1");
			this.cbeObjSetChart1.EditDialog = null;
			this.cbeObjSetChart1.FileList = null;
			this.cbeObjSetChart1.ObjName = "";
			this.cbeObjSetChart1.Name = "cbeObjSetChart1";
			// 
			// chkObjSet1AutoSelect
			// 
			resources.ApplyResources(this.chkObjSet1AutoSelect, "chkObjSet1AutoSelect");
			this.chkObjSet1AutoSelect.UseVisualStyleBackColor = true;
			this.chkObjSet1AutoSelect.Name = "chkObjSet1AutoSelect";
			// 
			// lblObjSetChart2
			// 
			resources.ApplyResources(this.lblObjSetChart2, "lblObjSetChart2");
			this.lblObjSetChart2.Name = "lblObjSetChart2";
			// 
			// cbeObjSetChart2
			// 
			resources.ApplyResources(this.cbeObjSetChart2, "cbeObjSetChart2");
			this.cbeObjSetChart2.EditDialog = null;
			this.cbeObjSetChart2.FileList = null;
			this.cbeObjSetChart2.ObjName = "";
			this.cbeObjSetChart2.Name = "cbeObjSetChart2";
			// 
			// chkObjSet2AutoSelect
			// 
			resources.ApplyResources(this.chkObjSet2AutoSelect, "chkObjSet2AutoSelect");
			this.chkObjSet2AutoSelect.UseVisualStyleBackColor = true;
			this.chkObjSet2AutoSelect.Name = "chkObjSet2AutoSelect";
			// 
			// dgnObjSet
			// 
			resources.ApplyResources(this.dgnObjSet, "dgnObjSet");
			this.dgnObjSet.DataGridViewLinked = this.dgvObjSetSelections;
			this.dgnObjSet.EditBtnVisible = false;
			this.dgnObjSet.EditSectionVisible = true;
			this.dgnObjSet.GripStyle = ToolStripGripStyle.Hidden;
			this.dgnObjSet.Name = "dgnObjSet";
			// 
			// dgvObjSetSelections
			// 
			this.dgvObjSetSelections.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvObjSetSelections.Columns.AddRange(new DataGridViewColumn[] {
				this.colChartType,
				this.colObjSet,
				this.colButton});
			resources.ApplyResources(this.dgvObjSetSelections, "dgvObjSetSelections");
			this.dgvObjSetSelections.AllowUserToAddRows = false;
			this.dgvObjSetSelections.Name = "dgvObjSetSelections";
			this.dgvObjSetSelections.CellContentClick += new DataGridViewCellEventHandler(this.dtgObjSetExc_CellContentClick);
			this.dgvObjSetSelections.DataError += new DataGridViewDataErrorEventHandler(this.dtgObjSetExc_DataError);
			// 
			// colChartType
			// 
			resources.ApplyResources(this.colChartType, "colChartType");
			this.colChartType.Name = "colChartType";
			// 
			// colObjSet
			// 
			resources.ApplyResources(this.colObjSet, "colObjSet");
			this.colObjSet.Name = "colObjSet";
			// 
			// colButton
			// 
			resources.ApplyResources(this.colButton, "colButton");
			this.colButton.UseColumnTextForButtonValue = true;
			this.colButton.Name = "colButton";
			// 
			// tabAspectSys
			// 
			this.tabAspectSys.Controls.Add(this.lblSingleChartSA);
			this.tabAspectSys.Controls.Add(this.cbeSAsingleChart);
			this.tabAspectSys.Controls.Add(this.lblDoubleChartSA);
			this.tabAspectSys.Controls.Add(this.cbeSAdoubleChart);
			this.tabAspectSys.Controls.Add(this.chkSAautoSelect);
			this.tabAspectSys.Controls.Add(this.dgnSA);
			this.tabAspectSys.Controls.Add(this.dgvSASelections);
			this.tabAspectSys.Controls.Add(this.asfAspects);
			resources.ApplyResources(this.tabAspectSys, "tabAspectSys");
			this.tabAspectSys.UseVisualStyleBackColor = true;
			this.tabAspectSys.Name = "tabAspectSys";
			// 
			// lblSingleChartSA
			// 
			resources.ApplyResources(this.lblSingleChartSA, "lblSingleChartSA");
			this.lblSingleChartSA.Name = "lblSingleChartSA";
			// 
			// cbeSAsingleChart
			// 
			resources.ApplyResources(this.cbeSAsingleChart, "cbeSAsingleChart");
			this.cbeSAsingleChart.EditDialog = null;
			this.cbeSAsingleChart.FileList = null;
			this.cbeSAsingleChart.ObjName = "";
			this.cbeSAsingleChart.Name = "cbeSAsingleChart";
			// 
			// lblDoubleChartSA
			// 
			resources.ApplyResources(this.lblDoubleChartSA, "lblDoubleChartSA");
			this.lblDoubleChartSA.Name = "lblDoubleChartSA";
			// 
			// cbeSAdoubleChart
			// 
			resources.ApplyResources(this.cbeSAdoubleChart, "cbeSAdoubleChart");
			this.cbeSAdoubleChart.EditDialog = null;
			this.cbeSAdoubleChart.FileList = null;
			this.cbeSAdoubleChart.ObjName = "";
			this.cbeSAdoubleChart.Name = "cbeSAdoubleChart";
			// 
			// chkSAautoSelect
			// 
			resources.ApplyResources(this.chkSAautoSelect, "chkSAautoSelect");
			this.chkSAautoSelect.UseVisualStyleBackColor = true;
			this.chkSAautoSelect.Name = "chkSAautoSelect";
			// 
			// dgnSA
			// 
			resources.ApplyResources(this.dgnSA, "dgnSA");
			this.dgnSA.DataGridViewLinked = this.dgvSASelections;
			this.dgnSA.EditBtnVisible = false;
			this.dgnSA.EditSectionVisible = true;
			this.dgnSA.GripStyle = ToolStripGripStyle.Hidden;
			this.dgnSA.Name = "dgnSA";
			// 
			// dgvSASelections
			// 
			this.dgvSASelections.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvSASelections.Columns.AddRange(new DataGridViewColumn[] {
				this.colChart1SA,
				this.colChart2SA,
				this.colAspectSys,
				this.colEditSA});
			resources.ApplyResources(this.dgvSASelections, "dgvSASelections");
			this.dgvSASelections.AllowUserToAddRows = false;
			this.dgvSASelections.Name = "dgvSASelections";
			this.dgvSASelections.CellContentClick += new DataGridViewCellEventHandler(this.dtgSAexc_CellContentClick);
			this.dgvSASelections.DataError += new DataGridViewDataErrorEventHandler(this.dtgSAexc_DataError);
			// 
			// colChart1SA
			// 
			resources.ApplyResources(this.colChart1SA, "colChart1SA");
			this.colChart1SA.Name = "colChart1SA";
			// 
			// colChart2SA
			// 
			resources.ApplyResources(this.colChart2SA, "colChart2SA");
			this.colChart2SA.Name = "colChart2SA";
			// 
			// colAspectSys
			// 
			resources.ApplyResources(this.colAspectSys, "colAspectSys");
			this.colAspectSys.Name = "colAspectSys";
			// 
			// colEditSA
			// 
			resources.ApplyResources(this.colEditSA, "colEditSA");
			this.colEditSA.UseColumnTextForButtonValue = true;
			this.colEditSA.Name = "colEditSA";
			// 
			// asfAspects
			// 
			resources.ApplyResources(this.asfAspects, "asfAspects");
			this.asfAspects.Name = "asfAspects";
			// 
			// tabRulers
			// 
			this.tabRulers.Controls.Add(this.grbRulers);
			this.tabRulers.Controls.Add(this.grbHouseSign);
			this.tabRulers.Controls.Add(this.grbCoRulers);
			this.tabRulers.Controls.Add(this.hegHouseObjs);
			this.tabRulers.Controls.Add(this.grbObjInHouse);
			resources.ApplyResources(this.tabRulers, "tabRulers");
			this.tabRulers.UseVisualStyleBackColor = true;
			this.tabRulers.Name = "tabRulers";
			// 
			// grbRulers
			// 
			this.grbRulers.Controls.Add(this.lblSigns);
			this.grbRulers.Controls.Add(this.cbeSignRulers);
			this.grbRulers.Controls.Add(this.lblTerms);
			this.grbRulers.Controls.Add(this.cbeTerms);
			this.grbRulers.Controls.Add(this.lblDecades);
			this.grbRulers.Controls.Add(this.cbeFaces);
			this.grbRulers.Controls.Add(this.lblDegrees);
			this.grbRulers.Controls.Add(this.cbeDegrees);
			this.grbRulers.Controls.Add(this.lblTriplicity);
			this.grbRulers.Controls.Add(this.cbeTriplicities);
			resources.ApplyResources(this.grbRulers, "grbRulers");
			this.grbRulers.TabStop = false;
			this.grbRulers.Name = "grbRulers";
			// 
			// lblSigns
			// 
			resources.ApplyResources(this.lblSigns, "lblSigns");
			this.lblSigns.Name = "lblSigns";
			// 
			// cbeSignRulers
			// 
			resources.ApplyResources(this.cbeSignRulers, "cbeSignRulers");
			this.cbeSignRulers.EditDialog = null;
			this.cbeSignRulers.FileList = null;
			this.cbeSignRulers.ObjName = "";
			this.cbeSignRulers.Name = "cbeSignRulers";
			// 
			// lblTerms
			// 
			resources.ApplyResources(this.lblTerms, "lblTerms");
			this.lblTerms.Name = "lblTerms";
			// 
			// cbeTerms
			// 
			resources.ApplyResources(this.cbeTerms, "cbeTerms");
			this.cbeTerms.EditDialog = null;
			this.cbeTerms.FileList = null;
			this.cbeTerms.ObjName = "";
			this.cbeTerms.Name = "cbeTerms";
			// 
			// lblDecades
			// 
			resources.ApplyResources(this.lblDecades, "lblDecades");
			this.lblDecades.Name = "lblDecades";
			// 
			// cbeFaces
			// 
			resources.ApplyResources(this.cbeFaces, "cbeFaces");
			this.cbeFaces.EditDialog = null;
			this.cbeFaces.FileList = null;
			this.cbeFaces.ObjName = "";
			this.cbeFaces.Name = "cbeFaces";
			// 
			// lblDegrees
			// 
			resources.ApplyResources(this.lblDegrees, "lblDegrees");
			this.lblDegrees.Name = "lblDegrees";
			// 
			// cbeDegrees
			// 
			resources.ApplyResources(this.cbeDegrees, "cbeDegrees");
			this.cbeDegrees.EditDialog = null;
			this.cbeDegrees.FileList = null;
			this.cbeDegrees.ObjName = "";
			this.cbeDegrees.Name = "cbeDegrees";
			// 
			// lblTriplicity
			// 
			resources.ApplyResources(this.lblTriplicity, "lblTriplicity");
			this.lblTriplicity.Name = "lblTriplicity";
			// 
			// cbeTriplicities
			// 
			resources.ApplyResources(this.cbeTriplicities, "cbeTriplicities");
			this.cbeTriplicities.EditDialog = null;
			this.cbeTriplicities.FileList = null;
			this.cbeTriplicities.ObjName = "";
			this.cbeTriplicities.Name = "cbeTriplicities";
			// 
			// grbHouseSign
			// 
			this.grbHouseSign.Controls.Add(this.chkHNUseSignRulers);
			this.grbHouseSign.Controls.Add(this.cbeHNaturalSign);
			resources.ApplyResources(this.grbHouseSign, "grbHouseSign");
			this.grbHouseSign.TabStop = false;
			this.grbHouseSign.Name = "grbHouseSign";
			// 
			// chkHNUseSignRulers
			// 
			resources.ApplyResources(this.chkHNUseSignRulers, "chkHNUseSignRulers");
			this.chkHNUseSignRulers.UseVisualStyleBackColor = true;
			this.chkHNUseSignRulers.Name = "chkHNUseSignRulers";
			this.chkHNUseSignRulers.CheckedChanged += new EventHandler(this.chkHNUseSignRulers_CheckedChanged);
			// 
			// cbeHNaturalSign
			// 
			resources.ApplyResources(this.cbeHNaturalSign, "cbeHNaturalSign");
			this.cbeHNaturalSign.EditDialog = null;
			this.cbeHNaturalSign.FileList = null;
			this.cbeHNaturalSign.ObjName = "";
			this.cbeHNaturalSign.Name = "cbeHNaturalSign";
			// 
			// grbCoRulers
			// 
			this.grbCoRulers.Controls.Add(this.lblSignOccupes);
			this.grbCoRulers.Controls.Add(this.nudPercentOfSign);
			this.grbCoRulers.Controls.Add(this.lblPercentOfSign);
			this.grbCoRulers.Controls.Add(this.lblHouseIncludes);
			this.grbCoRulers.Controls.Add(this.nudPercentOfHouse);
			this.grbCoRulers.Controls.Add(this.lblPercentOfHouse);
			resources.ApplyResources(this.grbCoRulers, "grbCoRulers");
			this.grbCoRulers.TabStop = false;
			this.grbCoRulers.Name = "grbCoRulers";
			// 
			// lblSignOccupes
			// 
			resources.ApplyResources(this.lblSignOccupes, "lblSignOccupes");
			this.lblSignOccupes.Name = "lblSignOccupes";
			// 
			// nudPercentOfSign
			// 
			resources.ApplyResources(this.nudPercentOfSign, "nudPercentOfSign");
			this.nudPercentOfSign.Name = "nudPercentOfSign";
			// 
			// lblPercentOfSign
			// 
			resources.ApplyResources(this.lblPercentOfSign, "lblPercentOfSign");
			this.lblPercentOfSign.Name = "lblPercentOfSign";
			// 
			// lblHouseIncludes
			// 
			resources.ApplyResources(this.lblHouseIncludes, "lblHouseIncludes");
			this.lblHouseIncludes.Name = "lblHouseIncludes";
			// 
			// nudPercentOfHouse
			// 
			resources.ApplyResources(this.nudPercentOfHouse, "nudPercentOfHouse");
			this.nudPercentOfHouse.Name = "nudPercentOfHouse";
			// 
			// lblPercentOfHouse
			// 
			resources.ApplyResources(this.lblPercentOfHouse, "lblPercentOfHouse");
			this.lblPercentOfHouse.Name = "lblPercentOfHouse";
			// 
			// hegHouseObjs
			// 
			resources.ApplyResources(this.hegHouseObjs, "hegHouseObjs");
			this.hegHouseObjs.TabStop = false;
			this.hegHouseObjs.Name = "hegHouseObjs";
			// 
			// grbObjInHouse
			// 
			this.grbObjInHouse.Controls.Add(this.objInHouse);
			resources.ApplyResources(this.grbObjInHouse, "grbObjInHouse");
			this.grbObjInHouse.TabStop = false;
			this.grbObjInHouse.Name = "grbObjInHouse";
			// 
			// objInHouse
			// 
			resources.ApplyResources(this.objInHouse, "objInHouse");
			this.objInHouse.FontSize = 10F;
			this.objInHouse.HouseJustNumbers = false;
			this.objInHouse.PopupEnabled = true;
			this.objInHouse.ShowButtons = false;
			this.objInHouse.Style = ObjSetPnlStyle.MainBodies;
			this.objInHouse.Name = "objInHouse";
			// 
			// tabDefinitions
			// 
			this.tabDefinitions.Controls.Add(this.grbSunEvents);
			this.tabDefinitions.Controls.Add(this.grbViaCombusta);
			this.tabDefinitions.Controls.Add(this.grbDoryphory);
			resources.ApplyResources(this.tabDefinitions, "tabDefinitions");
			this.tabDefinitions.UseVisualStyleBackColor = true;
			this.tabDefinitions.Name = "tabDefinitions";
			// 
			// grbSunEvents
			// 
			this.grbSunEvents.Controls.Add(this.lblSunBeams);
			this.grbSunEvents.Controls.Add(this.dtbSunBeams);
			this.grbSunEvents.Controls.Add(this.lblCombust);
			this.grbSunEvents.Controls.Add(this.dtbCombust);
			this.grbSunEvents.Controls.Add(this.lblCazimi);
			this.grbSunEvents.Controls.Add(this.dtbCazimi);
			resources.ApplyResources(this.grbSunEvents, "grbSunEvents");
			this.grbSunEvents.TabStop = false;
			this.grbSunEvents.Name = "grbSunEvents";
			// 
			// lblSunBeams
			// 
			resources.ApplyResources(this.lblSunBeams, "lblSunBeams");
			this.lblSunBeams.Name = "lblSunBeams";
			// 
			// dtbSunBeams
			// 
			resources.ApplyResources(this.dtbSunBeams, "dtbSunBeams");
			this.dtbSunBeams.Name = "dtbSunBeams";
			// 
			// lblCombust
			// 
			resources.ApplyResources(this.lblCombust, "lblCombust");
			this.lblCombust.Name = "lblCombust";
			// 
			// dtbCombust
			// 
			resources.ApplyResources(this.dtbCombust, "dtbCombust");
			this.dtbCombust.Name = "dtbCombust";
			// 
			// lblCazimi
			// 
			resources.ApplyResources(this.lblCazimi, "lblCazimi");
			this.lblCazimi.Name = "lblCazimi";
			// 
			// dtbCazimi
			// 
			resources.ApplyResources(this.dtbCazimi, "dtbCazimi");
			this.dtbCazimi.ShowSeconds = true;
			this.dtbCazimi.Name = "dtbCazimi";
			// 
			// grbViaCombusta
			// 
			this.grbViaCombusta.Controls.Add(this.dtbVCstart);
			this.grbViaCombusta.Controls.Add(this.lblDiv);
			this.grbViaCombusta.Controls.Add(this.dtbVCend);
			resources.ApplyResources(this.grbViaCombusta, "grbViaCombusta");
			this.grbViaCombusta.TabStop = false;
			this.grbViaCombusta.Name = "grbViaCombusta";
			// 
			// dtbVCstart
			// 
			resources.ApplyResources(this.dtbVCstart, "dtbVCstart");
			this.dtbVCstart.Name = "dtbVCstart";
			// 
			// lblDiv
			// 
			resources.ApplyResources(this.lblDiv, "lblDiv");
			this.lblDiv.Name = "lblDiv";
			// 
			// dtbVCend
			// 
			resources.ApplyResources(this.dtbVCend, "dtbVCend");
			this.dtbVCend.Name = "dtbVCend";
			// 
			// grbDoryphory
			// 
			this.grbDoryphory.Controls.Add(this.objDoryphory);
			resources.ApplyResources(this.grbDoryphory, "grbDoryphory");
			this.grbDoryphory.TabStop = false;
			this.grbDoryphory.Name = "grbDoryphory";
			// 
			// objDoryphory
			// 
			resources.ApplyResources(this.objDoryphory, "objDoryphory");
			this.objDoryphory.FontSize = 10F;
			this.objDoryphory.HouseJustNumbers = false;
			this.objDoryphory.PopupEnabled = true;
			this.objDoryphory.ShowButtons = false;
			this.objDoryphory.Style = ObjSetPnlStyle.MainBodies;
			this.objDoryphory.Name = "objDoryphory";
			// 
			// tabTimeLords
			// 
			this.tabTimeLords.Controls.Add(this.grbFirdar);
			this.tabTimeLords.Controls.Add(this.grbMinorFirdar);
			this.tabTimeLords.Controls.Add(this.grbAphesis);
			this.tabTimeLords.Controls.Add(this.grbDecennia);
			resources.ApplyResources(this.tabTimeLords, "tabTimeLords");
			this.tabTimeLords.UseVisualStyleBackColor = true;
			this.tabTimeLords.Name = "tabTimeLords";
			// 
			// grbFirdar
			// 
			this.grbFirdar.Controls.Add(this.rbtFirdarCalendarYear);
			this.grbFirdar.Controls.Add(this.rbtFirdarTropicalYear);
			this.grbFirdar.Controls.Add(this.rbtFirdarCustomYear);
			this.grbFirdar.Controls.Add(this.nudFirdarYear);
			resources.ApplyResources(this.grbFirdar, "grbFirdar");
			this.grbFirdar.TabStop = false;
			this.grbFirdar.Name = "grbFirdar";
			// 
			// rbtFirdarCalendarYear
			// 
			resources.ApplyResources(this.rbtFirdarCalendarYear, "rbtFirdarCalendarYear");
			this.rbtFirdarCalendarYear.TabStop = true;
			this.rbtFirdarCalendarYear.UseVisualStyleBackColor = true;
			this.rbtFirdarCalendarYear.Name = "rbtFirdarCalendarYear";
			// 
			// rbtFirdarTropicalYear
			// 
			resources.ApplyResources(this.rbtFirdarTropicalYear, "rbtFirdarTropicalYear");
			this.rbtFirdarTropicalYear.TabStop = true;
			this.rbtFirdarTropicalYear.UseVisualStyleBackColor = true;
			this.rbtFirdarTropicalYear.Name = "rbtFirdarTropicalYear";
			// 
			// rbtFirdarCustomYear
			// 
			resources.ApplyResources(this.rbtFirdarCustomYear, "rbtFirdarCustomYear");
			this.rbtFirdarCustomYear.TabStop = true;
			this.rbtFirdarCustomYear.UseVisualStyleBackColor = true;
			this.rbtFirdarCustomYear.Name = "rbtFirdarCustomYear";
			// 
			// nudFirdarYear
			// 
			resources.ApplyResources(this.nudFirdarYear, "nudFirdarYear");
			this.nudFirdarYear.DecimalPlaces = 5;
			this.nudFirdarYear.Maximum = new decimal(new int[] { 400, 0, 0, 0});
			this.nudFirdarYear.Minimum = new decimal(new int[] { 300, 0, 0, 0});
			this.nudFirdarYear.Name = "nudFirdarYear";
			// 
			// grbMinorFirdar
			// 
			this.grbMinorFirdar.Controls.Add(this.pnlPeriods);
			this.grbMinorFirdar.Controls.Add(this.lblMFDivider1);
			this.grbMinorFirdar.Controls.Add(this.pnlSequence);
			this.grbMinorFirdar.Controls.Add(this.lblMFDivider2);
			this.grbMinorFirdar.Controls.Add(this.pnlMFRef);
			resources.ApplyResources(this.grbMinorFirdar, "grbMinorFirdar");
			this.grbMinorFirdar.TabStop = false;
			this.grbMinorFirdar.Name = "grbMinorFirdar";
			// 
			// pnlPeriods
			// 
			this.pnlPeriods.Controls.Add(this.rbtMFPeriodsVolgin);
			this.pnlPeriods.Controls.Add(this.rbtMFPeriodsMaternus);
			resources.ApplyResources(this.pnlPeriods, "pnlPeriods");
			this.pnlPeriods.Name = "pnlPeriods";
			// 
			// rbtMFPeriodsVolgin
			// 
			resources.ApplyResources(this.rbtMFPeriodsVolgin, "rbtMFPeriodsVolgin");
			this.rbtMFPeriodsVolgin.TabStop = true;
			this.rbtMFPeriodsVolgin.UseVisualStyleBackColor = true;
			this.rbtMFPeriodsVolgin.Name = "rbtMFPeriodsVolgin";
			// 
			// rbtMFPeriodsMaternus
			// 
			resources.ApplyResources(this.rbtMFPeriodsMaternus, "rbtMFPeriodsMaternus");
			this.rbtMFPeriodsMaternus.TabStop = true;
			this.rbtMFPeriodsMaternus.UseVisualStyleBackColor = true;
			this.rbtMFPeriodsMaternus.Name = "rbtMFPeriodsMaternus";
			// 
			// lblMFDivider1
			// 
			resources.ApplyResources(this.lblMFDivider1, "lblMFDivider1");
			this.lblMFDivider1.BorderStyle = BorderStyle.Fixed3D;
			this.lblMFDivider1.Name = "lblMFDivider1";
			// 
			// pnlSequence
			// 
			this.pnlSequence.Controls.Add(this.rbtMFSequenceChaldean);
			this.pnlSequence.Controls.Add(this.rbtMFSequenceNatal);
			this.pnlSequence.Controls.Add(this.rbtMFSequenceSolar);
			resources.ApplyResources(this.pnlSequence, "pnlSequence");
			this.pnlSequence.Name = "pnlSequence";
			// 
			// rbtMFSequenceChaldean
			// 
			resources.ApplyResources(this.rbtMFSequenceChaldean, "rbtMFSequenceChaldean");
			this.rbtMFSequenceChaldean.TabStop = true;
			this.rbtMFSequenceChaldean.UseVisualStyleBackColor = true;
			this.rbtMFSequenceChaldean.Name = "rbtMFSequenceChaldean";
			// 
			// rbtMFSequenceNatal
			// 
			resources.ApplyResources(this.rbtMFSequenceNatal, "rbtMFSequenceNatal");
			this.rbtMFSequenceNatal.TabStop = true;
			this.rbtMFSequenceNatal.UseVisualStyleBackColor = true;
			this.rbtMFSequenceNatal.Name = "rbtMFSequenceNatal";
			// 
			// rbtMFSequenceSolar
			// 
			resources.ApplyResources(this.rbtMFSequenceSolar, "rbtMFSequenceSolar");
			this.rbtMFSequenceSolar.TabStop = true;
			this.rbtMFSequenceSolar.UseVisualStyleBackColor = true;
			this.rbtMFSequenceSolar.Name = "rbtMFSequenceSolar";
			// 
			// lblMFDivider2
			// 
			resources.ApplyResources(this.lblMFDivider2, "lblMFDivider2");
			this.lblMFDivider2.BorderStyle = BorderStyle.Fixed3D;
			this.lblMFDivider2.Name = "lblMFDivider2";
			// 
			// pnlMFRef
			// 
			this.pnlMFRef.Controls.Add(this.rbtMFRefSolarAsc);
			this.pnlMFRef.Controls.Add(this.rbtMFRefProfAsc);
			resources.ApplyResources(this.pnlMFRef, "pnlMFRef");
			this.pnlMFRef.Name = "pnlMFRef";
			// 
			// rbtMFRefSolarAsc
			// 
			resources.ApplyResources(this.rbtMFRefSolarAsc, "rbtMFRefSolarAsc");
			this.rbtMFRefSolarAsc.TabStop = true;
			this.rbtMFRefSolarAsc.UseVisualStyleBackColor = true;
			this.rbtMFRefSolarAsc.Name = "rbtMFRefSolarAsc";
			// 
			// rbtMFRefProfAsc
			// 
			resources.ApplyResources(this.rbtMFRefProfAsc, "rbtMFRefProfAsc");
			this.rbtMFRefProfAsc.TabStop = true;
			this.rbtMFRefProfAsc.UseVisualStyleBackColor = true;
			this.rbtMFRefProfAsc.Name = "rbtMFRefProfAsc";
			// 
			// grbAphesis
			// 
			this.grbAphesis.Controls.Add(this.rbtAphesisIdealYear);
			this.grbAphesis.Controls.Add(this.rbtAphesisCustomYear);
			this.grbAphesis.Controls.Add(this.nudAphesisYear);
			this.grbAphesis.Controls.Add(this.lblAphesisLB);
			this.grbAphesis.Controls.Add(this.cmbAphesisLB);
			resources.ApplyResources(this.grbAphesis, "grbAphesis");
			this.grbAphesis.TabStop = false;
			this.grbAphesis.Name = "grbAphesis";
			// 
			// rbtAphesisIdealYear
			// 
			resources.ApplyResources(this.rbtAphesisIdealYear, "rbtAphesisIdealYear");
			this.rbtAphesisIdealYear.TabStop = true;
			this.rbtAphesisIdealYear.UseVisualStyleBackColor = true;
			this.rbtAphesisIdealYear.Name = "rbtAphesisIdealYear";
			// 
			// rbtAphesisCustomYear
			// 
			resources.ApplyResources(this.rbtAphesisCustomYear, "rbtAphesisCustomYear");
			this.rbtAphesisCustomYear.TabStop = true;
			this.rbtAphesisCustomYear.UseVisualStyleBackColor = true;
			this.rbtAphesisCustomYear.Name = "rbtAphesisCustomYear";
			// 
			// nudAphesisYear
			// 
			resources.ApplyResources(this.nudAphesisYear, "nudAphesisYear");
			this.nudAphesisYear.DecimalPlaces = 5;
			this.nudAphesisYear.Maximum = new decimal(new int[] { 400, 0, 0, 0});
			this.nudAphesisYear.Minimum = new decimal(new int[] { 300, 0, 0, 0});
			this.nudAphesisYear.Name = "nudAphesisYear";
			// 
			// lblAphesisLB
			// 
			resources.ApplyResources(this.lblAphesisLB, "lblAphesisLB");
			this.lblAphesisLB.Name = "lblAphesisLB";
			// 
			// cmbAphesisLB
			// 
			resources.ApplyResources(this.cmbAphesisLB, "cmbAphesisLB");
			this.cmbAphesisLB.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbAphesisLB.FormattingEnabled = true;
			this.cmbAphesisLB.Name = "cmbAphesisLB";
			// 
			// grbDecennia
			// 
			this.grbDecennia.Controls.Add(this.rbtDecenniaIdealYear);
			this.grbDecennia.Controls.Add(this.rbtDecenniaCustomYear);
			this.grbDecennia.Controls.Add(this.nudDecenniaYear);
			resources.ApplyResources(this.grbDecennia, "grbDecennia");
			this.grbDecennia.TabStop = false;
			this.grbDecennia.Name = "grbDecennia";
			// 
			// rbtDecenniaIdealYear
			// 
			resources.ApplyResources(this.rbtDecenniaIdealYear, "rbtDecenniaIdealYear");
			this.rbtDecenniaIdealYear.TabStop = true;
			this.rbtDecenniaIdealYear.UseVisualStyleBackColor = true;
			this.rbtDecenniaIdealYear.Name = "rbtDecenniaIdealYear";
			// 
			// rbtDecenniaCustomYear
			// 
			resources.ApplyResources(this.rbtDecenniaCustomYear, "rbtDecenniaCustomYear");
			this.rbtDecenniaCustomYear.TabStop = true;
			this.rbtDecenniaCustomYear.UseVisualStyleBackColor = true;
			this.rbtDecenniaCustomYear.Name = "rbtDecenniaCustomYear";
			// 
			// nudDecenniaYear
			// 
			resources.ApplyResources(this.nudDecenniaYear, "nudDecenniaYear");
			this.nudDecenniaYear.DecimalPlaces = 5;
			this.nudDecenniaYear.Maximum = new decimal(new int[] { 400, 0, 0, 0});
			this.nudDecenniaYear.Minimum = new decimal(new int[] { 300, 0, 0, 0});
			this.nudDecenniaYear.Name = "nudDecenniaYear";
			// 
			// tabInterprMod
			// 
			this.tabInterprMod.Controls.Add(this.lblSingleChartInt);
			this.tabInterprMod.Controls.Add(this.cbeSingleChartInt);
			this.tabInterprMod.Controls.Add(this.lblDoubleChartInt);
			this.tabInterprMod.Controls.Add(this.cbeDoubleChartInt);
			this.tabInterprMod.Controls.Add(this.lblDegreesInt);
			this.tabInterprMod.Controls.Add(this.cbeDegreesInt);
			this.tabInterprMod.Controls.Add(this.lblAstroCalendarInt);
			this.tabInterprMod.Controls.Add(this.cbeAstroCalendarInt);
			this.tabInterprMod.Controls.Add(this.lblObjSetAutoSelect);
			this.tabInterprMod.Controls.Add(this.chkAutoSelectInt);
			this.tabInterprMod.Controls.Add(this.dgnInterpret);
			this.tabInterprMod.Controls.Add(this.dgvLbiSelections);
			resources.ApplyResources(this.tabInterprMod, "tabInterprMod");
			this.tabInterprMod.UseVisualStyleBackColor = true;
			this.tabInterprMod.Name = "tabInterprMod";
			// 
			// lblSingleChartInt
			// 
			resources.ApplyResources(this.lblSingleChartInt, "lblSingleChartInt");
			this.lblSingleChartInt.Name = "lblSingleChartInt";
			// 
			// cbeSingleChartInt
			// 
			resources.ApplyResources(this.cbeSingleChartInt, "cbeSingleChartInt");
			this.cbeSingleChartInt.EditDialog = null;
			this.cbeSingleChartInt.FileList = null;
			this.cbeSingleChartInt.ObjName = "";
			this.cbeSingleChartInt.Name = "cbeSingleChartInt";
			// 
			// lblDoubleChartInt
			// 
			resources.ApplyResources(this.lblDoubleChartInt, "lblDoubleChartInt");
			this.lblDoubleChartInt.Name = "lblDoubleChartInt";
			// 
			// cbeDoubleChartInt
			// 
			resources.ApplyResources(this.cbeDoubleChartInt, "cbeDoubleChartInt");
			this.cbeDoubleChartInt.EditDialog = null;
			this.cbeDoubleChartInt.FileList = null;
			this.cbeDoubleChartInt.ObjName = "";
			this.cbeDoubleChartInt.Name = "cbeDoubleChartInt";
			// 
			// lblDegreesInt
			// 
			resources.ApplyResources(this.lblDegreesInt, "lblDegreesInt");
			this.lblDegreesInt.Name = "lblDegreesInt";
			// 
			// cbeDegreesInt
			// 
			resources.ApplyResources(this.cbeDegreesInt, "cbeDegreesInt");
			this.cbeDegreesInt.EditDialog = null;
			this.cbeDegreesInt.FileList = null;
			this.cbeDegreesInt.ObjName = "";
			this.cbeDegreesInt.Name = "cbeDegreesInt";
			// 
			// lblAstroCalendarInt
			// 
			resources.ApplyResources(this.lblAstroCalendarInt, "lblAstroCalendarInt");
			this.lblAstroCalendarInt.Name = "lblAstroCalendarInt";
			// 
			// cbeAstroCalendarInt
			// 
			resources.ApplyResources(this.cbeAstroCalendarInt, "cbeAstroCalendarInt");
			this.cbeAstroCalendarInt.EditDialog = null;
			this.cbeAstroCalendarInt.FileList = null;
			this.cbeAstroCalendarInt.ObjName = "";
			this.cbeAstroCalendarInt.Name = "cbeAstroCalendarInt";
			// 
			// lblObjSetAutoSelect
			// 
			resources.ApplyResources(this.lblObjSetAutoSelect, "lblObjSetAutoSelect");
			this.lblObjSetAutoSelect.Name = "lblObjSetAutoSelect";
			// 
			// chkAutoSelectInt
			// 
			resources.ApplyResources(this.chkAutoSelectInt, "chkAutoSelectInt");
			this.chkAutoSelectInt.UseVisualStyleBackColor = true;
			this.chkAutoSelectInt.Name = "chkAutoSelectInt";
			// 
			// dgnInterpret
			// 
			resources.ApplyResources(this.dgnInterpret, "dgnInterpret");
			this.dgnInterpret.DataGridViewLinked = this.dgvLbiSelections;
			this.dgnInterpret.EditBtnVisible = false;
			this.dgnInterpret.EditSectionVisible = true;
			this.dgnInterpret.GripStyle = ToolStripGripStyle.Hidden;
			this.dgnInterpret.Name = "dgnInterpret";
			// 
			// dgvLbiSelections
			// 
			this.dgvLbiSelections.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvLbiSelections.Columns.AddRange(new DataGridViewColumn[] {
				this.colChart1int,
				this.colChart2int,
				this.colIntModule,
				this.colButtonInt});
			resources.ApplyResources(this.dgvLbiSelections, "dgvLbiSelections");
			this.dgvLbiSelections.AllowUserToAddRows = false;
			this.dgvLbiSelections.Name = "dgvLbiSelections";
			this.dgvLbiSelections.DataError += new DataGridViewDataErrorEventHandler(this.dgvLbiSelections_DataError);
			// 
			// colChart1int
			// 
			resources.ApplyResources(this.colChart1int, "colChart1int");
			this.colChart1int.Name = "colChart1int";
			// 
			// colChart2int
			// 
			resources.ApplyResources(this.colChart2int, "colChart2int");
			this.colChart2int.Name = "colChart2int";
			// 
			// colIntModule
			// 
			resources.ApplyResources(this.colIntModule, "colIntModule");
			this.colIntModule.Name = "colIntModule";
			// 
			// colButtonInt
			// 
			resources.ApplyResources(this.colButtonInt, "colButtonInt");
			this.colButtonInt.UseColumnTextForButtonValue = true;
			this.colButtonInt.Name = "colButtonInt";
			// 
			// tabAppearance
			// 
			this.tabAppearance.Controls.Add(this.grbChartOpt);
			this.tabAppearance.Controls.Add(this.grbChart);
			this.tabAppearance.Controls.Add(this.lblOuter);
			this.tabAppearance.Controls.Add(this.lblInner);
			this.tabAppearance.Controls.Add(this.lblHLDisplay);
			this.tabAppearance.Controls.Add(this.chkDrawHouseLabelsExt);
			this.tabAppearance.Controls.Add(this.chkDrawHouseLabelsInt);
			this.tabAppearance.Controls.Add(this.lblHLArabianDigits);
			this.tabAppearance.Controls.Add(this.chkHousesDigChartExt);
			this.tabAppearance.Controls.Add(this.chkHousesDigChartInt);
			this.tabAppearance.Controls.Add(this.lblDegreeScale);
			this.tabAppearance.Controls.Add(this.chkDrawDegreeScaleExt);
			this.tabAppearance.Controls.Add(this.chkDrawDegreeScaleInt);
			this.tabAppearance.Controls.Add(this.lblDegreeScaleZod);
			this.tabAppearance.Controls.Add(this.chkDrawDegreeScaleZodExt);
			this.tabAppearance.Controls.Add(this.chkDrawDegreeScaleZodInt);
			this.tabAppearance.Controls.Add(this.lblAlternateViewOfScale);
			this.tabAppearance.Controls.Add(this.chkAlternateViewOfScaleExt);
			this.tabAppearance.Controls.Add(this.chkAlternateViewOfScaleInt);
			this.tabAppearance.Controls.Add(this.lblAscCap);
			this.tabAppearance.Controls.Add(this.chkAscCapExt);
			this.tabAppearance.Controls.Add(this.chkAscCapInt);
			this.tabAppearance.Controls.Add(this.chkAscCapFilled);
			this.tabAppearance.Controls.Add(this.lblMCCap);
			this.tabAppearance.Controls.Add(this.chkMCCapExt);
			this.tabAppearance.Controls.Add(this.chkMCCapInt);
			this.tabAppearance.Controls.Add(this.chkMCCapFilled);
			this.tabAppearance.Controls.Add(this.lblDscCap);
			this.tabAppearance.Controls.Add(this.chkDscCapExt);
			this.tabAppearance.Controls.Add(this.chkDscCapInt);
			this.tabAppearance.Controls.Add(this.lblICCap);
			this.tabAppearance.Controls.Add(this.chkICCapExt);
			this.tabAppearance.Controls.Add(this.chkICCapInt);
			this.tabAppearance.Controls.Add(this.lblZodDegreeScaleSingleChart);
			this.tabAppearance.Controls.Add(this.cmbZodDegreeScaleSingleChart);
			this.tabAppearance.Controls.Add(this.chkHousesCrossZodiac);
			this.tabAppearance.Controls.Add(this.chkZodiacInside);
			this.tabAppearance.Controls.Add(this.chkHideOuterCircle);
			this.tabAppearance.Controls.Add(this.chkDegreeForObjects);
			this.tabAppearance.Controls.Add(this.chkMinForObjects);
			this.tabAppearance.Controls.Add(this.chkDegreeForAxes);
			this.tabAppearance.Controls.Add(this.chkMinForAxes);
			this.tabAppearance.Controls.Add(this.chkDegreeForHouses);
			this.tabAppearance.Controls.Add(this.chkMinForHouses);
			this.tabAppearance.Controls.Add(this.grbCoordinatesWChart);
			resources.ApplyResources(this.tabAppearance, "tabAppearance");
			this.tabAppearance.UseVisualStyleBackColor = true;
			this.tabAppearance.Name = "tabAppearance";
			// 
			// grbChartOpt
			// 
			this.grbChartOpt.Controls.Add(this.cbeWheelPalette);
			this.grbChartOpt.Controls.Add(this.chkWheelColorMode);
			this.grbChartOpt.Controls.Add(this.chkWheelColorStars);
			this.grbChartOpt.Controls.Add(this.chkWheelColorObjMarkEqual);
			this.grbChartOpt.Controls.Add(this.chkWheelAxesHighlight);
			this.grbChartOpt.Controls.Add(this.chkDrawAspectSymbols);
			this.grbChartOpt.Controls.Add(this.chkHighlightExactAspects);
			this.grbChartOpt.Controls.Add(this.chkExactSymbols);
			this.grbChartOpt.Controls.Add(this.trbExactAspectWidth);
			this.grbChartOpt.Controls.Add(this.chkMarkTrueNode);
			this.grbChartOpt.Controls.Add(this.chkMarkTrueLilith);
			resources.ApplyResources(this.grbChartOpt, "grbChartOpt");
			this.grbChartOpt.TabStop = false;
			this.grbChartOpt.Name = "grbChartOpt";
			// 
			// cbeWheelPalette
			// 
			resources.ApplyResources(this.cbeWheelPalette, "cbeWheelPalette");
			this.cbeWheelPalette.EditDialog = null;
			this.cbeWheelPalette.FileList = null;
			this.cbeWheelPalette.ObjName = "";
			this.toolTip1.SetToolTip(this.cbeWheelPalette, resources.GetString("cbeWheelPalette.ToolTip"));
			this.cbeWheelPalette.Name = "cbeWheelPalette";
			this.cbeWheelPalette.ValueChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkWheelColorMode
			// 
			resources.ApplyResources(this.chkWheelColorMode, "chkWheelColorMode");
			this.chkWheelColorMode.UseVisualStyleBackColor = true;
			this.chkWheelColorMode.Name = "chkWheelColorMode";
			this.chkWheelColorMode.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkWheelColorStars
			// 
			resources.ApplyResources(this.chkWheelColorStars, "chkWheelColorStars");
			this.chkWheelColorStars.UseVisualStyleBackColor = true;
			this.chkWheelColorStars.Name = "chkWheelColorStars";
			this.chkWheelColorStars.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkWheelColorObjMarkEqual
			// 
			resources.ApplyResources(this.chkWheelColorObjMarkEqual, "chkWheelColorObjMarkEqual");
			this.chkWheelColorObjMarkEqual.UseVisualStyleBackColor = true;
			this.chkWheelColorObjMarkEqual.Name = "chkWheelColorObjMarkEqual";
			this.chkWheelColorObjMarkEqual.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkWheelAxesHighlight
			// 
			resources.ApplyResources(this.chkWheelAxesHighlight, "chkWheelAxesHighlight");
			this.chkWheelAxesHighlight.UseVisualStyleBackColor = true;
			this.chkWheelAxesHighlight.Name = "chkWheelAxesHighlight";
			this.chkWheelAxesHighlight.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkDrawAspectSymbols
			// 
			resources.ApplyResources(this.chkDrawAspectSymbols, "chkDrawAspectSymbols");
			this.chkDrawAspectSymbols.UseVisualStyleBackColor = true;
			this.chkDrawAspectSymbols.Name = "chkDrawAspectSymbols";
			this.chkDrawAspectSymbols.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkHighlightExactAspects
			// 
			resources.ApplyResources(this.chkHighlightExactAspects, "chkHighlightExactAspects");
			this.chkHighlightExactAspects.UseVisualStyleBackColor = true;
			this.chkHighlightExactAspects.Name = "chkHighlightExactAspects";
			this.chkHighlightExactAspects.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkExactSymbols
			// 
			resources.ApplyResources(this.chkExactSymbols, "chkExactSymbols");
			this.chkExactSymbols.UseVisualStyleBackColor = true;
			this.chkExactSymbols.Name = "chkExactSymbols";
			this.chkExactSymbols.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// trbExactAspectWidth
			// 
			resources.ApplyResources(this.trbExactAspectWidth, "trbExactAspectWidth");
			this.trbExactAspectWidth.Maximum = 5;
			this.trbExactAspectWidth.TickStyle = TickStyle.None;
			this.trbExactAspectWidth.Name = "trbExactAspectWidth";
			this.trbExactAspectWidth.ValueChanged += new EventHandler(this.Appearance_ValueChanged);
			this.trbExactAspectWidth.MouseMove += new MouseEventHandler(this.trbValue_MouseMove);
			// 
			// chkMarkTrueNode
			// 
			resources.ApplyResources(this.chkMarkTrueNode, "chkMarkTrueNode");
			this.chkMarkTrueNode.UseVisualStyleBackColor = true;
			this.chkMarkTrueNode.DataBindings.Add(new Binding("Checked", this.bsCfg, "MarkTrueNode", true, DataSourceUpdateMode.OnPropertyChanged));
			this.chkMarkTrueNode.Name = "chkMarkTrueNode";
			this.chkMarkTrueNode.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkMarkTrueLilith
			// 
			resources.ApplyResources(this.chkMarkTrueLilith, "chkMarkTrueLilith");
			this.chkMarkTrueLilith.UseVisualStyleBackColor = true;
			this.chkMarkTrueLilith.DataBindings.Add(new Binding("Checked", this.bsCfg, "MarkTrueLilith", true, DataSourceUpdateMode.OnPropertyChanged));
			this.chkMarkTrueLilith.Name = "chkMarkTrueLilith";
			this.chkMarkTrueLilith.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// grbChart
			// 
			this.grbChart.Controls.Add(this.chkYearRuler);
			this.grbChart.Controls.Add(this.chkSolarDay);
			this.grbChart.Controls.Add(this.chkLunarDay);
			this.grbChart.Controls.Add(this.chkPlanetaryHour);
			this.grbChart.Controls.Add(this.chkTattva);
			resources.ApplyResources(this.grbChart, "grbChart");
			this.grbChart.TabStop = false;
			this.grbChart.Name = "grbChart";
			// 
			// chkYearRuler
			// 
			resources.ApplyResources(this.chkYearRuler, "chkYearRuler");
			this.chkYearRuler.UseVisualStyleBackColor = true;
			this.chkYearRuler.Name = "chkYearRuler";
			this.chkYearRuler.CheckedChanged += new EventHandler(this.CalendarOptions_CheckedChanged);
			// 
			// chkSolarDay
			// 
			resources.ApplyResources(this.chkSolarDay, "chkSolarDay");
			this.chkSolarDay.UseVisualStyleBackColor = true;
			this.chkSolarDay.Name = "chkSolarDay";
			this.chkSolarDay.CheckedChanged += new EventHandler(this.CalendarOptions_CheckedChanged);
			// 
			// chkLunarDay
			// 
			resources.ApplyResources(this.chkLunarDay, "chkLunarDay");
			this.chkLunarDay.UseVisualStyleBackColor = true;
			this.chkLunarDay.Name = "chkLunarDay";
			this.chkLunarDay.CheckedChanged += new EventHandler(this.CalendarOptions_CheckedChanged);
			// 
			// chkPlanetaryHour
			// 
			resources.ApplyResources(this.chkPlanetaryHour, "chkPlanetaryHour");
			this.chkPlanetaryHour.UseVisualStyleBackColor = true;
			this.chkPlanetaryHour.Name = "chkPlanetaryHour";
			this.chkPlanetaryHour.CheckedChanged += new EventHandler(this.CalendarOptions_CheckedChanged);
			// 
			// chkTattva
			// 
			resources.ApplyResources(this.chkTattva, "chkTattva");
			this.chkTattva.UseVisualStyleBackColor = true;
			this.chkTattva.Name = "chkTattva";
			this.chkTattva.CheckedChanged += new EventHandler(this.CalendarOptions_CheckedChanged);
			// 
			// lblOuter
			// 
			resources.ApplyResources(this.lblOuter, "lblOuter");
			this.lblOuter.Name = "lblOuter";
			// 
			// lblInner
			// 
			resources.ApplyResources(this.lblInner, "lblInner");
			this.lblInner.Name = "lblInner";
			// 
			// lblHLDisplay
			// 
			resources.ApplyResources(this.lblHLDisplay, "lblHLDisplay");
			this.lblHLDisplay.Name = "lblHLDisplay";
			// 
			// chkDrawHouseLabelsExt
			// 
			resources.ApplyResources(this.chkDrawHouseLabelsExt, "chkDrawHouseLabelsExt");
			this.chkDrawHouseLabelsExt.UseVisualStyleBackColor = true;
			this.chkDrawHouseLabelsExt.Name = "chkDrawHouseLabelsExt";
			this.chkDrawHouseLabelsExt.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkDrawHouseLabelsInt
			// 
			resources.ApplyResources(this.chkDrawHouseLabelsInt, "chkDrawHouseLabelsInt");
			this.chkDrawHouseLabelsInt.UseVisualStyleBackColor = true;
			this.chkDrawHouseLabelsInt.Name = "chkDrawHouseLabelsInt";
			this.chkDrawHouseLabelsInt.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// lblHLArabianDigits
			// 
			resources.ApplyResources(this.lblHLArabianDigits, "lblHLArabianDigits");
			this.lblHLArabianDigits.Name = "lblHLArabianDigits";
			// 
			// chkHousesDigChartExt
			// 
			resources.ApplyResources(this.chkHousesDigChartExt, "chkHousesDigChartExt");
			this.chkHousesDigChartExt.UseVisualStyleBackColor = true;
			this.chkHousesDigChartExt.Name = "chkHousesDigChartExt";
			this.chkHousesDigChartExt.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkHousesDigChartInt
			// 
			resources.ApplyResources(this.chkHousesDigChartInt, "chkHousesDigChartInt");
			this.chkHousesDigChartInt.UseVisualStyleBackColor = true;
			this.chkHousesDigChartInt.Name = "chkHousesDigChartInt";
			this.chkHousesDigChartInt.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// lblDegreeScale
			// 
			resources.ApplyResources(this.lblDegreeScale, "lblDegreeScale");
			this.lblDegreeScale.Name = "lblDegreeScale";
			// 
			// chkDrawDegreeScaleExt
			// 
			resources.ApplyResources(this.chkDrawDegreeScaleExt, "chkDrawDegreeScaleExt");
			this.chkDrawDegreeScaleExt.UseVisualStyleBackColor = true;
			this.chkDrawDegreeScaleExt.Name = "chkDrawDegreeScaleExt";
			this.chkDrawDegreeScaleExt.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkDrawDegreeScaleInt
			// 
			resources.ApplyResources(this.chkDrawDegreeScaleInt, "chkDrawDegreeScaleInt");
			this.chkDrawDegreeScaleInt.UseVisualStyleBackColor = true;
			this.chkDrawDegreeScaleInt.Name = "chkDrawDegreeScaleInt";
			this.chkDrawDegreeScaleInt.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// lblDegreeScaleZod
			// 
			resources.ApplyResources(this.lblDegreeScaleZod, "lblDegreeScaleZod");
			this.lblDegreeScaleZod.Name = "lblDegreeScaleZod";
			// 
			// chkDrawDegreeScaleZodExt
			// 
			resources.ApplyResources(this.chkDrawDegreeScaleZodExt, "chkDrawDegreeScaleZodExt");
			this.chkDrawDegreeScaleZodExt.UseVisualStyleBackColor = true;
			this.chkDrawDegreeScaleZodExt.Name = "chkDrawDegreeScaleZodExt";
			this.chkDrawDegreeScaleZodExt.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkDrawDegreeScaleZodInt
			// 
			resources.ApplyResources(this.chkDrawDegreeScaleZodInt, "chkDrawDegreeScaleZodInt");
			this.chkDrawDegreeScaleZodInt.UseVisualStyleBackColor = true;
			this.chkDrawDegreeScaleZodInt.Name = "chkDrawDegreeScaleZodInt";
			this.chkDrawDegreeScaleZodInt.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// lblAlternateViewOfScale
			// 
			resources.ApplyResources(this.lblAlternateViewOfScale, "lblAlternateViewOfScale");
			this.lblAlternateViewOfScale.Name = "lblAlternateViewOfScale";
			// 
			// chkAlternateViewOfScaleExt
			// 
			resources.ApplyResources(this.chkAlternateViewOfScaleExt, "chkAlternateViewOfScaleExt");
			this.chkAlternateViewOfScaleExt.UseVisualStyleBackColor = true;
			this.chkAlternateViewOfScaleExt.Name = "chkAlternateViewOfScaleExt";
			this.chkAlternateViewOfScaleExt.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkAlternateViewOfScaleInt
			// 
			resources.ApplyResources(this.chkAlternateViewOfScaleInt, "chkAlternateViewOfScaleInt");
			this.chkAlternateViewOfScaleInt.UseVisualStyleBackColor = true;
			this.chkAlternateViewOfScaleInt.Name = "chkAlternateViewOfScaleInt";
			this.chkAlternateViewOfScaleInt.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// lblAscCap
			// 
			resources.ApplyResources(this.lblAscCap, "lblAscCap");
			this.lblAscCap.Name = "lblAscCap";
			// 
			// chkAscCapExt
			// 
			resources.ApplyResources(this.chkAscCapExt, "chkAscCapExt");
			this.chkAscCapExt.UseVisualStyleBackColor = true;
			this.chkAscCapExt.Name = "chkAscCapExt";
			this.chkAscCapExt.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkAscCapInt
			// 
			resources.ApplyResources(this.chkAscCapInt, "chkAscCapInt");
			this.chkAscCapInt.UseVisualStyleBackColor = true;
			this.chkAscCapInt.Name = "chkAscCapInt";
			this.chkAscCapInt.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkAscCapFilled
			// 
			resources.ApplyResources(this.chkAscCapFilled, "chkAscCapFilled");
			this.chkAscCapFilled.UseVisualStyleBackColor = true;
			this.chkAscCapFilled.Name = "chkAscCapFilled";
			this.chkAscCapFilled.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// lblMCCap
			// 
			resources.ApplyResources(this.lblMCCap, "lblMCCap");
			this.lblMCCap.Name = "lblMCCap";
			// 
			// chkMCCapExt
			// 
			resources.ApplyResources(this.chkMCCapExt, "chkMCCapExt");
			this.chkMCCapExt.UseVisualStyleBackColor = true;
			this.chkMCCapExt.Name = "chkMCCapExt";
			this.chkMCCapExt.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkMCCapInt
			// 
			resources.ApplyResources(this.chkMCCapInt, "chkMCCapInt");
			this.chkMCCapInt.UseVisualStyleBackColor = true;
			this.chkMCCapInt.Name = "chkMCCapInt";
			this.chkMCCapInt.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkMCCapFilled
			// 
			resources.ApplyResources(this.chkMCCapFilled, "chkMCCapFilled");
			this.chkMCCapFilled.UseVisualStyleBackColor = true;
			this.chkMCCapFilled.Name = "chkMCCapFilled";
			this.chkMCCapFilled.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// lblDscCap
			// 
			resources.ApplyResources(this.lblDscCap, "lblDscCap");
			this.lblDscCap.Name = "lblDscCap";
			// 
			// chkDscCapExt
			// 
			resources.ApplyResources(this.chkDscCapExt, "chkDscCapExt");
			this.chkDscCapExt.UseVisualStyleBackColor = true;
			this.chkDscCapExt.Name = "chkDscCapExt";
			this.chkDscCapExt.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkDscCapInt
			// 
			resources.ApplyResources(this.chkDscCapInt, "chkDscCapInt");
			this.chkDscCapInt.UseVisualStyleBackColor = true;
			this.chkDscCapInt.Name = "chkDscCapInt";
			this.chkDscCapInt.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// lblICCap
			// 
			resources.ApplyResources(this.lblICCap, "lblICCap");
			this.lblICCap.Name = "lblICCap";
			// 
			// chkICCapExt
			// 
			resources.ApplyResources(this.chkICCapExt, "chkICCapExt");
			this.chkICCapExt.UseVisualStyleBackColor = true;
			this.chkICCapExt.Name = "chkICCapExt";
			this.chkICCapExt.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkICCapInt
			// 
			resources.ApplyResources(this.chkICCapInt, "chkICCapInt");
			this.chkICCapInt.UseVisualStyleBackColor = true;
			this.chkICCapInt.Name = "chkICCapInt";
			this.chkICCapInt.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// lblZodDegreeScaleSingleChart
			// 
			resources.ApplyResources(this.lblZodDegreeScaleSingleChart, "lblZodDegreeScaleSingleChart");
			this.lblZodDegreeScaleSingleChart.Name = "lblZodDegreeScaleSingleChart";
			// 
			// cmbZodDegreeScaleSingleChart
			// 
			resources.ApplyResources(this.cmbZodDegreeScaleSingleChart, "cmbZodDegreeScaleSingleChart");
			this.cmbZodDegreeScaleSingleChart.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbZodDegreeScaleSingleChart.FormattingEnabled = true;
			this.cmbZodDegreeScaleSingleChart.Name = "cmbZodDegreeScaleSingleChart";
			this.cmbZodDegreeScaleSingleChart.SelectedIndexChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkHousesCrossZodiac
			// 
			resources.ApplyResources(this.chkHousesCrossZodiac, "chkHousesCrossZodiac");
			this.chkHousesCrossZodiac.UseVisualStyleBackColor = true;
			this.chkHousesCrossZodiac.Name = "chkHousesCrossZodiac";
			this.chkHousesCrossZodiac.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkZodiacInside
			// 
			resources.ApplyResources(this.chkZodiacInside, "chkZodiacInside");
			this.chkZodiacInside.UseVisualStyleBackColor = true;
			this.chkZodiacInside.Name = "chkZodiacInside";
			this.chkZodiacInside.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkHideOuterCircle
			// 
			resources.ApplyResources(this.chkHideOuterCircle, "chkHideOuterCircle");
			this.chkHideOuterCircle.UseVisualStyleBackColor = true;
			this.chkHideOuterCircle.Name = "chkHideOuterCircle";
			this.chkHideOuterCircle.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkDegreeForObjects
			// 
			resources.ApplyResources(this.chkDegreeForObjects, "chkDegreeForObjects");
			this.chkDegreeForObjects.UseVisualStyleBackColor = true;
			this.chkDegreeForObjects.Name = "chkDegreeForObjects";
			this.chkDegreeForObjects.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkMinForObjects
			// 
			resources.ApplyResources(this.chkMinForObjects, "chkMinForObjects");
			this.chkMinForObjects.UseVisualStyleBackColor = true;
			this.chkMinForObjects.Name = "chkMinForObjects";
			this.chkMinForObjects.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkDegreeForAxes
			// 
			resources.ApplyResources(this.chkDegreeForAxes, "chkDegreeForAxes");
			this.chkDegreeForAxes.UseVisualStyleBackColor = true;
			this.chkDegreeForAxes.Name = "chkDegreeForAxes";
			this.chkDegreeForAxes.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkMinForAxes
			// 
			resources.ApplyResources(this.chkMinForAxes, "chkMinForAxes");
			this.chkMinForAxes.UseVisualStyleBackColor = true;
			this.chkMinForAxes.Name = "chkMinForAxes";
			this.chkMinForAxes.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkDegreeForHouses
			// 
			resources.ApplyResources(this.chkDegreeForHouses, "chkDegreeForHouses");
			this.chkDegreeForHouses.UseVisualStyleBackColor = true;
			this.chkDegreeForHouses.Name = "chkDegreeForHouses";
			this.chkDegreeForHouses.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkMinForHouses
			// 
			resources.ApplyResources(this.chkMinForHouses, "chkMinForHouses");
			this.chkMinForHouses.UseVisualStyleBackColor = true;
			this.chkMinForHouses.Name = "chkMinForHouses";
			this.chkMinForHouses.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// grbCoordinatesWChart
			// 
			this.grbCoordinatesWChart.Controls.Add(this.chkShowSeconds);
			this.grbCoordinatesWChart.Controls.Add(this.chkShowHouses);
			this.grbCoordinatesWChart.Controls.Add(this.chkShowHouse2);
			this.grbCoordinatesWChart.Controls.Add(this.chkHousesDigCoor);
			this.grbCoordinatesWChart.Controls.Add(this.chkShowCoLat);
			this.grbCoordinatesWChart.Controls.Add(this.chkCoLatUseFilter);
			this.grbCoordinatesWChart.Controls.Add(this.cmbCoLatToShow);
			resources.ApplyResources(this.grbCoordinatesWChart, "grbCoordinatesWChart");
			this.grbCoordinatesWChart.TabStop = false;
			this.grbCoordinatesWChart.Name = "grbCoordinatesWChart";
			// 
			// chkShowSeconds
			// 
			resources.ApplyResources(this.chkShowSeconds, "chkShowSeconds");
			this.chkShowSeconds.UseVisualStyleBackColor = true;
			this.chkShowSeconds.Name = "chkShowSeconds";
			this.chkShowSeconds.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkShowHouses
			// 
			resources.ApplyResources(this.chkShowHouses, "chkShowHouses");
			this.chkShowHouses.UseVisualStyleBackColor = true;
			this.chkShowHouses.Name = "chkShowHouses";
			this.chkShowHouses.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkShowHouse2
			// 
			resources.ApplyResources(this.chkShowHouse2, "chkShowHouse2");
			this.chkShowHouse2.UseVisualStyleBackColor = true;
			this.chkShowHouse2.Name = "chkShowHouse2";
			this.chkShowHouse2.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkHousesDigCoor
			// 
			resources.ApplyResources(this.chkHousesDigCoor, "chkHousesDigCoor");
			this.chkHousesDigCoor.UseVisualStyleBackColor = true;
			this.chkHousesDigCoor.Name = "chkHousesDigCoor";
			this.chkHousesDigCoor.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkShowCoLat
			// 
			resources.ApplyResources(this.chkShowCoLat, "chkShowCoLat");
			this.chkShowCoLat.UseVisualStyleBackColor = true;
			this.chkShowCoLat.Name = "chkShowCoLat";
			this.chkShowCoLat.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// chkCoLatUseFilter
			// 
			resources.ApplyResources(this.chkCoLatUseFilter, "chkCoLatUseFilter");
			this.chkCoLatUseFilter.UseVisualStyleBackColor = true;
			this.chkCoLatUseFilter.Name = "chkCoLatUseFilter";
			this.chkCoLatUseFilter.CheckedChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// cmbCoLatToShow
			// 
			resources.ApplyResources(this.cmbCoLatToShow, "cmbCoLatToShow");
			this.cmbCoLatToShow.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbCoLatToShow.FormattingEnabled = true;
			this.cmbCoLatToShow.Name = "cmbCoLatToShow";
			this.cmbCoLatToShow.SelectedIndexChanged += new EventHandler(this.Appearance_ValueChanged);
			// 
			// tabSizes
			// 
			this.tabSizes.Controls.Add(this.tlpSizes);
			this.tabSizes.Controls.Add(this.toolStripSizes);
			resources.ApplyResources(this.tabSizes, "tabSizes");
			this.tabSizes.UseVisualStyleBackColor = true;
			this.tabSizes.Name = "tabSizes";
			// 
			// tlpSizes
			// 
			this.tlpSizes.ColumnCount = 7;
			this.tlpSizes.ColumnStyles.Add(new ColumnStyle());
			this.tlpSizes.ColumnStyles.Add(new ColumnStyle());
			this.tlpSizes.ColumnStyles.Add(new ColumnStyle());
			this.tlpSizes.ColumnStyles.Add(new ColumnStyle());
			this.tlpSizes.ColumnStyles.Add(new ColumnStyle());
			this.tlpSizes.ColumnStyles.Add(new ColumnStyle());
			this.tlpSizes.ColumnStyles.Add(new ColumnStyle());
			this.tlpSizes.Controls.Add(this.lblPadding, 0, 0);
			this.tlpSizes.Controls.Add(this.lblExtChart, 1, 0);
			this.tlpSizes.SetColumnSpan(this.lblExtChart, 2);
			this.tlpSizes.Controls.Add(this.lblIntChart, 3, 0);
			this.tlpSizes.SetColumnSpan(this.lblIntChart, 2);
			this.tlpSizes.Controls.Add(this.lblMinus, 5, 0);
			this.tlpSizes.SetColumnSpan(this.lblMinus, 2);
			this.tlpSizes.Controls.Add(this.lblStartExt, 1, 1);
			this.tlpSizes.Controls.Add(this.lblEndExt, 2, 1);
			this.tlpSizes.Controls.Add(this.lblStartInt, 3, 1);
			this.tlpSizes.Controls.Add(this.lblEndInt, 4, 1);
			this.tlpSizes.Controls.Add(this.lblZodiacPadding, 0, 2);
			this.tlpSizes.Controls.Add(this.nudZodiacOutOffset, 1, 2);
			this.tlpSizes.Controls.Add(this.lblZodiacWidth, 0, 3);
			this.tlpSizes.Controls.Add(this.nudZodiacWidth, 1, 3);
			this.tlpSizes.Controls.Add(this.lblPlanetAreaWidthExt, 0, 4);
			this.tlpSizes.Controls.Add(this.nudPlanetAreaWidthExt, 1, 4);
			this.tlpSizes.Controls.Add(this.lblPlanetAreaWidthInt, 0, 5);
			this.tlpSizes.Controls.Add(this.nudPlanetAreaWidthInt, 3, 5);
			this.tlpSizes.Controls.Add(this.lblCircleInCenterRadius, 0, 6);
			this.tlpSizes.Controls.Add(this.nudCircleInCenterRadius, 3, 6);
			this.tlpSizes.Controls.Add(this.lblAxes, 0, 7);
			this.tlpSizes.Controls.Add(this.nudAxesOutExt, 1, 7);
			this.tlpSizes.Controls.Add(this.nudAxesInnExt, 2, 7);
			this.tlpSizes.Controls.Add(this.nudAxesOutInt, 3, 7);
			this.tlpSizes.Controls.Add(this.nudAxesInnInt, 4, 7);
			this.tlpSizes.Controls.Add(this.lblHouses, 0, 8);
			this.tlpSizes.Controls.Add(this.nudHousesOutExt, 1, 8);
			this.tlpSizes.Controls.Add(this.nudHousesInnExt, 2, 8);
			this.tlpSizes.Controls.Add(this.nudHousesOutInt, 3, 8);
			this.tlpSizes.Controls.Add(this.nudHousesInnInt, 4, 8);
			this.tlpSizes.Controls.Add(this.lblHouseLabelsOffset, 0, 9);
			this.tlpSizes.Controls.Add(this.nudHouseLabelsExt, 1, 9);
			this.tlpSizes.Controls.Add(this.nudHouseLabelsInt, 3, 9);
			this.tlpSizes.Controls.Add(this.lblHouseLabelsPadding, 0, 10);
			this.tlpSizes.Controls.Add(this.trbHouseLabelsCuspOffsetExt, 1, 10);
			this.tlpSizes.SetColumnSpan(this.trbHouseLabelsCuspOffsetExt, 2);
			this.tlpSizes.Controls.Add(this.trbHouseLabelsCuspOffsetInt, 3, 10);
			this.tlpSizes.SetColumnSpan(this.trbHouseLabelsCuspOffsetInt, 2);
			this.tlpSizes.Controls.Add(this.lblObjectHatchLengthExt, 0, 11);
			this.tlpSizes.Controls.Add(this.nudObjHatchLengthExt, 1, 11);
			this.tlpSizes.Controls.Add(this.lblObjectHatchLengthInt, 0, 12);
			this.tlpSizes.Controls.Add(this.nudObjHatchLengthInt, 3, 12);
			this.tlpSizes.Controls.Add(this.lblObjectHatchLengthExt2, 0, 13);
			this.tlpSizes.Controls.Add(this.nudObjHatchLengthExt2, 1, 13);
			this.tlpSizes.Controls.Add(this.lblObjectHatchLengthInt2, 0, 14);
			this.tlpSizes.Controls.Add(this.nudObjHatchLengthInt2, 3, 14);
			this.tlpSizes.Controls.Add(this.lblObjHatchInnerWidthExt, 0, 15);
			this.tlpSizes.Controls.Add(this.trbObjHatchInnerWidthExt, 1, 15);
			this.tlpSizes.SetColumnSpan(this.trbObjHatchInnerWidthExt, 2);
			this.tlpSizes.Controls.Add(this.lblObjHatchInnerWidthInt, 0, 16);
			this.tlpSizes.Controls.Add(this.trbObjHatchInnerWidthInt, 3, 16);
			this.tlpSizes.SetColumnSpan(this.trbObjHatchInnerWidthInt, 2);
			this.tlpSizes.Controls.Add(this.lblObjectsDelta, 0, 17);
			this.tlpSizes.Controls.Add(this.nudObjDeltaExt, 1, 17);
			this.tlpSizes.Controls.Add(this.nudObjDeltaInt, 3, 17);
			this.tlpSizes.Controls.Add(this.lblStarsDelta, 0, 18);
			this.tlpSizes.Controls.Add(this.nudStarsDeltaExt, 1, 18);
			this.tlpSizes.Controls.Add(this.nudStarsDeltaInt, 3, 18);
			this.tlpSizes.Controls.Add(this.lblGeneralFont, 5, 2);
			this.tlpSizes.Controls.Add(this.tbrObjects, 6, 2);
			this.tlpSizes.Controls.Add(this.lblSignLabels, 5, 3);
			this.tlpSizes.Controls.Add(this.tbrSigns, 6, 3);
			this.tlpSizes.Controls.Add(this.lblHouseLabels, 5, 4);
			this.tlpSizes.Controls.Add(this.tbrHouses, 6, 4);
			this.tlpSizes.Controls.Add(this.lblStars, 5, 5);
			this.tlpSizes.Controls.Add(this.tbrStars, 6, 5);
			this.tlpSizes.Controls.Add(this.lblAspectSymbols, 5, 6);
			this.tlpSizes.Controls.Add(this.tbrAspects, 6, 6);
			this.tlpSizes.Controls.Add(this.lblFontSizeInformation, 5, 7);
			this.tlpSizes.Controls.Add(this.trbFontSizeInformation, 6, 7);
			this.tlpSizes.Controls.Add(this.lblFonSizeCoordinates, 5, 8);
			this.tlpSizes.Controls.Add(this.trbFontSizeCoordinates, 6, 8);
			this.tlpSizes.RowCount = 19;
			this.tlpSizes.RowStyles.Add(new RowStyle());
			this.tlpSizes.RowStyles.Add(new RowStyle());
			this.tlpSizes.RowStyles.Add(new RowStyle());
			this.tlpSizes.RowStyles.Add(new RowStyle());
			this.tlpSizes.RowStyles.Add(new RowStyle());
			this.tlpSizes.RowStyles.Add(new RowStyle());
			this.tlpSizes.RowStyles.Add(new RowStyle());
			this.tlpSizes.RowStyles.Add(new RowStyle());
			this.tlpSizes.RowStyles.Add(new RowStyle());
			this.tlpSizes.RowStyles.Add(new RowStyle());
			this.tlpSizes.RowStyles.Add(new RowStyle());
			this.tlpSizes.RowStyles.Add(new RowStyle());
			this.tlpSizes.RowStyles.Add(new RowStyle());
			this.tlpSizes.RowStyles.Add(new RowStyle());
			this.tlpSizes.RowStyles.Add(new RowStyle());
			this.tlpSizes.RowStyles.Add(new RowStyle());
			this.tlpSizes.RowStyles.Add(new RowStyle());
			this.tlpSizes.RowStyles.Add(new RowStyle());
			this.tlpSizes.RowStyles.Add(new RowStyle());
			resources.ApplyResources(this.tlpSizes, "tlpSizes");
			this.tlpSizes.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tlpSizes.Name = "tlpSizes";
			// 
			// lblPadding
			// 
			resources.ApplyResources(this.lblPadding, "lblPadding");
			this.lblPadding.Name = "lblPadding";
			// 
			// lblExtChart
			// 
			resources.ApplyResources(this.lblExtChart, "lblExtChart");
			this.lblExtChart.Name = "lblExtChart";
			// 
			// lblIntChart
			// 
			resources.ApplyResources(this.lblIntChart, "lblIntChart");
			this.lblIntChart.Name = "lblIntChart";
			// 
			// lblMinus
			// 
			resources.ApplyResources(this.lblMinus, "lblMinus");
			this.lblMinus.Name = "lblMinus";
			// 
			// lblStartExt
			// 
			resources.ApplyResources(this.lblStartExt, "lblStartExt");
			this.lblStartExt.Name = "lblStartExt";
			// 
			// lblEndExt
			// 
			resources.ApplyResources(this.lblEndExt, "lblEndExt");
			this.lblEndExt.Name = "lblEndExt";
			// 
			// lblStartInt
			// 
			resources.ApplyResources(this.lblStartInt, "lblStartInt");
			this.lblStartInt.Name = "lblStartInt";
			// 
			// lblEndInt
			// 
			resources.ApplyResources(this.lblEndInt, "lblEndInt");
			this.lblEndInt.Name = "lblEndInt";
			// 
			// lblZodiacPadding
			// 
			resources.ApplyResources(this.lblZodiacPadding, "lblZodiacPadding");
			this.lblZodiacPadding.Name = "lblZodiacPadding";
			// 
			// nudZodiacOutOffset
			// 
			resources.ApplyResources(this.nudZodiacOutOffset, "nudZodiacOutOffset");
			this.nudZodiacOutOffset.Maximum = new decimal(new int[] { 500, 0, 0, 0});
			this.nudZodiacOutOffset.Name = "nudZodiacOutOffset";
			this.nudZodiacOutOffset.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			// 
			// lblZodiacWidth
			// 
			resources.ApplyResources(this.lblZodiacWidth, "lblZodiacWidth");
			this.lblZodiacWidth.Name = "lblZodiacWidth";
			// 
			// nudZodiacWidth
			// 
			resources.ApplyResources(this.nudZodiacWidth, "nudZodiacWidth");
			this.nudZodiacWidth.Maximum = new decimal(new int[] { 500, 0, 0, 0});
			this.nudZodiacWidth.Name = "nudZodiacWidth";
			this.nudZodiacWidth.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			// 
			// lblPlanetAreaWidthExt
			// 
			resources.ApplyResources(this.lblPlanetAreaWidthExt, "lblPlanetAreaWidthExt");
			this.lblPlanetAreaWidthExt.Name = "lblPlanetAreaWidthExt";
			// 
			// nudPlanetAreaWidthExt
			// 
			resources.ApplyResources(this.nudPlanetAreaWidthExt, "nudPlanetAreaWidthExt");
			this.nudPlanetAreaWidthExt.Maximum = new decimal(new int[] { 500, 0, 0, 0});
			this.nudPlanetAreaWidthExt.Name = "nudPlanetAreaWidthExt";
			this.nudPlanetAreaWidthExt.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			// 
			// lblPlanetAreaWidthInt
			// 
			resources.ApplyResources(this.lblPlanetAreaWidthInt, "lblPlanetAreaWidthInt");
			this.lblPlanetAreaWidthInt.Name = "lblPlanetAreaWidthInt";
			// 
			// nudPlanetAreaWidthInt
			// 
			resources.ApplyResources(this.nudPlanetAreaWidthInt, "nudPlanetAreaWidthInt");
			this.nudPlanetAreaWidthInt.Maximum = new decimal(new int[] { 500, 0, 0, 0});
			this.nudPlanetAreaWidthInt.Name = "nudPlanetAreaWidthInt";
			this.nudPlanetAreaWidthInt.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			// 
			// lblCircleInCenterRadius
			// 
			resources.ApplyResources(this.lblCircleInCenterRadius, "lblCircleInCenterRadius");
			this.lblCircleInCenterRadius.Name = "lblCircleInCenterRadius";
			// 
			// nudCircleInCenterRadius
			// 
			resources.ApplyResources(this.nudCircleInCenterRadius, "nudCircleInCenterRadius");
			this.nudCircleInCenterRadius.Maximum = new decimal(new int[] { 500, 0, 0, 0});
			this.nudCircleInCenterRadius.Name = "nudCircleInCenterRadius";
			this.nudCircleInCenterRadius.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			// 
			// lblAxes
			// 
			resources.ApplyResources(this.lblAxes, "lblAxes");
			this.lblAxes.Name = "lblAxes";
			// 
			// nudAxesOutExt
			// 
			resources.ApplyResources(this.nudAxesOutExt, "nudAxesOutExt");
			this.nudAxesOutExt.Maximum = new decimal(new int[] { 500, 0, 0, 0});
			this.nudAxesOutExt.Name = "nudAxesOutExt";
			this.nudAxesOutExt.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			// 
			// nudAxesInnExt
			// 
			resources.ApplyResources(this.nudAxesInnExt, "nudAxesInnExt");
			this.nudAxesInnExt.ContextMenuStrip = this.cmsSizes;
			this.nudAxesInnExt.Maximum = new decimal(new int[] { 500, 0, 0, 0});
			this.nudAxesInnExt.Name = "nudAxesInnExt";
			this.nudAxesInnExt.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			// 
			// nudAxesOutInt
			// 
			resources.ApplyResources(this.nudAxesOutInt, "nudAxesOutInt");
			this.nudAxesOutInt.Maximum = new decimal(new int[] { 500, 0, 0, 0});
			this.nudAxesOutInt.Name = "nudAxesOutInt";
			this.nudAxesOutInt.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			// 
			// nudAxesInnInt
			// 
			resources.ApplyResources(this.nudAxesInnInt, "nudAxesInnInt");
			this.nudAxesInnInt.ContextMenuStrip = this.cmsSizes;
			this.nudAxesInnInt.Maximum = new decimal(new int[] { 500, 0, 0, 0});
			this.nudAxesInnInt.Name = "nudAxesInnInt";
			this.nudAxesInnInt.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			// 
			// lblHouses
			// 
			resources.ApplyResources(this.lblHouses, "lblHouses");
			this.lblHouses.Name = "lblHouses";
			// 
			// nudHousesOutExt
			// 
			resources.ApplyResources(this.nudHousesOutExt, "nudHousesOutExt");
			this.nudHousesOutExt.Maximum = new decimal(new int[] { 500, 0, 0, 0});
			this.nudHousesOutExt.Name = "nudHousesOutExt";
			this.nudHousesOutExt.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			// 
			// nudHousesInnExt
			// 
			resources.ApplyResources(this.nudHousesInnExt, "nudHousesInnExt");
			this.nudHousesInnExt.ContextMenuStrip = this.cmsSizes;
			this.nudHousesInnExt.Maximum = new decimal(new int[] { 500, 0, 0, 0});
			this.nudHousesInnExt.Name = "nudHousesInnExt";
			this.nudHousesInnExt.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			// 
			// nudHousesOutInt
			// 
			resources.ApplyResources(this.nudHousesOutInt, "nudHousesOutInt");
			this.nudHousesOutInt.Maximum = new decimal(new int[] { 500, 0, 0, 0});
			this.nudHousesOutInt.Name = "nudHousesOutInt";
			this.nudHousesOutInt.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			// 
			// nudHousesInnInt
			// 
			resources.ApplyResources(this.nudHousesInnInt, "nudHousesInnInt");
			this.nudHousesInnInt.ContextMenuStrip = this.cmsSizes;
			this.nudHousesInnInt.Maximum = new decimal(new int[] { 500, 0, 0, 0});
			this.nudHousesInnInt.Name = "nudHousesInnInt";
			this.nudHousesInnInt.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			// 
			// lblHouseLabelsOffset
			// 
			resources.ApplyResources(this.lblHouseLabelsOffset, "lblHouseLabelsOffset");
			this.lblHouseLabelsOffset.Name = "lblHouseLabelsOffset";
			// 
			// nudHouseLabelsExt
			// 
			resources.ApplyResources(this.nudHouseLabelsExt, "nudHouseLabelsExt");
			this.nudHouseLabelsExt.Maximum = new decimal(new int[] { 500, 0, 0, 0});
			this.nudHouseLabelsExt.Name = "nudHouseLabelsExt";
			this.nudHouseLabelsExt.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			// 
			// nudHouseLabelsInt
			// 
			resources.ApplyResources(this.nudHouseLabelsInt, "nudHouseLabelsInt");
			this.nudHouseLabelsInt.Maximum = new decimal(new int[] { 500, 0, 0, 0});
			this.nudHouseLabelsInt.Name = "nudHouseLabelsInt";
			this.nudHouseLabelsInt.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			// 
			// lblHouseLabelsPadding
			// 
			resources.ApplyResources(this.lblHouseLabelsPadding, "lblHouseLabelsPadding");
			this.lblHouseLabelsPadding.Name = "lblHouseLabelsPadding";
			// 
			// trbHouseLabelsCuspOffsetExt
			// 
			resources.ApplyResources(this.trbHouseLabelsCuspOffsetExt, "trbHouseLabelsCuspOffsetExt");
			this.trbHouseLabelsCuspOffsetExt.Maximum = 15;
			this.trbHouseLabelsCuspOffsetExt.TickStyle = TickStyle.None;
			this.trbHouseLabelsCuspOffsetExt.Name = "trbHouseLabelsCuspOffsetExt";
			this.trbHouseLabelsCuspOffsetExt.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			this.trbHouseLabelsCuspOffsetExt.MouseMove += new MouseEventHandler(this.trbValue_MouseMove);
			// 
			// trbHouseLabelsCuspOffsetInt
			// 
			resources.ApplyResources(this.trbHouseLabelsCuspOffsetInt, "trbHouseLabelsCuspOffsetInt");
			this.trbHouseLabelsCuspOffsetInt.Maximum = 15;
			this.trbHouseLabelsCuspOffsetInt.TickStyle = TickStyle.None;
			this.trbHouseLabelsCuspOffsetInt.Name = "trbHouseLabelsCuspOffsetInt";
			this.trbHouseLabelsCuspOffsetInt.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			this.trbHouseLabelsCuspOffsetInt.MouseMove += new MouseEventHandler(this.trbValue_MouseMove);
			// 
			// lblObjectHatchLengthExt
			// 
			resources.ApplyResources(this.lblObjectHatchLengthExt, "lblObjectHatchLengthExt");
			this.lblObjectHatchLengthExt.Name = "lblObjectHatchLengthExt";
			// 
			// nudObjHatchLengthExt
			// 
			resources.ApplyResources(this.nudObjHatchLengthExt, "nudObjHatchLengthExt");
			this.nudObjHatchLengthExt.Maximum = new decimal(new int[] { 50, 0, 0, 0});
			this.nudObjHatchLengthExt.Name = "nudObjHatchLengthExt";
			this.nudObjHatchLengthExt.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			// 
			// lblObjectHatchLengthInt
			// 
			resources.ApplyResources(this.lblObjectHatchLengthInt, "lblObjectHatchLengthInt");
			this.lblObjectHatchLengthInt.Name = "lblObjectHatchLengthInt";
			// 
			// nudObjHatchLengthInt
			// 
			resources.ApplyResources(this.nudObjHatchLengthInt, "nudObjHatchLengthInt");
			this.nudObjHatchLengthInt.Maximum = new decimal(new int[] { 50, 0, 0, 0});
			this.nudObjHatchLengthInt.Name = "nudObjHatchLengthInt";
			this.nudObjHatchLengthInt.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			// 
			// lblObjectHatchLengthExt2
			// 
			resources.ApplyResources(this.lblObjectHatchLengthExt2, "lblObjectHatchLengthExt2");
			this.lblObjectHatchLengthExt2.Name = "lblObjectHatchLengthExt2";
			// 
			// nudObjHatchLengthExt2
			// 
			resources.ApplyResources(this.nudObjHatchLengthExt2, "nudObjHatchLengthExt2");
			this.nudObjHatchLengthExt2.Maximum = new decimal(new int[] { 50, 0, 0, 0});
			this.nudObjHatchLengthExt2.Name = "nudObjHatchLengthExt2";
			this.nudObjHatchLengthExt2.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			// 
			// lblObjectHatchLengthInt2
			// 
			resources.ApplyResources(this.lblObjectHatchLengthInt2, "lblObjectHatchLengthInt2");
			this.lblObjectHatchLengthInt2.Name = "lblObjectHatchLengthInt2";
			// 
			// nudObjHatchLengthInt2
			// 
			resources.ApplyResources(this.nudObjHatchLengthInt2, "nudObjHatchLengthInt2");
			this.nudObjHatchLengthInt2.Maximum = new decimal(new int[] { 50, 0, 0, 0});
			this.nudObjHatchLengthInt2.Name = "nudObjHatchLengthInt2";
			this.nudObjHatchLengthInt2.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			// 
			// lblObjHatchInnerWidthExt
			// 
			resources.ApplyResources(this.lblObjHatchInnerWidthExt, "lblObjHatchInnerWidthExt");
			this.lblObjHatchInnerWidthExt.Name = "lblObjHatchInnerWidthExt";
			// 
			// trbObjHatchInnerWidthExt
			// 
			resources.ApplyResources(this.trbObjHatchInnerWidthExt, "trbObjHatchInnerWidthExt");
			this.trbObjHatchInnerWidthExt.Maximum = 5;
			this.trbObjHatchInnerWidthExt.TickStyle = TickStyle.None;
			this.trbObjHatchInnerWidthExt.Name = "trbObjHatchInnerWidthExt";
			this.trbObjHatchInnerWidthExt.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			this.trbObjHatchInnerWidthExt.MouseMove += new MouseEventHandler(this.trbValue_MouseMove);
			// 
			// lblObjHatchInnerWidthInt
			// 
			resources.ApplyResources(this.lblObjHatchInnerWidthInt, "lblObjHatchInnerWidthInt");
			this.lblObjHatchInnerWidthInt.Name = "lblObjHatchInnerWidthInt";
			// 
			// trbObjHatchInnerWidthInt
			// 
			resources.ApplyResources(this.trbObjHatchInnerWidthInt, "trbObjHatchInnerWidthInt");
			this.trbObjHatchInnerWidthInt.Maximum = 5;
			this.trbObjHatchInnerWidthInt.TickStyle = TickStyle.None;
			this.trbObjHatchInnerWidthInt.Name = "trbObjHatchInnerWidthInt";
			this.trbObjHatchInnerWidthInt.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			this.trbObjHatchInnerWidthInt.MouseMove += new MouseEventHandler(this.trbValue_MouseMove);
			// 
			// lblObjectsDelta
			// 
			resources.ApplyResources(this.lblObjectsDelta, "lblObjectsDelta");
			this.lblObjectsDelta.Name = "lblObjectsDelta";
			// 
			// nudObjDeltaExt
			// 
			resources.ApplyResources(this.nudObjDeltaExt, "nudObjDeltaExt");
			this.nudObjDeltaExt.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648});
			this.nudObjDeltaExt.Name = "nudObjDeltaExt";
			this.nudObjDeltaExt.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			// 
			// nudObjDeltaInt
			// 
			resources.ApplyResources(this.nudObjDeltaInt, "nudObjDeltaInt");
			this.nudObjDeltaInt.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648});
			this.nudObjDeltaInt.Name = "nudObjDeltaInt";
			this.nudObjDeltaInt.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			// 
			// lblStarsDelta
			// 
			resources.ApplyResources(this.lblStarsDelta, "lblStarsDelta");
			this.lblStarsDelta.Name = "lblStarsDelta";
			// 
			// nudStarsDeltaExt
			// 
			resources.ApplyResources(this.nudStarsDeltaExt, "nudStarsDeltaExt");
			this.nudStarsDeltaExt.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648});
			this.nudStarsDeltaExt.Name = "nudStarsDeltaExt";
			this.nudStarsDeltaExt.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			// 
			// nudStarsDeltaInt
			// 
			resources.ApplyResources(this.nudStarsDeltaInt, "nudStarsDeltaInt");
			this.nudStarsDeltaInt.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648});
			this.nudStarsDeltaInt.Name = "nudStarsDeltaInt";
			this.nudStarsDeltaInt.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			// 
			// lblGeneralFont
			// 
			resources.ApplyResources(this.lblGeneralFont, "lblGeneralFont");
			this.lblGeneralFont.Name = "lblGeneralFont";
			// 
			// tbrObjects
			// 
			resources.ApplyResources(this.tbrObjects, "tbrObjects");
			this.tbrObjects.Maximum = 5;
			this.tbrObjects.Minimum = -5;
			this.tbrObjects.TickStyle = TickStyle.None;
			this.tbrObjects.Name = "tbrObjects";
			this.tbrObjects.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			this.tbrObjects.MouseMove += new MouseEventHandler(this.trbValue_MouseMove);
			// 
			// lblSignLabels
			// 
			resources.ApplyResources(this.lblSignLabels, "lblSignLabels");
			this.lblSignLabels.Name = "lblSignLabels";
			// 
			// tbrSigns
			// 
			resources.ApplyResources(this.tbrSigns, "tbrSigns");
			this.tbrSigns.Maximum = 5;
			this.tbrSigns.Minimum = -5;
			this.tbrSigns.TickStyle = TickStyle.None;
			this.tbrSigns.Name = "tbrSigns";
			this.tbrSigns.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			this.tbrSigns.MouseMove += new MouseEventHandler(this.trbValue_MouseMove);
			// 
			// lblHouseLabels
			// 
			resources.ApplyResources(this.lblHouseLabels, "lblHouseLabels");
			this.lblHouseLabels.Name = "lblHouseLabels";
			// 
			// tbrHouses
			// 
			resources.ApplyResources(this.tbrHouses, "tbrHouses");
			this.tbrHouses.Maximum = 5;
			this.tbrHouses.Minimum = -5;
			this.tbrHouses.TickStyle = TickStyle.None;
			this.tbrHouses.Name = "tbrHouses";
			this.tbrHouses.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			this.tbrHouses.MouseMove += new MouseEventHandler(this.trbValue_MouseMove);
			// 
			// lblStars
			// 
			resources.ApplyResources(this.lblStars, "lblStars");
			this.lblStars.Name = "lblStars";
			// 
			// tbrStars
			// 
			resources.ApplyResources(this.tbrStars, "tbrStars");
			this.tbrStars.Maximum = 5;
			this.tbrStars.Minimum = -5;
			this.tbrStars.TickStyle = TickStyle.None;
			this.tbrStars.Name = "tbrStars";
			this.tbrStars.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			this.tbrStars.MouseMove += new MouseEventHandler(this.trbValue_MouseMove);
			// 
			// lblAspectSymbols
			// 
			resources.ApplyResources(this.lblAspectSymbols, "lblAspectSymbols");
			this.lblAspectSymbols.Name = "lblAspectSymbols";
			// 
			// tbrAspects
			// 
			resources.ApplyResources(this.tbrAspects, "tbrAspects");
			this.tbrAspects.Maximum = 5;
			this.tbrAspects.Minimum = -5;
			this.tbrAspects.TickStyle = TickStyle.None;
			this.tbrAspects.Name = "tbrAspects";
			this.tbrAspects.ValueChanged += new EventHandler(this.sizes_ValueChanged);
			this.tbrAspects.MouseMove += new MouseEventHandler(this.trbValue_MouseMove);
			// 
			// lblFontSizeInformation
			// 
			resources.ApplyResources(this.lblFontSizeInformation, "lblFontSizeInformation");
			this.lblFontSizeInformation.Name = "lblFontSizeInformation";
			// 
			// trbFontSizeInformation
			// 
			resources.ApplyResources(this.trbFontSizeInformation, "trbFontSizeInformation");
			this.trbFontSizeInformation.Maximum = 5;
			this.trbFontSizeInformation.Minimum = -5;
			this.trbFontSizeInformation.TickStyle = TickStyle.None;
			this.trbFontSizeInformation.Name = "trbFontSizeInformation";
			this.trbFontSizeInformation.ValueChanged += new EventHandler(this.trbFontSizeInformation_ValueChanged);
			this.trbFontSizeInformation.MouseMove += new MouseEventHandler(this.trbValue_MouseMove);
			// 
			// lblFonSizeCoordinates
			// 
			resources.ApplyResources(this.lblFonSizeCoordinates, "lblFonSizeCoordinates");
			this.lblFonSizeCoordinates.Name = "lblFonSizeCoordinates";
			// 
			// trbFontSizeCoordinates
			// 
			resources.ApplyResources(this.trbFontSizeCoordinates, "trbFontSizeCoordinates");
			this.trbFontSizeCoordinates.Maximum = 5;
			this.trbFontSizeCoordinates.Minimum = -5;
			this.trbFontSizeCoordinates.TickStyle = TickStyle.None;
			this.trbFontSizeCoordinates.Name = "trbFontSizeCoordinates";
			this.trbFontSizeCoordinates.ValueChanged += new EventHandler(this.trbFontSizeCoordinates_ValueChanged);
			this.trbFontSizeCoordinates.MouseMove += new MouseEventHandler(this.trbValue_MouseMove);
			// 
			// toolStripSizes
			// 
			this.toolStripSizes.Items.AddRange(new ToolStripItem[] {
				this.tsbVisual,
				this.tsbResetSizes,
				this.tsbStretchHouses});
			resources.ApplyResources(this.toolStripSizes, "toolStripSizes");
			this.toolStripSizes.GripStyle = ToolStripGripStyle.Hidden;
			this.toolStripSizes.Name = "toolStripSizes";
			// 
			// tsbVisual
			// 
			resources.ApplyResources(this.tsbVisual, "tsbVisual");
			this.tsbVisual.CheckOnClick = true;
			this.tsbVisual.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.tsbVisual.Name = "tsbVisual";
			this.tsbVisual.CheckedChanged += new EventHandler(this.tsbVisual_CheckedChanged);
			// 
			// tsbResetSizes
			// 
			resources.ApplyResources(this.tsbResetSizes, "tsbResetSizes");
			this.tsbResetSizes.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.tsbResetSizes.Name = "tsbResetSizes";
			this.tsbResetSizes.Click += new EventHandler(this.btnResetSizes_Click);
			// 
			// tsbStretchHouses
			// 
			resources.ApplyResources(this.tsbStretchHouses, "tsbStretchHouses");
			this.tsbStretchHouses.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.tsbStretchHouses.Name = "tsbStretchHouses";
			this.tsbStretchHouses.Click += new EventHandler(this.btnStretchHouses_Click);
			// 
			// tabSpeed
			// 
			this.tabSpeed.Controls.Add(this.dgvSpeed);
			this.tabSpeed.Controls.Add(this.toolStripSpeed);
			this.tabSpeed.Controls.Add(this.dgvNavigatorSpeed);
			resources.ApplyResources(this.tabSpeed, "tabSpeed");
			this.tabSpeed.UseVisualStyleBackColor = true;
			this.tabSpeed.Name = "tabSpeed";
			// 
			// dgvSpeed
			// 
			this.dgvSpeed.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvSpeed.Columns.AddRange(new DataGridViewColumn[] {
				this.objName,
				this.fast,
				this.slow,
				this.stat,
				this.mean,
				this.max,
				this.maxRetro});
			resources.ApplyResources(this.dgvSpeed, "dgvSpeed");
			this.dgvSpeed.AllowUserToAddRows = false;
			this.dgvSpeed.AutoGenerateColumns = false;
			this.dgvSpeed.ContextMenuStrip = this.cmsSpeed;
			this.dgvSpeed.DataSource = this.bsPlanetSpeedDef;
			this.dgvSpeed.Name = "dgvSpeed";
			this.dgvSpeed.CellEndEdit += new DataGridViewCellEventHandler(this.dgvSpeed_CellEndEdit);
			this.dgvSpeed.DataError += new DataGridViewDataErrorEventHandler(this.dgvSpeed_DataError);
			// 
			// objName
			// 
			resources.ApplyResources(this.objName, "objName");
			this.objName.DataPropertyName = "Obj";
			this.objName.Name = "objName";
			// 
			// fast
			// 
			resources.ApplyResources(this.fast, "fast");
			this.fast.DataPropertyName = "Fast";
			this.fast.Name = "fast";
			// 
			// slow
			// 
			resources.ApplyResources(this.slow, "slow");
			this.slow.DataPropertyName = "Slow";
			this.slow.Name = "slow";
			// 
			// stat
			// 
			resources.ApplyResources(this.stat, "stat");
			this.stat.DataPropertyName = "Stat";
			this.stat.Name = "stat";
			// 
			// mean
			// 
			resources.ApplyResources(this.mean, "mean");
			this.mean.DataPropertyName = "Mean";
			this.mean.Name = "mean";
			// 
			// max
			// 
			resources.ApplyResources(this.max, "max");
			this.max.DataPropertyName = "Max";
			this.max.Name = "max";
			// 
			// maxRetro
			// 
			resources.ApplyResources(this.maxRetro, "maxRetro");
			this.maxRetro.DataPropertyName = "MaxRetro";
			this.maxRetro.Name = "maxRetro";
			// 
			// toolStripSpeed
			// 
			this.toolStripSpeed.Items.AddRange(new ToolStripItem[] {
				this.tslTitle,
				this.toolStripSeparator1,
				this.tsbDefault});
			resources.ApplyResources(this.toolStripSpeed, "toolStripSpeed");
			this.toolStripSpeed.GripStyle = ToolStripGripStyle.Hidden;
			this.toolStripSpeed.Name = "toolStripSpeed";
			// 
			// tslTitle
			// 
			resources.ApplyResources(this.tslTitle, "tslTitle");
			this.tslTitle.Name = "tslTitle";
			// 
			// toolStripSeparator1
			// 
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// 
			// tsbDefault
			// 
			resources.ApplyResources(this.tsbDefault, "tsbDefault");
			this.tsbDefault.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.tsbDefault.Name = "tsbDefault";
			this.tsbDefault.Click += new EventHandler(this.tsbDefault_Click);
			// 
			// dgvNavigatorSpeed
			// 
			resources.ApplyResources(this.dgvNavigatorSpeed, "dgvNavigatorSpeed");
			this.dgvNavigatorSpeed.DataGridViewLinked = this.dgvSpeed;
			this.dgvNavigatorSpeed.EditBtnVisible = false;
			this.dgvNavigatorSpeed.EditSectionVisible = true;
			this.dgvNavigatorSpeed.GripStyle = ToolStripGripStyle.Hidden;
			this.dgvNavigatorSpeed.Name = "dgvNavigatorSpeed";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnLoad);
			this.panel1.Controls.Add(this.btnSave);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.btnApply);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// btnLoad
			// 
			resources.ApplyResources(this.btnLoad, "btnLoad");
			this.btnLoad.UseVisualStyleBackColor = true;
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Click += new EventHandler(this.btnLoad_Click);
			// 
			// btnSave
			// 
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Name = "btnSave";
			this.btnSave.Click += new EventHandler(this.BtnSave_Click);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Name = "btnOK";
			// 
			// btnApply
			// 
			resources.ApplyResources(this.btnApply, "btnApply");
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Name = "btnApply";
			this.btnApply.Click += new EventHandler(this.btnApply_Click);
			// 
			// bsCfg
			// 
			this.bsCfg.DataSource = typeof(AstroConfig);
			// 
			// toolTip1
			// 
			// 
			// saveConfigDialog
			// 
			resources.ApplyResources(this.saveConfigDialog, "saveConfigDialog");
			// 
			// openConfigDialog
			// 
			resources.ApplyResources(this.openConfigDialog, "openConfigDialog");
			// 
			// cmsSizes
			// 
			this.cmsSizes.Items.AddRange(new ToolStripItem[] {
				this.alignToThePlanetAreaToolStripMenuItem,
				this.stretchToThePlanetAreaToolStripMenuItem});
			resources.ApplyResources(this.cmsSizes, "cmsSizes");
			this.cmsSizes.Name = "cmsSizes";
			// 
			// alignToThePlanetAreaToolStripMenuItem
			// 
			resources.ApplyResources(this.alignToThePlanetAreaToolStripMenuItem, "alignToThePlanetAreaToolStripMenuItem");
			this.alignToThePlanetAreaToolStripMenuItem.Name = "alignToThePlanetAreaToolStripMenuItem";
			this.alignToThePlanetAreaToolStripMenuItem.Click += new EventHandler(this.alignToThePlanetAreaToolStripMenuItem_Click);
			// 
			// stretchToThePlanetAreaToolStripMenuItem
			// 
			resources.ApplyResources(this.stretchToThePlanetAreaToolStripMenuItem, "stretchToThePlanetAreaToolStripMenuItem");
			this.stretchToThePlanetAreaToolStripMenuItem.Name = "stretchToThePlanetAreaToolStripMenuItem";
			this.stretchToThePlanetAreaToolStripMenuItem.Click += new EventHandler(this.stretchToThePlanetAreaToolStripMenuItem_Click);
			// 
			// bsPlanetSpeedDef
			// 
			this.bsPlanetSpeedDef.DataSource = typeof(PlanetSpeedDefRec);
			// 
			// cmsSpeed
			// 
			this.cmsSpeed.Items.AddRange(new ToolStripItem[] {
				this.copyToolStripMenuItem,
				this.pasteToolStripMenuItem});
			resources.ApplyResources(this.cmsSpeed, "cmsSpeed");
			this.cmsSpeed.Name = "cmsSpeed";
			this.cmsSpeed.Opening += new CancelEventHandler(this.cmsSpeed_Opening);
			// 
			// copyToolStripMenuItem
			// 
			resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.Click += new EventHandler(this.copyToolStripMenuItem_Click);
			// 
			// pasteToolStripMenuItem
			// 
			resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
			this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			this.pasteToolStripMenuItem.Click += new EventHandler(this.pasteToolStripMenuItem_Click);
			// 
			// FrmConfig
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.Controls.Add(this.tabControlTabs);
			this.Controls.Add(this.panel1);
			this.MinimizeBox = false;
			this.Name = "FrmConfig";
			this.ShowInTaskbar = false;
			this.FormClosed += new FormClosedEventHandler(this.FrmConfig_FormClosed);
			this.Load += new EventHandler(this.FrmConfig_Load);
			this.cmsSpeed.ResumeLayout(false);
			((ISupportInitialize)(this.bsPlanetSpeedDef)).EndInit();
			this.cmsSizes.ResumeLayout(false);
			((ISupportInitialize)(this.bsCfg)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.dgvNavigatorSpeed.ResumeLayout(false);
			this.dgvNavigatorSpeed.PerformLayout();
			this.toolStripSpeed.ResumeLayout(false);
			this.toolStripSpeed.PerformLayout();
			((ISupportInitialize)(this.dgvSpeed)).EndInit();
			this.tabSpeed.ResumeLayout(false);
			this.tabSpeed.PerformLayout();
			this.toolStripSizes.ResumeLayout(false);
			this.toolStripSizes.PerformLayout();
			((ISupportInitialize)(this.trbFontSizeCoordinates)).EndInit();
			((ISupportInitialize)(this.trbFontSizeInformation)).EndInit();
			((ISupportInitialize)(this.tbrAspects)).EndInit();
			((ISupportInitialize)(this.tbrStars)).EndInit();
			((ISupportInitialize)(this.tbrHouses)).EndInit();
			((ISupportInitialize)(this.tbrSigns)).EndInit();
			((ISupportInitialize)(this.tbrObjects)).EndInit();
			((ISupportInitialize)(this.nudStarsDeltaInt)).EndInit();
			((ISupportInitialize)(this.nudStarsDeltaExt)).EndInit();
			((ISupportInitialize)(this.nudObjDeltaInt)).EndInit();
			((ISupportInitialize)(this.nudObjDeltaExt)).EndInit();
			((ISupportInitialize)(this.trbObjHatchInnerWidthInt)).EndInit();
			((ISupportInitialize)(this.trbObjHatchInnerWidthExt)).EndInit();
			((ISupportInitialize)(this.nudObjHatchLengthInt2)).EndInit();
			((ISupportInitialize)(this.nudObjHatchLengthExt2)).EndInit();
			((ISupportInitialize)(this.nudObjHatchLengthInt)).EndInit();
			((ISupportInitialize)(this.nudObjHatchLengthExt)).EndInit();
			((ISupportInitialize)(this.trbHouseLabelsCuspOffsetInt)).EndInit();
			((ISupportInitialize)(this.trbHouseLabelsCuspOffsetExt)).EndInit();
			((ISupportInitialize)(this.nudHouseLabelsInt)).EndInit();
			((ISupportInitialize)(this.nudHouseLabelsExt)).EndInit();
			((ISupportInitialize)(this.nudHousesInnInt)).EndInit();
			((ISupportInitialize)(this.nudHousesOutInt)).EndInit();
			((ISupportInitialize)(this.nudHousesInnExt)).EndInit();
			((ISupportInitialize)(this.nudHousesOutExt)).EndInit();
			((ISupportInitialize)(this.nudAxesInnInt)).EndInit();
			((ISupportInitialize)(this.nudAxesOutInt)).EndInit();
			((ISupportInitialize)(this.nudAxesInnExt)).EndInit();
			((ISupportInitialize)(this.nudAxesOutExt)).EndInit();
			((ISupportInitialize)(this.nudCircleInCenterRadius)).EndInit();
			((ISupportInitialize)(this.nudPlanetAreaWidthInt)).EndInit();
			((ISupportInitialize)(this.nudPlanetAreaWidthExt)).EndInit();
			((ISupportInitialize)(this.nudZodiacWidth)).EndInit();
			((ISupportInitialize)(this.nudZodiacOutOffset)).EndInit();
			this.tlpSizes.ResumeLayout(false);
			this.tlpSizes.PerformLayout();
			this.tabSizes.ResumeLayout(false);
			this.tabSizes.PerformLayout();
			this.grbCoordinatesWChart.ResumeLayout(false);
			this.grbCoordinatesWChart.PerformLayout();
			this.grbChart.ResumeLayout(false);
			this.grbChart.PerformLayout();
			((ISupportInitialize)(this.trbExactAspectWidth)).EndInit();
			this.grbChartOpt.ResumeLayout(false);
			this.grbChartOpt.PerformLayout();
			this.tabAppearance.ResumeLayout(false);
			this.tabAppearance.PerformLayout();
			((ISupportInitialize)(this.dgvLbiSelections)).EndInit();
			this.dgnInterpret.ResumeLayout(false);
			this.dgnInterpret.PerformLayout();
			this.tabInterprMod.ResumeLayout(false);
			this.tabInterprMod.PerformLayout();
			((ISupportInitialize)(this.nudDecenniaYear)).EndInit();
			this.grbDecennia.ResumeLayout(false);
			this.grbDecennia.PerformLayout();
			((ISupportInitialize)(this.nudAphesisYear)).EndInit();
			this.grbAphesis.ResumeLayout(false);
			this.grbAphesis.PerformLayout();
			this.pnlMFRef.ResumeLayout(false);
			this.pnlMFRef.PerformLayout();
			this.pnlSequence.ResumeLayout(false);
			this.pnlSequence.PerformLayout();
			this.pnlPeriods.ResumeLayout(false);
			this.pnlPeriods.PerformLayout();
			this.grbMinorFirdar.ResumeLayout(false);
			this.grbMinorFirdar.PerformLayout();
			((ISupportInitialize)(this.nudFirdarYear)).EndInit();
			this.grbFirdar.ResumeLayout(false);
			this.grbFirdar.PerformLayout();
			this.tabTimeLords.ResumeLayout(false);
			this.tabTimeLords.PerformLayout();
			this.grbDoryphory.ResumeLayout(false);
			this.grbDoryphory.PerformLayout();
			this.grbViaCombusta.ResumeLayout(false);
			this.grbViaCombusta.PerformLayout();
			this.grbSunEvents.ResumeLayout(false);
			this.grbSunEvents.PerformLayout();
			this.tabDefinitions.ResumeLayout(false);
			this.tabDefinitions.PerformLayout();
			this.grbObjInHouse.ResumeLayout(false);
			this.grbObjInHouse.PerformLayout();
			this.hegHouseObjs.ResumeLayout(false);
			this.hegHouseObjs.PerformLayout();
			((ISupportInitialize)(this.nudPercentOfHouse)).EndInit();
			((ISupportInitialize)(this.nudPercentOfSign)).EndInit();
			this.grbCoRulers.ResumeLayout(false);
			this.grbCoRulers.PerformLayout();
			this.grbHouseSign.ResumeLayout(false);
			this.grbHouseSign.PerformLayout();
			this.grbRulers.ResumeLayout(false);
			this.grbRulers.PerformLayout();
			this.tabRulers.ResumeLayout(false);
			this.tabRulers.PerformLayout();
			((ISupportInitialize)(this.dgvSASelections)).EndInit();
			this.dgnSA.ResumeLayout(false);
			this.dgnSA.PerformLayout();
			this.tabAspectSys.ResumeLayout(false);
			this.tabAspectSys.PerformLayout();
			((ISupportInitialize)(this.dgvObjSetSelections)).EndInit();
			this.dgnObjSet.ResumeLayout(false);
			this.dgnObjSet.PerformLayout();
			this.tabObjectSet.ResumeLayout(false);
			this.tabObjectSet.PerformLayout();
			this.gbAspectTable.ResumeLayout(false);
			this.gbAspectTable.PerformLayout();
			this.grbAspectedPoints.ResumeLayout(false);
			this.grbAspectedPoints.PerformLayout();
			this.grbDrawAspects.ResumeLayout(false);
			this.grbDrawAspects.PerformLayout();
			((ISupportInitialize)(this.udHarmonic)).EndInit();
			this.grbHarmonic.ResumeLayout(false);
			this.grbHarmonic.PerformLayout();
			this.gbWheelPref.ResumeLayout(false);
			this.gbWheelPref.PerformLayout();
			((ISupportInitialize)(this.udDegree)).EndInit();
			this.grpWheel.ResumeLayout(false);
			this.grpWheel.PerformLayout();
			this.tabPreferences.ResumeLayout(false);
			this.tabPreferences.PerformLayout();
			this.grbSiderealCharts.ResumeLayout(false);
			this.grbSiderealCharts.PerformLayout();
			((ISupportInitialize)(this.nudAltitude)).EndInit();
			this.grpRiseSet.ResumeLayout(false);
			this.grpRiseSet.PerformLayout();
			this.gbCalculations.ResumeLayout(false);
			this.gbCalculations.PerformLayout();
			this.grbObjects.ResumeLayout(false);
			this.grbObjects.PerformLayout();
			this.grpHouseSystem.ResumeLayout(false);
			this.grpHouseSystem.PerformLayout();
			this.grpZodiac.ResumeLayout(false);
			this.grpZodiac.PerformLayout();
			this.grpCoorSys.ResumeLayout(false);
			this.grpCoorSys.PerformLayout();
			this.tabGlobal.ResumeLayout(false);
			this.tabGlobal.PerformLayout();
			this.tabControlTabs.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
