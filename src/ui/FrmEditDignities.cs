/*
 * Shows one grid row per Dignity except None with the set's score. On OK it writes each integer
 * cell back into the score set, sets its description and name from the boxes, saves it and closes
 * with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Garvevia.ui
{
    /// <summary>
    /// Edits the description and the dignity scores of a score set and saves it under the name
    /// in the box.
    /// </summary>
    public partial class FrmEditDignities : Form
    {
        private ScoreSet _score;

        public FrmEditDignities(ScoreSet score, IList<string> fileList)
        {
            InitializeComponent();
            _score = score;
            if (fileList != null)
                foreach (string name in fileList)
                    cmbName.Items.Add(name);
            cmbName.Text = score.Name;
            txtDescription.Text = score.Description;
            foreach (Dignity dig in Enum.GetValues(typeof(Dignity)).Cast<Dignity>().Where(d => d != Dignity.None))
            {
                int i = dgvScores.Rows.Add(EnumItem<Dignity>.GetEnumDescription(dig), score[dig]);
                // The row's Tag keeps its Dignity, which btnOK_Click uses as the key when writing
                // the score back.
                dgvScores.Rows[i].Tag = dig;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited; otherwise its typed value would not be read.
            dgvScores.EndEdit();
            foreach (DataGridViewRow row in dgvScores.Rows)
            {
                int value;
                // An empty or non-integer cell, e.g. "abc", keeps that dignity's old score.
                if (int.TryParse(Convert.ToString(row.Cells[1].Value), out value))
                    _score.Scores[(Dignity)row.Tag] = value;
            }
            _score.Description = txtDescription.Text;
            _score.Name = cmbName.Text;
            _score.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
