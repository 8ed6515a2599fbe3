/*
 * Handlers on the main form for its menus and status bar. The two rectification items build a
 * Profections chart from the active chart, let the user edit it in a modal FrmChartInfo, and run
 * the Rectification calculation only when that dialog returns OK. Full-screen mode stores the
 * previous window state in the menu item's Tag and marks statusStripMain.Tag, which the progress
 * bar's visibility handler reads to decide whether the strip may reappear. Status labels carry
 * ObjInfo tags that supply tooltip hints and context menus, and tooltips stay inactive while such
 * a menu is open. Interpretation output can switch the UI culture and text-language setting for
 * one run and restore them afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

using Garvevia.Charts;
using Garvevia.Components.Controls;
using Garvevia.Cosmos;
using Garvevia.Desktop;
using Garvevia.Helpers;
using Garvevia.MoonPhase;
using Garvevia.Systems;
using Garvevia.World;

namespace Garvevia.ui
{
  public partial class FrmMain : Form
  {
    /// <summary>
    /// Sets up a Profections chart from the active chart that advances 30 degrees per 365.2422
    /// days. The dialog and calculation run only when a chart row is selected and Config.CheckLite
    /// accepts the item text; otherwise the click does nothing.
    /// </summary>
    private void firstWeddingToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
      ChartInfo ci;

      if (dgvChartList.SelectedRows.Count > 0)
      {
        // The same ChartInfo instance is edited by the dialog and then passed to Rectification, so
        // the user's changes in FrmChartInfo reach the calculation.
        ci = new ChartInfo(ChartType.Profections, Desk.WorkList.ChartList[Desk.Active1]);
        ci.CalcMethod.Name = "Profections";
        ci.Name = tsmi.Text;
        ci.CalcMethod.Degrees = 30;
        ci.CalcMethod.ForDays = 365.2422;

        if (Config.CheckLite(tsmi.Text))
        {
          FrmChartInfo fci = new FrmChartInfo(ci, tsmi.Text, Desk.WorkList.ChartList, paramFW,
            CIFlags.HideHS | CIFlags.HideMemo | CIFlags.HideMethod);
          fci.lblSource1.Text = Str.GetResourceString("Chart for Rectification");

          if (fci.ShowDialog() == DialogResult.OK)
          {
            Rectification rect = new Rectification(ci, Desk.WorkList.ChartList, paramFW, toolStripProgressBar);
            rect.FirstWedding();

            new FrmRectFirstWedding(rect).Show(); 
          }
        }
      }
    }

    /// <summary>
    /// Unlike the first-wedding handler, this one shows an error when no row is selected or the
    /// active chart has no DT value.
    /// </summary>
    private void trutinaHermetisToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ChartInfo ci;
      string LabelSource = Str.GetResourceString("Chart for Rectification");
      string LabelPlace = Str.GetResourceString("Place of conception");      
      ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;

      if (dgvChartList.SelectedRows.Count > 0 && Desk.WorkList.ChartList[Desk.Active1].DT != null)
      {
        ci = new ChartInfo(ChartType.Profections, Desk.WorkList.ChartList[Desk.Active1]);
        // Builds a new Location from the first reference's place, so CalcMethod.Reference must
        // hold at least one entry. The dialog then shows this place under the "Place of
        // conception" title.
        ci.Place = new Location(ci.CalcMethod.Reference[0].Place);

        FrmChartInfo fci = new FrmChartInfo(ci, tsmi.Text, Desk.WorkList.ChartList, paramTH,
          CIFlags.HideHS | CIFlags.HideMemo | CIFlags.HideMethod | CIFlags.DisableSourceChart |
          CIFlags.ShowGestationalAge | CIFlags.ShowThAdvanced);

        fci.lblSource1.Text = LabelSource;
        fci.PlaceTitle = LabelPlace;

        if (fci.ShowDialog() == DialogResult.OK)
        {
          Rectification rect = new Rectification(ci, Desk.WorkList.ChartList, paramTH, toolStripProgressBar);

          rect.PreNat();

          new FrmRectPreNat(rect).Show();
        }
      }
      else
        Misc.ErrorMessage(Str.GetResourceString("Please select correct chart for rectification!"));
    }

    private void leaveOfMoonToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ChartInfo chart;
      ToolStripMenuItem item = (ToolStripMenuItem)sender;

      if (dgvChartList.SelectedRows.Count > 0)
      {
        chart = new ChartInfo(Desk.WorkList.ChartList[Desk.Active1]);
        MoonLeave(chart, item.Text);
      }
    }

    /// <summary>
    /// The three analysis items share one enabled state: the chart list is non-empty and the active
    /// chart is not symbolic. The &amp;&amp; short-circuit keeps an empty list from being indexed.
    /// </summary>
    private void tsmiAnalysis_DropDownOpened(object sender, EventArgs e)
    {
      leaveOfMoonToolStripMenuItem.Enabled = Desk.WorkList.ChartList.Count > 0 &&
        !ChartTypeGroup.IsInGroup(Desk.WorkList.ChartList[Desk.Active1].Type, ChartTypeGroup.SymbolicCharts);

      risesAndSetsToolStripMenuItem.Enabled = leaveOfMoonToolStripMenuItem.Enabled;
      starsToolStripMenuItem.Enabled = leaveOfMoonToolStripMenuItem.Enabled;
    }

    #region Main, collapsible, status bar
    /// <summary>
    /// When the item is checked, the current state and bounds are saved in its Tag, and true in
    /// statusStripMain.Tag marks the strip as hidden by full-screen mode. When it is unchecked,
    /// only the saved WindowState is reapplied, and both tags are cleared so the next entry saves
    /// fresh values.
    /// </summary>
    private void fullScreenModeToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
      WStateSize woldSize = tsmi.Tag as WStateSize;

      if (tsmi.Checked)
      {
        tsmi.Tag = new WStateSize() { State = WindowState, Bounds = Bounds };
        statusStripMain.Tag = true;
        statusStripMain.Visible = false;

        // A maximized window is first set to Normal so that the following switch to Maximized is a
        // real state change and takes effect with the border removed.
        if (WindowState == FormWindowState.Maximized)
        {
          SuspendLayout();
          WindowState = FormWindowState.Normal;
          ResumeLayout();
        }

        FormBorderStyle = FormBorderStyle.None;
        WindowState = FormWindowState.Maximized;
      }
      else
      {
        FormBorderStyle = FormBorderStyle.Sizable;

        if (woldSize != null)
        {
          WindowState = woldSize.State;
          tsmi.Tag = null;
        }
        else
          WindowState = FormWindowState.Normal;

        statusStripMain.Tag = null;
        statusStripMain.Visible = true;
      }

      this.ConfigInfoUpdate(false);
    }

    private void toolStripProgressBar_VisibleChanged(object sender, EventArgs e)
    {
      // Outside full-screen mode (Tag null) the strip is always visible. In full-screen mode it is
      // shown only while the progress bar is available, so progress stays visible during long
      // calculations.
      statusStripMain.Visible = toolStripProgressBar.Available || statusStripMain.Tag == null;
    }

    /// <summary>
    /// These three items open FrmRiseSets with the flag pairs true/false, false/true and true/true,
    /// with the shared progress bar passed in.
    /// </summary>
    private void planetsAndAsteroidsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      new FrmRiseSets(true, false, toolStripProgressBar).Show();
    }

    private void starsToolStripMenuItem1_Click(object sender, EventArgs e)
    {
      new FrmRiseSets(false, true, toolStripProgressBar).Show();
    }

    private void planetsAsteroidsAndStarsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      new FrmRiseSets(true, true, toolStripProgressBar).Show();
    }

    /// <summary>
    /// The tooltip is reassigned only when the hint differs from the current one, so hovering
    /// repeatedly does not reset it.
    /// </summary>
    private void lbl_MouseHover(object sender, EventArgs e)
    {
      Label lbl = (Label)sender;

      if (lbl.Tag != null)
        if (lbl.Tag is ObjInfo)
        {
          string s = (lbl.Tag as ObjInfo).Hint;

          if (toolTip1.GetToolTip(lbl) != s)
            toolTip1.SetToolTip(lbl, s);
        }
    }

    /// <summary>
    /// Shows the hint manually relative to the owning strip, at the label's right edge and 10
    /// pixels above its top. tssl_MouseLeave hides it again.
    /// </summary>
    private void tssl_MouseHover(object sender, EventArgs e)
    {
      ToolStripStatusLabel tsl = (ToolStripStatusLabel)sender;

      if (tsl.Tag != null)
        if (tsl.Tag is ObjInfo)
          toolTip1.Show((tsl.Tag as ObjInfo).Hint, tsl.GetCurrentParent(), tsl.Bounds.Right, tsl.Bounds.Top - 10);
    }

    private void tssl_MouseLeave(object sender, EventArgs e)
    {
      ToolStripStatusLabel tsl = (ToolStripStatusLabel)sender;

      toolTip1.Hide(tsl.GetCurrentParent());
    }

    private void DefaultInterpretation_Click(object sender, EventArgs e)
    {
      ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
      // Index 2 of Config.ilChart is used when two charts are selected; otherwise index 0 is used.
      int ilc = Desk.TwoChartsSelected ? 2 : 0;

      PerformInterpretation(tsmi.Text, Config.ilChart[ilc]);
    }

    /// <summary>
    /// Example: UI language en, text language ru, library language de. Both the UI culture and
    /// TxtCulture switch to de, interpretations are reset, and after display both are restored and
    /// interpretations are reset again. A library without IsoLanguage uses the text language, so at
    /// most the UI culture changes.
    /// </summary>
    private void PerformInterpretation(string name, InterpretationLib iLib)
    {
      string locale = iLib.IsoLanguage != null ? iLib.IsoLanguage : Config.TxtLanguageCode;
      CultureInfo info = null;
      string oldLocale = null;
      bool flag = false;

      //Меняем локаль
      if (Config.UILanguageCode != locale)
      {
        info = Thread.CurrentThread.CurrentUICulture;
        Thread.CurrentThread.CurrentUICulture = new CultureInfo(locale, false);
        flag = true;
      }

      if (locale != Config.TxtLanguageCode)
      {
        oldLocale = Config.TxtLanguageCode;

        Properties.Settings.Default["TxtCulture"] = locale;
        flag = true;
      }

      if (flag)
        Config.ResetInterpretations();

      // A setting of 1 forces HTML and 2 forces plain text; any other value defers to the
      // library's UseHTML.
      bool useHTML = Properties.Settings.Default.InterpretationHTML == 1 ||
        (Properties.Settings.Default.InterpretationHTML != 2 && iLib.UseHTML);

      Interpretation interpretation = new Interpretation(Desk.Charts, Desk.AspTbl, iLib,
        useHTML, toolStripProgressBar);

      // The text is produced after the locale switch, so it uses the temporary culture.
      if (useHTML)
      {
        FrmHTML frm = new FrmHTML();

        frm.DefaultText = name;
        frm.webBrowser.DocumentText = interpretation.InterpretationText();

        frm.Show();
      }
      else
        Garvevia.Components.Misc.NotepadHelper.ShowMessage(interpretation.InterpretationText(),
          name, true);

      //Восстанавливаем локаль
      if (oldLocale != null)
        Properties.Settings.Default["TxtCulture"] = oldLocale;

      if (info != null)
        Thread.CurrentThread.CurrentUICulture = info;

      if (flag)
        Config.ResetInterpretations();
    }

    /// <summary>
    /// Either mouse button opens the ObjInfo menu. The tooltip is hidden and deactivated so it
    /// cannot cover the menu, and RightClickMenu_Closed turns it back on.
    /// </summary>
    private void tssl_MouseDown(object sender, MouseEventArgs e)
    {
      MouseButtons mb = e.Button;

      if (mb == System.Windows.Forms.MouseButtons.Right || mb == System.Windows.Forms.MouseButtons.Left)
      {
        ToolStripStatusLabel tsmi = (ToolStripStatusLabel)sender;
        ContextMenuStrip cms;

        if (tsmi.Tag != null)
          if (tsmi.Tag is ObjInfo)
          {
            cms = (tsmi.Tag as ObjInfo).GetMenu();

            if (cms != null)
            {
              cms.Closed += new ToolStripDropDownClosedEventHandler(RightClickMenu_Closed);
              toolTip1.Hide(tsmi.GetCurrentParent());
              toolTip1.Active = false;
              cms.Show(tsmi.GetCurrentParent(), tsmi.Bounds.Right, tsmi.Bounds.Top);
            }
          }
      }
    }

    private void RightClickMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
    {
      toolTip1.Active = true;
    }

    /// <summary>
    /// Presets are rebuilt only if the dialog reports they changed. The clock, live charts, chart
    /// list and charts panel are refreshed after every OK.
    /// </summary>
    private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      FrmSettings frm = new FrmSettings();

      if (frm.ShowDialog() == DialogResult.OK)
      {
        if (frm.PresetsChanged)
          this.RefreshPresetsMenu();

        this.UpdateAstroClockSettings();
        this.UpdateLiveChartsSettings();
        this.ResetChartListSettings();
        this.InvalidateChartsPanel();

        ResetChartsPanelElements(null, null, true);
      }
    }

    /// <summary>
    /// Fills the submenu from the library chosen by chart count, attaching Interpretation_Click to
    /// its entries.
    /// </summary>
    private void interpretationToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
    {
      InterpretationLib ilChart;
      int ilc = Desk.TwoChartsSelected ? 2 : 0;

      ilChart = Config.ilChart[ilc];

      Interpretation.MenuDropDown(sender as ToolStripMenuItem, ilChart, new EventHandler(Interpretation_Click), true, false, false);
    }

    /// <summary>
    /// Each click creates a fresh InterpretationLib and loads the LbiRecord stored in the clicked
    /// item's Tag, so libraries are not reused between runs.
    /// </summary>
    private void Interpretation_Click(object sender, EventArgs e)
    {
      InterpretationLib iLib = new InterpretationLib(Config.LbiFiles, Config.ilDefault);
      LbiRecord rec = (LbiRecord)(sender as ToolStripMenuItem).Tag;

      iLib.Load(rec);

      PerformInterpretation(rec.Name, iLib);
    }
    #endregion

    private void tsslNow_MouseDown(object sender, MouseEventArgs e)
    {
      ToolStripStatusLabel tsmi;

      if (e.Button == System.Windows.Forms.MouseButtons.Left || e.Button == System.Windows.Forms.MouseButtons.Right)
      {
        tsmi = (ToolStripStatusLabel)sender;
        List<LibKey> lkeyTotal = new List<LibKey>();
        ContextMenuStrip cms = new ContextMenuStrip();

        // Collects the key descriptions of every ObjInfo-tagged status label on the same strip
        // into one list, giving a combined interpretation of all of them.
        foreach (ToolStripItem tsi in tsmi.Owner.Items)
          if (tsi.Tag != null)
            if (tsi is ToolStripStatusLabel)
              if (tsi.Tag is ObjInfo)
                foreach (LibKey lkey in (tsi.Tag as ObjInfo).KeyDescr)
                  lkeyTotal.Add(lkey);

        ObjInfo oi = new ObjInfo();
        oi.KeyDescr = lkeyTotal;

        // GetMenuItem may return null, in which case only the settings item is shown.
        ToolStripMenuItem tsmiTotal = oi.GetMenuItem(Str.GetResourceString("Interpretation"));

        /*Приборы точного времени. Начало*/
        ToolStripMenuItem settingsMenuItem = new ToolStripMenuItem(settingsToolStripMenuItem.Text,
          settingsToolStripMenuItem.Image, new EventHandler(settingsToolStripMenuItem_Click));
        settingsMenuItem.Font = settingsToolStripMenuItem.Font;
        cms.Items.Add(settingsMenuItem);
        /*Приборы точного времени. Конец*/

        if (tsmiTotal != null)
        {          
          cms.Items.Add(tsmiTotal);
        }

        // A new menu is built on every click. As with the other status labels, tooltips stay
        // inactive until it closes.
        cms.Closed += new ToolStripDropDownClosedEventHandler(RightClickMenu_Closed);
        toolTip1.Hide(tsmi.GetCurrentParent());
        toolTip1.Active = false;

        cms.Show(tsmi.GetCurrentParent(), tsmi.Bounds.Right, tsmi.Bounds.Top);
      }
    }

    private void tsmiChartList_Click(object sender, EventArgs e)
    {
      panel2ShowHide(sender);

      // The icon is chosen after the panel is toggled, so it reflects the new collapsed state.
      tsmiChartList.Image = scMain.Panel2Collapsed ? Properties.Resources.StackLeft_16x : Properties.Resources.StackRight_16x;
    }

    private void g1LibConverterToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // The text converter opens as a non-modal window.
      new FrmTextConv().Show();
    }

  }
}
