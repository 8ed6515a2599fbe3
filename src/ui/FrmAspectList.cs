/*
 * Shows the aspects of the active chart, or those between two charts, in a read-only grid bound to
 * AstroEvent items. Both Desk.ActiveChartsChanged and the form's CurrentIndexChanged lead to the
 * same refresh handler. That handler saves the grid position, rebuilds the list from Desk.AspTbl
 * at the current index, rebinds it, sets the title and restores the position. Closing the form
 * unsubscribes both handlers.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;


namespace Garvevia.ui
{
    /// <summary>
    /// FrmAspectList
    /// </summary>
    public class FrmAspectList : FrmTableBase
    {
        /// <summary>
        /// Holds the list built on the latest refresh; each refresh replaces it.
        /// </summary>
        private AstroEventList _list;
        private static String str_aspBetweenCharts = Str.GetResourceString("Aspects between charts");

        public FrmAspectList()
        {
            InitializeComponent();
            _caption = this.Text;

            // The base table form works through dgvTable and bsSource, so they point at this
            // form's grid and binding source.
            this.dgvTable = this.dgvList;
            this.bsSource = this.bsList;

            this.ColumnHeadersHeight = 0;


            this.pr_allowAspectsBetween = false;

            // Adds the between-charts entry to the chart drop-down.
            tssbChart.DropDown.Items.Add(str_aspBetweenCharts, null, tsmiChart1_Click);

            // Index 2 is the between-charts view, so with two charts selected the form opens on
            // it.
            if (Desk.TwoChartsSelected)
            {
                this.pr_currentIndex = 2;
            }

            Desk.ActiveChartsChanged += new System.EventHandler(this.Desk_ActiveChartsChanged);
        }

        protected override void LoadData()
        {
            base.LoadData();
            // Fills the grid once after base loading, then follows index changes as well.
            // Subscribing here rather than in the constructor means index changes refresh only
            // after the first load.
            this.Desk_ActiveChartsChanged(this, null);
            this.CurrentIndexChanged += new System.EventHandler(Desk_ActiveChartsChanged);
        }

        void Desk_ActiveChartsChanged(object sender, EventArgs e)
        {
            this.ReplaceCoorDescriptions();
            // Saving before the data source is replaced and restoring afterwards keeps the user's
            // place in the grid across refreshes.
            this.SaveGridPosition();

            AspectTable at = Desk.AspTbl[this.CurrentIndex];
            this._list = at.GetAspectList(null);
            // Desk.Charts is read only for a single chart. For example, index 1 takes its title
            // from Charts[1].DataString, while index 2 uses the localized between-charts text.
            String tp = this.CurrentIndex == 2 ? null : Desk.Charts[this.CurrentIndex].DataString;

            if (this.CurrentIndex == 2)
            {
                tp = str_aspBetweenCharts;
            }

            // Wrapping the list in SortableBindingList lets the grid sort bound AstroEvent rows by
            // column.
            this.bsList.DataSource = new Garvevia.Components.Misc.SortableBindingList<AstroEvent>(_list);

            
            this.Text = string.Format("{0}: {1}", this._caption, tp);

            this.RestoreGridPosition();
            this.ApplyTwoChartsMode();
        }


        private void FrmAspectList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A new delegate for the same target and method compares equal, so this removes the
            // handler added in the constructor.
            Desk.ActiveChartsChanged -= new System.EventHandler(this.Desk_ActiveChartsChanged);
            this.CurrentIndexChanged -= new System.EventHandler(Desk_ActiveChartsChanged);
        }

        private void dgvList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
            {
                DataGridViewRow dr = ((DataGridView)sender).Rows[i];
                AstroEvent ae = dr.DataBoundItem as AstroEvent;
                // If the row has no AstroEvent, or it has no AI or color, the cell falls back to
                // the grid's default foreground.
                dr.Cells["Aspect"].Style.ForeColor = ae?.AI?.Color ?? dgvList.DefaultCellStyle.ForeColor; 
                dr.Cells["AspectValue"].Style.ForeColor = ae?.AI?.Color ?? dgvList.DefaultCellStyle.ForeColor;
            }
        }


        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAspectList));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bsList = new System.Windows.Forms.BindingSource(this.components);
            this.DaysToExact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransitObjGlyph = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransitObjName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransitObjSpeedStr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransitObjPos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransitObjPosLat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransitObjPosDecl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Aspect = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AspectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FixedObjGlyph = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FixedObjName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FixedObjSpeedStr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FixedObjPos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FixedObjPosLat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FixedObjPosDec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AspectValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Arc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Orbis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Exact = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.AspectType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Category = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Applying = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Major = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.OrbisMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvList = new Adv.Windows.Forms.DataGridViewSv();
            ((System.ComponentModel.ISupportInitialize)(this.bsSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsList)).BeginInit();
            this.SuspendLayout();
            // 
            // bsList
            // 
            this.bsList.DataSource = typeof(Garvevia.AstroEvent);
            // 
            // DaysToExact
            // 
            this.DaysToExact.DataPropertyName = "AspectDaysToExact";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N3";
            dataGridViewCellStyle1.NullValue = null;
            this.DaysToExact.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.DaysToExact, "DaysToExact");
            this.DaysToExact.Name = "DaysToExact";
            this.DaysToExact.ReadOnly = true;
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
            // TransitObjSpeedStr
            // 
            this.TransitObjSpeedStr.DataPropertyName = "TransitObjSpeedStr";
            resources.ApplyResources(this.TransitObjSpeedStr, "TransitObjSpeedStr");
            this.TransitObjSpeedStr.Name = "TransitObjSpeedStr";
            this.TransitObjSpeedStr.ReadOnly = true;
            // 
            // TransitObjPos
            // 
            this.TransitObjPos.DataPropertyName = "TransitObjPosLon";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "D$m";
            this.TransitObjPos.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.TransitObjPos, "TransitObjPos");
            this.TransitObjPos.Name = "TransitObjPos";
            this.TransitObjPos.ReadOnly = true;
            // 
            // TransitObjPosLat
            // 
            this.TransitObjPosLat.DataPropertyName = "TransitObjPosLat";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "dNm";
            this.TransitObjPosLat.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.TransitObjPosLat, "TransitObjPosLat");
            this.TransitObjPosLat.Name = "TransitObjPosLat";
            this.TransitObjPosLat.ReadOnly = true;
            // 
            // TransitObjPosDecl
            // 
            this.TransitObjPosDecl.DataPropertyName = "TransitObjPosDecl";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "dNm";
            this.TransitObjPosDecl.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.TransitObjPosDecl, "TransitObjPosDecl");
            this.TransitObjPosDecl.Name = "TransitObjPosDecl";
            this.TransitObjPosDecl.ReadOnly = true;
            // 
            // Aspect
            // 
            this.Aspect.DataPropertyName = "AspectSymbol";
            resources.ApplyResources(this.Aspect, "Aspect");
            this.Aspect.Name = "Aspect";
            this.Aspect.ReadOnly = true;
            // 
            // AspectName
            // 
            this.AspectName.DataPropertyName = "AspectName";
            resources.ApplyResources(this.AspectName, "AspectName");
            this.AspectName.Name = "AspectName";
            this.AspectName.ReadOnly = true;
            // 
            // FixedObjGlyph
            // 
            this.FixedObjGlyph.DataPropertyName = "FixedObjGlyph";
            resources.ApplyResources(this.FixedObjGlyph, "FixedObjGlyph");
            this.FixedObjGlyph.Name = "FixedObjGlyph";
            this.FixedObjGlyph.ReadOnly = true;
            // 
            // FixedObjName
            // 
            this.FixedObjName.DataPropertyName = "FixedObjName";
            resources.ApplyResources(this.FixedObjName, "FixedObjName");
            this.FixedObjName.Name = "FixedObjName";
            this.FixedObjName.ReadOnly = true;
            // 
            // FixedObjSpeedStr
            // 
            this.FixedObjSpeedStr.DataPropertyName = "FixedObjSpeedStr";
            resources.ApplyResources(this.FixedObjSpeedStr, "FixedObjSpeedStr");
            this.FixedObjSpeedStr.Name = "FixedObjSpeedStr";
            this.FixedObjSpeedStr.ReadOnly = true;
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
            // FixedObjPosLat
            // 
            this.FixedObjPosLat.DataPropertyName = "FixedObjPosLat";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "dNm";
            this.FixedObjPosLat.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.FixedObjPosLat, "FixedObjPosLat");
            this.FixedObjPosLat.Name = "FixedObjPosLat";
            this.FixedObjPosLat.ReadOnly = true;
            // 
            // FixedObjPosDec
            // 
            this.FixedObjPosDec.DataPropertyName = "FixedObjPosDecl";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "dNm";
            this.FixedObjPosDec.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.FixedObjPosDec, "FixedObjPosDec");
            this.FixedObjPosDec.Name = "FixedObjPosDec";
            this.FixedObjPosDec.ReadOnly = true;
            // 
            // AspectValue
            // 
            this.AspectValue.DataPropertyName = "AspValueStr";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.AspectValue.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.AspectValue, "AspectValue");
            this.AspectValue.Name = "AspectValue";
            this.AspectValue.ReadOnly = true;
            // 
            // Arc
            // 
            this.Arc.DataPropertyName = "AspectArc";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "dms";
            this.Arc.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.Arc, "Arc");
            this.Arc.Name = "Arc";
            this.Arc.ReadOnly = true;
            // 
            // Orbis
            // 
            this.Orbis.DataPropertyName = "AspectOrbis";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "dms";
            dataGridViewCellStyle10.NullValue = null;
            this.Orbis.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.Orbis, "Orbis");
            this.Orbis.Name = "Orbis";
            this.Orbis.ReadOnly = true;
            // 
            // Exact
            // 
            this.Exact.DataPropertyName = "AspectExact";
            resources.ApplyResources(this.Exact, "Exact");
            // Flat: Mono's check-box cell refuses Popup.
            this.Exact.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Exact.Name = "Exact";
            this.Exact.ReadOnly = true;
            // 
            // AspectType
            // 
            this.AspectType.DataPropertyName = "AspectType";
            resources.ApplyResources(this.AspectType, "AspectType");
            this.AspectType.Name = "AspectType";
            this.AspectType.ReadOnly = true;
            // 
            // Category
            // 
            this.Category.DataPropertyName = "Category";
            resources.ApplyResources(this.Category, "Category");
            this.Category.Name = "Category";
            this.Category.ReadOnly = true;
            // 
            // Applying
            // 
            this.Applying.DataPropertyName = "AspectApplying";
            resources.ApplyResources(this.Applying, "Applying");
            this.Applying.Name = "Applying";
            this.Applying.ReadOnly = true;
            // 
            // Major
            // 
            this.Major.DataPropertyName = "AspectMajor";
            resources.ApplyResources(this.Major, "Major");
            // Flat: Mono's check-box cell refuses Popup.
            this.Major.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Major.Name = "Major";
            this.Major.ReadOnly = true;
            // 
            // OrbisMax
            // 
            this.OrbisMax.DataPropertyName = "AspectOrbisMax";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "dm";
            this.OrbisMax.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.OrbisMax, "OrbisMax");
            this.OrbisMax.Name = "OrbisMax";
            this.OrbisMax.ReadOnly = true;
            // 
            // Date
            // 
            this.Date.DataPropertyName = "DtTime";
            dataGridViewCellStyle12.Format = "dd.MM.yy HH:mm:ss zzz";
            this.Date.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.Date, "Date");
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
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
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DaysToExact,
            this.TransitObjGlyph,
            this.TransitObjName,
            this.TransitObjSpeedStr,
            this.TransitObjPos,
            this.TransitObjPosLat,
            this.TransitObjPosDecl,
            this.Aspect,
            this.AspectName,
            this.FixedObjGlyph,
            this.FixedObjName,
            this.FixedObjSpeedStr,
            this.FixedObjPos,
            this.FixedObjPosLat,
            this.FixedObjPosDec,
            this.AspectValue,
            this.Arc,
            this.Orbis,
            this.Exact,
            this.AspectType,
            this.Category,
            this.Applying,
            this.Major,
            this.OrbisMax,
            this.Date});
            this.dgvList.DataSource = this.bsList;
            resources.ApplyResources(this.dgvList, "dgvList");
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvList_RowsAdded);
            // 
            // FrmAspectList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvList);
            this.Name = "FrmAspectList";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAspectList_FormClosing);
            this.Controls.SetChildIndex(this.dgvList, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bsSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private BindingSource bsList;
        private Adv.Windows.Forms.DataGridViewSv dgvList;
        private DataGridViewTextBoxColumn DaysToExact;
        private DataGridViewTextBoxColumn TransitObjGlyph;
        private DataGridViewTextBoxColumn TransitObjName;
        private DataGridViewTextBoxColumn TransitObjSpeedStr;
        private DataGridViewTextBoxColumn TransitObjPos;
        private DataGridViewTextBoxColumn TransitObjPosLat;
        private DataGridViewTextBoxColumn TransitObjPosDecl;
        private DataGridViewTextBoxColumn Aspect;
        private DataGridViewTextBoxColumn AspectName;
        private DataGridViewTextBoxColumn FixedObjGlyph;
        private DataGridViewTextBoxColumn FixedObjName;
        private DataGridViewTextBoxColumn FixedObjSpeedStr;
        private DataGridViewTextBoxColumn FixedObjPos;
        private DataGridViewTextBoxColumn FixedObjPosLat;
        private DataGridViewTextBoxColumn FixedObjPosDec;
        private DataGridViewTextBoxColumn AspectValue;
        private DataGridViewTextBoxColumn Arc;
        private DataGridViewTextBoxColumn Orbis;
        private DataGridViewCheckBoxColumn Exact;
        private DataGridViewTextBoxColumn AspectType;
        private DataGridViewTextBoxColumn Category;
        private DataGridViewTextBoxColumn Applying;
        private DataGridViewCheckBoxColumn Major;
        private DataGridViewTextBoxColumn OrbisMax;
        private DataGridViewTextBoxColumn Date;
    }
}
