/*
 * Fills a grid from the custom body table, one row per body in table order, checking the first
 * cell when the configuration's enabled set holds that body's ID. Add and edit pass a body to
 * FrmCustomBodyDef and change the table and grid only when that dialog returns OK. Grid row index
 * and table index stay equal, which delete and OK depend on. OK copies the checkboxes into the
 * enabled set, then saves the table.
 */
using System;
using System.Windows.Forms;

namespace Garvevia.ui
{
    /// <summary>
    /// The bodies of the custom body table: which of them the configuration uses, and adding,
    /// editing and deleting them through FrmCustomBodyDef.
    /// </summary>
    public partial class FrmCustomBodyList : Form
    {
        /// <summary>
        /// Configuration whose EnabledBodies set is read when rows are built and written on OK.
        /// </summary>
        private AstroConfig _cfg;
        private CustomBodyTable _table = new CustomBodyTable();

        public FrmCustomBodyList(AstroConfig cfg)
        {
            InitializeComponent();
            _cfg = cfg;
            colGlyph.DefaultCellStyle.Font = AstroFontMap.Font;
            _table.Load();
            foreach (CustomBody cb in _table)
                AddRow(cb);
        }

        private void AddRow(CustomBody cb)
        {
            dgvBodies.Rows.Add(_cfg.EnabledBodies.Contains(cb.ID), cb.Glyph, cb.ID, cb.Name, cb.Kind.ToString(), cb.Formula);
            // The columns fit the cells (Mono's grid fits them only when the size mode is set, before any row).
            dgvBodies.AutoResizeColumns();
        }

        private void SetRow(int index, CustomBody cb)
        {
            // Cell 0 keeps its current value, so an edit does not undo the user's Use choice.
            dgvBodies.Rows[index].SetValues(dgvBodies.Rows[index].Cells[0].Value, cb.Glyph, cb.ID, cb.Name, cb.Kind.ToString(), cb.Formula);
            dgvBodies.AutoResizeColumns();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            var cb = new CustomBody("", CustomBodyKind.Fictive);
            if (new FrmCustomBodyDef(cb, _table).ShowDialog() != DialogResult.OK)
                return;
            _table.Add(cb);
            AddRow(cb);
        }

        private void EditRow(int index)
        {
            // The dialog works on a new body built from the entry, so Cancel leaves the table
            // untouched.
            var cb = new CustomBody(_table[index]);
            if (new FrmCustomBodyDef(cb, _table).ShowDialog() != DialogResult.OK)
                return;
            _table[index] = cb;
            SetRow(index, cb);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (dgvBodies.CurrentRow != null)
                EditRow(dgvBodies.CurrentRow.Index);
        }

        private void dgvBodies_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Index -1 is the header row; column 0 is the Use checkbox, so clicking it does not
            // open the editor.
            if (e.RowIndex >= 0 && e.ColumnIndex > 0)
                EditRow(e.RowIndex);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvBodies.CurrentRow == null)
                return;
            int index = dgvBodies.CurrentRow.Index;
            // Table and grid lose the same index together, keeping both lists aligned.
            _table.RemoveAt(index);
            dgvBodies.Rows.RemoveAt(index);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits a checkbox that is still being edited, so its Value is current when read
            // below.
            dgvBodies.EndEdit();
            for (int i = 0; i < _table.Count; i++)
            {
                if ((bool)dgvBodies.Rows[i].Cells[0].Value)
                    _cfg.EnabledBodies.Add(_table[i].ID);
                else
                    _cfg.EnabledBodies.Remove(_table[i].ID);
            }
            _table.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
