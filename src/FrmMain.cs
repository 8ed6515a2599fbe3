/*
 * Builds the application's main window: the constructor upgrades stored settings, applies the
 * interface culture and loads configuration, then creates the designer controls and binds the
 * chart list and both coordinate grids to shared data. It also restores the saved splitter layout,
 * prepares the status strip, the logo and the aspect-mode menu, and subscribes to chart list
 * changes. The splitter position is kept as a fraction of the container's width, so it survives a
 * change of window or screen size. Two font-delta properties resize the chart info labels and the
 * coordinate grids in 0.2-point steps from base sizes captured in the constructor. The two timer
 * methods apply the astro clock and live chart settings, and run a tick at once when a timer is
 * enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Garvevia.Properties;
using Microsoft.Win32;
using Timer = System.Windows.Forms.Timer;

namespace Garvevia
{
    public partial class FrmMain : Form
    {
        private const int ItemMargin = 2;

        private bool dgvChartListAutoResizeNeed;

        private System.Drawing.Color notAllowedItemsColor = SystemColors.ControlDarkDark;

        /// <summary>
        /// Set to true only when the constructor performs the one-time settings upgrade.
        /// </summary>
        private bool showLiteAlert;
        /// <summary>
        /// "Now" prefix for the clock label, cut from the designer text of tsslNow in the
        /// constructor.
        /// </summary>
        private string nowText;
        /// <summary>
        /// Width of pnlChart1i as laid out by InitializeComponent, kept as a baseline.
        /// </summary>
        private int pnlChart1iWidthIni;

        /// <summary>
        /// Base font sizes captured in the constructor; the delta properties compute new sizes from
        /// these rather than from the current font, so repeated changes do not add up rounding.
        /// </summary>
        private float fontSizeInfoIni;
        private float fontSizeCoorIni;
        /// <summary>
        /// Step counts for the font properties below; each step is 0.2 point, and negative values
        /// shrink the font.
        /// </summary>
        private int _fontSizeInfoDelta = 0;
        private int _fontSizeCoorDelta = 0;

        private IContainer components;
        private MenuStrip menuStripMain;
        private ToolStripMenuItem tsmiNewChart;
        private ToolStripMenuItem natalToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem configurationToolStripMenuItem;
        private SplitContainer scMain;
        private Panel splitPanel;
        private Panel pnlActions;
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
        private DataGridView dgvChartList;
        private TextBox txbChartInfo;
        private Garvevia.ui.Wheel wheelCharts;
        private ToolStripMenuItem printToolStripMenuItem;
        private ChartPanel pnlChart;
        private Garvevia.ui.TransparentLabel lblChart1Info;
        private DataGridView dtgPositions1;
        private Garvevia.ui.TransparentPanel pnlChart2i;
        private Garvevia.ui.TransparentLabel lblChart2Info;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private Garvevia.ui.TransparentPanel pnlChart1i;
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
        private DataGridViewCheckBoxColumn Sel1;
        private DataGridViewCheckBoxColumn Sel2;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colDate;
        private DataGridViewTextBoxColumn colType;
        private ToolStripDropDownButton tsbtnCancel;
        private BackgroundWorker bgrWorker;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem reportCoordinatesToolStripMenuItem;
        private Garvevia.ui.TransparentLabel lblChart3Info;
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
        private Garvevia.ui.TransparentLabel lblGlobal;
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
        private DataGridViewTextBoxColumn Planet_2;
        private DataGridViewTextBoxColumn Position_2;
        private DataGridViewTextBoxColumn D_2;
        private DataGridViewTextBoxColumn S_2;
        private DataGridViewTextBoxColumn M_2;
        private DataGridViewTextBoxColumn House_2;
        private DataGridViewTextBoxColumn House2_2;
        private DataGridViewTextBoxColumn Planet;
        private DataGridViewTextBoxColumn Position;
        private DataGridViewTextBoxColumn D;
        private DataGridViewTextBoxColumn S;
        private DataGridViewTextBoxColumn M;
        private DataGridViewTextBoxColumn House;
        private DataGridViewTextBoxColumn House2;
        private ToolStripMenuItem tsmiAspectFilter;
        private ToolStripStatusLabel tsslGlobal;
        private ToolStripMenuItem liveChartToolStripMenuItem;
        private Timer timerLiveCharts;

        /// <summary>
        /// Culture and settings are handled before InitializeComponent, so the controls and strings
        /// created afterwards use the chosen culture and the restored values.
        /// </summary>
        public FrmMain()
        {
            // Uses the icon associated with the running executable as the window icon.
            Icon = Icon.ExtractAssociatedIcon(Assembly.GetExecutingAssembly().Location);
            // CallUpgrade is reset to false right after the upgrade, so the copy of the previous
            // settings, the grid layout settings included, is not repeated while the flag stays
            // false.
            if (Settings.Default.CallUpgrade)
            {
                Settings.Default.Upgrade();
                Adv.Windows.Forms.DataGridViewSvSetting.Default.Upgrade();
                Settings.Default.CallUpgrade = false;
                // The default place gets its name in the interface language.
                Config.GetDefaultPlaceName();
                showLiteAlert = true;
            }

            // The value "system" keeps the operating system's UI culture; any other value is a
            // culture name, created with useUserOverride false, so the user's regional overrides
            // are not applied to it.
            var uiCulture = Settings.Default.UICulture;
            if (uiCulture != "system")
            {
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(uiCulture, false);
            }
            // Makes threads started later, such as background work, use the same UI culture as
            // this thread.
            System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = Thread.CurrentThread.CurrentUICulture;

            Misc.CheckSetup();

            Config.Load();
            // When Edition is empty the format leaves a trailing space, for example "Name 1.0 ",
            // and TrimEnd removes it.
            Text = string.Format("{0} {1} {2}", Application.ProductName, Application.ProductVersion, Config.Lic.Edition).TrimEnd();
            InitializeComponent();
            // Needs scMain to exist, so it must come after InitializeComponent.
            RestoreSplitterState();
            // Mono's check box cell doesn't report its click as a dirty cell, which commits the chart 1/2 marks.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                dgvChartList.CellContentClick += (s, e) => dgvChartList.EndEdit();
            // The same preset list feeds two menus, each with its own click handler.
            InitializePresetMenu(tsmiNewChart, new EventHandler(presetToolStripMenuItem_Click));
            InitializePresetMenu(tsmiAspectar, new EventHandler(aspectarMenuItem_Click));
            // Drops the last character of the designer text and keeps the rest as the "Now" prefix
            // for the clock label.
            nowText = tsslNow.Text.Substring(0, tsslNow.Text.Length - 1);
            // The places list is then loaded asynchronously, so it may not be complete when the
            // constructor returns.
            SetCurrentPlaceLabels(Config.DefaultPlace.CityName);
            Config.places.LoadAsync();

            lblChart1Info.UseCompatibleTextRendering = true;
            lblChart2Info.UseCompatibleTextRendering = true;
            lblChart3Info.UseCompatibleTextRendering = true;
            // As children of pnlChart the info labels are positioned relative to the chart panel,
            // and BringToFront puts each one above the panel's other children.
            lblChart1Info.Parent = pnlChart;
            lblChart1Info.BringToFront();
            lblChart2Info.Parent = pnlChart;
            lblChart2Info.BringToFront();
            lblChart3Info.Parent = pnlChart;
            lblChart3Info.BringToFront();
            // Mono raises a status label's MouseHover, which shows its hint, only where the strip
            // shows item tooltips.
            statusStripMain.ShowItemToolTips = true;

            // The cell font is 92% of the astro font size, so a 12-point astro font gives
            // 11.04-point cells; dtgPositions2 shares the same Font objects.
            dtgPositions1.Font = AstroFontMap.Font;
            dtgPositions1.DefaultCellStyle.Font = new Font(AstroFontMap.FontFamily, AstroFontMap.FontSize * 0.92f);
            // Tag holds the grid's index (0 or 1), matching the Desk.CoorList entry bound to it
            // below, and both grids use one mouse wheel handler.
            dtgPositions1.Tag = 0;
            dtgPositions1.AutoGenerateColumns = false;
            dtgPositions1.MouseWheel += new MouseEventHandler(dtgPositions_MouseWheel);
            bsCoorList1.DataSource = Desk.CoorList[0];

            dtgPositions2.Font = dtgPositions1.Font;
            dtgPositions2.DefaultCellStyle.Font = dtgPositions1.DefaultCellStyle.Font;
            dtgPositions2.Tag = 1;
            dtgPositions2.AutoGenerateColumns = false;
            dtgPositions2.MouseWheel += new MouseEventHandler(dtgPositions_MouseWheel);
            bsCoorList2.DataSource = Desk.CoorList[1];

            // Captured after the grid cell font was scaled above, so the coordinate baseline is
            // the 92% size and not the designer size.
            pnlChart1iWidthIni = pnlChart1i.Width;
            fontSizeInfoIni = lblChart1Info.Font.Size;
            fontSizeCoorIni = dtgPositions1.DefaultCellStyle.Font.Size;

            dgvChartList.AutoGenerateColumns = false;
            dgvChartList.DataSource = bsChartList;

            // All five astro clock labels share one Font in the astro font family, keeping the
            // designer's size.
            tsslMoonDay.Font = new Font(AstroFontMap.FontFamily, tsslMoonDay.Font.Size);
            tsslSunDay.Font = tsslMoonDay.Font;
            tsslPlanetHour.Font = tsslMoonDay.Font;
            tsslTattva.Font = tsslMoonDay.Font;
            tsslRetroPlanets.Font = tsslMoonDay.Font;

            // Each status label's hint text moves into Tag and ToolTipText is cleared, so the
            // strip does not show its own tooltip while the hint text stays with the label.
            foreach (var item in statusStripMain.Items)
            {
                if (item is ToolStripStatusLabel)
                {
                    var statusLabel = (ToolStripStatusLabel)item;
                    statusLabel.Tag = statusLabel.ToolTipText;
                    statusLabel.ToolTipText = "";
                }
            }

            // The logo and its label are parented to the wheel control so they are placed within
            // it; each is set up only when its setting is on.
            pbLogo.Visible = Settings.Default.ShowLogo;
            if (Settings.Default.ShowLogo)
            {
                pbLogo.Parent = wheelCharts;
                SetupLogo();
            }
            lblLogo.Visible = Settings.Default.ShowLogoLabel;
            if (Settings.Default.ShowLogoLabel)
            {
                lblLogo.Parent = wheelCharts;
                SetupLogoLabel();
            }

            // Loads the desk after all bindings exist and hands it the live charts timer.
            Desk.Load();
            Desk.LiveTimer = timerLiveCharts;
            // MenuCheckEnabled runs once for the initial state and then again on every chart list
            // change through the handler subscribed next.
            MenuCheckEnabled();
            Desk.WorkList.ChartList.ListChanged += new ListChangedEventHandler(ChartList_ListChanged);

            // The chart list toggle icon reflects whether the right panel starts collapsed.
            tsmiChartList.Image = scMain.Panel2Collapsed ? Resources.StackLeft_16x : Resources.StackRight_16x;

            // Adds one menu item per AspDrawMethod value, with the enum value in Tag for the
            // shared click handler.
            foreach (var item in EnumList<AspDrawMethod>.GetEnumItemList())
            {
                var mi = new ToolStripMenuItem(item.Description, null, tsmiAspectsMode_Click) { Tag = item.EnumValue };
                tsmiAspectsMode.DropDown.Items.Add(mi);
            }
        }

        /// <summary>
        /// The setting is in minutes, so a value of 5 gives a 300000 ms interval; the tick handler
        /// is called directly when the clock is enabled, so the labels fill at once instead of
        /// after the first full interval.
        /// </summary>
        private void UpdateAstroClockSettings()
        {
            tsslNow.Visible = Settings.Default.AstroClockEnabled;
            tsslMoonDay.Visible = Settings.Default.AstroClockEnabled;
            tsslSunDay.Visible = Settings.Default.AstroClockEnabled;
            tsslPlanetHour.Visible = Settings.Default.AstroClockEnabled;
            tsslTattva.Visible = Settings.Default.AstroClockEnabled;
            tsslRetroPlanets.Visible = Settings.Default.AstroClockEnabled;
            timerAstroClock.Interval = (int)Settings.Default.AstroClockTimerInterval * 60000;
            if (Settings.Default.AstroClockEnabled)
            {
                timerAstroClock.Start();
                timerAstroClock_Tick(this, null);
            }
            else
            {
                timerAstroClock.Stop();
            }
        }

        /// <summary>
        /// The setting is in seconds, so 10 gives 10000 ms; after the immediate tick the chart list
        /// is invalidated so its rows repaint with the new state.
        /// </summary>
        private void UpdateLiveChartsSettings()
        {
            timerLiveCharts.Interval = (int)Settings.Default.LiveChartsTimerInterval * 1000;
            if (Settings.Default.LiveChartsEnabled)
            {
                timerLiveCharts.Start();
                timerLiveCharts_Tick(this, null);
                dgvChartList.Invalidate();
            }
            else
            {
                timerLiveCharts.Stop();
            }
        }

        /// <summary>
        /// Keeps the menu enabled states in step with additions, removals and edits in the work
        /// list.
        /// </summary>
        void ChartList_ListChanged(object sender, ListChangedEventArgs e)
        {
            MenuCheckEnabled();
        }

        /// <summary>
        /// Hidden from designer serialization and the property grid, so the designer never writes
        /// this value into InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public double SplitterDistancePercent
        {
            get
            {
                // A splitter distance of 732 in a 1000-pixel-wide container returns 0.732; when
                // the distance or the width is zero, 0.732 is returned as the default.
                if (scMain.SplitterDistance > 0 && scMain.Size.Width > 0)
                {
                    return (double)scMain.SplitterDistance / scMain.Size.Width;
                }
                return 0.732d;
            }
            set
            {
                // Values outside the open range 0 to 1 are ignored; 0.5 with a 1200-pixel width
                // sets the distance to 600, and the int cast truncates any fraction.
                if (value > 0)
                {
                    if (value < 1)
                        scMain.SplitterDistance = (int)(scMain.Size.Width * value);
                }
            }
        }

        /// <summary>
        /// Changing the value rebuilds one Font shared by the three chart info labels and
        /// lblGlobal; with a base size of 9 and a delta of 5 the new size is 10. Setting the
        /// current value does nothing.
        /// </summary>
        private int FontSizeInfoDelta
        {
            get { return _fontSizeInfoDelta; }
            set
            {
                if (_fontSizeInfoDelta != value)
                {
                    _fontSizeInfoDelta = value;

                    var newFontSize = fontSizeInfoIni + _fontSizeInfoDelta * 0.2f;
                    // Compared with the first label's font only, because the four labels are
                    // always given the same Font here.
                    if (lblChart1Info.Font.Size != newFontSize)
                    {
                        var fnt = new Font(lblChart1Info.Font.FontFamily, newFontSize);
                        lblChart1Info.Font = fnt;
                        lblChart2Info.Font = fnt;
                        lblChart3Info.Font = fnt;
                        lblGlobal.Font = fnt;
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme as FontSizeInfoDelta for the cell fonts of both coordinate grids; with a
        /// base size of 11.04 and a delta of -2 the size becomes 10.64.
        /// </summary>
        private int FontSizeCoorDelta
        {
            get { return _fontSizeCoorDelta; }
            set
            {
                if (_fontSizeCoorDelta != value)
                {
                    _fontSizeCoorDelta = value;
                    var newFontSize = fontSizeCoorIni + _fontSizeCoorDelta * 0.2f;
                    if (dtgPositions1.DefaultCellStyle.Font.Size != newFontSize)
                    {
                        var fnt = new Font(dtgPositions1.DefaultCellStyle.Font.FontFamily, newFontSize);
                        dtgPositions1.DefaultCellStyle.Font = fnt;
                        dtgPositions2.DefaultCellStyle.Font = fnt;
                    }
                }
            }
        }

        /// <summary>
        /// Stores the collapsed flag and the splitter position as a width fraction in
        /// Settings.Default, the pair that RestoreSplitterState reads back.
        /// </summary>
        void SaveSplitterState()
        {
            Settings.Default.scMain_Collapsed = scMain.Panel2Collapsed;
            Settings.Default.scMain_SplitterDistance = SplitterDistancePercent;
        }

        /// <summary>
        /// The distance is applied before the collapse state, and splitPanel is shown only while
        /// Panel2 is collapsed. Any exception is swallowed, so the layout keeps its designer
        /// defaults; if setting the distance throws, the collapse state is not restored either.
        /// </summary>
        void RestoreSplitterState()
        {
            try
            {
                // Prevent errors in case of unused monitor
                SplitterDistancePercent = Settings.Default.scMain_SplitterDistance;

                scMain.Panel2Collapsed = Settings.Default.scMain_Collapsed;
                splitPanel.Visible = scMain.Panel2Collapsed;
            }
            catch
            {
                // Ignored
            }
        }
    }
}
