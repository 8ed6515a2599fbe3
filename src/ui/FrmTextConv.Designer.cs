namespace Garvevia.ui
{
    partial class FrmTextConv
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
            this.btnOpen = new System.Windows.Forms.Button();
            this.txtSource = new System.Windows.Forms.TextBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.chkBrackets = new System.Windows.Forms.CheckBox();
            this.chkReformat = new System.Windows.Forms.CheckBox();
            this.chkNoIndent = new System.Windows.Forms.CheckBox();
            this.chkCaps = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(12, 12);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(90, 24);
            this.btnOpen.TabIndex = 0;
            this.btnOpen.Text = "Open...";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // txtSource
            // 
            this.txtSource.Location = new System.Drawing.Point(108, 14);
            this.txtSource.Name = "txtSource";
            this.txtSource.ReadOnly = true;
            this.txtSource.Size = new System.Drawing.Size(314, 20);
            this.txtSource.TabIndex = 1;
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(105, 42);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(0, 13);
            this.lblCount.TabIndex = 2;
            // 
            // chkBrackets
            // 
            this.chkBrackets.AutoSize = true;
            this.chkBrackets.Location = new System.Drawing.Point(12, 66);
            this.chkBrackets.Name = "chkBrackets";
            this.chkBrackets.Size = new System.Drawing.Size(130, 17);
            this.chkBrackets.TabIndex = 3;
            this.chkBrackets.Text = "Keys in brackets [key]";
            this.chkBrackets.UseVisualStyleBackColor = true;
            // 
            // chkReformat
            // 
            this.chkReformat.AutoSize = true;
            this.chkReformat.Location = new System.Drawing.Point(12, 89);
            this.chkReformat.Name = "chkReformat";
            this.chkReformat.Size = new System.Drawing.Size(110, 17);
            this.chkReformat.TabIndex = 4;
            this.chkReformat.Text = "Reformat the texts";
            this.chkReformat.UseVisualStyleBackColor = true;
            // 
            // chkNoIndent
            // 
            this.chkNoIndent.AutoSize = true;
            this.chkNoIndent.Location = new System.Drawing.Point(12, 112);
            this.chkNoIndent.Name = "chkNoIndent";
            this.chkNoIndent.Size = new System.Drawing.Size(90, 17);
            this.chkNoIndent.TabIndex = 5;
            this.chkNoIndent.Text = "No indent";
            this.chkNoIndent.UseVisualStyleBackColor = true;
            // 
            // chkCaps
            // 
            this.chkCaps.AutoSize = true;
            this.chkCaps.Location = new System.Drawing.Point(12, 135);
            this.chkCaps.Name = "chkCaps";
            this.chkCaps.Size = new System.Drawing.Size(100, 17);
            this.chkCaps.TabIndex = 6;
            this.chkCaps.Text = "Capital headers";
            this.chkCaps.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(332, 131);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 24);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save as...";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dlgOpen
            // 
            this.dlgOpen.Filter = "Text files|*.txt;*.lib|All files|*.*";
            // 
            // dlgSave
            // 
            this.dlgSave.Filter = "Text files|*.txt;*.lib|All files|*.*";
            // 
            // FrmTextConv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 167);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkCaps);
            this.Controls.Add(this.chkNoIndent);
            this.Controls.Add(this.chkReformat);
            this.Controls.Add(this.chkBrackets);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.txtSource);
            this.Controls.Add(this.btnOpen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmTextConv";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Library converter";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.TextBox txtSource;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.CheckBox chkBrackets;
        private System.Windows.Forms.CheckBox chkReformat;
        private System.Windows.Forms.CheckBox chkNoIndent;
        private System.Windows.Forms.CheckBox chkCaps;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.OpenFileDialog dlgOpen;
        private System.Windows.Forms.SaveFileDialog dlgSave;
    }
}
