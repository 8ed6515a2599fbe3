/*
 * A form derived from FrmAspectarBase that shows the events of a Rectification in a read-only grid
 * and builds charts from the selected event's date. Use the constructor that takes a
 * Rectification: with the parameterless one, _rect stays null, and LoadData, DisplayCharts and the
 * menu handlers all read it. LoadData binds the event list through bsList, which raises
 * dgvList_RowsAdded to style the new rows. Each handler copies the natal source, moves the copy to
 * an event's date, and then displays it, writes it back as the natal data, or pairs it with the
 * first chart in the work list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Garvevia.Components.Misc;
using Garvevia.Properties;

namespace Garvevia.ui
{
    public class FrmRectFirstWedding : FrmAspectarBase
    {
        /// <summary>
        /// Holds the rectification whose EventList, NatalSource, ChartList and WorkList this form
        /// reads and changes. Only the second constructor sets it.
        /// </summary>
        private Rectification _rect;

        public FrmRectFirstWedding() 
        {
            InitializeComponent();
            // convenience
            dgvTable = dgvList;
            bsSource = bsList;
            cmsGridTop = cmsTop;
            // Items[2] is the third entry of the base form's cmsGrid2 menu, and its text is
            // replaced with a localized label.
            cmsGrid2.Items[2].Text = Str.GetResourceString("Display natal chart");
            dgvList.AutoGenerateColumns = false;
            GridAutoSizeMode = DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            // The Date and Time columns both bind the DtTime property. The designer formats them
            // as "d" and "HH:mm:ss zzz", and these lists register the column names with the base
            // form.
            ShortDateColumns.Add("Date");
            LongTimeColumns.Add("Time");
        }

        public FrmRectFirstWedding(Rectification rect) : this()
        {
            _rect = rect;
        }

        protected override void LoadData()
        {
            ReplaceCoorDescriptions();

            // Binding the wrapped list adds the grid rows, which raises dgvList_RowsAdded to
            // colour and bold them.
            bsList.DataSource = new SortableBindingList<AstroEvent>(_rect.EventList);
            Message = _rect.Message;
            DoubleChart = true;

            base.LoadData();
        }

        protected override void DisplayCharts(bool single = false)
        {
            ChartInfo reference = null;
            AstroEvent sel = (AstroEvent)bsList.Current;
            ChartInfo selected = new ChartInfo(_rect.NatalSource);
            selected.DT = new EDateTime(sel.Dt);
            if (!single)
            {
                // This is the ChartList entry object itself, so SetReference acts on that shared
                // object, whereas CopyToList and the profections handler build a new ChartInfo
                // from it first.
                reference = _rect.ChartList[0];
                reference.SetReference(selected, 0);
            }
            ApplyCharts(selected, reference);
        }

        private void setupSelectedDateAndTimeToNatalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChartInfo selected;
            AstroEvent sel = (AstroEvent) bsList.Current;
            // Returns without changes when no row is current, as with an empty list.
            if (sel == null)
                return;
            selected = new ChartInfo(_rect.NatalSource);
            selected.DT = new EDateTime(sel.Dt);
            _rect.NatalSource.UpdateData(selected, _rect.WorkList, null);
            dgvList.Invalidate();
            ResetDesk();
        }

        private void dgvList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            DataGridViewRow row;
            AstroEvent evt;
            int i;
            DateTimeOffset? dt = null;

            // Visits only the block of rows just added: RowIndex 5 with RowCount 3 visits rows 5,
            // 6 and 7.
            for (int a = e.RowIndex; a < e.RowIndex + e.RowCount; a++)
            {
                row = dgvList.Rows[a];
                evt = row.DataBoundItem as AstroEvent;
                if (evt != null && evt.AI != null)
                    row.Cells["Aspect"].Style.ForeColor = evt.AI.Color;
                if (evt != null && evt.AI != null)
                    row.Cells["AspectValue"].Style.ForeColor = evt.AI.Color;

                if (evt != null && evt.Highlight)
                {
                    // Cells 0 and 1 are Date and Time in the designer's column order.
                    for (i = 0; i < 2; i++)
                    {
                        row.Cells[i].Style.BackColor = Color.LightGreen;
                        row.Cells[i].ToolTipText = Str.GetResourceString("Proposed natal time");
                    }
                }

                // A row whose DtTime equals the natal source's date-time gets every cell in bold
                // and a tooltip on its first two cells.
                dt = evt == null ? default(DateTimeOffset?) : evt.DtTime;
                if (dt == _rect.NatalSource.DT.DT)
                {
                    for (i = 0; i < row.Cells.Count; i++)
                    {
                        row.Cells[i].Style.Font = new Font(row.Cells[i].InheritedStyle.Font, FontStyle.Bold);
                        if (i < 2)
                            row.Cells[i].ToolTipText = Str.GetResourceString("Current natal time");
                    }
                }
            }
        }

        /// <summary>
        /// Rows are gathered from whole-row selection or, failing that, from the rows of the
        /// selected cells. Each row adds to WorkList a copy of the first chart, referenced to a
        /// natal copy moved to that row's date.
        /// </summary>
        private void CopyToList(DataGridView dgv)
        {
            List<int> l;
            if (dgv.RowCount <= 0)
                return;
            if (dgv.SelectedRows.Count == 0)
            {
                foreach (DataGridViewCell cell in dgv.SelectedCells)
                {
                    cell.OwningRow.Selected = true;
                }
            }
            if (dgv.SelectedRows.Count > 0)
            {
                l = new List<int>();
                foreach (DataGridViewRow r in dgv.SelectedRows)
                {
                    l.Add(r.Index);
                }
                // SelectedRows need not be in grid order, so sorting the indexes adds charts top
                // to bottom.
                l.Sort();
                foreach (int i in l)
                {
                    AstroEvent evt = dgv.Rows[i].DataBoundItem as AstroEvent;
                    var chInfo = new ChartInfo(_rect.NatalSource);
                    chInfo.DT = new EDateTime(evt.Dt);
                    ChartInfo ch = new ChartInfo(_rect.ChartList[0]);
                    ch.SetReference(chInfo, 0);
                    _rect.WorkList.Add(ch);
                }
            }
        }

        private void addProfectionsChartToWorklistToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bsList.Count == 0)
                return;
            // The natal copy keeps its own date, so no selected event is involved here.
            ChartInfo selected = new ChartInfo(_rect.NatalSource);
            ChartInfo reference = new ChartInfo(_rect.ChartList[0]);
            reference.SetReference(selected, 0);
            _rect.WorkList.Add(reference);
        }

        #region Designer

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components owns bsList and cmsTop, which InitializeComponent creates with it.
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRectFirstWedding));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.setupSelectedDateAndTimeToNatalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvList = new Adv.Windows.Forms.DataGridViewSv();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransitObjGlyph = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransitObjName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransitObjPos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Aspect = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AspectValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FixedObjGlyph = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FixedObjPos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AspectOrbis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsList = new System.Windows.Forms.BindingSource(this.components);
            this.cmsTop = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addProfectionsChartToWorklistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.bsSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsList)).BeginInit();
            this.cmsTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // setupSelectedDateAndTimeToNatalToolStripMenuItem
            // 
            this.setupSelectedDateAndTimeToNatalToolStripMenuItem.Name = "setupSelectedDateAndTimeToNatalToolStripMenuItem";
            resources.ApplyResources(this.setupSelectedDateAndTimeToNatalToolStripMenuItem, "setupSelectedDateAndTimeToNatalToolStripMenuItem");
            this.setupSelectedDateAndTimeToNatalToolStripMenuItem.Click += new System.EventHandler(this.setupSelectedDateAndTimeToNatalToolStripMenuItem_Click);
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToOrderColumns = true;
            this.dgvList.AutoGenerateColumns = false;
            this.dgvList.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.ColumnOrderRestored = false;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Date,
            this.Time,
            this.TransitObjGlyph,
            this.TransitObjName,
            this.TransitObjPos,
            this.Aspect,
            this.AspectValue,
            this.FixedObjGlyph,
            this.FixedObjPos,
            this.AspectOrbis});
            this.dgvList.ContextMenuStrip = this.cmsTop;
            this.dgvList.DataSource = this.bsList;
            resources.ApplyResources(this.dgvList, "dgvList");
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvList_RowsAdded);
            // 
            // Date
            // 
            this.Date.DataPropertyName = "DtTime";
            dataGridViewCellStyle1.Format = "d";
            this.Date.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.Date, "Date");
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            // 
            // Time
            // 
            this.Time.DataPropertyName = "DtTime";
            dataGridViewCellStyle2.Format = "HH:mm:ss zzz";
            this.Time.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.Time, "Time");
            this.Time.Name = "Time";
            this.Time.ReadOnly = true;
            // 
            // TransitObjGlyph
            // 
            this.TransitObjGlyph.DataPropertyName = "TransitObjGlyph";
            resources.ApplyResources(this.TransitObjGlyph, "TransitObjGlyph");
            this.TransitObjGlyph.Name = "TransitObjGlyph";
            this.TransitObjGlyph.ReadOnly = true;
            // 
            // TransitObjName
            // 
            this.TransitObjName.DataPropertyName = "TransitObjName";
            resources.ApplyResources(this.TransitObjName, "TransitObjName");
            this.TransitObjName.Name = "TransitObjName";
            this.TransitObjName.ReadOnly = true;
            // 
            // TransitObjPos
            // 
            this.TransitObjPos.DataPropertyName = "TransitObjPosLon";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "D$m";
            this.TransitObjPos.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.TransitObjPos, "TransitObjPos");
            this.TransitObjPos.Name = "TransitObjPos";
            this.TransitObjPos.ReadOnly = true;
            // 
            // Aspect
            // 
            this.Aspect.DataPropertyName = "AspectSymbol";
            resources.ApplyResources(this.Aspect, "Aspect");
            this.Aspect.Name = "Aspect";
            this.Aspect.ReadOnly = true;
            // 
            // AspectValue
            // 
            this.AspectValue.DataPropertyName = "AspValueStr";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.AspectValue.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.AspectValue, "AspectValue");
            this.AspectValue.Name = "AspectValue";
            this.AspectValue.ReadOnly = true;
            // 
            // FixedObjGlyph
            // 
            this.FixedObjGlyph.DataPropertyName = "FixedObjGlyph";
            resources.ApplyResources(this.FixedObjGlyph, "FixedObjGlyph");
            this.FixedObjGlyph.Name = "FixedObjGlyph";
            this.FixedObjGlyph.ReadOnly = true;
            // 
            // FixedObjPos
            // 
            this.FixedObjPos.DataPropertyName = "FixedObjPosLon";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "D$m";
            this.FixedObjPos.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.FixedObjPos, "FixedObjPos");
            this.FixedObjPos.Name = "FixedObjPos";
            this.FixedObjPos.ReadOnly = true;
            // 
            // AspectOrbis
            // 
            this.AspectOrbis.DataPropertyName = "AspectOrbis";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "F4";
            this.AspectOrbis.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.AspectOrbis, "AspectOrbis");
            this.AspectOrbis.Name = "AspectOrbis";
            this.AspectOrbis.ReadOnly = true;
            // 
            // bsList
            // 
            this.bsList.AllowNew = false;
            this.bsList.DataSource = typeof(AstroEvent);
            // 
            // cmsTop
            // 
            this.cmsTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addProfectionsChartToWorklistToolStripMenuItem,
            this.setupSelectedDateAndTimeToNatalToolStripMenuItem});
            this.cmsTop.Name = "cmsAstroEvent";
            resources.ApplyResources(this.cmsTop, "cmsTop");
            // 
            // addProfectionsChartToWorklistToolStripMenuItem
            // 
            this.addProfectionsChartToWorklistToolStripMenuItem.Image = global::Garvevia.Properties.Resources.XSDSchema_ImportIcon;
            this.addProfectionsChartToWorklistToolStripMenuItem.Name = "addProfectionsChartToWorklistToolStripMenuItem";
            resources.ApplyResources(this.addProfectionsChartToWorklistToolStripMenuItem, "addProfectionsChartToWorklistToolStripMenuItem");
            this.addProfectionsChartToWorklistToolStripMenuItem.Click += new System.EventHandler(this.addProfectionsChartToWorklistToolStripMenuItem_Click);
            // 
            // FrmRectFirstWedding
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvList);
            this.Name = "FrmRectFirstWedding";
            this.Controls.SetChildIndex(this.dgvList, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bsSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsList)).EndInit();
            this.cmsTop.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Adv.Windows.Forms.DataGridViewSv dgvList;
        private DataGridViewTextBoxColumn Date;
        private DataGridViewTextBoxColumn Time;
        private DataGridViewTextBoxColumn TransitObjGlyph;
        private DataGridViewTextBoxColumn TransitObjName;
        private DataGridViewTextBoxColumn TransitObjPos;
        private DataGridViewTextBoxColumn Aspect;
        private DataGridViewTextBoxColumn AspectValue;
        private DataGridViewTextBoxColumn FixedObjGlyph;
        private DataGridViewTextBoxColumn FixedObjPos;
        private DataGridViewTextBoxColumn AspectOrbis;
        /// <summary>
        /// Feeds dgvList, and its Current is the AstroEvent that DisplayCharts and the natal-setup
        /// handler read.
        /// </summary>
        private BindingSource bsList;
        private ContextMenuStrip cmsTop;
        private ToolStripMenuItem setupSelectedDateAndTimeToNatalToolStripMenuItem;
        private ToolStripMenuItem addProfectionsChartToWorklistToolStripMenuItem;
    }
}
