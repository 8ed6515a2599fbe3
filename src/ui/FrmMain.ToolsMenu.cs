/*
 * Handles the main form's Tools menu, chart-list commands and positions context menu. Each handler
 * either opens a window, or flips a setting in Config.My and then refreshes the chart panel,
 * positions or coordinate list. Editor dialogs are modal, and a change handler is attached only
 * while the dialog is open, so each edit redraws the charts at once. Live charts are moved to the
 * current time both by the Live toggle and by a timer tick, and both paths go through
 * RecalcLiveChart. The positions menu stores its chart number in sortingToolStripLabel.Tag when it
 * opens, and the sort handler reads that value later.
 */
using Garvevia.ui.charts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Garvevia.ui;

namespace Garvevia.ui
{
  public partial class FrmMain : Form
  {
    private void capturePictureToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Panel pnl = pnlChart;
      // DrawToBitmap renders the panel and its child controls into a bitmap of the panel's size,
      // which is then put on the clipboard.
      using (var bmp = new System.Drawing.Bitmap(pnl.Width, pnl.Height, pnl.CreateGraphics()))
      {
        pnl.DrawToBitmap(bmp, pnl.ClientRectangle);
        Clipboard.SetImage(bmp);
      }
    }

    private void CheckForUpdates(bool silent = true)
    {
      Updater upd = new Updater();
      // The flag is inverted, so a silent check passes false. The progress bar, cancel button and
      // status label are handed over for progress reporting.
      upd.CheckUpdates(!silent, toolStripProgressBar, tsbtnCancel, tsslStatus);
    }

    private void checkUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
    {
      CheckForUpdates(false);
    }

    private void midpointsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      var frmMp = new FrmMidpointsList(midpointsToolStripMenuItem.Text);

      frmMp.Show();
    }

    private void tsmiAPoints_Click(object sender, EventArgs e)
    {
      var fileList = AspectPoints.FileList();
      // The handler first recalculates the object set from the changed aspect points. When the
      // conditional filter is on, positions and the coordinate list are redone too, and the panel
      // is redrawn in either case.
      var frmApsPnts = new FrmAspPoints(wheelCharts.AspTbl.Apn, fileList) { EditFile = false };
      EventHandler eh = (o, a) =>
      {
        wheelCharts.AspTbl.Apn.CalcObjSet();
        if (wheelCharts.ConditionalFilter)
        {
          InvalidatePositions(true);

          Desk.RefreshCoorList();
        }
        InvalidateChartsPanel(false);
      };
      frmApsPnts.ApnChanged += eh;
      frmApsPnts.ShowDialog();
      // The handler is detached once the modal dialog closes, so a later dialog cannot trigger it.
      frmApsPnts.ApnChanged -= eh;
    }

    private void tsmiObjectSet_Click(object sender, EventArgs e)
    {
      int index = 0;
      var os = wheelCharts.Chart[index].Objs.Display;
      var txt = wheelCharts.Chart[index].DataStringShort;
      int index2 = 1;
      // Chart 1 may be null, so ?. passes a null set and caption for the second panel instead of
      // throwing. Chart 0 is read without that check.
      var os2 = wheelCharts.Chart[index2]?.Objs.Display;
      var txt2 = wheelCharts.Chart[index2]?.DataStringShort;
      var frmObjSetEdit = new FrmObjSetEdit(os, txt, ObjSetPnlStyle.DisplayedBodies, os2, txt2, ObjSetPnlStyle.DisplayedBodies);
      EventHandler osEvent = (o, a) =>
      {
        InvalidateChartsPanel(false);
      };
      frmObjSetEdit.ObjSetChanged += osEvent;
      frmObjSetEdit.ShowDialog();
      frmObjSetEdit.ObjSetChanged -= osEvent;
    }

    private void tsmiConditionalFilter_Click(object sender, EventArgs e)
    {
      // The new value is saved to config and copied to wheelCharts. The coordinate list is
      // refreshed before positions and the panel are invalidated.
      Config.My.ConditionalFilter = !Config.My.ConditionalFilter;
      wheelCharts.ConditionalFilter = Config.My.ConditionalFilter;
      Desk.RefreshCoorList();
      InvalidatePositions(true);
      InvalidateChartsPanel(false);
    }

    private void tsmiAspectsMode_Click(object sender, EventArgs e)
    {
      ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
      // Several menu items share this handler, and each item's Tag holds its AspDrawMethod.
      Config.My.DrawAspMethod = (AspDrawMethod)tsmi.Tag;
      ResetCharts();
    }

    private void coordinatesObjectsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      int chInd;
      ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
      // The chart index is the Tag of the control the context menu was opened over, and that Tag
      // must be an int index into Desk.Charts. The editor has no second panel.
      chInd = (int)((ContextMenuStrip)tsmi.GetCurrentParent()).SourceControl.Tag;
      var frmObjSetEdit = new FrmObjSetEdit(Desk.Charts[chInd].Objs.List, Desk.Charts[chInd].DataStringShort,
        ObjSetPnlStyle.AllObjSetNoStars, null, null, ObjSetPnlStyle.AllObjSetBodies);
      frmObjSetEdit.Text = tsmi.Text;
      EventHandler osEvent = (o, a) =>
      {
        Desk.RefreshCoorList();
        InvalidatePositions(true);
      };
      frmObjSetEdit.ObjSetChanged += osEvent;
      frmObjSetEdit.ShowDialog();
      frmObjSetEdit.ObjSetChanged -= osEvent;
    }

    private void tsmiAspectFilter_Click(object sender, EventArgs e)
    {
      var frmApFilterEdit = new FrmAspFilterEdit();
      EventHandler eh = (o, a) =>
      {
        InvalidateChartsPanel(false);
      };
      frmApFilterEdit.FilterChanged += eh;
      frmApFilterEdit.ShowDialog();
      frmApFilterEdit.FilterChanged -= eh;
    }

    private void txbChartInfo_PlayScrollBars(object sender, EventArgs e)
    {

    }

    private void pnlChart_Resize(object sender, EventArgs e)
    {
      // The width is the height plus twice pnlChart1iWidthIni, capped at the width of
      // scMain.Panel1. For example, height 500 and ini 100 give 700, which a 600-wide Panel1 cuts
      // to 600.
      pnlChart.Width = Math.Min(pnlChart.Height + pnlChart1iWidthIni * 2, scMain.Panel1.Width);
      PositionsUpdateHeight();
    }

    private void liveChartToolStripMenuItem_Click(object sender, EventArgs e)
    {
      var chi = bsChartList.Current as ChartInfo;
      // This acts only on the current row, and only if its chart type is in the LiveAllowed group.
      if (chi is null) return;
      if (!ChartTypeGroup.IsInGroup(chi.Type, ChartTypeGroup.LiveAllowed)) return;
      // Live follows the menu item's checked state, and a sender that is not a menu item clears
      // it. Column 3 is then redrawn.
      chi.Live = sender is ToolStripMenuItem tsmi && tsmi.Checked;
      RecalcLiveChart(bsChartList.Position);
      dgvChartList.InvalidateColumn(3);
    }

    private void RecalcLiveChart(int index)
    {
      var workChi = Desk.WorkList.ChartList[index];
      // Charts that are not live are skipped, so the timer can call this for every row.
      if (!workChi.Live) return;
      // The time is set to now on a copy, and BC era is cleared because the current time is AD.
      // The work item is then updated from that copy.
      var chiData = new ChartInfo(workChi);
      chiData.DT.DT = DateTimeOffset.Now;
      if (chiData.DT.EraBC) chiData.DT.EraBC = false;
      workChi.UpdateData(chiData, Desk.WorkList.ChartList);
      // A bound list is refreshed through the binding source; otherwise only the grid row is
      // repainted.
      if (Desk.WorkListBound)
        bsChartList.ResetItem(index);
      else
        dgvChartList.InvalidateRow(index);
      // If the chart is shown as Active1 it redraws slot 0, and if shown as Active2 it redraws
      // slot 1.
      if (index == Desk.Active1 || index == Desk.Active2)
        Desk.Invalidate(index == Desk.Active1 ? 0 : 1, true, true);
    }

    private void timerLiveCharts_Tick(object sender, EventArgs e)
    {
      // The timer is stopped while charts are recalculated. List-change events are suspended
      // during the loop and turned back on afterwards. The timer restarts only if the
      // LiveChartsEnabled setting is on.
      timerLiveCharts.Stop();
      if (Desk.WorkList.ChartList.Any(ci => ci.Live))
      {
        Desk.WorkList.ChartList.RaiseListChangedEvents = false;
        for (int i = 0; i < Desk.WorkList.ChartList.Count; i++) RecalcLiveChart(i);
        Desk.WorkList.ChartList.RaiseListChangedEvents = true;
      }
      timerLiveCharts.Enabled = Properties.Settings.Default.LiveChartsEnabled;
    }
    private void sunMoonCalendarToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
      var chi = new ChartInfo(ChartType.Horary) { HouseSys = HS.None };
      AspectarParams apPar;
      // Each OK opens another non-modal calendar and shows the dialog again with the same chart
      // info, so several calendars can be opened in a row. Cancel ends the loop.
      while (true)
      {
        // Fresh parameters are made on each pass with a period of 31. The caption is null when the
        // sender is not a menu item.
        apPar = new AspectarParams() { Period = 31 };
        if (new FrmChartInfo(chi, tsmi == null ? null : tsmi.Text, null, apPar,
            CIFlags.HideHS | CIFlags.HideAspectarParams | CIFlags.KeepCaption).ShowDialog() != DialogResult.OK)
          break;
        new FrmCalendarSM(chi, apPar, toolStripProgressBar).Show();
      }
    }

    private void voidOfCourseMoonToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
      var chi = new ChartInfo(ChartType.Horary) { HouseSys = HS.None };
      AspectarParams apPar;
      while (true)
      {
        apPar = new AspectarParams();
        // Moon void-of-course defaults are applied to the fresh parameters before Load is called.
        apPar.DefaultMoonVOC();
        apPar.Load();
        if (new FrmChartInfo(chi, tsmi == null ? null : tsmi.Text, null, apPar,
            CIFlags.HideHS | CIFlags.HideAspectarParams | CIFlags.KeepCaption).ShowDialog() != DialogResult.OK)
          break;
        new FrmCalendarVOC(chi, apPar, toolStripProgressBar).Show();
      }
    }

    private void planetaryHoursToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
      var chi = new ChartInfo(ChartType.Horary) { HouseSys = HS.None };
      AspectarParams apPar;
      while (true)
      {
        // Same loop as the calendars above, with a period of 1.
        apPar = new AspectarParams() { Period = 1 };
        if (new FrmChartInfo(chi, tsmi == null ? null : tsmi.Text, null, apPar,
            CIFlags.HideHS | CIFlags.HideAspectarParams | CIFlags.KeepCaption).ShowDialog() != DialogResult.OK)
          break;
        new FrmCalendarPH(chi, apPar, toolStripProgressBar).Show();
      }
    }
    private void pnlChart_Paint(object sender, PaintEventArgs e)
    {
      // When the work list is not bound, two 50-pixel red lines are drawn at the panel's top-left
      // corner.
      if (!Desk.WorkListBound)
      {
        var r = pnlChart.ClientRectangle;
        e.Graphics.DrawLine(System.Drawing.Pens.Red, r.X, r.Y, r.X + 50, r.Y);
        e.Graphics.DrawLine(System.Drawing.Pens.Red, r.X, r.Y, r.X, r.Y + 50);
      }
    }

    private void txbChartInfo_LinkClicked(object sender, LinkClickedEventArgs e)
    {
      Misc.LaunchWeblink(e.LinkText);
    }

    private void affeticToolStripMenuItem_Click(object sender, EventArgs e)
    {
      new FrmDignities(affeticToolStripMenuItem.Text).Show();
    }
    private void trueNodeToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Any value other than TrueNode switches to TrueNode, and TrueNode switches back to Node.
      // Lilith below works the same way.
      Config.My.LunarNode = Config.My.LunarNode == Body.TrueNode ? Body.Node : Body.TrueNode;
      Desk.Invalidate(false);
    }

    private void trueLilithToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Config.My.BlackMoon = Config.My.BlackMoon == Body.TrueLilith ? Body.BlackMoon : Body.TrueLilith;
      Desk.Invalidate(false);
    }

    private void toolsToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
    {
      // The check marks are rebuilt from config each time the menu opens, because the toggles
      // change only config.
      trueLilithToolStripMenuItem.Checked = (Config.My.BlackMoon == Body.TrueLilith);
      trueNodeToolStripMenuItem.Checked = (Config.My.LunarNode == Body.TrueNode);
    }

    private void moveUpToolStripMenuItem_Click(object sender, EventArgs e)
    {
      DataGridViewLib.DgvProc.RowsMoveUp(dgvChartList);
    }

    private void moveDownToolStripMenuItem_Click(object sender, EventArgs e)
    {
      DataGridViewLib.DgvProc.RowsMoveDown(dgvChartList);
    }
    /// <summary>
    /// This gives the index into CoordinatesOrder. It returns 0 unless the menu's source is a grid
    /// whose name ends in "2"; that grid gives 1 if its int Tag is nonzero and 2 if the Tag is 0.
    /// </summary>
    private int NumBySender(object sender)
    {
      System.Windows.Forms.DataGridView dgv;
      dgv = (sender as ContextMenuStrip).SourceControl as System.Windows.Forms.DataGridView;
      if (dgv == null) return 0;
      if (!dgv.Name.EndsWith("2")) return 0;
      return (int)dgv.Tag != 0 ? 1 : 2;
    }
    private void contextMenuPos_Opening(object sender, CancelEventArgs e)
    {
      int chNum = NumBySender(sender);
      // The chart number is kept here for coorOrderToolStripMenuItem_Click, which runs after this
      // opening handler.
      sortingToolStripLabel.Tag = chNum;
      foreach (ToolStripItem i in contextMenuPos.Items)
      {
        // Items tagged with a CoorOrder are checked when they match the order saved for this chart
        // number.
        if (i is ToolStripMenuItem mi && mi.Tag is CoorOrder co)
          mi.Checked = Config.My.CoordinatesOrder[chNum] == co;
        if (i.Name == "coLat")
        {
          // The coLat item appears only for chart number 2, and its check is set only there. The
          // two house-position items below are hidden for that number.
          i.Visible = chNum == 2;
          if (chNum == 2 && i is ToolStripMenuItem cmi && cmi.Tag is CoLatToShow cs)
            cmi.Checked = Config.My.CoordinatesCoLatToShow == cs;
        }
      }
      coLatFilteredToolStripMenuItem.Checked = Config.My.CoordinatesCoLatUseFilter;
      positionInHouseToolStripMenuItem.Visible = (chNum != 2);
      positionInHouseOfSecondChartToolStripMenuItem.Visible = (chNum != 2);
    }

    private void coorOrderToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // This relies on contextMenuPos_Opening having set the Tag first.
      int chNum = (int)sortingToolStripLabel.Tag;
      Config.My.CoordinatesOrder[chNum] = (CoorOrder)(sender as ToolStripMenuItem).Tag;
      // Panel elements are rebuilt before the redraw so the new order, or the coLat choices below,
      // take effect.
      ResetChartsPanelElements();
      InvalidateChartsPanel(false);
    }

    private void coLatToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Config.My.CoordinatesCoLatToShow = (CoLatToShow)(sender as ToolStripMenuItem).Tag;
      ResetChartsPanelElements();
      InvalidateChartsPanel(false);
    }

    private void coLatFilteredToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Config.My.CoordinatesCoLatUseFilter = !Config.My.CoordinatesCoLatUseFilter;
      ResetChartsPanelElements();
      InvalidateChartsPanel(false);
    }

    private void lotsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // RefreshWheel is handed to the form as a callback.
      new FrmLots(RefreshWheel).Show();
    }
    private void firdarClassicToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // The same form class is reused for each period scheme, and each gets a distinct Name. The
      // caption is null when the sender is not a menu item.
      var fpp = new FrmPlanetaryPeriods(new FirdarClassic(), (sender as ToolStripMenuItem)?.Text);
      fpp.Name = "FrmFirdarClassic";
      fpp.Show();
    }

    private void firdarZollerToolStripMenuItem_Click(object sender, EventArgs e)
    {
      var fpp = new FrmPlanetaryPeriods(new FirdarZoller(), (sender as ToolStripMenuItem)?.Text);
      fpp.Name = "FrmFirdarZoller";
      fpp.Show();
    }
    private void firdarChaldeanToolStripMenuItem_Click(object sender, EventArgs e)
    {
      var fpp = new FrmPlanetaryPeriods(new FirdarChaldean(), (sender as ToolStripMenuItem)?.Text);
      fpp.Name = "FrmFirdarChaldean";
      fpp.Show();
    }
    private void firdarInSolarReturnToolStripMenuItem_Click(object sender, EventArgs e)
    {
      var fpp = new FrmPlanetaryPeriods(new MinorFirdar(), (sender as ToolStripMenuItem)?.Text);
      fpp.Name = "FrmFirdarSolar";
      fpp.Show();
    }

    private void decenniaToolStripMenuItem_Click(object sender, EventArgs e)
    {
      var fpp = new FrmPlanetaryPeriods(new Decennia(), (sender as ToolStripMenuItem)?.Text);
      fpp.Name = "FrmDecennia";
      fpp.Show();
    }
  }
}
