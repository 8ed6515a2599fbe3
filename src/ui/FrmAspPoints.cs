/*
 * Edits an AspectPoints object through four ObjSetPnl panels. Two panels are bound to its
 * ConstPoints entries and two to its HouseRel entries. Panel edits and ApplyChanges both go
 * through OnApnChanged, which raises ApnChanged. The init flag holds that event back until the
 * panels are bound.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Garvevia.ui
{
    public partial class FrmAspPoints : FrmFileBased
    {
        #region Fields
        private AspectPoints _apn;
        #endregion
        #region Events definition
        public event EventHandler ApnChanged;
        #endregion
        #region Properties
        protected override IFlatFileBased FileBasedObj { get { return _apn; } }
        #endregion
        protected override void ApplyChanges()
        {
            SuspendLayout();
            foreach (Control ctrl in Controls)
                if (ctrl is ObjSetPnl)
                    (ctrl as ObjSetPnl).ApplyObjSet();
            ResumeLayout();
            // Skipped while init is true. The data constructor clears init just before its own
            // ApplyChanges call.
            if (!init) OnApnChanged(this, EventArgs.Empty);
        }
        private bool init = true;
        #region Constructors
        public FrmAspPoints()
        {
            InitializeComponent();
            DoubleBuffered = true;
            cmbName.Width = 250;
            RestoreSize = true;
        }

        public FrmAspPoints(AspectPoints aPoints, IList<string> fileList)
            : this()
        {
            _apn = aPoints;
            FileList = fileList;
            // Needs ConstPoints and HouseRel to hold at least two entries each.
            objSetConst1.ObjSet = _apn.ConstPoints[0];
            objSetConst2.ObjSet = _apn.ConstPoints[1];
            objSetHouseRel1.ObjSet = _apn.HouseRel[0];
            objSetHouseRel2.ObjSet = _apn.HouseRel[1];
            objSetConst1.ObjSetChanged += OnApnChanged;
            objSetConst2.ObjSetChanged += OnApnChanged;
            objSetHouseRel1.ObjSetChanged += OnApnChanged;
            objSetHouseRel2.ObjSetChanged += OnApnChanged;
            // Cleared before ApplyChanges so that its first pass raises ApnChanged.
            init = false;
            ApplyChanges();
        }
        #endregion
        #region Methods
        private void OnApnChanged(object sender, EventArgs e)
        {
            // Only changes reported by a panel mark the object unsaved. ApplyChanges passes this,
            // so it just notifies listeners.
            if (sender != this)
                _apn.Saved = false;
            if (ApnChanged != null)
                ApnChanged(this, new EventArgs());
        }
        private void FrmAspPoints_ResizeEnd(object sender, EventArgs e)
        {
            SuspendLayout();
            objSetConst1.SetPreferredHeight();
            objSetConst2.SetPreferredHeight();
            // Once the two constellation panels fit their content, the form height snaps to its
            // preferred height while the width stays as resized.
            Size sz = PreferredSize;
            Height = sz.Height;
            ResumeLayout();
        }
        #endregion
    }
}
