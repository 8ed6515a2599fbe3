/*
 * Hosts one or two ObjSetPnl editors in a topmost tool window and relays the panels' ObjSetChanged
 * as the form's own event. The set-taking constructor assigns the sets and titles and decides from
 * objSet2 whether the second panel shows; the overloads chain to it and then either build controls
 * for a body range or choose a style, relying on that setup. On load and after each resize the
 * height is fitted to the panels, and form settings go through Misc on load and close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Garvevia.ui {
   public class FrmObjSetEdit : Form {
      private System.ComponentModel.IContainer components;
      private ObjSetPnl objSetPnl1;
      private ObjSetPnl objSetPnl2;

      public event EventHandler ObjSetChanged;
      /// <summary>
      /// Re-raised with the form as sender, so listeners see the form rather than the panel.
      /// </summary>
      private void OnObjSetChanged() => ObjSetChanged?.Invoke(this, new EventArgs());

      public FrmObjSetEdit() {
         InitializeComponent();
         DoubleBuffered = true;
      }
      private void FrmObjSetEdit_ObjSetChanged(object sender, EventArgs e) => OnObjSetChanged();

      public FrmObjSetEdit(ObjSet objSet, string title, 
         ObjSet objSet2 = null, string title2 = null) : this()  {
         objSetPnl1.ObjSet = objSet;
         if (title != null) objSetPnl1.Title = title;

         // Only this visibility depends on objSet2; the later overloads read Vis to decide whether
         // to configure the second panel.
         objSetPnl2.Vis = (objSet2 != null);

         objSetPnl1.ToolStripVisible = false;
         objSetPnl2.ToolStripVisible = false;

         objSetPnl1.ObjSetChanged += FrmObjSetEdit_ObjSetChanged;
         if (objSet2 != null) {
            if (title2 != null) objSetPnl2.Title = title2;
            objSetPnl2.ObjSet = objSet2; 
            objSetPnl2.ObjSetChanged += FrmObjSetEdit_ObjSetChanged; 
         }
      }
      public FrmObjSetEdit(ObjSet objSet, string title,
         IEnumerable<Body> range,
         ObjSet objSet2 = null, string title2 = null, 
         IEnumerable<Body> range2 = null) : this(objSet, title, objSet2, title2) {
         if (range == null) range = BodyGroup.ObjSetPoints;
         objSetPnl1.CreateControls(range);
         if (objSetPnl2.Vis) {
            if (range2 == null) range2 = BodyGroup.ObjSetPoints;
            objSetPnl2.CreateControls(range2);
         }
      }
      public FrmObjSetEdit(ObjSet objSet, string title, 
         ObjSetPnlStyle style,
         ObjSet objSet2 = null, string title2 = null, 
         ObjSetPnlStyle style2 = ObjSetPnlStyle.AllObjSetBodies) : this(objSet, title, objSet2, title2)  {
         objSetPnl1.Style = style;
         if (objSetPnl2.Vis)
            objSetPnl2.Style = style2;
      }

      #region Handlers
      private void FrmObjSetEdit_Load(object sender, EventArgs e) {
         Misc.RestoreFormSettings(this, true, false);
         // Raises ResizeEnd once so the height is fitted after restored settings apply; the
         // handler ignores its null argument.
         OnResizeEnd(null);
      }
      private void FrmObjSetEdit_FormClosed(object sender,
         FormClosedEventArgs e) {
         Misc.SaveFormSettings(this);
      }
      private void FrmObjSetEdit_ResizeEnd(object sender, EventArgs e) {
         SuspendLayout();
         objSetPnl1.SetPreferredHeight();
         if (objSetPnl2.Visible)
            objSetPnl2.SetPreferredHeight();
         // Only the height comes from PreferredSize; the width stays as restored or as the user
         // set it.
         Size newSize = PreferredSize;
         Height = newSize.Height;
         ResumeLayout();
      }
      #endregion
      protected override void Dispose(bool disposing) {
         if (disposing) {
            if (components != null) {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmObjSetEdit));
         this.objSetPnl2 = new Garvevia.ui.ObjSetPnl();
         this.objSetPnl1 = new Garvevia.ui.ObjSetPnl();
         this.SuspendLayout();
         // 
         // objSetPnl2
         // 
         resources.ApplyResources(this.objSetPnl2, "objSetPnl2");
         this.objSetPnl2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.objSetPnl2.FontSize = 10F;
         this.objSetPnl2.HouseJustNumbers = false;
         this.objSetPnl2.Name = "objSetPnl2";
         this.objSetPnl2.PopupEnabled = true;
         this.objSetPnl2.ShowButtons = false;
         this.objSetPnl2.Style = Garvevia.ui.ObjSetPnlStyle.AllObjSetBodies;
         this.objSetPnl2.ToolStripVisible = true;
         this.objSetPnl2.UseFlowBreaks = true;
         // 
         // objSetPnl1
         // 
         resources.ApplyResources(this.objSetPnl1, "objSetPnl1");
         this.objSetPnl1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.objSetPnl1.FontSize = 10F;
         this.objSetPnl1.HouseJustNumbers = false;
         this.objSetPnl1.Name = "objSetPnl1";
         this.objSetPnl1.PopupEnabled = true;
         this.objSetPnl1.ShowButtons = false;
         this.objSetPnl1.Style = Garvevia.ui.ObjSetPnlStyle.AllObjSetBodies;
         this.objSetPnl1.ToolStripVisible = true;
         this.objSetPnl1.UseFlowBreaks = true;
         // 
         // FrmObjSetEdit
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.objSetPnl2);
         this.Controls.Add(this.objSetPnl1);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
         this.Name = "FrmObjSetEdit";
         this.TopMost = true;
         this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmObjSetEdit_FormClosed);
         this.Load += new System.EventHandler(this.FrmObjSetEdit_Load);
         this.ResizeEnd += new System.EventHandler(this.FrmObjSetEdit_ResizeEnd);
         this.ResumeLayout(false);

      }
   }
}
