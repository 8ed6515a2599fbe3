/*
 * Edits a chart's object set through three panels bound to its Display, List and Report parts. The
 * constructor binds the panels, builds the display panel's controls from the displayed bodies, and
 * hooks their change events so that any edit marks the set as unsaved. ApplyChanges writes the
 * panel edits back without rebuilding controls. When a resize ends, each panel's height is
 * recalculated before the form takes its preferred height.
 */
namespace Garvevia.ui
{
    /// <summary>
    /// A window that shows the list of objects to display in the chart
    /// </summary>
    public class FrmObjSetChartEdit : FrmFileBased
    {
        private ObjSetChart _objs;
        private System.ComponentModel.IContainer components = null;
        private ObjSetPnl objSetDisplay;
        private ObjSetPnl objSetList;
        private ObjSetPnl objSetReports;

        /// <summary>
        /// File operations in the base class act on this object set, which stays null if only the
        /// parameterless constructor runs.
        /// </summary>
        protected override IFlatFileBased FileBasedObj => _objs;

        /// <summary>
        /// Apply all edits to the object set
        /// </summary>
        protected override void ApplyChanges()
        {
            // Passing false only writes the panel values back, without rebuilding the display
            // panel's controls.
            ApplyObjSet(false);
        }

        public FrmObjSetChartEdit()
        {
            DoubleBuffered = true;

            InitializeComponent();
            RestoreSize = true;
            // Fits the form's height to its panels; the width comes from the resources.
            Height = PreferredSize.Height;
        }

        private void ApplyObjSet(bool performRange)
        {
            SuspendLayout();
            objSetDisplay.ApplyObjSet();
            // Only the constructor passes true, so the display controls are built once, from
            // BodyGroup.DisplayedBodies.
            if (performRange) objSetDisplay.CreateControls(BodyGroup.DisplayedBodies);
            objSetList.ApplyObjSet();
            objSetReports.ApplyObjSet();
            ResumeLayout();
        }

        public FrmObjSetChartEdit(ObjSetChart objSet, System.Collections.Generic.IList<string> fileList) : this()
        {           
            _objs = objSet;

            objSetDisplay.ObjSet = _objs.Display;
            objSetList.ObjSet = _objs.List;
            objSetReports.ObjSet = _objs.Report;
            ApplyObjSet(true);

            FileList = fileList;

            // Handle changes to the object set
            objSetDisplay.ObjSetChanged += ObjSetDisplay_ObjSetChanged;
            objSetList.ObjSetChanged += ObjSetDisplay_ObjSetChanged;
            objSetReports.ObjSetChanged += ObjSetDisplay_ObjSetChanged;
        }

        private void ObjSetDisplay_ObjSetChanged(object sender, System.EventArgs e)
        {
            _objs.Saved = false;
        }

        private void FrmObjSetChartEdit_ResizeEnd(object sender, System.EventArgs e)
        {
            SuspendLayout();
            objSetDisplay.SetPreferredHeight();   // Must be before resizing the form
            objSetList.SetPreferredHeight();
            objSetReports.SetPreferredHeight();
            // PreferredSize reflects the panel heights that were just set.
            System.Drawing.Size s = PreferredSize;
            Height = s.Height;
            ResumeLayout();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmObjSetChartEdit));
            objSetReports = new ObjSetPnl();
            objSetList = new ObjSetPnl();
            objSetDisplay = new ObjSetPnl();
            SuspendLayout();
            // 
            // objSetReports
            // 
            resources.ApplyResources(objSetReports, "objSetReports");
            objSetReports.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            objSetReports.FontSize = 10F;
            objSetReports.HouseJustNumbers = false;
            objSetReports.Name = "objSetReports";
            objSetReports.PopupEnabled = true;
            objSetReports.ShowButtons = false;
            objSetReports.Style = ObjSetPnlStyle.AllObjSetBodies;
            objSetReports.ToolStripVisible = true;
            objSetReports.UseFlowBreaks = true;
            // 
            // objSetList
            // 
            resources.ApplyResources(objSetList, "objSetList");
            objSetList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            objSetList.FontSize = 10F;
            objSetList.HouseJustNumbers = false;
            objSetList.Name = "objSetList";
            objSetList.PopupEnabled = true;
            objSetList.ShowButtons = false;
            objSetList.Style = ObjSetPnlStyle.AllObjSetNoStars;
            objSetList.ToolStripVisible = true;
            objSetList.UseFlowBreaks = true;
            // 
            // objSetDisplay
            // 
            resources.ApplyResources(objSetDisplay, "objSetDisplay");
            objSetDisplay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            objSetDisplay.FontSize = 10F;
            objSetDisplay.HouseJustNumbers = false;
            objSetDisplay.Name = "objSetDisplay";
            objSetDisplay.PopupEnabled = true;
            objSetDisplay.ShowButtons = false;
            objSetDisplay.Style = ObjSetPnlStyle.DisplayedBodies;
            objSetDisplay.ToolStripVisible = true;
            objSetDisplay.UseFlowBreaks = true;
            // 
            // FrmObjSetChartEdit
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(objSetReports);
            Controls.Add(objSetList);
            Controls.Add(objSetDisplay);
            Name = "FrmObjSetChartEdit";
            ResizeEnd += new System.EventHandler(FrmObjSetChartEdit_ResizeEnd);
            Controls.SetChildIndex(objSetDisplay, 0);
            Controls.SetChildIndex(objSetList, 0);
            Controls.SetChildIndex(objSetReports, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
