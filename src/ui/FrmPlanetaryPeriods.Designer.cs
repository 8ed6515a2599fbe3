namespace Garvevia.ui
{
    partial class FrmPlanetaryPeriods
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPlanetaryPeriods));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.optionsAdd = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDisplayTimeWithDate = new System.Windows.Forms.ToolStripMenuItem();
            this.aphetaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.dgvList = new Adv.Windows.Forms.DataGridViewSv();
            this.bsList = new System.Windows.Forms.BindingSource(this.components);
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Layer1Glyph = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Layer1Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransitObjGlyph = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransitObjName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransitObjPos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransitObjPosHouse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Layer2Glyph = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Layer2Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FixedObjGlyph = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FixedObjName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FixedObjPos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FixedObjPosHouse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Age = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Duration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bsSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsList)).BeginInit();
            this.optionsAdd.SuspendLayout();
            this.statusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // optionsAdd
            // 
            this.optionsAdd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDisplayTimeWithDate,
            this.aphetaToolStripMenuItem});
            this.optionsAdd.Name = "optionsAdd";
            resources.ApplyResources(this.optionsAdd, "optionsAdd");
            // 
            // tsmiDisplayTimeWithDate
            // 
            this.tsmiDisplayTimeWithDate.Name = "tsmiDisplayTimeWithDate";
            resources.ApplyResources(this.tsmiDisplayTimeWithDate, "tsmiDisplayTimeWithDate");
            this.tsmiDisplayTimeWithDate.Click += new System.EventHandler(this.tsmiDisplayTimeWithDate_Click);
            // 
            // aphetaToolStripMenuItem
            // 
            this.aphetaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoToolStripMenuItem});
            this.aphetaToolStripMenuItem.Name = "aphetaToolStripMenuItem";
            resources.ApplyResources(this.aphetaToolStripMenuItem, "aphetaToolStripMenuItem");
            // 
            // autoToolStripMenuItem
            // 
            this.autoToolStripMenuItem.Name = "autoToolStripMenuItem";
            resources.ApplyResources(this.autoToolStripMenuItem, "autoToolStripMenuItem");
            this.autoToolStripMenuItem.Click += new System.EventHandler(this.autoToolStripMenuItem_Click);
            // 
            // statusBar
            // 
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            resources.ApplyResources(this.statusBar, "statusBar");
            this.statusBar.Name = "statusBar";
            this.statusBar.SizingGrip = false;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            resources.ApplyResources(this.statusLabel, "statusLabel");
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
            this.Date,
            this.Layer1Glyph,
            this.Layer1Name,
            this.TransitObjGlyph,
            this.TransitObjName,
            this.TransitObjPos,
            this.TransitObjPosHouse,
            this.Layer2Glyph,
            this.Layer2Name,
            this.FixedObjGlyph,
            this.FixedObjName,
            this.FixedObjPos,
            this.FixedObjPosHouse,
            this.Age,
            this.Duration});
            this.dgvList.DataSource = this.bsList;
            resources.ApplyResources(this.dgvList, "dgvList");
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvList_CellMouseDoubleClick);
            this.dgvList.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvList_RowsAdded);
            // 
            // bsList
            // 
            this.bsList.DataSource = typeof(Garvevia.AstroEvent);
            // 
            // Date
            // 
            this.Date.DataPropertyName = "DtTime";
            dataGridViewCellStyle1.Format = "dd.MM.yyyy";
            this.Date.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.Date, "Date");
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            // 
            // Layer1Glyph
            // 
            this.Layer1Glyph.DataPropertyName = "Layer1Glyph";
            resources.ApplyResources(this.Layer1Glyph, "Layer1Glyph");
            this.Layer1Glyph.Name = "Layer1Glyph";
            this.Layer1Glyph.ReadOnly = true;
            // 
            // Layer1Name
            // 
            this.Layer1Name.DataPropertyName = "Layer1Name";
            resources.ApplyResources(this.Layer1Name, "Layer1Name");
            this.Layer1Name.Name = "Layer1Name";
            this.Layer1Name.ReadOnly = true;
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
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "D$m";
            this.TransitObjPos.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.TransitObjPos, "TransitObjPos");
            this.TransitObjPos.Name = "TransitObjPos";
            this.TransitObjPos.ReadOnly = true;
            // 
            // TransitObjPosHouse
            // 
            this.TransitObjPosHouse.DataPropertyName = "TransitObjPosHouse";
            resources.ApplyResources(this.TransitObjPosHouse, "TransitObjPosHouse");
            this.TransitObjPosHouse.Name = "TransitObjPosHouse";
            this.TransitObjPosHouse.ReadOnly = true;
            // 
            // Layer2Glyph
            // 
            this.Layer2Glyph.DataPropertyName = "Layer2Glyph";
            resources.ApplyResources(this.Layer2Glyph, "Layer2Glyph");
            this.Layer2Glyph.Name = "Layer2Glyph";
            this.Layer2Glyph.ReadOnly = true;
            // 
            // Layer2Name
            // 
            this.Layer2Name.DataPropertyName = "Layer2Name";
            resources.ApplyResources(this.Layer2Name, "Layer2Name");
            this.Layer2Name.Name = "Layer2Name";
            this.Layer2Name.ReadOnly = true;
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
            // FixedObjPos
            // 
            this.FixedObjPos.DataPropertyName = "FixedObjPosLon";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "D$m";
            this.FixedObjPos.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.FixedObjPos, "FixedObjPos");
            this.FixedObjPos.Name = "FixedObjPos";
            this.FixedObjPos.ReadOnly = true;
            // 
            // FixedObjPosHouse
            // 
            this.FixedObjPosHouse.DataPropertyName = "FixedObjPosHouse";
            resources.ApplyResources(this.FixedObjPosHouse, "FixedObjPosHouse");
            this.FixedObjPosHouse.Name = "FixedObjPosHouse";
            this.FixedObjPosHouse.ReadOnly = true;
            // 
            // Age
            // 
            this.Age.DataPropertyName = "Age";
            resources.ApplyResources(this.Age, "Age");
            this.Age.Name = "Age";
            this.Age.ReadOnly = true;
            // 
            // Duration
            // 
            this.Duration.DataPropertyName = "Duration";
            dataGridViewCellStyle4.Format = "0.#####";
            dataGridViewCellStyle4.NullValue = null;
            this.Duration.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.Duration, "Duration");
            this.Duration.Name = "Duration";
            this.Duration.ReadOnly = true;
            // 
            // FrmPlanetaryPeriods
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.statusBar);
            this.Name = "FrmPlanetaryPeriods";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPlanetaryPeriods_FormClosing);
            this.Controls.SetChildIndex(this.statusBar, 0);
            this.Controls.SetChildIndex(this.dgvList, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bsSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsList)).EndInit();
            this.optionsAdd.ResumeLayout(false);
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ContextMenuStrip optionsAdd;
        private System.Windows.Forms.ToolStripMenuItem tsmiDisplayTimeWithDate;
        private System.Windows.Forms.ToolStripMenuItem aphetaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private Adv.Windows.Forms.DataGridViewSv dgvList;
        private System.Windows.Forms.BindingSource bsList;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn Layer1Glyph;
        private System.Windows.Forms.DataGridViewTextBoxColumn Layer1Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransitObjGlyph;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransitObjName;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransitObjPos;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransitObjPosHouse;
        private System.Windows.Forms.DataGridViewTextBoxColumn Layer2Glyph;
        private System.Windows.Forms.DataGridViewTextBoxColumn Layer2Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn FixedObjGlyph;
        private System.Windows.Forms.DataGridViewTextBoxColumn FixedObjName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FixedObjPos;
        private System.Windows.Forms.DataGridViewTextBoxColumn FixedObjPosHouse;
        private System.Windows.Forms.DataGridViewTextBoxColumn Age;
        private System.Windows.Forms.DataGridViewTextBoxColumn Duration;
    }
}
