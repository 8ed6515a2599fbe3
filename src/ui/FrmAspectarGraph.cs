/*
 * Shows a set of computed astrological events as a horizontal timeline chart in a window, with
 * zoom, copy, print and a legend that follows the mouse. The constructor passes the event list to
 * FillAspects. FillAspects merges runs of the same aspect into bars, adds narrow bars for exact
 * periods, and groups shadow and station events into cycles per body. It then lays out lanes along
 * the category axis: one lane for other events, one per retrograde body, then a block per fixed
 * body with one lane per transit body. Time runs along AxisY, so the period zoom handlers work on
 * AxisY and then call SetTimeScale to choose tick spacing for the visible span. LegendOnCursor
 * reads the points FillAspects tagged with their events, and printing briefly rescales bar widths
 * for the printer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Printing;

namespace Garvevia.ui
{
    /// <summary>
    /// A form created with the parameterless constructor keeps the designer's placeholder series;
    /// real content comes only through the constructor that takes an Aspectar.
    /// </summary>
    public class FrmAspectarGraph : Form
    {
        /// <summary>
        /// Set by the constructor to the Aspectar whose events are charted.
        /// </summary>
        Aspectar aspct = null;
        /// <summary>
        /// Start and end of the charted period; FillAspects sets them from the Aspectar and uses
        /// them as the time axis limits.
        /// </summary>
        DateTime maxDt, minDt;
        /// <summary>
        /// Landscape pages with margins of 45 left, 39 right and 100 top and bottom, in the
        /// hundredths of an inch that print margins use; Doc_PrintPage draws the title inside the
        /// top margin, above the margin bounds.
        /// </summary>
        PageSettings PrintPageSettings = new PageSettings() { Margins = new System.Drawing.Printing.Margins(45, 39, 100, 100), Landscape = true };
        /// <summary>
        /// Maps each body to a house list: its own house first, then every related house. Null when
        /// there is no base chart or it has no house system.
        /// </summary>
        Dictionary<Body, List<int>> hous = null;

        /// <summary>
        /// Font for bar labels; the font buttons replace it and reassign it to every series.
        /// </summary>
        Font SeriesFont = new Font(AstroFontMap.FontFamily, AstroFontMap.FontSize);
        /// <summary>
        /// Font for the lane axis labels and the Time legend; the font buttons leave it unchanged,
        /// and printing measures it to scale bar widths.
        /// </summary>
        Font LabelsFont = new Font(AstroFontMap.FontFamily, AstroFontMap.FontSize);
        /// <summary>
        /// Size of SeriesFont, changed in half-point steps by the font buttons.
        /// </summary>
        float currentLabelFontSize = AstroFontMap.FontSize;

        /// <summary>
        /// Both titles are drawn by Doc_PrintPage; the subtitle and its extra header space appear
        /// only when it is not empty.
        /// </summary>
        string PrintTitle = "";
        string PrintSubTitle = "";
        /// <summary>
        /// The last zoom state and view width seen, so AxisViewChanged reruns SetTimeScale only
        /// when one of them really changes.
        /// </summary>
        bool wasZoomed = false;
        double oldZoomSize;

        private System.ComponentModel.IContainer components = null;

        public FrmAspectarGraph()
        {
            InitializeComponent();
            // Clears the designer text so the status label stays empty until the mouse first moves
            // over the chart.
            tslStatusDate.Text = "";
        }

        public FrmAspectarGraph(Aspectar aspectar)
            : this()
        {
            this.aspct = aspectar;
            this.Text = aspectar.Text;
            // With neither orb option set, the title gets a localized note in parentheses;
            // TrimStart drops the leading space the format leaves when the title itself is empty.
            if (!aspectar.AParams.WithOrbs && !aspectar.AParams.WithOrbsExact)
                Text = string.Format("{0} ({1})", Text, Str.GetResourceString("estimatedOrbsDisplayed")).TrimStart();
            // Builds every series, lane and legend at once, so the form is complete before it is
            // shown.
            FillAspects(aspectar);
        }

        private void FillAspects(Aspectar aspectar)
        {
            AstroEventList lst = aspectar.EventList;

            ChartInfo ci = aspectar.TransitCI;

            // House data is gathered only with a base chart that has a house system; otherwise
            // hous stays null, and Houses and LegendOnCursor fall back to plain output.
            if (aspectar.BaseChart != null && aspectar.BaseChart.HouseSys != HS.None)
            {
                hous = new Dictionary<Body, List<int>>();
                // Every body seen at either position of any event gets an entry. Its first number
                // is the body's own house in the base chart, or 0 when Coor returns nothing. A
                // body whose value is 0 is skipped.
                foreach (Body pl in (from ae in lst select ae.Pos[0].Obj).Union(from ae in lst select ae.Pos[1].Obj).Where(b => b != 0))
                    hous[pl] = new List<int> { (int)(aspectar.BaseChart.Coor(pl)?.House ?? 0) };

                // Each house number from 1 to 12 is added for every body that one of the three
                // BodiesRelatedToHouse queries returns. A house can therefore appear more than
                // once in a list when several queries return the same body.
                for (int h = 0; h < 12; h++)
                {
                    foreach (Body pl in aspectar.BaseChart.BodiesRelatedToHouse(h, true, false, false, false))
                        if (hous.TryGetValue(pl, out List<int> lst1)) lst1.Add(h + 1);
                    foreach (Body pl in aspectar.BaseChart.BodiesRelatedToHouse(h, false, true, false, false))
                        if (hous.TryGetValue(pl, out List<int> lst1)) lst1.Add(h + 1);
                    foreach (Body pl in aspectar.BaseChart.BodiesRelatedToHouse(h, false, false, false, true))
                        if (hous.TryGetValue(pl, out List<int> lst1)) lst1.Add(h + 1);
                }
            }

            // A negative MethodKeyDays marks a progression. This reverses the date order in the
            // sort below and the orb sign used to pick markers.
            bool IsProgress = ci.MethodKeyDays < 0;

            double m = 0;
            string sl = "";

            var ordered = from ae in lst where ae.Kind == EventKind.Aspect select ae;
            IEnumerable<AstroEvent> list;
            // Sorting by second body, first body and aspect key keeps each pair's events in one
            // unbroken run, which both merging loops rely on. Within a run, dates ascend, or
            // descend for progressions.
            if (IsProgress)
                list = ordered.OrderBy(ae => ae.Pos[1].Obj).ThenBy(ae => ae.Pos[0].Obj).ThenBy(ae => ae.AI.KeyStr).ThenByDescending(ae => ae.Dt);
            else
                list = ordered.OrderBy(ae => ae.Pos[1].Obj).ThenBy(ae => ae.Pos[0].Obj).ThenBy(ae => ae.AI.KeyStr).ThenBy(ae => ae.Dt);

            maxDt = aspectar.EndDt.DateTime; minDt = aspectar.StartDt.DateTime;
            TimeSpan period = maxDt - minDt;
            // A zoom button is shown only when the period is at least that long; for example, a
            // 10-day period shows Day and Week but hides Month.
            tsbZoomDay.Visible = period.TotalDays >= 1;
            tsbZoomWeek.Visible = period.TotalDays >= 7;
            tsbZoomMonth.Visible = period.TotalDays >= 31;

            // aspect periods
            List<AspectEvent> combined = new List<AspectEvent>();
            foreach (AstroEvent ae in list)
            {
                // The key joins both bodies and the aspect key; a change of key always opens a new
                // bar.
                string key = string.Format("{0}{1}{2}", ae.Pos[1].Obj, ae.Pos[0].Obj, ae.AI.KeyStr);
                // A missing orb becomes 400, which is never 0, so such events are never counted as
                // exact hits below.
                double orb = (double)(ae.AspectOrbis ?? (Degree)400d);
                // enter is when this event's aspect comes into orb, in the method's MJD time; m
                // holds the previous event's leave time.
                double enter = ci.ToMethodDT(ae.Dt).MJD + ae.AI.DaysToEnter;

                AspectEvent item;
                // A bar continues only while the pair stays in orb. Example: a previous event at
                // MJD 100 with DaysToLeave 3 gives m = 103. A next event of the same key at MJD
                // 101 with DaysToEnter 1 gives enter = 102, which is not later than 103, so it
                // extends the bar. At MJD 110 it would start a new bar.
                if (sl != key || enter > m)
                {
                    item = new AspectEvent(ae, ci, false, true);
                    combined.Add(item);
                    sl = key;
                }
                else
                {
                    item = combined.Last();
                    // Exact hits (orb 0) do not move End here; the branch below handles them.
                    if (orb != 0) item.End = ae.Dt;
                }
                // Set on both branches, so the next comparison always uses the latest event of the
                // run.
                m = ci.ToMethodDT(ae.Dt).MJD + ae.AI.DaysToLeave;

                if (orb == 0)
                {
                    // The first exact hit of a bar is only recorded. Each later hit first calls
                    // UpdateEnd. Every hit's date is kept in Exact for the circle markers drawn
                    // later.
                    if (item.Exact.Count > 0) item.UpdateEnd(ae, ci, false);
                    item.Exact.Add(ae.Dt);
                }
            }

            // exact aspect periods
            List<AspectEvent> exact = new List<AspectEvent>();
            m = 0;
            sl = "";
            // Repeats the merge above, but only over events whose absolute orb equals their
            // aspect's exact orb, using the exact enter and leave offsets; the results become the
            // narrow yellow bars.
            foreach (AstroEvent ae in from ex in list where Math.Abs((double)(ex.AspectOrbis ?? (Degree)400d)) == ex.AI.OrbExact select ex)
            {
                string key = string.Format("{0}{1}{2}", ae.Pos[1].Obj, ae.Pos[0].Obj, ae.AI.KeyStr);
                double enter = ci.ToMethodDT(ae.Dt).MJD + ae.AI.DaysToEnterExact;

                if (sl != key || enter > m)
                {
                    exact.Add(new AspectEvent(ae, ci, true, false));
                    sl = key;
                }
                else
                {
                    AspectEvent item = exact.Last();
                    item.End = ae.Dt;
                }
                m = ci.ToMethodDT(ae.Dt).MJD + ae.AI.DaysToLeaveExact;
            }

            // other events
            IEnumerable<AstroEvent> events = from ae in lst where ae.Kind != EventKind.Aspect && (ae.Kind < EventKind.ShadowBegin || ae.Kind > EventKind.ShadowEnd) select ae;

            // shadow/retro events
            IEnumerable<AstroEvent> shadows = (from ae in lst where ae.Kind >= EventKind.ShadowBegin && ae.Kind <= EventKind.ShadowEnd select ae).OrderBy(ae => ae.Pos[0].Obj).ThenBy(ae => ae.Dt);
            // retros stays null when there are no shadow or station events, which later skips the
            // retro lanes and their separator entirely.
            List<RetroEvent> retros = shadows.Any() ? new List<RetroEvent>() : null;
            // The group starts from Body.None and ShadowBegin, so the first event always opens a
            // cycle unless its body is None.
            Body obj = Body.None;
            EventKind ek = EventKind.ShadowBegin;
            foreach (AstroEvent ae in shadows)
            {
                // Events arrive sorted by body, then date. A new cycle starts when the body
                // changes or when the kind falls back to a lower value, such as a ShadowBegin
                // after a ShadowEnd of the same body; otherwise the event joins the current cycle.
                if (ae.Pos[0].Obj != obj || ae.Kind < ek)
                    retros.Add(new RetroEvent(ae));
                else
                    retros[retros.Count - 1].AddEvent(ae);
                ek = ae.Kind;
                obj = ae.Pos[0].Obj;
            }

            // Next free lane position on AxisX. Each block of lanes adds its width, and a
            // separator strip line is drawn at the new value.
            int x = 0;

            // In a RangeBar chart the bars lie horizontally, so AxisX holds the lanes and AxisY
            // holds time; handlers that change the period therefore zoom AxisY.
            ChartArea a = crtAspects.ChartAreas[0];
            // Removes the designer's placeholder series before the real ones are added.
            crtAspects.Series.Clear();

            // Maximum bar thickness in pixels, 1.7 times the on-screen height of the Sun's name in
            // the series font; Doc_PrintPage reverses this ratio when printing.
            int width = (int)(TextRenderer.MeasureText(Str.BodyName(Body.Sun), SeriesFont).Height * 1.7);

            a.AxisY.IsMarginVisible = false;
            // Time is stored as OLE Automation dates, counted in days, so later tolerances such as
            // 0.1 or 0.002 are fractions of a day.
            a.AxisY.Minimum = Misc.ToOADateExt(minDt);
            a.AxisY.Maximum = Misc.ToOADateExt(maxDt);
            a.AxisY.ScaleView.Zoomable = true;
            a.CursorY.IsUserEnabled = true;
            a.CursorY.IsUserSelectionEnabled = true;
            a.CursorY.LineColor = Color.Red;
            a.CursorY.LineDashStyle = ChartDashStyle.Dot;
            a.CursorY.LineWidth = 1;
            // The Y cursor follows the mouse and lets the user select a range, snapping to whole
            // seconds.
            a.CursorY.Interval = 1;
            a.CursorY.IntervalType = DateTimeIntervalType.Seconds;
            // Called after Minimum and Maximum are set, so the first tick layout fits the whole
            // period.
            SetTimeScale();
            a.AxisX.Minimum = 0;
            a.AxisX.IsMarginVisible = false;
            a.AxisX.IsLabelAutoFit = true;
            a.AxisX.LabelStyle.IsEndLabelVisible = true;
            a.AxisX.LabelStyle.Font = LabelsFont;
            a.AxisX.LabelStyle.IsStaggered = false;
            a.AxisX.LabelStyle.IntervalOffset = -5;
            a.AxisY.IsLabelAutoFit = true;
            a.AxisX.MajorTickMark.Enabled = false;
            a.AxisX.MajorGrid.Enabled = false;
            a.AxisX.LabelStyle.Enabled = true;

            // aspects
            foreach (Aspect asp in combined.Select(ev => ev.Aspect).Distinct().OrderBy(sp => sp.Kind).ThenBy(sp => sp.Value))
            {
                string name = asp.Name;
                Series points = crtAspects.Series.Add(name);
                points.ChartType = SeriesChartType.RangeBar;
                points.Color = Color.FromArgb(150, asp.Color);
                points["BarLabelStyle"] = "Right";
                // Bars of the same lane overlap instead of sitting side by side. They fill 80% of
                // the lane but are never thicker than width, and with smart labels off, labels
                // stay at the bar's right end.
                points["DrawSideBySide"] = "false";
                points["PointWidth"] = "0.8";
                points["MaxPixelPointWidth"] = width.ToString();
                points.SmartLabelStyle.Enabled = false;
                points.SmartLabelStyle.MovingDirection = LabelAlignmentStyles.TopLeft;
                points.SmartLabelStyle.AllowOutsidePlotArea = LabelOutsidePlotAreaStyle.Partial;
                points.SmartLabelStyle.CalloutLineWidth = 1;
                points.SmartLabelStyle.IsMarkerOverlappingAllowed = false;
                points.Font = SeriesFont;
            }

            // exact aspects
            if (exact.Count > 0)
            {
                // exact aspects series
                Series exacts = crtAspects.Series.Add("Exact");
                // Exact bars are a quarter as thick as aspect bars and half-transparent yellow,
                // drawn in the same lanes over the aspect bars.
                exacts.ChartType = SeriesChartType.RangeBar;
                exacts.IsVisibleInLegend = false;
                exacts["PointWidth"] = "0.2";
                exacts["DrawSideBySide"] = "false";
                exacts["DrawingStyle"] = "Cylinder";
                exacts["MaxPixelPointWidth"] = ((int)(width / 4d)).ToString();
                exacts.Color = Color.FromArgb(100, Color.Yellow);
            }

            // events
            if (events.Any())
            {
                // All events that are neither aspects nor shadow events share lane 0. Each is a
                // zero-length range at its time, with a circle marker and a label.
                Series grp = crtAspects.Series.Add("Events");
                grp.ChartType = SeriesChartType.RangeBar;
                grp.IsVisibleInLegend = false;
                grp["PointWidth"] = "0.2";
                grp.Color = Color.Green;
                grp.Font = SeriesFont;
                foreach (AstroEvent ae in events)
                {
                    // Equal start and end values give a point that the range test in
                    // LegendOnCursor matches only near that moment.
                    int key = grp.Points.AddXY(0.5, ae.Dt.DateTime, ae.Dt.DateTime);
                    DataPoint dp = grp.Points[key];
                    dp.ToolTip = ae.Description;
                    dp.Label = ae.Label;
                    dp.LabelToolTip = dp.ToolTip;
                    dp.MarkerStyle = MarkerStyle.Circle;
                    dp.MarkerSize = 7;
                    dp.MarkerColor = grp.Color;
                    dp.MarkerBorderColor = Color.Black;
                    dp.MarkerBorderWidth = 1;
                    dp.Tag = ae;
                }
                // vertical strip
                StripLine line = new StripLine
                {
                    IntervalOffset = 1,
                    BorderWidth = 1,
                    BorderColor = Color.Black
                };
                // The strip at offset 1 separates the event lane from the lanes after it.
                a.AxisX.StripLines.Add(line);
                x += 1;
            }

            if (retros != null)
            {
                // retro period
                Series retr = crtAspects.Series.Add("Retro");
                // Retro bars use the same width rules as aspect bars but keep their labels
                // centred.
                retr.ChartType = SeriesChartType.RangeBar;
                retr.IsVisibleInLegend = false;
                retr["DrawSideBySide"] = "false";
                retr["PointWidth"] = "0.8";
                retr["BarLabelStyle"] = "Center";
                retr["MaxPixelPointWidth"] = width.ToString();
                retr.SmartLabelStyle.Enabled = false;
                retr.SmartLabelStyle.MovingDirection = LabelAlignmentStyles.TopLeft;
                retr.SmartLabelStyle.AllowOutsidePlotArea = LabelOutsidePlotAreaStyle.Partial;
                retr.SmartLabelStyle.CalloutLineWidth = 1;
                retr.SmartLabelStyle.IsMarkerOverlappingAllowed = false;
                retr.Color = Color.FromArgb(150, Color.LightGray);
                retr.Font = SeriesFont;

                // shadow period
                if (shadows.Any(sh => sh.Kind == EventKind.ShadowBegin || sh.Kind == EventKind.ShadowEnd))
                {
                    // The Shadow series exists only when a ShadowBegin or ShadowEnd event is
                    // present; points are added to it only for cycles with BS or ES set.
                    Series shad = crtAspects.Series.Add("Shadow");
                    shad.ChartType = SeriesChartType.RangeBar;
                    shad.IsVisibleInLegend = false;
                    shad["BarLabelStyle"] = "Center";
                    shad["DrawSideBySide"] = "false";
                    shad["PointWidth"] = "0.8";
                    shad["MaxPixelPointWidth"] = width.ToString();
                    shad.SmartLabelStyle.Enabled = false;
                    shad.SmartLabelStyle.MovingDirection = LabelAlignmentStyles.TopLeft;
                    shad.SmartLabelStyle.AllowOutsidePlotArea = LabelOutsidePlotAreaStyle.Partial;
                    shad.SmartLabelStyle.CalloutLineWidth = 1;
                    shad.SmartLabelStyle.IsMarkerOverlappingAllowed = false;
                    shad.Color = Color.FromArgb(150, Color.CornflowerBlue);
                    shad.Font = SeriesFont;
                }

                // One lane per retro body, in order of first appearance; several cycles of the
                // same body share its lane.
                List<Body> bodies = retros.Select(r => r.Obj).Distinct().ToList();
                foreach (RetroEvent rev in retros)
                {
                    // Lane centre: for example, with the event lane present x is 1, so the second
                    // retro body sits at 1 + 1 + 0.5 = 2.5.
                    double offs = x + bodies.IndexOf(rev.Obj) + 0.5;

                    Series ser = crtAspects.Series["Retro"];
                    // The retro bar runs from SR to SD. A missing station is replaced by the
                    // period start or end, so a cycle cut off by the period reaches the edge. The
                    // end value is stored first and the start second, the order LegendOnCursor
                    // expects.
                    int key = ser.Points.AddXY(offs, (rev.SD ?? aspectar.EndDt).DateTime, (rev.SR ?? aspectar.StartDt).DateTime);
                    DataPoint dp = ser.Points[key];
                    dp.ToolTip = rev.Description(EventKind.StationR, false, false);
                    dp.Label = rev.Description(EventKind.StationR, true, false);
                    dp.LabelToolTip = dp.ToolTip;

                    // Each known station also gets a zero-length point with a circle marker and
                    // its own description.
                    if (rev.SR != null)
                    {
                        key = ser.Points.AddXY(offs, rev.SRDate, rev.SRDate);
                        dp = ser.Points[key];
                        dp.ToolTip = rev.Description(EventKind.StationR, false, true);
                        dp.Label = rev.Description(EventKind.StationR, true, true);
                        dp.LabelToolTip = dp.ToolTip;
                        dp.Tag = rev;
                        dp.MarkerStyle = MarkerStyle.Circle;
                        dp.MarkerSize = 7;
                        dp.MarkerColor = Color.FromArgb(255, ser.Color);
                        dp.MarkerBorderColor = Color.Black;
                        dp.MarkerBorderWidth = 1;
                    }
                    if (rev.SD != null)
                    {
                        key = ser.Points.AddXY(offs, rev.SDDate, rev.SDDate);
                        dp = ser.Points[key];
                        dp.ToolTip = rev.Description(EventKind.StationD, false, true);
                        dp.Label = rev.Description(EventKind.StationD, true, true);
                        dp.LabelToolTip = dp.ToolTip;
                        dp.Tag = rev;
                        dp.MarkerStyle = MarkerStyle.Circle;
                        dp.MarkerSize = 7;
                        dp.MarkerColor = Color.FromArgb(255, ser.Color);
                        dp.MarkerBorderColor = Color.Black;
                        dp.MarkerBorderWidth = 1;
                    }
                    // The shadow before the station is drawn from BS to SR only when SR is known;
                    // BS itself always gets a marker.
                    if (rev.BS != null)
                    {
                        ser = crtAspects.Series["Shadow"];
                        if (rev.SR != null)
                        {
                            key = ser.Points.AddXY(offs, rev.SRDate, rev.BSDate);
                            dp = ser.Points[key];
                            dp.ToolTip = rev.Description(EventKind.ShadowBegin, false, false);
                            dp.Label = rev.Description(EventKind.ShadowBegin, true, false);
                            dp.LabelToolTip = dp.ToolTip;
                            dp.Tag = rev;
                        }
                        key = ser.Points.AddXY(offs, rev.BSDate, rev.BSDate);
                        dp = ser.Points[key];
                        dp.ToolTip = rev.Description(EventKind.ShadowBegin, false, true);
                        dp.Label = rev.Description(EventKind.ShadowBegin, true, true);
                        dp.LabelToolTip = dp.ToolTip;
                        dp.Tag = rev;
                        dp.MarkerStyle = MarkerStyle.Circle;
                        dp.MarkerSize = 7;
                        dp.MarkerColor = Color.FromArgb(255, ser.Color);
                        dp.MarkerBorderColor = Color.Black;
                        dp.MarkerBorderWidth = 1;
                    }
                    // The shadow after the station is drawn from SD to ES, mirroring the block
                    // above.
                    if (rev.ES != null)
                    {
                        ser = crtAspects.Series["Shadow"];
                        if (rev.SD != null)
                        {
                            key = ser.Points.AddXY(offs, rev.ESDate, rev.SDDate);
                            dp = ser.Points[key];
                            dp.ToolTip = rev.Description(EventKind.ShadowEnd, false, false);
                            dp.Label = rev.Description(EventKind.ShadowEnd, true, false);
                            dp.LabelToolTip = dp.ToolTip;
                            dp.Tag = rev;
                        }
                        key = ser.Points.AddXY(offs, rev.ESDate, rev.ESDate);
                        dp = ser.Points[key];
                        dp.ToolTip = rev.Description(EventKind.ShadowEnd, false, true);
                        dp.Label = rev.Description(EventKind.ShadowEnd, true, true);
                        dp.LabelToolTip = dp.ToolTip;
                        dp.Tag = rev;
                        dp.MarkerStyle = MarkerStyle.Circle;
                        dp.MarkerSize = 7;
                        dp.MarkerColor = Color.FromArgb(255, ser.Color);
                        dp.MarkerBorderColor = Color.Black;
                        dp.MarkerBorderWidth = 1;
                    }
                }

                // vertical strip
                x += bodies.Count;
                // Separator after the retro lanes, at x advanced by the number of retro bodies.
                StripLine line = new StripLine
                {
                    IntervalOffset = x,
                    BorderWidth = 1,
                    BorderColor = Color.Black
                };
                a.AxisX.StripLines.Add(line);
            }

            // Fixed bodies are taken in Body order. Each gets a block of lanes, one per distinct
            // transit body in order of first appearance.
            SortedSet<Body> bo = new SortedSet<Body>(from ev in combined select ev.FixedObj);
            foreach (Body fBody in bo)
            {
                IEnumerable<AspectEvent> plAsps = from ev in combined where ev.FixedObj == fBody select ev;
                List<Body> plBodies = plAsps.Select(pa => pa.TransitObj).Distinct().ToList();
                int cont = plBodies.Count;

                // Add Aspects to Points 
                foreach (AspectEvent ev in plAsps)
                {
                    Series no = crtAspects.Series[ev.AspectName];
                    // Example: in a block starting at x = 3 with transit bodies [A, B], aspects
                    // with B sit at 3 + 1 + 0.5 = 4.5.
                    double d = x + plBodies.IndexOf(ev.TransitObj) + 0.5;
                    // The end value is stored first and the start second, as with the retro bars.
                    int k = no.Points.AddXY(d, ev.EndDate, ev.StartDate);
                    DataPoint dp = no.Points[k];
                    dp.ToolTip = ev.GetAspectInfo(false);
                    dp.Label = ev.GetAspectLabel();
                    dp.LabelToolTip = dp.ToolTip;
                    dp.Tag = ev;
                    // Aspects with a natal link get a two-pixel border in NatalColor.
                    if (ev.HasNatal)
                    {
                        dp.BorderColor = Color.FromArgb(150, ev.NatalColor);
                        dp.BorderWidth = 2;
                    }

                    // A bar with no length and no exact hits would be invisible, so it gets a
                    // marker. It is a cross when the orb is positive for transits or negative for
                    // progressions, and a square otherwise; for example, a transit with orb 1.5
                    // gets a cross and one with orb -1 a square.
                    if (ev.Start == ev.End && (ev.Exact?.Count ?? 0) == 0)
                    {
                        dp.MarkerStyle = !IsProgress && ev.Orb > 0 || IsProgress && ev.Orb < 0 ? MarkerStyle.Cross : MarkerStyle.Square;
                        dp.MarkerSize = 10;
                        dp.MarkerColor = no.Color;
                        dp.MarkerBorderColor = Color.Black;
                        dp.MarkerBorderWidth = 1;
                    }

                    // Each exact hit adds an unlabelled zero-length circle point in the same lane,
                    // sharing the bar's tooltip and tag; LegendOnCursor merges such points into
                    // the bar's legend entry.
                    if ((ev.Exact?.Count ?? 0) > 0)
                    {
                        foreach (EDateTime ex in ev.Exact)
                        {
                            int j = no.Points.AddXY(d, ex.DateTime, ex.DateTime);
                            DataPoint xp = no.Points[j];
                            xp.MarkerStyle = MarkerStyle.Circle;
                            xp.MarkerSize = 5;
                            xp.MarkerColor = no.Color;
                            xp.MarkerBorderColor = Color.Black;
                            xp.MarkerBorderWidth = 1;
                            xp.ToolTip = dp.ToolTip;
                            xp.Tag = ev;
                        }
                    }
                }

                foreach (AspectEvent ev in from xe in exact where xe.FixedObj == fBody select xe)
                {
                    Series no = crtAspects.Series["Exact"];
                    // Exact bars sit at 0.25 within their transit body's lane instead of the 0.5
                    // centre used by the aspect bars.
                    double d = x + plBodies.IndexOf(ev.TransitObj) + 0.25;
                    int k = no.Points.AddXY(d, ev.EndDate, ev.StartDate);
                    DataPoint dp = no.Points[k];
                    dp.ToolTip = ev.GetAspectInfo(true);
                    dp.Tag = ev;
                }

                // Move past this block; the label and strip below span the block's range from x -
                // cont to x.
                x += cont;

                // body label with houses tooltip and vertical strip
                CustomLabel lbl = a.AxisX.CustomLabels.Add(x - cont, x, Str.BodyName(fBody).PadRight(2, '\x7f'), 0, LabelMarkStyle.LineSideMark);
                // The axis label spans the whole block, with the body name padded to at least two
                // characters; its tooltip adds the house list when there is one.
                string houses;
                if (string.IsNullOrWhiteSpace(houses = Houses(fBody)))
                    lbl.ToolTip = Str.BodyName(fBody, false);
                else
                    lbl.ToolTip = string.Format("{0}\n({1})", Str.BodyName(fBody, false), houses);

                // vertical strip
                StripLine strip = new StripLine
                {
                    IntervalOffset = x,
                    BorderWidth = 1,
                    BorderColor = Color.Black
                };
                // Separator below the next block.
                a.AxisX.StripLines.Add(strip);
            }
            // set axis positions and limit
            a.AxisX.Maximum = x + 0.1;

            // legends
            Legend legend = crtAspects.Legends[0];
            // The designer legend is renamed, titled with the start date, given a placeholder item
            // and hidden. The cursor legend is the added Time legend at index 1, which
            // LegendOnCursor and tsbLegend address by position.
            legend.Name = "Aspects";
            legend.Title = minDt.ToString(Config.FullDateTimeFormat);
            if (legend.CustomItems.Count == 0) legend.CustomItems.Add(new LegendItem() { Color = Color.Transparent, BorderWidth = 0, Name = "" });
            legend.Enabled = false;
            legend = crtAspects.Legends.Add("Time");
            legend.Font = LabelsFont;
            legend.Enabled = true;
        }

        /// <summary>
        /// Runs when the user zooms or scrolls the chart; it re-picks the time scale only when the
        /// zoom state flips or the visible width changes.
        /// </summary>
        private void chart1_AxisViewChanged(object sender, ViewEventArgs e)
        {
            Axis axis = crtAspects.ChartAreas[0].AxisY;
            AxisScaleView scaleView = axis.ScaleView;

            double now = scaleView.ViewMaximum - scaleView.ViewMinimum;
            bool winZoomed = scaleView.IsZoomed;

            // Example: scrolling a 7-day view keeps its width, so nothing is redone. Zooming it to
            // 3 days changes the width by 4 days, more than the 0.1-day margin, so the scale is
            // rebuilt.
            if (wasZoomed != winZoomed || Math.Abs(oldZoomSize - now) > 0.1)
            {
                oldZoomSize = now;
                wasZoomed = winZoomed;
                SetTimeScale();
            }
        }

        /// <summary>
        /// Returns one fixed day/month hour:minute pattern, whatever range is passed in.
        /// </summary>
        private static string GetDateTimeFormat(DateTime minDt, DateTime maxDt)
        {
            return "dd/MM HH:mm";
        }

        private void ChartUI_Load(object sender, EventArgs e)
        {
            // Restores the saved size and position, or centres the form when there are none;
            // FormClosing saves them again.
            if (!Misc.RestoreFormSettings(this)) Misc.ToScreenCenter(this);
        }

        private void ChartUI_FormClosing(object sender, FormClosingEventArgs e)
        {
            Misc.SaveFormSettings(this);
        }

        /// <summary>
        /// Chooses tick spacing, label format and scroll step from the width of the visible time
        /// span, not the whole period, so it must run after every view change.
        /// </summary>
        private void SetTimeScale()
        {
            Axis a = crtAspects.ChartAreas[0].AxisY;
            DateTime min = DateTime.FromOADate(a.ScaleView.ViewMinimum);
            TimeSpan period = DateTime.FromOADate(a.ScaleView.ViewMaximum) - min;

            // Weekend stripes are removed first so repeated calls do not stack them; they come
            // back only for spans from 7 to just under 400 days.
            a.StripLines.Clear();
            a.ScaleView.SmallScrollMinSize = 1;
            // The scroll step grows from minutes to hours to days as the span widens.
            a.ScaleView.SmallScrollMinSizeType = DateTimeIntervalType.Minutes;
            // Thresholds from narrow to wide: up to 30 minutes ticks every minute, up to 6 hours
            // every 15 minutes, up to 36 hours hourly, up to 3 days every 3 hours, up to 6 days
            // every 6 hours.
            if (period.TotalMinutes <= 30)
            {
                a.IntervalType = DateTimeIntervalType.Minutes;
                a.Interval = 1;
                a.LabelStyle.Format = "HH:mm\nd MMM";
                return;
            }
            if (period.TotalHours <= 6)
            {
                a.IntervalType = DateTimeIntervalType.Minutes;
                a.Interval = 15;
                a.LabelStyle.Format = "H:mm\nd MMM";
                return;
            }

            a.ScaleView.SmallScrollMinSizeType = DateTimeIntervalType.Hours;
            if (period.TotalHours <= 36)
            {
                a.IntervalType = DateTimeIntervalType.Hours;
                a.Interval = 1;
                // The hour suffix is the lowercased first letter of the localized word for hour,
                // escaped with a backslash so the format prints it as a literal; a letter h gives
                // labels such as 14h above the day and month.
                a.LabelStyle.Format = string.Format("H\\{0}\nd MMM", Str.GetResourceString("Hour").Substring(0, 1).ToLower());
                return;
            }
            if (period.TotalDays <= 3)
            {
                a.IntervalType = DateTimeIntervalType.Hours;
                a.Interval = 3;
                a.LabelStyle.Format = string.Format("H\\{0}\nd MMM", Str.GetResourceString("Hour").Substring(0, 1).ToLower());
                return;
            }

            a.ScaleView.SmallScrollMinSizeType = DateTimeIntervalType.Days;
            if (period.TotalDays <= 6)
            {
                a.IntervalType = DateTimeIntervalType.Hours;
                a.Interval = 6;
                a.LabelStyle.Format = string.Format("H\\{0}\nd MMM", Str.GetResourceString("Hour").Substring(0, 1).ToLower());
                return;
            }

            // A span between 6 and 7 days gets no weekend stripes and falls through to 12-hour
            // ticks; beyond that come daily, weekly, monthly and finally yearly ticks.
            if (period.TotalDays >= 7 && period.TotalDays < 400)
                a.StripLines.Add(WeekendStripline());

            if (period.TotalDays <= 14)
            {
                a.IntervalType = DateTimeIntervalType.Hours;
                a.Interval = 12;
                a.LabelStyle.Format = string.Format("H\\{0}\nd MMM", Str.GetResourceString("Hour").Substring(0, 1).ToLower());
                return;
            }
            if (period.TotalDays <= 31)
            {
                a.IntervalType = DateTimeIntervalType.Days;
                a.Interval = 1;
                a.LabelStyle.Format = "d MMM";
                return;
            }
            if (period.TotalDays <= 150)
            {
                a.IntervalType = DateTimeIntervalType.Weeks;
                a.Interval = 1;
                a.LabelStyle.Format = "d MMM";
                return;
            }
            if (period.TotalDays <= 1825)
            {
                a.IntervalType = DateTimeIntervalType.Months;
                a.Interval = 1;
                a.LabelStyle.Format = "MMMM yyyy";
                return;
            }
            a.IntervalType = DateTimeIntervalType.Years;
            a.Interval = 1;
            a.LabelStyle.Format = "yyyy";
        }

        /// <summary>
        /// Shades a two-day band once per week, moved back one day from each weekly interval start.
        /// </summary>
        private StripLine WeekendStripline()
        {
            StripLine line = new StripLine();
            line.IntervalType = DateTimeIntervalType.Weeks; // repeat every week
            line.Interval = 1;
            line.IntervalOffsetType = DateTimeIntervalType.Days;
            line.IntervalOffset = -1;
            line.StripWidthType = DateTimeIntervalType.Days;
            line.StripWidth = 2;
            line.BackColor = Color.WhiteSmoke;

            return line;
        }

        private void tsbZoomInPeriod_Click(object sender, EventArgs e)
        {
            var xAxis = crtAspects.ChartAreas[0].AxisY;
            var curpos = xAxis.ScaleView;
            // Halves the visible span and keeps its left edge; zooming stops once the span is 0.01
            // day (about 14 minutes) or less.
            if (curpos.ViewMaximum - curpos.ViewMinimum > 0.01)
                curpos.Zoom(curpos.ViewMinimum, curpos.ViewMinimum + (curpos.ViewMaximum - curpos.ViewMinimum) / 2);
            SetTimeScale();
            // Recording the zoom state here keeps the next AxisViewChanged check in step with this
            // zoom.
            wasZoomed = curpos.IsZoomed;
        }

        private void tsbZoomDefPeriod_Click(object sender, EventArgs e)
        {
            var xAxis = crtAspects.ChartAreas[0].AxisY;
            var curpos = xAxis.ScaleView;
            // Returns to the full period.
            curpos.ZoomReset();
            SetTimeScale();
            wasZoomed = curpos.IsZoomed;
        }

        private void tsbZoomOutPeriod_Click(object sender, EventArgs e)
        {
            var xAxis = crtAspects.ChartAreas[0].AxisY;
            var curpos = xAxis.ScaleView;
            if (curpos.IsZoomed)
            {
                // Doubles the span from the same left edge, capped at the axis end; for example, a
                // view of days 10 to 12 on a 20-day axis becomes 10 to 14. A view that already
                // reaches the end is left unchanged.
                if (curpos.ViewMaximum < xAxis.Maximum)
                    curpos.Zoom(curpos.ViewMinimum, Math.Min(curpos.ViewMinimum + (curpos.ViewMaximum - curpos.ViewMinimum) * 2, xAxis.Maximum));
                SetTimeScale();
            }
            wasZoomed = curpos.IsZoomed;
        }

        /// <summary>
        /// Moves the Y cursor to the mouse, shows the date under it in the status label and
        /// refreshes the Time legend for that moment.
        /// </summary>
        private void chart1_MouseMove(object sender, MouseEventArgs e)
        {
            ChartArea a = crtAspects.ChartAreas[0];
            Axis xAxis = a.AxisY;
            Point point = new Point(e.X, e.Y);
            try
            {
                DateTime coordinateX = DateTime.FromOADate(xAxis.PixelPositionToValue(e.X));
                a.CursorY.SetCursorPixelPosition(point, true);
                tslStatusDate.Text = coordinateX.ToString(Config.FullDateTimeFormat);
                LegendOnCursor(1, false);
            }
            catch { }
        }

        private void tsbZoomInPlanets_Click(object sender, EventArgs e)
        {
            var xAxis = crtAspects.ChartAreas[0].AxisX;
            var curpos = xAxis.ScaleView;

            // Removes one lane from the top of the lane view while more than one lane is visible.
            if (curpos.ViewMaximum - curpos.ViewMinimum > 1)
                curpos.Zoom(curpos.ViewMinimum, curpos.ViewMaximum - 1);
        }

        private void tsbZoomDefPlanets_Click(object sender, EventArgs e)
        {
            var xAxis = crtAspects.ChartAreas[0].AxisX;
            var curpos = xAxis.ScaleView;
            curpos.ZoomReset();
        }

        private void tsbZoomOutPlanets_Click(object sender, EventArgs e)
        {
            var xAxis = crtAspects.ChartAreas[0].AxisX;
            var curpos = xAxis.ScaleView;
            if (curpos.IsZoomed)
            {
                // Adds a lane at the top; once the view reaches the axis maximum it grows at the
                // bottom instead.
                if (curpos.ViewMaximum < xAxis.Maximum)
                    curpos.Zoom(curpos.ViewMinimum, curpos.ViewMaximum + 1);
                else
                    curpos.Zoom(curpos.ViewMinimum - 1, curpos.ViewMaximum);
            }
        }

        private void tsbZoomDay_Click(object sender, EventArgs e)
        {
            var xAxis = crtAspects.ChartAreas[0].AxisY;
            var curpos = xAxis.ScaleView;
            // Shows one day from the period start, or less when the period is shorter; the week
            // and month buttons below work the same way.
            curpos.Zoom(xAxis.Minimum, Math.Min(xAxis.Maximum, Misc.ToOADateExt(DateTime.FromOADate(xAxis.Minimum).AddDays(1))));
            SetTimeScale();
            wasZoomed = curpos.IsZoomed;
        }

        private void tsbZoomWeek_Click(object sender, EventArgs e)
        {
            var xAxis = crtAspects.ChartAreas[0].AxisY;
            var curpos = xAxis.ScaleView;
            curpos.Zoom(xAxis.Minimum, Math.Min(xAxis.Maximum, Misc.ToOADateExt(DateTime.FromOADate(xAxis.Minimum).AddDays(7))));
            SetTimeScale();
            wasZoomed = curpos.IsZoomed;
        }

        private void tsbZoomMonth_Click(object sender, EventArgs e)
        {
            var xAxis = crtAspects.ChartAreas[0].AxisY;
            var curpos = xAxis.ScaleView;
            // AddMonths moves to the same day of the next calendar month, so this view spans 28 to
            // 31 days.
            curpos.Zoom(xAxis.Minimum, Math.Min(xAxis.Maximum, Misc.ToOADateExt(DateTime.FromOADate(xAxis.Minimum).AddMonths(1))));
            SetTimeScale();
            wasZoomed = curpos.IsZoomed;
        }

        private void tsbFontIncrease_Click(object sender, EventArgs e)
        {
            // Each click builds a new font half a point larger and assigns it to every series; the
            // axis and legend font stays the same.
            currentLabelFontSize += 0.5f;
            SeriesFont = new Font(AstroFontMap.FontFamily, currentLabelFontSize);
            foreach (var s in crtAspects.Series)
                s.Font = SeriesFont;
        }

        private void tsbFontDecrease_Click(object sender, EventArgs e)
        {
            // Decreasing stops once the size is at or below 2; from 3.0, the steps go 2.5, 2.0 and
            // then no further.
            if (currentLabelFontSize <= 2) return;
            currentLabelFontSize -= 0.5f;
            SeriesFont = new Font(AstroFontMap.FontFamily, currentLabelFontSize);
            foreach (var s in crtAspects.Series)
                s.Font = SeriesFont;
        }

        private void tsbFontReset_Click(object sender, EventArgs e)
        {
            currentLabelFontSize = AstroFontMap.FontSize;
            SeriesFont = new Font(AstroFontMap.FontFamily, currentLabelFontSize);
            foreach (var s in crtAspects.Series)
                s.Font = SeriesFont;
        }

        private void tsbDescriptions_Click(object sender, EventArgs e)
        {
            foreach (var s in crtAspects.Series)
            {
                // Hides labels by making them transparent instead of removing them, so
                // LegendOnCursor still reads each point's label.
                s.LabelForeColor = tsbDescriptions.Checked ? Color.Black : Color.Transparent;
            }
        }

        /// <summary>
        /// Refills the given legend with every point whose time range covers the cursor position.
        /// It does nothing if that legend is disabled.
        /// </summary>
        private void LegendOnCursor(int legendNum = 1, bool houseView = false)
        {
            if (crtAspects.Legends.Count < legendNum) return;
            try
            {
                Legend l = crtAspects.Legends[legendNum];
                if (!l.Enabled) return;
                double yValue = crtAspects.ChartAreas[0].CursorY.Position;
                DateTime second = DateTime.FromOADate(yValue);
                l.Title = second.ToString(Config.FullDateTimeFormat);
                l.CustomItems.Clear();
                Color clear = Color.FromArgb(0, 0, 0, 0);
                // Without house data, the house view is turned off, since it looks up both bodies
                // in hous.
                if (hous == null) houseView = false;

                // A point matches when the cursor lies between its start minus 0.002 and its end
                // plus 0.002 day, about 2.9 minutes either side, so zero-length markers can be
                // hit.
                foreach (DataPoint dp in crtAspects.Series.SelectMany(ser => ser.Points.Where(pt => pt.YValues[1] - 0.002 <= yValue && pt.YValues[0] + 0.002 >= yValue)))
                {
                    if (dp == null) continue;
                    int n;
                    // In house view, each aspect adds one entry per pair of houses. For example, a
                    // transit body in houses [3, 5] and a fixed body in [10] give two entries, III
                    // and V, each joined to X by the aspect symbol.
                    if (houseView && dp.Tag is AspectEvent aeCurrent)
                    {
                        List<int> x = hous[aeCurrent.TransitObj];
                        List<int> f = hous[aeCurrent.FixedObj];
                        foreach (int a in x)
                            foreach (int b in f)
                            {
                                n = l.CustomItems.Add(dp.Color, string.Format("{0} {1} {2}", Str.IntToRoman(a), aeCurrent.AspectSymbol, Str.IntToRoman(b)));
                                l.CustomItems[n].Tag = dp.Tag;
                                l.CustomItems[n].BorderColor = dp.BorderColor;
                                l.CustomItems[n].ToolTip = dp.ToolTip;
                            }
                    }
                    else
                    {
                        // points without a label join the legend entry of their aspect
                        if (string.IsNullOrEmpty(dp.Label))
                        {
                            // This relies on order: aspect series come before Exact, and each bar
                            // comes before its exact markers, so the bar's entry already exists.
                            // Each merged point thickens that entry's border and makes it opaque,
                            // or black if it was transparent.
                            LegendItem lit = l.CustomItems.FirstOrDefault((it) => (it.Tag as AspectEvent)?.Key == (dp.Tag as AspectEvent)?.Key);
                            if (lit != null)
                            {
                                lit.BorderWidth = lit.BorderWidth + 1;
                                lit.BorderColor = lit.BorderColor == clear ? Color.Black : Color.FromArgb(255, lit.BorderColor);
                                // A zero-length point ends here; an unlabelled point with a range,
                                // such as an exact bar, still gets its own entry below.
                                if (dp.YValues[0] == dp.YValues[1]) continue;
                            }
                        }

                        n = l.CustomItems.Add(dp.Color, dp.Label);
                        l.CustomItems[n].Tag = dp.Tag;
                        l.CustomItems[n].BorderColor = dp.BorderColor;
                        l.CustomItems[n].ToolTip = dp.ToolTip;
                    }
                }

                // An empty legend gets a single transparent placeholder, like the one FillAspects
                // puts in the first legend.
                if (l.CustomItems.Count == 0) l.CustomItems.Add(new LegendItem() { Color = Color.Transparent, BorderWidth = 0, Name = "" });
            }
            catch { }
        }

        private void chart1_CursorPositionChanged(object sender, CursorEventArgs e)
        {
        }

        /// <summary>
        /// Shows or hides every legend after the first; the first stays hidden as FillAspects left
        /// it.
        /// </summary>
        private void tsbLegend_Click(object sender, EventArgs e)
        {
            LegendCollection lc = crtAspects.Legends;
            if (lc.Count < 1) return;
            for (int i = 1; i < lc.Count; i++)
                lc[i].Enabled = tsbLegend.Checked;
        }

        /// <summary>
        /// Renders the chart to a bitmap in memory and puts it on the clipboard.
        /// </summary>
        private void tsbCopy_Click(object sender, EventArgs e)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // Save chart's image to the stream
                crtAspects.SaveImage(ms, ChartImageFormat.Bmp);
                // Set the returned stream to be an image so we can copy to clipboard
                using (Bitmap bmp = new Bitmap(ms))
                {
                    Clipboard.SetImage(bmp);
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+C copies the chart; the key is still passed on to the base handling afterwards.
            if (keyData == (Keys.Control | Keys.C))
                tsbCopy.PerformClick();

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // The print title is the window title at the time of printing, including any orb note.
            PrintTitle = Text;
            var doc = new PrintDocument();
            doc.DefaultPageSettings = PrintPageSettings;
            doc.DocumentName = PrintTitle;
            doc.PrintPage += Doc_PrintPage;
            // Printing goes through the shared preview, which decides whether the page is
            // previewed or printed.
            doc.BeginPrint += Misc.Common_BeginPrint;
            Misc.StartPrintPreview(doc);
        }

        private void Doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Lays out the header, maps the area below it to device pixels and paints the chart
            // into it with bar widths scaled for the page.
            float yPos = 0;
            Rectangle rect = Misc.GetRealMarginBounds(e, Misc.CurrentPrintAction == PrintAction.PrintToPreview);
            int headerHeight = 0;
            using (var TitleFont = new Font("Arial", 10))
            {
                using (var BoldFonti = new Font(TitleFont, FontStyle.Bold))
                {
                    var Size = e.Graphics.MeasureString(PrintTitle, BoldFonti, rect.Width);
                    yPos = Size.Height;
                    // The bold title is drawn above the margin bounds, its own height plus 13
                    // units above the top edge.
                    e.Graphics.DrawString(PrintTitle, BoldFonti, Brushes.Black, rect.Left, rect.Top - yPos - 13);
                }
                if (!string.IsNullOrEmpty(PrintSubTitle))
                {
                    e.Graphics.DrawString(PrintSubTitle, TitleFont, Brushes.Black, rect.Left, rect.Top);
                    var Size = e.Graphics.MeasureString(PrintSubTitle, TitleFont, rect.Width);
                    headerHeight = (int)Size.Height + 13;
                }
            }

            // The chart starts below the margin top by the title height plus any subtitle height.
            int w = (int)Math.Ceiling(yPos + headerHeight);
            Rectangle bounds = new Rectangle(rect.Left, rect.Top + w, rect.Width, rect.Height - w);
            // Print coordinates are in hundredths of an inch, so they are scaled by DPI / 100
            // after switching to pixels; on a 600-DPI printer, 100 units become 600 pixels.
            if (e.Graphics.PageUnit != GraphicsUnit.Pixel)
            {
                e.Graphics.PageUnit = GraphicsUnit.Pixel;
                bounds.X = (int)(bounds.X * (e.Graphics.DpiX / 100f));
                bounds.Y = (int)(bounds.Y * (e.Graphics.DpiY / 100f));
                bounds.Width = (int)(bounds.Width * (e.Graphics.DpiX / 100f));
                bounds.Height = (int)(bounds.Height * (e.Graphics.DpiY / 100f));
            }

            // Measured after the switch to pixels, so sf is the Sun label's height on the page,
            // while sz is its height on screen.
            SizeF sf = e.Graphics.MeasureString(Str.BodyName(Body.Sun), LabelsFont);
            Size sz = TextRenderer.MeasureText(Str.BodyName(Body.Sun), LabelsFont);

            foreach (Series ser in crtAspects.Series)
            {
                // The screen value is saved in the series tag and restored after painting, so the
                // window keeps its own widths.
                ser.Tag = ser["MaxPixelPointWidth"];
                if (int.TryParse(ser["MaxPixelPointWidth"], out int n))
                    ser["MaxPixelPointWidth"] = ((int)(sf.Height * n / (sz.Height * 1.7))).ToString();
            }

            crtAspects.Printing.PrintPaint(e.Graphics, bounds);

            foreach (Series ser in crtAspects.Series)
                ser["MaxPixelPointWidth"] = ser.Tag?.ToString();
        }

        /// <summary>
        /// Joins the body's houses as Roman numerals, for example [4, 10] gives "IV, X". Returns
        /// null without house data and an empty string for an empty list.
        /// </summary>
        private string Houses(Body pl)
        {
            if (hous == null) return null;

            StringBuilder sb = new StringBuilder();
            foreach (int h in hous[pl])
                sb.AppendFormat("{0}, ", Str.IntToRoman(h));

            // Removes the trailing ", " left by the last number.
            if (sb.Length >= 2) sb.Remove(sb.Length - 2, 2);
            return sb.ToString();
        }


        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region windows forms designer
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAspectarGraph));
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.crtAspects = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tsGraph = new System.Windows.Forms.ToolStrip();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tslPlanetArea = new System.Windows.Forms.ToolStripLabel();
            this.tsbZoomInPlanets = new System.Windows.Forms.ToolStripButton();
            this.tsbZoomOutPlanets = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tslPeriod = new System.Windows.Forms.ToolStripLabel();
            this.tsbZoomInPeriod = new System.Windows.Forms.ToolStripButton();
            this.tsbZoomOutPeriod = new System.Windows.Forms.ToolStripButton();
            this.tsbZoomDay = new System.Windows.Forms.ToolStripButton();
            this.tsbZoomWeek = new System.Windows.Forms.ToolStripButton();
            this.tsbZoomMonth = new System.Windows.Forms.ToolStripButton();
            this.tslStatusDate = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbLegend = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDescriptions = new System.Windows.Forms.ToolStripButton();
            this.tslFontSize = new System.Windows.Forms.ToolStripLabel();
            this.tsbFontIncrease = new System.Windows.Forms.ToolStripButton();
            this.tsbFontDecrease = new System.Windows.Forms.ToolStripButton();
            this.tsbFontReset = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.crtAspects)).BeginInit();
            this.tsGraph.SuspendLayout();
            this.SuspendLayout();
            // 
            // crtAspects
            // 
            chartArea1.AlignmentOrientation = System.Windows.Forms.DataVisualization.Charting.AreaAlignmentOrientations.All;
            chartArea1.Name = "ChartArea1";
            this.crtAspects.ChartAreas.Add(chartArea1);
            resources.ApplyResources(this.crtAspects, "crtAspects");
            legend1.Name = "Legend1";
            this.crtAspects.Legends.Add(legend1);
            this.crtAspects.Name = "crtAspects";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.RangeBar;
            series1.CustomProperties = "PixelPointWidth=6, IsXAxisQuantitative=False, BarLabelStyle=Outside";
            series1.Label = "planet";
            series1.Legend = "Legend1";
            series1.MarkerColor = System.Drawing.Color.Red;
            series1.MarkerSize = 7;
            series1.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Triangle;
            series1.Name = "Series1";
            series1.SmartLabelStyle.IsMarkerOverlappingAllowed = true;
            series1.YValuesPerPoint = 6;
            this.crtAspects.Series.Add(series1);
            this.crtAspects.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chart1_CursorPositionChanged);
            this.crtAspects.AxisViewChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ViewEventArgs>(this.chart1_AxisViewChanged);
            this.crtAspects.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseMove);
            // 
            // tsGraph
            // 
            this.tsGraph.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsGraph.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPrint,
            this.toolStripSeparator1,
            this.tsbCopy,
            this.toolStripSeparator5,
            this.tslPlanetArea,
            this.tsbZoomInPlanets,
            this.tsbZoomOutPlanets,
            this.toolStripSeparator2,
            this.tslPeriod,
            this.tsbZoomInPeriod,
            this.tsbZoomOutPeriod,
            this.tsbZoomDay,
            this.tsbZoomWeek,
            this.tsbZoomMonth,
            this.tslStatusDate,
            this.toolStripSeparator3,
            this.tsbLegend,
            this.toolStripSeparator4,
            this.tsbDescriptions,
            this.tslFontSize,
            this.tsbFontIncrease,
            this.tsbFontDecrease,
            this.tsbFontReset});
            resources.ApplyResources(this.tsGraph, "tsGraph");
            this.tsGraph.Name = "tsGraph";
            // 
            // tsbPrint
            // 
            this.tsbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrint.Image = global::Garvevia.Properties.Resources.PrintHS;
            resources.ApplyResources(this.tsbPrint, "tsbPrint");
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbCopy
            // 
            this.tsbCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCopy.Image = global::Garvevia.Properties.Resources.CopyHS;
            resources.ApplyResources(this.tsbCopy, "tsbCopy");
            this.tsbCopy.Name = "tsbCopy";
            this.tsbCopy.Click += new System.EventHandler(this.tsbCopy_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tslPlanetArea
            // 
            this.tslPlanetArea.Name = "tslPlanetArea";
            resources.ApplyResources(this.tslPlanetArea, "tslPlanetArea");
            // 
            // tsbZoomInPlanets
            // 
            this.tsbZoomInPlanets.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbZoomInPlanets.Image = global::Garvevia.Properties.Resources.Zoom_5442;
            resources.ApplyResources(this.tsbZoomInPlanets, "tsbZoomInPlanets");
            this.tsbZoomInPlanets.Name = "tsbZoomInPlanets";
            this.tsbZoomInPlanets.Click += new System.EventHandler(this.tsbZoomInPlanets_Click);
            // 
            // tsbZoomOutPlanets
            // 
            this.tsbZoomOutPlanets.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbZoomOutPlanets.Image = global::Garvevia.Properties.Resources.ZoomOut_12927;
            resources.ApplyResources(this.tsbZoomOutPlanets, "tsbZoomOutPlanets");
            this.tsbZoomOutPlanets.Name = "tsbZoomOutPlanets";
            this.tsbZoomOutPlanets.Click += new System.EventHandler(this.tsbZoomOutPlanets_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tslPeriod
            // 
            this.tslPeriod.Name = "tslPeriod";
            resources.ApplyResources(this.tslPeriod, "tslPeriod");
            // 
            // tsbZoomInPeriod
            // 
            this.tsbZoomInPeriod.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbZoomInPeriod.Image = global::Garvevia.Properties.Resources.Zoom_5442;
            resources.ApplyResources(this.tsbZoomInPeriod, "tsbZoomInPeriod");
            this.tsbZoomInPeriod.Name = "tsbZoomInPeriod";
            this.tsbZoomInPeriod.Click += new System.EventHandler(this.tsbZoomInPeriod_Click);
            // 
            // tsbZoomOutPeriod
            // 
            this.tsbZoomOutPeriod.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbZoomOutPeriod.Image = global::Garvevia.Properties.Resources.ZoomOut_12927;
            resources.ApplyResources(this.tsbZoomOutPeriod, "tsbZoomOutPeriod");
            this.tsbZoomOutPeriod.Name = "tsbZoomOutPeriod";
            this.tsbZoomOutPeriod.Click += new System.EventHandler(this.tsbZoomOutPeriod_Click);
            // 
            // tsbZoomDay
            // 
            this.tsbZoomDay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbZoomDay, "tsbZoomDay");
            this.tsbZoomDay.Name = "tsbZoomDay";
            this.tsbZoomDay.Click += new System.EventHandler(this.tsbZoomDay_Click);
            // 
            // tsbZoomWeek
            // 
            this.tsbZoomWeek.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbZoomWeek, "tsbZoomWeek");
            this.tsbZoomWeek.Name = "tsbZoomWeek";
            this.tsbZoomWeek.Click += new System.EventHandler(this.tsbZoomWeek_Click);
            // 
            // tsbZoomMonth
            // 
            this.tsbZoomMonth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbZoomMonth, "tsbZoomMonth");
            this.tsbZoomMonth.Name = "tsbZoomMonth";
            this.tsbZoomMonth.Click += new System.EventHandler(this.tsbZoomMonth_Click);
            // 
            // tslStatusDate
            // 
            this.tslStatusDate.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslStatusDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tslStatusDate.Name = "tslStatusDate";
            resources.ApplyResources(this.tslStatusDate, "tslStatusDate");
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsbLegend
            // 
            this.tsbLegend.Checked = true;
            this.tsbLegend.CheckOnClick = true;
            this.tsbLegend.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbLegend.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbLegend, "tsbLegend");
            this.tsbLegend.Name = "tsbLegend";
            this.tsbLegend.Click += new System.EventHandler(this.tsbLegend_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsbDescriptions
            // 
            this.tsbDescriptions.Checked = true;
            this.tsbDescriptions.CheckOnClick = true;
            this.tsbDescriptions.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbDescriptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbDescriptions, "tsbDescriptions");
            this.tsbDescriptions.Name = "tsbDescriptions";
            this.tsbDescriptions.Click += new System.EventHandler(this.tsbDescriptions_Click);
            // 
            // tslFontSize
            // 
            this.tslFontSize.Name = "tslFontSize";
            resources.ApplyResources(this.tslFontSize, "tslFontSize");
            // 
            // tsbFontIncrease
            // 
            this.tsbFontIncrease.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFontIncrease.Image = global::Garvevia.Properties.Resources.Zoom_5442;
            resources.ApplyResources(this.tsbFontIncrease, "tsbFontIncrease");
            this.tsbFontIncrease.Name = "tsbFontIncrease";
            this.tsbFontIncrease.Click += new System.EventHandler(this.tsbFontIncrease_Click);
            // 
            // tsbFontDecrease
            // 
            this.tsbFontDecrease.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFontDecrease.Image = global::Garvevia.Properties.Resources.ZoomOut_12927;
            resources.ApplyResources(this.tsbFontDecrease, "tsbFontDecrease");
            this.tsbFontDecrease.Name = "tsbFontDecrease";
            this.tsbFontDecrease.Click += new System.EventHandler(this.tsbFontDecrease_Click);
            // 
            // tsbFontReset
            // 
            this.tsbFontReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFontReset.Image = global::Garvevia.Properties.Resources.ZoomToFit;
            resources.ApplyResources(this.tsbFontReset, "tsbFontReset");
            this.tsbFontReset.Name = "tsbFontReset";
            this.tsbFontReset.Click += new System.EventHandler(this.tsbFontReset_Click);
            // 
            // FrmAspectarGraph
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.crtAspects);
            this.Controls.Add(this.tsGraph);
            this.Name = "FrmAspectarGraph";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChartUI_FormClosing);
            this.Load += new System.EventHandler(this.ChartUI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.crtAspects)).EndInit();
            this.tsGraph.ResumeLayout(false);
            this.tsGraph.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The single chart holding all lanes; InitializeComponent creates it with one chart area,
        /// one legend and a placeholder series that FillAspects replaces.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart crtAspects;
        private ToolStrip tsGraph;
        private ToolStripButton tsbPrint;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel tslPeriod;
        private ToolStripButton tsbZoomInPeriod;
        private ToolStripButton tsbZoomOutPeriod;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel tslPlanetArea;
        private ToolStripButton tsbZoomInPlanets;
        private ToolStripButton tsbZoomOutPlanets;
        private ToolStripLabel tslStatusDate;
        private ToolStripButton tsbZoomDay;
        private ToolStripButton tsbZoomWeek;
        private ToolStripButton tsbZoomMonth;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tsbDescriptions;
        private ToolStripLabel tslFontSize;
        private ToolStripButton tsbFontIncrease;
        private ToolStripButton tsbFontDecrease;
        private ToolStripButton tsbFontReset;
        private ToolStripButton tsbLegend;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tsbCopy;
        private ToolStripSeparator toolStripSeparator5;
    }
}
