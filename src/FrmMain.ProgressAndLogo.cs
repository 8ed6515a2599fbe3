/*
 * Main-form handlers for startup checks, a status-strip progress display driven by a background
 * worker, a logo and logo label laid out from user settings, custom painting of position-grid
 * cells, and menu actions that open aspect, rectification, report and rise/set windows.
 * ShowProgress and HideProgress share the status label, progress bar and cancel button with the
 * worker's progress and completion handlers. The status strip's Tag acts as a full-screen flag
 * that the progress bar's visibility handler reads. SetupLogo must run before SetupLogoLabel when
 * the label is placed after the logo, and both position their control relative to the bottom of
 * wheelCharts.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Garvevia.Properties;
using Garvevia.ui;

namespace Garvevia
{
    public partial class FrmMain : Form
    {
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // The Lite alert shows only when the flag is set and the license check returns 0; the
            // update check runs in every case.
            if (showLiteAlert)
            {
                if (Config.Lic.CheckLicense() == 0)
                    MessageBox.Show(Str.GetResourceString("LiteAlert", "You are running Lite version"),
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            CheckForUpdates(true);
        }

        private void wheelCharts_Click(object sender, EventArgs e)
        {
            wheelCharts.Focus();
        }

        private void bsChartList_ListChanged(object sender, ListChangedEventArgs e)
        {
            // && binds tighter than ||, so this reads ItemAdded, or ItemChanged on TypeName or
            // DisplayName only, or ItemDeleted. Edits to any other property leave the resize flag
            // untouched.
            if (e.ListChangedType == ListChangedType.ItemAdded
                || e.ListChangedType == ListChangedType.ItemChanged
                    && (e.PropertyDescriptor?.Name == "TypeName"
                        || e.PropertyDescriptor?.Name == "DisplayName")
                || e.ListChangedType == ListChangedType.ItemDeleted)
                dgvChartListAutoResizeNeed = true;
        }

        private void tsmiAspectar_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = (ToolStripMenuItem) sender;
            // Menu items without a string Tag are ignored. A string that is not a ChartType member
            // name makes Enum.Parse throw ArgumentException.
            if (!(tsmi.Tag is string typeString))
                return;
            ChartType type = (ChartType) Enum.Parse(typeof(ChartType), typeString);
            // With charts in the grid, the new chart is seeded from the grid's current row. With
            // an empty grid it starts from the type alone.
            ChartInfo ciThemat = dgvChartList.RowCount > 0
                ? new ChartInfo(type, Desk.WorkList.ChartList[dgvChartList.CurrentRow.Index])
                : new ChartInfo(type);
            // Transit charts get fresh calculation parameters with no planets chosen and the
            // "Aspect" name. Only transits pass the menu text on as the dialog title.
            if (ciThemat.Type == ChartType.Transit)
                ciThemat.CalcMethod = new ChartInfo.CalcParams(ChartType.Transit)
                {
                    Planet1 = Body.None, Planet2 = Body.None,
                    Name = Str.GetResourceString("Aspect")
                };
            aspectarDialog(ciThemat,
                ciThemat.Type==ChartType.Transit? tsmi.Text:"");
        }

        /// <summary>
        /// The label text is always replaced, but an empty message does not make the label visible.
        /// The cancel button is re-enabled on each call because tsbtnCancel_Click disables it.
        /// </summary>
        private void ShowProgress(string message = "", bool cancelEnabled = false)
        {
            tsslStatus.Text = message;
            if (message != "")
                tsslStatus.Visible = true;
            tsbtnCancel.Enabled = true;
            tsbtnCancel.Visible = cancelEnabled;
            toolStripProgressBar.Visible = true;
        }

        private void HideProgress()
        {
            tsslStatus.Visible = false;
            tsslStatus.Text = "";
            toolStripProgressBar.Visible = false;
            // Resetting Value to 0 means the next ShowProgress starts from an empty bar.
            toolStripProgressBar.Value = 0;
            tsbtnCancel.Visible = false;
        }

        private void bgrWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideProgress();
        }

        private void bgrWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ToolStripProgressBar.Value throws ArgumentOutOfRangeException for values outside
            // Minimum..Maximum, so reported percentages must stay in the bar's range. A null
            // UserState keeps the previous status text.
            toolStripProgressBar.Value = e.ProgressPercentage;
            if (e.UserState != null)
                tsslStatus.Text = e.UserState.ToString();
        }

        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            // CancelAsync only sets a request flag that the worker has to poll. It throws
            // InvalidOperationException unless WorkerSupportsCancellation is true. Disabling the
            // button blocks repeated requests until ShowProgress enables it again.
            bgrWorker.CancelAsync();
            tsbtnCancel.Enabled = false;
        }

        private void aspectListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmAspectList frm = new FrmAspectList();

            frm.Show();
        }

        private void reportCoordinatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var renderer = new RptStatistics(Desk.Charts[0]);
            // The nested initializer sets DocumentText on the form's existing webBrowser instead
            // of creating a new one. The HTML comes from the first chart in Desk.Charts.
            FrmHTML frm = new FrmHTML
            {
                Text = (sender as ToolStripMenuItem).Text,
                webBrowser = { DocumentText = renderer.TransformText() }
            };
            frm.Show();
        }

        private void starsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmCoorListStars frm = new FrmCoorListStars("");

            frm.Show();
        }

        public void SetCurrentPlaceLabels(string name)
        {
            // For example, nowText "Now" and name "London" give "Now London:".
            tsslNow.Text = nowText + " " + name + ":";
        }

        private void SetupLogo()
        {
            object value;

            if (Settings.Default.ShowLogo)
            {
                pbLogo.Left = Settings.Default.LogoLeft;

                // With no "Logo" resource the method returns early, and pbLogo keeps its designer
                // size, image and visibility.
                if ((value = Override.ResourceManager.GetObject("Logo")) != null)
                {
                    pbLogo.Image = (Image) value;
                    // The aspect ratio keeps the width in proportion. For a 200x100 image, temp is
                    // 2.0, so a client height of 50 gives a width of 100.
                    float temp = (float) pbLogo.Image.Width / pbLogo.Image.Height;

                    // A negative LogoHeight setting means use the image's own height. Width is
                    // derived from ClientSize.Height, so any border makes the logo slightly
                    // narrower than the pure ratio.
                    if (Settings.Default.LogoHeight < 0)
                    {
                        pbLogo.Height = pbLogo.Image.Height;
                        pbLogo.Width = (int) (pbLogo.ClientSize.Height * temp);
                    }
                    else
                    {
                        pbLogo.Height = Settings.Default.LogoHeight;
                        pbLogo.Width = (int) (pbLogo.ClientSize.Height * temp);
                    }

                    // Called after sizing because the top position depends on the final height.
                    LogoSetLocation();
                }
                else
                    return;
            }
            else
            {
                pbLogo.Visible = false;
                return;
            }
        }

        private void LogoSetLocation()
        {
            // Anchors the logo to the bottom of wheelCharts. For example, height 600, offset 10
            // and logo height 50 give Top = 540.
            pbLogo.Top = wheelCharts.Height - Settings.Default.LogoBottomOffset - pbLogo.Height;
        }

        private void SetupLogoLabel()
        {
            if (Settings.Default.ShowLogoLabel)
            {
                // A negative LogoLabelLeft places the label right after the logo's right edge,
                // which needs SetupLogo to have set pbLogo.Left and Width first.
                if (Settings.Default.LogoLabelLeft < 0) lblLogo.Left = pbLogo.Left + pbLogo.Width;
                else lblLogo.Left = Settings.Default.LogoLabelLeft;
                lblLogo.Text = Settings.Default.LogoLabelText;
                lblLogo.Font = Settings.Default.LogoLabelFont;
                lblLogo.LinkColor = Settings.Default.LogoLabelColor;
                // The URL is kept in Tag, and lblLogo_Click reads it from there. Without a URL the
                // label keeps the default cursor and clicks do nothing.
                if (!string.IsNullOrWhiteSpace(Settings.Default.LogoLabelUrl))
                {
                    lblLogo.Cursor = Cursors.Hand;
                    lblLogo.Tag = Settings.Default.LogoLabelUrl;
                }

                LogoLabelSetLocation();
            }
            else
                return;
        }

        private void LogoLabelSetLocation()
        {
            // Uses the same bottom-anchored formula as LogoSetLocation, with the label's own
            // offset.
            lblLogo.Top = wheelCharts.Height - Settings.Default.LogoLabelBottomOffset - lblLogo.Height;
        }

        private void lblLogo_Click(object sender, EventArgs e)
        {
            if (lblLogo.Tag != null)
            {
                lblLogo.LinkVisited = true;
                // Process.Start opens the URL string with the system's default handler.
                Process.Start(lblLogo.Tag.ToString());
            }
        }

       
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBoxMy frm = new AboutBoxMy(Config.Lic);

            frm.ShowDialog();
        }


        private void dtgPositions_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only columns 2 through 4 are custom-painted. Every other column falls through to
            // default painting because Handled stays false.
            if (e.ColumnIndex >= 2 && e.ColumnIndex <= 4)
            {
                string content = Convert.ToString(e.FormattedValue);
                // TextFormatFlags.Left is zero, so left-aligned styles need no horizontal flag.
                // The blocks below add one vertical flag and at most one horizontal flag, taken
                // from the cell's alignment.
                TextFormatFlags contentFormat = TextFormatFlags.Default;

                if ((e.CellStyle.Alignment == DataGridViewContentAlignment.BottomCenter) ||
                    (e.CellStyle.Alignment == DataGridViewContentAlignment.BottomLeft) ||
                    (e.CellStyle.Alignment == DataGridViewContentAlignment.BottomRight))
                {
                    contentFormat |= TextFormatFlags.Bottom;
                }

                if ((e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter) ||
                    (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleLeft) ||
                    (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleRight))
                {
                    contentFormat |= TextFormatFlags.VerticalCenter;
                }

                if ((e.CellStyle.Alignment == DataGridViewContentAlignment.TopCenter) ||
                    (e.CellStyle.Alignment == DataGridViewContentAlignment.TopLeft) ||
                    (e.CellStyle.Alignment == DataGridViewContentAlignment.TopRight))
                {
                    contentFormat |= TextFormatFlags.Top;
                }

                if ((e.CellStyle.Alignment == DataGridViewContentAlignment.BottomRight) ||
                    (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleRight) ||
                    (e.CellStyle.Alignment == DataGridViewContentAlignment.TopRight))
                {
                    contentFormat |= TextFormatFlags.Right;
                }

                if ((e.CellStyle.Alignment == DataGridViewContentAlignment.BottomCenter) ||
                    (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter) ||
                    (e.CellStyle.Alignment == DataGridViewContentAlignment.TopCenter))
                {
                    contentFormat |= TextFormatFlags.HorizontalCenter;
                }

                // Paints the cell background, including the selection colour, before the text is
                // drawn over it.
                e.PaintBackground(e.ClipBounds, true);

                // The text box is shifted down 2 pixels and shortened by 2, leaving a small top
                // margin.
                Rectangle contentRectangle = new Rectangle(e.CellBounds.X, e.CellBounds.Y + 2,
                    e.CellBounds.Width, e.CellBounds.Height - 2);
                Size cellContentSize = TextRenderer.MeasureText(content, e.CellStyle.Font);

                int width = cellContentSize.Width;
                // Inflate grows the rectangle on both sides, so the text can spill past the cell.
                // For a 60-pixel cell and 80-pixel text, Inflate(20, 0) moves X left by 20 and
                // makes it 100 wide.
                if (contentRectangle.Width < width)
                    contentRectangle.Inflate(width - contentRectangle.Width, 0);
                TextRenderer.DrawText(
                    e.Graphics, content, e.CellStyle.Font,
                    contentRectangle, e.CellStyle.ForeColor, e.CellStyle.BackColor, contentFormat);

                // Handled stops the grid from painting the default content over the custom text.
                e.Handled = true;
            }
        }

        private void firstWeddingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvChartList.RowCount > 0)
            {
                ToolStripMenuItem tsmi = (ToolStripMenuItem) sender;
                // Uses the chart at Desk.Active1, not the grid's current row. The directions
                // advance 30 degrees per 365.25 days.
                ChartInfo ci = new ChartInfo(ChartType.Directions, Desk.WorkList.ChartList[Desk.Active1]);
                ci.CalcMethod.Degrees = 30d;
                ci.CalcMethod.ForDays = 365.25;
                ci.CalcMethod.Name = "Profections";
                var period = new IntPeriod();

                // In Lite mode the command stops here, after the chart has been built but before
                // any dialog opens.
                if (Config.CheckLite(tsmi.Text))
                    return;
                if (new FrmChartInfo(ci, tsmi.Text, Desk.WorkList.ChartList, period,
                    CIFlags.HideHS | CIFlags.HideMemo | CIFlags.HideMethod)
                {
                    lblSource1 = {Text = Str.GetResourceString("Chart for Rectification")}
                }.ShowDialog() != DialogResult.OK)
                    return;
                // The rectification runs synchronously on the UI thread, reporting through the
                // shared progress bar, before the result window opens modelessly.
                Rectification recf = new Rectification(ci, Desk.WorkList.ChartList, period, toolStripProgressBar);
                recf.FirstWedding();
                FrmRectFirstWedding frmRF = new FrmRectFirstWedding(recf);
                frmRF.Show();
            }
        }

        private void trutinaHermetisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvChartList.RowCount > 0)
            {
                ToolStripMenuItem tsmi = (ToolStripMenuItem) sender;
                ChartInfo ci = new ChartInfo(ChartType.Phenomena, Desk.WorkList.ChartList[Desk.Active1]);
                // The new place is built from the first reference chart's place and is edited in
                // the dialog under the "Place of conception" title.
                ci.Place = new Location(ci.CalcMethod.Reference[0].Place);
                var period = new IntPeriod();

                if (new FrmChartInfo(ci, tsmi.Text, Desk.WorkList.ChartList, period,
                    CIFlags.HideHS | CIFlags.HideMemo | CIFlags.HideMethod | CIFlags.DisableSourceChart| CIFlags.ShowGestationalAge | CIFlags.ShowThAdvanced)
                {
                    lblSource1 = {Text = Str.GetResourceString("Chart for Rectification")},
                    PlaceTitle = Str.GetResourceString("Place of conception")
                }.ShowDialog() != DialogResult.OK)
                    return;
                Rectification recf = new Rectification(ci, Desk.WorkList.ChartList, period, toolStripProgressBar);
                recf.PreNat();
                FrmRectPreNat frmRPN = new FrmRectPreNat(recf);
                frmRPN.Show();
            }
        }

        private void leaveOfMoonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvChartList.RowCount > 0)
            {
                ToolStripMenuItem tsmi = (ToolStripMenuItem) sender;
                ChartInfo ci = new ChartInfo(Desk.WorkList.ChartList[Desk.Active1]);

                MoonLeave(ci, tsmi.Text);
            }
        }

        private void tsmiAnalysis_DropDownOpened(object sender, EventArgs e)
        {
            // Enabled only when charts exist and the active chart's type is not in the symbolic
            // group. The rises-and-sets item follows the same rule.
            leaveOfMoonToolStripMenuItem.Enabled = Desk.WorkList.ChartList.Count > 0 &&
                                                    !ChartTypeGroup.SymbolicCharts.Contains(
                                                        Desk.WorkList.ChartList[Desk.Active1].Type);
            risesAndSetsToolStripMenuItem.Enabled = leaveOfMoonToolStripMenuItem.Enabled;
        }

        private void fullScreenModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            // Checked means entering full screen. The window state and bounds are kept in the
            // item's Tag, and statusStripMain.Tag = true marks full-screen mode for
            // toolStripProgressBar_VisibleChanged.
            if (item.Checked)
            {
                item.Tag = new WStateSize {State = this.WindowState, Bounds = Bounds};
                statusStripMain.Tag = true;
                statusStripMain.Visible = false;

                // A maximized window is first returned to Normal, so the switch to Maximized after
                // removing the border is a real state change.
                if (WindowState == FormWindowState.Maximized)
                {
                    this.SuspendLayout();
                    WindowState = FormWindowState.Normal;
                    this.ResumeLayout();
                }

                FormBorderStyle = FormBorderStyle.None;
                WindowState = FormWindowState.Maximized;
                ConfigInfoUpdate(false);
            }
            else
            {
                FormBorderStyle = FormBorderStyle.Sizable;
                // Restores the saved window state, or Normal when nothing was saved, and clears
                // the Tag so stale data is not reused.
                if (item.Tag is WStateSize wsz)
                {
                    WindowState = wsz.State;
                    item.Tag = null;
                }
                else
                    WindowState = FormWindowState.Normal;

                statusStripMain.Tag = null;
                statusStripMain.Visible = true;
                ConfigInfoUpdate(false);
            }
        }

        private void toolStripProgressBar_VisibleChanged(object sender, EventArgs e)
        {
            // Outside full screen (Tag null) the strip stays visible. In full screen it appears
            // only while the progress bar is available.
            statusStripMain.Visible = toolStripProgressBar.Available || statusStripMain.Tag == null;
        }

        private void planetsAndAsteroidsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The two flags choose planets and asteroids here. The stars handler below passes them
            // the other way round.
            FrmRiseSets frm = new FrmRiseSets(true, false, toolStripProgressBar);

            frm.Show();
        }

        private void starsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            FrmRiseSets frm = new FrmRiseSets(false, true, toolStripProgressBar);

            frm.Show();
        }
    }
}
