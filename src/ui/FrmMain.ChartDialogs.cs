/*
 * Drives the main form's chart list and chart menus. On load it restores the layout, binds the
 * grid to the desk's work list through bsChartList and restores the saved first-chart position.
 * After that, keyboard and menu commands set which list entries are the first and second active
 * charts, and dialogs create, edit or compute charts and aspectar results. Desk holds the shared
 * state: the chart list and the Active1 and Active2 indices. Handlers change these and then
 * invalidate the grid so it repaints the marks. New charts are appended, so the newest chart is
 * always at the last index.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvevia.Data;
using Garvevia.Helpers;
using Garvevia.Properties;

namespace Garvevia.ui
{
    public partial class FrmMain : Form
    {
        private void scMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            panel2ShowHide(sender);
        }
        
        private void splitPanel_DoubleClick(object sender, EventArgs e)
        {
            panel2ShowHide(sender);
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            Misc.RestoreFormSettings(this, true, false);
            RestoreSplitterState();
            bsChartList.DataSource = Desk.WorkList.ChartList;
            // Position is set after DataSource is assigned, because the binding source has no
            // items to position on before then.
            bsChartList.Position = Desk.Active1;
            ResetChartListSettings();
            pbxPicture.Visible = true;
            ChartListAutoResize(true);
            dgvChartList.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgvChartList.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            UpdateAstroClockSettings();
            ResetCharts();
            Desk.ActiveChartsChanged += Desk_ActiveChartsChanged;
            UpdateLiveChartsSettings();
            RefreshPictureBox(true);

            // A failure while closing the intro form is ignored so that the load finishes and the
            // main form is still activated.
            try
            {
                FrmIntro.CloseForm();
            }
            catch
            {
            }

            Activate();
        }

        /// <summary>
        /// Scrolls by the system's lines-per-notch and uses only the sign of Delta, so one notch
        /// moves the same distance however large Delta is. For example, with the first visible row
        /// at 10 and 3 lines, scrolling up shows row 7 first and scrolling down shows row 13, kept
        /// between 0 and RowCount-1.
        /// </summary>
        private void dtgPositions_MouseWheel(object sender, MouseEventArgs e)
        {
            DataGridView dgv;
            int p, d;
            if (sender is DataGridView)
            {
                dgv = (DataGridView)sender;
                if (dgv.RowCount == 0) return;
                p = dgv.FirstDisplayedScrollingRowIndex;
                d = SystemInformation.MouseWheelScrollLines;

                if (e.Delta > 0) dgv.FirstDisplayedScrollingRowIndex = Math.Max(0, p - d);
                if (e.Delta < 0) dgv.FirstDisplayedScrollingRowIndex = Math.Min(dgv.RowCount - 1, p + d);
            }
        }

        /// <summary>
        /// Return makes the current row chart 1 and Space toggles it as chart 2. Handled is set so
        /// the grid does not also run its own handling of the key. The called handlers ignore their
        /// EventArgs, so null is passed.
        /// </summary>
        private void dtgCharts_KeyDown(object sender, KeyEventArgs e)
        {
            if (dgvChartList.CurrentRow == null) return;
            switch (e.KeyCode)
            {
                case Keys.Return:
                    selectAsChart1ToolStripMenuItem_Click(sender, null);
                    e.Handled = true;
                    break;
                    
                case Keys.Space:
                    toogleAsChart2ToolStripMenuItem_Click(sender, null);
                    e.Handled = true;
                    break;
            }
        }

        private void coordinatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmCoorList f = new FrmCoorList("");
            f.Show();
        }

        private void FrmMain_Resize(object sender, EventArgs e)
        {
            InvalidateChartsPanel(false);
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(string.Format(Str.RES_fileDeleteConfirmFmt, Str.GetResourceString("selected"), Str.GetResourceString("records")),
                Str.RES_dlgDelete, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // Rows are removed through the grid, which is bound to the chart list via
                // bsChartList. Then the desk is invalidated and the bindings are reset so both
                // reflect the shorter list.
                foreach (DataGridViewRow r in dgvChartList.SelectedRows)
                    dgvChartList.Rows.Remove(r);
                Desk.Invalidate(false, false, true);
                bsChartList.ResetBindings(false);
            }
        }

        private void selectAsChart1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Desk.Active1 = dgvChartList.CurrentRow.Index;
            dgvChartList.Invalidate();
        }

        private void toogleAsChart2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the current row as chart 2. If Active2 is already 4 and row 4 is current,
            // Active2 becomes -1 (no second chart); otherwise it becomes the current row index.
            Desk.Active2 = (Desk.Active2 == dgvChartList.CurrentRow.Index) ? -1 : dgvChartList.CurrentRow.Index;
            dgvChartList.Invalidate();
        }

        /// <summary>
        /// Expects a non-empty list and is called right after a chart is appended, so Count-1 is
        /// the new chart.
        /// </summary>
        private void SwitchToLastChart()
        {
            // Выбираем новый построенный торт активным
            int i = Desk.WorkList.ChartList.Count - 1;
            bool autoSwitchToChart =
                Settings.Default.AutoSwitchToNewChart &&
                ChartTypeGroup.IsAllowed(Desk.WorkList.ChartList[i].Type);
            if (!autoSwitchToChart) return;

            // When two charts are shown, the new chart replaces the second and the first stays.
            // Otherwise it becomes chart 1.
            if (Desk.TwoChartsSelected) Desk.Active2 = i;
            else Desk.Active1 = i;

            bsChartList.ResetCurrentItem();
            bsChartList.Position = bsChartList.Count - 1;

            dgvChartList.Invalidate();
        }

        /// <summary>
        /// The chart is precalculated before it is added, so the list never holds an uncalculated
        /// entry. The presets menu is refreshed even if the dialog was cancelled, since presets can
        /// be saved inside it.
        /// </summary>
        private void newChartDialog(ChartInfo ci, string typeName)
        {
            FrmChartInfo f = new FrmChartInfo(ci, typeName, Desk.WorkList.ChartList, CIFlags.Default);
            if (f.ShowDialog() == DialogResult.OK)
            {
                ci.PreCalc();
                Desk.WorkList.ChartList.Add(ci);
                if (Settings.Default.AutoSwitchToNewChart)
                    SwitchToLastChart();
            }
            if (f.PresetsAdded) RefreshPresetsMenu();
        }

        /// <summary>
        /// EditData reports whether anything changed. ResetItem makes the grid redraw that row, and
        /// the desk is redrawn only when the edited chart is one of the active charts.
        /// </summary>
        private void editChartDialog(int index)
        {
            if (Desk.WorkList.ChartList[index].EditData(Desk.WorkList.ChartList))
            {
                Desk.WorkList.ChartList.ResetItem(index);
                dgvChartList.Invalidate();
                if ((index == Desk.Active1) || (index == Desk.Active2))
                    Desk.Invalidate(false, false, true);
            }
        }

        private void aspectarDialog(ChartInfo ci, string typeName)
        {
            // The reference type comes from the first reference of the calculation method. If any
            // link in that chain is null, the chart's own MeanType is used.
            ChartType? mt = ci.CalcMethod?.Reference?[0]?.MeanType;
            ChartType refType = mt ?? ci.MeanType;
            AspectarParams ap = new AspectarParams(refType, ci.MeanType);
            ap.Load();
            FrmChartInfo f = new FrmChartInfo(ci, typeName, Desk.WorkList.ChartList, ap, CIFlags.Default);

            if ((f.ShowDialog() == DialogResult.OK) &&
                ChartTypeGroup.CheckAllowed(ci.Type, ci.TypeName))
            {
                Aspectar aspct = new Aspectar(ci, ap, toolStripProgressBar);
                aspct.Text = f.Text;

                // A non-default template name is appended to the window title, giving "title -
                // template".
                if (ap.Name != AspectarTemplate.DefaultName)
                    aspct.Text = string.Format(@"{0} - {1}", aspct.Text, ap.Name);

                // Runs the calculation on the UI thread with no progress bar before the result
                // window opens.
                aspct.Calc(null);
                new FrmAspectar(aspct).Show();
            }
            if (f.PresetsAdded) RefreshPresetsMenu();
        }

        /// <summary>
        /// Runs Calc on the background worker while pumping messages, so the UI stays responsive
        /// but this method returns only once the work ends. The handler is removed afterwards so
        /// later runs do not stack handlers on the shared worker.
        /// </summary>
        private void CalcAspectarAsync(Aspectar aspct)
        {
            // Запускаем вычисления
            DoWorkEventHandler work = (o, e) =>
            {
                aspct.Calc(toolStripProgressBar);
            };
            bgrWorker.DoWork += work;

            toolStripProgressBar.Style = ProgressBarStyle.Continuous;
            ShowProgress("", true);

            bgrWorker.RunWorkerAsync();
            while (bgrWorker.IsBusy)
                Application.DoEvents();
            bgrWorker.DoWork -= work;
        }

        private void MoonLeave(ChartInfo ci, string name)
        {
            Aspectar aspct;
            Aspectar.MoonLeave(ci, out aspct, toolStripProgressBar);
            // A null result means there is nothing to show, so no window opens.
            if (aspct != null)
            {
                aspct.Text = name;
                var form = new FrmAspectar(aspct);
                form.Name = "MoonLeave";
                form.Text = name;
                form.Show();
            }
        }

        /// <summary>
        /// Sets menu availability from the chart count. Chart-type items are enabled when the list
        /// has charts or the type is a primary chart, so an empty list still offers charts that
        /// need no base chart. Types that are not allowed are recoloured here but stay enabled.
        /// </summary>
        private void MenuCheckEnabled()
        {
            int count = Desk.WorkList.ChartList.Count;

            Config.Lic.Validate();

            foreach (ToolStripItem subItem in tsmiNewChart.DropDownItems)
            {
                if (subItem.Tag == null) continue;
                // Each tagged item carries a ChartType member name in its Tag, and untagged items
                // are skipped.
                ChartType t = (ChartType)Enum.Parse(typeof(ChartType), (string)subItem.Tag);
                if (!ChartTypeGroup.IsAllowed(t)) subItem.ForeColor = notAllowedItemsColor;
                subItem.Enabled = (count > 0) || ChartTypeGroup.IsPrimaryChart(t);
            }

            foreach (ToolStripItem subItem in tsmiAspectar.DropDownItems)
            {
                if (subItem.Tag == null) continue;
                ChartType t = (ChartType)Enum.Parse(typeof(ChartType), (string)subItem.Tag);
                if (!ChartTypeGroup.IsAllowed(t)) subItem.ForeColor = notAllowedItemsColor;
                subItem.Enabled = (count > 0) || ChartTypeGroup.IsPrimaryChart(t);
            }
            
            tsmiAnalysis.Enabled = (count > 0);
            
            foreach (var subItem in contextMenuChartInfo.Items)
            {
                var menuItem = subItem as ToolStripMenuItem;
                if (menuItem != null) { menuItem.Enabled = (count > 0); }

            }

            // A second chart needs at least two entries in the list.
            toogleAsChart2ToolStripMenuItem.Enabled = (count > 1);

            if (Config.CheckLite(null))
                firstWeddingToolStripMenuItem.ForeColor = notAllowedItemsColor;
        }
    }
}
