/*
 * Declares the state of a Windows Forms settings dialog: references to a configuration object and
 * several collections, string and record lists of BindingList type that notify bound controls, a
 * timer, a stored sequence of reflected properties, and the controls placed on its tabs. This part
 * of the partial class declares fields only, so every reference starts as null until other code in
 * the class assigns it. Lists exposed through BindingList or BindingSource push their changes to
 * the grids and combo boxes bound to them, so those controls refresh without being rebound.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Reflection;


// ------------------------------------------
namespace Garvevia.ui {
	/// <summary>Глобальные параметры программы</summary>
	public partial class FrmConfig : Form {
		private AstroConfig _cfg;
		private ZodiacCollection _zc;
		/// <summary>
		/// Three separate lists, one per element type. A List&lt;T&gt; accepts duplicates and keeps
		/// insertion order, so any uniqueness among the entries depends on the code that fills
		/// them.
		/// </summary>
		private List<ChartTypeSA> _SAexc;
		private List<ChartTypeLbi> _LbiExc;
		private List<ChartTypeObjSet> _ObjSetChartExc;

		/// <summary>
		/// BindingList&lt;string&gt; raises ListChanged on add, remove and item replacement, so a
		/// ComboBox or grid column whose DataSource is one of these lists refreshes without being
		/// rebound.
		/// </summary>
		private BindingList<string> _SAList;
		private BindingList<string> _ObjSetChartList;
		private BindingList<string> _ObjSetList;
		private BindingList<string> _APointsList;
		private BindingList<string> _WcsList;
		/// <summary>
		/// Six distinct fields declared in one statement. Each starts null and needs its own list,
		/// since nothing here makes them share an instance.
		/// </summary>
		private BindingList<string>
			_SgnList, _TerList, _DecList,
			_DgrList, _TrrList, _HnsList;
		private LbiList _lbiList;
		/// <summary>
		/// This list holds records rather than strings. BindingList reports a property change
		/// inside an item only when the element type implements INotifyPropertyChanged; otherwise
		/// only adds, removes and resets reach the bound grid.
		/// </summary>
		private BindingList<PlanetSpeedDefRec> _planetSpeed;
		// ===============================================
		/// <summary>Сброс параметров прорисовки диаграммы</summary>
		private ResetWheel InvalidateWheel, InvalidateWheelPanel;

		private string _basicTitle;
		// ------------------
		private Timer timer;
		/// <summary>
		/// Typed as IEnumerable&lt;PropertyInfo&gt;, so if it holds a deferred query over reflected
		/// properties, each enumeration repeats the reflection work.
		/// </summary>
		private IEnumerable<PropertyInfo> infos;
		// ------------------
		private IContainer components;
		private Panel panel1;
		private Button btnOK;
		/// <summary>
		/// Controls on a TabPage that has not yet been shown may not have their handles created, so
		/// data bindings on them can stay unresolved until that page is selected.
		/// </summary>
		private TabControl tabControlTabs;
		private TabPage tabGlobal;
		private TabPage tabRulers;
		private GroupBox grpZodiac;
		/// <summary>
		/// SelectedIndex is -1 when nothing is chosen, so code that reads it must handle that case
		/// before indexing into a list of options.
		/// </summary>
		private ComboBox cmbZodiac;
		private DataGridViewButtonColumn dataGridViewButtonColumn1;
		private DataGridViewButtonColumn dataGridViewButtonColumn2;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private TabPage tabObjectSet;
		private ComboBox cmbSysCoor;
		private Button btnZodiacEdit;
		private GroupBox grpCoorSys;
		private TabPage tabPreferences;
		private ComboBox cbCircleInCenter;
		private Label lblCircleInCenter;
		/// <summary>
		/// CheckedChanged fires whether Checked is set by the user or by code, so loading settings
		/// into these boxes also runs any attached handler.
		/// </summary>
		private CheckBox chkClockwise;
		private TabPage tabAspectSys;
		private Label lblDoubleChartSA;
		private Label lblSingleChartSA;
		/// <summary>
		/// When AllowUserToAddRows is on, a DataGridView shows a trailing new row whose cells hold
		/// no committed data, so loops over Rows should skip any row whose IsNewRow is true.
		/// </summary>
		private DataGridView dgvSASelections;
		private CheckBox chkSAautoSelect;
		private CheckBox chkObjSet1AutoSelect;
		private DataGridView dgvObjSetSelections;
		private Label lblObjSetChart2;
		private Label lblObjSetChart1;
		private GroupBox gbWheelPref;
		private ComboBox cbExternalChart;
		/// <summary>
		/// ShowDialog returns DialogResult.OK only when the user confirms a file. Read FileName
		/// only after that result, because cancelling leaves it at its earlier value.
		/// </summary>
		private SaveFileDialog saveConfigDialog;
		private Button btnLoad;
		private OpenFileDialog openConfigDialog;
		private CheckBox chkObjSet2AutoSelect;
		private GroupBox grbDrawAspects;
		private ComboBox cbDrawAspMethod;
		private GroupBox grpWheel;
		private ComboBox cbOrientation;
		/// <summary>
		/// NumericUpDown.Value is a decimal kept within Minimum and Maximum. Assigning an
		/// out-of-range value in code throws ArgumentOutOfRangeException, so stored settings must
		/// be clamped before they are loaded into this or any other up-down control below.
		/// </summary>
		private NumericUpDown udDegree;
		private Label lblOrientation;
		private Label lblWheelType;
		private ComboBox cbWheel;
		private Label lblExternalWheelChart;
		private GroupBox grpHouseSystem;
		private ComboBox cmbHSdefault;
		private Label lblDefault;
		private Label lblPolar;
		private ComboBox cmbHSpolar;
		private GroupBox grpRiseSet;
		private CheckBox chkRefraction;
		private CheckBox chkParallax;
		private CheckBox chkLightSpeedCorr;
		private GroupBox grbObjects;
		private GroupBox gbCalculations;
		private GroupBox gbAspectTable;
		private Label lbHorizontal;
		private Label lbVertical;
		private ComboBoxEdit cbeATColumns;
		private ComboBoxEdit cbeATRows;
		private ComboBoxEdit cbeObjSetChart2;
		private ComboBoxEdit cbeObjSetChart1;
		private ComboBoxEdit cbeSAdoubleChart;
		private ComboBoxEdit cbeSAsingleChart;
		private GroupBox grbAspectedPoints;
		private ComboBoxEdit cbeAspectedPoints;
		private CheckBox chkConditionalFilter;
		private TabPage tabAppearance;
		private CheckBox chkWheelColorStars;
		private CheckBox chkWheelColorMode;
		private ComboBoxEdit cbeWheelPalette;
		private CheckBox chkWheelAxesHighlight;
		private GroupBox grbCoordinatesWChart;
		private CheckBox chkShowCoLat;
		private CheckBox chkShowHouse2;
		private CheckBox chkShowHouses;
		private AspectsFilter asfAspects;
		private TabPage tabInterprMod;
		private CheckBox chkAutoSelectInt;
		private DataGridView dgvLbiSelections;
		private Label lblAstroCalendarInt;
		private Label lblDegreesInt;
		private Label lblObjSetAutoSelect;
		private Label lblDoubleChartInt;
		private Label lblSingleChartInt;
		private ComboBoxEdit cbeDoubleChartInt;
		private ComboBoxEdit cbeSingleChartInt;
		private ComboBoxEdit cbeAstroCalendarInt;
		private ComboBoxEdit cbeDegreesInt;
		/// <summary>
		/// One ToolTip component can serve many controls, because SetToolTip attaches a separate
		/// text to each control.
		/// </summary>
		private ToolTip toolTip1;
		private ComboBox cmbBlackMoon;
		private ComboBox cmbLunarNode;
		private Label lblLunarNode;
		private Label lblBlackMoon;
		/// <summary>
		/// A DataGridViewComboBoxColumn cell value must appear among the column's items or
		/// DataSource values. Any other value makes the grid raise DataError when the cell is
		/// formatted, so the items must be loaded before rows carry values.
		/// </summary>
		private DataGridViewComboBoxColumn colChartType;
		private DataGridViewComboBoxColumn colObjSet;
		/// <summary>
		/// A DataGridViewButtonColumn raises no Button.Click. Clicks on its cells arrive through
		/// the grid's CellContentClick or CellClick with a column index, so handlers must check
		/// which column was hit.
		/// </summary>
		private DataGridViewButtonColumn colButton;
		private DataGridViewComboBoxColumn colChart1SA;
		private DataGridViewComboBoxColumn colChart2SA;
		private DataGridViewComboBoxColumn colAspectSys;
		private DataGridViewButtonColumn colEditSA;
		private Button btnApply;
		private DgvNavigator dgnInterpret;
		private DgvNavigator dgnSA;
		private DgvNavigator dgnObjSet;
		private GroupBox grbHarmonic;
		private ComboBox cbHarmonic;
		private NumericUpDown udHarmonic;
		private CheckBox chkDrawAspectSymbols;
		private CheckBox chkHighlightExactAspects;
		private TabPage tabSizes;
		private Label lblZodiacPadding;
		private Label lblZodiacWidth;
		private TableLayoutPanel tlpSizes;
		private NumericUpDown nudZodiacOutOffset;
		private Label lblPlanetAreaWidthExt;
		private NumericUpDown nudCircleInCenterRadius;
		private NumericUpDown nudZodiacWidth;
		private NumericUpDown nudAxesOutExt;
		private Label lblAxes;
		private NumericUpDown nudObjHatchLengthExt;
		private NumericUpDown nudPlanetAreaWidthExt;
		private NumericUpDown nudAxesInnExt;
		private NumericUpDown nudPlanetAreaWidthInt;
		private Label lblPlanetAreaWidthInt;
		private Label lblCircleInCenterRadius;
		private Label lblObjectHatchLengthExt;
		private Label lblHouseLabelsOffset;
		private Label lblHouseLabelsPadding;
		private Label lblHouses;
		private NumericUpDown nudAxesOutInt;
		private NumericUpDown nudAxesInnInt;
		private NumericUpDown nudHousesOutExt;
		private NumericUpDown nudHousesInnExt;
		private NumericUpDown nudHousesOutInt;
		private NumericUpDown nudHousesInnInt;
		private NumericUpDown nudHouseLabelsExt;
		private NumericUpDown nudHouseLabelsInt;
		/// <summary>
		/// TrackBar.Value is an int that must lie between Minimum and Maximum. Assigning a value
		/// outside that range throws ArgumentOutOfRangeException, the same as with the up-down
		/// controls.
		/// </summary>
		private TrackBar trbHouseLabelsCuspOffsetExt;
		private Label lblEndExt;
		private Label lblEndInt;
		private Label lblStartInt;
		private Label lblExtChart;
		private Label lblIntChart;
		private Label lblStartExt;
		private Label lblPadding;
		private TrackBar trbHouseLabelsCuspOffsetInt;
		/// <summary>
		/// A TrackBar raises Scroll only when the user moves it, but it raises ValueChanged for
		/// both user and code changes. Setting Value while loading settings therefore triggers
		/// ValueChanged handlers and not Scroll handlers.
		/// </summary>
		private TrackBar tbrObjects;
		private TrackBar tbrSigns;
		private TrackBar tbrHouses;
		private TrackBar tbrStars;
		private TrackBar tbrAspects;
		private Label lblGeneralFont;
		private Label lblSignLabels;
		private Label lblHouseLabels;
		private Label lblStars;
		private Label lblAspectSymbols;
		private GroupBox grbChartOpt;
		/// <summary>
		/// A ContextMenuStrip opens for any control whose ContextMenuStrip property points to it,
		/// and its SourceControl reports which control opened it, so one menu can serve several
		/// size fields.
		/// </summary>
		private ContextMenuStrip cmsSizes;
		private ToolStripMenuItem alignToThePlanetAreaToolStripMenuItem;
		private ToolStripMenuItem stretchToThePlanetAreaToolStripMenuItem;
		private ToolStrip toolStripSizes;
		private ToolStripButton tsbVisual;
		private ToolStripButton tsbResetSizes;
		private ToolStripButton tsbStretchHouses;
		private Label lblObjectHatchLengthInt;
		private NumericUpDown nudObjDeltaExt;
		private NumericUpDown nudObjDeltaInt;
		private NumericUpDown nudStarsDeltaExt;
		private NumericUpDown nudStarsDeltaInt;
		private Label lblStarsDelta;
		private NumericUpDown nudObjHatchLengthInt;
		private CheckBox chkHousesDigCoor;
		/// <summary>
		/// A BindingSource sits between a data object and its bound controls. Replacing its
		/// DataSource, or calling ResetBindings, refreshes every control attached through it at
		/// once.
		/// </summary>
		private BindingSource bsCfg;
		private CheckBox chkWheelColorObjMarkEqual;
		private CheckBox chkHousesCrossZodiac;
		private CheckBox chkHarmonicForCusps;
		private TabPage tabSpeed;
		private DataGridView dgvSpeed;
		/// <summary>
		/// This is a separate BindingSource from bsCfg, so its current position moves independently
		/// of that one.
		/// </summary>
		private BindingSource bsPlanetSpeedDef;
		private DgvNavigator dgvNavigatorSpeed;
		private ToolStripButton tsbDefault;
		private ToolStrip toolStripSpeed;
		private ContextMenuStrip cmsSpeed;
		private ToolStripMenuItem copyToolStripMenuItem;
		private ToolStripMenuItem pasteToolStripMenuItem;
		/// <summary>
		/// The object-name combo column follows the same DataError rule as the other combo columns.
		/// When the text columns after it are bound to numeric properties, text that fails to
		/// convert also raises DataError.
		/// </summary>
		private DataGridViewComboBoxColumn objName;
		private DataGridViewTextBoxColumn fast;
		private DataGridViewTextBoxColumn slow;
		private DataGridViewTextBoxColumn stat;
		private DataGridViewTextBoxColumn mean;
		private DataGridViewTextBoxColumn max;
		private DataGridViewTextBoxColumn maxRetro;
		private ToolStripLabel tslTitle;
		private ToolStripSeparator toolStripSeparator1;
		private GroupBox grbRulers;
		private ComboBoxEdit cbeSignRulers;
		private ComboBoxEdit cbeDegrees;
		private Label lblSigns;
		private Label lblDegrees;
		private Label lblTerms;
		private ComboBoxEdit cbeFaces;
		private ComboBoxEdit cbeTerms;
		private Label lblDecades;
		private CheckBox chkGeocenticLat;
		private GroupBox grbCoRulers;
		private Label lblHouseIncludes;
		private Label lblSignOccupes;
		private Label lblPercentOfSign;
		private NumericUpDown nudPercentOfSign;
		private Label lblPercentOfHouse;
		private NumericUpDown nudPercentOfHouse;
		private ComboBoxEdit cbeTriplicities;
		private Label lblTriplicity;
		private HElementsGroupBox hegHouseObjs;
		private DataGridViewComboBoxColumn colChart1int;
		private DataGridViewComboBoxColumn colChart2int;
		private DataGridViewComboBoxColumn colIntModule;
		private DataGridViewButtonColumn colButtonInt;
		private GroupBox grbObjInHouse;
		private ObjSetPnl objInHouse;
		private CheckBox chkZodiacInside;
		private CheckBox chkHideOuterCircle;
		private GroupBox grbHouseSign;
		private CheckBox chkHNUseSignRulers;
		private ComboBoxEdit cbeHNaturalSign;
		private GroupBox grbChart;
		private CheckBox chkDegreeForAxes;
		private CheckBox chkDegreeForObjects;
		private CheckBox chkDegreeForHouses;
		private CheckBox chkTattva;
		private CheckBox chkPlanetaryHour;
		private CheckBox chkLunarDay;
		private CheckBox chkSolarDay;
		private Button btnCustomObjs;
		private CheckBox chkMarkTrueLilith;
		private CheckBox chkMarkTrueNode;
		private CheckBox chkMinForHouses;
		private CheckBox chkMinForAxes;
		private CheckBox chkMinForObjects;
		private CheckBox chkYearRuler;
		private CheckBox chkPrecessionDir;
		private CheckBox chkTropicalSignHouse;
		private GroupBox grbSiderealCharts;
		private NumericUpDown nudAltitude;
		private Label lblAltitude;
		private ComboBox cmbCoLatToShow;
		private CheckBox chkShowSeconds;
		private CheckBox chkCoLatUseFilter;
		private CheckBox chkTopocentricPositions;
		private TabPage tabTimeLords;
		private TabPage tabDefinitions;
		private GroupBox grbDoryphory;
		private ObjSetPnl objDoryphory;
		private GroupBox grbSunEvents;
		private Label lblCazimi;
		private DegreeTextBox dtbCazimi;
		private DegreeTextBox dtbCombust;
		private Label lblCombust;
		private DegreeTextBox dtbSunBeams;
		private Label lblSunBeams;
		private GroupBox grbViaCombusta;
		private Label lblDiv;
		private DegreeTextBox dtbVCend;
		private DegreeTextBox dtbVCstart;
		private GroupBox grbAphesis;
		/// <summary>
		/// Like every NumericUpDown, this holds a decimal. Turning it into a year number needs an
		/// explicit cast such as (int), which drops any fraction.
		/// </summary>
		private NumericUpDown nudAphesisYear;
		private RadioButton rbtAphesisCustomYear;
		private RadioButton rbtAphesisIdealYear;
		private GroupBox grbDecennia;
		private NumericUpDown nudDecenniaYear;
		private RadioButton rbtDecenniaCustomYear;
		private RadioButton rbtDecenniaIdealYear;
		private GroupBox grbMinorFirdar;
		private Label lblMFDivider2;
		private Label lblMFDivider1;
		/// <summary>
		/// A Panel is its own radio-button container. Buttons placed in one are exclusive only
		/// among themselves, which lets several independent choices share one group box.
		/// </summary>
		private Panel pnlMFRef;
		private RadioButton rbtMFRefProfAsc;
		private RadioButton rbtMFRefSolarAsc;
		private Panel pnlSequence;
		private RadioButton rbtMFSequenceSolar;
		private RadioButton rbtMFSequenceNatal;
		private RadioButton rbtMFSequenceChaldean;
		private Panel pnlPeriods;
		private RadioButton rbtMFPeriodsMaternus;
		private RadioButton rbtMFPeriodsVolgin;
		private Label lblObjectsDelta;
		private TrackBar trbFontSizeCoordinates;
		private Label lblFonSizeCoordinates;
		private TrackBar trbFontSizeInformation;
		private Label lblFontSizeInformation;
		private GroupBox grbFirdar;
		private RadioButton rbtFirdarCustomYear;
		private NumericUpDown nudFirdarYear;
		private RadioButton rbtFirdarTropicalYear;
		private RadioButton rbtFirdarCalendarYear;
		private ComboBox cmbAphesisLB;
		private Label lblAphesisLB;
		private CheckBox chkExactSymbols;
		private TrackBar trbExactAspectWidth;
		private ComboBox cmbAyanamsaFmt;
		private Label lblAyanamsaFmt;
		private ComboBox cmbLunarNodeName;
		private Label lblLunarNodesName;
		private CheckBox chkMCCapFilled;
		private CheckBox chkAscCapFilled;
		private CheckBox chkICCapInt;
		private CheckBox chkICCapExt;
		private Label lblICCap;
		private CheckBox chkDscCapInt;
		private CheckBox chkDscCapExt;
		private Label lblDscCap;
		private CheckBox chkMCCapInt;
		private CheckBox chkMCCapExt;
		private Label lblMCCap;
		private CheckBox chkAscCapInt;
		private CheckBox chkAscCapExt;
		private Label lblAscCap;
		private CheckBox chkDrawHouseLabelsInt;
		private Label lblOuter;
		private CheckBox chkDrawDegreeScaleInt;
		private CheckBox chkDrawHouseLabelsExt;
		private CheckBox chkDrawDegreeScaleExt;
		private Label lblInner;
		private Label lblHLDisplay;
		private Label lblHLArabianDigits;
		private CheckBox chkHousesDigChartExt;
		private CheckBox chkHousesDigChartInt;
		private Label lblDegreeScale;
		private Label lblMinus;
		private Button btnSave;
		/// <summary>
		/// This second pair of hatch-length up-downs sits beside nudObjHatchLengthInt and
		/// nudObjHatchLengthExt. Each is a distinct control with its own Minimum and Maximum, so
		/// limits set on one pair do not carry over to the other.
		/// </summary>
		private NumericUpDown nudObjHatchLengthInt2;
		private NumericUpDown nudObjHatchLengthExt2;
		private Label lblObjectHatchLengthInt2;
		private Label lblObjectHatchLengthExt2;
		private TrackBar trbObjHatchInnerWidthInt;
		private TrackBar trbObjHatchInnerWidthExt;
		private Label lblObjHatchInnerWidthInt;
		private Label lblObjHatchInnerWidthExt;
		private Label lblZodDegreeScaleSingleChart;
		/// <summary>
		/// SelectedIndexChanged fires when code sets SelectedIndex as well as when the user
		/// chooses, so assigning a saved setting here runs any handler attached to it.
		/// </summary>
		private ComboBox cmbZodDegreeScaleSingleChart;
		private CheckBox chkDrawDegreeScaleZodInt;
		private CheckBox chkDrawDegreeScaleZodExt;
		private Label lblDegreeScaleZod;
		private CheckBox chkAlternateViewOfScaleInt;
		private CheckBox chkAlternateViewOfScaleExt;
		private Label lblAlternateViewOfScale;
	}
}
