using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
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

        private void chkSaveSource_CheckedChanged(object sender, EventArgs e)
        {
            UseSavedSource = chkSaveSource.Checked;
            if (UseSavedSource) SaveSource();
        }
        #endregion

        #region Saved values
        // Copies, so later edits of this chart leave the saved values as they are.
        private void SaveDT()
        {
            _dt = new EDateTime(_ci.DT);
        }

        private void SavePlace()
        {
            _place = new Location(_ci.Place);
        }

        /// <summary>
        /// Keeps the source charts of the chart (one, or two for mid charts and composites) for the
        /// next charts built in the dialog.
        /// </summary>
        private void SaveSource()
        {
            ChartInfo[] refs = _ci.CalcMethod?.Reference;
            for (int i = 0; i < _source.Length; i++)
                _source[i] = refs != null && refs.Length > i && refs[i] != null ? new ChartInfo(refs[i]) : null;
        }
        #endregion

        private void FrmChartInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                return;
            // OK and Ctrl-Enter close without leaving the box being edited (the button panel causes
            // no validation, so that Cancel closes past a refused box): every box shown is checked
            // and written to the chart here, and the dialog stays while one is refused. The boxes
            // of the panels this chart type hides are not its own (year, end date, period step).
            if (!ValidateChildren(ValidationConstraints.Visible | ValidationConstraints.Enabled))
            {
                e.Cancel = true;
                return;
            }
            if (UseSavedSource) SaveSource();
            if (UseSavedDT) SaveDT();
            if (UseSavedPlace) SavePlace();

            if ((_flags & CIFlags.ShowGestationalAge) == CIFlags.ShowGestationalAge)
                _inPeriod.gAge = (GestationalAge)cmbDuration.SelectedIndex;
            // The other Trutina Hermetis settings are bound to the settings themselves.
            if ((_flags & CIFlags.ShowThAdvanced) == CIFlags.ShowThAdvanced)
            {
                Properties.Settings.Default.THNatalAxis = (NatalAxis)cmbNatalAxis.SelectedValue;
                Properties.Settings.Default.THPreNatalAxis = (PreNatalAxis)cmbPrenatalAxis.SelectedValue;
            }
        }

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

        /// <summary>
        /// The date, the time, or the era changed: the zone offset is the one at the new moment,
        /// and an aspectar period ends as far from the new start.
        /// </summary>
        private void cmbEra_Validated(object sender, EventArgs e)
        {
            lePlace.UpdateTZoffset();
            // Only a new start moves the end: validating the boxes again on OK keeps the end typed.
            if (_aParams != null && _ci.DT.Date != _periodStart)
                Params_PeriodChanged(sender, e);
        }

        private void cmbCalendar_Validated(object sender, EventArgs e)
        {
            // The date in the box is read in the calendar now chosen.
            if (dtbDate.DataBindings.Count > 0)
                dtbDate.DataBindings[0].WriteValue();
            cmbEra_Validated(sender, e);
        }

        /// <summary>
        /// The return of the year is searched from the first day of the year; no year before the
        /// one of the source chart.
        /// </summary>
        private void nudYear_Validating(object sender, CancelEventArgs e)
        {
            int year = (int)nudYear.Value;
            if (_ci.HasReference && year < _ci.CalcMethod.Reference[0].DT.Date.Year)
            {
                e.Cancel = true;
                errorProvider1.SetError(nudYear, Str.GetResourceString("Invalid value"));
                return;
            }
            errorProvider1.SetError(nudYear, "");
            _ci.DT.Date = new DateTime(year, 1, 1);
            _ci.DT.Time = new DateTime();
            lePlace.UpdateTZoffset();
        }

        /// <summary>
        /// The degree box edits a zodiac position for a single body, a signed value for
        /// colatitude, and an arc between two bodies.
        /// </summary>
        private void cmbPlanet2_SelectedValueChanged(object sender, EventArgs e)
        {
            // The lists are filled in the constructor, before the chart is known.
            if (_ci?.CalcMethod == null)
                return;
            bool colatitude = (_ci.CalcMethod.Flags & CalcParamsFlags.Colatitude) == CalcParamsFlags.Colatitude;
            if (cmbPlanet1.SelectedValue is Body p1 && p1 != Body.None && Equals(cmbPlanet2.SelectedValue, Body.None) && !colatitude)
                dtbDegrees.EditMode = DegreeEditMode.ZodiacSign;
            else if (colatitude)
                dtbDegrees.EditMode = DegreeEditMode.Signed;
            else
                dtbDegrees.EditMode = DegreeEditMode.Normal;
            SetDegreesWidth();
        }

        /// <summary>
        /// Both body boxes: an arc or a phase is taken between two different bodies.
        /// </summary>
        private void cmbPlanet2_Validating(object sender, CancelEventArgs e)
        {
            if (Equals(cmbPlanet2.SelectedValue, Body.None) || !Equals(cmbPlanet1.SelectedValue, cmbPlanet2.SelectedValue))
                return;
            e.Cancel = true;
            errorProvider1.SetError((Control)sender, Str.GetResourceString("Invalid value"));
        }

        private void cmbPlanet2_Validated(object sender, EventArgs e)
        {
            errorProvider1.SetError(cmbPlanet1, "");
            errorProvider1.SetError(cmbPlanet2, "");
            // A return of the Sun to its own degree is asked by year.
            ResetPnlYearVisible();
        }

        #region Source charts
        // Rodden ratings of data whose birth time is not to be relied on.
        private static readonly string[] UnreliableRatings = { "C", "DD", "X", "XX" };

        /// <summary>
        /// Lists the charts of the work list as source i, without the chart itself and the charts
        /// built from it, and selects the chart's own source; a source no longer in the list is
        /// shown first.
        /// </summary>
        private void FillSourceList(ComboBox cmb, int i, EventHandler changed)
        {
            ChartInfo src = _ci.CalcMethod.Reference[i];
            List<ChartInfo> l = _chartList.Where(ci => ci.InstanceID != _ci.InstanceID && !ci.IsInheritedFrom(_ci)).ToList();
            int idx = l.FindIndex(ci => ci.InstanceID == src.InstanceID);
            if (idx < 0)
            {
                l.Insert(0, src);
                idx = 0;
            }
            // Filling moves the selection: the handler is off until the source itself is selected.
            cmb.SelectedIndexChanged -= changed;
            cmb.DataSource = l;
            cmb.DisplayMember = "DataString";
            cmb.SelectedIndex = idx;
            cmb.SelectedIndexChanged += changed;
        }

        private void cmbSource1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SourceChanged(cmbSource1, 0);
        }

        private void cmbSource2_SelectedIndexChanged(object sender, EventArgs e)
        {
            SourceChanged(cmbSource2, 1);
        }

        /// <summary>
        /// Takes the chart chosen as source i, and marks sources whose data are not reliable (a
        /// double click on the label confirms them).
        /// </summary>
        private void SourceChanged(ComboBox cmb, int i)
        {
            ChartInfo src = cmb.SelectedItem as ChartInfo;
            // An empty list: the chart has no such source.
            if (src == null)
                return;
            if (src.InstanceID != _ci.CalcMethod.Reference[i].InstanceID)
            {
                _ci.SetReference(src, i);
                SetPlaceFromSources();
                lePlace.DT = _ci.DT;
                lePlace.ChartDT = _ci.ChartDT;
            }
            bool unreliable = _ci.CalcMethod.Reference.Any(r => r != null && UnreliableRatings.Contains(r.RoddenRating));
            sourceWarning.SetError(lblSource1, unreliable ? Str.GetResourceString("The data of the source chart are not reliable") : "");
        }

        /// <summary>
        /// The place that follows from the source charts: the place of the source for progressions
        /// and directions, the middle of the two places for mid charts and composites (unless a
        /// place of contact is chosen).
        /// </summary>
        private void SetPlaceFromSources()
        {
            ChartInfo[] refs = _ci.CalcMethod?.Reference;
            switch (_ci.Type)
            {
                case ChartType.Progressions:
                case ChartType.Directions:
                case ChartType.ArcDirections:
                    _ci.Place = new Location(refs[0].Place);
                    break;
                case ChartType.MidChart:
                case ChartType.Composit:
                    if (refs.Length < 2 || (PlaceComposing)cmbCompPlace.SelectedValue != PlaceComposing.MiddlePlace)
                        return;
                    _ci.Place = new Location(refs[0].Place, refs[1].Place);
                    break;
                default:
                    return;
            }
            _ci.UpdateTimeOffset();
            lePlace.Place = _ci.Place;
        }

        private void cmbCompPlace_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The lists are filled in the constructor, before the chart is known.
            if (_ci == null)
                return;
            pnlCompPlace_VisibleChanged(sender, e);
            SetPlaceFromSources();
        }

        /// <summary>
        /// Cusps as the midpoints of the cusps need no place and no house system; cusps from the
        /// middle MC are cast for the place in the house system chosen.
        /// </summary>
        private void cmbCompHouses_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ci == null)
                return;
            bool middleMC = (HousesComposing)cmbCompHouses.SelectedValue == HousesComposing.MiddleMC;
            if (!middleMC)
                _ci.HouseSys = HS.Midpoints;
            else if (_ci.HouseSys == HS.Midpoints)
                _ci.HouseSys = Config.My.HouseSysDefault;
            RefreshBindedData(cmbHouseSystem);
            pnlHS.Visible = middleMC;
            pnlCompPlace.Visible = middleMC;
        }

        private void pnlCompPlace_VisibleChanged(object sender, EventArgs e)
        {
            // Only the charts built from two sources choose their place here.
            if (_ci == null || (_ci.Type != ChartType.MidChart && _ci.Type != ChartType.Composit))
                return;
            // The place box is for a place of contact only.
            pnlPlace.Visible = pnlCompPlace.Visible
                && (PlaceComposing)cmbCompPlace.SelectedValue == PlaceComposing.PlaceOfContact;
        }
        #endregion

        /// <summary>
        /// Saves the method as it stands in the dialog as a user preset, under a name the user
        /// gives.
        /// </summary>
        private void btnSavePreset_Click(object sender, EventArgs e)
        {
            using (FrmInputStr frm = new FrmInputStr(Str.GetFirstLine(toolTip1.GetToolTip(btnSavePreset)),
                Str.RES_enterName, _ci.CalcMethod.GetDescription(_ci.Type)))
            {
                if (frm.ShowDialog() != DialogResult.OK || String.IsNullOrWhiteSpace(frm.StringValue))
                    return;
                Config.ChartPresets.Add(new CalcChartPreset(_ci.Type, _ci.CalcMethod) { Name = frm.StringValue.Trim(), Custom = true });
            }
            Config.ChartPresets.Save(saveCustom: true);
            PresetsAdded = true;
            // Saved once: a second click would add the same preset again.
            btnSavePreset.Enabled = false;
        }

        private void periodStep_Validating(object sender, CancelEventArgs e)
        {
            // The step must be shorter than twice the whole interval. With an interval of 3 units
            // of 30 days, the limit is 180 days: 25 steps of 7 days (175) pass, while 26 (182) are
            // rejected.
            double maxDeviationEnd = 2 * EDateTime.DateIntervalInDays((DateInterval)cmbInt.SelectedValue) * (double)nudInt.Value;

            if (EDateTime.DateIntervalInDays((DateInterval)cmbPerStep.SelectedValue) * (double)nudPerStep.Value < maxDeviationEnd)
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
            // The period ends with the last tick of the day entered.
            DateTimeOffset dtEnd = new DateTimeOffset(_aParams.DtEnd.DT.Date, _aParams.DtEnd.DT.Offset).AddDays(1);
            _aParams.DtEnd.DT = dtEnd.AddTicks(-1);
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
