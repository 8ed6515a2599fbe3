/*
 * A WinForms user control that shows a range of bodies as clickable labels in a flow panel and
 * lets the user toggle each body in or out of an editable object set. CreateControls builds one
 * label per body, grouped into common bodies, house cusps, points and virtual stars, and tags each
 * label with its Body. Clicks and Ctrl-drag toggle membership in _objSet and restyle the label.
 * Loading from the file dialog or from the context-menu file list replaces the set, and
 * ApplyObjSet then trims it to the shown range and restyles the labels. Each change is reported
 * through ObjSetChanged along with its source.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


#endregion

namespace Garvevia.ui
{
    /// <summary>
    /// Панель выбора наборов объектов
    /// </summary>
    public partial class ObjSetPnl : UserControl
    {
        #region Свойства
        /// <summary>
        /// Keeps the requested visibility in _vis and pushes it to base.Visible. The getter returns
        /// the stored flag, so it can stay true while Visible reads false under a hidden parent.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Vis
        {
            get
            {
                return _vis; 
            }
            set
            {
                _vis = value;
                base.Visible =_vis;
            }
        }

        /// <summary>
        /// Редактируемый набор объектов
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ObjSet ObjSet 
        {
            get { return _objSet; }
            // Replacing the set does not restyle the labels; they keep their old look until
            // ApplyObjSet is called.
            set { _objSet = value; }
        } 

        /// <summary>
        /// Заголовок панели
        /// </summary>
        [Localizable(true)]
        public string Title 
        {
            get { return tslTitle.Text; }
            set
            {
                tslTitle.Text = value;
                tslTitle.Invalidate();
            }
        }

        /// <summary>
        /// Свойство возвращает или устанавливает признак видимости кнопок Загрузить/Отменить 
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
                // Shows or hides the load/save buttons and resizes the title to match.
                UpdateButtonsState();
            }
        }

        /// <summary>
        /// Не использовать латинское именование для домов 
        /// </summary>
        public bool HouseJustNumbers
        {
            get { return _houseJustNumbers; }
            // Read only while labels are built, so a change shows only after the next
            // CreateControls.
            set { _houseJustNumbers = value; }
        }

        public bool UseFlowBreaks
        {
            get
            {
                return _useFlowBreaks;
            }
            set
            {
                // The grid is rebuilt only on a real change, because the flag decides whether each
                // non-empty group ends with a flow break.
                if (_useFlowBreaks != value)
                {
                    _useFlowBreaks = value;
                    CreateControls(_range);
                }
            }
        }

        public float FontSize 
        {
            get
            {
                return fntSizePnt;
            }
            set
            {
                if (value != fntSizePnt) 
                { 
                    // The point size is converted by Misc.Pnt2Px96 because the font is created in
                    // GraphicsUnit.Pixel. The rebuild runs before fntSizePnt is updated.
                    _font = new Font(AstroFontMap.FontFamily, Misc.Pnt2Px96 (value), GraphicsUnit.Pixel);
                    CreateControls(_range);
                    fntSizePnt = value;
                }                 
            }
        }

        public bool ToolStripVisible
        {
            get { return toolStripMain.Visible; }
            set 
            { 
                toolStripMain.Visible = value;
                // Places the flow panel below the strip: strip height plus grip bottom margin plus
                // the panel's top margin. ObjSetPnl_Resize and GetPreferredSize both depend on
                // this Top.
                if (toolStripMain.Visible)
                    flpMain.Top = toolStripMain.Height + toolStripMain.GripMargin.Bottom + flpMain.Margin.Top;
                else
                    flpMain.Top = 0;
                Invalidate();
            }
        }

        public bool PopupEnabled
        {
            get { return toolStripMain.ContextMenuStrip != null; }
            set 
            {
                // The strip and the flow panel share cmsPopup, but the getter checks only the
                // strip.
                if (value)
                {
                    toolStripMain.ContextMenuStrip = cmsPopup;
                    flpMain.ContextMenuStrip = cmsPopup;
                }
                else
                {
                    toolStripMain.ContextMenuStrip = null;
                    flpMain.ContextMenuStrip = null;
                }
            }
        }
        #endregion

        private bool _showButtons = true;
        private Font _font = AstroFontMap.Font;
        private bool _vis = true;
        private bool _useFlowBreaks = true;
        /// <summary>
        /// Starts at 10 while _font starts as AstroFontMap.Font, so setting FontSize to 10 keeps
        /// the default font and builds nothing.
        /// </summary>
        private float fntSizePnt = 10;

        public ObjSetPnl()
        {
            this.DoubleBuffered = true;
            InitializeComponent();
            // The edited set and the shown range both start as all ObjSetPoints, so every label
            // first appears as selected.
            _objSet = new ObjSet(BodyGroup.ObjSetPoints);
            _range = new ObjSet(BodyGroup.ObjSetPoints);
            CreateControls(BodyGroup.ObjSetPoints);

            openFileDialog1.DefaultExt = _objSet.FileExt;
            // The filter text from resources is used as a format string, with the set's file
            // extension as its argument.
            openFileDialog1.Filter = string.Format(openFileDialog1.Filter, _objSet.FileExt);
            openFileDialog1.InitialDirectory = _objSet.DefaultPath; 
            saveFileDialog1.DefaultExt = _objSet.FileExt;
            saveFileDialog1.Filter = string.Format(saveFileDialog1.Filter, _objSet.FileExt);
            saveFileDialog1.InitialDirectory = openFileDialog1.InitialDirectory; 
            
            // A mouse-up on the bare panel also ends Ctrl-drag tracking, not only a mouse-up on a
            // label.
            flpMain.MouseUp += new MouseEventHandler(label_MouseUp);
            if (DesignMode)
                Invalidate();
        }

        private ObjSet _objSet;

        /// <summary>
        /// The bodies last passed to CreateControls. ApplyObjSet trims the set to them.
        /// </summary>
        private IEnumerable<Body> _range;

        /// <summary>
        /// Toggles the clicked label's body in _objSet, restyles that label and raises
        /// ObjSetChanged with ControlPress. Senders that are not labels carrying a Body are
        /// ignored.
        /// </summary>
        void label_Click(object sender, EventArgs e)
        {
            Label label;
            Body body;
            if (sender is Label)
            {
                label = sender as Label;
                if (label.Tag is Body)
                {
                    body = (Body)label.Tag;
                    if (_objSet.Contains(body))
                        _objSet.Remove(body);
                    else
                        _objSet.Add(body);
                    ApplyStyle(label, body);
                    
                    OnObjSetChanged(new ObjSetPnlEventArgs(ObjSetPnlChangedType.ControlPress));
                }
            }
        }


        /// <summary>
        /// Members are drawn with window text and a single border; non-members get dark grey text
        /// and a 3D border.
        /// </summary>
        private void ApplyStyle(Label cnt, Body body)
        {
            bool inSet = _objSet.Contains(body);
            cnt.SuspendLayout();
            cnt.ForeColor =  inSet ? SystemColors.WindowText : SystemColors.ControlDark;
            cnt.BorderStyle = inSet ? BorderStyle.FixedSingle : BorderStyle.Fixed3D;
            cnt.ResumeLayout();
        }

        private HashSet<Body> _controls;
        private bool _houseJustNumbers;

        /// <summary>
        /// Rebuilds every label for the given range and records it as the current range. Bodies in
        /// the range that fall in none of the four groups get no label.
        /// </summary>
        public void CreateControls(IEnumerable<Body> range)
        {
            _range = range;
            _controls = new HashSet<Body>(range);         
            // Customizable bodies that are not currently enabled; they are removed from the common
            // and point groups.
            BodySet cust = new BodySet(
                BodyGroup.Customizable.Except (Config.customObj.EnabledBodies()));  // не передаём ParsedBodies из-за Sun                
            // The array order is the display order, and each group is shown as a block.
            BodySet[] b = new BodySet[]
            {
                new BodySet(                           // общие тела 
                                (BodyGroup.Planets)
                                .Concat (BodyGroup.LunarNodes)
                                .Concat (BodyGroup.BwMoons)
                                .Concat (BodyGroup.OtherBodies)
                                .Concat (BodyGroup.Asteroids)
                                .Concat (BodyGroup.Hamburgers)
                                .Concat (BodyGroup.Fictive)
                                .Concat (Config.customObj.GetEphemBodies())
                                .Except (cust)                         
                                ),
                new BodySet (BodyGroup.Houses),      // куспиды 
                new BodySet(                           // точки 
                    new SortedSet<Body>(BodyGroup.HouseObjs
                            .Concat (Config.customObj.GetPoints())
                            .Concat (BodyGroup.TranzitPoints)
                            ).Except (cust)
                    ),
                new BodySet (BodyGroup.VirtualStars)   // звезды д.прец.
            };
            // The count of 4 matches the array. Each group is cut down to the range, so a group
            // can end up empty and is then skipped.
            for (int i = 0; i < 4; i++)
                b [i].IntersectWith(range);

            this.SuspendLayout();
            flpMain.SuspendLayout();
            // When the control auto-sizes, the panel is given a fixed 460×250 so the manual
            // wrapping below has a known width.
            flpMain.AutoSize = false;
            if (this.AutoSize)
                flpMain.Size = new Size(460, 250);

            // Click handlers are detached before the old labels are cleared.
            foreach (Control ctl in flpMain.Controls)
                ctl.Click -= label_Click;
            flpMain.Controls.Clear();
            // The first label is created before the loop and reused for the first body; later
            // bodies get new labels when count > 0. cnt always points at the last label added,
            // which the group flow break relies on.
            Label cnt = new Label();
            int count = 0, width = 0;
            for (int i = 0; i < b.Length; i++)
            {
                if (!b [i].Any()) continue;
                foreach (Body pb in b [i])
                {
                    if (count > 0)
                        cnt = new Label();
                    // Flag value 4 is passed when houses are named by number only.
                    cnt.Text = Str.BodyName(pb, true, (NameFlags) (_houseJustNumbers ? 4 : 0));
                    cnt.Font = _font;
                    cnt.AutoSize = true;
                    // Mono's TextRenderer draws no text in a label with a border.
                    cnt.UseCompatibleTextRendering = true;
                    ApplyStyle(cnt, pb);
                    cnt.Margin = new Padding(3);
                    cnt.Name = pb.ToString();
                    cnt.Tag = pb;
                    cnt.Cursor = Cursors.Hand;
                    cnt.Click += label_Click;
                    cnt.MouseMove += label_MouseMove;
                    cnt.MouseUp += label_MouseUp;
                    // In numbers-only mode, house cusps get an empty tooltip; every other label
                    // shows the full body name.
                    tt.SetToolTip(cnt, _houseJustNumbers && BodyGroup.Houses.Contains(pb)?"" : Str.BodyName(pb));
                    // Manual wrapping sums each label's width plus margins plus 4. For example,
                    // 40-pixel labels (30 + 6 + 4) in the 460-wide panel exceed 454 at the 12th
                    // label (480). That label gets the break, so the next label starts a new row.
                    width += cnt.PreferredWidth + cnt.Margin.Horizontal + 4;
                    flpMain.Controls.Add(cnt);
                    if (this.AutoSize && width > flpMain.Width - 6)
                    {
                        flpMain.SetFlowBreak(cnt, true);
                        width = 0;
                    }
                    ++count;
                }
                // Ends each non-empty group with a break so that the next group starts on a new
                // row.
                if (UseFlowBreaks)
                    flpMain.SetFlowBreak(cnt, true);
            }

            /* при заданном AutoSize=true панель автоматически вычисляет высоту,
             * но не может выполнить команду SuspendLayout, которая задаётся в CreateControls() 
             * и изменяет ширину -> разметка панели нарушается. */
            flpMain.AutoSize = this.AutoSize;
            flpMain.ResumeLayout();
            this.ResumeLayout();
        }

        /// <summary>
        /// The body toggled last during a Ctrl-drag. Body.None means no drag is in progress.
        /// </summary>
        private Body current;

        private void label_MouseUp(object sender, MouseEventArgs e)
        {
            // Resetting lets the same label be toggled again by the next drag.
            current = Body.None;
        }

        /// <summary>
        /// While the left button is held with exactly Ctrl (Ctrl+Shift does not count), each label
        /// toggles once as the pointer reaches it. current blocks repeated toggles while the
        /// pointer moves over the same label.
        /// </summary>
        private void label_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                if (ModifierKeys == Keys.Control)
                    if ((Body)((Label)sender).Tag != current)
                    {
                        label_Click(sender, e);
                        current = (Body)((Label)sender).Tag;
                    }
        }

        /// <summary>
        /// Drops from the set any body outside the shown range, hides labels whose body is not in
        /// the range and restyles the rest against the set.
        /// </summary>
        public void ApplyObjSet()
        {
            this.ObjSet.IntersectWith(_range);

            this.SuspendLayout();
            flpMain.SuspendLayout();
            foreach (Control cnt in flpMain.Controls)
                if (cnt is Label && cnt.Tag is Body)
                {
                    bool inSet = _range.Contains((Body)cnt.Tag);
                    cnt.Visible = inSet;
                    if (inSet)
                        ApplyStyle(cnt as Label, (Body) cnt.Tag);                    
                }
            flpMain.ResumeLayout();
            this.ResumeLayout();
        }

        private void tsbLoad_Click(object sender, EventArgs e)
        {
            // If LoadFromFile returns false, the labels are not refreshed and no event is raised.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                if (this.ObjSet.LoadFromFile(openFileDialog1.FileName))
                {
                    ApplyObjSet();
                    OnObjSetChanged(new ObjSetPnlEventArgs(ObjSetPnlChangedType.Load));
                }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Saving does not change the set, so no event is raised.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                this.ObjSet.SaveToFile(saveFileDialog1.FileName);
        }

        #region Контекстное меню
        /// <summary>
        /// Rebuilds the file part of the menu on each opening. Items added here carry a non-null
        /// Tag, so only they are removed, and the designer's load/save items stay. File names are
        /// inserted at the top in FileList order, followed by a separator when at least one file
        /// exists.
        /// </summary>
        private void cmsPopup_Opening(object sender, CancelEventArgs e)
        {
            IList<string> fi = Garvevia.ObjSet.FileList();
            cmsPopup.SuspendLayout();

            for (int i = cmsPopup.Items.Count - 1; i >= 0; i--)
                if (cmsPopup.Items[i].Tag != null)
                    cmsPopup.Items.RemoveAt (i);

            int pos = 0;
            foreach (string fn in fi)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(fn, null, new EventHandler(fileLoad_Click));
                item.Tag = 1;
                cmsPopup.Items.Insert(pos++, item);
            }
            if (fi.Count > 0)
            {
                ToolStripSeparator sep = new ToolStripSeparator();
                sep.Tag = 1;
                cmsPopup.Items.Insert(pos, sep);
            }
            cmsPopup.ResumeLayout();
        }

        private void fileLoad_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi;
            if (sender is ToolStripMenuItem)
            {
                tsmi = sender as ToolStripMenuItem;
                // Loads by the menu text, which is the name returned by FileList.
                if (this.ObjSet.Load((string)tsmi.Text))
                {
                    ApplyObjSet();
                    OnObjSetChanged(new ObjSetPnlEventArgs(ObjSetPnlChangedType.Load));
                }
            }            
        }
        #endregion

        /// <summary>
        /// With buttons shown, the title gets a fixed 250-pixel width; with them hidden, it
        /// auto-sizes.
        /// </summary>
        private void UpdateButtonsState ()
        {
            tsbLoad.Visible = _showButtons;
            tsbSave.Visible = _showButtons;
            toolStripSeparator1.Visible = _showButtons;
            tslTitle.AutoSize = !_showButtons;
            if (!tslTitle.AutoSize)
                tslTitle.Width = 250;
            this.Invalidate();
        }

        /// <summary>
        /// Срабатывает при изменении состава набора объектов на панели. 
        /// </summary>
        public event EventHandler ObjSetChanged;
        private void OnObjSetChanged(EventArgs e)
        {
            // Raised only when a handler is attached; the EventArgs is an ObjSetPnlEventArgs
            // naming the cause.
            if (ObjSetChanged != null)
                ObjSetChanged(this, e);
        }

        public class ObjSetPnlEventArgs : EventArgs
        {
            /// <summary>
            /// Tells handlers whether the change came from a label toggle or from a load.
            /// </summary>
            public ObjSetPnlChangedType Source;
            public ObjSetPnlEventArgs() { }

            public ObjSetPnlEventArgs(ObjSetPnlChangedType source):this()
            {
                Source = source;
            }
        }

        public enum ObjSetPnlChangedType
        {
            ControlPress,
            Load
        }

        /// <summary>
        /// Only when not auto-sizing, the panel fills the control's width and the height below its
        /// Top.
        /// </summary>
        private void ObjSetPnl_Resize(object sender, EventArgs e)
        {
            if (!AutoSize)
            {
                // высота внутренней панели - чтоб растягивалась на всё свободное место
                flpMain.Width = this.Width;
                flpMain.Height = this.Height - flpMain.Top;
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            // Example: a panel that prefers 200 pixels of height, with Top 28 and margins 3 + 3,
            // gives 234.
            Size sz = flpMain.GetPreferredSize(proposedSize);
            sz.Height += flpMain.Top + flpMain.Margin.Vertical;
            return sz;
        }

        public void SetPreferredHeight ()
        {
            // Proposes the current width and a height of 500, then uses the height the layout
            // prefers.
            this.Height = GetPreferredSize (new Size(this.Width, 500)).Height;
        }
        
        private ObjSetPnlStyle _style;

        /// <summary>
        /// Создаёт соответствующие стилю элементы интерфейса 
        /// </summary>
        public ObjSetPnlStyle Style
        {
            get 
            { 
                return _style; 
            }
            set
            {
                _style = value;
                // The Houses style switches labels to numbers-only house names.
                _houseJustNumbers = _style == ObjSetPnlStyle.Houses;
                // In the designer, or when no set exists, the set is replaced by all ObjSetPoints
                // except the transit points.
                if (DesignMode || _objSet == null)
                    _objSet = new ObjSet(
                        BodyGroup.ObjSetPoints.Except (BodyGroup.TranzitPoints));
                // Labels are built against the current set, so their initial styles reflect the
                // set chosen just above.
                switch (_style)
                {
                    case ObjSetPnlStyle.Houses:
                        CreateControls(BodyGroup.Houses);
                        break;
                    case ObjSetPnlStyle.AllObjSetNoStars:
                        CreateControls(BodyGroup.ObjSetPoints.Except(BodyGroup.VirtualStars));
                        break;
                    case ObjSetPnlStyle.MainBodiesAndCustom:
                        CreateControls(BodyGroup.MainBodies.Union(BodyGroup.Fictive));
                        break;
                    case ObjSetPnlStyle.MainAndCustomNoSun:
                        CreateControls(BodyGroup.MainBodies.Union(BodyGroup.Fictive).Except(new BodySet() { Body.Sun }));
                        break;
                    case ObjSetPnlStyle.MainBodies:
                        CreateControls(BodyGroup.MainBodies);
                        break;
                    case ObjSetPnlStyle.DisplayedBodies:
                        CreateControls(BodyGroup.DisplayedBodies);
                        break;
                    case ObjSetPnlStyle.AllObjSetBodies:
                        CreateControls(BodyGroup.ObjSetPoints);
                        break;
                }
            }
        }
    }
}
