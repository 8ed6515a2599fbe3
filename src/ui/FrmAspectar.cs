/*
 * Lists the events an aspectar found in a sortable grid and shows the chosen event on the main
 * wheel. LoadData binds the event list and sets DoubleChart before the base form builds its menus.
 * DisplayCharts builds a moving chart dated to the event's moment, then shows it alone or as the
 * second chart beside the fixed chart.
 */
using System;
using System.Windows.Forms;
using Garvevia.Components.Misc;

namespace Garvevia.ui
{
    /// <summary>
    /// The events found by an aspectar; a row shows the moving chart at the event's moment, with
    /// the fixed chart, on the main wheel.
    /// </summary>
    public partial class FrmAspectar : FrmAspectarBase
    {
        private Aspectar _aspectar;

        public FrmAspectar()
        {
            InitializeComponent();
            // The base form hooks double-click and menu actions to dgvTable and bsSource, so both
            // must point at this form's grid first.
            dgvTable = dgvList;
            bsSource = bsList;
            dgvList.AutoGenerateColumns = false;
            GridAutoSizeMode = DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            ShortDateColumns.Add("Date");
            LongTimeColumns.Add("Time");
        }

        public FrmAspectar(Aspectar aspectar) : this()
        {
            _aspectar = aspectar;
            Text = aspectar.Text;
            PrintSubtitle = string.Format("{0} - {1}", aspectar.StartDt.DT, aspectar.EndDt.DT);
        }

        protected override void LoadData()
        {
            ReplaceCoorDescriptions();
            bsList.DataSource = new SortableBindingList<AstroEvent>(_aspectar.EventList);
            // This must come before base.LoadData, which reads DoubleChart to show or hide the
            // single-chart menu item.
            DoubleChart = _aspectar.AParams.FixedCI != null;
            base.LoadData();
        }

        protected override void DisplayCharts(bool single = false)
        {
            AstroEvent ev = (AstroEvent)bsList.Current;
            var moving = new ChartInfo(_aspectar.TransitCI);
            moving.DT = new EDateTime(ev.Dt);
            // A "single" request or a missing fixed chart both show only the moving chart.
            if (single || _aspectar.AParams.FixedCI == null)
                ApplyCharts(moving, null);
            else
                ApplyCharts(_aspectar.AParams.FixedCI, moving);
        }

        private void dgvList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells have RowIndex -1 and are skipped; only the AspectSymbol column is
            // colored.
            if (e.RowIndex < 0 || dgvList.Columns[e.ColumnIndex] != AspectSymbol)
                return;
            var ev = dgvList.Rows[e.RowIndex].DataBoundItem as AstroEvent;
            if (ev?.AI != null)
                e.CellStyle.ForeColor = ev.AI.Color;
        }
    }
}
