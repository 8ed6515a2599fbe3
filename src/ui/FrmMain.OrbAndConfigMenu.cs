/*
 * Handles FrmMain menu and control events: it opens the planetary period, dignity and time-house
 * windows, switches the active astrological configuration, sets the orb multiplier from a
 * trackbar, and rescales the visit-card picture. Choosing a configuration loads it into Config.My,
 * applies it, then resets and redraws Desk, in that order. The trackbar stores its value in
 * Global.Get.OrbTrackValue and redraws aspects only while the form is visible.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

using static Garvevia.Desktop;

#endregion

namespace Garvevia.ui {
  public partial class FrmMain : Form {

    #region Private methods

    private void zodiacalAphesisToolStripMenuItem_Click(object sender, EventArgs e) {


      // The window title comes from the clicked item's text, or null if the sender is not a menu
      // item.
      FrmPlanetaryPeriods frm = new FrmPlanetaryPeriods(new Aphesis(), (sender as ToolStripMenuItem)?.Text);
      frm.Name = "FrmAphesis";
      frm.Show();
    }
    private void powerByHuberToolStripMenuItem_Click(object sender, EventArgs e) {

      new FrmDignitiesHuber((sender as ToolStripMenuItem)?.Text).Show();
    }
    private void timeByAxisToolStripMenuItem_Click(object sender, EventArgs e) {

      // Acts as a toggle, but only when the chart list has rows: it opens a FrmTimeHouses window
      // if none is open and closes the open one otherwise.
      if (dgvChartList.RowCount > 0) {
        Form frmTH = Misc.GetOpen(typeof(FrmTimeHouses)) ?? null;

        if (frmTH == null) {
          Point p = pnlChart2i.PointToScreen(Point.Empty);
          // X is the screen-space right edge of pnlChart2i, less 3 pixels.
          frmTH = new FrmTimeHouses(new Point(p.X + pnlChart2i.Width - 3, pnlChart2i.Height - 3));
          timerLiveCharts.Stop();
          dgvChartList.Invalidate();
          frmTH.Show();
        }
        else {
          frmTH.Close();
        }
      }
    }
    private void ContextMenuConfigSel_Opening(object sender, System.ComponentModel.CancelEventArgs e) {

      // The menu is rebuilt on every opening, so configs added on disk appear, and only the item
      // matching the current config name is checked.
      List<string> cList = new List<string>();
      AstroConfig.UpdateCfgList(cList);
      contextMenuConfigSel.Items.Clear();
      foreach (string s in cList) {
        contextMenuConfigSel.Items.Add(new ToolStripMenuItem(s, null, tsmiConfig_Click) { Checked = s == Config.AstroConfigName });
      }
    }

    private void tsmiConfig_Click(object sender, EventArgs e) {

      // The clicked item's text is used as the config name to build the file path, so item texts
      // must stay exact config names.
      AstroConfig.LoadFromFile(AstroConfig.ConfigFilePath((sender as ToolStripMenuItem).Text), out Config.My);

      Config.ApplyAstroConfig(false); //Apply chosen setting to registry and properties (and reset cache)

      Desk.Reset(); //recalc

      Desk.Invalidate(false, false, true); //redraw

    }


    private void trbOrb_ValueChanged(object sender, EventArgs e) {

      Global.Get.OrbTrackValue = trbOrb.Value;

      // Skips redrawing while the form is hidden, for example while it is still being set up.
      if (Visible) {
        Desk.Invalidate(false, true, true); //Redraw aspects and invalidate chart picture cache
      }
    }
    private void trbOrb_MouseMove(object sender, MouseEventArgs e) {
      TrackBar tb = sender as TrackBar;
      if (tb != null) {
        string text = null;

        // The tooltip is set only when its text changes, so it is not reset on every mouse move; a
        // multiplier of 1.0 shows "100%".
        if (toolTip1.GetToolTip(tb) != (text = string.Format("{0}%", Global.Get.OrbMultiplier * 100d))) {
          toolTip1.SetToolTip(tb, text);
        }
      }
    }

    private void resetToolStripMenuItem_Click(object sender, EventArgs e) {
      // Setting Value raises trbOrb_ValueChanged, which stores the value and redraws.
      trbOrb.Value = 10;
    }

    private void ShowHideOrbCorrection() {
      pnlOrb.Visible = Garvevia.Properties.Settings.Default.OrbsAdjustment;
    }

    private void orbCorrectionToolStripMenuItem_Click(object sender, EventArgs e) {
      Garvevia.Properties.Settings.Default.OrbsAdjustment = orbsAdjustmentToolStripMenuItem.Checked;
      ShowHideOrbCorrection();
    }

    private void coalescentToolStripMenuItem_Click(object sender, EventArgs e) {



      // The dialog opens only if CreateNewCI produced a chart.
      CreateNewCI(ChartType.Coalescent, out ChartInfo newCI, false);

      if (newCI != null) {
        newChartDialog(newCI, "");
      }
    }

    #endregion

    #region Events

    private void pbxPicture_Paint(object sender, PaintEventArgs e) {

      int newHeight = 0;

      Image img = pbxPicture.Tag as Bitmap;

      if (img != null) {
        // Keeps the source aspect ratio: a 200-pixel-wide box with a 400x300 source gives a height
        // of 150.
        newHeight = (int)((float)pbxPicture.Width * (float)img.Height / img.Width);

        // Rescales only when the size differs, because assigning Image repaints and would
        // otherwise repeat every paint.
        if (pbxPicture.Image.Width != pbxPicture.Width || pbxPicture.Image.Height != newHeight) {

          pbxPicture.Image = (Image)new Bitmap(img, pbxPicture.Width, newHeight);

        }
      }
    }

    private void pnlVisitCard_Resize(object sender, EventArgs e) {
      RefreshPictureBox(false);
    }

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the shared static periods once, before any FrmMain exists.
    /// </summary>
    static FrmMain() {
      paramFW = new IntPeriod();
      paramTH = new IntPeriod();
    }

    #endregion
  }
}
