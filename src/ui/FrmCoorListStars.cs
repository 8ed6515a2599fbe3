/*
 * Shows the star positions of the selected chart in a read-only grid, and rebuilds the bound list
 * whenever the desk's active charts or this form's current index change. The constructor passes
 * the grid and binding source to the base table form and subscribes one handler to both events.
 * Closing the form unsubscribes that handler. LoadData does the first fill, header clicks on two
 * columns cycle custom sorts, and rows are colored as they bind.
 */
namespace Garvevia.ui
{
    using Adv.Windows.Forms;
    using Garvevia.Components.Misc;
    using Garvevia.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmCoorListStars : FrmTableBase
    {
        /// <summary>
        /// Replaced by a new instance on every refresh, so ApplySort calls from header clicks act
        /// only on the list currently bound.
        /// </summary>
        private SortableBindingList<PositionOfBody> _list;
        private IContainer components;
        public BindingSource bsList;
        public DataGridViewSv dgvList;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn glyph;
        private DataGridViewTextBoxColumn NameColumn;
        private DataGridViewTextBoxColumn Magnitude;
        private DataGridViewTextBoxColumn StarBody;
        private DataGridViewTextBoxColumn Spectrum;
        private DataGridViewTextBoxColumn Lon;
        private DataGridViewTextBoxColumn AbsoluteLon;
        private DataGridViewTextBoxColumn Lat;
        private DataGridViewTextBoxColumn AbsoluteLat;
        private DataGridViewTextBoxColumn CoLon;
        private DataGridViewTextBoxColumn CoLat;
        private DataGridViewTextBoxColumn house;
        private DataGridViewTextBoxColumn houseLon;
        private DataGridViewTextBoxColumn AspectsCol;

        public FrmCoorListStars(string caption = "")
        {
            this.InitializeComponent();
            // With no caption passed, the title text set in InitializeComponent becomes the
            // caption, which each refresh prefixes to the chart's data string.
            this._caption = string.IsNullOrEmpty(caption) ? this.Text : caption;
            // Exposes the designer-created grid and binding source through the base-class fields
            // dgvTable and bsSource.
            this.dgvTable = this.dgvList;
            this.bsSource = this.bsList;
            this.pr_allowAspectsBetween = false;
            // Desk is reached statically, so this subscription outlives the form unless
            // FrmCoorListStars_FormClosing removes it.
            Desk.ActiveChartsChanged += new EventHandler(this.Desk_ActiveChartsChanged);
            this.CurrentIndexChanged += new EventHandler(this.Desk_ActiveChartsChanged);
        }

        protected override void LoadData()
        {
            base.LoadData();
            // Calls the refresh handler directly with null event args, which the handler never
            // reads.
            this.Desk_ActiveChartsChanged(this, null);
        }

        private void Desk_ActiveChartsChanged(object sender, EventArgs e)
        {
            this.ReplaceCoorDescriptions();
            this.ApplyTwoChartsMode();
            if (Config.My.ConditionalFilter)
            {
                _ = Desk.Apoints.Points[base.CurrentIndex];
            }
            // Reads the chart at the base CurrentIndex, so an index outside Desk.Charts fails here
            // before any list is built.
            Chart chart = Desk.Charts[base.CurrentIndex];
            string str = chart.DataString;
            this._list = new SortableBindingList<PositionOfBody>(chart.GetStarPositionList(null));
            this.Text = string.Format("{0}: {1}", this._caption, str);
            // Saving before the data source swap and restoring after brackets the rebind.
            this.SaveGridPosition();
            this.bsList.DataSource = this._list;
            this.RestoreGridPosition();
        }

        private void FrmCoorListStars_FormClosing(object sender, FormClosingEventArgs e)
        {
            Desk.ActiveChartsChanged -= new EventHandler(this.Desk_ActiveChartsChanged);
            this.CurrentIndexChanged -= new EventHandler(this.Desk_ActiveChartsChanged);
        }

        /// <summary>
        /// Each of the two columns cycles through three states held in its header glyph: None, then
        /// Ascending, then Descending, then None again. For example, three clicks on glyph sort by
        /// StarConstellation ascending, then descending, then by Glyph ascending with the arrow
        /// cleared. ID does the same with StarID and falls back to ID.
        /// </summary>
        private void dgvList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            SortOrder sortOrder = SortOrder.None;
            DataGridViewColumn column = this.dgvList.Columns[e.ColumnIndex];
            if (column.Name == "glyph")
            {
                sortOrder = column.HeaderCell.SortGlyphDirection;
                switch (sortOrder)
                {
                    case SortOrder.None:
                        this._list.ApplySort("StarConstellation", ListSortDirection.Ascending);
                        column.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                        break;

                    case SortOrder.Ascending:
                        this._list.ApplySort("StarConstellation", ListSortDirection.Descending);
                        column.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                        break;

                    case SortOrder.Descending:
                        this._list.ApplySort("Glyph", ListSortDirection.Ascending);
                        column.HeaderCell.SortGlyphDirection = SortOrder.None;
                        break;
                }
            }
            else if (column.Name == "ID")
            {
                sortOrder = column.HeaderCell.SortGlyphDirection;
                switch (sortOrder)
                {
                    case SortOrder.None:
                        this._list.ApplySort("StarID", ListSortDirection.Ascending);
                        column.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                        break;

                    case SortOrder.Ascending:
                        this._list.ApplySort("StarID", ListSortDirection.Descending);
                        column.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                        break;

                    case SortOrder.Descending:
                        this._list.ApplySort("ID", ListSortDirection.Ascending);
                        column.HeaderCell.SortGlyphDirection = SortOrder.None;
                        break;
                }
            }
        }

        /// <summary>
        /// Only rows whose bound item is a PositionOfBody are touched. The Spectrum column has a
        /// black default background, so the star color shows as text on black.
        /// </summary>
        private void dgvList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int i = e.RowIndex; i < (e.RowIndex + e.RowCount); i++)
            {
                DataGridViewRow row = ((DataGridView) sender).Rows[i];
                PositionOfBody body = row.DataBoundItem as PositionOfBody;
                if (body != null)
                {
                    row.Cells["Spectrum"].Style.ForeColor = body.StarColor;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                // components owns bsList, so disposing it releases the binding source.
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoGenerateColumns is false, so only these fifteen columns appear. Lon/AbsoluteLon and
        /// Lat/AbsoluteLat bind the same property with different formats. ID and glyph use
        /// programmatic sorting, so their header clicks are left to dgvList_ColumnHeaderMouseClick.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources;
            DataGridViewCellStyle defaultCellStyle;
            DataGridViewCellStyle style2;
            DataGridViewCellStyle style3;
            DataGridViewCellStyle style4;
            DataGridViewCellStyle style5;
            DataGridViewCellStyle style6;
            DataGridViewCellStyle style7;
            DataGridViewCellStyle style8;
            DataGridViewCellStyle style9;
            DataGridViewCellStyle style10;
            this.components = new Container();
            resources = new ComponentResourceManager(typeof(FrmCoorListStars));
            defaultCellStyle = new DataGridViewCellStyle();
            style2 = new DataGridViewCellStyle();
            style3 = new DataGridViewCellStyle();
            style4 = new DataGridViewCellStyle();
            style5 = new DataGridViewCellStyle();
            style6 = new DataGridViewCellStyle();
            style7 = new DataGridViewCellStyle();
            style8 = new DataGridViewCellStyle();
            style9 = new DataGridViewCellStyle();
            style10 = new DataGridViewCellStyle();
            this.dgvList = new DataGridViewSv();
            this.ID = new DataGridViewTextBoxColumn();
            this.glyph = new DataGridViewTextBoxColumn();
            this.NameColumn = new DataGridViewTextBoxColumn();
            this.Magnitude = new DataGridViewTextBoxColumn();
            this.StarBody = new DataGridViewTextBoxColumn();
            this.Spectrum = new DataGridViewTextBoxColumn();
            this.Lon = new DataGridViewTextBoxColumn();
            this.AbsoluteLon = new DataGridViewTextBoxColumn();
            this.Lat = new DataGridViewTextBoxColumn();
            this.AbsoluteLat = new DataGridViewTextBoxColumn();
            this.CoLon = new DataGridViewTextBoxColumn();
            this.CoLat = new DataGridViewTextBoxColumn();
            this.house = new DataGridViewTextBoxColumn();
            this.houseLon = new DataGridViewTextBoxColumn();
            this.AspectsCol = new DataGridViewTextBoxColumn();
            this.bsList = new BindingSource(this.components);
            ((ISupportInitialize) this.bsSource).BeginInit();
            ((ISupportInitialize) this.dgvList).BeginInit();
            ((ISupportInitialize) this.bsList).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.dgvList, "dgvList");
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToOrderColumns = true;
            this.dgvList.AutoGenerateColumns = false;
            this.dgvList.BackgroundColor = SystemColors.Control;
            this.dgvList.BorderStyle = BorderStyle.None;
            this.dgvList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Columns.AddRange(new DataGridViewColumn[] { 
                this.ID, this.glyph, this.NameColumn, this.Magnitude, this.StarBody, this.Spectrum, this.Lon, this.AbsoluteLon, this.Lat, this.AbsoluteLat, this.CoLon, this.CoLat, 
                this.house, this.houseLon, this.AspectsCol
             });
            this.dgvList.DataSource = this.bsList;
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dgvList_ColumnHeaderMouseClick);
            this.dgvList.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dgvList_RowsAdded);
            this.ID.DataPropertyName = "ID";
            resources.ApplyResources(this.ID, "ID");
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.glyph.DataPropertyName = "Glyph";
            resources.ApplyResources(this.glyph, "glyph");
            this.glyph.Name = "glyph";
            this.glyph.ReadOnly = true;
            this.glyph.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.NameColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.NameColumn, "NameColumn");
            this.NameColumn.Name = "NameColumn";
            this.NameColumn.ReadOnly = true;
            this.Magnitude.DataPropertyName = "Magnitude";
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.Magnitude.DefaultCellStyle = defaultCellStyle;
            resources.ApplyResources(this.Magnitude, "Magnitude");
            this.Magnitude.Name = "Magnitude";
            this.Magnitude.ReadOnly = true;
            this.StarBody.DataPropertyName = "StarBody";
            resources.ApplyResources(this.StarBody, "StarBody");
            this.StarBody.Name = "StarBody";
            this.StarBody.ReadOnly = true;
            this.Spectrum.DataPropertyName = "Spectrum";
            style2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style2.BackColor = Color.Black;
            this.Spectrum.DefaultCellStyle = style2;
            resources.ApplyResources(this.Spectrum, "Spectrum");
            this.Spectrum.Name = "Spectrum";
            this.Spectrum.ReadOnly = true;
            this.Lon.DataPropertyName = "Lon";
            style3.Alignment = DataGridViewContentAlignment.MiddleRight;
            style3.Format = "?Dms$";
            this.Lon.DefaultCellStyle = style3;
            resources.ApplyResources(this.Lon, "Lon");
            this.Lon.Name = "Lon";
            this.Lon.ReadOnly = true;
            this.AbsoluteLon.DataPropertyName = "Lon";
            style4.Alignment = DataGridViewContentAlignment.MiddleRight;
            style4.Format = "F6";
            this.AbsoluteLon.DefaultCellStyle = style4;
            resources.ApplyResources(this.AbsoluteLon, "AbsoluteLon");
            this.AbsoluteLon.Name = "AbsoluteLon";
            this.AbsoluteLon.ReadOnly = true;
            this.Lat.DataPropertyName = "Lat";
            style5.Alignment = DataGridViewContentAlignment.MiddleRight;
            style5.Format = "dNms";
            this.Lat.DefaultCellStyle = style5;
            resources.ApplyResources(this.Lat, "Lat");
            this.Lat.Name = "Lat";
            this.Lat.ReadOnly = true;
            this.AbsoluteLat.DataPropertyName = "Lat";
            style6.Alignment = DataGridViewContentAlignment.MiddleRight;
            style6.Format = "F6";
            this.AbsoluteLat.DefaultCellStyle = style6;
            resources.ApplyResources(this.AbsoluteLat, "AbsoluteLat");
            this.AbsoluteLat.Name = "AbsoluteLat";
            this.AbsoluteLat.ReadOnly = true;
            this.CoLon.DataPropertyName = "CoLon";
            style7.Alignment = DataGridViewContentAlignment.MiddleRight;
            style7.Format = "?hms";
            this.CoLon.DefaultCellStyle = style7;
            resources.ApplyResources(this.CoLon, "CoLon");
            this.CoLon.Name = "CoLon";
            this.CoLon.ReadOnly = true;
            this.CoLat.DataPropertyName = "CoLat";
            style8.Alignment = DataGridViewContentAlignment.MiddleRight;
            style8.Format = "dNms";
            this.CoLat.DefaultCellStyle = style8;
            resources.ApplyResources(this.CoLat, "CoLat");
            this.CoLat.Name = "CoLat";
            this.CoLat.ReadOnly = true;
            this.house.DataPropertyName = "HouseStr";
            style9.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.house.DefaultCellStyle = style9;
            resources.ApplyResources(this.house, "house");
            this.house.Name = "house";
            this.house.ReadOnly = true;
            this.houseLon.DataPropertyName = "HouseLon";
            style10.Alignment = DataGridViewContentAlignment.MiddleRight;
            style10.Format = "Dms";
            this.houseLon.DefaultCellStyle = style10;
            resources.ApplyResources(this.houseLon, "houseLon");
            this.houseLon.Name = "houseLon";
            this.houseLon.ReadOnly = true;
            this.AspectsCol.DataPropertyName = "AspectList";
            resources.ApplyResources(this.AspectsCol, "AspectsCol");
            this.AspectsCol.Name = "AspectsCol";
            this.AspectsCol.ReadOnly = true;
            this.bsList.DataSource = typeof(PositionOfBody);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dgvList);
            this.Controls.SetChildIndex(this.dgvList, 0);
            this.Name = "FrmCoorListStars";
            this.FormClosing += new FormClosingEventHandler(this.FrmCoorListStars_FormClosing);
            ((ISupportInitialize) this.bsSource).EndInit();
            ((ISupportInitialize) this.dgvList).EndInit();
            ((ISupportInitialize) this.bsList).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
