/*
 * Shows dignity score tables for the chart at the desk's current index. The scores come from a
 * ScoreSystem loaded under the rating name picked in the toolbar combo box. On form load, the
 * current rating is loaded and LoadData runs Desk_ActiveChartsChanged. That handler, and every
 * later change of active charts or current index, recomputes the scores with Calc. It then clears
 * and refills the DataSet through CreateTables and CreateAffeticTable, and rebuilds one tab with a
 * read-only grid per table through CreateTabs and AddTablePage. The loaded system's flags decide
 * which tables and columns exist; tab selection keeps the inherited dgvTable pointing at the
 * visible grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Adv.Windows.Forms;
using DataGridViewLib;
using Garvevia.Properties;

namespace Garvevia.ui
{
  /// <summary>
  /// Tab form whose pages are rebuilt from _data each time the scores are recalculated.
  /// </summary>
  public class FrmDignities : FrmTableBase
  {
    /// <summary>
    /// Three-section numeric format: positives get a plus sign, negatives a minus, zero prints as a
    /// bare 0 (3 gives "+3", -2 gives "-2").
    /// </summary>
    private static string     scoreFormat;
    /// <summary>
    /// Holds the loaded rating and the scores computed for the current chart; every table-building
    /// method reads from it.
    /// </summary>
    private        ScoreSystem            _dscores;
    /// <summary>
    /// Rating names shown in the combo box; also passed to the edit dialog.
    /// </summary>
    private        BindingList<String>    _fileList;
    private static string                 MR;
    private static string                 MRsymb;
    private static string                 PRsymb;
    private static string                 Addsymb;
    /// <summary>
    /// Tables are cleared and refilled by CreateTables; each grid binds to a table here by its
    /// name.
    /// </summary>
    private        System.Data.DataSet    _data = new System.Data.DataSet();
    /// <summary>
    /// Stays true until the first LoadData completes, so the first build skips the
    /// BeginControlUpdate/EndControlUpdate pair.
    /// </summary>
    private        Boolean                firstLoad = true;
    /// <summary>
    /// InitializeComponent must run first, because every later line uses the controls it creates.
    /// </summary>
    protected      FrmDignities() 
    {
      InitializeComponent();
      GridAutoSizeMode = DataGridViewAutoSizeColumnsMode.AllCells;
      _dscores = new ScoreSystem();
      _fileList = new BindingList<string>(ScoreSystem.FileList());
      cmbList.ComboBox.DataSource = _fileList;
      // Binding SelectedItem to the RatingName setting makes the chosen rating persist through
      // application settings.
      cmbList.ComboBox.DataBindings.Add("SelectedItem",Settings.Default,"RatingName");
      tsbAutoResizeColumns.Visible = false;
      pr_allowAspectsBetween = false;
      // Both this subscription and the one on CurrentIndexChanged are removed in
      // FrmDignities_FormClosing.
      Desk.ActiveChartsChanged += Desk_ActiveChartsChanged;
      // Moves the combo box and edit button into the inherited tool strip, so the emptied second
      // strip is hidden.
      ToolStripManager.Merge(tsForm2, tsForm);
      tsForm2.Visible = false;
      this.ShowIcon = false;
      CurrentIndexChanged += Desk_ActiveChartsChanged;
    }

    public FrmDignities(string caption = "") : this()
    {
      // An empty or null caption falls back to the Text set from resources by InitializeComponent.
      _caption = String.IsNullOrEmpty(caption) ? this.Text : caption;
    }

    private void ComboBox_SelectedValueChanged(object sender, EventArgs e) 
    {
      // If the named rating fails to load, the tables already on screen stay unchanged.
      if (!_dscores.Load(cmbList.Text)) return;
      LoadData();
    }

    /// <summary>
    /// Builds the text for a column's first row from the configured scores of the dignities merged
    /// into that column. Example, in DigColumns order: scores 5, 3, 5 give "+5   (+3)   +5*". The
    /// second score is bracketed because it differs from the first. The third is shown with the
    /// mutual-reception mark because the second was shown.
    /// </summary>
    private String ScoreList(Dignity dig, IEnumerable<Dignity> diglist, ScoreSet scores) 
    {
      // Collects the dignities that DigColumns maps into this column; a column with none is a
      // plain dignity whose own score is returned.
      var dl = from kvp in DignityGroup.DigColumns where kvp.Value == dig select kvp.Key;
      List<Dignity> list = dl.ToList();
      if (list.Count == 0)
        return scores[dig].ToString(scoreFormat);
      StringBuilder text = new StringBuilder();
      if (diglist.Contains(list[0]))
        text.Append(scores[list[0]].ToString(scoreFormat));
      // The second score is shown only when it differs from the first, to avoid printing the same
      // value twice.
      bool dlgt = list.Count > 1 && diglist.Contains(list[1]) && scores[list[1]] != scores[list[0]];
      if (dlgt)
        text.AppendFormat("   ({0})", scores[list[1]].ToString(scoreFormat));
      if (list.Count > 2 && diglist.Contains(list[2]))
      {
        if ((scores[list[2]] != scores[list[0]]) || dlgt)
          text.AppendFormat("   {1}{0}", MRsymb, scores[list[2]].ToString(scoreFormat));
      }
      return text.ToString();
    }

    /// <summary>
    /// Rebuilds every DataTable: the Summary table always, then the Essential, Accidental and
    /// Affetic tables as the loaded flags allow.
    /// </summary>
    private void CreateTables() 
    {
      DataRow dr;
      _data.Tables.Clear();
      DataTable dtb = new DataTable("Summary");
      dtb.Columns.Add("Object",typeof(String));
      dtb.Columns.Add("Name",typeof(String));
      dtb.Columns.Add("Position",typeof(String));
      dtb.Columns.Add("House",typeof(String));
      if (_dscores.Flags.HasFlag(DignityFlags.Essential)) 
      {
        dtb.Columns.Add("EssentialDig",typeof(Int32));
        dtb.Columns.Add("EssentialDeb",typeof(Int32));
        // Expression columns are computed by the DataTable itself, so only the Dig and Deb columns
        // are filled per row.
        dtb.Columns.Add("EssentialScore",typeof(Int32), "EssentialDig + EssentialDeb");
      }
      if (_dscores.Flags.HasFlag(DignityFlags.Accidental)) 
      {
        dtb.Columns.Add("AccidentalDig",typeof(Int32));
        dtb.Columns.Add("AccidentalDeb",typeof(Int32));
        dtb.Columns.Add("AccidentalScore",typeof(Int32), "AccidentalDig + AccidentalDeb");
      }
      // DignitiesScore references both subtotal columns, so it can only be added when both flag
      // groups created them.
      if (_dscores.Flags.HasFlag(DignityFlags.Essential) && _dscores.Flags.HasFlag(DignityFlags.Accidental))
        dtb.Columns.Add("DignitiesScore",typeof(Int32), "EssentialScore + AccidentalScore");
      if (_dscores.Flags.HasFlag(DignityFlags.Affetic))
      {
        dtb.Columns.Add("AffeticScore",typeof(Int32));
        if (_dscores.Ben != null)
          dtb.Columns.Add("Benefics",typeof(Int32));
        if (_dscores.Mal != null)
          dtb.Columns.Add("Malefics",typeof(Int32));
        if (_dscores.Ben != null && _dscores.Mal != null)
          dtb.Columns.Add("BeneficsScore",typeof(Int32), "Benefics + Malefics");
        if (_dscores.Extr != null) 
          dtb.Columns.Add("Extra",typeof(Int32));
      }
      // One Summary row per object of the score system.
      foreach (Body pl in _dscores.Objs) 
      {
        PositionOfBody position = new PositionOfBody(pl, _dscores.BDisp.UsedChart.Coor(pl), _dscores.BDisp.UsedChart.Eps, null, "");
        dr = dtb.NewRow();
        dr["Object"] = position.Glyph;
        dr["Name"] = position.Name;
        dr["Position"] = String.Format("{0}° {1:$}", position?.Lon?.DegreeNumInSign, position?.Lon);
        dr["House"] = position?.HouseStr;
        if (_dscores.Flags.HasFlag(DignityFlags.Essential)) 
        {
          // Positive and negative entries of the Essential group are summed apart. For example,
          // entries +5, +2 and -4 give Dig 7, Deb -4 and EssentialScore 3.
          dr["EssentialDig"] = _dscores.DS.Where(bds => bds.Obj == pl && DignityGroup.Essential.Contains(bds.Dign) && (bds.Score > 0)).Select(bds => bds.Score).Sum();
          dr["EssentialDeb"] = _dscores.DS.Where(bds => bds.Obj == pl && DignityGroup.Essential.Contains(bds.Dign) && (bds.Score < 0)).Select(bds => bds.Score).Sum();
        }
        if (_dscores.Flags.HasFlag(DignityFlags.Accidental)) {
          // Every entry outside the Essential group counts as accidental here.
          dr["AccidentalDig"] = _dscores.DS.Where(bds => bds.Obj == pl && !DignityGroup.Essential.Contains(bds.Dign)  && (bds.Score > 0)).Select(bds => bds.Score).Sum();
          dr["AccidentalDeb"] = _dscores.DS.Where(bds => bds.Obj == pl && !DignityGroup.Essential.Contains(bds.Dign) && (bds.Score < 0)).Select(bds => bds.Score).Sum();
        }
        if (_dscores.Flags.HasFlag(DignityFlags.Affetic))
        {
          dr["AffeticScore"] = _dscores.Affetic[pl];
          if (_dscores.Ben != null) 
            dr["Benefics"] = _dscores.Ben.Affetic[pl];
          if (_dscores.Mal != null) 
            dr["Malefics"] = -_dscores.Mal.Affetic[pl];
          if (_dscores.Extr != null) 
            dr["Extra"] = _dscores.Extr.Affetic[pl];
        }
        dtb.Rows.Add(dr);
      }
      _data.Tables.Add(dtb);
      // A deferred query, re-evaluated on each enumeration below and in ScoreList; it yields the
      // Essential dignities the rating gives scores to.
      var diglist =  from sc in _dscores.Scores where DignityGroup.Essential.Contains(sc.Key) select sc.Key;
      if (_dscores.Flags.HasFlag(DignityFlags.Essential)) 
      {
        dtb = new DataTable("Essential");
        dtb.Columns.Add("Object",typeof(String));
        dtb.Columns.Add("Name",typeof(String));
        dtb.Columns.Add("Position",typeof(String));
        dtb.Columns.Add("House",typeof(String));
        // Several dignities can share one column through DigColumns; the set keeps each column
        // dignity once, in the order first met.
        var digColumns = new HashSet<Dignity>();
        foreach (Dignity dig in diglist) 
        {
          Dignity dig2;
          if (!DignityGroup.DigColumns.TryGetValue(dig, out dig2)) 
            dig2 = dig;
          if (!dtb.Columns.Contains(dig2.ToString())) 
          {
            dtb.Columns.Add(dig2.ToString(),typeof(String));
            digColumns.Add(dig2);
          }
        }
        dtb.Columns.Add("Score",typeof(Int32));
        // The first row has no object; it carries the configured scores from ScoreList, and
        // AddTablePage styles it apart.
        dr = dtb.NewRow();
        foreach (Dignity dig in digColumns)
          dr[dig.ToString()] = ScoreList(dig, diglist, _dscores);
        dtb.Rows.Add(dr);
        foreach (Body pl in _dscores.Objs) 
        {
          dr = dtb.NewRow();
          PositionOfBody position = new PositionOfBody(pl, _dscores.BDisp.UsedChart.Coor(pl), _dscores.BDisp.UsedChart.Eps, null, "");
          dr["Object"] = position.Glyph;
          dr["Name"] = position.Name;
          dr["Position"] = String.Format("{0}° {1:$}", position?.Lon?.DegreeNumInSign, position?.Lon);
          dr["House"] = position?.HouseStr;
          int score = 0;
          foreach (Dignity dig in digColumns) 
          {
            // Finds the column's member dignities the rating uses; a column with no mapped members
            // stands for its own dignity.
            List<Dignity> list = DignityGroup.DigColumns.
              Where(kvp => kvp.Value == dig && diglist.Contains(kvp.Key)).Select(kvp => kvp.Key).ToList();
            if (list.Count == 0)
              list.Add(dig);
            StringBuilder text = new StringBuilder();
            int digScore = 0;
            foreach (Dignity dig2 in list) 
            {
              int plScore = _dscores.DS.Where(bds => bds.Obj == pl && bds.Dign == dig2).Select(bds => bds.Score).Sum();
              // A mutual-reception dignity counts only when the rating gives it a nonzero score.
              bool mutual = DignityGroup.MutualReceptions.Contains(dig2) && _dscores[dig2] != 0;
              // Without MRplus a mutual reception replaces the running total only if larger (4
              // then 5 gives 5); with MRplus it adds (4 then 5 gives 9). The result therefore
              // depends on the member order.
              if (mutual && !_dscores.Flags.HasFlag(DignityFlags.MRplus))
                digScore = Math.Max(plScore, digScore);
              else
                digScore += plScore;
              if (mutual)
              {
                if (_dscores.BDisp.MutualReception(dig, pl, _dscores.Objs))
                  text.AppendFormat(" {0}", MRsymb);
              }
              else if (dig2 == Dignity.Peregrine)
              {
                if (plScore != 0)
                  text.AppendFormat("  {0}", PRsymb);
              }
              else
              {
                BodySet bodies = _dscores.BDisp[pl, dig2];
                // Lists the bodies BDisp gives for this object and dignity, and adds Addsymb when
                // the object itself is among them.
                text.AppendFormat("{0}{1} ", bodies?.ToStringList(true, " ", null), (bodies != null && bodies.Any(b => b == pl)) ? Addsymb : " ");
              }
            }
            dr[dig.ToString()] = text.ToString();
            // The row's Score is the sum of the per-column results, so a mutual reception taken by
            // maximum is counted only once.
            score += digScore;
          }
          dr["Score"] = score;
          dtb.Rows.Add(dr);
        }
        _data.Tables.Add(dtb);
      }
      if (_dscores.Flags.HasFlag(DignityFlags.Accidental)) 
      {
        // Laid out transposed: one column per object, named by the body's ToString, and one row
        // per accidental condition.
        dtb = new DataTable("Accidental");
        dtb.Columns.Add("Condition",typeof(String));
        foreach (Body pl in _dscores.Objs) 
          dtb.Columns.Add(pl.ToString(),typeof(Int32));
        // Accidental dignities the rating scores, sorted by enum value to fix the row order.
        var diglist2 = (from sc in _dscores.Scores where !DignityGroup.Essential.Contains(sc.Key) select sc.Key).OrderBy(dig => dig);
        dr = dtb.NewRow();
        var scores = _dscores.DS.Where(bds => diglist2.Contains(bds.Dign));
        dr["Condition"] = Str.GetResourceString("Score");
        // Each object with at least one entry gets its total; objects without entries keep a null
        // cell.
        foreach (Body pl in scores.Select(bds => bds.Obj)) 
        {
          dr[pl.ToString()] = scores.Where(bds => bds.Obj == pl).Select(bds => bds.Score).Sum();
        }
        dtb.Rows.Add(dr);
        foreach (Dignity dig in diglist2) 
        {
          var digScores = _dscores.DS.Where(bds => bds.Dign == dig);
          // Conditions with no computed entries get no row.
          if (!digScores.Any()) continue;
          dr = dtb.NewRow();
          dr["Condition"] = EnumItem<Dignity>.GetEnumDescription(dig);
          foreach (Body pl in digScores.Select(bds => bds.Obj)) 
          {
            dr[pl.ToString()] = digScores.Where(bds => bds.Obj == pl).Select(bds => bds.Score).Sum();
          }
          dtb.Rows.Add(dr);
        }
        _data.Tables.Add(dtb);
      }
      if (_dscores.Flags.HasFlag(DignityFlags.Affetic))
      {
        CreateAffeticTable("Affetic", _dscores, true);
        if (_dscores.Ben != null)
          CreateAffeticTable("Benefics", _dscores.Ben, false);
        if (_dscores.Mal != null)
          CreateAffeticTable("Malefics", _dscores.Mal, false);
        if (_dscores.Extr != null)
          CreateAffeticTable("Extra", _dscores.Extr, false, _dscores.ExtraTabDisplayName);
      }
    }

    /// <summary>
    /// Builds a table like Essential, but its cells only list the bodies BDisp gives for each
    /// column. Score is added only when addSummary is true; lots of dsc with a position get their
    /// own rows after the objects. Positions and body lists come from _dscores even when dsc is a
    /// sub-set.
    /// </summary>
    private void CreateAffeticTable(string name, ScoreSet dsc, Boolean addSummary, String descr = null) 
    {
      DataTable dtb;
      DataRow dr;
      dtb = new DataTable(name);
      dtb.Columns.Add("Object",typeof(String));
      dtb.Columns.Add("Name",typeof(String));
      dtb.Columns.Add("Position",typeof(String));
      dtb.Columns.Add("House",typeof(String));
      // Only Essential dignities that dsc actually scores become columns.
      var diglist = dsc.Scores.Keys.Intersect(DignityGroup.EssentialDignities);
      if (!String.IsNullOrWhiteSpace(descr))
        dtb.ExtendedProperties.Add("Description", descr);
      var digColumns = new HashSet<Dignity>();
      foreach (Dignity dig in diglist) 
      {
        Dignity dig2;
        if (!DignityGroup.DigColumns.TryGetValue(dig, out dig2)) 
          dig2 = dig;
        if (!dtb.Columns.Contains(dig2.ToString())) 
        {
          dtb.Columns.Add(dig2.ToString(),typeof(String));
          digColumns.Add(dig2);
        }
      }
      if (addSummary)
        dtb.Columns.Add("Score",typeof(Int32));
      dr = dtb.NewRow();
      foreach (Dignity dig in digColumns)
        dr[dig.ToString()] = ScoreList(dig, diglist, dsc);
      dtb.Rows.Add(dr);
      foreach (Body pl in dsc.Objs) 
      {
        PositionOfBody position = new PositionOfBody(pl, _dscores.BDisp.UsedChart.Coor(pl), _dscores.BDisp.UsedChart.Eps, null, "");
        dr = dtb.NewRow();
        dr["Object"] = position.Glyph;
        dr["Name"] = position.Name;
        dr["Position"] = String.Format("{0}° {1:$}", position?.Lon?.DegreeNumInSign, position?.Lon);
        dr["House"] = position?.HouseStr;
        foreach (Dignity dig in digColumns) 
        {
          List<Dignity> list = DignityGroup.DigColumns
            .Where(kvp => kvp.Value == dig && diglist.Contains(kvp.Key)).Select(kvp => kvp.Key).ToList();
          if (list.Count == 0)
            list.Add(dig);
          StringBuilder text = new StringBuilder();
          foreach (Dignity dig2 in list) 
          {
            text.Append(_dscores.BDisp[pl, dig2]?.ToStringList(true, "", null));
          }
          dr[dig.ToString()] = text.ToString();
        }
        if (addSummary)
          dr["Score"] = dsc.Affetic[pl];
        dtb.Rows.Add(dr);
      }
      if (dsc.Lots != null) 
      {
        foreach (Lot l in dsc.Lots) 
        {
          var p = l.Position;
          // Lots without a position get no row.
          if (p == null)
            continue;
          dr = dtb.NewRow();
          dr["Object"] = p.Glyph;
          dr["Name"] = p.Name;
          dr["Position"] = String.Format("{0}° {1:$}", p?.Lon?.DegreeNumInSign, p?.Lon);
          dr["House"] = p?.HouseStr;
          foreach (Dignity dig in digColumns) 
          {
            List<Dignity> list = DignityGroup.DigColumns.
              Where(kvp => kvp.Value == dig && diglist.Contains(kvp.Key)).Select(kvp => kvp.Key).ToList();
            if (list.Count == 0)
              list.Add(dig);
            StringBuilder text = new StringBuilder();
            foreach (Dignity dig2 in list) 
            {
              text.Append(_dscores.BDisp[l.LotBody, dig2]?.ToStringList(true, "", null));
            }
            dr[dig.ToString()] = text.ToString();
          }
          if (addSummary)
            dr["Score"] = dsc.Affetic[l.LotBody];
          dtb.Rows.Add(dr);
        } 
      }
      _data.Tables.Add(dtb);
    }

    /// <summary>
    /// Disposes the grids on every page, before CreateTabs clears the pages and on closing.
    /// </summary>
    private void DisposeTabPagesCnt() 
    {
      foreach(TabPage tp in tcTabs.TabPages)
        foreach(Control c in tp.Controls)
          c.Dispose();
    }

    /// <summary>
    /// Rebuilds one tab per table in _data order, so Summary comes first when present.
    /// </summary>
    private void CreateTabs() 
    {
      DisposeTabPagesCnt();
      tcTabs.TabPages.Clear();
      String descr;
      foreach(DataTable dr in _data.Tables) 
      {
        // The tab title is the table's Description if set; otherwise the "dsco"-prefixed resource,
        // falling back to the resource named after the table.
        descr = (dr.ExtendedProperties.ContainsKey("Description")) ? dr.ExtendedProperties["Description"].ToString() : Str.GetResourceString("dsco" + dr.TableName, Str.GetResourceString(dr.TableName));
        AddTablePage(descr, dr.TableName);
      }
    }

    private void AddTablePage(string tabName, String tableName)
    {
      TabPage tp = new TabPage(tabName);
      var dgvTable = new DataGridViewSv();
      dgvTable.Name = tableName;
      dgvTable.BackgroundColor = SystemColors.Window;
      // The grid binds to the table through a BindingSource whose data member is the table name,
      // so the name must match a table in _data.
      dgvTable.DataSource = new BindingSource(_data,tableName);
      dgvTable.Dock = DockStyle.Fill;
      dgvTable.ReadOnly = true;
      dgvTable.AllowUserToOrderColumns = true;
      dgvTable.ContextMenuStrip = cmsGrid;
      dgvTable.RowHeadersWidth = RowHeadersWidth;
      dgvTable.DefaultCellStyle.Font = AstroFontMap.Font;
      if (tableName == "Accidental")
        dgvTable.ColumnHeadersDefaultCellStyle.Font = AstroFontMap.Font;
      dgvTable.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
      dgvTable.AllowUserToAddRows = false;
      dgvTable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
      dgvTable.ColumnHeadersHeight = ColumnHeadersHeight;
      dgvTable.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
      tp.Controls.Add(dgvTable);
      tcTabs.TabPages.Add(tp);
      Dignity dig;
      Body pl;
      String ss;
      foreach (DataGridViewColumn dgvc in dgvTable.Columns) 
      {
        ss = "";
        if (tableName == "Essential" && Enum.TryParse<Dignity>(dgvc.DataPropertyName, out dig)) 
        {
          // This relies on the mutual-reception dignity following the column's dignity in the
          // enum. When it is scored, the header gets "+ MR(*)" under MRplus, or the localized "or"
          // otherwise, matching the sum-or-maximum rule in CreateTables.
          if (DignityGroup.MutualReceptions.Contains(dig + 1) && _dscores[dig + 1] != 0)
            ss = String.Format(" {0} {1}({2})", _dscores.Flags.HasFlag(DignityFlags.MRplus) ? "+" : Str.GetResourceString("or"), MR, MRsymb);
        } 
        dgvc.HeaderText = Str.GetResourceString(dgvc.DataPropertyName) + ss;
        if (tableName == "Summary" && dgvc.DataPropertyName == "Extra" && !String.IsNullOrWhiteSpace(_dscores.ExtraTabDisplayName))
          dgvc.HeaderText = _dscores.ExtraTabDisplayName;
        if (dgvc.ValueType == typeof(Int32)) 
        {
          dgvc.DefaultCellStyle.Format = scoreFormat;
          dgvc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
          // Dig columns pass false as the first flag and Deb columns false as the second; the
          // Accidental table skips this per-column styling and styles only its totals row.
          if (tableName != "Accidental")
            DgvProc.SetMinMaxStyle(dgvc, !dgvc.DataPropertyName.EndsWith("Dig"), !dgvc.DataPropertyName.EndsWith("Deb"));
        }
        if (dgvc.DataPropertyName == "Position")
          dgvc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        else if (dgvc.DataPropertyName == "House")
          dgvc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        // Matches EssentialScore, AccidentalScore, DignitiesScore, AffeticScore, BeneficsScore and
        // Score.
        if (dgvc.DataPropertyName.EndsWith("Score"))
        {
          dgvc.DefaultCellStyle.Font = new Font(dgvc.InheritedStyle.Font, FontStyle.Bold);
          dgvc.HeaderCell.Style.Font = new Font(dgvc.HeaderCell.InheritedStyle.Font, FontStyle.Bold);
        }
        if (tableName == "Essential") 
        {
          // Index above 3 skips the four leading text columns, Object, Name, Position and House.
          if (dgvc.Index > 3 && dgvc.ValueType == typeof(String))
            dgvc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
        else if (tableName == "Accidental" && dgvc.Index > 0 && Enum.TryParse<Body>(dgvc.DataPropertyName, out pl)) 
        {
          dgvc.HeaderText = _dscores.BDisp.UsedChart.BodyGlyph(pl, true, true);
          dgvc.HeaderCell.ToolTipText = _dscores.BDisp.UsedChart.BodyHint(pl);
        }
      }
      // Row 0 of every non-Summary table is the configured-score or totals row, so it gets a
      // shaded background.
      if (dgvTable.RowCount > 0 && tableName != "Summary") 
      {
        dgvTable.Rows[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        if (tableName == "Accidental")
        {
          dgvTable.Rows[0].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
          dgvTable.Rows[0].DefaultCellStyle.Font = new Font(dgvTable.DefaultCellStyle.Font, FontStyle.Bold);
          DgvProc.SetMinMaxStyle(dgvTable.Rows[0]);
        }
        dgvTable.Rows[0].DefaultCellStyle.BackColor = SystemColors.Control;
      }
      dgvTable.AutoResizeColumns(GridAutoSizeMode);
      dgvTable.SetColumnOrder(true);
    }

    /// <summary>
    /// Shares the rebuild path with the chart-change events; clearing firstLoad afterwards enables
    /// control-update bracketing for later rebuilds.
    /// </summary>
    protected override void LoadData()
    {
      Desk_ActiveChartsChanged(this,null);
      firstLoad = false;
    }

    /// <summary>
    /// The grid position is saved before the tabs are rebuilt and restored after. A missing chart
    /// returns before SuspendLayout, so layout calls stay balanced.
    /// </summary>
    protected virtual void Desk_ActiveChartsChanged(object sender, EventArgs e)
    {
      SaveGridPosition();
      ApplyTwoChartsMode();
      Chart chart = Desk.Charts[CurrentIndex];
      if (chart == null)
        return;
      SuspendLayout();
      string dataString = chart.DataString;
      Text = String.Format("{0}: {1}", _caption, dataString);
      AspectTable tbl = Desk.AspTbl[CurrentIndex];
      _dscores.Calc(chart, tbl);
      // Paired with the EndControlUpdate call below under the same condition.
      if (!firstLoad)
        Misc.BeginControlUpdate(this);
      CreateTables();
      // The selected tab is kept across the rebuild; an index outside the new tab range falls back
      // to the first tab.
      int tabIndex = tcTabs.SelectedIndex;
      CreateTabs();
      if (tabIndex < 0 || tabIndex >= tcTabs.TabPages.Count)
        tabIndex = 0;
      tcTabs.SelectedIndex = tabIndex;
      // For index 0 the handler is called directly, so dgvTable points to the new grid even when
      // no Selected event fires.
      if (tabIndex == 0)
         tcTabs_Selected(tcTabs, null);
      RestoreGridPosition();
      if (!firstLoad)
        Misc.EndControlUpdate(this);
      ResumeLayout();
    }

    private void FrmDignities_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Detaches both handlers attached in the constructor, then disposes the grids.
        Desk.ActiveChartsChanged -= Desk_ActiveChartsChanged;
        CurrentIndexChanged -= Desk_ActiveChartsChanged;
        DisposeTabPagesCnt();
    }

    private void FrmDignities_Load(object sender, System.EventArgs e)
    {
      // The first load is made by a direct call; the change handler is attached only afterwards.
      ComboBox_SelectedValueChanged(this,EventArgs.Empty);
      cmbList.ComboBox.SelectedValueChanged += new EventHandler(ComboBox_SelectedValueChanged);
    }

    /// <summary>
    /// Points the inherited dgvTable at the grid on the selected page; a page without a grid leaves
    /// it unchanged.
    /// </summary>
    private void tcTabs_Selected(object sender, TabControlEventArgs e)
    {
      TabPage tp = tcTabs.SelectedTab;
      if (tp == null)
        return;
      DataGridViewSv dgv = null;
      foreach (Control c in tp.Controls) 
      {
        if (c is DataGridViewSv)
          dgv = c as DataGridViewSv;
      }
      if (dgv != null)
        dgvTable = dgv;
    }
    
    private void tsbEditDignities_Click(object sender, EventArgs e)
    {
      // TopMost is lowered while the edit dialog is open and restored afterwards.
      var saveTopMost = TopMost;
      TopMost = false;
      string newName = _dscores.Name;
      string name = ScoreSystem.EditDialog(_dscores.Name, _fileList);
      // A changed name is selected in the combo box. An unchanged name is reloaded by a direct
      // call, so edits to the current rating still rebuild the tables.
      if (newName != name)
        cmbList.Text = name; 
      else
        ComboBox_SelectedValueChanged(this, EventArgs.Empty);
      TopMost = saveTopMost;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the second tool strip and the tab control, and takes texts and layout from the
    /// form's resources.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDignities));
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.tsForm2 = new System.Windows.Forms.ToolStrip();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.cmbList = new System.Windows.Forms.ToolStripComboBox();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.tsbEditDignities = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.tcTabs = new System.Windows.Forms.TabControl();
      ((System.ComponentModel.ISupportInitialize)(this.bsSource)).BeginInit();
      this.tsForm2.SuspendLayout();
      this.SuspendLayout();
      // 
      // toolTip1
      // 
      this.toolTip1.SetToolTip(this.tcTabs, resources.GetString("tcTabs.ToolTip"));
      // 
      // tsForm2
      // 
      this.tsForm2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.tsForm2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.cmbList,
            this.toolStripSeparator2,
            this.tsbEditDignities,
            this.toolStripSeparator3});
      resources.ApplyResources(this.tsForm2, "tsForm2");
      this.tsForm2.Name = "tsForm2";
      this.toolTip1.SetToolTip(this.tsForm2, resources.GetString("tsForm2.ToolTip"));
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
      // 
      // cmbList
      // 
      this.cmbList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbList.Name = "cmbList";
      resources.ApplyResources(this.cmbList, "cmbList");
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
      // 
      // tsbEditDignities
      // 
      this.tsbEditDignities.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbEditDignities.Image = global::Garvevia.Properties.Resources.CustomActionsEditor_5850;
      this.tsbEditDignities.Name = "tsbEditDignities";
      resources.ApplyResources(this.tsbEditDignities, "tsbEditDignities");
      this.tsbEditDignities.Click += new System.EventHandler(this.tsbEditDignities_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
      // 
      // tcTabs
      // 
      resources.ApplyResources(this.tcTabs, "tcTabs");
      this.tcTabs.Name = "tcTabs";
      this.tcTabs.SelectedIndex = 0;
      this.tcTabs.Selected += new System.Windows.Forms.TabControlEventHandler(this.tcTabs_Selected);
      // 
      // FrmDignities
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.tcTabs);
      this.Controls.Add(this.tsForm2);
      this.Controls.SetChildIndex(this.tsForm2, 0);
      this.Controls.SetChildIndex(this.tcTabs, 0);
      this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
      this.Name = "FrmDignities";
      this.Load += new System.EventHandler(this.FrmDignities_Load);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDignities_FormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.bsSource)).EndInit();
      this.tsForm2.ResumeLayout(false);
      this.tsForm2.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Designer-created controls; tsForm2's items are merged into the inherited tool strip in the
    /// constructor.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.ToolStrip tsForm2;
    private System.Windows.Forms.ToolStripComboBox cmbList;
    private System.Windows.Forms.TabControl tcTabs;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton tsbEditDignities;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

    /// <summary>
    /// Sets the display symbols and the score format once; MR is the localized label used in
    /// Essential column headers.
    /// </summary>
    static FrmDignities() 
    {
      scoreFormat = @"+#0;-#0;0";
      MR = Str.GetResourceString("MR");
      MRsymb = "*";
      PRsymb = "+";
      Addsymb = "+";
    }
  }
}
