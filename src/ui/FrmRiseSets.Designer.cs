namespace Garvevia.ui
{
    partial class FrmRiseSets
    {
        /// <summary>
        ///  Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        ///  Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        ///  содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRiseSets));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bsList = new System.Windows.Forms.BindingSource(this.components);
            this.dgvList = new Adv.Windows.Forms.DataGridViewSv();
            this.ObjGlyph = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ObjName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rise = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Set = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bsList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToOrderColumns = true;
            this.dgvList.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ObjGlyph,
            this.ObjName,
            this.Rise,
            this.MT,
            this.Set,
            this.IT});
            resources.ApplyResources(this.dgvList, "dgvList");
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvList_ColumnHeaderMouseClick);
            // 
            // ObjGlyph
            // 
            this.ObjGlyph.DataPropertyName = "Glyph";
            resources.ApplyResources(this.ObjGlyph, "ObjGlyph");
            this.ObjGlyph.Name = "ObjGlyph";
            this.ObjGlyph.ReadOnly = true;
            this.ObjGlyph.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ObjName
            // 
            this.ObjName.DataPropertyName = "Name";
            resources.ApplyResources(this.ObjName, "ObjName");
            this.ObjName.Name = "ObjName";
            this.ObjName.ReadOnly = true;
            // 
            // Rise
            // 
            this.Rise.DataPropertyName = "Rise";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "H:mm";
            this.Rise.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.Rise, "Rise");
            this.Rise.Name = "Rise";
            this.Rise.ReadOnly = true;
            // 
            // MT
            // 
            this.MT.DataPropertyName = "MTransit";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "H:mm";
            this.MT.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.MT, "MT");
            this.MT.Name = "MT";
            this.MT.ReadOnly = true;
            // 
            // Set
            // 
            this.Set.DataPropertyName = "Set";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "H:mm";
            this.Set.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.Set, "Set");
            this.Set.Name = "Set";
            this.Set.ReadOnly = true;
            // 
            // IT
            // 
            this.IT.DataPropertyName = "ITransit";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "H:mm";
            this.IT.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.IT, "IT");
            this.IT.Name = "IT";
            this.IT.ReadOnly = true;
            // 
            // FrmRiseSets
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvList);
            this.Name = "FrmRiseSets";
            this.Controls.SetChildIndex(this.dgvList, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bsList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource bsList;
        private Adv.Windows.Forms.DataGridViewSv dgvList;
        private System.Windows.Forms.DataGridViewTextBoxColumn ObjGlyph;
        private System.Windows.Forms.DataGridViewTextBoxColumn ObjName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rise;
        private System.Windows.Forms.DataGridViewTextBoxColumn MT;
        private System.Windows.Forms.DataGridViewTextBoxColumn Set;
        private System.Windows.Forms.DataGridViewTextBoxColumn IT;
    }
}
