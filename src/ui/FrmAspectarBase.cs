using System;
using System.Linq;
using System.Windows.Forms;

namespace Garvevia.ui
{
    /// <summary>
    /// Table of events whose rows can be shown as charts on the main wheel.
    /// A derived form sets dgvTable, bsSource and its own menu cmsGridTop; the grid's menu then
    /// holds cmsGridTop, the chart items of cmsGrid2 and the base copy item.
    /// </summary>
    public partial class FrmAspectarBase : FrmTableBase
    {
        /// <summary>The derived form's own items, put at the top of the grid's menu.</summary>
        protected ContextMenuStrip cmsGridTop;

        /// <summary>Text shown above the table; hidden when empty.</summary>
        public string Message { get; set; }

        /// <summary>A row shows two charts, so showing a single chart is offered too.</summary>
        public bool DoubleChart { get; set; }

        public FrmAspectarBase()
        {
            InitializeComponent();
        }

        protected override void LoadData()
        {
            base.LoadData();

            lblMessage.Text = Message;
            lblMessage.Visible = !string.IsNullOrEmpty(Message);
            tsmiDisplaySingleChart.Visible = DoubleChart;

            // The items move into the grid's menu: the derived items, the chart items, then the
            // items the base form put there.
            int i = 0;
            if (cmsGridTop != null)
            {
                foreach (ToolStripItem item in cmsGridTop.Items.Cast<ToolStripItem>().ToArray())
                    cmsGrid.Items.Insert(i++, item);
                cmsGrid.Items.Insert(i++, new ToolStripSeparator());
            }
            foreach (ToolStripItem item in cmsGrid2.Items.Cast<ToolStripItem>().ToArray())
                cmsGrid.Items.Insert(i++, item);
            cmsGrid.Items.Insert(i, new ToolStripSeparator());

            if (dgvTable != null)
                dgvTable.CellDoubleClick += dgvTable_CellDoubleClick;
        }

        /// <summary>Shows the charts of the current row on the main wheel.</summary>
        protected virtual void DisplayCharts(bool single = false)
        {
        }

        /// <summary>Brings the main wheel back to the charts of the work list.</summary>
        protected virtual void ResetDesk()
        {
            Desk.Invalidate(true);
        }

        protected void ApplyCharts(ChartInfo ci1, ChartInfo ci2)
        {
            Desk.ApplyCharts(ci1, ci2);
        }

        private void dgvTable_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                DisplayCharts();
        }

        private void tsmiDisplayCharts_Click(object sender, EventArgs e)
        {
            if (bsSource.Current != null)
                DisplayCharts();
        }

        private void tsmiResetDesk_Click(object sender, EventArgs e)
        {
            ResetDesk();
        }

        private void tsmiDisplaySingleChart_Click(object sender, EventArgs e)
        {
            if (bsSource.Current != null)
                DisplayCharts(true);
        }
    }
}
