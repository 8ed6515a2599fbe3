namespace Garvevia.ui
{
    partial class FrmAspPoints
    {
        private System.ComponentModel.IContainer components = null;
        private ObjSetPnl objSetConst1;
        private ObjSetPnl objSetConst2;
        private ObjSetPnl objSetHouseRel1;
        private ObjSetPnl objSetHouseRel2;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAspPoints));
            this.objSetConst1 = new ObjSetPnl();
            this.objSetConst2 = new ObjSetPnl();
            this.objSetHouseRel1 = new ObjSetPnl();
            this.objSetHouseRel2 = new ObjSetPnl();
            this.SuspendLayout();
            // 
            // objSetConst1
            // 
            resources.ApplyResources(this.objSetConst1, "objSetConst1");
            this.objSetConst1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.objSetConst1.FontSize = 10F;
            this.objSetConst1.HouseJustNumbers = false;
            this.objSetConst1.Name = "objSetConst1";
            this.objSetConst1.PopupEnabled = true;
            this.objSetConst1.ShowButtons = false;
            this.objSetConst1.Style = ObjSetPnlStyle.AllObjSetNoStars;
            this.objSetConst1.ToolStripVisible = true;
            this.objSetConst1.UseFlowBreaks = true;
            // 
            // objSetConst2
            // 
            resources.ApplyResources(this.objSetConst2, "objSetConst2");
            this.objSetConst2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.objSetConst2.FontSize = 10F;
            this.objSetConst2.HouseJustNumbers = false;
            this.objSetConst2.Name = "objSetConst2";
            this.objSetConst2.PopupEnabled = true;
            this.objSetConst2.ShowButtons = false;
            this.objSetConst2.Style = ObjSetPnlStyle.AllObjSetNoStars;
            this.objSetConst2.ToolStripVisible = true;
            this.objSetConst2.UseFlowBreaks = true;
            // 
            // objSetHouseRel1
            // 
            resources.ApplyResources(this.objSetHouseRel1, "objSetHouseRel1");
            this.objSetHouseRel1.FontSize = 10F;
            this.objSetHouseRel1.HouseJustNumbers = true;
            this.objSetHouseRel1.Name = "objSetHouseRel1";
            this.objSetHouseRel1.PopupEnabled = false;
            this.objSetHouseRel1.ShowButtons = false;
            this.objSetHouseRel1.Style = ObjSetPnlStyle.Houses;
            this.objSetHouseRel1.ToolStripVisible = true;
            this.objSetHouseRel1.UseFlowBreaks = true;
            // 
            // objSetHouseRel2
            // 
            resources.ApplyResources(this.objSetHouseRel2, "objSetHouseRel2");
            this.objSetHouseRel2.FontSize = 10F;
            this.objSetHouseRel2.HouseJustNumbers = true;
            this.objSetHouseRel2.Name = "objSetHouseRel2";
            this.objSetHouseRel2.PopupEnabled = false;
            this.objSetHouseRel2.ShowButtons = false;
            this.objSetHouseRel2.Style = ObjSetPnlStyle.Houses;
            this.objSetHouseRel2.ToolStripVisible = true;
            this.objSetHouseRel2.UseFlowBreaks = true;
            // 
            // FrmAspPoints
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.objSetHouseRel2);
            this.Controls.Add(this.objSetConst2);
            this.Controls.Add(this.objSetHouseRel1);
            this.Controls.Add(this.objSetConst1);
            this.Name = "FrmAspPoints";
            this.ResizeEnd += new System.EventHandler(this.FrmAspPoints_ResizeEnd);
            this.Controls.SetChildIndex(this.objSetConst1, 0);
            this.Controls.SetChildIndex(this.objSetHouseRel1, 0);
            this.Controls.SetChildIndex(this.objSetConst2, 0);
            this.Controls.SetChildIndex(this.objSetHouseRel2, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
