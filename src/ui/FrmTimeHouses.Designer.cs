namespace Garvevia.ui
{
    partial class FrmTimeHouses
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTimeHouses));
            this.btnFixAsc = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.chkChart = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnUndo = new System.Windows.Forms.Button();
            this.btnFixMC = new System.Windows.Forms.Button();
            this.dtbMC = new DegreeTextBox();
            this.dtbAsc = new DegreeTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMC = new System.Windows.Forms.Label();
            this.lblAsc = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFixAsc
            // 
            resources.ApplyResources(this.btnFixAsc, "btnFixAsc");
            this.btnFixAsc.Name = "btnFixAsc";
            this.btnFixAsc.Tag = "1";
            this.toolTip1.SetToolTip(this.btnFixAsc, resources.GetString("btnFixAsc.ToolTip"));
            this.btnFixAsc.UseVisualStyleBackColor = true;
            this.btnFixAsc.Click += new System.EventHandler(this.btnFixAsc_Click);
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
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.Image = global::Garvevia.Properties.Resources.Close_16xMD;
            this.btnClose.Name = "btnClose";
            this.btnClose.Tag = "";
            this.toolTip1.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip"));
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnUndo
            // 
            resources.ApplyResources(this.btnUndo, "btnUndo");
            this.btnUndo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnUndo.Image = global::Garvevia.Properties.Resources.Edit_UndoHS;
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Tag = "";
            this.toolTip1.SetToolTip(this.btnUndo, resources.GetString("btnUndo.ToolTip"));
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnFixMC
            // 
            resources.ApplyResources(this.btnFixMC, "btnFixMC");
            this.btnFixMC.Name = "btnFixMC";
            this.btnFixMC.Tag = "1";
            this.toolTip1.SetToolTip(this.btnFixMC, resources.GetString("btnFixMC.ToolTip"));
            this.btnFixMC.UseVisualStyleBackColor = true;
            this.btnFixMC.Click += new System.EventHandler(this.btnFixMC_Click);
            // 
            // dtbMC
            // 
            this.dtbMC.EditMode = DegreeEditMode.ZodiacSign;
            this.dtbMC.Flags = 393216;
            resources.ApplyResources(this.dtbMC, "dtbMC");
            this.dtbMC.Name = "dtbMC";
            this.dtbMC.ShowSeconds = true;
            this.toolTip1.SetToolTip(this.dtbMC, resources.GetString("dtbMC.ToolTip"));
            // 
            // dtbAsc
            // 
            this.dtbAsc.EditMode = DegreeEditMode.ZodiacSign;
            this.dtbAsc.Flags = 393216;
            resources.ApplyResources(this.dtbAsc, "dtbAsc");
            this.dtbAsc.Name = "dtbAsc";
            this.dtbAsc.ShowSeconds = true;
            this.toolTip1.SetToolTip(this.dtbAsc, resources.GetString("dtbAsc.ToolTip"));
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnFixMC);
            this.panel1.Controls.Add(this.dtbMC);
            this.panel1.Controls.Add(this.lblMC);
            this.panel1.Controls.Add(this.dtbAsc);
            this.panel1.Controls.Add(this.lblAsc);
            this.panel1.Controls.Add(this.btnUndo);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.chkChart);
            this.panel1.Controls.Add(this.btnFixAsc);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseEnter += new System.EventHandler(this.panel1_MouseEnter);
            // 
            // lblMC
            // 
            resources.ApplyResources(this.lblMC, "lblMC");
            this.lblMC.Name = "lblMC";
            // 
            // lblAsc
            // 
            resources.ApplyResources(this.lblAsc, "lblAsc");
            this.lblAsc.Name = "lblAsc";
            // 
            // FrmTimeHouses
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTimeHouses";
            this.Opacity = 0.9D;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTimeHouses_FormClosing);
            this.Load += new System.EventHandler(this.FrmTimeHouses_Load);
            this.Shown += new System.EventHandler(this.FrmTimeHouses_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnFixAsc;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox chkChart;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnUndo;
        private System.Windows.Forms.Panel panel1;
        private DegreeTextBox dtbAsc;
        private System.Windows.Forms.Label lblAsc;
        private System.Windows.Forms.Button btnFixMC;
        private DegreeTextBox dtbMC;
        private System.Windows.Forms.Label lblMC;
    }
}
