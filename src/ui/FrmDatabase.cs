using System;
using System.Linq;
using System.Windows.Forms;

namespace Garvevia.ui
{
    /// <summary>
    /// Lists the charts of the chart databases (ChartsDB/*.ctb) and copies the chosen ones into
    /// the work list; filters and sorts the rows, renames and deletes the database.
    /// </summary>
    public partial class FrmDatabase : Form
    {
        private ChartInfoList _workList;
        private Action _added;
        private Action<int, int> _select;
        private ChartsTable _table;
        private Control[] _filters;

        /// <summary>
        /// select(column, row): the chart list's check column 0 (chart 1) or 1 (chart 2) set on the
        /// work list's row, as a click in it does.
        /// </summary>
        public FrmDatabase(ChartInfoList workList, Action added, Action<int, int> select)
        {
            InitializeComponent();
            _workList = workList;
            _added = added;
            _select = select;
            dgvCharts.AutoGenerateColumns = false;
            // In the order of ChartsTable's filter slots.
            _filters = new Control[] { txtNameStarts, txtNameContains, txtMemoContains, cmbRodden };
            RavSoft.CueProvider.SetCue(txtNameStarts, Properties.Resources.Name_starts_with);
            RavSoft.CueProvider.SetCue(txtNameContains, Properties.Resources.Name_contains);
            RavSoft.CueProvider.SetCue(txtMemoContains, Properties.Resources.Memo_contains);
            cmbRodden.Items.AddRange(new[] { "" }.Concat(DataSourceGroup.RoddenRating.Values.Distinct()).ToArray());
            foreach (string name in ChartsTable.GetFileList())
                cmbDatabase.Items.Add(name);
            if (cmbDatabase.Items.Count > 0)
                cmbDatabase.SelectedIndex = 0;
        }

        private void cmbDatabase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no database left the grid is emptied.
            if (cmbDatabase.SelectedItem == null)
            {
                _table = null;
                bsCharts.DataSource = null;
                btnCleanFilters.Enabled = false;
                return;
            }
            ChartsTable.Load(out _table, (string)cmbDatabase.SelectedItem);
            ShowFilters();
            ShowCharts();
        }

        /// <summary> The boxes show the table's filters (none for a table just loaded or cleaned). </summary>
        private void ShowFilters()
        {
            for (int i = 0; i < ChartsTable.FILTERS_COUNT; i++)
                _filters[i].Text = _table.GetFilter(i);
        }

        /// <summary> The grid shows the table's view, sortable by a click on a column header. </summary>
        private void ShowCharts()
        {
            // A filtered view is already a sortable copy; SetSortableView on it would drop it.
            if (!_table.IsFiltered)
                _table.SetSortableView();
            // Mono's grid keeps the current row's index into the new list, which may have fewer rows.
            bsCharts.Position = 0;
            bsCharts.DataSource = _table.ChartsView;
            btnCleanFilters.Enabled = _table.HasFilter;
        }

        private void filter_TextChanged(object sender, EventArgs e)
        {
            int i = Array.IndexOf(_filters, sender);
            if (_table == null || _filters[i].Text == _table.GetFilter(i))
                return;
            _table.SetFilter(_filters[i].Text, i);
            ShowCharts();
        }

        private void btnCleanFilters_Click(object sender, EventArgs e)
        {
            _table.CleanFilters();
            ShowFilters();
            ShowCharts();
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            if (_table == null)
                return;
            using (var frm = new FrmInputStr(Str.GetResourceString("Database"), Str.RES_enterName, _table.Name))
            {
                string name = frm.ShowDialog() == DialogResult.OK ? frm.StringValue.Trim() : "";
                if (name == "")
                    return;
                // As the chart list's Add to database > New does, an existing database is not overwritten.
                if (_table.FileExists(name))
                {
                    MessageBox.Show(Str.GetResourceString("nameAlreadyExists"));
                    return;
                }
                _table.Rename(name);
                cmbDatabase.Items[cmbDatabase.SelectedIndex] = name;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (_table == null || MessageBox.Show(
                String.Format(Str.RES_fileDeleteConfirmFmt, Str.GetResourceString("Database"), _table.Name),
                Str.RES_dlgDelete, MessageBoxButtons.OKCancel) != DialogResult.OK)
                return;
            _table.Delete();
            int index = cmbDatabase.SelectedIndex;
            cmbDatabase.Items.RemoveAt(index);
            cmbDatabase.SelectedIndex = Math.Min(index, cmbDatabase.Items.Count - 1);
            if (cmbDatabase.SelectedIndex < 0)
                cmbDatabase_SelectedIndexChanged(cmbDatabase, EventArgs.Empty);
        }

        /// <summary> Copies the selected charts into the work list; false when there were none. </summary>
        private bool AddSelected()
        {
            if (_table == null)
                return false;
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
            return any;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (AddSelected())
                _added();
        }

        private void dgvCharts_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            // Settings' "Double click on a database record": 0 adds the chart, 1 and 2 add it and
            // select it as chart 1 or 2, 3 opens the record's data (saved to the database on OK).
            int action = Properties.Settings.Default.DBRecDblClick;
            if (action == 3)
            {
                if (((ChartInfo)dgvCharts.Rows[e.RowIndex].DataBoundItem).EditData(_table.ChartList))
                    _table.Save();
            }
            else if (AddSelected() && action > 0)
                _select(action - 1, _workList.Count - 1);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
