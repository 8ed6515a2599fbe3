namespace Garvevia.ui
{
    partial class FrmDatabase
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
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.cmbDatabase = new System.Windows.Forms.ComboBox();
            this.btnRename = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.pnlFilters = new System.Windows.Forms.Panel();
            this.txtNameStarts = new System.Windows.Forms.TextBox();
            this.txtNameContains = new System.Windows.Forms.TextBox();
            this.txtMemoContains = new System.Windows.Forms.TextBox();
            this.lblRodden = new System.Windows.Forms.Label();
            this.cmbRodden = new System.Windows.Forms.ComboBox();
            this.btnCleanFilters = new System.Windows.Forms.Button();
            this.dgvCharts = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsCharts = new System.Windows.Forms.BindingSource(this.components);
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlTop.SuspendLayout();
            this.pnlFilters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCharts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCharts)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnDelete);
            this.pnlTop.Controls.Add(this.btnRename);
            this.pnlTop.Controls.Add(this.cmbDatabase);
            this.pnlTop.Controls.Add(this.lblDatabase);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(584, 34);
            this.pnlTop.TabIndex = 0;
            // 
            // lblDatabase
            // 
            this.lblDatabase.AutoSize = true;
            this.lblDatabase.Location = new System.Drawing.Point(9, 10);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new System.Drawing.Size(56, 13);
            this.lblDatabase.TabIndex = 0;
            this.lblDatabase.Text = "Database:";
            // 
            // cmbDatabase
            // 
            this.cmbDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDatabase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDatabase.Location = new System.Drawing.Point(80, 6);
            this.cmbDatabase.Name = "cmbDatabase";
            this.cmbDatabase.Size = new System.Drawing.Size(330, 21);
            this.cmbDatabase.TabIndex = 1;
            this.cmbDatabase.SelectedIndexChanged += new System.EventHandler(this.cmbDatabase_SelectedIndexChanged);
            // 
            // btnRename
            // 
            this.btnRename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRename.Location = new System.Drawing.Point(416, 5);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(75, 24);
            this.btnRename.TabIndex = 2;
            this.btnRename.Text = "Rename";
            this.btnRename.UseVisualStyleBackColor = true;
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(497, 5);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 24);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // pnlFilters
            // 
            this.pnlFilters.Controls.Add(this.btnCleanFilters);
            this.pnlFilters.Controls.Add(this.cmbRodden);
            this.pnlFilters.Controls.Add(this.lblRodden);
            this.pnlFilters.Controls.Add(this.txtMemoContains);
            this.pnlFilters.Controls.Add(this.txtNameContains);
            this.pnlFilters.Controls.Add(this.txtNameStarts);
            this.pnlFilters.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilters.Location = new System.Drawing.Point(0, 34);
            this.pnlFilters.Name = "pnlFilters";
            this.pnlFilters.Size = new System.Drawing.Size(584, 34);
            this.pnlFilters.TabIndex = 3;
            // 
            // txtNameStarts
            // 
            this.txtNameStarts.Location = new System.Drawing.Point(9, 7);
            this.txtNameStarts.Name = "txtNameStarts";
            this.txtNameStarts.Size = new System.Drawing.Size(110, 20);
            this.txtNameStarts.TabIndex = 0;
            this.txtNameStarts.TextChanged += new System.EventHandler(this.filter_TextChanged);
            // 
            // txtNameContains
            // 
            this.txtNameContains.Location = new System.Drawing.Point(125, 7);
            this.txtNameContains.Name = "txtNameContains";
            this.txtNameContains.Size = new System.Drawing.Size(110, 20);
            this.txtNameContains.TabIndex = 1;
            this.txtNameContains.TextChanged += new System.EventHandler(this.filter_TextChanged);
            // 
            // txtMemoContains
            // 
            this.txtMemoContains.Location = new System.Drawing.Point(241, 7);
            this.txtMemoContains.Name = "txtMemoContains";
            this.txtMemoContains.Size = new System.Drawing.Size(110, 20);
            this.txtMemoContains.TabIndex = 2;
            this.txtMemoContains.TextChanged += new System.EventHandler(this.filter_TextChanged);
            // 
            // lblRodden
            // 
            this.lblRodden.AutoSize = true;
            this.lblRodden.Location = new System.Drawing.Point(357, 10);
            this.lblRodden.Name = "lblRodden";
            this.lblRodden.Size = new System.Drawing.Size(76, 13);
            this.lblRodden.TabIndex = 3;
            this.lblRodden.Text = "Rodden rating:";
            // 
            // cmbRodden
            // 
            this.cmbRodden.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRodden.Location = new System.Drawing.Point(439, 6);
            this.cmbRodden.Name = "cmbRodden";
            this.cmbRodden.Size = new System.Drawing.Size(50, 21);
            this.cmbRodden.TabIndex = 4;
            this.cmbRodden.SelectedIndexChanged += new System.EventHandler(this.filter_TextChanged);
            // 
            // btnCleanFilters
            // 
            this.btnCleanFilters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCleanFilters.Enabled = false;
            this.btnCleanFilters.Image = global::Garvevia.Properties.Resources.Clearall;
            this.btnCleanFilters.Location = new System.Drawing.Point(497, 5);
            this.btnCleanFilters.Name = "btnCleanFilters";
            this.btnCleanFilters.Size = new System.Drawing.Size(75, 24);
            this.btnCleanFilters.TabIndex = 5;
            this.btnCleanFilters.Text = "Clear";
            this.btnCleanFilters.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCleanFilters.UseVisualStyleBackColor = true;
            this.btnCleanFilters.Click += new System.EventHandler(this.btnCleanFilters_Click);
            // 
            // dgvCharts
            // 
            this.dgvCharts.AllowUserToAddRows = false;
            this.dgvCharts.AllowUserToDeleteRows = false;
            this.dgvCharts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCharts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colType,
            this.colData});
            this.dgvCharts.DataSource = this.bsCharts;
            this.dgvCharts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCharts.Location = new System.Drawing.Point(0, 68);
            this.dgvCharts.Name = "dgvCharts";
            this.dgvCharts.ReadOnly = true;
            this.dgvCharts.RowHeadersVisible = false;
            this.dgvCharts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCharts.Size = new System.Drawing.Size(584, 259);
            this.dgvCharts.TabIndex = 1;
            this.dgvCharts.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCharts_CellDoubleClick);
            // 
            // colName
            // 
            this.colName.DataPropertyName = "Name";
            this.colName.FillWeight = 30F;
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colType
            // 
            this.colType.DataPropertyName = "TypeName";
            this.colType.FillWeight = 20F;
            this.colType.HeaderText = "Type";
            this.colType.Name = "colType";
            this.colType.ReadOnly = true;
            // 
            // colData
            // 
            this.colData.DataPropertyName = "DataString";
            this.colData.FillWeight = 50F;
            this.colData.HeaderText = "Data";
            this.colData.Name = "colData";
            this.colData.ReadOnly = true;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnClose);
            this.pnlBottom.Controls.Add(this.btnAdd);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 327);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(584, 38);
            this.pnlBottom.TabIndex = 2;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(360, 7);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(130, 24);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "Add to work list";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(497, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 24);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmDatabase
            // 
            this.AcceptButton = this.btnAdd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(584, 365);
            this.Controls.Add(this.dgvCharts);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlFilters);
            this.Controls.Add(this.pnlTop);
            this.Name = "FrmDatabase";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Database";
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlFilters.ResumeLayout(false);
            this.pnlFilters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCharts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCharts)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblDatabase;
        private System.Windows.Forms.ComboBox cmbDatabase;
        private System.Windows.Forms.Button btnRename;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Panel pnlFilters;
        private System.Windows.Forms.TextBox txtNameStarts;
        private System.Windows.Forms.TextBox txtNameContains;
        private System.Windows.Forms.TextBox txtMemoContains;
        private System.Windows.Forms.Label lblRodden;
        private System.Windows.Forms.ComboBox cmbRodden;
        private System.Windows.Forms.Button btnCleanFilters;
        private System.Windows.Forms.DataGridView dgvCharts;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colData;
        private System.Windows.Forms.BindingSource bsCharts;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnClose;
    }
}
