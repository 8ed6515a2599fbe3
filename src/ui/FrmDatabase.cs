using System;
using System.Windows.Forms;

namespace Garvevia.ui
{
    /// <summary>
    /// Lists the charts of the chart databases (ChartsDB/*.ctb) and copies the chosen ones into
    /// the work list.
    /// </summary>
    public partial class FrmDatabase : Form
    {
        private ChartInfoList _workList;
        private Action _added;
        private ChartsTable _table;

        public FrmDatabase(ChartInfoList workList, Action added)
        {
            InitializeComponent();
            _workList = workList;
            _added = added;
            dgvCharts.AutoGenerateColumns = false;
            foreach (string name in ChartsTable.GetFileList())
                cmbDatabase.Items.Add(name);
            if (cmbDatabase.Items.Count > 0)
                cmbDatabase.SelectedIndex = 0;
        }

        private void cmbDatabase_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChartsTable.Load(out _table, (string)cmbDatabase.SelectedItem);
            bsCharts.DataSource = _table.ChartsView;
        }

        private void AddSelected()
        {
            if (_table == null)
                return;
            bool any = false;
            foreach (DataGridViewRow row in dgvCharts.SelectedRows)
            {
                var ci = new ChartInfo((ChartInfo)row.DataBoundItem);
                // The work list finds charts by InstanceID, so a chart already there comes in as a
                // new one.
                if (_workList.Contains(ci))
                    ci.InstanceID = Guid.NewGuid();
                _workList.Add(ci);
                any = true;
            }
            if (any)
                _added();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddSelected();
        }

        private void dgvCharts_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                AddSelected();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
