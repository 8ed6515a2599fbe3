/*
 * Handles the main form's status bar and tool menus. Status labels whose Tag holds an ObjInfo show
 * its hint as a tooltip and open a context menu on mouse down, and the tooltip stays inactive
 * until that menu closes. Interpretation commands pick a library, run it under that library's UI
 * culture when it differs from the current one, and show the text either as HTML or in a notepad
 * window. Editing dialogs are shown modally, and their change events trigger recalculation and
 * repaint of the charts panel. A timer moves every live chart to the current time and then re-arms
 * itself from the settings.
 */
using SwissEphNet;
using Garvevia.Components.Misc;
using Garvevia.ui;
using Garvevia.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Garvevia
{
    public partial class FrmMain : Form
    {
        void planetsAsteroidsAndStarsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opened modeless, so the main form stays usable while the window is open.
            FrmRiseSets form = new FrmRiseSets(true, true, toolStripProgressBar);
            form.Show();
        }

        void tssl_MouseHover(object sender, EventArgs e)
        {
            var slbl = (ToolStripStatusLabel)sender;
            // Labels without an ObjInfo tag show no tooltip; the tip is placed at the label's
            // right edge, 10 pixels above its top.
            if (slbl.Tag is ObjInfo o)
                toolTip1.Show(o.Hint, slbl.Owner, new Point(slbl.Bounds.Right, slbl.Bounds.Top - 10));
        }

        void tssl_MouseLeave(object sender, EventArgs e)
        {
            var slbl = (ToolStripStatusLabel)sender;
            toolTip1.Hide(slbl.Owner);
        }

        void DefaultInterpretation_Click(object sender, EventArgs e)
        {
            // Uses Config.ilChart slot 2 when two charts are selected and slot 0 otherwise; the
            // menu item's text becomes the window title.
            PerformInterpretation(((ToolStripMenuItem)sender).Text, Config.ilChart[(Desk.TwoChartsSelected ? 2 : 0)]);
        }

        void PerformInterpretation(string name, InterpretationLib iLib)
        {
            // A library with no IsoLanguage falls back to the current UI language, which leads to
            // no culture switch below.
            var isoLang = iLib.IsoLanguage ?? System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
            System.Globalization.CultureInfo currentUICulture = null;
            // The culture is switched only when the languages differ; currentUICulture stays null
            // otherwise and doubles as the flag for restoring it at the end.
            // Config.ResetInterpretations runs after the switch and again after the restore.
            if (isoLang != System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName)
            {
                currentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(isoLang, false);
                Config.ResetInterpretations();
            }
            // Setting 1 forces HTML, setting 2 forbids it, and any other value defers to the
            // library's UseHTML. For example, setting 0 with UseHTML true gives HTML, while
            // setting 2 with UseHTML true gives plain text.
            bool useHTML = (Properties.Settings.Default.InterpretationHTML == 1 || iLib.UseHTML)
                && Properties.Settings.Default.InterpretationHTML != 2;
            Interpretation intr = new Interpretation(Desk.Charts, Desk.AspTbl, iLib, useHTML, toolStripProgressBar);
            if (useHTML)
                new FrmHTML { Text = name, webBrowser = { DocumentText = intr.InterpretationText() } }.Show();
            else
                NotepadHelper.ShowMessage(intr.InterpretationText(), name, true);
            if (currentUICulture != null)
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = currentUICulture;
                Config.ResetInterpretations();
            }
        }

        void tssl_MouseDown(object sender, MouseEventArgs e)
        {
            ToolStripStatusLabel tssl;
            // Only the left and right buttons open the menu; other buttons are ignored.
            if ((e.Button != MouseButtons.Left) && (e.Button != MouseButtons.Right))
                return;
            tssl = (ToolStripStatusLabel)sender;
            // A label whose Tag is not an ObjInfo yields a null menu, so nothing is shown.
            ContextMenuStrip rtClickMenu = (tssl.Tag as ObjInfo)?.GetMenu(enabledOnly: true);
            if (rtClickMenu != null && tssl.Tag != null)
            {
                toolTip1.Hide(tssl.Owner);
                // The tooltip is turned off while the menu is open so it cannot appear over it;
                // RightClickMenu_Closed turns it back on.
                toolTip1.Active = false;
                rtClickMenu.Closed += RightClickMenu_Closed;
                rtClickMenu.Show(tssl.Owner, new Point(tssl.Bounds.Right, tssl.Bounds.Top));
            }
        }

        /// <summary>
        /// Shared Closed handler for the label menus built in tssl_MouseDown and tsslNow_MouseDown.
        /// </summary>
        private void RightClickMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            toolTip1.Active = true;
        }

        void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmSettings form = new FrmSettings();
            // Nothing is refreshed unless the dialog returns OK. The presets menu is rebuilt only
            // when presets changed, and the chart panel is invalidated last, after all settings
            // have been applied.
            if (form.ShowDialog() == DialogResult.OK)
            {
                if (form.PresetsChanged)
                    RefreshPresetsMenu();
                UpdateAstroClockSettings();
                UpdateLiveChartsSettings();
                ResetChartListSettings();
                ResetChartsPanelElements(null, null, true);
                InvalidateChartsPanel();
            }
        }

        void interpretationToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            int cid = (Desk.TwoChartsSelected ? 2 : 0);
            InterpretationLib iLib = Config.ilChart[cid];
            // Each generated item is wired to Interpretation_Click, which expects an LbiRecord in
            // the item's Tag.
            Interpretation.MenuDropDown(sender as ToolStripMenuItem, iLib, new EventHandler(Interpretation_Click), true, false);
        }

        void Interpretation_Click(object sender, EventArgs e)
        {
            LbiRecord sls = (LbiRecord)((ToolStripMenuItem)sender).Tag;
            // A fresh library built from Config.LbiFiles and Config.ilDefault is loaded from the
            // record, so the per-chart libraries in Config.ilChart are left unchanged.
            var iLib = new InterpretationLib(Config.LbiFiles, Config.ilDefault);
            iLib.Load(sls);
            PerformInterpretation(sls.Name, iLib);
        }

        void tsslNow_MouseDown(object sender, MouseEventArgs e)
        {
            // The nested checks return unless the button is left or right.
            if (e.Button != MouseButtons.Left)
                if (e.Button != MouseButtons.Right)
                    return;

            var tssl = (ToolStripStatusLabel)sender;
            List<LibKey> keydescr = new List<LibKey>();
            // Collects the KeyDescr entries of every sibling status label that carries an ObjInfo
            // into one combined ObjInfo. The single Interpretation item therefore covers all
            // objects shown in the bar.
            foreach (ToolStripItem tsi in tssl.GetCurrentParent().Items)
                if (tsi is ToolStripStatusLabel)
                    if (tsi.Tag is ObjInfo)
                    {
                        var o = tsi.Tag as ObjInfo;
                        keydescr.AddRange(o.KeyDescr);
                    }

            var tsmiInterpr = (new ObjInfo { KeyDescr = keydescr }).GetMenuItem(Str.GetResourceString("Interpretation"), enabled: true);
            // When GetMenuItem returns null, no menu is shown.
            if (tsmiInterpr != null)
            {
                var tscmInterpr = new ContextMenuStrip { Items = { tsmiInterpr } };
                toolTip1.Hide(tssl.Owner);
                toolTip1.Active = false;
                tscmInterpr.Closed += RightClickMenu_Closed;
                tscmInterpr.Show(tssl.Owner, new Point(tssl.Bounds.Right, tssl.Bounds.Top));
            }
        }

        void tsmiChartList_Click(object sender, EventArgs e)
        {
            panel2ShowHide(sender);
            // The icon follows the collapsed state of Panel2 after panel2ShowHide has toggled it.
            tsmiChartList.Image = scMain.Panel2Collapsed
                ? Resources.StackLeft_16x
                : Resources.StackRight_16x;
        }

        void g1LibConverterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var txtConvForm = new FrmTextConv();
            txtConvForm.Show();
        }

        void capturePictureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Panel p = pnlChart;
            // The bitmap is made from the panel's Graphics so it gets the screen resolution. It is
            // disposed after copying, because the clipboard is given its own copy of the image
            // (Mono's clipboard keeps the very image it is given).
            using (var bmpTest = new Bitmap(p.Width, p.Height, p.CreateGraphics()))
            {
                Misc.DrawToBitmap(p, bmpTest, p.ClientRectangle);
                Clipboard.SetImage(new Bitmap(bmpTest));
            }
        }

        void CheckForUpdates(bool silent = true)
        {
            Updater updater = new Updater();
            // CheckUpdates receives the inverse of silent, so the menu command (silent false)
            // passes true and the default call passes false.
            updater.CheckUpdates(!silent, toolStripProgressBar, tsbtnCancel, tsslStatus);
        }

        void checkUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CheckForUpdates(false);
        }

        void midpointsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmMidpointsList mpform = new FrmMidpointsList(this.midpointsToolStripMenuItem.Text);
            mpform.Show();
        }

        void tsmiAPoints_Click(object sender, EventArgs e)
        {
            FrmAspPoints form = new FrmAspPoints(wheelCharts.AspTbl.Apn, null);
            // After each change the aspect points' object set is recalculated. The coordinate list
            // and positions are refreshed only when the conditional filter is on, while the charts
            // panel is always repainted.
            EventHandler eha = (o, a) => {
                wheelCharts.AspTbl.Apn.CalcObjSet();
                if (wheelCharts.ConditionalFilter)
                {
                    Desk.RefreshCoorList();
                    InvalidatePositions(true);
                }
                InvalidateChartsPanel();
            };
            // The handler is attached only for the duration of the modal dialog and detached
            // afterwards.
            form.ApnChanged += eha;
            form.ShowDialog();
            form.ApnChanged -= eha;
        }

        void tsmiObjectSet_Click(object sender, EventArgs e)
        {
            // The second chart's arguments use null-conditional access, so with only one chart
            // both second-chart values are null.
            var form = new FrmObjSetEdit(
                  wheelCharts.Chart[0].Objs.Display
                , wheelCharts.Chart[0].DataStringShort
                , ObjSetPnlStyle.DisplayedBodies
                , wheelCharts.Chart[1]?.Objs.Display
                , wheelCharts.Chart[1]?.DataStringShort
                , ObjSetPnlStyle.DisplayedBodies
            );
            EventHandler eha = (o, a) => {
                InvalidateChartsPanel();
            };
            form.ObjSetChanged += eha;
            form.ShowDialog();
            form.ObjSetChanged -= eha;
        }

        void tsmiConditionalFilter_Click(object sender, EventArgs e)
        {
            // The persisted flag is toggled and mirrored into wheelCharts before the coordinate
            // list, positions and panel are refreshed.
            Config.My.ConditionalFilter = !Config.My.ConditionalFilter;
            wheelCharts.ConditionalFilter = Config.My.ConditionalFilter;
            Desk.RefreshCoorList();
            InvalidatePositions(true);
            InvalidateChartsPanel();
        }

        void tsmiAspectsMode_Click(object sender, EventArgs e)
        {
            var mi = sender as ToolStripMenuItem;
            // The menu item's Tag must hold an AspDrawMethod value.
            Config.My.DrawAspMethod = (AspDrawMethod)mi.Tag;
            ResetCharts();
        }

        void coordinatesObjectsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var mi = sender as ToolStripMenuItem;
            // The chart index comes from the Tag of the control that opened the context menu,
            // which must be an int.
            int chartID = (int)((ContextMenuStrip)mi.Owner).SourceControl.Tag;
            ObjSet os = Desk.Charts[chartID].Objs.List;
            var form = new FrmObjSetEdit(os, Desk.Charts[chartID].DataStringShort, ObjSetPnlStyle.AllObjSetNoStars, null, null, ObjSetPnlStyle.AllObjSetBodies) {Text = mi.Text};
            EventHandler eha = (o, a) => {
                Desk.RefreshCoorList();
                InvalidatePositions(true);
            };
            form.ObjSetChanged += eha;
            form.ShowDialog();
            form.ObjSetChanged -= eha;
        }

        void tsmiAspectFilter_Click(object sender, EventArgs e)
        {
            var form = new FrmAspFilterEdit();
            EventHandler eha = (o, a) => {
                InvalidateChartsPanel();
            };
            form.FilterChanged += eha;
            form.ShowDialog();
            form.FilterChanged -= eha;
        }

        void txbChartInfo_PlayScrollBars(object sender, EventArgs e)
        {
            // Any exception from ScrollBarsShowHide is swallowed.
            try
            {
                Misc.ScrollBarsShowHide(txbChartInfo);
            }
            catch { }
        }

        void pnlChart_Resize(object sender, EventArgs e)
        {
            // The width is the height plus twice pnlChart1iWidthIni, capped at Panel1's width. For
            // example, a height of 500 with pnlChart1iWidthIni 20 gives 540, or 520 if Panel1 is
            // only 520 wide.
            pnlChart.Width = Math.Min(pnlChart.Height + pnlChart1iWidthIni * 2, scMain.Panel1.Width);
            PositionsUpdateHeight();
        }

        private void liveChartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChartInfo ci = bsChartList.Current as ChartInfo;
            // Only charts whose type is in the LiveAllowed group can be switched; a sender that is
            // not a menu item sets Live to false.
            if (ci != null)
                if (ChartTypeGroup.IsInGroup(ci.Type, ChartTypeGroup.LiveAllowed))
                {
                    ci.Live = (sender as ToolStripMenuItem)?.Checked ?? false;
                    RecalcLiveChart(bsChartList.Position);
                    dgvChartList.AutoResizeColumn((int)ChartListCol.Time);
                }
        }

        private void RecalcLiveChart(int index)
        {
            // The same index is used for Desk.WorkList.ChartList, bsChartList and dgvChartList
            // rows.
            ChartInfo ciSrc = Desk.WorkList.ChartList[index];
            if (ciSrc.Live)
            {
                // A copy is made with the BC era flag cleared and the time set to now, then merged
                // into the source through UpdateData. Charts that are not live are untouched.
                ChartInfo ciNew = new ChartInfo(ciSrc);
                if (ciNew.DT.EraBC)
                    ciNew.DT.EraBC = false;
                ciNew.DT.DT = DateTimeOffset.Now;

                ciSrc.UpdateData(ciNew, Desk.WorkList.ChartList);
                bsChartList.ResetItem(index);
                bsChartList_CurrentItemChanged(null, EventArgs.Empty);
                dgvChartList.InvalidateRow(index);
                // Charts are redrawn only when the work list is bound and this entry is one of the
                // two active charts.
                if (Desk.WorkListBound)
                    if (index == Desk.Active1 || index == Desk.Active2)
                        Desk.Invalidate(false, true);
            }
        }

        private void timerLiveCharts_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while charts are recalculated and re-enabled afterwards only if
            // LiveChartsEnabled is set, so turning that setting off ends the ticking after the
            // current tick.
            timerLiveCharts.Stop();
            if (Desk.WorkList.ChartList.Any(ci => ci.Live))
            {
                // List change events are suppressed during the loop; each RecalcLiveChart call
                // resets its own binding item and row.
                Desk.WorkList.ChartList.RaiseListChangedEvents = false;

                for (int i = 0; i < Desk.WorkList.ChartList.Count; i++)
                    RecalcLiveChart(i);

                Desk.WorkList.ChartList.RaiseListChangedEvents = true;
            }
            timerLiveCharts.Enabled = Properties.Settings.Default.LiveChartsEnabled;
        }


        // Dispose
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on the explicit disposing path.
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }


    }
}
