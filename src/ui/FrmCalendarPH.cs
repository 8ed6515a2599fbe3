/*
 * Builds and shows a table of planetary hours and tattvas for a place, starting from the transit
 * chart's date and running until the end date in the Aspectar parameters. CalendarTable walks from
 * sunrise to sunrise: it splits daylight and night into twelve equal hours each, assigns each hour
 * a ruler, and adds tattva rows every 24 minutes. It then returns the rows sorted by time. The
 * form binds that table to the grid. Two toolbar toggles, both handled by tsbPH_Click, filter the
 * rows and hide the other kind's columns; the Hide and Restore pairs remember which columns were
 * visible so they can be brought back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Garvevia.engine;

namespace Garvevia.ui
{
    public partial class FrmCalendarPH : FrmTableBase
    {
        /// <summary>
        /// Table bound to the grid, produced by CalendarTable in LoadData.
        /// </summary>
        DataTable  cal;
        /// <summary>
        /// Supplies the transit place and start date, and through AParams the end date, for the
        /// calendar.
        /// </summary>
        Aspectar   _aspct;
        /// <summary>
        /// Optional progress bar updated while the table is built; null means no progress is shown.
        /// </summary>
        ToolStripProgressBar  _tsPB;  // progress bar

        public FrmCalendarPH(ChartInfo ci, AspectarParams aParams, ToolStripProgressBar tsPB = null)
        {
            InitializeComponent();

            // Grid columns are declared in the designer and bound by DataPropertyName, so no
            // columns are generated from the table.
            dgvList.AutoGenerateColumns = false;

            GridAutoSizeMode = DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            // Hands the grid and binding source to the base class, which works through dgvTable
            // and bsSource.
            dgvTable = dgvList;
            bsSource = bsList;
            _tsPB = tsPB;
            _aspct = new Aspectar(ci, aParams, null);

            tsForm.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            // Hides the first two items of the base toolbar, moves this form's filter buttons into
            // it, and hides the strip they came from, now empty.
            tsForm.Items[0].Visible = false;
            tsForm.Items[1].Visible = false;
            ToolStripManager.Merge(tsCalPH, tsForm);
            tsCalPH.Visible = false;

            // Date and Time are both bound to the same "Date" field; these lists make the base
            // class show one as a short date and the other as a short time.
            ShortDateColumns.Add("Date");
            ShortTimeColumns.Add("Time");
            HideTimeOffset = true;
        }

        protected override void LoadData()
        {
            base.LoadData();
            // Appends the transit place's description to the window title.
            Text = String.Format("{0}: {1}", Text, _aspct.TransitCI.Place.GetDescription(true));
            cal = CalendarTable(_aspct, _tsPB);
            bsList.DataSource = cal;
            dgvList.DataSource = bsList;
        }

        //  _________ Methods __________________________________________________
        public static DataTable CalendarTable(Aspectar aspct, ToolStripProgressBar tsPB = null)
        {
            // Fixed positional parameters: the Aspectar supplies the start date, end date and
            // place, and the optional bar reports progress.
            EDateTime d, dStart, dEnd, rise, set, dRise, tm;
            Location loc;
            double hope, hopeMidnight, hopeHour, hopeHourMidnight;
            TimeSpan len, lens;
            DayOfWeek dw;
            int i, tatt;
            string strTatt;
            Body bPh;

            PB_Init(tsPB);
            DataTable t = new DataTable("Calendar");
            t.Columns.Add("Date", Type.GetType("System.DateTimeOffset"));
            t.Columns.Add("PhNum24", Type.GetType("System.Int32"));
            t.Columns.Add("PhNum", Type.GetType("System.Int32"));
            t.Columns.Add("DayNight", Type.GetType("System.String"));
            t.Columns.Add("HourLen", Type.GetType("System.TimeSpan"));
            t.Columns.Add("PhSymb", Type.GetType("System.String"));
            t.Columns.Add("PhRuler", Type.GetType("System.String"));
            t.Columns.Add("TattvaNum", Type.GetType("System.Int32"));
            t.Columns.Add("Tattva", Type.GetType("System.String"));
            {
                // Starts at the transit chart's calendar date, at its own UTC offset, rather than
                // at its exact time.
                dStart = new EDateTime(aspct.TransitCI.DT.Date, aspct.TransitCI.DT.Offset);
                dEnd = new EDateTime(aspct.AParams.DtEnd);
                loc = aspct.TransitCI.Place;
                rise = null;
                dRise = null;
                // Maximum is about one step per day of the range; the loop below performs one step
                // per pass.
                PB_SetMax(tsPB, (dEnd.DT - dStart.DT).TotalDays);
                d = new EDateTime(dStart);
                while (d < dEnd)
                {
                    // On the first pass, and after a pass that found no complete day, sunrise is
                    // searched from d. Otherwise the previous pass's next sunrise is reused, so
                    // consecutive days join without a gap.
                    if (rise == null || dRise == null)
                    {
                        rise = Ephem.RiseSetTranOfBody(Body.Sun, RiseSetKind.Rise, d, loc.Lat, loc.Lon, 0,
                                                       !Config.My.RefractionCorr, !Config.My.ParallaxCorr, "");
                        // rise may be null here; the check below then skips the day.
                        rise?.ToLocal(loc.GetUtcOffset(rise));
                    }
                    else
                    {
                        rise = new EDateTime(dRise);
                    }
                    // Sunset is searched from this sunrise, and the next sunrise from that sunset,
                    // so the three times bound one day and the following night.
                    set = Ephem.RiseSetTranOfBody(Body.Sun, RiseSetKind.Set, rise, loc.Lat, loc.Lon, 0,
                                                  !Config.My.RefractionCorr, !Config.My.ParallaxCorr, "");
                    dRise = Ephem.RiseSetTranOfBody(Body.Sun, RiseSetKind.Rise, set, loc.Lat, loc.Lon, 0,
                                                    !Config.My.RefractionCorr, !Config.My.ParallaxCorr, "");
                    // If any of the three times is missing, no rows are added and d moves on by
                    // one day.
                    if (set != null && rise != null && dRise != null)
                    {
                        // day
                        hope = set.MJD - rise.MJD;
                        // night
                        hopeMidnight = dRise.MJD - set.MJD;
                        // Lengths are in days as MJD differences. For example, 14 hours of
                        // daylight gives 14/24/12 day, a 70-minute day hour, and a 10-hour night
                        // gives 50-minute night hours.
                        hopeHour = hope / 12.0;
                        hopeHourMidnight = hopeMidnight / 12.0;
                        len = TimeSpan.FromDays(hopeHour);
                        lens = TimeSpan.FromDays(hopeHourMidnight);
                        // Sunset and next sunrise are converted to local offset only after the
                        // lengths have been taken from their MJD values.
                        set.ToLocal(loc.GetUtcOffset(set));
                        dRise.ToLocal(loc.GetUtcOffset(dRise));

                        // The weekday of the local sunrise selects where the ruler sequence
                        // starts.
                        dw = rise.DT.DayOfWeek;
                        tm = new EDateTime(rise);
                        tatt = 1;
                        strTatt = "";

                        // hours
                        for (i = 1; i <= 24; i++)
                        {
                            // Rulers repeat every 7 hours. For example, with a start index of 3,
                            // hour 6 uses element (3+5)%7 = 1.
                            bPh = Config.MagicStar[(Config.MagicStarDWindex[(int)dw] + i - 1) % 7];

                            DataRow r = t.NewRow();
                            r["Date"] = tm.DT;
                            r["PhNum24"] = i;
                            // Hours 1 to 24 are counted as 1 to 12 for the day and 1 to 12 again
                            // for the night.
                            r["PhNum"] = i <= 12 ? i : i - 12;
                            if (i > 12)
                            {
                                r["DayNight"] = Str.GetResourceString("Nocturnal");
                                r["HourLen"] = lens;
                            }
                            else
                            {
                                r["DayNight"] = Str.GetResourceString("Diurnal");
                                r["HourLen"] = len;
                            }
                            r["PhSymb"] = Str.BodyName(bPh, true, NameFlags.None);
                            r["PhRuler"] = Str.BodyName(bPh, false, NameFlags.None);
                            // Only the first hour row carries a tattva, tattva 1 at sunrise; each
                            // later tattva gets its own row below.
                            if (i == 1)
                            {
                                strTatt = EnumItem<Tattva>.GetEnumDescription((Tattva)tatt);
                                r["TattvaNum"] = tatt;
                                r["Tattva"] = strTatt;
                            }
                            t.Rows.Add(r);

                            // Adds a day hour for hours 1 to 12 and a night hour after that, so
                            // after 24 steps tm is about at the next sunrise.
                            tm.MJD += i <= 12 ? hopeHour : hopeHourMidnight;
                        }

                        // tattvas
                        tm = new EDateTime(rise);
                        // Tattvas change every 1/60 day (24 minutes). The first one after sunrise
                        // starts 24 minutes in, because the one at sunrise is already on hour row
                        // 1.
                        tm.MJD += (1.0 / 60);
                        // Tattva rows fill only Date, Tattva and TattvaNum; their hour columns
                        // stay DBNull.
                        tatt++;
                        while (tm < dRise)
                        {
                            strTatt = EnumItem<Tattva>.GetEnumDescription((Tattva)tatt);
                            DataRow dr = t.NewRow();
                            dr["Date"] = tm.DT;
                            dr["Tattva"] = strTatt;
                            dr["TattvaNum"] = tatt;
                            t.Rows.Add(dr);
                            tm.MJD += (1.0 / 60);

                            tatt++;
                            // Keeps the number in 1 to 5, so after sunrise the sequence runs 2, 3,
                            // 4, 5, 1, 2 and so on.
                            if (tatt > 5) tatt -= 5;
                        }

                        // The next pass starts at the next sunrise and reuses it as its own
                        // sunrise.
                        if (dRise != null)
                            d = new EDateTime(dRise);
                        else
                            d.MJD += 1;
                    }
                    else
                    {
                        d.MJD += 1;
                    }

                    // Called once per pass, whether or not the day produced rows.
                    PB_PerformStep(tsPB);
                }
            }

            // Sorting by Date places the tattva rows between the hour rows. ToTable copies the
            // rows in that order into a new table.
            DataView dv = t.DefaultView;
            dv.Sort = "Date asc";
            DataTable res = dv.ToTable();

            PB_Hide(tsPB);
            return res;
        }

        private void dgvList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            DayOfWeek dw;

            // Handles only the newly added range of rows.
            for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
            {
                DataGridViewRow row = ((DataGridView)sender).Rows[i];
                // A value that is not a DateTimeOffset falls back to Monday and gets the weekday
                // styling.
                dw = (row.Cells["Date"].Value as DateTimeOffset?)?.DayOfWeek ?? DayOfWeek.Monday;
                if (dw == DayOfWeek.Saturday || dw == DayOfWeek.Sunday)
                {
                    // Weekend dates get a shaded day-of-week cell.
                    row.Cells["DW"].Style.BackColor = SystemColors.Control;
                }
                else
                {
                    row.Cells["DW"].Style.BackColor = row.DefaultCellStyle.BackColor;
                }

                // Tattva-only rows have DBNull in PhNum, whose text is empty, so only planetary
                // hour rows get a bold time.
                if (row.Cells["PhNum"].Value.ToString() != "")
                {
                    // Builds a bold variant of the font the cell currently inherits.
                    row.Cells["Time"].Style.Font = new System.Drawing.Font(row.Cells["Time"].InheritedStyle.Font, System.Drawing.FontStyle.Bold);
                }
                else
                {
                    row.Cells["Time"].Style.Font = row.DefaultCellStyle.Font;
                }
            }
        }


        private void dgvList_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
        }

        /// <summary>
        /// Names of hour columns that were visible when HidePH last ran; RestorePH shows only
        /// these.
        /// </summary>
        HashSet<string> visColPH = new HashSet<string>();
        /// <summary>
        /// Planetary hour columns hidden while only tattvas are shown.
        /// </summary>
        HashSet<string> hidColPH = new HashSet<string>()
        {
            "PhNum24", "PhNum", "DayNight", "HourLen", "PhSymb", "PhRuler"
        };
        private void HidePH()
        {
            // The set is rebuilt on each call from the current visibility, before hiding.
            visColPH.Clear();
            foreach(DataGridViewColumn col in dgvList.Columns)
            {
                if (hidColPH.Contains(col.Name))
                {
                    // the column needs to be hidden
                    if (col.Visible)
                        // store initial
                        visColPH.Add(col.Name);
                    col.Visible = false;
                }
            }
        }

        private void RestorePH()
        {
            foreach(DataGridViewColumn col in dgvList.Columns)
            {
                // Columns the user had hidden before HidePH stay hidden.
                if (visColPH.Contains(col.Name))
                {
                    // restore initial visibility
                    col.Visible = true;
                }
            }
        }

        /// <summary>
        /// Names of tattva columns that were visible when HideTT last ran; RestoreTT shows only
        /// these.
        /// </summary>
        HashSet<string> visColTT = new HashSet<string>();
        /// <summary>
        /// Tattva columns hidden while only planetary hours are shown.
        /// </summary>
        HashSet<string> hidColTT = new HashSet<string>()
        {
            "Tattva", "TattvaNum"
        };

        private void HideTT()
        {
            visColTT.Clear();
            foreach (DataGridViewColumn col in dgvList.Columns)
            {
                if (hidColTT.Contains(col.Name))
                {
                    // the column needs to be hidden
                    if (col.Visible)
                        // store initial
                        visColTT.Add(col.Name);
                    col.Visible = false;
                }
            }
        }

        private void RestoreTT()
        {
            foreach (DataGridViewColumn col in dgvList.Columns)
            {
                if (visColTT.Contains(col.Name))
                {
                    // restore initial visibility
                    col.Visible = true;
                }
            }
        }

        private string GetTableFilter()
        {
            // With both toggles on or both off, all rows are shown.
            if (tsbPH.Checked == tsbTT.Checked)
                return "";
            // Only one toggle is on here, so only one part of the format is non-empty. isnull
            // treats DBNull as 0, so rows without that number are filtered out. The first hour row
            // has both numbers and passes either filter.
            return String.Format("{0}{1}", tsbPH.Checked ? "isnull(PhNum,0)<>0" : "", tsbTT.Checked ? "isnull(TattvaNum,0)<>0" : "");
        }
        
        /// <summary>
        /// Handles clicks on both tsbPH and tsbTT. CheckOnClick has already flipped the button's
        /// state by the time this runs.
        /// </summary>
        private void tsbPH_Click(object sender, EventArgs e)
        {
            (bsList.DataSource as System.Data.DataTable).DefaultView.RowFilter = GetTableFilter();

            // Only PH on restores hour columns and hides tattva columns; only TT on does the
            // reverse; both on or both off restores both.
            if (tsbPH.Checked)
            {
                if (!tsbTT.Checked)
                {   // hide other Column
                    RestorePH();
                    HideTT();
                }
                else
                {
                    RestoreTT();
                    RestorePH();
                }
            }
            else
            {
                if (tsbTT.Checked)
                {   // hide other Column
                    RestoreTT();
                    HidePH();
                }
                else
                {
                    RestoreTT();
                    RestorePH();
                }
            }
        }
        

        /// <summary>
        /// Brings back any columns that were hidden by the filter toggles before the form closes.
        /// </summary>
        private void FrmCalendarPH_FormClosing(object sender, FormClosingEventArgs e)
        {
            RestorePH();
            RestoreTT();
        }

        private static void PB_Init(ToolStripProgressBar tsPB)
        {
            if (tsPB != null)
            {
                // Resets the bar to 0 with step 1, and shows it along with the tool strip that
                // holds it.
                tsPB.Style = ProgressBarStyle.Continuous;
                tsPB.Minimum = 0;
                tsPB.Value = 0;
                tsPB.Step = 1;
                tsPB.Visible = true;
                tsPB.GetCurrentParent().Visible = true;
                // Yields the rest of the current time slice before the long build starts.
                System.Threading.Thread.Sleep(0);
            }
        }

        private static void PB_SetMax(ToolStripProgressBar tsPB, double maxVal)
        {
            if (tsPB != null)
            {
                // Truncates the day count. For example, 30.5 days gives a maximum of 30, and steps
                // past the maximum leave the bar full.
                tsPB.Maximum = (int)maxVal;
            }
        }

        private static void PB_PerformStep(ToolStripProgressBar tsPB)
        {
            if (tsPB != null)
            {
                tsPB.PerformStep();
            }
        }

        private static void PB_Hide(ToolStripProgressBar tsPB)
        {
            if (tsPB != null)
            {
                // Hides only the bar; the tool strip shown by PB_Init stays visible.
                tsPB.Visible = false;
            }
        }
    }
}
