/*
 * Builds and wires up the main window and handles its settings lifecycle. The constructor runs in
 * a fixed order: splash screen, settings upgrade, UI culture, user folder and configuration load,
 * and only then InitializeComponent, preset menus, data bindings and chart loading. State is
 * shared through Properties.Settings.Default, which is read at startup and written back once in
 * FrmMain_FormClosing. InitializePresetMenu can run more than once (RefreshPresetsMenu calls it
 * again) because each pass removes the preset items it added before. The timer helpers turn
 * interval settings into milliseconds and fire one tick at once so the display does not wait a
 * full period.
 */
using Adv.Windows.Forms;
using Garvevia.Helpers;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Garvevia.Properties;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Drawing.Printing;


namespace Garvevia.ui
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Source for every trace event this form writes, from "Application start" to "Application
        /// stop".
        /// </summary>
        private TraceSource ts = new TraceSource("Main");
        /// <summary>
        /// Pale yellow background for menu items whose chart type ChartTypeGroup.IsAllowed rejects.
        /// </summary>
        private Color notAllowedItemsColor = Color.FromArgb(255,255,204);
        /// <summary>
        /// Container for the orb label and trackbar, later hosted inside the main menu strip.
        /// </summary>
        private Panel pnlOrb = new Panel();
        private int PageNo = 1;

        public FrmMain()
        {
            string ci;
            // самый первый код приложения
            FrmIntro.ShowSplashScreen();
            // Pumps messages so the splash screen can paint before the slow startup work below.
            Application.DoEvents();

            ts.TraceEvent(TraceEventType.Start, 0, "Application start");
            Icon = System.Drawing.Icon.ExtractAssociatedIcon(Assembly.GetEntryAssembly().Location);

            // Upgrade copies settings from a previous install. Clearing CallUpgrade makes this run
            // once; the flag is persisted by the Settings.Save in FrmMain_FormClosing.
            if (Garvevia.Properties.Settings.Default.CallUpgrade)
            {
                ts.TraceEvent(TraceEventType.Start, 0, "Start settings upgrade");
                Garvevia.Properties.Settings.Default.Upgrade();
                Adv.Windows.Forms.DataGridViewSvSetting.Default.Upgrade();
                // Save upgrade flag for next app's starts
                Garvevia.Properties.Settings.Default.CallUpgrade = false;
                showLiteAlert = true;
                ts.TraceEvent(TraceEventType.Stop, 0, "End settings upgrade");
            }

            // Read before any branch because it picks the language path here and the default place
            // lookup after Config.Load.
            isFirstRun = Garvevia.Properties.Settings.Default.FirstRun;

            // Apply UI language
            ci = Garvevia.Properties.Settings.Default.UICulture;
            // On first run, the stored UICulture value is treated as an installer language name
            // and mapped to a UI culture and a text culture. No culture is assigned to the thread
            // on this path.
            if (isFirstRun)
            { 
                // Define language name by Inno Setup setting name first
                String name, deflang;
                Misc.GetUILanguageFromInnoSetup(ci, out name, out deflang);
                ci = name;
                Garvevia.Properties.Settings.Default.UICulture = name;
                Garvevia.Properties.Settings.Default.TxtCulture = deflang;
                Application.DoEvents();
            }
            else
            {
                // Regional names are cut to the neutral culture, e.g. "ru-RU" becomes "ru" and
                // also sets TxtCulture. "en-US" becomes "en" and leaves TxtCulture as it is.
                if (ci.Contains("ru-"))
                { 
                    ci = "ru";
                    Garvevia.Properties.Settings.Default.UICulture = ci;
                    Garvevia.Properties.Settings.Default.TxtCulture = ci;
                }
                else if (ci.Contains("en-"))
                {
                    ci = "en";
                    Garvevia.Properties.Settings.Default.UICulture = ci;
                }

                // "system" keeps the thread's current UI culture, so the OS language applies.
                if (ci != "system")
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(ci, false);
                }
            }
            // New threads, such as the async place loading below, then use the same UI culture as
            // this thread.
            CultureInfo.DefaultThreadCurrentUICulture = Thread.CurrentThread.CurrentUICulture;

            ts.TraceEvent(TraceEventType.Verbose, 0, "Checking user folder");
            Misc.CheckSetup();

            ts.TraceEvent(TraceEventType.Verbose, 0, "Loading astro config");
            try
            {
                Config.Load();
            }
            catch (Exception ex)
            {
                ts.TraceEvent(TraceEventType.Critical, 0, ex.ToString());
                // The form cannot work without configuration, so the error is logged as critical
                // and rethrown, and construction fails.
                throw new Exception("Can't initialize or load configuration", ex);
            }
            Text = Config.MainFormTitle;

            if (isFirstRun)
            {
                Config.GetDefaultPlaceName();
            }

            ts.TraceEvent(TraceEventType.Verbose, 0, "Initializing main form components");
            // Runs after Config.Load because the code that follows reads Config values and
            // designer-created controls.
            InitializeComponent();

            ts.TraceEvent(TraceEventType.Verbose, 0, "Restoring splitter");

            ts.TraceEvent(TraceEventType.Verbose, 0, "Initializing preset menus");
            // New chart menu
            InitializePresetMenu(tsmiNewChart, new EventHandler(presetToolStripMenuItem_Click));
            // Aspectar menu
            InitializePresetMenu(tsmiAspectar, new EventHandler(aspectarMenuItem_Click));

            // Drops the last character of the designer text, so the text must not be empty or
            // Substring throws.
            nowText = tsslNow.Text.Substring(0, tsslNow.Text.Length - 1); // Save "Now:" text for simple presenting current time

            SetCurrentPlaceLabels(Config.DefaultPlace.CityName);

            ts.TraceEvent(TraceEventType.Verbose, 0, "Run load places");
            // Started here so places load while the rest of the form is set up.
            Config.places.LoadAsync();

            ts.TraceEvent(TraceEventType.Verbose, 0, "Setup initial parameters");
            lblChart1Info.Font = SystemFonts.DefaultFont;
            lblChart1Info.UseCompatibleTextRendering = true;
            lblChart2Info.UseCompatibleTextRendering = true;
            lblChart3Info.UseCompatibleTextRendering = true;

            pnlChart.Controls.Add(lblChart1Info); lblChart1Info.BringToFront();
            pnlChart.Controls.Add(lblChart2Info); lblChart2Info.BringToFront();
            pnlChart.Controls.Add(lblChart3Info); lblChart3Info.BringToFront();
            pnlChart.Controls.Add(flpCalendar1);  flpCalendar1.BringToFront();
            pnlChart.Controls.Add(flpCalendar2);  flpCalendar2.BringToFront();

            // Set fonts
            dtgPositions1.Font = AstroFontMap.Font;
            // Cell font is the astro font scaled to 92%, then passed through Misc.Pnt2Px96 and
            // used as a pixel size. For example, FontSize 12 gives 11.04 before conversion.
            dtgPositions1.DefaultCellStyle.Font = new Font(AstroFontMap.FontFamily,
                              Misc.Pnt2Px96(AstroFontMap.FontSize * 0.92f), GraphicsUnit.Pixel);

            // Tags 0 and 1 match the Desk.CoorList index each grid is bound to, so the shared
            // MouseWheel handler can tell the grids apart.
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
            // Запоминаем ширину панели pnlChart1i
            pnlChart1iWidthIni = pnlChart1i.Width + 20;

            // Calculated charts font size
            fontSizeInfoIni = lblChart1Info.Font.Size;
            // Starting sizes kept as a baseline for later font scaling of the info labels and
            // grids.
            fontSizeCoorIni = dtgPositions1.DefaultCellStyle.Font.Size;
            
            // Charts list
            dgvChartList.AutoGenerateColumns = false;
            dgvChartList.DataSource = bsChartList;

            // Setup calendar panel1 & 2
            flpCalendar1.ChartNum = 0;   
            // ChartNum uses the same zero-based numbering as the grid Tags and CoorList.
            flpCalendar2.ChartNum = 1;   
            flpCalendar1.Font = new Font(AstroFontMap.FontFamily, lblChart1Info.Font.Size, lblChart1Info.Font.Style);
            flpCalendar2.Font = flpCalendar1.Font;
            
            // Statusstrip items - fonts
            tsslMoonDay.Font = new System.Drawing.Font(AstroFontMap.FontFamily, statusStripMain.Font.Size, statusStripMain.Font.Style);
            // All astro status labels share one Font instance built from the astro font family at
            // the status strip's size and style.
            tsslSunDay.Font = tsslMoonDay.Font;
            tsslPlanetHour.Font = tsslMoonDay.Font;
            tsslTattva.Font = tsslMoonDay.Font;
            tsslRetroPlanets.Font = tsslMoonDay.Font;
            tsslYear.Font = tsslMoonDay.Font;
            // Statusstrip items - save tooltip text into "Tag" field
            foreach (var item in statusStripMain.Items)                    
            {
                // Only status labels are changed; other strip item types are skipped by the null
                // check.
                var stsl = item as ToolStripStatusLabel;
                if (stsl != null)
                {
                    // The designer tooltip is moved into Tag and cleared, so the standard tooltip
                    // no longer appears while the text stays available.
                    stsl.Tag = stsl.ToolTipText;
                    stsl.ToolTipText = "";
                }
            }
            // Coordinates  naturalOrderToolStripMenuItem
            naturalOrderToolStripMenuItem.Tag = CoorOrder.Natural;
            // Each ordering menu item carries its CoorOrder value in Tag, so one handler can read
            // the choice from the clicked item.
            positionToolStripMenuItem.Tag = CoorOrder.Position;
            positionInHouseToolStripMenuItem.Tag = CoorOrder.HousePos;
            positionInHouseOfSecondChartToolStripMenuItem.Tag = CoorOrder.House2Pos;
            // CoLat
            coLatFromTheCoordinateSystemToolStripMenuItem.Tag = CoLatToShow.PerSysCoor;
            // Same Tag pattern for the CoLat display choice.
            coLatDeclinationToolStripMenuItem.Tag = CoLatToShow.Declination;
            coLatLatitudeToolStripMenuItem.Tag = CoLatToShow.Latitude;

            pbLogo.Visible = Settings.Default.ShowLogo;
            if (Settings.Default.ShowLogo)
            {
                // Reparenting onto the wheel control is done only when the logo is shown.
                pbLogo.Parent = wheelCharts;
                SetupLogo();
            }
            lblLogo.Visible = Settings.Default.ShowLogoLabel;
	    if (Settings.Default.ShowLogoLabel)
            {
                lblLogo.Parent = wheelCharts;
                SetupLogoLabel();
            }

            ts.TraceEvent(TraceEventType.Start, 0, "Loading charts");
            // Charts are loaded before MenuCheckEnabled so the menu state reflects the loaded work
            // list.
            Desk.Load();
            ts.TraceEvent(TraceEventType.Stop, 0, "Charts loaded");
            Desk.LiveTimer = timerLiveCharts;
            MenuCheckEnabled();
            // Subscribed after Desk.Load, so loading itself does not raise MenuCheckEnabled; the
            // explicit call above covers the initial state.
            Desk.WorkList.ChartList.ListChanged += new ListChangedEventHandler(ChartList_ListChanged);
            // The icon shows which way the chart list panel will move, based on whether Panel2 is
            // collapsed.
            tsmiChartList.Image = (scMain.Panel2Collapsed) ? Properties.Resources.StackLeft_16x : Properties.Resources.StackRight_16x;

            // Aspects drawing method menu
            foreach (EnumItem<AspDrawMethod> ei in EnumList<AspDrawMethod>.GetEnumItemList())
            {
                // One menu item per AspDrawMethod entry, with the enum value in Tag for
                // tsmiAspectsMode_Click.
                var tsmi = new ToolStripMenuItem(ei.Description, null, new EventHandler(tsmiAspectsMode_Click));
                tsmi.Tag = ei.EnumValue;
                tsmiAspectsMode.DropDownItems.Add(tsmi);
            }

            txbChartInfo.Font = SystemFonts.DefaultFont;

            Misc.AddContextMenu(txbChartInfo);

            // Orb correction TrackBar with its label
            // Создаем метку "Коррекция орба"
            Label lbl = new Label();                       
            lbl.Text = Str.GetResourceString("Orbs") + ":";
            lbl.TextAlign = ContentAlignment.MiddleLeft;
            lbl.AutoSize = true;
            toolTip1.SetToolTip(lbl, Str.GetResourceString("ttOrbCorrection", "Orbs correction"));
            // Размещаем панель с орбис
            pnlOrb.Top = menuStripMain.Height;

            // Both controls dock Left. The label is added last, so it docks first and sits to the
            // left of the trackbar.
            pnlOrb.Width = lbl.Width + trbOrb.Width;
            pnlOrb.Controls.Add(trbOrb); trbOrb.Dock = DockStyle.Left;
            pnlOrb.Controls.Add(lbl);    lbl.Dock = DockStyle.Left;
            pnlOrb.AutoSize = true;
            pnlOrb.Padding = new Padding(12, 0, 4, 0);      

            // A Panel cannot be a menu item directly, so it is wrapped in a ToolStripControlHost.
            ToolStripControlHost tsHost = new ToolStripControlHost(pnlOrb);
            menuStripMain.Items.Add(tsHost);

            ShowHideOrbCorrection();

            // Bound last. FrmMain_FormClosing writes these bindings back before saving settings.
            globalBindingSource.DataSource = Global.Get;

        }



        /// <summary>
        /// Every astro clock label follows the single AstroClockEnabled switch.
        /// </summary>
        void UpdateAstroClockSettings()
        {
            tsslNow.Enabled = Properties.Settings.Default.AstroClockEnabled;
            tsslPlanetHour.Enabled = Properties.Settings.Default.AstroClockEnabled;
            tsslTattva.Enabled = Properties.Settings.Default.AstroClockEnabled;
            tsslRetroPlanets.Enabled = Properties.Settings.Default.AstroClockEnabled;
            tsslSunDay.Enabled = Properties.Settings.Default.AstroClockEnabled;
            tsslYear.Enabled = Properties.Settings.Default.AstroClockEnabled;
            tsslMoonDay.Enabled = Properties.Settings.Default.AstroClockEnabled;

            // The setting is in minutes: a value of 5 gives 300000 ms.
            timerAstroClock.Interval = (int)Properties.Settings.Default.AstroClockTimerInterval * 60000;
            if (Properties.Settings.Default.AstroClockEnabled)
            {
                // Calls the tick handler directly so the labels refresh now instead of after the
                // first full interval.
                timerAstroClock_Tick(this, null);
                timerAstroClock.Start();
            }
            else
            {
                timerAstroClock.Stop();
            }
        }

        void UpdateLiveChartsSettings()
        {
            // The setting is in seconds: a value of 30 gives 30000 ms. An immediate tick follows
            // when enabled, like the astro clock.
            timerLiveCharts.Interval = (int)Properties.Settings.Default.LiveChartsTimerInterval * 1000;
            if (Properties.Settings.Default.LiveChartsEnabled)
            {
                timerLiveCharts_Tick(this, null);
                timerLiveCharts.Start();
            }
            else
            {
                timerLiveCharts.Stop();
            }
            // Repaints the chart list so rows reflect the new live state.
            dgvChartList.Refresh();
        }
        
        void ChartList_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Keeps menu enabling in step with every add, remove or change in the work list.
            MenuCheckEnabled();
        }

        void SaveSplitterState()
        {
            // Only updates the in-memory settings; they are written to disk by Settings.Save in
            // FrmMain_FormClosing.
            Properties.Settings.Default.scMain_Collapsed = scMain.Panel2Collapsed;
            Properties.Settings.Default.scMain_SplitterDistance = SplitterDistancePercent;
            Properties.Settings.Default.scChartList_SplitterBottomDistance = SplitterChartListBottomDistance;
        }

        void RestoreSplitterState()
        {
            // Any error from a stored value is swallowed, so the splitters keep their current
            // layout.
            try
            {
                SplitterDistancePercent = Garvevia.Properties.Settings.Default.scMain_SplitterDistance;
                scMain.Panel2Collapsed = Properties.Settings.Default.scMain_Collapsed;
                // splitPanel is visible only while Panel2 is collapsed, the same rule
                // panel2ShowHide applies.
                splitPanel.Visible = scMain.Panel2Collapsed;
                SplitterChartListBottomDistance = Properties.Settings.Default.scChartList_SplitterBottomDistance;

            }
            catch { }
        }

        /// <summary>
        /// Each direct submenu of root whose Tag is a ChartType name gets that type's presets
        /// placed first in its dropdown, with handler attached to each preset item.
        /// </summary>
        void InitializePresetMenu(ToolStripMenuItem root, EventHandler handler)
        {
            // Строит меню пресетов
            // 1. Обходим все вложенные пункты меню
            menuStripMain.SuspendLayout();
            this.SuspendLayout();
            foreach (var item in root.DropDownItems)
            {
                // Separators and other non-menu items carry no chart type.
                if (!(item is ToolStripMenuItem))
                    continue;

                var tsmi = (ToolStripMenuItem)item;
                var tag = tsmi.Tag as string;
                if (tag == null)
                    continue;

                ChartType chartType;
                try
                {
                    // A Tag that is not a valid ChartType name throws here, and that item is
                    // skipped.
                    chartType = (ChartType)Enum.Parse(typeof(ChartType), tag);
                }
                catch
                {
                    continue;
                }

                var subtsmi = tag + "_group";
                var resstr = Str.GetResourceString(subtsmi);
                // The group title is replaced only when a resource "<tag>_group" exists. The check
                // relies on GetResourceString returning the key itself when nothing is found.
                if (resstr != subtsmi)
                {
                    tsmi.Text = resstr;
                }

                // Проверка незарегистрированных типов карт Аспектариев
                bool isAllowed = ChartTypeGroup.IsAllowed(chartType);

                // Remove previously added presets
                for (int i = tsmi.DropDownItems.Count - 1; i >= 0; i--)
                {
                    var subItem = tsmi.DropDownItems[i] as ToolStripMenuItem;
                    if (subItem == null)
                        continue;

                    if (subItem.Tag is CalcChartPreset)
                        tsmi.DropDownItems.RemoveAt(i);
                    else if (!isAllowed)
                        subItem.BackColor = notAllowedItemsColor;
                }

                // A null preset list counts as empty, so the group keeps only its static items.
                List<CalcChartPreset> lst = Config.ChartPresets?.FindAll(cp => cp.Type == chartType) ??
                                            new List<CalcChartPreset>();
                if (lst.Count <= 0)
                    continue;
                // Uses the preset's own ordering, so menu order follows CalcChartPreset
                // comparison.
                lst.Sort();

                for (int i = 0; i < lst.Count; i++)
                {
                    var preset = lst[i];

                    var subTsmi = new ToolStripMenuItem(preset.DisplayName);
                    subTsmi.Tag = preset;
                    subTsmi.ToolTipText = preset.DisplayDescription;
                    subTsmi.Click += handler;

                    if (!isAllowed)
                    {
                        subTsmi.BackColor = notAllowedItemsColor;
                    }

                    // Inserting at i keeps presets in sorted order at the top, ahead of the static
                    // items that remain.
                    tsmi.DropDownItems.Insert(i, subTsmi);
                }
            }

            // Layout is resumed only after every group is rebuilt, so the menus are laid out once.
            menuStripMain.ResumeLayout(false);
            menuStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        // Перестроить вложенные меню, используется, например, когда загружены новые настройки или
        // добавлены/удалены вложения
        void RefreshPresetsMenu()
        {
            // Same two menus and handlers as in the constructor, so a rebuild matches the startup
            // state.
            InitializePresetMenu(tsmiNewChart, new EventHandler(presetToolStripMenuItem_Click));
            InitializePresetMenu(tsmiAspectar, new EventHandler(aspectarMenuItem_Click));

        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void configurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog gets RefreshWheel and ResetCharts as callbacks so it can update the main
            // window while open.
            FrmConfig frm = new FrmConfig(RefreshWheel, ResetCharts);     
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Set AstroClock enabling
                if (Properties.Settings.Default.AstroClockEnabled)
                {
                    // Refreshes the clock labels at once after OK, so changed settings show
                    // without waiting for the timer.
                    timerAstroClock_Tick(this, null);
                }
            }
            else
            {
                // On cancel, charts are invalidated to drop any preview changes the dialog made
                // through the callbacks.
                Desk.Invalidate(false, false, true);
                return;
            }
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saving application's params
            SaveSplitterState();

            // Order matters: splitter and form state, work list and config are saved first; bound
            // values are then flushed and settings written last, so everything set above reaches
            // disk.
            ts.TraceEvent(TraceEventType.Verbose, 0, "Saving form settings");
            Misc.SaveFormSettings(this);

            ts.TraceEvent(TraceEventType.Verbose, 0, "Saving worklist");
            Desk.WorkList.Save();

            ts.TraceEvent(TraceEventType.Verbose, 0, "Saving astroconfig");
            Config.Save();

            foreach (System.Windows.Forms.Binding b in globalBindingSource.CurrencyManager.Bindings)
            {
                // Pushes each bound control's current value into Global.Get before the settings
                // are saved.
                b.WriteValue();    // flush control's value
            }

            ts.TraceEvent(TraceEventType.Verbose, 0, "Saving settings");
            Garvevia.Properties.Settings.Default.Save();

            ts.TraceEvent(TraceEventType.Stop, 0, "Application stop");
        }

        private void panel2ShowHide(object sender)
        {
            bool ch;
            // Toggles the chart list panel and shows splitPanel only while it is collapsed.
            scMain.Panel2Collapsed = !scMain.Panel2Collapsed;
            splitPanel.Visible = scMain.Panel2Collapsed;

            // Auto-resize of the charts list only when the panel is shown for the first time
            ch = scMain.Panel2.Tag == null && !scMain.Panel2Collapsed;
            dgvChartListAutoResizeNeed = ch;
            scMain.Panel2.Tag = true;

            InvalidateChartsPanel(false);

            // Если отобразились панели, то необходимо обновить списки карт и вывести активную карту на прокручиваемый фрейм
            if (ch)
            {
                // The first time the panel is shown, it is filled from the current chart list
                // item.
                pbxPicture.Visible = true;
                bsChartList_CurrentItemChanged(sender, null);
            }
        }
    }
}
