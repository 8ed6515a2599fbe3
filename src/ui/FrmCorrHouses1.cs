/*
 * Builds a small tool window with two degree boxes in zodiac-sign mode that show seconds, two
 * calculate buttons and an undo button, with text and layout applied from the form's resources.
 */
using System;
using System.Windows.Forms;

namespace Garvevia.ui
{
    public class FrmCorrHouses1 : Form
    {
        public FrmCorrHouses1()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The container's components are released only on explicit disposal, and a null
            // container is skipped.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCorrHouses1));
            this.lblAsc = new System.Windows.Forms.Label();
            this.lblMC = new System.Windows.Forms.Label();
            this.dtbAsc = new DegreeTextBox();
            this.dtbMC = new DegreeTextBox();
            this.btnCalcByAsc = new System.Windows.Forms.Button();
            this.btnCalcByMC = new System.Windows.Forms.Button();
            this.btnUndo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // lblAsc
            resources.ApplyResources(this.lblAsc, "lblAsc");
            this.lblAsc.Name = "lblAsc";
            // lblMC
            resources.ApplyResources(this.lblMC, "lblMC");
            this.lblMC.Name = "lblMC";
            // dtbAsc
            this.dtbAsc.EditMode = DegreeEditMode.ZodiacSign;
            this.dtbAsc.Flags = 393216;
            resources.ApplyResources(this.dtbAsc, "dtbAsc");
            this.dtbAsc.Name = "dtbAsc";
            this.dtbAsc.ShowSeconds = true;
            // dtbMC
            this.dtbMC.EditMode = DegreeEditMode.ZodiacSign;
            this.dtbMC.Flags = 393216;
            resources.ApplyResources(this.dtbMC, "dtbMC");
            this.dtbMC.Name = "dtbMC";
            this.dtbMC.ShowSeconds = true;
            // btnCalcByAsc
            resources.ApplyResources(this.btnCalcByAsc, "btnCalcByAsc");
            this.btnCalcByAsc.Name = "btnCalcByAsc";
            this.btnCalcByAsc.UseVisualStyleBackColor = true;
            // btnCalcByMC
            resources.ApplyResources(this.btnCalcByMC, "btnCalcByMC");
            this.btnCalcByMC.Name = "btnCalcByMC";
            this.btnCalcByMC.UseVisualStyleBackColor = true;
            // btnUndo
            this.btnUndo.Image = global::Garvevia.Properties.Resources.Edit_UndoHS;
            resources.ApplyResources(this.btnUndo, "btnUndo");
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.UseVisualStyleBackColor = true;
            // FrmCorrHouses
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.btnCalcByMC);
            this.Controls.Add(this.btnCalcByAsc);
            this.Controls.Add(this.dtbMC);
            this.Controls.Add(this.dtbAsc);
            this.Controls.Add(this.lblMC);
            this.Controls.Add(this.lblAsc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmCorrHouses";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblAsc;
        private System.Windows.Forms.Label lblMC;
        private DegreeTextBox dtbAsc;
        private DegreeTextBox dtbMC;
        private System.Windows.Forms.Button btnCalcByAsc;
        private System.Windows.Forms.Button btnCalcByMC;
        private System.Windows.Forms.Button btnUndo;
    }
}
