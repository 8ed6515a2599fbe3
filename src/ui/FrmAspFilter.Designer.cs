namespace Garvevia.ui
{
    partial class FrmAspFilter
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAspFilter));
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.dgvAspects = new System.Windows.Forms.DataGridView();
            this.Checked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.aspSymbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueStrDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsSA = new System.Windows.Forms.BindingSource(this.components);
            this.asfAspects = new AspectsFilter();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAspects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSA)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Name = "pnlBottom";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // dgvAspects
            // 
            this.dgvAspects.AllowUserToAddRows = false;
            this.dgvAspects.AllowUserToDeleteRows = false;
            this.dgvAspects.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvAspects, "dgvAspects");
            this.dgvAspects.AutoGenerateColumns = false;
            this.dgvAspects.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvAspects.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAspects.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvAspects.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAspects.ColumnHeadersVisible = false;
            this.dgvAspects.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Checked,
            this.aspSymbol,
            this.nameDataGridViewTextBoxColumn,
            this.valueStrDataGridViewTextBoxColumn});
            this.dgvAspects.DataSource = this.bsSA;
            this.dgvAspects.Name = "dgvAspects";
            this.dgvAspects.RowHeadersVisible = false;
            this.dgvAspects.ShowCellToolTips = false;
            this.dgvAspects.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvAspects_CellFormatting);
            // 
            // Checked
            // 
            this.Checked.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Checked.DataPropertyName = "Enabled";
            this.Checked.Frozen = true;
            resources.ApplyResources(this.Checked, "Checked");
            this.Checked.Name = "Checked";
            // 
            // aspSymbol
            // 
            this.aspSymbol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.aspSymbol.DataPropertyName = "Symbol";
            this.aspSymbol.Frozen = true;
            resources.ApplyResources(this.aspSymbol, "aspSymbol");
            this.aspSymbol.Name = "aspSymbol";
            this.aspSymbol.ReadOnly = true;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // valueStrDataGridViewTextBoxColumn
            // 
            this.valueStrDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.valueStrDataGridViewTextBoxColumn.DataPropertyName = "ValueStr";
            resources.ApplyResources(this.valueStrDataGridViewTextBoxColumn, "valueStrDataGridViewTextBoxColumn");
            this.valueStrDataGridViewTextBoxColumn.Name = "valueStrDataGridViewTextBoxColumn";
            this.valueStrDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bsSA
            // 
            this.bsSA.DataMember = "Aspects";
            this.bsSA.DataSource = typeof(AspectSystem);
            // 
            // asfAspects
            // 
            resources.ApplyResources(this.asfAspects, "asfAspects");
            this.asfAspects.BackColor = System.Drawing.SystemColors.Control;
            this.asfAspects.ExactFilterVisible = false;
            this.asfAspects.Name = "asfAspects";
            this.asfAspects.UseAspExact = new bool[2];
            this.asfAspects.UseAspMajor = new bool[2];
            // 
            // FrmAspFilter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvAspects);
            this.Controls.Add(this.asfAspects);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmAspFilter";
            this.Load += new System.EventHandler(this.FrmAspFilter_Load);
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAspects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSA)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.DataGridView dgvAspects;
        private System.Windows.Forms.BindingSource bsSA;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Checked;
        private System.Windows.Forms.DataGridViewTextBoxColumn aspSymbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueStrDataGridViewTextBoxColumn;
        private AspectsFilter asfAspects;
    }
}
