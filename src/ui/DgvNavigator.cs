using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DataGridViewLib;

namespace Garvevia.ui
{
    /// <summary>
    /// Tool strip that adds, deletes, edits and moves up or down the rows of the linked grid.
    /// </summary>
    public class DgvNavigator : ToolStrip
    {
        private readonly ToolStripButton tsbAdd;
        private readonly ToolStripButton tsbDelete;
        private readonly ToolStripButton tsbEdit;
        private readonly ToolStripSeparator tssEdit;
        private readonly ToolStripButton tsbUp;
        private readonly ToolStripButton tsbDown;

        public DgvNavigator()
        {
            tsbAdd = new ToolStripButton("Add", Properties.Resources.Add_16xMD, (s, e) => AddRow()) { DisplayStyle = ToolStripItemDisplayStyle.Image, Name = "tsbAdd" };
            tsbDelete = new ToolStripButton("Delete", Properties.Resources.DeleteHS, (s, e) => DeleteRows()) { DisplayStyle = ToolStripItemDisplayStyle.Image, Name = "tsbDelete" };
            tsbEdit = new ToolStripButton("Edit", Properties.Resources.PencilAngled_16xMD_color, (s, e) => EditRow()) { DisplayStyle = ToolStripItemDisplayStyle.Image, Name = "tsbEdit" };
            tssEdit = new ToolStripSeparator();
            tsbUp = new ToolStripButton("Up", Properties.Resources.arrow_Up_16xLG, (s, e) => MoveRows(true)) { DisplayStyle = ToolStripItemDisplayStyle.Image, Name = "tsbUp" };
            tsbDown = new ToolStripButton("Down", Properties.Resources.arrow_Down_16xLG, (s, e) => MoveRows(false)) { DisplayStyle = ToolStripItemDisplayStyle.Image, Name = "tsbDown" };
            Items.AddRange(new ToolStripItem[] { tsbAdd, tsbDelete, tsbEdit, tssEdit, tsbUp, tsbDown });
            AllowMerge = true;
        }

        /// <summary> The strip itself, for ToolStripManager.Merge. </summary>
        [Browsable(false)]
        public ToolStrip ToolStripMy => this;

        public DataGridView DataGridViewLinked { get; set; }

        /// <summary> Shows the edit button. </summary>
        public bool EditBtnVisible
        {
            get { return tsbEdit.Available; }
            set { tsbEdit.Available = value; }
        }

        /// <summary> Shows the add, delete and edit section. </summary>
        public bool EditSectionVisible
        {
            get { return tsbAdd.Available; }
            set { tsbAdd.Available = tsbDelete.Available = tssEdit.Available = value; }
        }

        private void AddRow()
        {
            DataGridView dgv = DataGridViewLinked;
            if (dgv == null)
                return;
            if (dgv.DataSource is BindingSource bs)
                bs.AddNew();
            else if (dgv.DataSource is IBindingList bl)
                bl.AddNew();
            else
                dgv.Rows.Add();
            if (dgv.RowCount > 0)
                dgv.CurrentCell = dgv.Rows[dgv.RowCount - 1].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
        }

        private void DeleteRows()
        {
            DataGridView dgv = DataGridViewLinked;
            if (dgv == null)
                return;
            dgv.SelectRowsByCells();
            foreach (DataGridViewRow row in dgv.SelectedRows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList())
                dgv.RemoveRow(row);
        }

        /// <summary>
        /// Moves the selected rows up or down; the current cell and the selection stay on the moved items, as
        /// in .NET. Mono's grid keeps them by index (and appends a row for an item inserted into the list).
        /// </summary>
        private void MoveRows(bool up)
        {
            DataGridView dgv = DataGridViewLinked;
            if (dgv?.CurrentCell == null)
                return;
            var list = dgv.DataSource as IList;
            int col = dgv.CurrentCell.ColumnIndex;
            object current = dgv.CurrentRow.DataBoundItem;
            var rows = dgv.SelectedRows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).ToList();
            var cells = dgv.SelectedCells.Cast<DataGridViewCell>().Select(c => new { c.ColumnIndex, c.OwningRow.DataBoundItem }).ToList();
            if (up)
                dgv.RowsMoveUp();
            else
                dgv.RowsMoveDown();
            if (list == null)
                return;
            dgv.CurrentCell = dgv[col, list.IndexOf(current)];
            dgv.ClearSelection();
            foreach (var c in cells)
                dgv[c.ColumnIndex, list.IndexOf(c.DataBoundItem)].Selected = true;
            foreach (object item in rows)
                dgv.Rows[list.IndexOf(item)].Selected = true;
        }

        private void EditRow()
        {
            DataGridView dgv = DataGridViewLinked;
            if (dgv?.CurrentCell != null)
                dgv.BeginEdit(true);
        }
    }
}
