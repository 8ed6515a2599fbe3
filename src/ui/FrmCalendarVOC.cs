/*
 * Builds and shows a table with one row per day. Each row can hold a time span that starts at an
 * aspect event and ends at the next ingress event computed by an Aspectar. The constructor fixes
 * the AspectarParams and creates the Aspectar. LoadData then calls CalendarTable, which runs the
 * calculation, creates the day rows and writes start and end times into them. RowsAdded colours
 * the grid cells, and CustomizeVOC edits the parameters and reloads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Garvevia.ui
{
  public class FrmCalendarVOC : FrmTableBase
  {
    /// <summary>
    /// Filled by LoadData from CalendarTable and bound through bsList; it is replaced on every
    /// reload.
    /// </summary>
    private DataTable cal;  
    #region var(objects, constants)
    private Aspectar _aspct;
    /// <summary>
    /// May be null; every PB_ helper checks for null, so the form works without a progress bar.
    /// </summary>
    private ToolStripProgressBar _tsPB;
    #endregion
    #region Progress Bar
    // Form ToolStrip ProgressBar initialization
    private static void PB_Init(ToolStripProgressBar tsPB)
    { if (tsPB != null)
      { tsPB.Style = ProgressBarStyle.Continuous;
        tsPB.Minimum = 0;
        tsPB.Value = 0;
        tsPB.Step = 1;
        tsPB.Visible = true;
        tsPB.GetCurrentParent().Visible = true;
        // Sleep(0) gives up the rest of the thread's time slice after the bar is shown.
        System.Threading.Thread.Sleep(0);
      }
    }
    // Set Maximum
    private static void PB_SetMax(ToolStripProgressBar tsPB, double maxVal)
    { if (tsPB != null) tsPB.Maximum = (int)maxVal; }
    // Perform Step
    private static void PB_PerformStep(ToolStripProgressBar tsPB)
    { if (tsPB != null) tsPB.PerformStep(); }
    // Hide
    private static void PB_Hide(ToolStripProgressBar tsPB)
    { if (tsPB != null) tsPB.Visible = false; }
    #endregion
    #region Create
    public FrmCalendarVOC(ChartInfo ci, AspectarParams aParams, ToolStripProgressBar tsPB = null)
    { InitializeComponent();
      dgvList.AutoGenerateColumns = false;
      GridAutoSizeMode = DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
      // _tsPB must be assigned before PrepareAspectar so the new Aspectar receives the bar; _aspct
      // must exist before SetTitle is called at the end.
      dgvTable = dgvList; bsSource = bsList; _tsPB = tsPB;
      _caption = Text;
      PrepareAspectar(ci, aParams);
      tsForm.Items[0].Visible = false; tsForm.Items[1].Visible = false;
      ShortDateColumns.Add("Date");
      ShortTimeColumns.Add("TimeStart");
      ShortTimeColumns.Add("TimeEnd");
      HideTimeOffset = true;
      var resMngr = new System.Resources.ResourceManager(typeof(FrmSettings));
      (tsForm.Items["btnOptions"] as ToolStripDropDownButton).DropDownItems.
        Add(resMngr.GetString("btnCalendarVOC.Text"), null, CustomizeVOC);
      _aspct.AParams.SetTitle = resMngr.GetString("lblCalendarVOC.Text");
    }
    /// <summary>
    /// Changes the caller's aParams in place. It clears both house-relation sets and fills point
    /// set 0 with Sun to Pluto only if that set is empty. It always replaces set 1 with the Moon
    /// alone and loads the major aspects of the system only when no aspects are set.
    /// </summary>
    private void PrepareAspectar(ChartInfo ci, AspectarParams aParams)
    { AspectSystem aSysm; aParams.CalcShadowPoints = false; aParams.CalcStations = false;
      aParams.Apoints.HouseRel[0].Clear(); aParams.Apoints.HouseRel[1].Clear();
      if (aParams.Apoints.ConstPoints[0].Count == 0)
        aParams.Apoints.ConstPoints[0] = new ObjSet { Body.Sun, Body.Mercury, Body.Venus, Body.Mars, Body.Jupiter,
          Body.Saturn, Body.Uranus, Body.Neptune, Body.Pluto };
      aParams.Apoints.ConstPoints[1] = new ObjSet { Body.Moon };
      if (aParams.Aspects.Count == 0)
      { AspectSystem.Load(Config.My.GetSAname(ChartType.Phenomena, ChartType.Phenomena), out aSysm);
        aParams.Aspects.AddRange(aSysm.Aspects.Where(a => a.Major));
      }
      aParams.FixedCI = null;
      aParams.CalcAspects = true;
      aParams.LastAspect = false;
      aParams.CalcIngress = true; aParams.CalcIngressCoLat = false;
      _aspct = new Aspectar(ci, aParams, _tsPB);
    }
    #endregion
    #region Load
    protected override void LoadData()
    { base.LoadData();
      cal = CalendarTable(_aspct, _tsPB);
      dgvList.DataSource = bsList;
      Text = $"{_caption}: {_aspct.TransitCI.DT.Date:d} - {_aspct.AParams.DtEnd.Date:d}, {Str.GetResourceString("Time zone")}: {_aspct.TransitCI.Place.TZoneID}";
      bsList.DataSource = cal;
    }
    public static DataTable CalendarTable(Aspectar aspct, ToolStripProgressBar tsPB= null)
    { aspct.Calc(null);
      PB_Init(tsPB);
      var result = new DataTable("Calendar");
      result.Columns.Add("Date", typeof(DateTime));
      result.Columns.Add("DateStart", typeof(DateTimeOffset));
      result.Columns.Add("DateEnd", typeof(DateTimeOffset));
      result.Columns.Add("Lon", typeof(string));
      result.Columns.Add("Asp", typeof(string));
      result.Columns.Add("Color", typeof(Color));
      result.Columns.Add("Planet", typeof(string));
      result.Columns.Add("MoonSign", typeof(string));
      // The key on Date lets Rows.Find look up a day by its DateTime; a second row for the same
      // date would be rejected.
      result.PrimaryKey = new[] { result.Columns["Date"] };
      
      var StartDate = new EDateTime(aspct.TransitCI.DT);
      EDateTime DtEnd = new EDateTime(aspct.AParams.DtEnd);
      PB_SetMax(tsPB, (DtEnd.DT - StartDate.DT).TotalDays);
      var ingr = aspct.EventList.Where(ev => (ev.Kind == EventKind.Ingress));
      // Dates strictly before DtEnd get a row.
      for (EDateTime date = new EDateTime(StartDate); date < DtEnd; date.Increment(DateInterval.Day, 1))
      { var dr = result.NewRow(); dr["Date"] = date.Date;
        result.Rows.Add(dr);
      }
      foreach (var ingress in ingr)
      { var prevIngr = ingr.OrderByDescending(ev => (ev.Dt)).FirstOrDefault(ev => ev.Dt < ingress.Dt);
        // The last aspect event strictly between the previous ingress and this ingress.
        var m = aspct.EventList.Where(ev => (ev.Kind == EventKind.Aspect) && (ev.Dt > (prevIngr?.Dt ?? StartDate)) && (ev.Dt < ingress.Dt))
                .OrderByDescending(ev => ev.Dt).FirstOrDefault(ev => ev.Dt < ingress.Dt);
        // With no such aspect, the span starts at StartDate and the aspect columns stay empty,
        // with Black as the colour.
        DateTimeOffset vocStart = m?.Dt?.DT ?? StartDate.DT;
        DateTime dayStart = vocStart.Date;
        var dr = result.Rows.Find(dayStart);
        dr["DateStart"] = vocStart;
        dr["Lon"] = m?.TransitObjPos?.Lon?.ToString("D$m", null);
        dr["Asp"] = m?.AspectSymbol;
        dr["Color"] = m?.AI.Color ?? Color.Black;
        dr["Planet"] = m?.FixedObjGlyph;
        DateTime dayEnd = ingress.Dt.DT.Date;
        // A span that crosses midnight is split over days. For a start on Monday at 20:15 and an
        // ingress on Wednesday at 03:40, Monday gets 20:15–23:59, Tuesday 00:00–23:59 and
        // Wednesday starts at 00:00.
        if (dayEnd != dayStart)
        { dr["DateEnd"] = new DateTimeOffset(dayStart.AddDays(1).AddMinutes(-1), vocStart.Offset);
          TimeSpan ts = (dayEnd - dayStart);
          // In the Monday-to-Wednesday example, numDays is 2, so the loop fills only Tuesday.
          int numDays = (int)ts.TotalDays;
          for (int j = 1; j < numDays; j++)
          { dr = result.Rows.Find(dayStart.AddDays(j));
            if (dr != null)
            { dr["DateStart"] = new DateTimeOffset(dayStart.AddDays(j), ingress.Dt.DT.Offset);
              dr["DateEnd"] = new DateTimeOffset(dayStart.AddDays(j + 1).AddMinutes(-1), vocStart.Offset);
            }
          }
          dr = result.Rows.Find(dayEnd);
          if (dr != null) dr["DateStart"] = new DateTimeOffset(dayEnd, ingress.Dt.DT.Offset);
        }
        // dr is now the end-day row for a split span, or the start row when start and end fall on
        // the same day.
        if (dr != null)
        { dr["DateEnd"] = ingress.Dt.DT;
          dr["MoonSign"] = ingress.FixedObjGlyph;
        }
        PB_PerformStep(tsPB);
      }
      PB_Hide(tsPB);
      return result;
    }
    /// <summary>
    /// For each new grid row, a non-empty Asp cell takes the row's stored Color. The DW cell is
    /// shaded on Saturday and Sunday; a missing date counts as Monday and keeps the default
    /// background.
    /// </summary>
    private void dgvList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
    { for (int index = e.RowIndex; index < e.RowIndex + e.RowCount; index++)
      { var row = (sender as DataGridView).Rows[index];
        var dr = (row.DataBoundItem as DataRowView)?.Row;
        if (dr != null)
        { if (!string.IsNullOrEmpty(dr["Asp"].ToString())) row.Cells["Asp"].Style.ForeColor = (Color)dr["Color"];
        }
        DateTime? d = row.Cells["Date"].Value as DateTime?;
        DayOfWeek dw = !d.HasValue ? DayOfWeek.Monday : d.Value.DayOfWeek;
        if (dw == DayOfWeek.Saturday || dw == DayOfWeek.Sunday) row.Cells["DW"].Style.BackColor = SystemColors.Control;
        else row.Cells["DW"].Style.BackColor = row.DefaultCellStyle.BackColor;
      }
    }
    private void dgvList_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
    { }
    /// <summary>
    /// After the dialog closes, it offers to save unsaved parameters. It then re-initialises the
    /// Aspectar and rebuilds the table through LoadData.
    /// </summary>
    private void CustomizeVOC(object sender, EventArgs e)
    { var dlg = new FrmAspectarTemplate(_aspct.AParams, null);
      dlg.HideForVOC(true);
      dlg.ShowDialog();
      if (_aspct.AParams.Saved == false)
        if (MessageBox.Show(Str.RES_fileSaveConfirm, Str.RES_dlgConfirm, MessageBoxButtons.YesNo) == DialogResult.Yes)
          _aspct.AParams.Save();
      _aspct.Init();
      LoadData();
    }
    #endregion
    #region UI
    protected override void Dispose(bool disposing)
    { if (disposing)
      { if (components != null) components.Dispose(); }
      base.Dispose(disposing);
    }

    /// <summary>
    /// DW and Date both bind to the Date field; RowsAdded reads the Date cell to shade DW.
    /// </summary>
    private void InitializeComponent()
    { components = new System.ComponentModel.Container();
      var dataGridViewCellStyle1 = new DataGridViewCellStyle();
      var dataGridViewCellStyle2 = new DataGridViewCellStyle();
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCalendarVOC));
      var dataGridViewCellStyle3 = new DataGridViewCellStyle();
      var dataGridViewCellStyle4 = new DataGridViewCellStyle();
      var dataGridViewCellStyle5 = new DataGridViewCellStyle();
      var dataGridViewCellStyle6 = new DataGridViewCellStyle();
      var dataGridViewCellStyle7 = new DataGridViewCellStyle();
      var dataGridViewCellStyle8 = new DataGridViewCellStyle();
      var dataGridViewCellStyle9 = new DataGridViewCellStyle();
      bsList = new BindingSource(components);
      dgvList = new Adv.Windows.Forms.DataGridViewSv();
      DW = new DataGridViewTextBoxColumn();
      Date = new DataGridViewTextBoxColumn();
      TimeStart = new DataGridViewTextBoxColumn();
      TimeEnd = new DataGridViewTextBoxColumn();
      Lon = new DataGridViewTextBoxColumn();
      Asp = new DataGridViewTextBoxColumn();
      Planet = new DataGridViewTextBoxColumn();
      MoonSign = new DataGridViewTextBoxColumn();
      ((System.ComponentModel.ISupportInitialize)(bsSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(bsList)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(dgvList)).BeginInit();
      SuspendLayout();
      // 
      // dgvList
      // 
      dgvList.AllowUserToAddRows = false;
      dgvList.AllowUserToDeleteRows = false;
      dgvList.AllowUserToOrderColumns = true;
      dgvList.BackgroundColor = SystemColors.Control;
      dgvList.BorderStyle = BorderStyle.None;
      dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = SystemColors.Control;
      dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
      dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
      dgvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      dgvList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dgvList.Columns.AddRange(DW, Date, TimeStart, TimeEnd, Lon, Asp, Planet, MoonSign);
      resources.ApplyResources(dgvList, "dgvList");
      dgvList.Name = "dgvList";
      dgvList.ReadOnly = true;
      dgvList.CellToolTipTextNeeded += dgvList_CellToolTipTextNeeded;
      dgvList.RowsAdded += dgvList_RowsAdded;
      // 
      // DW
      // 
      resources.ApplyResources(DW, "DW");
      DW.DataPropertyName = "Date";
      dataGridViewCellStyle2.Format = "";
      DW.DefaultCellStyle = dataGridViewCellStyle2;
      DW.Name = "DW";
      DW.ReadOnly = true;
      DW.SortMode = DataGridViewColumnSortMode.NotSortable;
      // 
      // Date
      // 
      resources.ApplyResources(Date, "Date");
      Date.DataPropertyName = "Date";
      dataGridViewCellStyle3.Format = "";
      Date.DefaultCellStyle = dataGridViewCellStyle3;
      Date.Name = "Date";
      Date.ReadOnly = true;
      Date.SortMode = DataGridViewColumnSortMode.NotSortable;
      // 
      // TimeStart
      // 
      TimeStart.DataPropertyName = "DateStart";
      dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle4.Format = "";
      TimeStart.DefaultCellStyle = dataGridViewCellStyle4;
      resources.ApplyResources(TimeStart, "TimeStart");
      TimeStart.Name = "TimeStart";
      TimeStart.ReadOnly = true;
      TimeStart.SortMode = DataGridViewColumnSortMode.NotSortable;
      // 
      // TimeEnd
      // 
      TimeEnd.DataPropertyName = "DateEnd";
      dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle5.Format = "";
      TimeEnd.DefaultCellStyle = dataGridViewCellStyle5;
      resources.ApplyResources(TimeEnd, "TimeEnd");
      TimeEnd.Name = "TimeEnd";
      TimeEnd.ReadOnly = true;
      TimeEnd.SortMode = DataGridViewColumnSortMode.NotSortable;
      // 
      // Lon
      // 
      Lon.DataPropertyName = "Lon";
      dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
      Lon.DefaultCellStyle = dataGridViewCellStyle6;
      resources.ApplyResources(Lon, "Lon");
      Lon.Name = "Lon";
      Lon.ReadOnly = true;
      Lon.SortMode = DataGridViewColumnSortMode.NotSortable;
      // 
      // Asp
      // 
      Asp.DataPropertyName = "Asp";
      dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
      Asp.DefaultCellStyle = dataGridViewCellStyle7;
      resources.ApplyResources(Asp, "Asp");
      Asp.Name = "Asp";
      Asp.ReadOnly = true;
      Asp.SortMode = DataGridViewColumnSortMode.NotSortable;
      // 
      // Planet
      // 
      Planet.DataPropertyName = "Planet";
      dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
      Planet.DefaultCellStyle = dataGridViewCellStyle8;
      resources.ApplyResources(Planet, "Planet");
      Planet.Name = "Planet";
      Planet.ReadOnly = true;
      Planet.SortMode = DataGridViewColumnSortMode.NotSortable;
      // 
      // MoonSign
      // 
      MoonSign.DataPropertyName = "MoonSign";
      dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.TopCenter;
      MoonSign.DefaultCellStyle = dataGridViewCellStyle9;
      resources.ApplyResources(MoonSign, "MoonSign");
      MoonSign.Name = "MoonSign";
      MoonSign.ReadOnly = true;
      MoonSign.SortMode = DataGridViewColumnSortMode.NotSortable;
      // 
      // FrmCalendarVOC
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(dgvList);
      Controls.SetChildIndex(dgvList, 0);
      Name = "FrmCalendarVOC";
      ((System.ComponentModel.ISupportInitialize)(bsSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(bsList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(dgvList)).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }

    private System.ComponentModel.IContainer components;
    private BindingSource bsList;
    private Adv.Windows.Forms.DataGridViewSv dgvList;
    private DataGridViewTextBoxColumn DW;
    private DataGridViewTextBoxColumn Date;
    private DataGridViewTextBoxColumn TimeStart;
    private DataGridViewTextBoxColumn TimeEnd;
    private DataGridViewTextBoxColumn Lon;
    private DataGridViewTextBoxColumn Asp;
    private DataGridViewTextBoxColumn Planet;
    private DataGridViewTextBoxColumn MoonSign;
    #endregion
  }
}
