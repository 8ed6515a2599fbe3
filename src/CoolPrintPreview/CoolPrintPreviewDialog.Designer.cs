namespace CoolPrintPreview
{
    partial class CoolPrintPreviewDialog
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
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbPageSetup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbActualSize = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrev = new System.Windows.Forms.ToolStripButton();
            this.tslPage = new System.Windows.Forms.ToolStripLabel();
            this.tsbNext = new System.Windows.Forms.ToolStripButton();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.pnlPage = new System.Windows.Forms.Panel();
            this.picPage = new System.Windows.Forms.PictureBox();
            this.toolStrip.SuspendLayout();
            this.pnlPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPage)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPrint,
            this.tsbPageSetup,
            this.toolStripSeparator1,
            this.tsbActualSize,
            this.toolStripSeparator2,
            this.tsbPrev,
            this.tslPage,
            this.tsbNext,
            this.tsbClose});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(784, 25);
            this.toolStrip.TabIndex = 0;
            // 
            // tsbPrint
            // 
            this.tsbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Text = "Print...";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // tsbPageSetup
            // 
            this.tsbPageSetup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPageSetup.Name = "tsbPageSetup";
            this.tsbPageSetup.Text = "Page setup...";
            this.tsbPageSetup.Click += new System.EventHandler(this.tsbPageSetup_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsbActualSize
            // 
            this.tsbActualSize.CheckOnClick = true;
            this.tsbActualSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbActualSize.Name = "tsbActualSize";
            this.tsbActualSize.Text = "100%";
            this.tsbActualSize.Click += new System.EventHandler(this.tsbActualSize_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // tsbPrev
            // 
            this.tsbPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPrev.Name = "tsbPrev";
            this.tsbPrev.Text = "<";
            this.tsbPrev.Click += new System.EventHandler(this.tsbPrev_Click);
            // 
            // tslPage
            // 
            this.tslPage.Name = "tslPage";
            // 
            // tsbNext
            // 
            this.tsbNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbNext.Name = "tsbNext";
            this.tsbNext.Text = ">";
            this.tsbNext.Click += new System.EventHandler(this.tsbNext_Click);
            // 
            // tsbClose
            // 
            this.tsbClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Text = "Close";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // pnlPage
            // 
            this.pnlPage.AutoScroll = true;
            this.pnlPage.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pnlPage.Controls.Add(this.picPage);
            this.pnlPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPage.Location = new System.Drawing.Point(0, 25);
            this.pnlPage.Name = "pnlPage";
            this.pnlPage.Size = new System.Drawing.Size(784, 536);
            this.pnlPage.TabIndex = 1;
            // 
            // picPage
            // 
            this.picPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picPage.Location = new System.Drawing.Point(0, 0);
            this.picPage.Name = "picPage";
            this.picPage.Size = new System.Drawing.Size(784, 536);
            this.picPage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPage.TabIndex = 0;
            this.picPage.TabStop = false;
            // 
            // CoolPrintPreviewDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.pnlPage);
            this.Controls.Add(this.toolStrip);
            this.Name = "CoolPrintPreviewDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print preview";
            this.Shown += new System.EventHandler(this.CoolPrintPreviewDialog_Shown);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.pnlPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbPageSetup;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbActualSize;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbPrev;
        private System.Windows.Forms.ToolStripLabel tslPage;
        private System.Windows.Forms.ToolStripButton tsbNext;
        private System.Windows.Forms.ToolStripButton tsbClose;
        private System.Windows.Forms.Panel pnlPage;
        private System.Windows.Forms.PictureBox picPage;
    }
}
