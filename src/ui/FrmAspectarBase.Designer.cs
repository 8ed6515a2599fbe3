namespace Garvevia.ui
{
    partial class FrmAspectarBase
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
            this.cmsGrid2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDisplayCharts = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiResetDesk = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDisplaySingleChart = new System.Windows.Forms.ToolStripMenuItem();
            this.lblMessage = new System.Windows.Forms.Label();
            this.cmsGrid2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsGrid2
            // 
            this.cmsGrid2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDisplayCharts,
            this.tsmiResetDesk,
            this.tsmiDisplaySingleChart});
            this.cmsGrid2.Name = "cmsGrid2";
            this.cmsGrid2.Size = new System.Drawing.Size(220, 70);
            // 
            // tsmiDisplayCharts
            // 
            this.tsmiDisplayCharts.Name = "tsmiDisplayCharts";
            this.tsmiDisplayCharts.Size = new System.Drawing.Size(219, 22);
            this.tsmiDisplayCharts.Text = "Display charts";
            this.tsmiDisplayCharts.Click += new System.EventHandler(this.tsmiDisplayCharts_Click);
            // 
            // tsmiResetDesk
            // 
            this.tsmiResetDesk.Name = "tsmiResetDesk";
            this.tsmiResetDesk.Size = new System.Drawing.Size(219, 22);
            this.tsmiResetDesk.Text = "Display charts of the work list";
            this.tsmiResetDesk.Click += new System.EventHandler(this.tsmiResetDesk_Click);
            // 
            // tsmiDisplaySingleChart
            // 
            this.tsmiDisplaySingleChart.Name = "tsmiDisplaySingleChart";
            this.tsmiDisplaySingleChart.Size = new System.Drawing.Size(219, 22);
            this.tsmiDisplaySingleChart.Text = "Display single chart";
            this.tsmiDisplaySingleChart.Click += new System.EventHandler(this.tsmiDisplaySingleChart_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Padding = new System.Windows.Forms.Padding(3);
            this.lblMessage.Visible = false;
            // 
            // FrmAspectarBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.lblMessage);
            this.Name = "FrmAspectarBase";
            this.cmsGrid2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected System.Windows.Forms.ContextMenuStrip cmsGrid2;
        private System.Windows.Forms.ToolStripMenuItem tsmiDisplayCharts;
        private System.Windows.Forms.ToolStripMenuItem tsmiResetDesk;
        private System.Windows.Forms.ToolStripMenuItem tsmiDisplaySingleChart;
        private System.Windows.Forms.Label lblMessage;
    }
}
