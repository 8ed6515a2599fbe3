namespace Garvevia.ui
{
    partial class FrmTableBase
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
            if (disposing)
            {
                if (components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTableBase));
            this.tsForm = new System.Windows.Forms.ToolStrip();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnExport = new System.Windows.Forms.ToolStripButton();
            this.tsbAutoSize = new System.Windows.Forms.ToolStripButton();
            this.tsbAutoResizeColumns = new System.Windows.Forms.ToolStripButton();
            this.toolStripTopMostSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tsbTopMost = new System.Windows.Forms.ToolStripButton();
            this.chartSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bsSource = new System.Windows.Forms.BindingSource(this.components);
            this.cmsGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOptions = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiHideUTCOffset = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDisplayedColumns = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAspectsInside = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAspectsBetween = new System.Windows.Forms.ToolStripMenuItem();
            this.tssbAspects = new System.Windows.Forms.ToolStripSplitButton();
            this.tsmiChart1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiChart2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tssbChart = new System.Windows.Forms.ToolStripSplitButton();
            ((System.ComponentModel.ISupportInitialize)(this.bsSource)).BeginInit();
            this.tsForm.SuspendLayout();
            this.cmsGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsForm
            // 
            this.tsForm.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbTopMost,
            this.toolStripTopMostSeparator,
            this.btnExport,
            this.tsbPrint,
            this.toolStripSeparator2,
            this.tsbAutoSize,
            this.tsbAutoResizeColumns,
            this.btnOptions,
            this.chartSeparator,
            this.tssbChart,
            this.tssbAspects});
            this.tsForm.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            resources.ApplyResources(this.tsForm, "tsForm");
            this.tsForm.Name = "tsForm";
            // 
            // tsbPrint
            // 
            this.tsbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbPrint, "tsbPrint");
            this.tsbPrint.Image = global::Garvevia.Properties.Resources.PrintHS;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // btnExport
            // 
            this.btnExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.Image = global::Garvevia.Properties.Resources.saveHS;
            this.btnExport.Name = "btnExport";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // tsbAutoSize
            // 
            this.tsbAutoSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbAutoSize, "tsbAutoSize");
            this.tsbAutoSize.Image = global::Garvevia.Properties.Resources.WindowToFit;
            this.tsbAutoSize.Name = "tsbAutoSize";
            this.tsbAutoSize.Click += new System.EventHandler(this.tsbAutoSize_Click);
            // 
            // tsbAutoResizeColumns
            // 
            this.tsbAutoResizeColumns.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbAutoResizeColumns, "tsbAutoResizeColumns");
            this.tsbAutoResizeColumns.Image = global::Garvevia.Properties.Resources.AutosizeSelectedTable_5629;
            this.tsbAutoResizeColumns.Name = "tsbAutoResizeColumns";
            this.tsbAutoResizeColumns.Click += new System.EventHandler(this.tsbAutoResizeColumns_Click);
            // 
            // toolStripTopMostSeparator
            // 
            resources.ApplyResources(this.toolStripTopMostSeparator, "toolStripTopMostSeparator");
            this.toolStripTopMostSeparator.Name = "toolStripTopMostSeparator";
            // 
            // tsbTopMost
            // 
            this.tsbTopMost.CheckOnClick = true;
            this.tsbTopMost.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTopMost.Image = global::Garvevia.Properties.Resources.PushpinHS;
            resources.ApplyResources(this.tsbTopMost, "tsbTopMost");
            this.tsbTopMost.Name = "tsbTopMost";
            this.tsbTopMost.Click += new System.EventHandler(this.tsbTopMost_Click);
            // 
            // chartSeparator
            // 
            resources.ApplyResources(this.chartSeparator, "chartSeparator");
            this.chartSeparator.Name = "chartSeparator";
            // 
            // cmsGrid
            // 
            this.cmsGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem});
            this.cmsGrid.Name = "cmsGrid";
            resources.ApplyResources(this.cmsGrid, "cmsGrid");
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Image = global::Garvevia.Properties.Resources.CopyHS;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // btnOptions
            // 
            this.btnOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiHideUTCOffset,
            this.tsmiDisplayedColumns});
            this.btnOptions.Image = global::Garvevia.Properties.Resources.gear_16xLG;
            resources.ApplyResources(this.btnOptions, "btnOptions");
            this.btnOptions.Name = "btnOptions";
            // 
            // tsmiHideUTCOffset
            // 
            this.tsmiHideUTCOffset.CheckOnClick = true;
            this.tsmiHideUTCOffset.Name = "tsmiHideUTCOffset";
            resources.ApplyResources(this.tsmiHideUTCOffset, "tsmiHideUTCOffset");
            this.tsmiHideUTCOffset.Click += new System.EventHandler(this.tsmiHideUTCOffset_Click);
            // 
            // tsmiDisplayedColumns
            // 
            this.tsmiDisplayedColumns.Name = "tsmiDisplayedColumns";
            resources.ApplyResources(this.tsmiDisplayedColumns, "tsmiDisplayedColumns");
            this.tsmiDisplayedColumns.Click += new System.EventHandler(this.displayedColumnsToolStripMenuItem_Click);
            // 
            // tsmiAspectsInside
            // 
            this.tsmiAspectsInside.Name = "tsmiAspectsInside";
            resources.ApplyResources(this.tsmiAspectsInside, "tsmiAspectsInside");
            this.tsmiAspectsInside.Tag = "0";
            this.tsmiAspectsInside.Click += new System.EventHandler(this.tsmiAspects_Click);
            // 
            // tsmiAspectsBetween
            // 
            this.tsmiAspectsBetween.Name = "tsmiAspectsBetween";
            resources.ApplyResources(this.tsmiAspectsBetween, "tsmiAspectsBetween");
            this.tsmiAspectsBetween.Tag = "1";
            this.tsmiAspectsBetween.Click += new System.EventHandler(this.tsmiAspects_Click);
            // 
            // tssbAspects
            // 
            this.tssbAspects.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tssbAspects.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAspectsInside,
            this.tsmiAspectsBetween});
            resources.ApplyResources(this.tssbAspects, "tssbAspects");
            this.tssbAspects.Name = "tssbAspects";
            this.tssbAspects.Tag = "0";
            this.tssbAspects.ButtonClick += new System.EventHandler(this.tssbAspects_ButtonClick);
            this.tssbAspects.DropDownOpening += new System.EventHandler(this.tssbAspects_DropDownOpening);
            // 
            // tsmiChart1
            // 
            this.tsmiChart1.Name = "tsmiChart1";
            resources.ApplyResources(this.tsmiChart1, "tsmiChart1");
            this.tsmiChart1.Click += new System.EventHandler(this.tsmiChart1_Click);
            // 
            // tsmiChart2
            // 
            this.tsmiChart2.Name = "tsmiChart2";
            resources.ApplyResources(this.tsmiChart2, "tsmiChart2");
            this.tsmiChart2.Click += new System.EventHandler(this.tsmiChart1_Click);
            // 
            // tssbChart
            // 
            this.tssbChart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tssbChart.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiChart1,
            this.tsmiChart2});
            resources.ApplyResources(this.tssbChart, "tssbChart");
            this.tssbChart.Name = "tssbChart";
            this.tssbChart.ButtonClick += new System.EventHandler(this.tssbChart_ButtonClick);
            this.tssbChart.DropDownOpening += new System.EventHandler(this.tssbChart_DropDownOpening);
            // 
            // FrmTableBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tsForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmTableBase";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTableBase_FormClosing);
            this.Load += new System.EventHandler(this.FrmTableBase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bsSource)).EndInit();
            this.tsForm.ResumeLayout(false);
            this.tsForm.PerformLayout();
            this.cmsGrid.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected internal System.Windows.Forms.ToolStrip tsForm;
        protected internal System.Windows.Forms.DataGridView dgvTable
        {
            get;
            set;
        }
        protected internal System.Windows.Forms.BindingSource bsSource;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton btnExport;
        protected internal System.Windows.Forms.ToolStripButton tsbTopMost;
        private System.Windows.Forms.ToolStripButton tsbAutoSize;
        protected internal System.Windows.Forms.ContextMenuStrip cmsGrid;
        public bool HideTimeOffset
        {
            get { return _hideTimeOffset; }
            set
            {
                _hideTimeOffset = value;
                tsmiHideUTCOffset.Checked = _hideTimeOffset;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        protected internal System.Windows.Forms.ToolStripSeparator toolStripTopMostSeparator;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripDropDownButton btnOptions;
        private System.Windows.Forms.ToolStripMenuItem tsmiDisplayedColumns;
        private System.Windows.Forms.ToolStripMenuItem tsmiAspectsInside;
        protected internal System.Windows.Forms.ToolStripSplitButton tssbAspects;
        private System.Windows.Forms.ToolStripMenuItem tsmiAspectsBetween;
        protected internal System.Windows.Forms.ToolStripSplitButton tssbChart;
        private System.Windows.Forms.ToolStripMenuItem tsmiChart1;
        private System.Windows.Forms.ToolStripMenuItem tsmiChart2;
        private System.Windows.Forms.ToolStripSeparator chartSeparator;
        protected internal System.Windows.Forms.ToolStripButton tsbAutoResizeColumns;
        protected System.Windows.Forms.ToolStripMenuItem tsmiHideUTCOffset;
    }
}
