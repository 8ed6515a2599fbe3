using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Garvevia.ui
{
    /// <summary>
    /// Editor of an aspect system: its aspects, one row each, with the orbs of every orb group.
    /// A row is edited in FrmEditAspect; the orb cells are edited in place ("applying/separating").
    /// </summary>
    public partial class FrmSAEdit : Form
    {
        private AspectSystem _sa;
        private IList<string> _fileList;
        private bool _loading;

        public FrmSAEdit(string name, IList<string> fileList)
        {
            InitializeComponent();
            _fileList = fileList;
            foreach (string item in fileList)
                cmbSAname.Items.Add(item);
            // Setting Text can raise SelectedIndexChanged; the flag keeps that from loading the
            // system a second time, since LoadSA follows anyway.
            _loading = true;
            cmbSAname.Text = name;
            _loading = false;
            LoadSA(name);
        }

        private void LoadSA(string name)
        {
            AspectSystem.Load(name, out _sa);
            FillGrid();
        }

        private IEnumerable<OrbGroup> Groups
        {
            // The orb columns follow this order, and CellValueChanged maps a column back to its
            // group by the same order.
            get { return _sa.OGroup.Where(og => og.ID > 0 && og.ID < Aspect.NUM_ORBS); }
        }

        private void FillGrid()
        {
            // Only the columns of the previous system's groups are dropped; the six fixed ones
            // stay.
            while (dgvAspects.Columns.Count > FIXED_COLUMNS)
                dgvAspects.Columns.RemoveAt(FIXED_COLUMNS);
            foreach (OrbGroup og in Groups)
                dgvAspects.Columns.Add("orb" + og.ID, og.Description);
            dgvAspects.Rows.Clear();
            foreach (Aspect a in _sa.Aspects)
                dgvAspects.Rows.Add(RowValues(a));
        }

        private object[] RowValues(Aspect a)
        {
            var values = new List<object> { a.Enabled, a.Symbol, a.Name, a.ValueStr,
                EnumItem<AspKind>.GetEnumDescription(a.Kind), a.OrbExact };
            foreach (OrbGroup og in Groups)
                values.Add(a.Orb[og.ID].Orb);
            return values.ToArray();
        }

        private void EditRow(int index)
        {
            // The dialog edits a copy, so Cancel leaves the stored aspect untouched.
            var copy = new Aspect(_sa.Aspects[index]);
            if (new FrmEditAspect(copy, copy.ToString()).ShowDialog() != DialogResult.OK)
                return;
            _sa.Aspects[index] = copy;
            _sa.UpdateKinds();
            dgvAspects.Rows[index].SetValues(RowValues(copy));
        }

        private void dgvAspects_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the check box, and the orb columns are edited in place, so neither opens
            // the dialog.
            if (e.RowIndex >= 0 && e.ColumnIndex > 0 && e.ColumnIndex < FIXED_COLUMNS)
                EditRow(e.RowIndex);
        }

        private void dgvAspects_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || _sa == null || e.RowIndex >= _sa.Aspects.Count)
                return;
            Aspect a = _sa.Aspects[e.RowIndex];
            object value = dgvAspects.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (e.ColumnIndex == 0)
            {
                a.Enabled = (bool)value;
                _sa.UpdateKinds();
            }
            else if (e.ColumnIndex >= FIXED_COLUMNS)
            {
                int id = Groups.ElementAt(e.ColumnIndex - FIXED_COLUMNS).ID;
                // An emptied cell is stored as "" rather than null.
                a.Orb[id].Orb = value as string ?? "";
            }
        }

        private void dgvAspects_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // The check box takes effect at once, not when the cell is left.
            if (dgvAspects.CurrentCell is DataGridViewCheckBoxCell)
                dgvAspects.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (dgvAspects.CurrentRow != null)
                EditRow(dgvAspects.CurrentRow.Index);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            var a = new Aspect();
            if (new FrmEditAspect(a, btnAdd.Text).ShowDialog() != DialogResult.OK)
                return;
            _sa.Aspects.Add(a);
            _sa.UpdateKinds();
            dgvAspects.Rows.Add(RowValues(a));
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvAspects.CurrentRow == null)
                return;
            int index = dgvAspects.CurrentRow.Index;
            // Grid rows and _sa.Aspects match by index; every add, edit and delete changes both.
            _sa.Aspects.RemoveAt(index);
            _sa.UpdateKinds();
            dgvAspects.Rows.RemoveAt(index);
        }

        private void cmbSAname_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_loading && cmbSAname.SelectedItem != null)
                LoadSA((string)cmbSAname.SelectedItem);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The cell still being edited is committed first, so its value reaches the aspect
            // before saving.
            dgvAspects.EndEdit();
            // A name typed in the box saves the system under that name.
            _sa.Name = cmbSAname.Text;
            // The name joins the list only when the save succeeds and it is not there yet.
            if (_sa.Save() && !_fileList.Contains(_sa.Name))
                _fileList.Add(_sa.Name);
            DialogResult = DialogResult.OK;
        }
    }
}
