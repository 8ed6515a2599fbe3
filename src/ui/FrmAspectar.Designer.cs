namespace Garvevia.ui
{
    partial class FrmAspectar
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dateStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle timeStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle lonStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle lonStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle orbStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.bsList = new System.Windows.Forms.BindingSource(this.components);
            this.dgvList = new Adv.Windows.Forms.DataGridViewSv();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransitObjGlyph = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransitObjName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransitObjPosLon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AspectSymbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AspValueStr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FixedObjGlyph = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FixedObjName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FixedObjPosLon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AspectOrbis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AspectApplying = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bsList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // bsList
            // 
            this.bsList.AllowNew = false;
            this.bsList.DataSource = typeof(Garvevia.AstroEvent);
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
            this.Time,
            this.TransitObjGlyph,
            this.TransitObjName,
            this.TransitObjPosLon,
            this.AspectSymbol,
            this.AspValueStr,
            this.FixedObjGlyph,
            this.FixedObjName,
            this.FixedObjPosLon,
            this.AspectOrbis,
            this.AspectApplying});
            this.dgvList.DataSource = this.bsList;
            this.dgvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvList_CellFormatting);
            // 
            // Date
            // 
            this.Date.DataPropertyName = "DtTime";
            dateStyle.Format = "d";
            this.Date.DefaultCellStyle = dateStyle;
            this.Date.HeaderText = "Date";
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            // 
            // Time
            // 
            this.Time.DataPropertyName = "DtTime";
            timeStyle.Format = "HH:mm:ss zzz";
            this.Time.DefaultCellStyle = timeStyle;
            this.Time.HeaderText = "Time";
            this.Time.Name = "Time";
            this.Time.ReadOnly = true;
            // 
            // TransitObjGlyph
            // 
            this.TransitObjGlyph.DataPropertyName = "TransitObjGlyph";
            this.TransitObjGlyph.HeaderText = "";
            this.TransitObjGlyph.Name = "TransitObjGlyph";
            this.TransitObjGlyph.ReadOnly = true;
            // 
            // TransitObjName
            // 
            this.TransitObjName.DataPropertyName = "TransitObjName";
            this.TransitObjName.HeaderText = "Moving";
            this.TransitObjName.Name = "TransitObjName";
            this.TransitObjName.ReadOnly = true;
            // 
            // TransitObjPosLon
            // 
            this.TransitObjPosLon.DataPropertyName = "TransitObjPosLon";
            lonStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            lonStyle1.Format = "D$m";
            this.TransitObjPosLon.DefaultCellStyle = lonStyle1;
            this.TransitObjPosLon.HeaderText = "Lon";
            this.TransitObjPosLon.Name = "TransitObjPosLon";
            this.TransitObjPosLon.ReadOnly = true;
            // 
            // AspectSymbol
            // 
            this.AspectSymbol.DataPropertyName = "AspectSymbol";
            this.AspectSymbol.HeaderText = "";
            this.AspectSymbol.Name = "AspectSymbol";
            this.AspectSymbol.ReadOnly = true;
            // 
            // AspValueStr
            // 
            this.AspValueStr.DataPropertyName = "AspValueStr";
            this.AspValueStr.HeaderText = "Event";
            this.AspValueStr.Name = "AspValueStr";
            this.AspValueStr.ReadOnly = true;
            // 
            // FixedObjGlyph
            // 
            this.FixedObjGlyph.DataPropertyName = "FixedObjGlyph";
            this.FixedObjGlyph.HeaderText = "";
            this.FixedObjGlyph.Name = "FixedObjGlyph";
            this.FixedObjGlyph.ReadOnly = true;
            // 
            // FixedObjName
            // 
            this.FixedObjName.DataPropertyName = "FixedObjName";
            this.FixedObjName.HeaderText = "Fixed";
            this.FixedObjName.Name = "FixedObjName";
            this.FixedObjName.ReadOnly = true;
            // 
            // FixedObjPosLon
            // 
            this.FixedObjPosLon.DataPropertyName = "FixedObjPosLon";
            lonStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            lonStyle2.Format = "D$m";
            this.FixedObjPosLon.DefaultCellStyle = lonStyle2;
            this.FixedObjPosLon.HeaderText = "Lon";
            this.FixedObjPosLon.Name = "FixedObjPosLon";
            this.FixedObjPosLon.ReadOnly = true;
            // 
            // AspectOrbis
            // 
            this.AspectOrbis.DataPropertyName = "AspectOrbis";
            orbStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            orbStyle.Format = "dm";
            this.AspectOrbis.DefaultCellStyle = orbStyle;
            this.AspectOrbis.HeaderText = "Orb";
            this.AspectOrbis.Name = "AspectOrbis";
            this.AspectOrbis.ReadOnly = true;
            // 
            // AspectApplying
            // 
            this.AspectApplying.DataPropertyName = "AspectApplying";
            this.AspectApplying.HeaderText = "Phase";
            this.AspectApplying.Name = "AspectApplying";
            this.AspectApplying.ReadOnly = true;
            // 
            // FrmAspectar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.dgvList);
            this.Controls.SetChildIndex(this.dgvList, 0);
            this.Name = "FrmAspectar";
            ((System.ComponentModel.ISupportInitialize)(this.bsList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.BindingSource bsList;
        private Adv.Windows.Forms.DataGridViewSv dgvList;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransitObjGlyph;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransitObjName;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransitObjPosLon;
        private System.Windows.Forms.DataGridViewTextBoxColumn AspectSymbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn AspValueStr;
        private System.Windows.Forms.DataGridViewTextBoxColumn FixedObjGlyph;
        private System.Windows.Forms.DataGridViewTextBoxColumn FixedObjName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FixedObjPosLon;
        private System.Windows.Forms.DataGridViewTextBoxColumn AspectOrbis;
        private System.Windows.Forms.DataGridViewTextBoxColumn AspectApplying;
    }
}
