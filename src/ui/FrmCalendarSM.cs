/*
 * Builds a day-by-day Sun and Moon calendar for one place and shows it in a read-only grid. The
 * constructor sets up an Aspectar that searches only Sun–Moon conjunction, square and opposition
 * plus sign ingresses. LoadData then calls the static CalendarTable, which walks from the start
 * date to the end date one local day at a time. For each day it reruns the Aspectar over that
 * day's window, computes rise and set times, and writes one DataTable row bound to the grid. An
 * optional progress bar is driven through the PB_ helpers, which do nothing when it is null; two
 * grid handlers shade weekend cells and build the Phase tooltip.
 */
using System;
using System.Linq;

namespace Garvevia.ui
{
    public class FrmCalendarSM : FrmTableBase
    {
        /// <summary>
        /// Table produced by CalendarTable in LoadData and used as the binding source's data.
        /// </summary>
        private System.Data.DataTable cal;
        /// <summary>
        /// Built once in PrepareAspectar; CalendarTable overwrites its TransitCI.DT and
        /// AParams.DtEnd for every day, so after loading they hold the last day's window, not the
        /// original range.
        /// </summary>
        private Aspectar _aspct;
        /// <summary>
        /// Optional progress bar passed to the constructor; may be null.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar _tsPB;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource bsList;
        private Adv.Windows.Forms.DataGridViewSv dgvList;
        private System.Windows.Forms.DataGridViewTextBoxColumn DW;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn SolarDay;
        private System.Windows.Forms.DataGridViewTextBoxColumn SunRise;
        private System.Windows.Forms.DataGridViewTextBoxColumn SunSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn DayLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn SunSign;
        private System.Windows.Forms.DataGridViewTextBoxColumn LunarDay;
        private System.Windows.Forms.DataGridViewTextBoxColumn MoonRise;
        private System.Windows.Forms.DataGridViewTextBoxColumn MoonSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn MoonSign;
        private System.Windows.Forms.DataGridViewTextBoxColumn Phase;
        private System.Windows.Forms.DataGridViewTextBoxColumn PhaseStr;
        private System.Windows.Forms.DataGridViewTextBoxColumn EclStr;

        /// <summary>
        /// Resets the bar to 0 with step 1 and shows both the bar and its parent strip; Maximum is
        /// set separately by PB_SetMax, and Sleep(0) only yields the current time slice.
        /// </summary>
        private static void PB_Init(System.Windows.Forms.ToolStripProgressBar tsPB)
        {
            if (tsPB != null)
            {
                tsPB.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
                tsPB.Minimum = 0;
                tsPB.Value = 0;
                tsPB.Step = 1;
                tsPB.Visible = true;
                tsPB.GetCurrentParent().Visible = true;
                System.Threading.Thread.Sleep(0);
            }
        }

        /// <summary>
        /// The cast truncates fractional days, so a range of 10.5 days plus 3 gives a Maximum of
        /// 13.
        /// </summary>
        private static void PB_SetMax(System.Windows.Forms.ToolStripProgressBar tsPB, double maxVal)
        {
            if (tsPB != null)
                tsPB.Maximum = (int)maxVal;
        }

        private static void PB_PerformStep(System.Windows.Forms.ToolStripProgressBar tsPB)
        {
            if (tsPB != null)
                tsPB.PerformStep();
        }

        private static void PB_Hide(System.Windows.Forms.ToolStripProgressBar tsPB)
        {
            if (tsPB != null)
                tsPB.Visible = false;
        }

        /// <summary>
        /// Besides wiring the grid, this rewrites the caller's aParams through PrepareAspectar, so
        /// the same params object is changed for any other user of it.
        /// </summary>
        public FrmCalendarSM(ChartInfo ci, AspectarParams aParams, System.Windows.Forms.ToolStripProgressBar tsPB = null)
        {
            InitializeComponent();
            dgvList.AutoGenerateColumns = false;
            GridAutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            // Hands the grid and binding source to the base form fields it works with.
            dgvTable = dgvList;
            bsSource = bsList;
            _tsPB = tsPB;

            PrepareAspectar(ci, aParams);

            // Hides the first two items of the base form's toolbar.
            tsForm.Items[0].Visible = false;
            tsForm.Items[1].Visible = false;

            // Registers columns by name in the base class lists; the names must match the grid
            // column names set in InitializeComponent.
            ShortDateColumns.Add("Date");
            FixedWidthColumns.Add("Date");

            RSTimeColumns.Add("SunRise");
            RSTimeColumns.Add("SunSet");

            RSTimeColumns.Add("MoonRise");
            RSTimeColumns.Add("MoonSet");

            FixedWidthColumns.Add("Phase");
        }

        /// <summary>
        /// Overwrites the passed parameters so both point sets hold only Sun and Moon, only the 0,
        /// 90 and 180 aspects are searched, and ingresses are on while shadow points, stations and
        /// co-latitude ingresses are off; CalendarTable reads the aspect hits as moon phases.
        /// </summary>
        private void PrepareAspectar(ChartInfo ci, AspectarParams aParams)
        {
            aParams.Apoints.Clear();
            for (int i = 0; i < 2; i++)
                aParams.Apoints.ConstPoints[i] = new ObjSet() { Body.Sun, Body.Moon };
            aParams.FixedCI = null;
            aParams.Aspects.Clear();
            aParams.Aspects.Add(new Aspect(0));
            aParams.Aspects.Add(new Aspect(90));
            aParams.Aspects.Add(new Aspect(180));
            aParams.CalcAspects = true;
            aParams.CalcShadowPoints = false;
            aParams.CalcStations = false;
            aParams.CalcIngress = true;
            aParams.CalcIngressCoLat = false;
            aParams.Step = 0.125;

            _aspct = new Aspectar(ci, aParams, null);
        }

        /// <summary>
        /// The base load runs first, then the whole table is computed synchronously before binding;
        /// the title gets the place description, plus the zodiac name when it is not tropical.
        /// </summary>
        protected override void LoadData()
        {
            base.LoadData();

            cal = CalendarTable(_aspct, _tsPB);

            Text = String.Format("{0}: {1}", Text,
                _aspct.TransitCI.Place.GetDescription(true));
            if (Config.Zod.Kind != ZodType.Tropical)
                Text = String.Format("{0} ({1})", Text, Config.Zod.Name);

            // The binding source gets its data before the grid is attached to it.
            bsList.DataSource = cal;
            dgvList.DataSource = bsList;
        }

        /// <summary>
        /// Sets the search window to [dt, dt1) on the shared Aspectar, then Init runs before Calc
        /// so the new window is in effect; EventList and TransitChart then hold that day's results.
        /// </summary>
        private static void CalcAspectarForDay(Aspectar aspct, EDateTime dt, EDateTime dt1)
        {
            aspct.TransitCI.DT = new EDateTime(dt);
            aspct.AParams.DtEnd = new EDateTime(dt1);
            aspct.Init();
            aspct.Calc(null);
        }

        /// <summary>
        /// Returns a pair: [0] is the short eclipse type, [1] is a full phrase such as type, Solar
        /// or Lunar, and Eclipse. When the engine returns 0 or less, [1] stays empty and [0] is
        /// EclipseType of None.
        /// </summary>
        private static string[] CheckEclipse(bool sunEcl, EDateTime dttime, Location place)
        {
            string s = "";
            EclipseFlags ef = EclipseFlags.None;

            int v = Garvevia.engine.Ephem.CheckEclipse(dttime, place, sunEcl, false);
            if (v > 0)
            {
                ef = (EclipseFlags)v;
                s = String.Format("{0} {1} {2}", Str.EclipseType(ef, true), (sunEcl) ?
                    Str.GetResourceString("eclSolar", "Solar") :
                    Str.GetResourceString("eclLunar", "Lunar"),
                    Str.GetResourceString("Eclipse"));
            }
            return new string[] { Str.EclipseType(ef, false), s };
        }

        /// <summary>
        /// Keeps a rise or set only if its MJD does not pass the next local midnight, converting it
        /// in place to local time with the place offset at that moment. Otherwise it returns null.
        /// For example, a moonrise found at 00:30 of the next day is dropped, so that row's cell
        /// stays empty.
        /// </summary>
        private static EDateTime LocalOrNull(EDateTime rs, EDateTime dtNewDay, Location place)
        {
            if (rs != null)
            {
                if (rs.MJD <= dtNewDay.MJD)
                    rs.ToLocal(place.GetUtcOffset(rs));
                else
                    rs = null;
            }
            return rs;
        }

        /// <summary>
        /// Static so it can be used without the form; the range comes from the Aspectar's
        /// TransitCI.DT date and AParams.DtEnd, and each day is a separate Aspectar run.
        /// </summary>
        public static System.Data.DataTable CalendarTable(Aspectar aspct,
            System.Windows.Forms.ToolStripProgressBar tsPB = null)
        {
            PB_Init(tsPB);

            System.Data.DataTable t = new System.Data.DataTable("Calendar");
            t.Columns.Add("Date", Type.GetType("System.DateTime"));
            t.Columns.Add("SolarDay", Type.GetType("System.String"));
            t.Columns.Add("SunRise", Type.GetType("System.DateTimeOffset"));
            t.Columns.Add("SunSet", Type.GetType("System.DateTimeOffset"));
            t.Columns.Add("DayLength", Type.GetType("System.TimeSpan"));
            t.Columns.Add("LunarDay", Type.GetType("System.String"));
            t.Columns.Add("MoonRise", Type.GetType("System.DateTimeOffset"));
            t.Columns.Add("MoonSet", Type.GetType("System.DateTimeOffset"));
            t.Columns.Add("Phase", Type.GetType("System.String"));
            t.Columns.Add("SunSign", Type.GetType("System.String"));
            t.Columns.Add("MoonSign", Type.GetType("System.String"));
            t.Columns.Add("PhaseStr", Type.GetType("System.String"));
            t.Columns.Add("EclStr", Type.GetType("System.String"));

            // The start is the transit date truncated to midnight, keeping its offset.
            EDateTime dtStart = new EDateTime(aspct.TransitCI.DT.Date, aspct.TransitCI.DT.Offset);
            EDateTime dtEnd = new EDateTime(aspct.AParams.DtEnd);
            // Plus 3 covers the two steps made before the loop and rounding; each day adds one
            // step.
            PB_SetMax(tsPB, (dtEnd.DT - dtStart.DT).TotalDays + 3);

            EDateTime dt = new EDateTime(dtStart);
            Location place = aspct.TransitCI.Place;
            AstroCycles ac = new AstroCycles(place, dt);
            PB_PerformStep(tsPB);
            ac.Calc(dt, AstroCycles.CalcFlags.SolarDM | AstroCycles.CalcFlags.LunarD);
            PB_PerformStep(tsPB);
            // Starting counters are one past AstroCycles' Num values for the solar and lunar day;
            // sm is the solar month number.
            int sd = ac.Items[AstroCycles.PeriodID.SolarDay].Num + 1;
            int sm = ac.Items[AstroCycles.PeriodID.SolarMonth].Num;
            int ld = ac.Items[AstroCycles.PeriodID.LunarDay].Num + 1;
            Degree sunLon = ac.Coor(Body.Sun).Lon;
            // When the Sun is in sign index 0 and the month number is above 12, both counters
            // restart at day 1, month 1.
            if (sunLon.ZS == 0 && sm > 12)
            {
                sd = 1;
                sm = 1;
            }

            while (dt < dtEnd)
            {
                // Counters wrap from 31 back to 1.
                if (sd > 30)
                    sd = 1;
                if (ld > 30)
                    ld = 1;

                // The next local midnight, using the place's UTC offset looked up for that date;
                // it is the end of today's window and the next loop value.
                DateTime d = dt.Date.AddDays(1);
                EDateTime dtNewDay = new EDateTime(d, place.GetUtcOffset(new EDateTime(d)));

                // Each search starts at today's midnight; the two config correction flags are
                // passed negated.
                EDateTime sunRise = Garvevia.engine.Ephem.RiseSetTranOfBody(Body.Sun, RiseSetKind.Rise,
                    dt, place.Lat, place.Lon, 0,
                    !Config.My.RefractionCorr, !Config.My.ParallaxCorr, "");
                EDateTime moonRise = Garvevia.engine.Ephem.RiseSetTranOfBody(Body.Moon, RiseSetKind.Rise,
                    dt, place.Lat, place.Lon, 0,
                    !Config.My.RefractionCorr, !Config.My.ParallaxCorr, "");
                EDateTime sunSet = Garvevia.engine.Ephem.RiseSetTranOfBody(Body.Sun, RiseSetKind.Set,
                    dt, place.Lat, place.Lon, 0,
                    !Config.My.RefractionCorr, !Config.My.ParallaxCorr, "");
                EDateTime moonSet = Garvevia.engine.Ephem.RiseSetTranOfBody(Body.Moon, RiseSetKind.Set,
                    dt, place.Lat, place.Lon, 0,
                    !Config.My.RefractionCorr, !Config.My.ParallaxCorr, "");

                // Events that fall after the next midnight belong to another row and become null
                // here.
                sunSet = LocalOrNull(sunSet, dtNewDay, place);
                moonSet = LocalOrNull(moonSet, dtNewDay, place);
                sunRise = LocalOrNull(sunRise, dtNewDay, place);
                moonRise = LocalOrNull(moonRise, dtNewDay, place);

                // Must run before reading TransitChart and EventList below, which otherwise hold
                // the previous day's results.
                CalcAspectarForDay(aspct, dt, dtNewDay);
                Position transSunPos = aspct.TransitChart.Coor(Body.Sun);
                Position transMoonPos = aspct.TransitChart.Coor(Body.Moon);

                string sdStr = sd.ToString();
                string ldStr = ld.ToString();

                // Only the first Sun–Moon aspect inside today's window is used; a second phase on
                // the same day is not shown.
                var aevents = aspct.EventList.Where(ae => ae.Dt.MJD >= dt.MJD &&
                    ae.Dt.MJD < dtNewDay.MJD && ae.Kind == EventKind.Aspect);
                string phaseAspect = "";
                string phStr = "";
                string[] es = new string[] { "", "" };
                if (aevents.Any())
                {
                    AstroEvent aev = aevents.First();
                    PositionOfBody fPos = aev.FixedObjPos,
                        tPos = aev.TransitObjPos;
                    // MoonPhase takes the Sun's position first, so the arguments are swapped when
                    // the Moon is the fixed body; the decrement makes the phase 0-based.
                    int ph = (fPos.Obj == Body.Sun) ? AstroCycles.MoonPhase(fPos, tPos, true) :
                        AstroCycles.MoonPhase(tPos, fPos, true);
                    ph--;

                    // On phase 0 the lunar day restarts. Before moonrise the row shows "1, 2" and
                    // the counter is set to 2, so the next row shows 3. After moonrise, with the
                    // counter at 29 the row shows "29, 1" and the next row shows 2.
                    if (ph == 0)
                    {
                        if (aev.Dt < moonRise)
                        {
                            ldStr = "1, 2";
                            ld = 2;
                        }
                        else
                        {
                            ldStr = String.Format("{0}, 1", ld);
                            ld = 1;
                        }
                    }

                    // Eclipses are only checked for phase 0, as solar, and phase 4, as lunar; a
                    // found type is appended to the Phase text after " *".
                    if (ph == 0 || ph == 4)
                        es = CheckEclipse(ph == 0, aev.Dt, aspct.TransitCI.Place);
                    if (!string.IsNullOrEmpty(es[0]))
                        es[0] = " *" + es[0];

                    phaseAspect = String.Format("{0} {1:HH:mm}{2}", Str.MoonPhaseName(ph, true), aev.DtTime, es[0]);
                    phStr = String.Format("{0}", Str.MoonPhaseName(ph, false));
                }

                // Default sign texts are the body glyph followed by the sign of the transit
                // chart's position after the day's calculation.
                string sunSignAspect = Str.BodyName(Body.Sun, true, NameFlags.None) +
                    Str.BodyName(BodyGroup.AsSign(transSunPos.Lon.ZS), true, NameFlags.None);
                string moonSignAspect = Str.BodyName(Body.Moon, true, NameFlags.None) +
                    Str.BodyName(BodyGroup.AsSign(transMoonPos.Lon.ZS), true, NameFlags.None);

                // When the Sun changes sign today, its text shows the ingress time and the sign 30
                // degrees before the chart's Sun longitude.
                var ael = aspct.EventList.Where(ae => ae.Dt.MJD >= dt.MJD &&
                    ae.Dt.MJD < dtNewDay.MJD && ae.Kind == EventKind.Ingress &&
                    ae.TransitObjPos.Obj == Body.Sun).FirstOrDefault();
                if (ael != null)
                {
                    sunSignAspect = String.Format("{0}{4} {3:HH:mm}{1}{2}",
                        ael.TransitObjGlyph, ael.AspValueStr, ael.FixedObjGlyph, ael.DtTime,
                        Str.BodyName(BodyGroup.AsSign((transSunPos.Lon - 30.0).ZS), true, NameFlags.None));
                    // An ingress whose fixed object is Aries restarts the solar day: before
                    // sunrise the row shows "* 1" and the next row 2; otherwise the row keeps its
                    // number and the counter drops to 0, so the next row shows 1.
                    if (ael.FixedObjPos.Obj == Body.Aries)
                    {
                        if (ael.Dt < sunRise)
                        {
                            sdStr = "* 1";
                            sd = 1;
                        }
                        else
                        {
                            sdStr = String.Format("{0}", sd);
                            sd = 0;
                        }
                    }
                }

                // Same for a Moon ingress, which changes no counter.
                ael = aspct.EventList.Where(ae => ae.Dt.MJD >= dt.MJD &&
                    ae.Dt.MJD < dtNewDay.MJD && ae.Kind == EventKind.Ingress &&
                    ae.TransitObjPos.Obj == Body.Moon).FirstOrDefault();
                if (ael != null)
                    moonSignAspect = String.Format("{0}{4} {3:HH:mm}{1}{2}",
                        ael.TransitObjGlyph, ael.AspValueStr, ael.FixedObjGlyph, ael.DtTime,
                        Str.BodyName(BodyGroup.AsSign((transMoonPos.Lon - 30.0).ZS), true, NameFlags.None));

                System.Data.DataRow dr = t.NewRow();
                dr["Date"] = dt.Date;
                // Day counters are written only on days with a rise, and they advance only then,
                // so a day with no sunrise or no moonrise gets a blank counter and repeats no
                // number.
                if (sunRise != null)
                {
                    dr["SolarDay"] = sdStr;
                    dr["SunRise"] = sunRise.DT;
                }
                if (moonRise != null)
                {
                    dr["LunarDay"] = ldStr;
                    dr["MoonRise"] = moonRise.DT;
                }
                if (sunSet != null)
                    dr["SunSet"] = sunSet.DT;
                if (moonSet != null)
                    dr["MoonSet"] = moonSet.DT;
                // Day length needs both events and subtracts their DateTime values.
                if (sunRise != null && sunSet != null)
                    dr["DayLength"] = sunSet.DateTime.Subtract(sunRise.DateTime);

                dr["Phase"] = phaseAspect;
                dr["SunSign"] = sunSignAspect;
                dr["MoonSign"] = moonSignAspect;
                dr["PhaseStr"] = phStr;
                dr["EclStr"] = es[1];
                t.Rows.Add(dr);

                PB_PerformStep(tsPB);

                // Moving to the next midnight, not adding 24 hours, keeps rows aligned with local
                // dates across offset changes.
                dt = dtNewDay;
                if (sunRise != null)
                    sd++;
                if (moonRise != null)
                    ld++;
            }

            // Always hides the bar when the loop ends.
            PB_Hide(tsPB);

            return t;
        }

        /// <summary>
        /// Shades the weekday cell of Saturday and Sunday rows and resets other rows to the
        /// default; a row without a date is treated as Monday.
        /// </summary>
        private void dgvList_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            int ri0 = e.RowIndex, ri1 = ri0 + e.RowCount;
            var dgvRows = ((System.Windows.Forms.DataGridView)sender).Rows;
            for (int ri = ri0; ri < ri1; ri++)
            {
                var r = dgvRows[ri];
                System.DateTime? d = r.Cells["Date"].Value as System.DateTime?;
                int _dw = (d == null) ? 1 : (int)(d.Value.DayOfWeek);
                System.DayOfWeek dw = (System.DayOfWeek)_dw;
                if (dw == System.DayOfWeek.Saturday || dw == System.DayOfWeek.Sunday)
                    r.Cells["DW"].Style.BackColor = System.Drawing.SystemColors.Control;
                else
                    r.Cells["DW"].Style.BackColor = r.DefaultCellStyle.BackColor;
            }
        }

        /// <summary>
        /// Only for the Phase column: joins PhaseStr and EclStr, with a line break only when both
        /// are non-empty; DBNull values become null through the as casts and count as empty.
        /// </summary>
        private void dgvList_CellToolTipTextNeeded(object sender,
            System.Windows.Forms.DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.RowIndex >= 0 &&
                e.ColumnIndex == ((System.Windows.Forms.DataGridView)sender).Columns["Phase"].Index)
            {
                System.Data.DataRow dr = (((System.Windows.Forms.DataGridView)sender).Rows[e.RowIndex].
                    DataBoundItem as System.Data.DataRowView)?.Row;
                if (dr != null)
                {
                    string phaseTxt = dr["PhaseStr"] as string;
                    string eclTxt = dr["EclStr"] as string;
                    string s = (string.IsNullOrEmpty(phaseTxt) || string.IsNullOrEmpty(eclTxt)) ?
                        "" : System.Environment.NewLine;
                    e.ToolTipText = String.Format("{0}{1}{2}", phaseTxt, s, eclTxt);
                }
            }
        }

        /// <summary>
        /// components holds the binding source created in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// DW and Date both bind to the Date column, with DW formatted "ddd" to show the weekday;
        /// the rise and set columns use "H:mm", and DayLength uses "%h\:mm".
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCalendarSM));
            System.Windows.Forms.DataGridViewCellStyle styleDW = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle styleDate = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle styleSolarDay = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle styleSunRise = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle styleSunSet = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle styleDayLength = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle styleSunSign = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle styleLunarDay = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle styleMoonRise = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle styleMoonSet = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle styleMoonSign = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle stylePhase = new System.Windows.Forms.DataGridViewCellStyle();
            bsList = new System.Windows.Forms.BindingSource(components);
            dgvList = new Adv.Windows.Forms.DataGridViewSv();
            DW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            SolarDay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            SunRise = new System.Windows.Forms.DataGridViewTextBoxColumn();
            SunSet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DayLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            SunSign = new System.Windows.Forms.DataGridViewTextBoxColumn();
            LunarDay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            MoonRise = new System.Windows.Forms.DataGridViewTextBoxColumn();
            MoonSet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            MoonSign = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Phase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            PhaseStr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            EclStr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(bsSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bsList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dgvList)).BeginInit();
            SuspendLayout();
            // 
            // dgvList
            // 
            resources.ApplyResources(dgvList, "dgvList");
            dgvList.AllowUserToAddRows = false;
            dgvList.AllowUserToDeleteRows = false;
            dgvList.AllowUserToOrderColumns = true;
            dgvList.BackgroundColor = System.Drawing.SystemColors.Control;
            dgvList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                DW, Date, SolarDay, SunRise, SunSet, DayLength, SunSign,
                LunarDay, MoonRise, MoonSet, MoonSign, Phase, PhaseStr, EclStr });
            dgvList.Name = "dgvList";
            dgvList.ReadOnly = true;
            dgvList.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(dgvList_CellToolTipTextNeeded);
            dgvList.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(dgvList_RowsAdded);
            // 
            // DW
            // 
            DW.DataPropertyName = "Date";
            styleDW.Format = "ddd";
            DW.DefaultCellStyle = styleDW;
            resources.ApplyResources(DW, "DW");
            DW.Name = "DW";
            DW.ReadOnly = true;
            DW.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Date
            // 
            Date.DataPropertyName = "Date";
            styleDate.Format = "d";
            Date.DefaultCellStyle = styleDate;
            resources.ApplyResources(Date, "Date");
            Date.Name = "Date";
            Date.ReadOnly = true;
            Date.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SolarDay
            // 
            SolarDay.DataPropertyName = "SolarDay";
            styleSolarDay.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            SolarDay.DefaultCellStyle = styleSolarDay;
            resources.ApplyResources(SolarDay, "SolarDay");
            SolarDay.Name = "SolarDay";
            SolarDay.ReadOnly = true;
            SolarDay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SunRise
            // 
            SunRise.DataPropertyName = "SunRise";
            styleSunRise.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            styleSunRise.Format = "H:mm";
            SunRise.DefaultCellStyle = styleSunRise;
            resources.ApplyResources(SunRise, "SunRise");
            SunRise.Name = "SunRise";
            SunRise.ReadOnly = true;
            SunRise.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SunSet
            // 
            SunSet.DataPropertyName = "SunSet";
            styleSunSet.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            styleSunSet.Format = "H:mm";
            SunSet.DefaultCellStyle = styleSunSet;
            resources.ApplyResources(SunSet, "SunSet");
            SunSet.Name = "SunSet";
            SunSet.ReadOnly = true;
            SunSet.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DayLength
            // 
            DayLength.DataPropertyName = "DayLength";
            styleDayLength.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            styleDayLength.Format = "%h\\:mm";
            DayLength.DefaultCellStyle = styleDayLength;
            resources.ApplyResources(DayLength, "DayLength");
            DayLength.Name = "DayLength";
            DayLength.ReadOnly = true;
            DayLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SunSign
            // 
            SunSign.DataPropertyName = "SunSign";
            styleSunSign.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            SunSign.DefaultCellStyle = styleSunSign;
            resources.ApplyResources(SunSign, "SunSign");
            SunSign.Name = "SunSign";
            SunSign.ReadOnly = true;
            SunSign.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LunarDay
            // 
            LunarDay.DataPropertyName = "LunarDay";
            styleLunarDay.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            LunarDay.DefaultCellStyle = styleLunarDay;
            resources.ApplyResources(LunarDay, "LunarDay");
            LunarDay.Name = "LunarDay";
            LunarDay.ReadOnly = true;
            LunarDay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MoonRise
            // 
            MoonRise.DataPropertyName = "MoonRise";
            styleMoonRise.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            styleMoonRise.Format = "H:mm";
            MoonRise.DefaultCellStyle = styleMoonRise;
            resources.ApplyResources(MoonRise, "MoonRise");
            MoonRise.Name = "MoonRise";
            MoonRise.ReadOnly = true;
            MoonRise.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MoonSet
            // 
            MoonSet.DataPropertyName = "MoonSet";
            styleMoonSet.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            styleMoonSet.Format = "H:mm";
            MoonSet.DefaultCellStyle = styleMoonSet;
            resources.ApplyResources(MoonSet, "MoonSet");
            MoonSet.Name = "MoonSet";
            MoonSet.ReadOnly = true;
            MoonSet.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MoonSign
            // 
            MoonSign.DataPropertyName = "MoonSign";
            styleMoonSign.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            MoonSign.DefaultCellStyle = styleMoonSign;
            resources.ApplyResources(MoonSign, "MoonSign");
            MoonSign.Name = "MoonSign";
            MoonSign.ReadOnly = true;
            MoonSign.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Phase
            // 
            Phase.DataPropertyName = "Phase";
            stylePhase.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            Phase.DefaultCellStyle = stylePhase;
            resources.ApplyResources(Phase, "Phase");
            Phase.Name = "Phase";
            Phase.ReadOnly = true;
            Phase.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PhaseStr
            // 
            PhaseStr.DataPropertyName = "PhaseStr";
            resources.ApplyResources(PhaseStr, "PhaseStr");
            PhaseStr.Name = "PhaseStr";
            PhaseStr.ReadOnly = true;
            // 
            // EclStr
            // 
            EclStr.DataPropertyName = "EclStr";
            resources.ApplyResources(EclStr, "EclStr");
            EclStr.Name = "EclStr";
            EclStr.ReadOnly = true;
            // 
            // FrmCalendarSM
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(dgvList);
            Name = "FrmCalendarSM";
            Controls.SetChildIndex(dgvList, 0);
            ((System.ComponentModel.ISupportInitialize)(bsSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bsList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dgvList)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
