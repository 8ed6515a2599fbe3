/*
 * Hosts an object-set editing panel in a window built on FrmFileBased, which reaches the set
 * through FileBasedObj. The constructor binds the given ObjSet to the panel. Any panel change
 * clears the set's Saved flag, and ApplyChanges calls the panel's ApplyObjSet. After a user
 * resize, the height is refit to the panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Garvevia.ui
{
    /// <summary>
    /// UI dialog window that allows to edit an Object Set.
    /// </summary>
    public class FrmObjSetFileEdit : FrmFileBased
    {
        private ObjSet _objSet;
        private System.ComponentModel.IContainer components;
        private ObjSetPnl objSetPnl1;

        protected override IFlatFileBased FileBasedObj
        {
            get { return _objSet; }
        }

        protected override void ApplyChanges()
        {
            objSetPnl1.ApplyObjSet();
        }

        /// <summary>
        /// Do not call this initializer directly, use another one!
        /// </summary>
        public FrmObjSetFileEdit()
        {
            DoubleBuffered = true;
            InitializeComponent();
            RestoreSize = true;
        }

        public FrmObjSetFileEdit(ObjSet objSet, IList<string> fileList, bool showStars = false)
            : this()
        {
            _objSet = objSet;

            // Unless stars are requested, the style set in InitializeComponent is replaced.
            if (!showStars)
                objSetPnl1.Style = ObjSetPnlStyle.AllObjSetNoStars;

            objSetPnl1.ObjSet = _objSet;
            objSetPnl1.ApplyObjSet();
            FileList = fileList;

            // Attached after the initial ApplyObjSet, so that setup call cannot reach this handler
            // and clear Saved.
            objSetPnl1.ObjSetChanged += ObjSetPnl_ObjSetChanged;
        }

        private void ObjSetPnl_ObjSetChanged(object sender, EventArgs e)
        {
            _objSet.Saved = false;
        }

        private void FrmObjSetFileEdit_ResizeEnd(object sender, EventArgs e)
        {
            // Keeps the height outside the panel, then adds the panel's preferred height at the
            // current width; e.g. form 300, panel 250, preferred 180 gives 230.
            var v = Height - objSetPnl1.Height;
            v += objSetPnl1.GetPreferredSize(new Size(Width, 500)).Height;
            Height = v;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.objSetPnl1 = new ObjSetPnl();
            this.SuspendLayout();
            // 
            // objSetPnl1
            // 
            this.objSetPnl1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.objSetPnl1.Dock = DockStyle.Fill;
            this.objSetPnl1.FontSize = 10F;
            this.objSetPnl1.HouseJustNumbers = false;
            this.objSetPnl1.Location = new Point(0, 25);
            this.objSetPnl1.Name = "objSetPnl1";
            this.objSetPnl1.PopupEnabled = true;
            this.objSetPnl1.ShowButtons = false;
            this.objSetPnl1.Size = new Size(451, 148);
            this.objSetPnl1.Style = ObjSetPnlStyle.AllObjSetBodies;
            this.objSetPnl1.TabIndex = 1;
            this.objSetPnl1.Title = "List of objects";
            this.objSetPnl1.ToolStripVisible = false;
            this.objSetPnl1.UseFlowBreaks = true;
            // 
            // FrmObjSetFileEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(451, 173);
            this.Controls.Add(this.objSetPnl1);
            this.MinimumSize = new Size(450, 39);
            this.Name = "FrmObjSetFileEdit";
            this.StartPosition = FormStartPosition.Manual;
            this.ResizeEnd += new EventHandler(this.FrmObjSetFileEdit_ResizeEnd);
            this.Controls.SetChildIndex(this.objSetPnl1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
