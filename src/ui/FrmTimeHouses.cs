/*
 * Tool window that moves the selected chart's time so its Ascendant or MC falls on a typed
 * longitude. A fix button (or F2/F3) turns the longitude into a right ascension, turns that into
 * an MJD through local sidereal time, saves an undo copy of the chart, then writes the new time
 * into the work list or the desk charts and redraws. The checkbox picks chart 1 or 2 and follows
 * Desk.ActiveChartsChanged. UpdateControls refills both angle fields and enables the fix controls
 * only for plain charts. The live timer is stopped while the window is shown and set back from
 * settings on closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Garvevia.engine;
using Garvevia.Properties;
using System.Collections.Generic;

namespace Garvevia.ui
{
    public partial class FrmTimeHouses : Form
    {
        /// <summary>
        /// When no saved placement is restored, the window's bottom-right corner goes to the given
        /// point, but only if the whole form fits; a corner of (1000,800) with a 300x120 form gives
        /// Location (700,680).
        /// </summary>
        public FrmTimeHouses(Point rightBottomCorner = default(Point))
        {
            InitializeComponent();
            Misc.DragFormBy(panel1);
            if (!Misc.RestoreFormSettings(this))
            {
                if (rightBottomCorner.X > Width && rightBottomCorner.Y > Height)
                    Location = new Point(rightBottomCorner.X - Width, rightBottomCorner.Y - Height);
            }
            btnUndo.Enabled = false;
            // The Tag holds whether an undo entry exists, and the fix handlers copy it into
            // Enabled.
            btnUndo.Tag = false;
            // Starting from the opposite of the current selection makes the next call take its
            // change branch and set up the checkbox.
            _twoChartsSaved = !Desk.TwoChartsSelected;
            chkChart_StatusUpdate();
            Desk.ActiveChartsChanged += Desk_ActiveChartsChanged;
        }
        
        #region Window Drag

        private const int HT_CAPTION = 0x2;
        private const int WM_NCLBUTTONDOWN = 0xA1;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // Releasing capture and sending a caption button-down makes Windows drag the form as
            // if its title bar were held.
            if (e.Button == MouseButtons.Left && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }
        #endregion
        private bool _twoChartsSaved = false;

        private void Desk_ActiveChartsChanged(object sender, EventArgs e)
        {
            chkChart_StatusUpdate();
        }

        /// <summary>
        /// When the two-chart selection changes, the box is checked and enabled only with two
        /// charts. Changing Checked raises chkChart_CheckedChanged, which already refreshes, so
        /// UpdateControls runs here only when Checked stayed the same.
        /// </summary>
        private void chkChart_StatusUpdate()
        {
            if (_twoChartsSaved != Desk.TwoChartsSelected)
            {
                bool wasChecked = chkChart.Checked;
                chkChart.Checked = _twoChartsSaved = Desk.TwoChartsSelected;
                chkChart.Enabled = _twoChartsSaved;
                if (wasChecked == chkChart.Checked)
                    UpdateControls();
            }
            else
                UpdateControls();
        }

        private void chkChart_CheckedChanged(object sender, EventArgs e)
        {
            if (chkChart.Checked)
                chkChart.Text = "2";
            else
                chkChart.Text = "1";
            UpdateControls();
        }

        private int chartIndex
        {
            get
            {
                // In work list mode this is a ChartList index taken from Active1 or Active2;
                // otherwise it is slot 0 or 1 of Desk.Charts.
                if (Desk.WorkListBound)
                    return chkChart.Checked ? Desk.Active2 : Desk.Active1;
                else
                    return chkChart.Checked ? 1 : 0;
            }
        }

        private ChartInfo CI
        {
            get
            {
                if (Desk.WorkListBound)
                    return Desk.WorkList.ChartList[chartIndex];
                else
                    return Desk.Charts[chartIndex];
            }
        }

        private Chart ActiveChart
        {
            // Always reads Desk.Charts, even in work list mode, so angles, place and obliquity
            // come from the desk chart while the new time goes to CI.
            get { return Desk.Charts[chkChart.Checked ? 1 : 0]; }
        }

        private void ToMJD(double mjd)
        {
            // The edit goes to a copy, so ApplyChanges gets the old and the new state.
            var ci = new ChartInfo(CI);
            ci.DT.MJD = mjd;
            ApplyChanges(CI, ci, chartIndex);
        }

        private void ApplyChanges(ChartInfo ci, ChartInfo newci, int index, bool calcStars = true)
        {
            if (Desk.WorkListBound)
            {
                ci.UpdateData(newci, Desk.WorkList.ChartList);
                // Only a change to one of the two shown charts needs a desk redraw.
                if (index == Desk.Active1 || index == Desk.Active2)
                    Desk.Invalidate(false, true, calcStars);
            }
            else
            {
                // Outside the work list, the other desk chart goes along with the update.
                ci.UpdateData(newci, null, index == 0 ? Desk.Charts[1] : Desk.Charts[0]);
                Desk.Invalidate(false, true, calcStars);
            }
        }

        private void btnFixAsc_Click(object sender, EventArgs e)
        {
            double mjd;
            // ZodOffset is removed from the typed longitude, and Asc2raMC gives the MC right
            // ascension that puts that Ascendant up at the chart's latitude.
            var ra = Houses.Asc2raMC((Degree)dtbAsc.Value - ActiveChart.ZodOffset, ActiveChart.Place.Lat, ActiveChart.Eps);
            mjd = Ephem.LMST2MJD(ActiveChart.DT, ra.InHours, ActiveChart.Place.Lon);
            AddToUndo();
            ToMJD(mjd);
            btnUndo.Enabled = (bool)btnUndo.Tag;
        }

        private void btnFixMC_Click(object sender, EventArgs e)
        {
            double mjd;
            // A point on the ecliptic culminates when local sidereal time equals its right
            // ascension, so its RA at latitude 0 is the sidereal time needed.
            var ra = Ephem.RA((Degree)dtbMC.Value - ActiveChart.ZodOffset, (Degree)0, ActiveChart.Eps);
            mjd = Ephem.LMST2MJD(ActiveChart.DT, ra.InHours, ActiveChart.Place.Lon);
            // The undo copy must be taken before ToMJD changes CI.
            AddToUndo();
            ToMJD(mjd);
            btnUndo.Enabled = (bool)btnUndo.Tag;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmTimeHouses_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unsubscribing stops Desk events from reaching a closed form.
            Desk.ActiveChartsChanged -= Desk_ActiveChartsChanged;
            Misc.SaveFormSettings(this);
            if (Desk.LiveTimer != null)
                Desk.LiveTimer.Enabled = Settings.Default.LiveChartsEnabled;
        }

        private void FrmTimeHouses_Shown(object sender, EventArgs e)
        {
            Desk.LiveTimer?.Stop();
        }

        /// <summary>
        /// Holds the IDs already saved, so repeated fixes on one chart keep only its state from
        /// before the first fix until that entry is undone.
        /// </summary>
        HashSet<Guid> undos = new HashSet<Guid>();
        Stack<ChartInfo> undoContainer = new Stack<ChartInfo>();

        private void AddToUndo()
        {
            if (!undos.Contains(CI.InstanceID))
            {
                undos.Add(CI.InstanceID);
                // The copy keeps the InstanceID so undo can find the chart again.
                undoContainer.Push(new ChartInfo(CI) { InstanceID = CI.InstanceID });
                btnUndo.Tag = true;
            }
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            if (undoContainer.Count > 0)
            {
                // Removing the ID lets the next edit of this chart save a new copy; if no chart in
                // the current list has a matching ID, the entry is dropped unused.
                ChartInfo ci = undoContainer.Pop();
                undos.Remove(ci.InstanceID);
                if (Desk.WorkListBound)
                {
                    for (int i = 0; i < Desk.WorkList.ChartList.Count; i++)
                        if (Desk.WorkList.ChartList[i].InstanceID == ci.InstanceID)
                            ApplyChanges(Desk.WorkList.ChartList[i], ci, i);
                }
                else
                    for (int i = 0; i < Desk.Charts.Length; i++)
                        if (Desk.Charts[i].InstanceID == ci.InstanceID)
                            ApplyChanges(Desk.Charts[i], ci, i);
            }
            btnUndo.Enabled = undoContainer.Count > 0;
            btnUndo.Tag = btnUndo.Enabled;
        }

        private void panel1_MouseEnter(object sender, EventArgs e)
        {

        }

        private void UpdateControls()
        {
            // An angle with no coordinate shows as 0.
            dtbAsc.Value = ActiveChart.CoorInSys(0, Body.TrueAsc, false)?.Lon ?? (Degree)0;
            dtbMC.Value = ActiveChart.CoorInSys(0, Body.TrueMC, false)?.Lon ?? (Degree)0;
            double ascDays = (ActiveChart.CalcMethod?.Days ?? 0) * (ActiveChart.CalcMethod?.ForDays ?? 1);
            double ascDegrees = (ActiveChart.CalcMethod?.Degrees ?? 0) * (ActiveChart.CalcMethod?.ForDays ?? 1);
            // Fixing is allowed only when the calc method adds no degrees, its days times ForDays
            // is 0 or 1, it uses neither planet, and HouseSys is not 0; Days 2 with ForDays 1
            // gives 2 and disables both fields.
            bool enable = (ascDays == 0 || ascDays == 1) && ascDegrees == 0
                && (ActiveChart.CalcMethod?.Planet1 ?? Body.None) == Body.None
                && (ActiveChart.CalcMethod?.Planet2 ?? Body.None) == Body.None
                && ((byte)ActiveChart.HouseSys) != 0;
            EnableAscControls(enable);
            EnableMCControls(enable);
        }

        private void FrmTimeHouses_Load(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void EnableAscControls(bool enable)
        {
            dtbAsc.Enabled = enable;
            btnFixAsc.Enabled = enable;
        }

        private void EnableMCControls(bool enable)
        {
            dtbMC.Enabled = enable;
            btnFixMC.Enabled = enable;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // PerformClick does nothing while the button is disabled, so the keys follow the same
            // enable rules.
            if (keyData == Keys.F2)
            {
                btnFixAsc.PerformClick();
                return true;
            }
            if (keyData == Keys.F3)
            {
                btnFixMC.PerformClick();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
