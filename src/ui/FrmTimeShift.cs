/*
 * A floating tool window that moves one chart's date and time forward or backward by a chosen
 * count of a chosen interval, or sets it to the current time. A step can come from a button click,
 * a mouse wheel event, or repeated timer ticks. Each step copies the selected chart (CI), changes
 * the copy's DT, and hands the old and new charts to ApplyChanges. ApplyChanges writes the result
 * back through UpdateData, either into the bound work list or into the desk's two charts, and then
 * redraws the desk. Before a chart first changes, AddToUndo keeps one snapshot per InstanceID, and
 * the undo button restores those snapshots. While the window is shown, the desk live timer is off;
 * closing restores it from settings and unhooks the event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Data;

using Garvevia.ui;
using Garvevia.Properties;
using System.Resources;
using System.Threading;

namespace Garvevia.ui
{
    public class FrmTimeShift : Form
    {
        /// <summary>
        /// Used with WM_NCLBUTTONDOWN and HT_CAPTION in panel1_MouseDown, so dragging the panel
        /// moves the window as if by its title bar.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// If saved settings were not restored and the point lies beyond the form's size, the
        /// form's bottom-right corner is placed at that point. For example, corner (1000,700) and a
        /// 300x100 form give location (700,600). The default (0,0) fails the check, so the form
        /// keeps its designer position.
        /// </summary>
        public FrmTimeShift(Point rightBottomCorner = default(Point))
        {
            InitializeComponent();
            Misc.DragFormBy(panel1);
            if (!Misc.RestoreFormSettings(this) && rightBottomCorner.X > this.Width && rightBottomCorner.Y > this.Height)
                Location = new Point(rightBottomCorner.X - this.Width, rightBottomCorner.Y - this.Height);

            cmbPeriod.DataSource = EnumList<DateInterval>.GetEnumItemList();
            cmbPeriod.DisplayMember = "Description";
            cmbPeriod.ValueMember = "EnumValue";
            cmbPeriod.SelectedIndex = 1;

            // The designer sets these Tags to empty strings, so they must be reset after
            // InitializeComponent. The int Tags give the direction sign read by the click
            // handlers. btnUndo.Tag records whether a snapshot exists, and the (bool) casts
            // elsewhere depend on it.
            btnNext.Tag = 1;
            btnPrev.Tag = -1;
            chkRunNext.Tag = 1;
            chkRunPrev.Tag = -1;
            chkNow.Tag = 1;
            btnUndo.Tag = false;
            btnUndo.Enabled = false;

            // Starting from the opposite value makes the first chkChart_StatusUpdate always see a
            // change and set chkChart's Enabled and Checked.
            _twoChartsSaved = !Desk.TwoChartsSelected;
            chkChart_StatusUpdate();
            Desk.ActiveChartsChanged += Desk_ActiveChartsChanged;
        }

        private void Desk_ActiveChartsChanged(object sender, EventArgs e)
        {
            chkChart_StatusUpdate();
        }

        /// <summary>
        /// The given control receives the wheel handler; when it is null, MouseWheelCtrl falls back
        /// to the form itself.
        /// </summary>
        public FrmTimeShift(Control mouseWheelCtrl, Point rightBottomCorner = default(Point))
            : this(rightBottomCorner)
        {
            _mouseWheelCtrl = mouseWheelCtrl;
        }

        //проверка, не изменилось ли состояние TwoChartsSelected
        private void chkChart_StatusUpdate()
        {
            // Acts only when the two-chart state has changed, so a manual choice on chkChart
            // survives until that state flips.
            if (_twoChartsSaved != Desk.TwoChartsSelected)
            {
                _twoChartsSaved = Desk.TwoChartsSelected;
                chkChart.Enabled = _twoChartsSaved;
                chkChart.Checked = _twoChartsSaved;
            }
        }

        Control _mouseWheelCtrl;
        bool _twoChartsSaved;
        private Control MouseWheelCtrl
        {
            get { return _mouseWheelCtrl ?? this; }
        }

        private void nudTimer_ValueChanged(object sender, EventArgs e)
        {
            // nudTimer is in seconds (0.1 to 60, step 0.1); for example, 0.5 becomes 500 ms, the
            // designer's default interval.
            timer1.Interval = (int)(nudTimer.Value * 1000);
        }

        /// <summary>
        /// While "now" runs, every control that would change the shift is locked. Undo comes back
        /// only if btnUndo.Tag says a snapshot exists.
        /// </summary>
        private void chkNow_CheckedChanged(object sender, EventArgs e)
        {
            bool enabled = !chkNow.Checked;
            btnNext.Enabled = enabled;
            chkRunNext.Enabled = enabled;
            btnPrev.Enabled = enabled;
            chkRunPrev.Enabled = enabled;
            chkChart.Enabled = enabled && Desk.TwoChartsSelected;
            nudCount.Enabled = enabled;
            cmbPeriod.Enabled = enabled;
            btnUndo.Enabled = enabled && (bool)btnUndo.Tag;
            chkMouseWheel.Enabled = enabled;
        }

        /// <summary>
        /// These CheckedChanged handlers only manage enabling; the timer is started and stopped in
        /// the Click handlers.
        /// </summary>
        private void chkRunNext_CheckedChanged(object sender, EventArgs e)
        {
            bool enabled = !chkRunNext.Checked;
            btnNext.Enabled = enabled;
            chkRunPrev.Enabled = enabled;
            btnPrev.Enabled = enabled;
            chkNow.Enabled = enabled;
            chkChart.Enabled = enabled && Desk.TwoChartsSelected;
            btnUndo.Enabled = enabled && (bool)btnUndo.Tag;
            chkMouseWheel.Enabled = enabled;
        }

        private void chkRunPrev_CheckedChanged(object sender, EventArgs e)
        {
            bool enabled = !chkRunPrev.Checked;
            btnPrev.Enabled = enabled;
            chkMouseWheel.Enabled = enabled;
            btnNext.Enabled = enabled;
            chkRunNext.Enabled = enabled;
            chkNow.Enabled = enabled;
            chkChart.Enabled = enabled && Desk.TwoChartsSelected;
            btnUndo.Enabled = enabled && (bool)btnUndo.Tag;
        }

        private void chkChart_CheckedChanged(object sender, EventArgs e)
        {
            if (chkChart.Checked)
                chkChart.Text = "2";
            else
                chkChart.Text = "1";
        }

        /// <summary>
        /// Without a work list this is 0 or 1 into Desk.Charts; with one, it is Active1 or Active2
        /// as an index into WorkList.ChartList.
        /// </summary>
        private int chartIndex
        {
            get
            {
                if (!Desk.WorkListBound)
                    return chkChart.Checked ? 1 : 0;
                else if (chkChart.Checked)
                    return Desk.Active2;
                else
                    return Desk.Active1;
            }
        }
        private DateInterval dateInt
        {
            get { return (DateInterval)cmbPeriod.SelectedValue; }
        }
        private double amount
        {
            // For example, nudCount 3 with direction -1 gives -3 units of dateInt.
            get { return (double)nudCount.Value * direction; }
        }
        /// <summary>
        /// Set by the last button, run checkbox or wheel event; timer ticks reuse it.
        /// </summary>
        private int direction = 1;

        /// <summary>
        /// InstanceIDs that already have a pending snapshot, so only the state before a chart's
        /// first change is saved. undoContainer returns snapshots in reverse order.
        /// </summary>
        private HashSet<Guid> undos = new HashSet<Guid>();
        private Stack<ChartInfo> undoContainer = new Stack<ChartInfo>();

        /// <summary>
        /// Re-read on every access, so it follows chkChart and the desk's active charts.
        /// </summary>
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

        private void ShiftStep(bool fromTimer = false)
        {
            // Works on a copy so ApplyChanges receives both the old chart and the new one.
            ChartInfo ci = new ChartInfo(CI);

            ci.DT.Increment(dateInt, amount);

            // Star recalculation is skipped for timer steps faster than 400 ms; for example, an
            // interval of 200 gives false. RecalcStarsIfNeed does it once when the run stops.
            ApplyChanges(
                CI,
                ci,
                chartIndex,
                !fromTimer || timer1.Interval >= 400
            );
        }

        private void ToNow()
        {
            ChartInfo ci = new ChartInfo(CI);

            // Current local time with its offset; EraBC is cleared because the current date is AD.
            ci.DT.DT = DateTimeOffset.Now;
            ci.DT.EraBC = false;

            ApplyChanges(CI, ci, chartIndex);
        }

        /// <summary>
        /// With a work list, UpdateData gets the list and no partner. Otherwise it gets the other
        /// desk chart: index 0 pairs with Charts[1], any other index with Charts[0]. In work-list
        /// mode, the desk is redrawn only when the changed chart is one of the two active ones.
        /// </summary>
        private void ApplyChanges(ChartInfo ci, ChartInfo newci, int index, bool calcStars = true)
        {
            if (Desk.WorkListBound)
            {
                ci.UpdateData(
                    newci,
                    Desk.WorkList.ChartList,
                    null
                );
            }
            else
            {
                ci.UpdateData(
                    newci,
                    null,
                    index == 0 ?
                        Desk.Charts[1] :
                        Desk.Charts[0]
                );
            }
            if (!Desk.WorkListBound || index == Desk.Active1 || index == Desk.Active2)
                Desk.Invalidate(false, true, calcStars);
        }

        private void timer1_Tick(Object sender, EventArgs e)
        {
            // "Now" takes precedence over stepping.
            if (chkNow.Checked)
                ToNow();
            else
                ShiftStep(true);
        }

        private void btnPrevNext_Click(object sender, EventArgs e)
        {
            direction = (int)(sender as Button).Tag;

            // The snapshot is taken before the step so undo restores the earlier state.
            AddToUndo();
            ShiftStep();
            btnUndo.Enabled = (bool)btnUndo.Tag;
        }

        /// <summary>
        /// Shared by chkRunNext, chkRunPrev and, through chkNow_Click, chkNow. When Click fires,
        /// Checked already holds the new state.
        /// </summary>
        private void chkRunPrevNext_Click(object sender, EventArgs e)
        {
            direction = (int)(sender as CheckBox).Tag;

            if ((sender as CheckBox).Checked)
            {
                AddToUndo();   
                timer1.Start();
            }
            else
            {
                timer1.Stop();
                // Catches up on stars that fast ticks skipped.
                RecalcStarsIfNeed();
            }
        }

        private void RecalcStarsIfNeed()
        {
            // Uses the same 400 ms threshold as ShiftStep.
            if (timer1.Interval < 400)
            {
                if (!Desk.WorkListBound ||
                    chartIndex == Desk.Active1 ||
                    chartIndex == Desk.Active2)
                    Desk.Invalidate(false, true, true);
            }
        }

        private void chkNow_Click(object sender, EventArgs e)
        {
            // Asks before setting a natal chart to the current time. Answering No unchecks the
            // box, which fires CheckedChanged to unlock the controls, and the timer is not
            // started.
            if (chkNow.Checked && CI.Type == ChartType.Natal &&
                MessageBox.Show(RES_updateNatalChartMsg, Garvevia.Str.RES_dlgConfirm, MessageBoxButtons.YesNo)
                        == DialogResult.No)
                chkNow.Checked = false;
            else
                chkRunPrevNext_Click(sender, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void chkMouseWheel_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMouseWheel.Checked)
            {
                // Focus is set so wheel events reach the control.
                MouseWheelCtrl.MouseWheel += FrmTimeShift_MouseWheel;
                MouseWheelCtrl.Focus();
            }
            else
                MouseWheelCtrl.MouseWheel -= FrmTimeShift_MouseWheel;
        }

        private void FrmTimeShift_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // One step per event in the delta's direction, whatever its size.
            direction = e.Delta > 0 ? 1 : -1;

            AddToUndo();
            ShiftStep();
            btnUndo.Enabled = (bool)btnUndo.Tag;
        }

        private void FrmTimeShift_FormClosing(object sender, FormClosingEventArgs e)
        {
            Desk.ActiveChartsChanged -= Desk_ActiveChartsChanged;
            MouseWheelCtrl.MouseWheel -= FrmTimeShift_MouseWheel;
            Misc.SaveFormSettings(this);
            // Reverses FrmTimeShift_Shown using the saved live-charts setting.
            if (Desk.LiveTimer != null)
                Desk.LiveTimer.Enabled = Settings.Default.LiveChartsEnabled;
        }

        void AddToUndo()
        {
            if(!undos.Contains(CI.InstanceID))
            {
                undos.Add(CI.InstanceID);
                // The copy keeps the chart's InstanceID so btnUndo_Click can find the live chart
                // again.
                undoContainer.Push(new ChartInfo(CI) { InstanceID = CI.InstanceID});
                btnUndo.Tag = true;
            }
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            // Pops one snapshot and applies it to every chart with the same InstanceID in the
            // current mode. Its ID is then cleared so the next change takes a new snapshot. If no
            // chart matches, the snapshot is simply dropped.
            if (undoContainer.Count > 0)
            {
                var ci = undoContainer.Pop();
                if (Desk.WorkListBound)
                    for (int i=0; i < Desk.WorkList.ChartList.Count; i++)
                    {
                        if (Desk.WorkList.ChartList[i].InstanceID == ci.InstanceID)
                        {
                            ApplyChanges(Desk.WorkList.ChartList[i], ci, i);
                        }
                    }
                else
                    for (int i=0; i < Desk.Charts.Length; i++)
                    {
                        if (Desk.Charts[i].InstanceID == ci.InstanceID)
                        {
                            ApplyChanges(Desk.Charts[i], ci, i);
                        }
                    }
                undos.Remove(ci.InstanceID);
            }
 
            btnUndo.Enabled = undoContainer.Count > 0;
            // The Tag mirrors Enabled so other handlers can restore the button's state.
            btnUndo.Tag = btnUndo.Enabled;
        }

        private void panel1_MouseEnter(object sender, EventArgs e)
        {
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // Left button only, on the Windows NT platform. Mouse capture is released, then a
            // non-client button-down on the caption is sent so Windows starts a window move.
            if (e.Button == MouseButtons.Left && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        const int WM_NCLBUTTONDOWN = 0xA1;
        const int HT_CAPTION = 0x2;

        private void FrmTimeShift_Shown(object sender, EventArgs e)
        {
            // The live timer stays off while this window is open; FormClosing turns it back on.
            System.Windows.Forms.Timer lt = Desk.LiveTimer;
            if (lt != null)
                lt.Enabled = false;
        }

        #region disposed

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTimeShift));
            this.chkNow = new System.Windows.Forms.CheckBox();
            this.btnNext = new System.Windows.Forms.Button();
            this.cmbPeriod = new System.Windows.Forms.ComboBox();
            this.nudCount = new System.Windows.Forms.NumericUpDown();
            this.btnPrev = new System.Windows.Forms.Button();
            this.chkRunPrev = new System.Windows.Forms.CheckBox();
            this.nudTimer = new System.Windows.Forms.NumericUpDown();
            this.chkRunNext = new System.Windows.Forms.CheckBox();
            this.chkMouseWheel = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.chkChart = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnUndo = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.nudCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimer)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkNow
            // 
            resources.ApplyResources(this.chkNow, "chkNow");
            this.chkNow.Image = global::Garvevia.Properties.Resources.clock_16xLG;
            this.chkNow.Name = "chkNow";
            this.chkNow.Tag = "";
            this.toolTip1.SetToolTip(this.chkNow, resources.GetString("chkNow.ToolTip"));
            this.chkNow.UseVisualStyleBackColor = true;
            this.chkNow.CheckedChanged += new System.EventHandler(this.chkNow_CheckedChanged);
            this.chkNow.Click += new System.EventHandler(this.chkNow_Click);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Image = global::Garvevia.Properties.Resources.arrow_Next_16xMD;
            this.btnNext.Name = "btnNext";
            this.btnNext.Tag = "";
            this.toolTip1.SetToolTip(this.btnNext, resources.GetString("btnNext.ToolTip"));
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnPrevNext_Click);
            // 
            // cmbPeriod
            // 
            resources.ApplyResources(this.cmbPeriod, "cmbPeriod");
            this.cmbPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriod.FormattingEnabled = true;
            this.cmbPeriod.Name = "cmbPeriod";
            this.toolTip1.SetToolTip(this.cmbPeriod, resources.GetString("cmbPeriod.ToolTip"));
            // 
            // nudCount
            // 
            resources.ApplyResources(this.nudCount, "nudCount");
            this.nudCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCount.Name = "nudCount";
            this.toolTip1.SetToolTip(this.nudCount, resources.GetString("nudCount.ToolTip"));
            this.nudCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnPrev
            // 
            resources.ApplyResources(this.btnPrev, "btnPrev");
            this.btnPrev.Image = global::Garvevia.Properties.Resources.arrow_previous_16xMD;
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Tag = "";
            this.toolTip1.SetToolTip(this.btnPrev, resources.GetString("btnPrev.ToolTip"));
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrevNext_Click);
            // 
            // chkRunPrev
            // 
            resources.ApplyResources(this.chkRunPrev, "chkRunPrev");
            this.chkRunPrev.Image = global::Garvevia.Properties.Resources.Macro_back_618;
            this.chkRunPrev.Name = "chkRunPrev";
            this.chkRunPrev.Tag = "";
            this.toolTip1.SetToolTip(this.chkRunPrev, resources.GetString("chkRunPrev.ToolTip"));
            this.chkRunPrev.UseVisualStyleBackColor = true;
            this.chkRunPrev.CheckedChanged += new System.EventHandler(this.chkRunPrev_CheckedChanged);
            this.chkRunPrev.Click += new System.EventHandler(this.chkRunPrevNext_Click);
            // 
            // nudTimer
            // 
            resources.ApplyResources(this.nudTimer, "nudTimer");
            this.nudTimer.DecimalPlaces = 1;
            this.nudTimer.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudTimer.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudTimer.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudTimer.Name = "nudTimer";
            this.toolTip1.SetToolTip(this.nudTimer, resources.GetString("nudTimer.ToolTip"));
            this.nudTimer.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nudTimer.ValueChanged += new System.EventHandler(this.nudTimer_ValueChanged);
            // 
            // chkRunNext
            // 
            resources.ApplyResources(this.chkRunNext, "chkRunNext");
            this.chkRunNext.Image = global::Garvevia.Properties.Resources.Macro_618;
            this.chkRunNext.Name = "chkRunNext";
            this.chkRunNext.Tag = "";
            this.toolTip1.SetToolTip(this.chkRunNext, resources.GetString("chkRunNext.ToolTip"));
            this.chkRunNext.UseVisualStyleBackColor = true;
            this.chkRunNext.CheckedChanged += new System.EventHandler(this.chkRunNext_CheckedChanged);
            this.chkRunNext.Click += new System.EventHandler(this.chkRunPrevNext_Click);
            // 
            // chkMouseWheel
            // 
            resources.ApplyResources(this.chkMouseWheel, "chkMouseWheel");
            this.chkMouseWheel.Image = global::Garvevia.Properties.Resources.scrollbar_16xMD;
            this.chkMouseWheel.Name = "chkMouseWheel";
            this.toolTip1.SetToolTip(this.chkMouseWheel, resources.GetString("chkMouseWheel.ToolTip"));
            this.chkMouseWheel.UseVisualStyleBackColor = true;
            this.chkMouseWheel.CheckedChanged += new System.EventHandler(this.chkMouseWheel_CheckedChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // chkChart
            // 
            resources.ApplyResources(this.chkChart, "chkChart");
            this.chkChart.Name = "chkChart";
            this.toolTip1.SetToolTip(this.chkChart, resources.GetString("chkChart.ToolTip"));
            this.chkChart.UseVisualStyleBackColor = true;
            this.chkChart.CheckedChanged += new System.EventHandler(this.chkChart_CheckedChanged);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Image = global::Garvevia.Properties.Resources.Close_16xMD;
            this.btnClose.Name = "btnClose";
            this.btnClose.Tag = "";
            this.toolTip1.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip"));
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;

            this.btnUndo.ForeColor = System.Drawing.SystemColors.ControlText;
            
            // 
            // btnUndo
            // 
            resources.ApplyResources(this.btnUndo, "btnUndo");
            this.btnUndo.Image = global::Garvevia.Properties.Resources.Edit_UndoHS;
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Tag = "";
            this.toolTip1.SetToolTip(this.btnUndo, resources.GetString("btnUndo.ToolTip"));
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.cmbPeriod);
            this.panel1.Controls.Add(this.chkNow);
            this.panel1.Controls.Add(this.btnPrev);
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Controls.Add(this.nudCount);
            this.panel1.Controls.Add(this.chkRunPrev);
            this.panel1.Controls.Add(this.nudTimer);
            this.panel1.Controls.Add(this.chkRunNext);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.chkChart);
            this.panel1.Controls.Add(this.btnUndo);
            this.panel1.Controls.Add(this.chkMouseWheel);
            this.panel1.Name = "panel1";
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseEnter += new System.EventHandler(this.panel1_MouseEnter);
            // 
            // FrmTimeShift
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTimeShift";
            this.Opacity = 0.9;
            this.TopMost = true;
            this.ControlBox = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTimeShift_FormClosing);
            this.Shown += new System.EventHandler(this.FrmTimeShift_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.nudCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimer)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox chkNow;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.ComboBox cmbPeriod;
        private System.Windows.Forms.NumericUpDown nudCount;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.CheckBox chkRunPrev;
        private System.Windows.Forms.NumericUpDown nudTimer;
        private System.Windows.Forms.CheckBox chkRunNext;
        private System.Windows.Forms.CheckBox chkMouseWheel;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Drives repeated steps or "now" updates; its interval comes from nudTimer.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox chkChart;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnUndo;
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// Localized confirmation text, with an English fallback.
        /// </summary>
        private static string RES_updateNatalChartMsg = Str.GetResourceString("msgUpdNatalToNow", "Are you sure to update Natal chart date and time to Now?");
    }
}
