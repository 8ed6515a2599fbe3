/*
 * Shows a read-only grid of object positions for the current chart, with a collapsible text pane
 * of that chart's astronomical data above it. The protected constructor builds the controls and
 * subscribes one refresh handler to three events: the desk's active-charts change, the form's
 * current-index change and the form's aspect-index change. Each refresh rebuilds the bound list
 * from the chart. Closing the form removes those subscriptions and saves the splitter position to
 * user settings, which the constructor reads back the next time the form opens.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Garvevia.Components.Misc;

namespace Garvevia.ui
{
    /// <summary>
    /// Представляет таблицу, содержащую координаты объектов.
    /// </summary>
    public class FrmCoorList : FrmTableBase
    {        
        /// <summary>
        /// Создает экземпляр класса с указанным текстом
        /// в верхней части в качестве подписи.
        /// </summary>        
        public FrmCoorList(string caption = "") : this()
        {
            // если подпись не задана, то
            // использовать вместо нее заголовок формы
            _caption = String.IsNullOrEmpty(caption) ? Text : caption;
        }
        /// <summary>
        /// Устанавливает различные свойства формы.
        /// </summary>
        protected FrmCoorList() : base()
        {
            // InitializeComponent must run first, because the lines below use txbAstroData,
            // scAstroData, dgvList and bsList, which it creates.
            InitializeComponent();
            // All three events go to the same handler, so each of these changes rebuilds the whole
            // list.
            Desk.ActiveChartsChanged += new EventHandler(Desk_ActiveChartsChanged);
            CurrentIndexChanged += new EventHandler(Desk_ActiveChartsChanged);
            AspectIndexChanged += new EventHandler(Desk_ActiveChartsChanged);
            //
            txbAstroData.Font = new Font(SystemFonts.MessageBoxFont.FontFamily,
                Misc.Pnt2Px96(10), GraphicsUnit.Pixel);
            Misc.AddContextMenu(txbAstroData);
            // The value is written back in FrmCoorList_FormClosing.
            scAstroData.SplitterDistance = Garvevia.Properties.
                Settings.Default.scAstroData_SplitterDistance;
            // The pane starts hidden and opens only when a chart returns non-empty astronomical
            // text.
            scAstroData.Panel1Collapsed = true;
            // Points the base form's table and source fields at this form's grid and binding
            // source.
            dgvTable = dgvList; bsSource = bsList;
        }

        /// <summary>
        /// Runs the same refresh the events use; the handler never reads its EventArgs, so null is
        /// fine.
        /// </summary>
        protected override void LoadData()
        {
            Desk_ActiveChartsChanged(this, null);
        }
        
        /// <summary>
        /// If Desk.Charts[CurrentIndex] is null, the grid, title and data pane keep their previous
        /// contents.
        /// </summary>
        protected virtual void Desk_ActiveChartsChanged(object sender, EventArgs e)
        {
            ReplaceCoorDescriptions();            
            ApplyTwoChartsMode();
                    
            ObjSet objset = null;
            // When the filter is off, objset stays null and is passed that way to GetPositionList.
            if (Config.My.ConditionalFilter)
            objset = Desk.Apoints.Points[CurrentIndex];           
            Chart chart = Desk.Charts[CurrentIndex];
            if (chart != null)
            {
                txbAstroData.Text = chart.GetAstronomicalData();
                PrintSubtitle = txbAstroData.Text;
                scAstroData.Panel1Collapsed = String.IsNullOrEmpty(
                    txbAstroData.Text);
                String data = chart.DataString;
                //            
                AspectTable aspt = Desk.TwoChartsSelected ?
                    (AspectIndex == 0 ? Desk.AspTbl[CurrentIndex] :
                    Desk.AspTbl[2]) : Desk.AspTbl[CurrentIndex];
                // With two charts selected, AspectIndex 0 picks the current chart's aspect table
                // and any other value picks table 2; with one chart, the current chart's table is
                // always used. aspChartIndex becomes 1 only for two charts with CurrentIndex 1 and
                // AspectIndex 1, so CurrentIndex 0 with AspectIndex 1 still gives 0.
                Int32 aspChartIndex = 0;
                if (Desk.TwoChartsSelected && CurrentIndex == 1 &&
                    AspectIndex == 1) aspChartIndex = 1;
                // Each refresh wraps the result in a new list, paired with the chart at
                // Desk.GetSecondIndex(CurrentIndex).
                _list = new SortableBindingList<PositionOfBody>
                    (chart.GetPositionList(objset, Desk.Charts[Desk.
                    GetSecondIndex(CurrentIndex)], aspt, aspChartIndex));            
                // For example, caption "Coords" with data "X" gives the title "Coords: X".
                Text = String.Format("{0}: {1}", _caption, data);
                // The grid position is saved before the data source is replaced and restored
                // afterwards, so rebinding does not lose it.
                SaveGridPosition();
                bsList.DataSource = _list;
                RestoreGridPosition();
            }
        }       
      
        /// <summary>
        /// Only the glyph column is handled, and its SortMode is Programmatic. The header's glyph
        /// direction is both the stored state and the visible arrow: None or Descending switches to
        /// Ascending, and Ascending switches to Descending. The list is sorted by its Obj property,
        /// not by the displayed Glyph.
        /// </summary>
        private void dgvList_ColumnHeaderMouseClick(
            object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewColumn dgvc = dgvList.Columns[e.ColumnIndex];
            // Does nothing until the first refresh has created _list.
            if (dgvc.Name != "glyph" || _list == null) return;
            switch (dgvc.HeaderCell.SortGlyphDirection)
            {
                case SortOrder.None:
                case SortOrder.Descending:
                    _list.ApplySort("Obj", ListSortDirection.Ascending);
                    dgvc.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    break;
                case SortOrder.Ascending:
                    _list.ApplySort("Obj", ListSortDirection.Descending);
                    dgvc.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    break;
                default:
                    break;
            }
        }

        private void FrmCoorList_FormClosing(object sender,
            FormClosingEventArgs e)
        {            
            // Removal works with new delegate instances because delegates that point to the same
            // method on the same target compare equal. Without it, the desk would keep calling
            // back into the closed form.
            Desk.ActiveChartsChanged -= new EventHandler(Desk_ActiveChartsChanged);
            CurrentIndexChanged -= new EventHandler(Desk_ActiveChartsChanged);
            AspectIndexChanged -= new EventHandler(Desk_ActiveChartsChanged);
            Garvevia.Properties.Settings.Default.scAstroData_SplitterDistance =
                scAstroData.SplitterDistance;
        }

        private void dgvList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        /// <summary>
        /// Освобождает используемые ресурсы.
        /// </summary>
        /// <param name="disposing">значение true, если управляемый ресурс должен
        /// быть удален, иначе значение false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns bsList and toolTip1, which were created with this container.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Инициализирует компоненты формы.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCoorList));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bsList = new System.Windows.Forms.BindingSource(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.scAstroData = new System.Windows.Forms.SplitContainer();
            this.txbAstroData = new System.Windows.Forms.RichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgvList = new Adv.Windows.Forms.DataGridViewSv();
            this.glyph = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Lon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AbsoluteLon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Lat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AbsoluteLat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CoLon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CoLat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dist = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.speedLon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.speedKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.speedLat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.speedDist = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.house = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.houseLon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.house2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H2Lon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Aspects = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AspectsTxt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bsSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scAstroData)).BeginInit();
            this.scAstroData.Panel1.SuspendLayout();
            this.scAstroData.Panel2.SuspendLayout();
            this.scAstroData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsList)).BeginInit();
            this.SuspendLayout();
            // 
            // scAstroData
            // 
            resources.ApplyResources(this.scAstroData, "scAstroData");
            this.scAstroData.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scAstroData.Name = "scAstroData";
            // 
            // scAstroData.Panel1
            // 
            resources.ApplyResources(this.scAstroData.Panel1, "scAstroData.Panel1");
            this.scAstroData.Panel1.Controls.Add(this.txbAstroData);
            this.scAstroData.Panel1.Controls.Add(this.panel1);
            this.toolTip1.SetToolTip(this.scAstroData.Panel1, resources.GetString("scAstroData.Panel1.ToolTip"));
            // 
            // scAstroData.Panel2
            // 
            resources.ApplyResources(this.scAstroData.Panel2, "scAstroData.Panel2");
            this.scAstroData.Panel2.Controls.Add(this.dgvList);
            this.toolTip1.SetToolTip(this.scAstroData.Panel2, resources.GetString("scAstroData.Panel2.ToolTip"));
            this.toolTip1.SetToolTip(this.scAstroData, resources.GetString("scAstroData.ToolTip"));
            // 
            // txbAstroData
            // 
            resources.ApplyResources(this.txbAstroData, "txbAstroData");
            this.txbAstroData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txbAstroData.Name = "txbAstroData";
            this.txbAstroData.ReadOnly = true;
            this.toolTip1.SetToolTip(this.txbAstroData, resources.GetString("txbAstroData.ToolTip"));
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.toolTip1.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToOrderColumns = true;
            this.dgvList.AutoGenerateColumns = false;
            this.dgvList.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.ColumnOrderRestored = false;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.glyph,
            this.name,
            this.Lon,
            this.AbsoluteLon,
            this.Lat,
            this.AbsoluteLat,
            this.CoLon,
            this.CoLat,
            this.Dist,
            this.speedLon,
            this.speedKind,
            this.speedLat,
            this.speedDist,
            this.house,
            this.houseLon,
            this.house2,
            this.H2Lon,
            this.Aspects,
            this.AspectsTxt});
            this.dgvList.DataSource = this.bsList;
            resources.ApplyResources(this.dgvList, "dgvList");
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.toolTip1.SetToolTip(this.dgvList, resources.GetString("dgvList.ToolTip"));
            this.dgvList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellContentClick);
            this.dgvList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvList_ColumnHeaderMouseClick);
            // 
            // bsList
            // 
            this.bsList.DataSource = typeof(PositionOfBody);
            // 
            // glyph
            // 
            this.glyph.DataPropertyName = "Glyph";
            resources.ApplyResources(this.glyph, "glyph");
            this.glyph.Name = "glyph";
            this.glyph.ReadOnly = true;
            this.glyph.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // name
            // 
            this.name.DataPropertyName = "Name";
            resources.ApplyResources(this.name, "name");
            this.name.Name = "name";
            this.name.ReadOnly = true;
            // 
            // Lon
            // 
            this.Lon.DataPropertyName = "Lon";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "?Dms$";
            this.Lon.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.Lon, "Lon");
            this.Lon.Name = "Lon";
            this.Lon.ReadOnly = true;
            // 
            // AbsoluteLon
            // 
            this.AbsoluteLon.DataPropertyName = "Lon";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "F6";
            this.AbsoluteLon.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.AbsoluteLon, "AbsoluteLon");
            this.AbsoluteLon.Name = "AbsoluteLon";
            this.AbsoluteLon.ReadOnly = true;
            // 
            // Lat
            // 
            this.Lat.DataPropertyName = "Lat";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "dNms";
            this.Lat.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.Lat, "Lat");
            this.Lat.Name = "Lat";
            this.Lat.ReadOnly = true;
            // 
            // AbsoluteLat
            // 
            this.AbsoluteLat.DataPropertyName = "Lat";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "F6";
            this.AbsoluteLat.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.AbsoluteLat, "AbsoluteLat");
            this.AbsoluteLat.Name = "AbsoluteLat";
            this.AbsoluteLat.ReadOnly = true;
            // 
            // CoLon
            // 
            this.CoLon.DataPropertyName = "CoLon";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "?hms";
            this.CoLon.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.CoLon, "CoLon");
            this.CoLon.Name = "CoLon";
            this.CoLon.ReadOnly = true;
            // 
            // CoLat
            // 
            this.CoLat.DataPropertyName = "CoLat";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "dNms";
            this.CoLat.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.CoLat, "CoLat");
            this.CoLat.Name = "CoLat";
            this.CoLat.ReadOnly = true;
            // 
            // Dist
            // 
            this.Dist.DataPropertyName = "Dist";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "F5";
            this.Dist.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.Dist, "Dist");
            this.Dist.Name = "Dist";
            this.Dist.ReadOnly = true;
            // 
            // speedLon
            // 
            this.speedLon.DataPropertyName = "SpeedLon";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "F5";
            this.speedLon.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.speedLon, "speedLon");
            this.speedLon.Name = "speedLon";
            this.speedLon.ReadOnly = true;
            // 
            // speedKind
            // 
            this.speedKind.DataPropertyName = "SpeedKindStr";
            resources.ApplyResources(this.speedKind, "speedKind");
            this.speedKind.Name = "speedKind";
            this.speedKind.ReadOnly = true;
            // 
            // speedLat
            // 
            this.speedLat.DataPropertyName = "SpeedLat";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "F5";
            this.speedLat.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.speedLat, "speedLat");
            this.speedLat.Name = "speedLat";
            this.speedLat.ReadOnly = true;
            // 
            // speedDist
            // 
            this.speedDist.DataPropertyName = "SpeedDist";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "F5";
            this.speedDist.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.speedDist, "speedDist");
            this.speedDist.Name = "speedDist";
            this.speedDist.ReadOnly = true;
            // 
            // house
            // 
            this.house.DataPropertyName = "HouseStr";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.house.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.house, "house");
            this.house.Name = "house";
            this.house.ReadOnly = true;
            // 
            // houseLon
            // 
            this.houseLon.DataPropertyName = "HouseLon";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "Dms";
            this.houseLon.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.houseLon, "houseLon");
            this.houseLon.Name = "houseLon";
            this.houseLon.ReadOnly = true;
            // 
            // house2
            // 
            this.house2.DataPropertyName = "House2Str";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.house2.DefaultCellStyle = dataGridViewCellStyle13;
            resources.ApplyResources(this.house2, "house2");
            this.house2.Name = "house2";
            this.house2.ReadOnly = true;
            // 
            // H2Lon
            // 
            this.H2Lon.DataPropertyName = "H2";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "Dms";
            this.H2Lon.DefaultCellStyle = dataGridViewCellStyle14;
            resources.ApplyResources(this.H2Lon, "H2Lon");
            this.H2Lon.Name = "H2Lon";
            this.H2Lon.ReadOnly = true;
            // 
            // Aspects
            // 
            this.Aspects.DataPropertyName = "AspectList";
            resources.ApplyResources(this.Aspects, "Aspects");
            this.Aspects.Name = "Aspects";
            this.Aspects.ReadOnly = true;
            this.Aspects.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // AspectsTxt
            // 
            this.AspectsTxt.DataPropertyName = "AspectListTxt";
            resources.ApplyResources(this.AspectsTxt, "AspectsTxt");
            this.AspectsTxt.Name = "AspectsTxt";
            this.AspectsTxt.ReadOnly = true;
            this.AspectsTxt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FrmCoorList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.scAstroData);
            this.Name = "FrmCoorList";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCoorList_FormClosing);
            this.Controls.SetChildIndex(this.scAstroData, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bsSource)).EndInit();
            this.scAstroData.Panel1.ResumeLayout(false);
            this.scAstroData.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scAstroData)).EndInit();
            this.scAstroData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Представляет список координат объектов.
        /// </summary>
        protected internal SortableBindingList<PositionOfBody> _list;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Представляет источник данных для DataGridView.
        /// </summary>
        protected internal BindingSource bsList;
        /// <summary>
        /// Представляет таблицу, содержащую координаты объектов.
        /// </summary>
        protected internal Adv.Windows.Forms.DataGridViewSv dgvList;
        private ToolTip toolTip1;
        private RichTextBox txbAstroData;
        private SplitContainer scAstroData;
        private Panel panel1;
        private DataGridViewTextBoxColumn glyph;
        private DataGridViewTextBoxColumn name;
        /// <summary>
        /// Lon and AbsoluteLon both bind the Lon property: one uses the "?Dms$" format and the
        /// other shows six decimals. Lat and AbsoluteLat are paired the same way.
        /// </summary>
        private DataGridViewTextBoxColumn Lon;
        private DataGridViewTextBoxColumn AbsoluteLon;
        private DataGridViewTextBoxColumn Lat;
        private DataGridViewTextBoxColumn AbsoluteLat;
        private DataGridViewTextBoxColumn CoLon;
        private DataGridViewTextBoxColumn CoLat;
        private DataGridViewTextBoxColumn Dist;
        private DataGridViewTextBoxColumn speedLon;
        private DataGridViewTextBoxColumn speedKind;
        private DataGridViewTextBoxColumn speedLat;
        private DataGridViewTextBoxColumn speedDist;
        /// <summary>
        /// The house columns bind string properties and are centred; their longitude columns use
        /// the "Dms" format.
        /// </summary>
        private DataGridViewTextBoxColumn house;
        private DataGridViewTextBoxColumn houseLon;
        private DataGridViewTextBoxColumn house2;
        private DataGridViewTextBoxColumn H2Lon;
        /// <summary>
        /// Aspects and AspectsTxt have SortMode NotSortable, so clicking their headers does not
        /// sort.
        /// </summary>
        private DataGridViewTextBoxColumn Aspects;
        private DataGridViewTextBoxColumn AspectsTxt;
    }
}
