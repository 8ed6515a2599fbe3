using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static System.Windows.Forms.ComboBox;

namespace Garvevia.ui
{
    /// <summary>
    /// Форма для ввода/редактирования всех данных нового/редактируемого гороскопа/набора данных
    /// </summary>
    public partial class FrmChartInfo : Form // Edit Natal / Set Data dialog
    {
        #region Checkboxes CheckedChanged
        private void chkSaveDate_CheckedChanged(object sender, EventArgs e)
        {
            UseSavedDT = chkSaveDate.Checked;
            if (UseSavedDT) SaveDT();
        }

        private void chkSavePlace_CheckedChanged(object sender, EventArgs e)
        {
            UseSavedPlace = lePlace.SavePlaceChecked;
            if (UseSavedPlace) SavePlace();
        }
        #endregion

        /// <summary>
        /// перечитывает значения всех привязок данных контрола
        /// </summary>
        private void RefreshBindedData(Control cnt)
        {
            if (cnt.DataBindings.Count > 0)
            {
                for (int i = 0; i < cnt.DataBindings.Count; i++)
                    cnt.DataBindings[i].ReadValue();
            }
        }

        private void btnNow_Click(object sender, EventArgs e) // Кнопка "Сейчас"
        {
            if (_ci.DT.EraBC) _ci.DT.EraBC = false;
            _ci.DT.DT = DateTimeOffset.Now;

            if (_aParams != null)
            {
                // With period parameters set, the time is cut to midnight before the period is
                // recomputed.
                _ci.DT.DT = new DateTimeOffset(_ci.DT.DT.Date);
                Params_PeriodChanged(sender, e);
            }

            // Values were written straight into _ci, so the bound boxes must re-read them. In year
            // mode they are unbound and only nudYear is updated.
            if (pnlYear.Visible)
                nudYear.Value = _ci.DT.Date.Year;
            else
            {
                RefreshBindedData(dtbDate);
                RefreshBindedData(ttbTime);
            }

            lePlace.UpdateTZoffset();  // для локального времени - заново вычисляем поясное смещение
        }


        private void ResetPnlYearVisible()
        {
            // The year panel applies only to a Revolution of the Sun at 0 degrees.
            pnlYear.Visible = _ci.Type == ChartType.Revolution &&
                _ci.CalcMethod.Planet1 == Body.Sun && _ci.CalcMethod.Degrees == 0;
        }

        private void pnlYear_VisibleChanged(object sender, EventArgs e)
        {
            if (pnlYear.Visible)
            {
                // In year mode the date and time boxes are unbound so that nudYear alone drives
                // the date. Bindings are re-added only when the panel hides, because binding
                // "Value" twice would throw.
                dtbDate.DataBindings.Clear();
                ttbTime.DataBindings.Clear();
                nudYear.Value = _ci.DT.Date.Year;
            }
            else
            {
                dtbDate.DataBindings.Add("Value", _ci, "DT.Date");
                ttbTime.DataBindings.Add("Value", _ci, "DT.Time");
            }

            dtbDate.Enabled = !pnlYear.Visible;
            ttbTime.Enabled = !pnlYear.Visible && !dtbDateEnd.Visible;
        }


        private void dtbDegrees_Validated(object sender, EventArgs e)
        {
            ResetPnlYearVisible();
        }

        private void periodStep_Validating(object sender, CancelEventArgs e)
        {
            // The step must be shorter than twice the whole interval. With an interval of 3 units
            // of 30 days, the limit is 180 days: 25 steps of 7 days (175) pass, while 26 (182) are
            // rejected.
            double maxDeviationEnd = 2 * EDateTime.DateIntervalInDays((DateInterval)cmbInt.SelectedItem) * (double)nudInt.Value;

            if (EDateTime.DateIntervalInDays((DateInterval)cmbPerStep.SelectedItem) * (double)nudPerStep.Value < maxDeviationEnd)
                return;

            // Cancelling keeps focus in the control until the value fits, so Validated, which
            // clears the error, runs only after a valid entry.
            e.Cancel = true;
            errorProvider1.SetError((Control)sender, Str.GetResourceString("Invalid value"));
        }

        private void periodStep_Validated(object sender, EventArgs e)
        {
            errorProvider1.SetError((Control)sender, "");
        }

        private void lblSource1_DoubleClick(object sender, EventArgs e)
        {
            sourceWarning.SetError(lblSource1, ""); // подтверждение о недоверии источнику
        }

        private void cbeAspTemplate_ValueChanged(object sender, EventArgs e)
        {
            _aParams.Load(cbeAspTemplate.ObjName);
        }

        private void dtbDateEnd_Validated(object sender, EventArgs e)
        {
            DateTimeOffset dtEnd = _aParams.DtEnd.DT.AddDays(1);
            dtEnd.AddTicks(-1);
        }

        private void txbMemo_Enter(object sender, EventArgs e)
        {
            // While the memo has focus, Enter must insert a line break instead of confirming the
            // dialog.
            AcceptButton = null;
            if (!Properties.Settings.Default.AcceptFormsOnCtrlEnter) toolTip1.SetToolTip(btnOK, "");
        }

        private void txbMemo_Leave(object sender, EventArgs e)
        {
            if (!Properties.Settings.Default.AcceptFormsOnCtrlEnter)
            {
                // When Ctrl+Enter is the accept key, Enter never becomes the accept key again.
                AcceptButton = btnOK;
                toolTip1.SetToolTip(btnOK, Str.GetResourceString("Confirm") + "\n[Enter]");
            }
        }


        /// <summary>
        /// Переопределение обработки нажатий для формы нового гороскопа.
        /// </summary>
        private void FrmChartInfo_KeyDown(object sender, KeyEventArgs e) // для формы нового гороскопа
        {
            if (e.Control)
                switch (e.KeyCode)
                {
                    case Keys.Return:
                        if (Properties.Settings.Default.AcceptFormsOnCtrlEnter) // Ctrl-Enter may be used as accept in this form
                        {
                            // Setting DialogResult closes the modal dialog.
                            DialogResult = DialogResult.OK;
                            e.Handled = true;
                        }
                        break;
                    case Keys.D:
                        btnDSnotes_Click(sender, e);
                        e.Handled = true;
                        break;
                }
        }

        private void btnExpandMemo_Click(object sender, EventArgs e)
        {
            // Tag holds the collapsed height. On the first click Tag is null, so the comparison
            // sees equal heights and expands. Example: 60 grows to 240, and the next click
            // restores 60.
            if (pnlMemo.Height != (int)(pnlMemo.Tag ?? pnlMemo.Height))
            {
                pnlMemo.Height = (int)pnlMemo.Tag;
                btnExpandMemo.RightToLeft = RightToLeft.No;
            }
            else
            {
                // The original height is recorded only once, so repeated toggles never compound
                // the size.
                if (pnlMemo.Tag == null) pnlMemo.Tag = pnlMemo.Height;
                pnlMemo.Height *= 4;
                btnExpandMemo.RightToLeft = RightToLeft.Yes;
            }
        }

        private void btnDSnotes_Click(object sender, EventArgs e)
        {
            _ci.DSNotes = FrmNoteEdit.EditString(_ci.DSNotes, Str.GetFirstLine(toolTip1.GetToolTip(btnDSnotes)));
        }

        private void btnEditMemo_Click(object sender, EventArgs e)
        {
            _ci.Memo = FrmNoteEdit.EditString(_ci.Memo, lblMemo.Text);
        }

        private void chkLive_EnabledChanged(object sender, EventArgs e)
        {
            if (chkLive.Enabled == false)
            {
                btnNow.TextImageRelation = TextImageRelation.Overlay;
                btnNow.Text = cmbEra.Text;
                btnNow.TextAlign = ContentAlignment.MiddleCenter;
                btnNow.Image = Properties.Resources.Time_12x;
            }
        }

        private void txbMemo_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Misc.LaunchWeblink(e.LinkText);
        }

        protected override void Dispose(bool disposing)     // Clean up any resources being used.
        {
            if (disposing)      if (components != null) components.Dispose();            
            base.Dispose(disposing);
        }
    }
}
