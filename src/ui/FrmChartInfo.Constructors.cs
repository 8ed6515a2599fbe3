/*
 * Sets up a dialog that edits one ChartInfo for each kind of chart. The rectification and aspectar
 * constructors call a shared constructor with extra flags, then bind their own controls to an
 * IntPeriod or an AspectarParams object. The Load handler binds the chart's fields to controls and
 * picks the degree editor's mode. It then applies the hide flags on top of the visibility set by
 * the per-type preset methods, and hooks place changes. Params_PeriodChanged keeps the aspectar's
 * end date tied to the chart's date and the period in days.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AMS.TextBox;

namespace Garvevia.ui
{
    /// <summary>
    /// Represents a specified form of setting a horoscope chart
    /// </summary>
    public partial class FrmChartInfo : Form
    {
        /// <summary>
        /// Called when adding new ChartInfo
        /// </summary>
        /// <param name="chartInf">ChartInfo to edit</param>
        /// <param name="chartList">List of other ChartInfoes</param>
        /// <param name="flags">Flags</param>
        public FrmChartInfo(ChartInfo chartInf, BindingList<ChartInfo> chartList, CIFlags flags = CIFlags.Default) : this(chartInf, "", chartList, flags) { }

        /// <summary>
        /// Called when adding or editing ChartInfo
        /// </summary>
        /// <param name="chartInf">ChartInfo to edit</param>
        /// <param name="editMode">Edit mode</param>
        /// <param name="chartList">List of other ChartInfoes</param>
        /// <param name="flags">Flags</param>
        public FrmChartInfo(ChartInfo chartInf, bool editMode, BindingList<ChartInfo> chartList, CIFlags flags = CIFlags.Default) : this(chartInf, "", editMode, chartList, flags) { }

        /// <summary>
        /// Called when adding new ChartInfo
        /// </summary>
        /// <param name="chartInf">ChartInfo to edit</param>
        /// <param name="inPeriod">Initial GestationalAge values</param>
        /// <param name="caption">Form caption</param>
        /// <param name="chartList">List of other ChartInfoes</param>
        /// <param name="flags">Flags</param>
        public FrmChartInfo(ChartInfo chartInf, string caption, BindingList<ChartInfo> chartList, IntPeriod inPeriod, CIFlags flags = CIFlags.Default) : this(chartInf, caption, chartList, flags | CIFlags.HideName)
        {
            // The prefix test reads the flags passed in, so HideName, which is added only for the
            // chained call, has no effect on it.
            if ((flags & CIFlags.KeepCaption) != CIFlags.KeepCaption) Text = $"{Str.GetResourceString("Rectification")}: {Text}";

            // _inPeriod has to be set first, since every binding below uses it as its data source.
            _inPeriod = inPeriod;


            pnlPeriodStep.Visible = true;
            btnNow.Visible = false;
            btnNow.Enabled = false;

            // Only minutes and hours are offered for the interval, and seconds and minutes for the
            // step; each binding selects the item whose EnumValue equals the bound property.
            cmbInt.DataSource = EnumList<DateInterval>.GetEnumItemList(new DateInterval[] { DateInterval.Minute, DateInterval.Hour }); 
            cmbInt.DisplayMember = "Description";
            cmbInt.ValueMember = "EnumValue";
            this.cmbInt.DataBindings.Add("SelectedValue", this._inPeriod, "InInt");

            var l = EnumList<DateInterval>.GetEnumItemList(new DateInterval[] { DateInterval.Second, DateInterval.Minute });

            cmbPerStep.DataSource = l;
            cmbPerStep.DisplayMember   = "Description";
            cmbPerStep.ValueMember     = "EnumValue";
            this.cmbPerStep.DataBindings.Add("SelectedValue", this._inPeriod, "StepInt");

            this.nudInt.DataBindings.Add("Value", this._inPeriod, "InInc");
            this.nudPerStep.DataBindings.Add("Value", this._inPeriod, "StepInc");

            // The gestational age value is cast straight to an index, so cmbDuration's items must
            // be in the same order as that enum.
            cmbDuration.SelectedIndex = (int)_inPeriod.gAge;

            this.chkLive.Visible = false;
            this.chkLive.Enabled = false;

            // The axis combos are filled from saved settings only under ShowThAdvanced, the same
            // flag that makes Load show pnlThAdvanced.
            if ((flags & CIFlags.ShowThAdvanced) == CIFlags.ShowThAdvanced)
            {
                cmbNatalAxis.DataSource = EnumList<NatalAxis>.GetEnumItemList();
                cmbNatalAxis.DisplayMember = "Description";
                cmbNatalAxis.ValueMember = "EnumValue";
                cmbNatalAxis.SelectedValue = Garvevia.Properties.Settings.Default.THNatalAxis;

                cmbPrenatalAxis.DataSource = EnumList<PreNatalAxis>.GetEnumItemList();
                cmbPrenatalAxis.DisplayMember = "Description";
                cmbPrenatalAxis.ValueMember = "EnumValue";
                cmbPrenatalAxis.SelectedValue = Garvevia.Properties.Settings.Default.THPreNatalAxis;
            }
        }
        
        /// <summary>
        /// Called when creating new Aspectar
        /// Flags = HideName, KeepDTdefaultCaption, HideMemo
        /// </summary>
        /// <param name="chartInf">ChartInfo to edit</param>
        /// <param name="caption">Form caption</param>
        /// <param name="chartList">List of other ChartInfoes</param>
        /// <param name="aParams">Current settings</param>
        /// <param name="flags">Flags</param>
        public FrmChartInfo(ChartInfo chartInf, string caption, BindingList<ChartInfo> chartList, AspectarParams aParams, CIFlags flags = CIFlags.Default)
        : this(chartInf, caption, chartList, flags | CIFlags.KeepDTdefaultCaption | CIFlags.HideMemo | CIFlags.HideName)
        {
            // The prefix is skipped when KeepCaption is set.
            if ((flags & CIFlags.KeepCaption) != CIFlags.KeepCaption) Text = $"{Str.GetResourceString("Aspectar")}: {Text}";
            // Keeps only the date and the offset, so the aspectar period starts at midnight of the
            // chart's date.
            this._ci.DT = new EDateTime(this._ci.DT.Date, this._ci.DT.Offset);

            this._aParams = aParams;
            // Called once by hand before any event is hooked, so DtEnd is counted from the
            // truncated start date; the handler does not read its arguments.
            this.Params_PeriodChanged(null, null);
            if ((flags & CIFlags.HideAspectarParams) != CIFlags.HideAspectarParams)
            {
                this.pnlAspectar.Visible = true;
                // The template list holds the files found, with the default name inserted at index
                // 0 so it is always the first choice.
                this._ATemplList = new BindingList<String>(AspectarTemplate.FileList());
                this._ATemplList.Insert(0, AspectarTemplate.DefaultName);
                this.cbeAspTemplate.FileList = this._ATemplList;
                this.cbeAspTemplate.EditDialog = this._aParams.EditDialog;
                // OnPropertyChanged writes the chosen name into _aParams as soon as the editor
                // changes it, not when the control loses focus.
                this.cbeAspTemplate.DataBindings.Add("ObjName", this._aParams, "Name", false, DataSourceUpdateMode.OnPropertyChanged);
                this.cbeAspTemplate.ValueChanged += cbeAspTemplate_ValueChanged;

                var l = new List<string>();
                // The source-chart entry is added only when the calc method has a first reference;
                // the null-conditionals treat a missing CalcMethod or Reference as no reference.
                if ((this._ci.CalcMethod?.Reference?[0] != null))
                {
                    l.Add(RES_sourceChartStr);
                }
                // Directions and arc directions turn off CalcStations and get no internal-aspects
                // entry.
                if (this._ci.Type == ChartType.ArcDirections || this._ci.Type == ChartType.Directions)
                {
                    this._aParams.CalcStations = false;
                }
                else
                {
                    l.Add(RES_internalAspStr);
                }
                // Tag stores how many fixed entries come before the chart list, and the selection
                // handler uses it as an offset. With both fixed entries Tag is 2, so index 3 maps
                // to chartList[1].
                this.cmbAspectedChart.Tag = l.Count;

                // A natal chart gets no list charts, so only the fixed entries remain.
                if (this._ci.Type != ChartType.Natal)
                {
                    foreach (var ci in chartList)
                        l.Add(ci.DataString);
                }

                this.cmbAspectedChart.DataSource = l;
                // The choice is the chart the aspects go to: the source chart, none (aspects
                // inside the moving chart) or a chart of the list.
                EventHandler aspectedChanged = (s, e) =>
                {
                    // Trace: the source-chart text gives Reference[0]; an index at or past first
                    // gives a chart from chartList; the internal-aspects entry, or no selection
                    // (index -1), gives null.
                    int i = this.cmbAspectedChart.SelectedIndex, first = (int)this.cmbAspectedChart.Tag;
                    this._aParams.FixedCI = (string)this.cmbAspectedChart.SelectedItem == RES_sourceChartStr
                        ? this._ci.CalcMethod.Reference[0] : i >= first ? chartList[i - first] : null;
                };
                // Runs once so that FixedCI matches the initial selection before the user changes
                // anything.
                aspectedChanged(null, null);
                this.cmbAspectedChart.SelectedIndexChanged += aspectedChanged;

                // Any later change of the period recomputes DtEnd through the same handler.
                this._aParams.PeriodChanged += Params_PeriodChanged;
            }
            // Load binds chkLive only when it is enabled, so here it stays unbound.
            this.chkLive.Visible = false;
            this.chkLive.Enabled = false;

            this.lblDate.Text = Str.GetResourceString("Start date");

            this.pnlDateEnd.Visible = true;
            // Bound to the nested DtEnd.Date path; Params_PeriodChanged rereads this binding after
            // it replaces DtEnd.
            this.dtbDateEnd.DataBindings.Add("Value", _aParams, "DtEnd.Date");
        }

        /// <summary>The start date the period end was last counted from.</summary>
        private DateTime _periodStart;

        /// <summary>
        /// The end is the start date plus Period days, minus one tick, with the chart's offset. For
        /// a start of 1 March and a Period of 30, that is 31 March 00:00 minus a tick, which is 30
        /// March 23:59:59.9999999.
        /// </summary>
        private void Params_PeriodChanged(object sender, EventArgs e)
        {
            _aParams.DtEnd = new EDateTime(_ci.DT.Date.AddDays(_aParams.Period).AddTicks(-1), _ci.DT.Offset);
            _periodStart = _ci.DT.Date;
            // ReadValue pulls the new DtEnd into the editor, but only when the editor is visible
            // and bound; the constructor binds it only after its first call to this handler.
            if (this.dtbDateEnd.Visible)
                if (this.dtbDateEnd.DataBindings.Count > 0)
                    this.dtbDateEnd.DataBindings[0].ReadValue();
        }

        /// <summary>
        /// Returns the name unchanged and never reads the file list.
        /// </summary>
        private string AspFilterDialog(string name, IList<string> fileList)
        {
            return name;
        }

        /// <summary>
        /// Bindings are made here, after the constructors and presets have settled which panels
        /// exist and are shown.
        /// </summary>
        private void FrmChartInfo_Load(object sender, EventArgs e)
        {
            txbName.DataBindings.Add("Text", this._ci, "Name");
            this.cmbGender.DataBindings.Add("SelectedValue", this._ci, "Gender");
            lePlace.Place = this._ci.Place;

            // Calls the year panel's visibility handler once with no event arguments, as if that
            // visibility had just changed.
            this.pnlYear_VisibleChanged(sender, null);
            // Live is bound only while chkLive is enabled; the rectification and aspectar
            // constructors disable it.
            if (this.chkLive.Enabled)
                this.chkLive.DataBindings.Add("Checked", this._ci, "Live");
            this.cmbEra.DataBindings.Add("SelectedValue", this._ci, "DT.Era");
            this.cmbCalendar.DataBindings.Add("SelectedValue", this._ci, "DT.CalendarUsed");

            this.lePlace.DT = this._ci.DT;
            lePlace.ChartDT = _ci.ChartDT;

            // The data source combo is bound only for natal charts.
            if (this._ci.Type == ChartType.Natal)
                cmbDataSource.DataBindings.Add("SelectedValue", this._ci, "Source");
            this.cmbHouseSystem.DataBindings.Add("SelectedValue", this._ci, "HouseSys");
            txbMemo.DataBindings.Add("Text", this._ci, "Memo");

            // With no CalcMethod none of these controls is bound. Phenomena charts skip the day,
            // degree and planet bindings but still get the edit mode set below.
            if (this._ci.CalcMethod != null)
            {
                if (this._ci.Type != ChartType.Phenomena)
                {
                    nudDays.DataBindings.Add("Value", this._ci, "CalcMethod.Days");
                    nudForDays.DataBindings.Add("Value", this._ci, "CalcMethod.ForDays");
                    dtbDegrees.DataBindings.Add("Value", this._ci, "CalcMethod.Degrees");
                    cmbSysCoor.DataBindings.Add("SelectedValue", this._ci, "CalcMethod.Sys");
                    cmbProgrMCCalc.DataBindings.Add("SelectedValue", this._ci, "CalcMethod.MCCalc");
                    cmbPlanet1.DataBindings.Add("SelectedValue", this._ci, "CalcMethod.Planet1");
                    cmbPlanet2.DataBindings.Add("SelectedValue", this._ci, "CalcMethod.Planet2");
                }

                // Mode choice: Planet1 set, no Planet2 and no colatitude gives zodiac-sign
                // degrees; colatitude gives signed degrees; anything else gives normal degrees.
                bool colatitude = (this._ci.CalcMethod.Flags & CalcParamsFlags.Colatitude) == CalcParamsFlags.Colatitude;
                if (this._ci.CalcMethod.Planet1 != 0 && this._ci.CalcMethod.Planet2 == 0 && !colatitude)
                    dtbDegrees.EditMode = DegreeEditMode.ZodiacSign;
                else if (colatitude)
                    dtbDegrees.EditMode = DegreeEditMode.Signed;
                else
                    dtbDegrees.EditMode = DegreeEditMode.Normal;
                // The width depends on the mode, so this must run after the mode is set.
                this.SetDegreesWidth();
            }

            // Each hide flag can only turn off a panel that is already visible, or disable
            // cmbSource1. The gestational-age and advanced panels are set directly from their
            // flags. When _flags is zero, all panels keep the state they already have.
            if (this._flags != 0)
            {
                pnlHS.Visible        = pnlHS.Visible        && (this._flags & CIFlags.HideHS)        != CIFlags.HideHS;
                pnlMemo.Visible      = pnlMemo.Visible      && (this._flags & CIFlags.HideMemo)      != CIFlags.HideMemo;
                pnlName.Visible      = pnlName.Visible      && (this._flags & CIFlags.HideName)      != CIFlags.HideName;
                pnlPlace.Visible     = pnlPlace.Visible     && (this._flags & CIFlags.HidePlace)     != CIFlags.HidePlace;
                pnlSource.Visible    = pnlSource.Visible    && (this._flags & CIFlags.HideSourceChart)!=CIFlags.HideSourceChart;
                pnlDataSource.Visible= pnlDataSource.Visible&& (this._flags & CIFlags.HideDataSource)!= CIFlags.HideDataSource;
                pnlCalcMethod.Visible= pnlCalcMethod.Visible&& (this._flags & CIFlags.HideMethod)    != CIFlags.HideMethod;
                cmbSource1.Enabled   = cmbSource1.Enabled   &&!((this._flags & CIFlags.DisableSourceChart)==CIFlags.DisableSourceChart);

                this.pnlGestationalAge.Visible = (this._flags & CIFlags.ShowGestationalAge) == CIFlags.ShowGestationalAge;

                this.pnlThAdvanced.Visible = ((this._flags & CIFlags.ShowThAdvanced) == CIFlags.ShowThAdvanced);
            }

            // The saved state is assigned before the handler is attached, so this assignment does
            // not run chkSavePlace_CheckedChanged.
            this.lePlace.SavePlaceChecked = this.UseSavedPlace;
            this.lePlace.SavePlaceCheckedChanged += this.chkSavePlace_CheckedChanged;
            this.chkSaveSource.Checked = this.UseSavedSource;
            this.chkSaveDate.Checked = this.UseSavedDT;

            this.lePlace.PropertyChanged += this.LePlace_PropertyChanged;
            // The presets showed and hid panels; an auto-sized form under Mono lays its docked panels out again
            // only when its size changes: they are laid out once the form has its size.
            Shown += (s, a) => LayoutEngine.Layout(this, new LayoutEventArgs(this, "Visible"));
        }

        /// <summary>
        /// A DT or Offset change refreshes the editor's chart time from _ci. A change to a polar
        /// place whose house system is outside the polar group switches the chart to the configured
        /// polar house system.
        /// </summary>
        private void LePlace_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "DT" || e.PropertyName == "Offset")
                lePlace.ChartDT = _ci.ChartDT;
            else if (e.PropertyName == "Place")
            {
                if (_ci.Place.IsPolar && !HSGroup.Polar.Contains(_ci.HouseSys))
                    _ci.HouseSys = Config.My.HouseSysPolar;
            }
        }

        /// <summary>
        /// Turns the name panel into a single event-name field: the gender controls are hidden, the
        /// label is replaced, and the box takes the memo box's left edge and width.
        /// </summary>
        private void EnableNameForEvent()
        {
            int heightIncrement;
            pnlName.Visible = true;
            pnlName.Enabled = true;

            lblGender.Visible = false;
            cmbGender.Visible = false;
            lblName.Text = Str.GetResourceString("Event name");
            // The gap below the box is measured before the move and added back after it. A panel
            // 50 high with the box bottom at 40 keeps its 10-pixel gap.
            heightIncrement = pnlName.Height - this.txbName.Bottom;
            txbName.Top = lblName.Top - 3;
            txbName.Left = txbMemo.Left;
            txbName.Width = txbMemo.Width;
            pnlName.Height = txbName.Top + txbName.Height + heightIncrement;
            // Moving pnlName to index 2 among the form's controls sets its place in the dock
            // order.
            this.Controls.SetChildIndex(pnlName, 2);
        }

        /// <summary>
        /// cmbProgrMCCalc is not among these controls, so it stays editable even in read-only
        /// presets.
        /// </summary>
        private void SetCalcMethodEnabled(bool enable)
        {
            this.cmbSysCoor.Enabled = enable;
            this.cmbPlanet1.Enabled = enable;
            this.cmbPlanet2.Enabled = enable;
            this.nudDays.Enabled = enable;
            this.nudForDays.Enabled = enable;
            this.dtbDegrees.Enabled = enable;
        }

        /// <summary>
        /// Items of a body list, under the names of the bodies.
        /// </summary>
        private static IList<EnumItem<Body>> BodyItems(IEnumerable<Body> bodies)
        {
            // Each item's description is replaced by the body's name from Str.BodyName.
            IList<EnumItem<Body>> items = EnumList<Body>.GetEnumItemList(bodies);
            foreach (EnumItem<Body> ei in items)
                ei.Description = Str.BodyName(ei.EnumValue);
            return items;
        }

        private void SetDegreesWidth()
        {
            if (dtbDegrees.EditMode == DegreeEditMode.ZodiacSign)
                dtbDegrees.Width = 72;
            else
                dtbDegrees.Width = 58;
            // The panel is the editor's width plus its left offset on both sides. With X = 4 in
            // zodiac-sign mode, that is 72 + 8 = 80.
            pnlDegrees.Width = dtbDegrees.Width + dtbDegrees.Location.X * 2;
        }

        private void Natal_Preset()
        {
            pnlDataSource.Visible = true;
        }

        private void Horar_Preset()
        {
            pnlName.Visible = false;
        }

        /// <summary>
        /// The date is hidden and disabled and the source chart is shown; KeepMJDmode is set on the
        /// place editor.
        /// </summary>
        private void Relocation_Preset()
        {
            pnlName.Visible = false;
            pnlDateTime.Visible = false;
            pnlDateTime.Enabled = false;
            pnlName.Enabled = false;
            pnlSource.Visible = true;
            this.lePlace.KeepMJDmode = true;
        }

        private void Transit_Preset()
        {
            EnableNameForEvent();
            // The calc-method panels appear only when Days is negative, and then only read-only.
            if (this._ci.CalcMethod.Days < 0.0)
            {
                this.pnlDays.Visible = true;
                this.pnlCalcMethod.Visible = true;
                this.pnlForDays.Visible = true;
                this.SetCalcMethodEnabled(false);
            }
        }

        private void Progression_Preset(bool custom)
        {
            EnableNameForEvent();
            this.pnlProgrMCCalc.Visible = true;
            this.pnlCalcMethod.Visible = true;
            this.pnlDays.Visible = true;
            this.pnlForDays.Visible = true;
            // The method controls can be edited only for a custom method.
            this.SetCalcMethodEnabled(custom);
        }

        private void Directions_Preset(bool custom)
        {
            EnableNameForEvent();
            this.pnlCalcMethod.Visible = true;
            this.SetCalcMethodEnabled(custom);
            this.pnlSys.Visible = true;
            this.pnlDegrees.Visible = true;
            this.pnlForDays.Visible = true;
        }

        private void ArcDirections_Preset(bool custom)
        {
            EnableNameForEvent();
            this.pnlCalcMethod.Visible = true;
            this.SetCalcMethodEnabled(custom);
            this.pnlForDays.Visible = true;
            this.pnlSys.Visible = true;
            // Arc directions show Planet1 and Days but hide the degree and second-planet panels.
            pnlDegrees.Visible = false;
            this.pnlPlanet1.Visible = true;
            this.pnlPlanet2.Visible = false;
            pnlDays.Visible = true;
        }

        /// <summary>
        /// Charts cast for the moment of an event: a phenomenon (searched from the date of the
        /// dialog), a return or a phase return (of the source chart), a mid chart or a composite
        /// (of two source charts, with no date of their own).
        /// </summary>
        private void GeneralEvent_Preset(bool custom)
        {
            EnableNameForEvent();
            switch (_ci.Type)
            {
                case ChartType.Phenomena:
                    // A new search starts from the saved date and place, or from now at the
                    // default place. The conception chart of Trutina Hermetis (the dialog that
                    // shows the gestational age) keeps the natal place its caller gave.
                    if (!_editMode)
                    {
                        if ((_flags & CIFlags.ShowGestationalAge) != CIFlags.ShowGestationalAge)
                            _ci.Place = UseSavedPlace && _place != null ? new Location(_place) : Config.DefaultPlace;
                        // Place is assigned before the date so that UpdateTimeOffset runs with
                        // both of them set.
                        _ci.DT = UseSavedDT ? new EDateTime(_dt) : Misc.GetNowTime();
                        _ci.UpdateTimeOffset();
                    }
                    this.pnlPlanet2.Visible = true;
                    this.pnlDegrees.Visible = true;
                    break;
                case ChartType.Revolution:
                    this.pnlSource.Visible = true;
                    this.pnlDegrees.Visible = true;
                    this.pnlDays.Visible = true;
                    this.pnlForDays.Visible = true;
                    // Only the revolution case resets the year panel's visibility.
                    this.ResetPnlYearVisible();
                    break;
                case ChartType.PhaseRevolution:
                    this.pnlSource.Visible = true;
                    this.pnlPlanet2.Visible = true;
                    this.pnlDays.Visible = true;
                    this.pnlForDays.Visible = true;
                    break;
                // Every type not listed above lands here: mid charts, composites and any other
                // type get no date panel and two source panels.
                default:
                    this.pnlDateTime.Visible = false;
                    this.pnlDateTime.Enabled = false;
                    this.pnlSource.Visible = true;
                    this.pnlSecondSource.Visible = true;
                    ChartInfo[] refs = this._ci.CalcMethod.Reference;
                    // Place of contact is chosen only when there are two references and the
                    // chart's place differs from the Location built from both source places. A
                    // single reference always gives the middle place.
                    this.cmbCompPlace.SelectedValue = refs.Length > 1 && !this._ci.Place.Equals(new Location(refs[0].Place, refs[1].Place))
                        ? PlaceComposing.PlaceOfContact : PlaceComposing.MiddlePlace;
                    // A mid chart is cast for its moment and place like any chart; only a
                    // composite builds its cusps from those of its sources.
                    this.lblCompHouses.Visible = this.cmbCompHouses.Visible = this._ci.Type == ChartType.Composit;
                    if (this._ci.Type == ChartType.Composit)
                    {
                        // HS.Midpoints maps to midpoint houses and any other system to the middle
                        // MC. The handler is then called directly so its dependent controls follow
                        // this choice.
                        this.cmbCompHouses.SelectedValue = this._ci.HouseSys == HS.Midpoints ? HousesComposing.Midpoints : HousesComposing.MiddleMC;
                        this.cmbCompHouses_SelectedIndexChanged(this, EventArgs.Empty);
                    }
                    // The return skips the calc-method setup below, so mid charts and composites
                    // show no method controls.
                    return;
            }
            // Only phenomena, revolutions and phase revolutions reach this point.
            this.pnlCalcMethod.Visible = true;
            this.pnlSys.Visible = true;
            this.pnlPlanet1.Visible = true;
            this.SetCalcMethodEnabled(custom);
        }
    }
}
