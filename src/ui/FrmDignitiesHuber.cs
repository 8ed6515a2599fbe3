/*
 * Shows a grid for the chart at the current desk index, with one row per enabled body of a named
 * object set: longitude, house position, power in sign, power in house and their difference.
 * Desk_ActiveChartsChanged is the one refresh path; desk chart changes, index changes, LoadData,
 * both house-system buttons and the object-set editor all call it, and it rebuilds the DataTable
 * through DataUpdate before rebinding. When the chart's own house system is not Koch and the Koch
 * button is checked, house positions come from a second Chart whose houses are computed as Koch.
 */
namespace Garvevia.ui
{
    using Adv.Windows.Forms;
    using DataGridViewLib;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class FrmDignitiesHuber : FrmTableBase
    {
        /// <summary>
        /// Designer text of tsbKoch, captured before the constructor replaces it with the enum
        /// description.
        /// </summary>
        private string tsbKochText;
        private Chart chart;
        /// <summary>
        /// Bodies listed in the grid; null after a failed Load until the first refresh builds a
        /// default set from the chart.
        /// </summary>
        private ObjSet objset;
        private const string ObjSetName = "HuberDynamics";
        private IContainer components;
        private DataGridViewSv dgvList;
        private ToolStrip tsForm2;
        private ToolStripButton tsbKoch;
        private ToolStripSeparator tssKoch;
        private ToolStripButton tsbChart;
        private ToolStripLabel tslHouses;
        private DataGridViewTextBoxColumn Object;
        private DataGridViewTextBoxColumn ObjName;
        private DataGridViewTextBoxColumn Position;
        private DataGridViewTextBoxColumn HouseLon;
        private DataGridViewTextBoxColumn house;
        private DataGridViewTextBoxColumn PowerSign;
        private DataGridViewTextBoxColumn PowerHouse;
        private DataGridViewTextBoxColumn Dynamics;
        /// <summary>
        /// Backing table bound through bsSource; only the caption constructor adds its columns.
        /// </summary>
        private System.Data.DataTable data = new System.Data.DataTable();
    
        public FrmDignitiesHuber()
        {
            this.InitializeComponent();
            this.tsbKochText = this.tsbKoch.Text;
            ToolStripManager.Merge(this.tsForm2, this.tsForm);
            // Makes dgvList the grid the base class works with through dgvTable.
            this.dgvTable = this.dgvList;
            this.dgvTable.AutoGenerateColumns = false;
            this.dgvTable.DataSource = this.bsSource;
            this.bsSource.DataSource = this.data;
            this.pr_allowAspectsBetween = false;
            this.GridAutoSizeMode = DataGridViewAutoSizeColumnsMode.AllCells;
            // The two house buttons are kept opposite; tsbKoch starts checked from the designer,
            // so tsbChart starts unchecked.
            this.tsbChart.Checked = !this.tsbKoch.Checked;
            this.tslHouses.Text = string.Format("{0}:", Str.GetResourceString("House system"));
            this.tsbKoch.Text = EnumItem<HS>.GetEnumDescription(HS.Koch);
            this.objset = new ObjSet(ObjSetName);
            // On a failed Load the field is cleared so Desk_ActiveChartsChanged builds a set from
            // the chart's report bodies instead.
            if (!this.objset.Load())
            {
                this.objset = null;
            }
            (this.tsForm.Items["btnOptions"] as ToolStripDropDownButton).DropDownItems.Add(new ToolStripMenuItem(Str.GetResourceString("nmObjSet", "Object Set"), null, new EventHandler(this.ObjSetToolStripMenuItem_Click)));
        }

        /// <summary>
        /// Dynamics is a DataColumn expression, so a row with PowerHouse 0.5 and PowerSign 0.2
        /// shows 0.3 without DataUpdate setting it. Both subscriptions here are removed in
        /// FrmDignitiesHuber_FormClosing.
        /// </summary>
        public FrmDignitiesHuber(string caption) : this()
        {
            this.data.Columns.Add("Obj", typeof(Body));
            this.data.Columns.Add("Object", typeof(string));
            this.data.Columns.Add("Position", typeof(Degree));
            this.data.Columns.Add("Name", typeof(string));
            this.data.Columns.Add("House", typeof(Degree));
            this.data.Columns.Add("PowerSign", typeof(double));
            this.data.Columns.Add("PowerHouse", typeof(double));
            this.data.Columns.Add("Dynamics", typeof(double), "PowerHouse - PowerSign");
            this._caption = caption;
            Desk.ActiveChartsChanged += new EventHandler(this.Desk_ActiveChartsChanged);
            this.CurrentIndexChanged += new EventHandler(this.Desk_ActiveChartsChanged);
        }

        protected override void LoadData()
        {
            this.Desk_ActiveChartsChanged(this, null);
        }

        protected virtual void Desk_ActiveChartsChanged(object sender, EventArgs e)
        {
            ObjSet points = null;
            // A null entry ends the refresh and leaves the previous rows in the table.
            this.chart = Desk.Charts[this.CurrentIndex];
            if (this.chart == null)
            {
                return;
            }
            string dataString = this.chart.DataString;
            this.Text = string.Format("{0}: {1}", this._caption, dataString);
            if (this.objset == null)
            {
                this.objset = new ObjSet(this.chart?.Objs.Report.Except<Body>(BodyGroup.Houses)) { Name = ObjSetName };
            }
            this.tsbChart.Text = $"{this.chart?.GetHSname()} ({Str.GetResourceString("Source chart").ToLower()})";
            // The Koch option only matters when the chart uses another system; otherwise tsbKoch
            // is disabled and tsbChart hidden.
            this.tsbKoch.Enabled = this.chart.HouseSys != HS.Koch;
            this.tsbChart.Visible = this.tsbKoch.Enabled;
            this.SuspendLayout();
            this.ReplaceCoorDescriptions();
            this.ApplyTwoChartsMode();
            // With the conditional filter on, rows are limited to the set's bodies that are also
            // in Desk.Apoints; without it the set is intersected with itself, so every body in the
            // set is kept.
            if (Config.My.ConditionalFilter)
            {
                points = Desk.Apoints.Points[this.CurrentIndex];
            }
            // LoadData passes this as sender and skips Misc.BeginControlUpdate/EndControlUpdate;
            // desk events and button clicks wrap the rebuild in them.
            bool updateControl = sender != this;
            // The grid position is saved before the rows are replaced and restored after
            // rebinding.
            this.SaveGridPosition();
            if (updateControl)
            {
                Misc.BeginControlUpdate(this);
            }
            this.DataUpdate(this.objset.Intersect<Body>(points ?? this.objset));
            this.bsSource.ResetBindings(false);
            if (updateControl)
            {
                Misc.EndControlUpdate(this);
            }
            this.RestoreGridPosition();
            this.ResumeLayout();
        }

        private void DataUpdate(IEnumerable<Body> objs)
        {
            Chart chart = null;
            // The Koch copy is used only when the source chart is not already Koch and the Koch
            // button is checked.
            bool useKochCopy = (this.chart.HouseSys != HS.Koch) && this.tsbKoch.Checked;
            if (useKochCopy)
            {
                // CalcHouses runs on the new Chart object, not on this.chart.
                chart = new Chart((ChartInfo) this.chart);
                chart.CalcHouses(HS.Koch, null, false);
            }
            this.data.Rows.Clear();
            foreach (Body body in objs)
            {
                // Bodies the chart reports as disabled get no row.
                if (!this.chart.Enabled(body))
                {
                    continue;
                }
                DataRow row;
                row = this.data.NewRow();
                PositionOfBody pos = new PositionOfBody(body, this.chart.Coor(body), this.chart.Eps, null, "");
                row["Object"] = pos?.Glyph;
                row["Name"] = (pos != null) ? pos.Name : null;
                if ((pos != null) && useKochCopy)
                {
                    // Replaces the house longitude with the body's position in the Koch chart's
                    // houses.
                    pos.HouseLon = this.chart.InHouse2(pos.Obj, chart);
                }
                if (pos != null)
                {
                    row["Obj"] = pos.Obj;
                    // Nullable degrees are stored as DBNull so the table holds no null objects.
                    row["Position"] = !pos.Lon.HasValue ? ((object) DBNull.Value) : ((object) pos.Lon);
                    row["House"] = !pos.HouseLon.HasValue ? ((object) DBNull.Value) : ((object) pos.HouseLon);
                    // A missing longitude is scored as 0 degrees for sign power; house power
                    // receives HouseLon unchanged.
                    row["PowerSign"] = Chart.PowerInSign(pos.Lon ?? ((Degree) 0.0));
                    row["PowerHouse"] = Chart.PowerInHouse(pos.HouseLon);
                }
                else
                {
                    row["Obj"] = DBNull.Value;
                    row["Position"] = DBNull.Value;
                    row["House"] = DBNull.Value;
                }
                this.data.Rows.Add(row);
            }
        }

        /// <summary>
        /// Only the Object column sorts, cycling None, Ascending, Descending, None; it sorts on the
        /// Obj Body values, not on the glyph text.
        /// </summary>
        private void dgvList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewColumn column = this.dgvList.Columns[e.ColumnIndex];
            if (column.Name != "Object")
            {
                return;
            }
            switch (column.HeaderCell.SortGlyphDirection)
            {
                case SortOrder.None:
                    this.data.DefaultView.Sort = "Obj";
                    column.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    break;

                case SortOrder.Ascending:
                    this.data.DefaultView.Sort = "Obj desc";
                    column.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    break;

                case SortOrder.Descending:
                    this.data.DefaultView.Sort = "";
                    column.HeaderCell.SortGlyphDirection = SortOrder.None;
                    break;
            }
        }

        /// <summary>
        /// Removes the two handlers added by the caption constructor.
        /// </summary>
        private void FrmDignitiesHuber_FormClosing(object sender, FormClosingEventArgs e)
        {
            Desk.ActiveChartsChanged -= new EventHandler(this.Desk_ActiveChartsChanged);
            this.CurrentIndexChanged -= new EventHandler(this.Desk_ActiveChartsChanged);
        }

        /// <summary>
        /// CheckOnClick has already toggled this button; the other is set opposite, and the null
        /// sender makes the refresh use control-update wrapping.
        /// </summary>
        private void tsbKoch_Click(object sender, EventArgs e)
        {
            this.tsbChart.Checked = !this.tsbKoch.Checked;
            this.Desk_ActiveChartsChanged(null, null);
        }

        private void tsbChart_Click(object sender, EventArgs e)
        {
            this.tsbKoch.Checked = !this.tsbChart.Checked;
            this.Desk_ActiveChartsChanged(null, null);
        }

        /// <summary>
        /// Grid columns of type double (the power and Dynamics columns) get DgvProc min/max
        /// styling.
        /// </summary>
        private void dgvList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn current in this.dgvList.Columns)
            {
                if (current.ValueType == typeof(double))
                {
                    DataGridViewLib.DgvProc.SetMinMaxStyle(current, true, true);
                }
            }
        }

        /// <summary>
        /// The editor runs modally; each ObjSetChanged refreshes the grid and marks the set
        /// unsaved, and after the dialog closes an unsaved set is saved. The handler is detached
        /// after ShowDialog returns.
        /// </summary>
        private void ObjSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmObjSetEdit edit = new FrmObjSetEdit(this.objset, null, ObjSetPnlStyle.AllObjSetNoStars, null, null, ObjSetPnlStyle.AllObjSetBodies) {
                Text = (sender as ToolStripMenuItem)?.Text
            };
            EventHandler handler = null;
            handler = delegate (object o, EventArgs a) {
                this.Desk_ActiveChartsChanged(sender, e);
                this.objset.Saved = false;
            };
            edit.ObjSetChanged += handler;
            edit.ShowDialog();
            edit.ObjSetChanged -= handler;
            if (!this.objset.Saved)
            {
                this.objset.Save();
            }
        }

        /// <summary>
        /// Disposes designer components, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the HouseLon and house columns both bind the House value, shown as
        /// degrees and as a house number through formats Dms and H.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmDignitiesHuber));
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            DataGridViewCellStyle style5 = new DataGridViewCellStyle();
            DataGridViewCellStyle style6 = new DataGridViewCellStyle();
            this.tsForm2 = new ToolStrip();
            this.tssKoch = new ToolStripSeparator();
            this.tslHouses = new ToolStripLabel();
            this.tsbKoch = new ToolStripButton();
            this.tsbChart = new ToolStripButton();
            this.dgvList = new DataGridViewSv();
            this.Object = new DataGridViewTextBoxColumn();
            this.ObjName = new DataGridViewTextBoxColumn();
            this.Position = new DataGridViewTextBoxColumn();
            this.HouseLon = new DataGridViewTextBoxColumn();
            this.house = new DataGridViewTextBoxColumn();
            this.PowerSign = new DataGridViewTextBoxColumn();
            this.PowerHouse = new DataGridViewTextBoxColumn();
            this.Dynamics = new DataGridViewTextBoxColumn();
            ((ISupportInitialize) this.bsSource).BeginInit();
            ((ISupportInitialize) this.dgvList).BeginInit();
            this.tsForm2.SuspendLayout();
            base.SuspendLayout();
            manager.ApplyResources(this.tsForm2, "tsForm2");
            this.tsForm2.GripStyle = ToolStripGripStyle.Hidden;
            this.tsForm2.Items.AddRange(new ToolStripItem[] { this.tssKoch, this.tslHouses, this.tsbKoch, this.tsbChart });
            this.tsForm2.Name = "tsForm2";
            manager.ApplyResources(this.tssKoch, "tssKoch");
            this.tssKoch.Name = "tssKoch";
            manager.ApplyResources(this.tslHouses, "tslHouses");
            this.tslHouses.Name = "tslHouses";
            manager.ApplyResources(this.tsbKoch, "tsbKoch");
            this.tsbKoch.Checked = true;
            this.tsbKoch.CheckOnClick = true;
            this.tsbKoch.CheckState = CheckState.Checked;
            this.tsbKoch.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsbKoch.Name = "tsbKoch";
            this.tsbKoch.Click += new EventHandler(this.tsbKoch_Click);
            manager.ApplyResources(this.tsbChart, "tsbChart");
            this.tsbChart.CheckOnClick = true;
            this.tsbChart.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsbChart.Name = "tsbChart";
            this.tsbChart.Click += new EventHandler(this.tsbChart_Click);
            manager.ApplyResources(this.dgvList, "dgvList");
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToOrderColumns = true;
            this.dgvList.BackgroundColor = SystemColors.Window;
            this.dgvList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.ColumnOrderRestored = false;
            this.dgvList.Columns.AddRange(new DataGridViewColumn[] { this.Object, this.ObjName, this.Position, this.HouseLon, this.house, this.PowerSign, this.PowerHouse, this.Dynamics });
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dgvList_ColumnHeaderMouseClick);
            this.dgvList.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvList_DataBindingComplete);
            manager.ApplyResources(this.Object, "Object");
            this.Object.DataPropertyName = "Object";
            this.Object.Name = "Object";
            this.Object.ReadOnly = true;
            this.Object.SortMode = DataGridViewColumnSortMode.Programmatic;
            manager.ApplyResources(this.ObjName, "ObjName");
            this.ObjName.DataPropertyName = "Name";
            this.ObjName.Name = "ObjName";
            this.ObjName.ReadOnly = true;
            manager.ApplyResources(this.Position, "Position");
            this.Position.DataPropertyName = "Position";
            style.Alignment = DataGridViewContentAlignment.MiddleRight;
            style.Format = "Dms$";
            this.Position.DefaultCellStyle = style;
            this.Position.Name = "Position";
            this.Position.ReadOnly = true;
            manager.ApplyResources(this.HouseLon, "HouseLon");
            this.HouseLon.DataPropertyName = "House";
            style2.Alignment = DataGridViewContentAlignment.MiddleRight;
            style2.Format = "Dms";
            this.HouseLon.DefaultCellStyle = style2;
            this.HouseLon.Name = "HouseLon";
            this.HouseLon.ReadOnly = true;
            manager.ApplyResources(this.house, "house");
            this.house.DataPropertyName = "House";
            style3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style3.Format = "H";
            this.house.DefaultCellStyle = style3;
            this.house.Name = "house";
            this.house.ReadOnly = true;
            manager.ApplyResources(this.PowerSign, "PowerSign");
            this.PowerSign.DataPropertyName = "PowerSign";
            style4.Alignment = DataGridViewContentAlignment.MiddleRight;
            style4.Format = "0 %";
            style4.NullValue = null;
            this.PowerSign.DefaultCellStyle = style4;
            this.PowerSign.Name = "PowerSign";
            this.PowerSign.ReadOnly = true;
            manager.ApplyResources(this.PowerHouse, "PowerHouse");
            this.PowerHouse.DataPropertyName = "PowerHouse";
            style5.Alignment = DataGridViewContentAlignment.MiddleRight;
            style5.Format = "0 %";
            this.PowerHouse.DefaultCellStyle = style5;
            this.PowerHouse.Name = "PowerHouse";
            this.PowerHouse.ReadOnly = true;
            manager.ApplyResources(this.Dynamics, "Dynamics");
            this.Dynamics.DataPropertyName = "Dynamics";
            style6.Alignment = DataGridViewContentAlignment.MiddleRight;
            style6.Format = "0 %";
            this.Dynamics.DefaultCellStyle = style6;
            this.Dynamics.Name = "Dynamics";
            this.Dynamics.ReadOnly = true;
            manager.ApplyResources(this, "$this");
            base.Controls.Add(this.dgvList);
            base.Controls.Add(this.tsForm2);
            base.Name = "FrmDignitiesHuber";
            base.FormClosing += new FormClosingEventHandler(this.FrmDignitiesHuber_FormClosing);
            base.Controls.SetChildIndex(this.tsForm2, 0);
            base.Controls.SetChildIndex(this.dgvList, 0);
            ((ISupportInitialize) this.bsSource).EndInit();
            ((ISupportInitialize) this.dgvList).EndInit();
            this.tsForm2.ResumeLayout(false);
            this.tsForm2.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
