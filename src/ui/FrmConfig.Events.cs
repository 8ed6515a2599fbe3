/*
 * Event handlers for the configuration form, which edits a working configuration `_cfg`.
 * RenewConfigVisualElements turns `_cfg`'s exception dictionaries into row lists that the grids
 * edit. ApplyConfig first runs PostProcessDicts to fold those rows back into `_cfg`, then copies
 * `_cfg` into Config.My and refreshes the desk. Apply, Load and closing with OK all go through
 * that same path, in that order. Any other close cancels only the pending bsCfg edit.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Garvevia.Properties;

namespace Garvevia.ui {
    public partial class FrmConfig : Form {

        /// <summary>
        /// Rebinds bsCfg only when refreshBindings is true. It always rebuilds the title and the
        /// three grid row lists from `_cfg`. The grids edit those lists, not the dictionaries, so
        /// the dictionaries change only when PostProcessDicts reads the lists back.
        /// </summary>
        private void RenewConfigVisualElements(bool refreshBindings = true) {
            if (refreshBindings) {
                bsCfg.DataSource = _cfg;
            }

            Text = string.Format("{0} - {1}", _basicTitle, Config.AstroConfigName);

            asfAspects.UseAspects = _cfg.UseAspects;
            asfAspects.UseAspExact = _cfg.UseAspExact;
            asfAspects.UseAspMajor = _cfg.UseAspMajor;

            // Each SAExceptions entry becomes one row, with the key pair split into two chart-type
            // columns and the value as the name column.
            _SAexc =
                (from kvp in _cfg.SAExceptions
                select new ChartTypeSA(kvp.Key.CType1, kvp.Key.CType2, kvp.Value)).ToList();
            dgvSASelections.DataSource = new BindingSource(_SAexc, null);

            _ObjSetChartExc =
                (from kvp in _cfg.ObjSetExceptions
                 select new ChartTypeObjSet(kvp.Key, kvp.Value)).ToList();
            dgvObjSetSelections.DataSource = new BindingSource(_ObjSetChartExc, null);

            _LbiExc =
                (from kvp in _cfg.LbiSelectionTable
                 select new ChartTypeLbi(kvp.Key, kvp.Value)).ToList();
            dgvLbiSelections.DataSource = new BindingSource(_LbiExc, null);

            SetSizesHints();
            // Passing false tells the binding source that the item schema is unchanged, so bound
            // controls only re-read their values.
            this.bsCfg.ResetBindings(false);
        }

        private void FrmConfig_Load(object sender, EventArgs e)
        {
            Misc.RestoreFormSettings(this, true, false);
            btnZodiacEdit.Enabled = true;
        }

        private void dtgRulers_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {

        }

        private void dtgRulers_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {

        }


        // This handler used for EditList after user's click on cell 
        private void dtgSAexc_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            // Column 3 acts as the edit button. The value it edits is the combo box one column to
            // its left (index 2), which is the same column the DataError handler guards.
            if (e.ColumnIndex != 3) return;

            DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell) dgvSASelections[e.ColumnIndex - 1, e.RowIndex];
            var saName = (string) cell.Value;
            cell.Value = AspectSystem.EditDialog(saName, _SAList);
        }

        // this handler need to solve ComboBoxCell Data problem
        private void dtgSAexc_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            // not a pretty solution, but I don't know the better one
            if (e.ColumnIndex == 2) {
                // A value that raises a data error in column 2 is replaced by the first item in
                // the combo. This requires the combo's item list to be non-empty.
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell) dgvSASelections[e.ColumnIndex, e.RowIndex];
                cell.Value = cell.Items[0];
            }
        }

        /// <summary>
        /// Rebuilds all three dictionaries from the grid row lists. Rows with no chart type are
        /// skipped. A pair already stored in either order keeps its first value: rows (A,B,"x")
        /// then (B,A,"y") store only (A,B)→"x". For object sets, the first row for a given chart
        /// type wins.
        /// </summary>
        private void PostProcessDicts() {
            _cfg.SAExceptions.Clear();
            foreach (ChartTypeSA sa in _SAexc) {
                if (sa.CType1 == ChartType.None && sa.CType2 == ChartType.None) continue;

                ChartTypePair keyPair = new ChartTypePair {CType1 = sa.CType1, CType2 = sa.CType2};
                ChartTypePair reversePair = new ChartTypePair {CType1 = sa.CType2, CType2 = sa.CType1};
                if (!_cfg.SAExceptions.ContainsKey(keyPair) && !_cfg.SAExceptions.ContainsKey(reversePair))
                    _cfg.SAExceptions[keyPair] = sa.SAname;
            }

            _cfg.ObjSetExceptions.Clear();
            foreach (ChartTypeObjSet oset in _ObjSetChartExc) {
                if (oset.CType == ChartType.None) continue;

                if (!_cfg.ObjSetExceptions.ContainsKey(oset.CType))
                    _cfg.ObjSetExceptions[oset.CType] = oset.ObjSetName;
            }

            _cfg.LbiSelectionTable.Clear();
            foreach (ChartTypeLbi lbi in _LbiExc) {
                if (lbi.CType1.CType == ChartType.None && lbi.CType2.CType == ChartType.None) continue;

                // LBI keys are strings built from both chart types, so the reversed key is built
                // too and checked the same way as the SA pairs.
                var key = ChartTypeExt.KeyStr(lbi.CType1, lbi.CType2, false, false);
                var key2 = ChartTypeExt.KeyStr(lbi.CType2, lbi.CType1, false, false);
                if (!_cfg.LbiSelectionTable.ContainsKey(key) && !_cfg.LbiSelectionTable.ContainsKey(key2))
                    _cfg.LbiSelectionTable[key] = lbi.LbiName;
            }

            // explicitly fix changes occured in association view
            bsPlanetSpeedDef.EndEdit();
            // The speed list comes from `_planetSpeed` and is applied only after its binding
            // source has committed.
            _cfg.ApplySpeedDefList(_planetSpeed);
        }

        /// <summary>
        /// The order matters: bound edits are committed, grid rows are folded into `_cfg`, and
        /// Config.My is replaced through Misc.CloneViaXML. Only then are its rulers loaded, the
        /// astro config applied, and the desk reset and redrawn.
        /// </summary>
        private void ApplyConfig()
        {
            bsCfg.EndEdit();
            PostProcessDicts();
            Misc.CloneViaXML(_cfg, out Config.My);

            Config.My.LoadRulers();
            Config.ApplyAstroConfig(false);
            Desk.Reset();
            Desk.Invalidate(false, false, true);
        }

        private void FrmConfig_FormClosed (object sender, FormClosedEventArgs e)
        {
            // Form settings are saved whatever the dialog result.
            Misc.SaveFormSettings(this);

            switch (DialogResult)
            {
                case DialogResult.OK:
                    // user action to close form is the only thing, that should apply config
                    ApplyConfig();
                    break;
                default:
                    // отменяем сделанные изменения
                    bsCfg.CancelEdit();
                    break;
            }
        }

        private void dtgObjSetExc_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            // Follows the same pattern as the SA grid: column 2 is the button and column 1 holds
            // the combo it edits.
            if (e.ColumnIndex != 2) return;

            DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell) dgvObjSetSelections[e.ColumnIndex - 1, e.RowIndex];

            var objSetName = (string) cell.Value;
            cell.Value = ObjSetChart.EditDialog(objSetName, _ObjSetChartList);
        }

        private void dtgObjSetExc_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            // not a pretty solution, but I don't know the better one
            if (e.ColumnIndex == 1) {
                // Column 1 gets the same first-item fallback as column 2 of the SA grid.
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell) dgvObjSetSelections[e.ColumnIndex, e.RowIndex];
                cell.Value = cell.Items[0];
            }
        }

        private void btnLoad_Click(object sender, EventArgs e) {
            var fileOpenDialog = new FrmFileOpen
            {
                FileImage = Resources.Property_16x,
                Text = _basicTitle,
                FileExt = AstroConfig.FILE_EXT,
                InitialDirectory = Misc.GetUserFolder(),
                CurrentName = Config.AstroConfigName
            };

            if (fileOpenDialog.ShowDialog() != DialogResult.OK) return;

            // If loading fails nothing changes. On success the loaded config is shown and applied
            // at once, without waiting for OK.
            if (!AstroConfig.LoadFromFile(fileOpenDialog.FileName, out AstroConfig cfg)) return;
            _cfg = cfg;
            RenewConfigVisualElements();
            ApplyConfig();

            // The name typed in the dialog is compared with the current name. Only when they
            // differ is Config.AstroConfigName replaced by the chosen file name, and the form
            // rebuilt again so the title shows it.
            if (Config.AstroConfigName == fileOpenDialog.CurrentName) return;

            Config.AstroConfigName = fileOpenDialog.CurrentFileName;
            RenewConfigVisualElements();
        }

        private void cmbZodiac_DropDownClosed (object sender, EventArgs e)
        {
  
        }

       

        private void btnZodiacEdit_Click(object sender, EventArgs e)
        {
            // On OK the combo is rebound; clearing DataSource first makes it re-read `_zc` instead
            // of keeping the same list object. The dialog's CurrentIndex is then selected and its
            // ID stored in `_cfg.ZodID`.
            var zodEditForm = new FrmAyanEdit(_zc, cmbZodiac.SelectedIndex);
            if (zodEditForm.ShowDialog() == DialogResult.OK)  {
                cmbZodiac.DataSource = null;
                cmbZodiac.DataSource = _zc;
		        cmbZodiac.DisplayMember = "Name";
		        cmbZodiac.ValueMember = "ID";

                cmbZodiac.SelectedIndex = zodEditForm.CurrentIndex;
                _cfg.ZodID = (string) cmbZodiac.SelectedValue;
                cmbZodiac.Text = _cfg.ZodID;
            }
        }

        private void cbOrientation_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Applies the configuration without closing the form, so later edits continue on
            // `_cfg`.
            ApplyConfig();
        }

 
        private void dgvLbiSelections_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void cbHarmonic_DropDownClosed(object sender, EventArgs e)
        {
            // Combo indexes 0 to 12 stand for harmonics 1 to 13, so index 4 sets the up-down to 5.
            // Higher indexes leave the up-down value alone.
            if (cbHarmonic.SelectedIndex < 13) {
                udHarmonic.Value = cbHarmonic.SelectedIndex + 1;
            }
        }

        /// <summary>
        /// This is the reverse mapping. Whole values 1 to 13 select index value−1 (7 → 6). Whole
        /// values above 13 and any fractional value (2.5) select index 13. Zero or less selects
        /// index 0.
        /// </summary>
        private void udHarmonic_ValueChanged(object sender, EventArgs e)
        {
            decimal val = udHarmonic.Value;
            var zeroIdx = 0;

            if (val % 1 == 0) { // int

                if (val <= 13)
                {
                    if (val > 0)
                    {
                        // using ZeroIdx
                        zeroIdx = (int) val - 1;
                    }
                }
                else
                {
                    zeroIdx = 13;
                }
            }
            else  // double
            {
				zeroIdx = 13;
            }

            // The index is set only when it differs, so the combo is not reassigned on every
            // up-down change.
            if (cbHarmonic.SelectedIndex != zeroIdx)
            {
                cbHarmonic.SelectedIndex = zeroIdx;
            }
        }


        private void trbValue_MouseMove(object sender, MouseEventArgs e)
        {
            // Shows the track bar's current value as its tooltip. The tooltip is replaced only
            // when the text has changed.
            TrackBar trb = sender as TrackBar;

            if (trb != null) {
                string curToolTip = trb.Value.ToString();
                if (toolTip1.GetToolTip(trb) != curToolTip) {
                    toolTip1.SetToolTip(trb, curToolTip);
                }
            }
        }

        /// <summary>
        /// Makes every bound control in tlpSizes read its value from the data source again. This is
        /// needed after `_cfg` is changed directly rather than through the controls.
        /// </summary>
        private void RefreshSizes()
        {
            foreach (Control control in tlpSizes.Controls) {
                foreach (Binding binding in control.DataBindings) {
                    binding.ReadValue();
                }
            }
        }

        private void btnResetSizes_Click(object sender, EventArgs e)
        {
            // tsbVisual is switched off while sizes are reset and re-read, then restored to its
            // earlier state. sizes_ValueChanged then runs once with a null sender.
            bool visBtn = tsbVisual.Checked;

            tsbVisual.Checked = false;
            _cfg.WheelResetSizes();
            RefreshSizes();
            SetSizesHints();
            tsbVisual.Checked = visBtn;
            sizes_ValueChanged(null, e);
        }
    } // end of class 
}
