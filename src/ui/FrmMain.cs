/*
 * Main application window, built as a partial class whose controls (menus, split containers, chart
 * list grid, position grids, wheel, calendar panels, status strip, timers) are created by
 * InitializeComponent. The visible members here turn the two splitter positions into values that
 * are easy to save and restore: the main split as a fraction of the width, and the chart-list
 * split as a pixel distance from the bottom. Two private delta properties rescale fonts in steps
 * of 0.2 units from stored initial sizes. They update the chart info labels and calendars, or the
 * two position grids, and do nothing when the delta is unchanged. The initial-size fields must
 * hold the base font sizes before either delta is changed, because every new size is computed as
 * base plus delta times 0.2.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using Microsoft.Win32;

namespace Garvevia.ui
{
    /// <summary>
    /// The main form.
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Delta in DataGridView.
        /// </summary>
        private const int ItemMargin = 2;

        /// <summary>
        /// Flag of necessity of autoset size of the event panel.
        /// </summary>
        private bool dgvChartListAutoResizeNeed;

        /// <summary>
        /// Flag of necessity of minified some texts.
        /// </summary>
        private bool showLiteAlert;

        /// <summary>
        /// Temporary string.
        /// </summary>
        private string nowText;

        /// <summary>
        /// Initial dimension of one canvas of chart.
        /// </summary>
        private int pnlChart1iWidthIni;

        /// <summary>
        /// Initial font size of extra text.
        /// </summary>
        private float fontSizeInfoIni;

        /// <summary>
        /// Delta between current and initial font size of extra text.
        /// </summary>
        private int _fontSizeInfoDelta;

        /// <summary>
        /// Initial font size of a coordinate part.
        /// </summary>
        private float fontSizeCoorIni;

        /// <summary>
        /// Delta between current and initial font size of a coordinate part.
        /// </summary>
        private int _fontSizeCoorDelta;

        /// <summary>
        /// IsFirstRun flag.
        /// </summary>
        private bool isFirstRun;

        /// <summary>
        /// Page settings for printing.
        /// </summary>
        private PageSettings PrintPageSettings;

        #region Global time shift parameters for each of the two charts

        // Дополнительное время прогресций, дирекций и соляра первой карты
        private static IntPeriod paramFW;

        // Дополнительное время прогресций, дирекций и соляра второй карты
        private static IntPeriod paramTH;

        #endregion Глобальные параметры смещения времени для каждой из двух карт

        #region Components

        /// <summary>
        /// Container that the designer pattern uses to hold non-visual components created in
        /// InitializeComponent, so they can be disposed together with the form.
        /// </summary>
        private IContainer components;
        private MenuStrip menuStripMain;
        private ToolStripMenuItem tsmiNewChart;
        private ToolStripMenuItem natalToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem configurationToolStripMenuItem;
        /// <summary>
        /// Main vertical split; its SplitterDistance is what SplitterDistancePercent reads and
        /// writes, relative to this control's width.
        /// </summary>
        private SplitContainer scMain;
        private Panel splitPanel;
        private Panel pnlVisitCard;
        private StatusStrip statusStripMain;
        private ToolStripMenuItem tsmiAnalysis;
        private ToolStripMenuItem coordinatesToolStripMenuItem;
        private ContextMenuStrip contextMenuChartInfo;
        private ToolStripMenuItem selectAsChart1ToolStripMenuItem;
        private ToolStripMenuItem toogleAsChart2ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem editDataToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem addToDatabaseToolStripMenuItem;
        private ToolStripMenuItem transitToolStripMenuItem;
        private ToolStripMenuItem progressionToolStripMenuItem;
        private ToolStripMenuItem directionToolStripMenuItem;
        private ToolStripMenuItem arcDirectionToolStripMenuItem;
        private ToolStripMenuItem revolutionToolStripMenuItem;
        private ToolStripMenuItem phaseRevolutionToolStripMenuItem;
        private ToolStripMenuItem relocationToolStripMenuItem;
        private ToolStripMenuItem midChartToolStripMenuItem;
        private ToolStripMenuItem compositToolStripMenuItem;
        private ToolStripMenuItem horarToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem customToolStripMenuItem;
        private ToolStripMenuItem customToolStripMenuItem1;
        private ToolStripMenuItem customToolStripMenuItem2;
        private ToolStripMenuItem customToolStripMenuItem3;
        private ToolStripMenuItem customToolStripMenuItem4;
        private ToolStripMenuItem phenomenaToolStripMenuItem;
        private ToolStripMenuItem customToolStripMenuItem5;
        /// <summary>
        /// Grid of charts bound through bsChartList; it sits inside scChartList, whose lower-panel
        /// height is exposed by SplitterChartListBottomDistance.
        /// </summary>
        private DataGridView dgvChartList;
        private RichTextBox txbChartInfo;
        private Wheel wheelCharts;
        private ToolStripMenuItem printToolStripMenuItem;
        private ChartPanel pnlChart;
        /// <summary>
        /// The font of this label is the template for FontSizeInfoDelta: its family, unit and
        /// current size are read there, and the resulting font is shared by the other info labels.
        /// </summary>
        private TransparentLabel lblChart1Info;
        /// <summary>
        /// The DefaultCellStyle font of this grid is the template that FontSizeCoorDelta reads to
        /// rebuild the font for both position grids.
        /// </summary>
        private DataGridView dtgPositions1;
        private TransparentPanel pnlChart2i;
        private TransparentLabel lblChart2Info;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private TransparentPanel pnlChart1i;
        private ToolStripMenuItem aspectTableToolStripMenuItem;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private ToolStripStatusLabel tsslMoonDay;
        private ToolStripStatusLabel tsslSunDay;
        private Timer timerAstroClock;
        private ToolStripStatusLabel tsslPlanetHour;
        private ToolStripStatusLabel tsslTattva;
        private DataGridView dtgPositions2;
        private PictureBox pbxPicture;
        private ToolStripMenuItem addPictureToolStripMenuItem;
        private OpenFileDialog openPictureDialog;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem deletePictureToolStripMenuItem;
        private ContextMenuStrip contextMenuPicture;
        private ToolStripMenuItem deletePictureToolStripMenuItem1;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem moveToDatabaseToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem1;
        private BindingSource bsChartList;
        private ToolStripMenuItem timeShiftToolStripMenuItem;
        private PrintDocument printDocument1;
        private ToolStripMenuItem tsmiTimeShift;
        private ToolStripMenuItem aspectListToolStripMenuItem;
        private ToolStripMenuItem tsmiAspectar;
        private ToolStripMenuItem tsmiCurrentAspects;
        private ToolStripMenuItem tsmiAspTransit;
        private ToolStripMenuItem tsmiAspProgressions;
        private ToolStripMenuItem tsmiAspCustomProgressions;
        private ToolStripMenuItem tsmiAspDirections;
        private ToolStripMenuItem tsmiAspCustomDirections;
        private ToolStripMenuItem tsmiAspArcDirections;
        private ToolStripMenuItem tsmiAspCustomArcDirections;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel tsslStatus;
        private ToolStripProgressBar toolStripProgressBar;
        private ToolStripDropDownButton tsbtnCancel;
        private BackgroundWorker bgrWorker;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem statisticsToolStripMenuItem;
        private TransparentLabel lblChart3Info;
        private BindingSource bsCoorList2;
        private BindingSource bsCoorList1;
        private ToolStripMenuItem databaseToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem starsToolStripMenuItem;
        private PictureBox pbLogo;
        private LinkLabel lblLogo;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem tsmiRectification;
        private ToolStripMenuItem firstWeddingToolStripMenuItem;
        private ToolStripMenuItem trutinaHermetisToolStripMenuItem;
        private ToolStripMenuItem leaveOfMoonToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem fullScreenModeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem risesAndSetsToolStripMenuItem;
        private ToolStripMenuItem planetsAndAsteroidsToolStripMenuItem;
        private ToolStripMenuItem starsToolStripMenuItem1;
        private ToolStripMenuItem planetsAsteroidsAndStarsToolStripMenuItem;
        private ToolTip toolTip1;
        private ToolStripMenuItem interpretationToolStripMenuItem;
        private ToolStripStatusLabel tsslRetroPlanets;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem defaultInterprToolStripMenuItem;
        private ToolStripStatusLabel tsslNow;
        private ToolStripMenuItem tsmiChartList;
        private ToolStripMenuItem g1LibConverterToolStripMenuItem;
        private ToolStripMenuItem capturePictureToolStripMenuItem;
        private TransparentLabel lblGlobal;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem checkUpdatesToolStripMenuItem;
        private ToolStripMenuItem midpointsToolStripMenuItem;
        private ContextMenuStrip contextMenuWheel;
        private ToolStripMenuItem tsmiObjectSet;
        private ToolStripMenuItem tsmiAPoints;
        private ToolStripMenuItem tsmiConditionalFilter;
        private ContextMenuStrip contextMenuPos;
        private ToolStripMenuItem coordinatesObjectsToolStripMenuItem;
        private ToolStripMenuItem tsmiAspectsMode;
        private ToolStripMenuItem tsmiAspectSystem;
        private ToolStripMenuItem tsmiAspectFilter;
        private ToolStripStatusLabel tsslGlobal;
        private ToolStripMenuItem liveChartToolStripMenuItem;
        private Timer timerLiveCharts;
        private ToolStripMenuItem tsmiCalendar;
        private ToolStripMenuItem sunMoonCalendarToolStripMenuItem;
        private ToolStripMenuItem voidOfCourseMoonToolStripMenuItem;
        private ToolStripMenuItem planetaryHoursToolStripMenuItem;
        private ToolStripMenuItem affeticToolStripMenuItem;
        /// <summary>
        /// Calendar panels get their own font in FontSizeInfoDelta, built from this panel's family
        /// but with the size and unit of the chart info label.
        /// </summary>
        private AstroCalendarPanel flpCalendar1;
        private AstroCalendarPanel flpCalendar2;
        private ToolStripMenuItem trueNodeToolStripMenuItem;
        private ToolStripMenuItem trueLilithToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripStatusLabel tsslYear;
        private ToolStripMenuItem moveUpToolStripMenuItem;
        private ToolStripMenuItem moveDownToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparatorSorting;
        private ToolStripLabel sortingToolStripLabel;
        private ToolStripMenuItem naturalOrderToolStripMenuItem;
        private ToolStripMenuItem positionToolStripMenuItem;
        private ToolStripMenuItem positionInHouseToolStripMenuItem;
        private ToolStripMenuItem positionInHouseOfSecondChartToolStripMenuItem;
        private ToolStripSeparator coLatToolStripSeparator;
        private ToolStripLabel coLatToolStripLabel;
        private ToolStripMenuItem coLatFromTheCoordinateSystemToolStripMenuItem;
        private ToolStripMenuItem coLatDeclinationToolStripMenuItem;
        private ToolStripMenuItem coLatLatitudeToolStripMenuItem;
        private ToolStripMenuItem coLatFilteredToolStripMenuItem;
        private DataGridViewTextBoxColumn Planet_2;
        private DataGridViewTextBoxColumn D_2;
        private DataGridViewTextBoxColumn S_2;
        private DataGridViewTextBoxColumn M_2;
        private DataGridViewTextBoxColumn House_2;
        private DataGridViewTextBoxColumn House2_2;
        private DataGridViewTextBoxColumn Planet;
        private DataGridViewTextBoxColumn D;
        private DataGridViewTextBoxColumn S;
        private DataGridViewTextBoxColumn M;
        private DataGridViewTextBoxColumn House;
        private DataGridViewTextBoxColumn House2;
        private ToolStripMenuItem lotsToolStripMenuItem;
        private DataGridViewCheckBoxColumn Sel1;
        private DataGridViewCheckBoxColumn Sel2;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colDate;
        private DataGridViewTextBoxColumn colType;
        private ToolStripMenuItem planetaryPeriodsToolStripMenuItem;
        private ToolStripMenuItem firdarClassicToolStripMenuItem;
        private ToolStripMenuItem firdarZollerToolStripMenuItem;
        private ToolStripMenuItem firdarChaldeanToolStripMenuItem;
        private ToolStripMenuItem firdarInSolarReturnToolStripMenuItem;
        private ToolStripMenuItem decenniaToolStripMenuItem;
        private ToolStripMenuItem zodiacalAphesisToolStripMenuItem;
        private ToolStripMenuItem powerByHuberToolStripMenuItem;
        private ToolStripMenuItem timeByAxisToolStripMenuItem;
        private ToolStripMenuItem tsmiConfiguration;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItemDummy;
        internal ContextMenuStrip contextMenuConfigSel;
        private TrackBar trbOrb;
        private ContextMenuStrip contextMenuOrbTrack;
        private ToolStripMenuItem resetToolStripMenuItem;
        private BindingSource globalBindingSource;
        private ToolStripMenuItem orbsAdjustmentToolStripMenuItem;
        private ToolStripMenuItem coalescentToolStripMenuItem;
        /// <summary>
        /// Secondary split around the chart list; SplitterChartListBottomDistance measures its
        /// lower panel from the bottom edge.
        /// </summary>
        private SplitContainer scChartList;

        #endregion Components

        #region NET constructor

        /// <summary>
        /// It constructs an object of class FrmMain.
        /// </summary>
        public FrmMain()
        {
            // Creates and wires all designer controls; nothing in the properties below can be used
            // before this runs, since every one of them dereferences those controls.
            InitializeComponent();
        }

        #endregion NET constructor

        #region Public properties

        /// <summary>
        /// Place of the moving line of svliter which divides the form in two.
        /// So, its position is proportional to the whole work area.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double SplitterDistancePercent
        {
            // Returns the splitter position as a fraction of the full container width; the cast to
            // double prevents integer division, which would yield 0 for any distance narrower than
            // the width.
            get
            {
                // Both values must be positive, for example before layout or while the window is
                // minimised to zero size; otherwise the ratio would be zero or a division by zero.
                // Example: width 1000, distance 732 gives 0.732.
                if (scMain.SplitterDistance > 0 && scMain.Size.Width > 0)
                    return (scMain.SplitterDistance) / (double)scMain.Size.Width;
                // Fallback fraction used when the current sizes cannot give a meaningful ratio.
                return 0.732;
            }

            // Inverse of the getter: converts a stored fraction back into a pixel distance for the
            // current width.
            set
            {
                // Only fractions strictly between 0 and 1 are applied; 0, 1, negative values and
                // NaN (all comparisons false) leave the splitter untouched. Example: width 1200
                // and value 0.5 give 600; the int cast truncates, so 0.7325 of 1000 gives 732.
                if ((value > 0) && value < 1)
                    scMain.SplitterDistance = (int)(scMain.Size.Width * value);
            }
        }

        /// <summary>
        /// Position of the horisontal moving line of svliter from the bottom of the splitter.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SplitterChartListBottomDistance
        {
            // Reports the height of the lower panel, not the splitter distance itself, so the
            // value stays meaningful when the container height changes.
            get
            {
                // Height minus distance minus splitter thickness. Example: height 500, distance
                // 400, splitter width 4 gives 96. The fallback applies when either value is not
                // positive.
                if (scChartList.SplitterDistance > 0 && scChartList.Size.Height > 0)
                    return scChartList.Size.Height - scChartList.SplitterDistance - scChartList.SplitterWidth;
                // Default lower-panel height returned when the container has no usable size yet.
                return 92;
            }

            // Converts a bottom distance back into SplitterDistance from the top; unlike
            // SplitterDistancePercent there is no range check here, so the value is passed through
            // as given.
            set
            {
                // Inverse of the getter. Example: height 500, value 96, splitter width 4 gives
                // SplitterDistance 400.
                scChartList.SplitterDistance = scChartList.Size.Height - value - scChartList.SplitterWidth;
            }
        }

        #endregion Публичные свойства

        #region Ядро класса FrmMain
        /// <summary>
        /// Значение, на которое изменяется размер шрифта дополнительного текста карты.
        /// </summary>
        private int FontSizeInfoDelta
        {
            // Returns the stored step count; fonts are changed only through the setter.
            get => _fontSizeInfoDelta;
            set
            {
                // Repeating the current delta is ignored, so no fonts are rebuilt and no controls
                // are reassigned.
                if (_fontSizeInfoDelta != value)
                {
                    _fontSizeInfoDelta = value;
                    // Each delta step is 0.2 units. Example: delta 3 gives an increment of 0.6;
                    // delta -2 gives -0.4.
                    float increment = _fontSizeInfoDelta * 0.2f;
                    // When the label font is measured in pixels, the increment is passed through
                    // Misc.Pnt2Px96 before being added; for other units it is used as computed.
                    if (lblChart1Info.Font.Unit == GraphicsUnit.Pixel) increment = Misc.Pnt2Px96(increment);
                    // The size is always derived from the stored initial size, not from the
                    // current font, so steps do not accumulate rounding. Example: initial 9, delta
                    // 3 gives 9.6.
                    float newFontSize = fontSizeInfoIni + increment;
                    // Skips rebuilding when the computed size already matches, for instance when
                    // the base size and increment come back to the current value.
                    if (lblChart1Info.Font.Size != newFontSize)
                    {
                        // This Font constructor takes family, size and unit only, so the new font
                        // uses the regular style; any style on the previous label font is not
                        // carried over.
                        Font font1 = new Font(lblChart1Info.Font.FontFamily, newFontSize, lblChart1Info.Font.Unit);
                        // The calendar font takes its family from flpCalendar1 but its size and
                        // unit from the label, so both calendars scale in step with the info text.
                        Font fontC = new Font(flpCalendar1.Font.FontFamily, newFontSize, lblChart1Info.Font.Unit);
                        // One Font instance is assigned to all three chart info labels and
                        // lblGlobal, so they always share family, size and unit after a change.
                        lblChart1Info.Font = font1;
                        lblChart2Info.Font = font1;
                        lblChart3Info.Font = font1;
                        lblGlobal.Font = font1;
                        // Both calendar panels share the separate calendar font built above.
                        flpCalendar1.Font = fontC;
                        flpCalendar2.Font = fontC;
                    }
                }
            }
        }

        /// <summary>
        /// Значение, на которое уменьшается или увеличивается шрифт координатных частей карты.
        /// </summary>
        private int FontSizeCoorDelta
        {
            // Returns the stored step count for the coordinate grids.
            get => _fontSizeCoorDelta;
            set
            {
                // Same guard as the info delta: an unchanged value leaves both grids untouched.
                if (_fontSizeCoorDelta != value)
                {
                    _fontSizeCoorDelta = value;
                    // Same 0.2-per-step scale as the info text. Example: delta -5 gives an
                    // increment of -1.0.
                    float increment = _fontSizeCoorDelta * 0.2f;
                    // The unit test and the Misc.Pnt2Px96 call mirror FontSizeInfoDelta, but they
                    // read the first position grid's default cell font.
                    if (dtgPositions1.DefaultCellStyle.Font.Unit == GraphicsUnit.Pixel) increment = Misc.Pnt2Px96(increment);
                    // Computed from fontSizeCoorIni. Example: initial 8.25 and delta 2 give 8.65.
                    float newFontSize = fontSizeCoorIni + increment;
                    if (dtgPositions1.DefaultCellStyle.Font.Size != newFontSize)
                    {
                        // Family and unit come from the first grid's current default cell font; as
                        // above, the constructor gives the regular style.
                        Font font1 = new Font(dtgPositions1.DefaultCellStyle.Font.FontFamily, newFontSize, dtgPositions1.DefaultCellStyle.Font.Unit);
                        // Both grids receive the same Font instance through DefaultCellStyle, so
                        // cells without their own style change size together.
                        dtgPositions1.DefaultCellStyle.Font = font1;
                        dtgPositions2.DefaultCellStyle.Font = font1;
                    }
                }
            }
        }
        #endregion  Ядро класса FrmMain
    }
}
