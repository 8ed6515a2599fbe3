/*
 * Edits an AspectarTemplate in a WinForms form built on FrmFileBased. The template's scalar
 * settings are bound through bsAT, and its aspect list through bsSA into the grid. Its four point
 * sets are shown in ObjSetPnl panels. Every change source (template PropertyChanged, panel
 * ObjSetChanged, bsSA ListChanged, and the copy and load actions) goes through OnChanged, which
 * clears Saved. ApplyChanges pushes the template into the controls and sets Saved back to true.
 * AdjustHeight sizes the form from whichever panels are visible, plus the grid, using restHeight
 * taken from the designer layout.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Garvevia.Properties;

namespace Garvevia.ui
{
    public class FrmAspectarTemplate : FrmFileBased
    {
        /// <summary>
        /// Template being edited; stays null if only the parameterless constructor runs, which is
        /// why OnChanged tests it.
        /// </summary>
        private AspectarTemplate _at;
        /// <summary>
        /// Form height not taken by the grid, measured straight after InitializeComponent;
        /// AdjustHeight adds it to the content height, e.g. form 500 and grid 300 give 200, so
        /// content 350 yields a 550 form.
        /// </summary>
        private int restHeight;

        public FrmAspectarTemplate()
        {
            InitializeComponent();
            dgvAspects.Columns["aspSymbol"].DefaultCellStyle.Font = AstroFontMap.Font;
            restHeight = this.Height - dgvAspects.Height;
            Misc.MakeDoubleBuffered(pnlAspPoints, true);
            Misc.MakeDoubleBuffered(dgvAspects, true);
            chkIngressCoLat.Text = Str.ReplaceCoorDescriptions(chkIngressCoLat.Text);
            // The numeric boxes reuse their labels' tooltips, which InitializeComponent loaded
            // from resources.
            toolTip1.SetToolTip(nudPeriod, toolTip1.GetToolTip(lblPeriod));
            toolTip1.SetToolTip(nudStep, toolTip1.GetToolTip(lblStep));
        }

        public FrmAspectarTemplate(AspectarTemplate aTempl, IList<string> fileList)
            : this()
        {
            _at = aTempl;
            this.FileList = fileList;
            // Handlers are attached before ApplyChanges; any events fired while it binds are
            // cancelled out, because ApplyChanges finishes by setting Saved to true.
            _at.PropertyChanged += OnChanged;
            objSetConst1.ObjSetChanged += OnChanged;
            objSetHouseRel1.ObjSetChanged += OnChanged;
            objSetConst2.ObjSetChanged += OnChanged;
            objSetHouseRel2.ObjSetChanged += OnChanged;
            ApplyChanges();
            // Subscribed only after ApplyChanges has set bsSA's data source, so the initial
            // binding does not count as an edit.
            bsSA.ListChanged += bsSA_ListChanged;
            cbeApoints.FileList = new BindingList<string>(AspectPoints.FileList());
            // The button next to the aspect-points combo loads the named aspect points into the
            // template through CopyApoints.
            cbeApoints.EditDialog = CopyApoints;
            cbeApoints.MyButton.Text = ">";
            BindingList<string> l = new BindingList<string>();
            AspectSystem.UpdateSAList(l);
            cbeSA.FileList = l;
            cbeSA.EditDialog = AspFilterDialog;
            cbeSA.MyButton.Text = ">";
            // The "take from" boxes start on their first name, which their buttons then use.
            cbeApoints.ObjName = cbeApoints.FileList.FirstOrDefault();
            cbeSA.ObjName = l.FirstOrDefault();
            // A separate copy of the names with an empty first entry, so only the orb combo offers
            // <Auto> and cbeSA's list stays unchanged.
            BindingList<string> source = new BindingList<string>(l);
            source.Insert(0, "");
            cbeOrbSA.FileList = source;
            // An empty SAName is stored when <Auto> is picked.
            // No orb system (null) shows as the empty entry, <Auto>, not as no choice at all.
            Binding orbSA = new Binding("SelectedItem", bsAT, "SAName");
            orbSA.Format += (sender, e) => e.Value = e.Value ?? "";
            cbeOrbSA.MyComboBox.DataBindings.Add(orbSA);
            cbeOrbSA.MyComboBox.Format += MyOrbSAComboBox_Format;
        }

        private void MyOrbSAComboBox_Format(object sender, ListControlConvertEventArgs e)
        {
            // Replaces the shown text only; the bound SelectedItem keeps the raw name, empty for
            // <Auto>.
            e.Value = FormatForCombobox(e.ListItem);
        }

        private string FormatForCombobox(object value)
        {
            // Null or empty becomes "<Auto>" and any other name passes through; an item that is
            // not a string makes the cast throw.
            string name = (string)value;
            if (string.IsNullOrEmpty(name))
                name = "<Auto>";
            return name;
        }

        private string CopyApoints(string name, IList<string> fileList)
        {
            // Loads into the existing Apoints object, then redraws every point panel and marks the
            // template unsaved directly.
            _at.Apoints.Load(name);
            ApplyObjSets();
            OnChanged(null, null);

            return name;
        }

        private void dgvAspects_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Index 1 is aspSymbol, the second column added in InitializeComponent, so each symbol
            // is drawn in its aspect's Color; reordering the columns breaks this.
            if (e.ColumnIndex == 1)
            {
                e.CellStyle.ForeColor = (dgvAspects.Rows[e.RowIndex].DataBoundItem as Aspect).Color;
            }
        }

        private string AspFilterDialog(string name, IList<string> fileList)
        {
            AspectSystem sa;
            AspectSystem.Load(name, out sa);
            // On OK only the enabled aspects become the template's new list, and the grid is
            // rebound and the form resized since the row count can change; on Cancel the template
            // is left alone.
            if (new FrmAspFilter(sa, Config.My.UseAspects, Config.My.UseAspMajor).ShowDialog() == DialogResult.OK)
            {
                _at.Aspects = sa.Aspects.Where(a => a.Enabled).ToList();
                bsSA.DataSource = _at.Aspects;
                AdjustHeight();
            }
            return name;
        }

        private void btnCopyObj1to2_Click(object sender, EventArgs e)
        {
            // New ObjSet instances are built from set 1 instead of sharing its objects, and set
            // 2's panels are repointed to them, because they still hold the replaced objects.
            _at.Apoints.ConstPoints[1] = new ObjSet(_at.Apoints.ConstPoints[0]);
            _at.Apoints.HouseRel[1] = new ObjSet(_at.Apoints.HouseRel[0]);
            objSetConst2.ObjSet = _at.Apoints.ConstPoints[1];
            objSetHouseRel2.ObjSet = _at.Apoints.HouseRel[1];
            objSetConst2.ApplyObjSet();
            objSetHouseRel2.ApplyObjSet();
            OnChanged(sender, null);
        }

        private void btnCopyObj2to1_Click(object sender, EventArgs e)
        {
            // Mirror of the 1-to-2 copy: set 2 is copied into set 1 and set 1's panels are
            // repointed.
            _at.Apoints.ConstPoints[0] = new ObjSet(_at.Apoints.ConstPoints[1]);
            _at.Apoints.HouseRel[0] = new ObjSet(_at.Apoints.HouseRel[1]);
            objSetConst1.ObjSet = _at.Apoints.ConstPoints[0];
            objSetHouseRel1.ObjSet = _at.Apoints.HouseRel[0];
            objSetConst1.ApplyObjSet();
            objSetHouseRel1.ApplyObjSet();
            OnChanged(sender, null);
        }

        private void FrmAspectarTemplate_Load(object sender, EventArgs e)
        {
            // Runs after the constructors, so HideForVOC called before showing has already set the
            // Vis flags AdjustHeight reads.
            AdjustView();
            AdjustHeight();
        }

        private void AdjustHeight()
        {
            // высота панели с набором соединений
            pnlAspPoints.Height = objSetConst1.Height + 20;
            if (objSetHouseRel1.Vis)
                pnlAspPoints.Height += objSetHouseRel1.Height;
            if (objSetConst2.Vis)
                pnlAspPoints.Height += objSetConst2.Height;
            if (objSetHouseRel2.Vis)
                pnlAspPoints.Height += objSetHouseRel2.Height;
            int newHeight = Math.Max(pnlAspPoints.Height, dgvAspects.PreferredSize.Height);
            // нижняя грань кнопок копирования наборов соединений
            newHeight = Math.Max(newHeight, pnlCopyAspects.Top + pnlCopyAspects.Height);
            // разрешаем растяжение вниз для панели с соединениями
            pnlAspPoints.Anchor = pnlAspPoints.Anchor | AnchorStyles.Bottom;
            // и выставляем высоту главной формы
            this.Height = newHeight + restHeight;
        }

        private void dgvAspects_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits checkbox edits at once so Enabled reaches the Aspect and bsSA raises
            // ListChanged without waiting for the cell to lose focus.
            if (dgvAspects.IsCurrentCellDirty)
            {
                dgvAspects.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void bsSA_ListChanged(object sender, ListChangedEventArgs e)
        {
            OnChanged(sender, null);
        }

        protected override void EndEdit()
        {
            // After the base class step, pending edits in both binding sources are flushed into
            // the template.
            base.EndEdit();
            bsAT.EndEdit();
            bsSA.EndEdit();
        }

        // для вычисления ВОС будем использовать эти же настройки шаблона
        public void HideForVOC(bool hidePeriod = false)
        {
            // Leaves only the first constant point panel, plus the period unless hidePeriod is
            // set, moves the aspect-source panel up into grbAspects' place, and rebuilds
            // objSetConst1 from main, fictive and custom bodies.
            chkAspects.Visible = false;
            chkIngressCoLat.Visible = false;
            pnlCopyObjects.Visible = false;
            toolStripTop.Visible = false;
            toolStripTop.Enabled = false;
            objSetConst2.Vis = false;
            objSetHouseRel1.Vis = false;
            objSetHouseRel2.Vis = false;
            chkLoops.Visible = false;
            chkStations.Visible = false;
            chkIngress.Visible = false;
            if (hidePeriod)
            {
                lblPeriod.Visible = false;
                nudPeriod.Visible = false;
            }
            pnlCopyAspects.Top = grbAspects.Top;
            chkLasAspect.Visible = false;
            grbAspects.Visible = false;
            objSetConst1.CreateControls(BodyGroup.MainBodies.Union(BodyGroup.Fictive).Union(Config.customObj.GetBodies()));
        }

        private void removeAspectsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Widens the selection to whole rows; removing a bound row removes its aspect through
            // bsSA, whose ListChanged marks the template unsaved.
            DataGridViewLib.DgvProc.SelectRowsByCells(dgvAspects);
            if (MessageBox.Show(string.Format(Str.RES_fileDeleteConfirmFmt,
                    Str.GetResourceString("selected"), Str.GetResourceString("Aspects")),
                    Str.RES_dlgDelete, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                foreach (DataGridViewRow row in dgvAspects.SelectedRows)
                {
                    dgvAspects.Rows.Remove(row);
                }
            }
        }

        private void CheckOrbSAEnable()
        {
            // The orb system matters only when aspects are calculated and at least one orb option
            // is checked.
            EnableOrbSA(chkAspects.Checked && (chkWithOrbs.Checked || chkWithOrbsExact.Checked));
        }

        private void EnableOrbSA(bool enable)
        {
            lblOrbSystem.Enabled = enable;
            cbeOrbSA.Enabled = enable;
        }

        private void chkAspects_Click(object sender, EventArgs e)
        {
            grbAspects.Enabled = chkAspects.Checked;
        }

        private void chkWithOrbs_Click(object sender, EventArgs e)
        {
            CheckOrbSAEnable();
        }

        private void AdjustView()
        {
            // Recomputes each dependent Enabled state from the current bound values; called at
            // load and from ApplyChanges.
            grbAspects.Enabled = chkAspects.Checked;
            CheckOrbSAEnable();
            chkLoops.Enabled = chkStations.Checked;
        }

        private void chkStations_CheckedChanged(object sender, EventArgs e)
        {
            chkLoops.Enabled = chkStations.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer

        override protected IFlatFileBased FileBasedObj
        {
            get { return _at; }
        }

        private void ApplyObjSets()
        {
            // The type test skips pnlDivider, which shares the panel.
            foreach (var c in pnlAspPoints.Controls)
                if (c is ObjSetPnl)
                    (c as ObjSetPnl).ApplyObjSet();
        }

        override protected void ApplyChanges()
        {
            SuspendLayout();
            // Panels are repointed before ApplyObjSets redraws them; ResetBindings rereads values
            // because bsAT may already hold the same template object.
            objSetConst1.ObjSet = _at.Apoints.ConstPoints[0];
            objSetHouseRel1.ObjSet = _at.Apoints.HouseRel[0];
            objSetConst2.ObjSet = _at.Apoints.ConstPoints[1];
            objSetHouseRel2.ObjSet = _at.Apoints.HouseRel[1];
            ApplyObjSets();
            bsAT.DataSource = _at;
            bsAT.ResetBindings(false);
            bsSA.DataSource = _at.Aspects;
            AdjustView();
            ResumeLayout();
            // Set last so events raised while rebinding do not leave the template marked unsaved.
            _at.Saved = true;
        }

        private void OnChanged(object sender, EventArgs e)
        {
            // Shared handler for every change source; sender and e are ignored.
            if (_at != null)
                _at.Saved = false;
        }

        /// <summary>
        /// The decimal arrays hold value and scale, so nudStep steps by 0.125 within 0.001 to 5
        /// starting at 0.25, and nudPeriod runs 1 to 1000.
        /// </summary>
        private void InitializeComponent()
        {
            this.components =  new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAspectarTemplate));
            this.objSetConst1 =  new ObjSetPnl();
            this.objSetHouseRel1 =  new ObjSetPnl();
            this.objSetConst2 =  new ObjSetPnl();
            this.objSetHouseRel2 =  new ObjSetPnl();
            this.bsSA =  new System.Windows.Forms.BindingSource(this.components);
            this.nudStep =  new System.Windows.Forms.NumericUpDown();
            this.lblStep =  new System.Windows.Forms.Label();
            this.chkStations =  new System.Windows.Forms.CheckBox();
            this.chkIngress =  new System.Windows.Forms.CheckBox();
            this.pnlAspPoints =  new System.Windows.Forms.Panel();
            this.pnlDivider =  new System.Windows.Forms.Panel();
            this.chkAspects =  new System.Windows.Forms.CheckBox();
            this.chkIngressCoLat =  new System.Windows.Forms.CheckBox();
            this.chkLoops =  new System.Windows.Forms.CheckBox();
            this.dgvAspects =  new System.Windows.Forms.DataGridView();
            this.Checked =  new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.aspSymbol =  new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn =  new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueStrDataGridViewTextBoxColumn =  new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsAT =  new System.Windows.Forms.BindingSource(this.components);
            this.nudPeriod =  new System.Windows.Forms.NumericUpDown();
            this.lblPeriod =  new System.Windows.Forms.Label();
            this.chkLasAspect =  new System.Windows.Forms.CheckBox();
            this.grbAspects =  new System.Windows.Forms.GroupBox();
            this.toolTip1 =  new System.Windows.Forms.ToolTip(this.components);
            this.pnlCopyObjects =  new System.Windows.Forms.Panel();
            this.cbeApoints =  new ComboBoxEdit();
            this.btnCopyObj2to1 =  new System.Windows.Forms.Button();
            this.btnCopyObj1to2 =  new System.Windows.Forms.Button();
            this.lblCopyObjects =  new System.Windows.Forms.Label();
            this.lblAspectedPoints =  new System.Windows.Forms.Label();
            this.pnlCopyAspects =  new System.Windows.Forms.Panel();
            this.lblUsedAspects =  new System.Windows.Forms.Label();
            this.cbeSA =  new ComboBoxEdit();
            this.chkWithOrbsExact =  new System.Windows.Forms.CheckBox();
            this.chkWithOrbs =  new System.Windows.Forms.CheckBox();
            this.lblOrbSystem =  new System.Windows.Forms.Label();
            this.cbeOrbSA =  new ComboBoxEdit();
            this.cmsAspects =  new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeAspectsToolStripMenuItem =  new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.bsSA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStep)).BeginInit();
            this.pnlAspPoints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAspects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPeriod)).BeginInit();
            this.grbAspects.SuspendLayout();
            this.pnlCopyObjects.SuspendLayout();
            this.pnlCopyAspects.SuspendLayout();
            this.cmsAspects.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvAspects
            // 
            resources.ApplyResources(this.dgvAspects, "dgvAspects");
            this.dgvAspects.AllowUserToAddRows = false;
            this.dgvAspects.AllowUserToDeleteRows = false;
            this.dgvAspects.AllowUserToResizeRows = false;
            this.dgvAspects.AutoGenerateColumns = false;
            this.dgvAspects.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvAspects.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAspects.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvAspects.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAspects.ColumnHeadersVisible = false;
            this.dgvAspects.ContextMenuStrip = this.cmsAspects;
            this.dgvAspects.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Checked,
            this.aspSymbol,
            this.nameDataGridViewTextBoxColumn,
            this.valueStrDataGridViewTextBoxColumn});
            this.dgvAspects.DataSource = this.bsSA;
            this.dgvAspects.Name = "dgvAspects";
            this.dgvAspects.RowHeadersVisible = false;
            this.dgvAspects.ShowCellToolTips = false;
            this.dgvAspects.CellFormatting += dgvAspects_CellFormatting;
            this.dgvAspects.CurrentCellDirtyStateChanged += dgvAspects_CurrentCellDirtyStateChanged;
            // 
            // Checked
            // 
            this.Checked.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.Checked.DataPropertyName = "Enabled";
            resources.ApplyResources(this.Checked, "Checked");
            this.Checked.Frozen = true;
            this.Checked.Name = "Checked";
            // 
            // aspSymbol
            // 
            this.aspSymbol.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.aspSymbol.DataPropertyName = "Symbol";
            resources.ApplyResources(this.aspSymbol, "aspSymbol");
            this.aspSymbol.Frozen = true;
            this.aspSymbol.Name = "aspSymbol";
            this.aspSymbol.ReadOnly = true;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // valueStrDataGridViewTextBoxColumn
            // 
            this.valueStrDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.valueStrDataGridViewTextBoxColumn.DataPropertyName = "ValueStr";
            resources.ApplyResources(this.valueStrDataGridViewTextBoxColumn, "valueStrDataGridViewTextBoxColumn");
            this.valueStrDataGridViewTextBoxColumn.Name = "valueStrDataGridViewTextBoxColumn";
            this.valueStrDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bsAT
            // 
            this.bsAT.AllowNew = false;
            this.bsAT.DataSource = typeof(AspectarTemplate);
            // 
            // nudStep
            // 
            resources.ApplyResources(this.nudStep, "nudStep");
            this.nudStep.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsAT, "Step", true));
            this.nudStep.DecimalPlaces = 3;
            this.nudStep.Increment = new decimal(new int[] {
            125,
            0,
            0,
            196608});
            this.nudStep.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.nudStep.Name = "nudStep";
            this.nudStep.Value = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            // 
            // lblStep
            // 
            resources.ApplyResources(this.lblStep, "lblStep");
            this.lblStep.Name = "lblStep";
            this.toolTip1.SetToolTip(this.lblStep, resources.GetString("lblStep.ToolTip"));
            // 
            // chkStations
            // 
            resources.ApplyResources(this.chkStations, "chkStations");
            this.chkStations.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsAT, "CalcStations", true));
            this.chkStations.Name = "chkStations";
            this.toolTip1.SetToolTip(this.chkStations, resources.GetString("chkStations.ToolTip"));
            this.chkStations.UseVisualStyleBackColor = true;
            this.chkStations.CheckedChanged += new System.EventHandler(this.chkStations_CheckedChanged);
            // 
            // chkIngress
            // 
            resources.ApplyResources(this.chkIngress, "chkIngress");
            this.chkIngress.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsAT, "CalcIngress", true));
            this.chkIngress.Name = "chkIngress";
            this.chkIngress.UseVisualStyleBackColor = true;
            // 
            // pnlAspPoints
            // 
            resources.ApplyResources(this.pnlAspPoints, "pnlAspPoints");
            this.pnlAspPoints.Controls.Add(this.objSetHouseRel2);
            this.pnlAspPoints.Controls.Add(this.objSetConst2);
            this.pnlAspPoints.Controls.Add(this.pnlDivider);
            this.pnlAspPoints.Controls.Add(this.objSetHouseRel1);
            this.pnlAspPoints.Controls.Add(this.objSetConst1);
            this.pnlAspPoints.Name = "pnlAspPoints";
            // 
            // pnlDivider
            // 
            resources.ApplyResources(this.pnlDivider, "pnlDivider");
            this.pnlDivider.Name = "pnlDivider";
            // 
            // chkAspects
            // 
            resources.ApplyResources(this.chkAspects, "chkAspects");
            this.chkAspects.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsAT, "CalcAspects", true));
            this.chkAspects.Name = "chkAspects";
            this.chkAspects.UseVisualStyleBackColor = true;
            this.chkAspects.Click += new System.EventHandler(this.chkAspects_Click);
            // 
            // chkIngressCoLat
            // 
            resources.ApplyResources(this.chkIngressCoLat, "chkIngressCoLat");
            this.chkIngressCoLat.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsAT, "CalcIngressCoLat", true));
            this.chkIngressCoLat.Name = "chkIngressCoLat";
            this.chkIngressCoLat.UseVisualStyleBackColor = true;
            // 
            // chkLoops
            // 
            resources.ApplyResources(this.chkLoops, "chkLoops");
            this.chkLoops.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsAT, "CalcShadowPoints", true));
            this.chkLoops.Name = "chkLoops";
            this.toolTip1.SetToolTip(this.chkLoops, resources.GetString("chkLoops.ToolTip"));
            this.chkLoops.UseVisualStyleBackColor = true;
            // 
            // bsSA
            // 
            this.bsSA.DataMember = "Aspects";
            this.bsSA.DataSource = typeof(AspectSystem);
            // 
            // nudPeriod
            // 
            resources.ApplyResources(this.nudPeriod, "nudPeriod");
            this.nudPeriod.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsAT, "Period", true));
            this.nudPeriod.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudPeriod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPeriod.Name = "nudPeriod";
            this.nudPeriod.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblPeriod
            // 
            resources.ApplyResources(this.lblPeriod, "lblPeriod");
            this.lblPeriod.Name = "lblPeriod";
            this.toolTip1.SetToolTip(this.lblPeriod, resources.GetString("lblPeriod.ToolTip"));
            // 
            // chkLasAspect
            // 
            resources.ApplyResources(this.chkLasAspect, "chkLasAspect");
            this.chkLasAspect.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsAT, "LastAspect", true));
            this.chkLasAspect.Name = "chkLasAspect";
            this.toolTip1.SetToolTip(this.chkLasAspect, resources.GetString("chkLasAspect.ToolTip"));
            this.chkLasAspect.UseVisualStyleBackColor = true;
            // 
            // grbAspects
            // 
            resources.ApplyResources(this.grbAspects, "grbAspects");
            this.grbAspects.Controls.Add(this.chkWithOrbsExact);
            this.grbAspects.Controls.Add(this.chkWithOrbs);
            this.grbAspects.Controls.Add(this.chkLasAspect);
            this.grbAspects.Controls.Add(this.lblOrbSystem);
            this.grbAspects.Controls.Add(this.cbeOrbSA);
            this.grbAspects.Name = "grbAspects";
            this.grbAspects.TabStop = false;
            // 
            // pnlCopyObjects
            // 
            resources.ApplyResources(this.pnlCopyObjects, "pnlCopyObjects");
            this.pnlCopyObjects.Controls.Add(this.btnCopyObj1to2);
            this.pnlCopyObjects.Controls.Add(this.btnCopyObj2to1);
            this.pnlCopyObjects.Controls.Add(this.cbeApoints);
            this.pnlCopyObjects.Controls.Add(this.lblCopyObjects);
            this.pnlCopyObjects.Controls.Add(this.lblAspectedPoints);
            this.pnlCopyObjects.Name = "pnlCopyObjects";
            // 
            // cbeApoints
            // 
            resources.ApplyResources(this.cbeApoints, "cbeApoints");
            this.cbeApoints.EditDialog = null;
            this.cbeApoints.FileList = null;
            this.cbeApoints.Name = "cbeApoints";
            this.cbeApoints.ObjName = "";
            // 
            // btnCopyObj2to1
            // 
            resources.ApplyResources(this.btnCopyObj2to1, "btnCopyObj2to1");
            this.btnCopyObj2to1.Name = "btnCopyObj2to1";
            this.btnCopyObj2to1.UseVisualStyleBackColor = true;
            this.btnCopyObj2to1.Click += new System.EventHandler(this.btnCopyObj2to1_Click);
            // 
            // btnCopyObj1to2
            // 
            resources.ApplyResources(this.btnCopyObj1to2, "btnCopyObj1to2");
            this.btnCopyObj1to2.Name = "btnCopyObj1to2";
            this.btnCopyObj1to2.UseVisualStyleBackColor = true;
            this.btnCopyObj1to2.Click += new System.EventHandler(this.btnCopyObj1to2_Click);
            // 
            // lblCopyObjects
            // 
            resources.ApplyResources(this.lblCopyObjects, "lblCopyObjects");
            this.lblCopyObjects.Name = "lblCopyObjects";
            // 
            // lblAspectedPoints
            // 
            resources.ApplyResources(this.lblAspectedPoints, "lblAspectedPoints");
            this.lblAspectedPoints.Name = "lblAspectedPoints";
            // 
            // pnlCopyAspects
            // 
            resources.ApplyResources(this.pnlCopyAspects, "pnlCopyAspects");
            this.pnlCopyAspects.Controls.Add(this.lblUsedAspects);
            this.pnlCopyAspects.Controls.Add(this.cbeSA);
            this.pnlCopyAspects.Name = "pnlCopyAspects";
            // 
            // lblUsedAspects
            // 
            resources.ApplyResources(this.lblUsedAspects, "lblUsedAspects");
            this.lblUsedAspects.Name = "lblUsedAspects";
            // 
            // cbeSA
            // 
            resources.ApplyResources(this.cbeSA, "cbeSA");
            this.cbeSA.EditDialog = null;
            this.cbeSA.FileList = null;
            this.cbeSA.Name = "cbeSA";
            this.cbeSA.ObjName = "";
            // 
            // chkWithOrbsExact
            // 
            resources.ApplyResources(this.chkWithOrbsExact, "chkWithOrbsExact");
            this.chkWithOrbsExact.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsAT, "WithOrbsExact", true));
            this.chkWithOrbsExact.Name = "chkWithOrbsExact";
            this.toolTip1.SetToolTip(this.chkWithOrbsExact, resources.GetString("chkWithOrbsExact.ToolTip"));
            this.chkWithOrbsExact.UseVisualStyleBackColor = true;
            this.chkWithOrbsExact.Click += new System.EventHandler(this.chkWithOrbs_Click);
            // 
            // chkWithOrbs
            // 
            resources.ApplyResources(this.chkWithOrbs, "chkWithOrbs");
            this.chkWithOrbs.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsAT, "WithOrbs", true));
            this.chkWithOrbs.Name = "chkWithOrbs";
            this.toolTip1.SetToolTip(this.chkWithOrbs, resources.GetString("chkWithOrbs.ToolTip"));
            this.chkWithOrbs.UseVisualStyleBackColor = true;
            this.chkWithOrbs.Click += new System.EventHandler(this.chkWithOrbs_Click);
            // 
            // lblOrbSystem
            // 
            resources.ApplyResources(this.lblOrbSystem, "lblOrbSystem");
            this.lblOrbSystem.Name = "lblOrbSystem";
            // 
            // cbeOrbSA
            // 
            resources.ApplyResources(this.cbeOrbSA, "cbeOrbSA");
            this.cbeOrbSA.EditDialog = null;
            this.cbeOrbSA.FileList = null;
            this.cbeOrbSA.Name = "cbeOrbSA";
            this.cbeOrbSA.ObjName = "";
            // 
            // cmsAspects
            // 
            resources.ApplyResources(this.cmsAspects, "cmsAspects");
            this.cmsAspects.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeAspectsToolStripMenuItem});
            this.cmsAspects.Name = "cmsAspects";
            // 
            // removeAspectsToolStripMenuItem
            // 
            resources.ApplyResources(this.removeAspectsToolStripMenuItem, "removeAspectsToolStripMenuItem");
            this.removeAspectsToolStripMenuItem.Image = global::Garvevia.Properties.Resources.DeleteHS;
            this.removeAspectsToolStripMenuItem.Name = "removeAspectsToolStripMenuItem";
            this.removeAspectsToolStripMenuItem.Click += new System.EventHandler(this.removeAspectsToolStripMenuItem_Click);
            // 
            // objSetConst1
            // 
            this.objSetConst1.FontSize = 10F;
            this.objSetConst1.HouseJustNumbers = false;
            resources.ApplyResources(this.objSetConst1, "objSetConst1");
            this.objSetConst1.Name = "objSetConst1";
            this.objSetConst1.PopupEnabled = true;
            this.objSetConst1.ShowButtons = false;
            this.objSetConst1.Style = ObjSetPnlStyle.AllObjSetNoStars;
            this.objSetConst1.ToolStripVisible = true;
            this.objSetConst1.UseFlowBreaks = true;
            // 
            // objSetHouseRel1
            // 
            this.objSetHouseRel1.FontSize = 10F;
            this.objSetHouseRel1.HouseJustNumbers = true;
            resources.ApplyResources(this.objSetHouseRel1, "objSetHouseRel1");
            this.objSetHouseRel1.Name = "objSetHouseRel1";
            this.objSetHouseRel1.PopupEnabled = false;
            this.objSetHouseRel1.ShowButtons = false;
            this.objSetHouseRel1.Style = ObjSetPnlStyle.Houses;
            this.objSetHouseRel1.ToolStripVisible = true;
            this.objSetHouseRel1.UseFlowBreaks = true;
            // 
            // objSetConst2
            // 
            this.objSetConst2.FontSize = 10F;
            this.objSetConst2.HouseJustNumbers = false;
            resources.ApplyResources(this.objSetConst2, "objSetConst2");
            this.objSetConst2.Name = "objSetConst2";
            this.objSetConst2.PopupEnabled = true;
            this.objSetConst2.ShowButtons = false;
            this.objSetConst2.Style = ObjSetPnlStyle.AllObjSetNoStars;
            this.objSetConst2.ToolStripVisible = true;
            this.objSetConst2.UseFlowBreaks = true;
            // 
            // objSetHouseRel2
            // 
            this.objSetHouseRel2.FontSize = 10F;
            this.objSetHouseRel2.HouseJustNumbers = true;
            resources.ApplyResources(this.objSetHouseRel2, "objSetHouseRel2");
            this.objSetHouseRel2.Name = "objSetHouseRel2";
            this.objSetHouseRel2.PopupEnabled = false;
            this.objSetHouseRel2.ShowButtons = false;
            this.objSetHouseRel2.Style = ObjSetPnlStyle.Houses;
            this.objSetHouseRel2.ToolStripVisible = true;
            this.objSetHouseRel2.UseFlowBreaks = true;
            // 
            // FrmAspectarTemplate
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.nudStep);
            this.Controls.Add(this.lblStep);
            this.Controls.Add(this.chkStations);
            this.Controls.Add(this.chkIngress);
            this.Controls.Add(this.pnlAspPoints);
            this.Controls.Add(this.chkIngressCoLat);
            this.Controls.Add(this.chkAspects);
            this.Controls.Add(this.chkLoops);
            this.Controls.Add(this.nudPeriod);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.dgvAspects);
            this.Controls.Add(this.grbAspects);
            this.Controls.Add(this.pnlCopyObjects);
            this.Controls.Add(this.pnlCopyAspects);
            this.Name = "FrmAspectarTemplate";
            this.Load += new System.EventHandler(this.FrmAspectarTemplate_Load);
            this.Controls.SetChildIndex(this.pnlCopyAspects, 0);
            this.Controls.SetChildIndex(this.pnlCopyObjects, 0);
            this.Controls.SetChildIndex(this.grbAspects, 0);
            this.Controls.SetChildIndex(this.dgvAspects, 0);
            this.Controls.SetChildIndex(this.lblPeriod, 0);
            this.Controls.SetChildIndex(this.nudPeriod, 0);
            this.Controls.SetChildIndex(this.pnlAspPoints, 0);
            this.Controls.SetChildIndex(this.chkAspects, 0);
            this.Controls.SetChildIndex(this.chkIngressCoLat, 0);
            this.Controls.SetChildIndex(this.chkLoops, 0);
            this.Controls.SetChildIndex(this.chkIngress, 0);
            this.Controls.SetChildIndex(this.chkStations, 0);
            this.Controls.SetChildIndex(this.lblStep, 0);
            this.Controls.SetChildIndex(this.nudStep, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bsSA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStep)).EndInit();
            this.pnlAspPoints.ResumeLayout(false);
            this.pnlAspPoints.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAspects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPeriod)).EndInit();
            this.grbAspects.ResumeLayout(false);
            this.grbAspects.PerformLayout();
            this.pnlCopyObjects.ResumeLayout(false);
            this.pnlCopyObjects.PerformLayout();
            this.pnlCopyAspects.ResumeLayout(false);
            this.pnlCopyAspects.PerformLayout();
            this.cmsAspects.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Design-time schema comes from AspectSystem.Aspects; ApplyChanges and AspFilterDialog
        /// replace it with the template's list.
        /// </summary>
        private BindingSource bsSA;
        private NumericUpDown nudStep;
        private Label lblStep;
        private ObjSetPnl objSetConst1;
        private ObjSetPnl objSetHouseRel1;
        private ObjSetPnl objSetConst2;
        private ObjSetPnl objSetHouseRel2;
        private CheckBox chkStations;
        private CheckBox chkIngress;
        private Panel pnlAspPoints;
        private CheckBox chkAspects;
        private CheckBox chkIngressCoLat;
        private CheckBox chkLoops;
        private DataGridView dgvAspects;
        private DataGridViewCheckBoxColumn Checked;
        private DataGridViewTextBoxColumn aspSymbol;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn valueStrDataGridViewTextBoxColumn;
        /// <summary>
        /// Source for all scalar checkbox and numeric bindings, and for the orb combo's SAName.
        /// </summary>
        private BindingSource bsAT;
        private NumericUpDown nudPeriod;
        private Label lblPeriod;
        private CheckBox chkLasAspect;
        private GroupBox grbAspects;
        private ToolTip toolTip1;
        private Panel pnlCopyObjects;
        private ComboBoxEdit cbeApoints;
        private Button btnCopyObj2to1;
        private Button btnCopyObj1to2;
        private Label lblCopyObjects;
        private Label lblAspectedPoints;
        private Panel pnlCopyAspects;
        private Label lblUsedAspects;
        private ComboBoxEdit cbeSA;
        private Panel pnlDivider;
        private CheckBox chkWithOrbsExact;
        private CheckBox chkWithOrbs;
        private Label lblOrbSystem;
        private ComboBoxEdit cbeOrbSA;
        private ContextMenuStrip cmsAspects;
        private ToolStripMenuItem removeAspectsToolStripMenuItem;
        #endregion
    }
}
