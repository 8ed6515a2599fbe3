/*
 * A WinForms user control that shows each body of a range as a clickable label and adds or removes
 * that body from an ObjSet when the label is clicked or dragged over. CreateControls builds the
 * labels in six display groups with manual line breaks, or reuses the labels already built when
 * they cover the new range. ApplyObjSet then trims the set to the range, hides labels outside it
 * and restyles the rest. Sets are loaded and saved from toolbar buttons or from a context menu
 * that lists .set files. Every change raises ObjSetChanged with an ObjSetPnlEventArgs saying
 * whether a label press or a load caused it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Garvevia
{
    public class ObjSetPnl : UserControl
    {
        /// <summary>
        /// Passed as the argument of ObjSetChanged; Source tells handlers what caused the change.
        /// </summary>
        public class ObjSetPnlEventArgs : EventArgs
        {
            public ObjSetPnlChangedType Source;

            public ObjSetPnlEventArgs()
                : base()
            {
            }

            public ObjSetPnlEventArgs(ObjSetPnlChangedType source): this()
            {
                Source = source;
            }
        }

        /// <summary>
        /// ControlPress is raised by label_Click, including clicks fired from a drag; Load is
        /// raised after a successful file load from the dialog or the popup list.
        /// </summary>
        public enum ObjSetPnlChangedType: int 
        {
            ControlPress,
            Load
        }

        /// <summary>
        /// The getter returns the stored flag rather than Visible, so the two can differ if Visible
        /// is set directly.
        /// </summary>
        [Browsable(false)]
        public bool Vis
        {
            get
            {
                return _vis;
            }
            set
            {
                _vis = value;
                Visible = _vis;
            }
        }

        /// <summary>
        /// Replacing the set does not restyle the labels; they keep their old look until
        /// ApplyObjSet or CreateControls runs.
        /// </summary>
        [Browsable(false)]
        public ObjSet ObjSet
        {
            get
            {
                return _objSet;
            }
            set
            {
                _objSet = value;
            }
        }

        [Localizable(true)]
        public string Title 
        {
            get
            {
                return tslTitle.Text;
            }
            set
            {
                tslTitle.Text = value;
                tslTitle.Invalidate();
            }
        }

        private bool _showButtons = true; 
        /// <summary>
        /// Setting this immediately shows or hides the load and save buttons through
        /// UpdateButtonsState.
        /// </summary>
        public bool ShowButtons
        {
            get
            {
                return _showButtons;
            }
            set
            {
                _showButtons = value;
                UpdateButtonsState();
            }
        }

        /// <summary>
        /// Read only while labels are built in CreateControls, so a change takes effect only when
        /// the labels are rebuilt, not when they are reused.
        /// </summary>
        public bool HouseJustNumbers
        {
            get
            {
                return _houseJustNumbers;
            }
            set
            {
                _houseJustNumbers = value;
            }
        }

        public bool ToolStripVisible
        {
            get
            {
                return toolStripMain.Visible;
            }
            set
            {
                toolStripMain.Visible = value;
                if (toolStripMain.Visible)
                {
                    // Puts the panel below the strip, adding the strip's grip margin and the
                    // panel's own top margin.
                    flpMain.Top = toolStripMain.Height + toolStripMain.GripMargin.Bottom + flpMain.Margin.Top;
                }
                else
                {
                    flpMain.Top = 0;
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// True exactly when cmsPopup is attached to the tool strip; InitializeComponent attaches
        /// it, so this starts as true.
        /// </summary>
        public bool PopupEnabled
        {
            get
            {
                return toolStripMain.ContextMenuStrip != null;
            }
            set
            {
                if (value)
                {
                    toolStripMain.ContextMenuStrip = cmsPopup;
                }
                else
                {
                    toolStripMain.ContextMenuStrip = null;
                }
            }
        }

        public ObjSetPnlStyle Style
        {
            get
            {
                return _style;
            }
            set
            {
                _style = value;

                // In the designer, the set is filled with all points except transit points and
                // labels are built for the style's range, giving a preview; at run time the style
                // builds no labels.
                if (DesignMode)
                {
                    _objSet = new ObjSet(BodyGroup.ObjSetPoints.Except(BodyGroup.TranzitPoints));
                    switch (_style)
                    {
                        case ObjSetPnlStyle.Houses:
                            CreateControls(BodyGroup.Houses);
                            break;
                        case ObjSetPnlStyle.DisplayedBodies:
                            CreateControls(BodyGroup.DisplayedBodies);
                            break;
                        case ObjSetPnlStyle.AllObjSetNoStars:
                            CreateControls(BodyGroup.ObjSetPoints.Except(BodyGroup.VirtualStars));
                            break;
                        case ObjSetPnlStyle.AllObjSetBodies:
                            CreateControls(BodyGroup.ObjSetPoints);
                            break;
                    }
                }
                else
                {
                    // For example, Style = Houses turns number-only house names on, and any other
                    // style turns them off.
                    _houseJustNumbers = _style == ObjSetPnlStyle.Houses;
                }
            }
        }

        /// <summary>
        /// With the buttons hidden the title label autosizes; with them shown, its size is left as
        /// it was.
        /// </summary>
        private void UpdateButtonsState()
        {
            tsbLoad.Visible = _showButtons;
            tsbSave.Visible = _showButtons;
            toolStripSeparator1.Visible = _showButtons;

            tslTitle.AutoSize = !_showButtons;
            if (tslTitle.AutoSize)
            {
                tslTitle.Width = 250;
            }
            this.Invalidate();
        }

        public event EventHandler ObjSetChanged;
        /// <summary>
        /// The null check covers the case where no handler is subscribed.
        /// </summary>
        private void OnObjSetChanged(EventArgs e)
        {
            if (ObjSetChanged != null)
            {
                ObjSetChanged(this, e);
            }
        }

        private ObjSet _objSet;
        /// <summary>
        /// The bodies currently shown; ApplyObjSet removes every body outside it from the set.
        /// </summary>
        private IEnumerable<Body> _range;
        /// <summary>
        /// The bodies that have labels, used by CreateControls to decide whether the labels can be
        /// reused.
        /// </summary>
        private HashSet<Body> _controls;
        private bool _houseJustNumbers;
        private ObjSetPnlStyle _style;
        /// <summary>
        /// The body that was last toggled while Control was held during a drag; Body.None after any
        /// mouse up.
        /// </summary>
        private Body current;
        private bool _vis;

        private System.ComponentModel.IContainer components;
        private FlowLayoutPanelEx flpMain;
        private System.Windows.Forms.ToolTip tt;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripButton tsbLoad;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel tslTitle;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ContextMenuStrip cmsPopup;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;

        /// <summary>
        /// Starts with every ObjSetPoints body selected and labelled.
        /// </summary>
        public ObjSetPnl()
        {
            this.DoubleBuffered = true;
            InitializeComponent();

            _objSet = new ObjSet(BodyGroup.ObjSetPoints);
            _range = new ObjSet(BodyGroup.ObjSetPoints);
            CreateControls(BodyGroup.ObjSetPoints);
            openFileDialog1.DefaultExt = ".set";
            // The filter text is used as a format string, so any {0} in it receives the extension.
            openFileDialog1.Filter = String.Format(openFileDialog1.Filter, ".set");
            openFileDialog1.InitialDirectory = Config.GetUserFolder(Properties.Settings.Default.ObjSetFolder);

            saveFileDialog1.DefaultExt = ".set";
            saveFileDialog1.Filter = String.Format(saveFileDialog1.Filter, ".set");
            saveFileDialog1.InitialDirectory = openFileDialog1.InitialDirectory;

            // A mouse up on the panel itself also clears current, so a drag that ends between
            // labels is reset too.
            flpMain.MouseUp += new MouseEventHandler(label_MouseUp);
        }

        /// <summary>
        /// Toggles the body's membership, restyles only the clicked label and raises ControlPress;
        /// label_MouseMove also calls it during drags.
        /// </summary>
        private void label_Click(object sender, EventArgs e)
        {
            if (sender is Label)
            {
                Label l = sender as Label;                
                if (l.Tag is Body)
                {
                    Body body = (Body)l.Tag;
                    if (_objSet.Contains(body))
                    {
                        _objSet.Remove(body);
                    }
                    else
                    {
                        _objSet.Add(body);
                    }
                    ApplyStyle(l, body);
                    OnObjSetChanged(new ObjSetPnlEventArgs(ObjSetPnlChangedType.ControlPress));
                }
            }
        }

        /// <summary>
        /// Selected bodies get normal text and a single border; unselected ones are dimmed and
        /// shown with a 3D border.
        /// </summary>
        private void ApplyStyle(Label cnt, Body body)
        {
            bool sel = _objSet.Contains(body);
            cnt.SuspendLayout();
            cnt.ForeColor = sel ? SystemColors.WindowText : SystemColors.ControlDark;
            cnt.BorderStyle = sel ? BorderStyle.FixedSingle : BorderStyle.Fixed3D;
            cnt.ResumeLayout();
        }

        /// <summary>
        /// If labels exist and every body in range already has one, only the range is stored and
        /// ApplyObjSet hides the rest, without rebuilding. For example, after labels were built for
        /// all ObjSetPoints, a call with just the houses reuses them.
        /// </summary>
        public void CreateControls(IEnumerable<Body> range)
        {
            if (_controls != null)
            {
                _range = range;
                if (!range.Except(_controls).Any())
                {
                    ApplyObjSet();
                    return;
                }
            }

            _range = range;
            _controls = new HashSet<Body>(range);

            // Groups are laid out in index order; group 4 collects whatever the other groups do
            // not claim.
            ObjSet[] groups = new ObjSet[6];

            groups[0] = new ObjSet(BodyGroup.Planets.Union(BodyGroup.LunarNodes).Union(BodyGroup.BwMoons));
            groups[1] = new ObjSet(BodyGroup.OtherBodies.Union(BodyGroup.Asteroids).Union(BodyGroup.Hamburgers));
            groups[2] = new ObjSet(BodyGroup.Custom);
            // Custom bodies are limited to those defined in the configuration.
            groups[2].IntersectWith(Config.My.CustomBodies.Keys);
            groups[3] = new ObjSet(BodyGroup.Houses);
            groups[5] = new ObjSet(BodyGroup.VirtualStars);

            for (int i = 0; i < 4; i++)
            {
                groups[i].IntersectWith(range);
            }
            groups[5].IntersectWith(range);
            // All of BodyGroup.Custom is excluded here, so a custom body without a configuration
            // entry gets no label in any group.
            groups[4] = new ObjSet(range.Except(groups[0]).Except(groups[1]).Except(BodyGroup.Custom).Except(groups[3]).Except(groups[5]));

            this.SuspendLayout();
            flpMain.SuspendLayout();
            // The panel is given a fixed width during the build so the width tally below has a
            // fixed limit; AutoSize is restored at the end.
            flpMain.AutoSize = false;
            flpMain.Size = new System.Drawing.Size(440, 250);
            // Only the Click handler is detached before the old labels are cleared.
            foreach (Control ctrl in flpMain.Controls)
            {
                ctrl.Click -= new EventHandler(label_Click);
            }
            flpMain.Controls.Clear();

            // This first label is used for the first body (c is 0), so a new label is created only
            // from the second body on; if the range is empty it is never added.
            Label l = new Label();
            int c = 0, cw = 0;
            for(int g = 0; g < 6; ++g)
            {
                if (groups[g].Count > 0)
                {                        
                    foreach (Body body in groups[g])
                    {
                        if (c > 0)
                        {
                            l = new Label();
                        }
                        c++;
                        l.Font = AstroFontMap.Font;
                        l.Text = BodyGroup.Houses.Contains(body) ? Str.HouseName(body, true, _houseJustNumbers, false) : Str.BodyName(body, true, false);
                        l.AutoSize = true;
                        l.Name = body.ToString();
                        l.Cursor = Cursors.Hand;
                        l.Tag = body;
                        ApplyStyle(l, body);
                        l.Click += new EventHandler(label_Click);
                        l.MouseMove += new MouseEventHandler(label_MouseMove);
                        l.MouseUp += new MouseEventHandler(label_MouseUp);
                        l.Margin = new Padding(3);
                        tt.SetToolTip(l, !_houseJustNumbers || !BodyGroup.Houses.Contains(body) ? Str.BodyName(body, false, false) : "");

                        flpMain.Controls.Add(l);
                        // Adds an estimate of each label's width. With a width of 440 the limit is
                        // 434; at 70 per label the tally is 420 after six labels and 490 after the
                        // seventh, so the break follows the seventh label, which stays on the
                        // current line.
                        cw += l.PreferredWidth + l.Margin.Horizontal + 4;
                        if (cw > flpMain.Width - 6)
                        {
                            flpMain.SetFlowBreak(l, true);
                            cw = 0;
                        }

                    }
                    // Breaks after each non-empty group's last label, so every group starts on a
                    // new line.
                    flpMain.SetFlowBreak(l, true);
                }
            }

            flpMain.AutoSize = true;
            flpMain.ResumeLayout();
            this.ResumeLayout();
        }

        private void label_MouseUp(object sender, MouseEventArgs e)
        {
            current = Body.None;
        }

        /// <summary>
        /// While the left button is held, each move event toggles the label unless its body equals
        /// current. Without Control, current stays None, so each move toggles again. With Control
        /// held, the first move on Sun toggles it and sets current to Sun, and later moves on Sun
        /// do nothing.
        /// </summary>
        private void label_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if ((Body)(sender as Label).Tag != current)
                {
                    label_Click(sender, e);
                }
                if(ModifierKeys == Keys.Control)
                {
                    current = (Body)(sender as Label).Tag;
                }
            }
        }

        /// <summary>
        /// Hidden bodies are removed from the set, so it never keeps a body that has no visible
        /// label.
        /// </summary>
        public void ApplyObjSet()
        {
            ObjSet.IntersectWith(_range);

            this.SuspendLayout();
            flpMain.SuspendLayout();
            foreach (Control ctrl in flpMain.Controls)
            {
                if ((ctrl is Label) && (ctrl.Tag is Body))
                {
                    bool vis = _range.Contains((Body)ctrl.Tag);
                    ctrl.Visible = vis;
                    if (vis)
                    {
                        ApplyStyle(ctrl as Label, (Body)ctrl.Tag);
                    }
                }
            }
            flpMain.ResumeLayout();
            this.ResumeLayout();
        }

        /// <summary>
        /// Shared by the toolbar button and the popup's Load item; if LoadFromFile returns false,
        /// nothing is restyled and no event is raised.
        /// </summary>
        private void tsbLoad_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (this.ObjSet.LoadFromFile(openFileDialog1.FileName))
                {
                    ApplyObjSet();
                    OnObjSetChanged(new ObjSetPnlEventArgs(ObjSetPnlChangedType.Load));
                }
            }
        }

        /// <summary>
        /// The set is written as it is, with no event raised.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.ObjSet.SaveToFile(saveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Items with a tag were added by an earlier opening and are removed back to front so
        /// indices stay valid; the fixed Load and Save items have no tag. With two files found, the
        /// list becomes file, file, separator, Load, Save.
        /// </summary>
        private void cmsPopup_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cmsPopup.SuspendLayout();
            int i = cmsPopup.Items.Count - 1;
            while(i >= 0)
            {
                if (cmsPopup.Items[i].Tag != null)
                {
                    cmsPopup.Items.RemoveAt(i);
                }
                i--;
            }

            List<string> dsf = new List<string>(FlatFileBased.GetFileList(Garvevia.ObjSet.Path, ".set"));
            int fp = 0;
            if (dsf.Count > 0)
            {
                foreach (string file in dsf)
                {
                    ToolStripMenuItem tsmi = new ToolStripMenuItem(file, null, new EventHandler(fileLoad_Click));
                    tsmi.Tag = 1;
                    cmsPopup.Items.Insert(fp++, tsmi);
                }
                ToolStripSeparator tss = new ToolStripSeparator();
                tss.Tag = 1;
                cmsPopup.Items.Insert(fp, tss);
            }
            cmsPopup.ResumeLayout();
        }

        /// <summary>
        /// The menu text is the name from the file list, which ObjSet.Load resolves itself; a false
        /// return leaves the labels and listeners untouched.
        /// </summary>
        private void fileLoad_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
                if (this.ObjSet.Load(tsmi.Text))
                {
                    ApplyObjSet();
                    OnObjSetChanged(new ObjSetPnlEventArgs(ObjSetPnlChangedType.Load));
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the popup's Load and Save items reuse the toolbar buttons' click
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjSetPnl));
            this.flpMain = new Garvevia.FlowLayoutPanelEx();
            this.tt = new System.Windows.Forms.ToolTip(this.components);
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.tslTitle = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbLoad = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.cmsPopup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMain.SuspendLayout();
            this.cmsPopup.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpMain
            // 
            resources.ApplyResources(this.flpMain, "flpMain");
            this.flpMain.Name = "flpMain";
            // 
            // tt
            // 
            this.tt.AutomaticDelay = 100;
            // 
            // toolStripMain
            // 
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslTitle,
            this.toolStripSeparator1,
            this.tsbLoad,
            this.tsbSave});
            this.toolStripMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            resources.ApplyResources(this.toolStripMain, "toolStripMain");
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripMain.ContextMenuStrip = this.cmsPopup;
            // 
            // tslTitle
            // 
            resources.ApplyResources(this.tslTitle, "tslTitle");
            this.tslTitle.Name = "tslTitle";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbLoad
            // 
            this.tsbLoad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLoad.Image = global::Garvevia.Properties.Resources.Open_6529;
            resources.ApplyResources(this.tsbLoad, "tsbLoad");
            this.tsbLoad.Name = "tsbLoad";
            this.tsbLoad.Click += new System.EventHandler(this.tsbLoad_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSave.Image = global::Garvevia.Properties.Resources.saveHS;
            resources.ApplyResources(this.tsbSave, "tsbSave");
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "Planets";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // cmsPopup
            // 
            this.cmsPopup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadToolStripMenuItem,
            this.saveToolStripMenuItem});
            this.cmsPopup.Name = "cmsPopup";
            resources.ApplyResources(this.cmsPopup, "cmsPopup");
            this.cmsPopup.Opening += new System.ComponentModel.CancelEventHandler(this.cmsPopup_Opening);
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Image = global::Garvevia.Properties.Resources.Open_6529;
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            resources.ApplyResources(this.loadToolStripMenuItem, "loadToolStripMenuItem");
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.tsbLoad_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Image = global::Garvevia.Properties.Resources.saveHS;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // ObjSetPnl
            // 
            this.Controls.Add(this.flpMain);
            this.Controls.Add(this.toolStripMain);
            this.Name = "ObjSetPnl";
            resources.ApplyResources(this, "$this");
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.cmsPopup.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
