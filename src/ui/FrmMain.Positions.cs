/*
 * Lays out the two position grids and their neighbouring labels on the chart panel, colours and
 * tooltips the grid cells, builds the status-bar summary of non-default settings, refreshes the
 * astro-clock status items on each timer tick, and handles several chart-list commands.
 * InvalidatePositions sizes each grid through PositionsAutoResize, which sets row heights,
 * autosizes columns and then takes the grid width from GetPreferredWidth. It then widens both
 * chart panels to the wider grid plus 5 pixels, and only after that calls PositionsUpdateHeight,
 * because heights depend on the final locations. A grid's Tag holds a chart index, read as int
 * both here and by the tooltip handler.
 */
#region Using Directives
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Runtime;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using Garvevia.ui.Helpers;
using Garvevia.Properties;

using Settings = Garvevia.Properties.Settings;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
#endregion

namespace Garvevia.ui
{
	/// <summary>
	/// Represents the main window of application.
	/// </summary>
	public partial class FrmMain : Form
	{

		/// <summary>
		/// (Re)aranges the sizes of positions data grids.
		/// </summary>
		/// <param name="updateDS">Refresh the data source of the second grid</param>
		private void InvalidatePositions(bool updateDS = true)
		{
			// Must run before Width is read, because PositionsAutoResize sets the grid width from
			// its visible columns.
			PositionsAutoResize(dtgPositions1);

			int w = dtgPositions1.Width;

			if (dtgPositions2.Visible) {

				// The second grid is rebound only when its Tag is 0. Rows come from
				// Desk.CoorList[0], dropping items whose Lat is exactly zero unless their Obj is
				// Body.None.
				if (updateDS && (int)dtgPositions2.Tag == 0) {
					bsCoorList2.DataSource = new BindingSource(
						Desk.CoorList[0].Where(item => item.Lat == null || (double)item.Lat.Value != 0d || item.Obj == Body.None),
						null);
				}

				PositionsAutoResize(dtgPositions2);

				// Right-aligns the second grid using the panel width from before the panels are
				// resized below.
				dtgPositions2.Location = new Point(pnlChart2i.Width - dtgPositions2.Width, dtgPositions2.Location.Y);

				if (dtgPositions2.Width > w) {
					w = dtgPositions2.Width;
				}

			}

			// Example: grids 300 and 320 pixels wide make both panels 325 wide.
			w += 5;
			pnlChart1i.Width = w;
			pnlChart2i.Width = w;

			// Heights come last because they depend on grid locations and on lblChart3Info's
			// position.
			PositionsUpdateHeight();
		}

		private void ConfigInfoUpdate(bool labelOnScreen = false)
		{
			// Each part is added only when its setting differs from the default: a non-zero zodiac
			// kind or coordinate system, a harmonic other than 1, or the topocentric flag. The
			// trailing ", " is trimmed below, so harmonic 5 alone yields "Harmonic: H5".
			var text = new StringBuilder();
			var zod = Config.Zod;

			if (zod.Kind != (byte)0) {
				text.AppendFormat("{0}: {1}", Str.GetResourceString("Zodiac"), zod.Name);
				text.Append(", ");
			}

			if (Config.My.SysCoor != (byte)0) {
				text.AppendFormat("{0}: {1}, ", Str.GetResourceString("Coordinate system"), EnumItem<SysCoord>.GetEnumDescription(Config.My.SysCoor));
			}

			if (Config.My.Harmonic != 1) {
				text.AppendFormat("{1}: H{0}, ", Config.My.Harmonic, Str.GetResourceString("Harmonic"));
			}

			if (Config.My.TopocentricPositions) {
				text.AppendFormat("{0}", Str.GetResourceString("Topocenter"));
			}

			tsslGlobal.Text = text.ToString().TrimEnd(',', ' ');
			tsslGlobal.Visible = !string.IsNullOrEmpty(tsslGlobal.Text);
			lblGlobal.Text = tsslGlobal.Text;

			// A borderless form always shows the label on screen, whatever the caller passed.
			labelOnScreen = labelOnScreen || FormBorderStyle == FormBorderStyle.None;

			if (labelOnScreen && !string.IsNullOrEmpty(lblGlobal.Text)) {

				var size = new Size(lblGlobal.Width, lblGlobal.Height);
				// Measures with word wrap at the label's current width, so the height fits the
				// wrapped lines plus vertical padding.
				size = TextRenderer.MeasureText(lblGlobal.Text, lblGlobal.Font, size, TextFormatFlags.WordBreak);

				lblGlobal.Visible = true;

				lblGlobal.Height = size.Height + lblGlobal.Padding.Vertical;
			} else {
				lblGlobal.Visible = false;
			}
		}

		private void ChartListAutoResize(bool force = false)
		{
			// Column 3 autosizes when forced, or when a resize is pending and
			// ChartListAutoFitColumns is on. The pending flag is cleared only when a resize
			// actually runs, so it survives while the setting is off.
			if (force) {
				this.dgvChartList.AutoResizeColumn(3);
				dgvChartListAutoResizeNeed = false;
			} else {
				if (dgvChartListAutoResizeNeed) {
					if (Settings.Default.ChartListAutoFitColumns) {
						this.dgvChartList.AutoResizeColumn(3);
						dgvChartListAutoResizeNeed = false;
					}
				}
			}
		}

		private void lblChart2InfoLocationUpdate()
		{
			// Puts the label's right edge 3 pixels inside pnlChart2i's right edge.
			lblChart2Info.Location = new Point(
				pnlChart2i.Location.X + pnlChart2i.Width - lblChart2Info.Width - 3,
				lblChart2Info.Location.Y);

			// The calendar is placed after the label moves, because it reads the label's new Right
			// and Bottom to sit right-aligned beneath it.
			flpCalendar2.Left = lblChart2Info.Right - flpCalendar2.Width;

			flpCalendar2.Top = lblChart2Info.Bottom + flpCalendar2.Margin.Top;
		}

		private void lblChart3InfoLocationUpdate()
		{
			// Pins the label to the bottom-right corner of pnlChart2i, inset 3 pixels on each
			// side.
			lblChart3Info.Location = new Point(
				pnlChart2i.Location.X + pnlChart2i.Width - lblChart3Info.Width - 3,
				pnlChart2i.Height - lblChart3Info.Height - 3);
		}

		private void dtgPositions_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (sender is DataGridView) {

				var dtg = (DataGridView)sender;

				if (e.Value == null) {
					return;
				}

				var item = dtg.Rows[e.RowIndex].DataBoundItem as PositionOfBody;

				var column = dtg.Columns[e.ColumnIndex];

				// Colours apply only in columns whose Name contains "S", and only when both wheel
				// colour settings are on.
				if (Config.My.WheelUseColors && Config.Wcs.WheelHighlightElementsCoordinates) {

					if (column.Name.Contains("S")) {

						if (column.DataPropertyName.Contains("Lat")) {

							// Negative latitudes use colour index 1; zero, positive or missing
							// latitudes use index 2.
							e.CellStyle.ForeColor = Config.Wcs.WheelElementsLabelColor[(double)(item.LatToShow ?? (Degree)0d) < 0d ? 1 : 2];

						} else {

							// Index is the sign value modulo 4, so ZS 6 gives colour 2; a missing
							// Lon gives index 0.
							e.CellStyle.ForeColor = Config.Wcs.WheelElementsLabelColor[(item.Lon.HasValue ? item.Lon.Value.ZS : 0) % 4];

						}

					}

				}

				// Selected cells keep the same text colour as unselected ones.
				e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;

			}
		}

		private void dtgPositions_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
		{
			if (sender is DataGridView) {

				var dgv = (DataGridView)sender;

				// Header cells and empty cells get no tooltip.
				if (e.RowIndex < 0 || e.ColumnIndex < 0 || dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null) {
					e.ToolTipText = null;
					return;
				}

				var item = dgv.Rows[e.RowIndex].DataBoundItem as PositionOfBody;

				int chartNumber = (int)dgv.Tag;

				// When the chart at the grid's Tag index is null, the tooltip is left as it was.
				if (Desk.Charts[chartNumber] == null) {
					return;
				}

				// House2 columns show the body's house in the second chart as degrees under a
				// heading; when H2 is missing, the tooltip is an empty string.
				if (dgv.Columns[e.ColumnIndex].Name.Contains("House2")) {
					double? h2 = (double?)item.H2;
					e.ToolTipText = h2 != null
						? string.Format("{1}\n{0:Dms} {0:H}", (Degree)h2.Value, Str.GetResourceString("HouseInSecondChart", "House in the second chart"))
						: "";
				} else {
					e.ToolTipText = Desk.Charts[chartNumber].BodyHint(item.Obj);
				}

			}
		}

		private void scMain_SplitterMoved(object sender, SplitterEventArgs e)
		{
			InvalidateChartsPanel(false);
		}

		private void aspectTableToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowAspectTable();
		}

		private FrmAspectTable ShowAspectTable()
		{
			ObjSet[] Settings;
			int cnt;
			int CSc = 0;

			// load settings
			Settings = new ObjSet[2];
			// The aspect table is told 2 when a second chart is active, otherwise 0.
			if (Desk.Active2 >= 0) {
				CSc = 2;
			}

			// Both aspect-table object sets are loaded from configuration before the window is
			// built.
			for (cnt = 0; cnt <= 1; cnt++) {
				Settings[cnt] = new ObjSet(Config.My.AspectTableSet[cnt]);
				Settings[cnt].Load();
			}

			// create a new window
			var frm = new FrmAspectTable(Desk.Charts, Desk.AspTbl, Settings, CSc);
			frm.Show();
			return frm;
		}

		/// <summary>
		/// Recalculates and sets heights of data grid views of the positions data.
		/// The values are calculates using <see cref="Control.PreferredSize"/> property.
		/// </summary>
		private void PositionsUpdateHeight()
		{
			if (dtgPositions1.Visible) {
				// Each visible grid takes its preferred height, capped at the space between its
				// top and the bottom of pnlChart.
				dtgPositions1.Height = Math.Min(
					dtgPositions1.PreferredSize.Height,
					pnlChart.Height - dtgPositions1.Location.Y);
			}

			if (dtgPositions2.Visible) {
				// The second grid instead stops at lblChart3Info's top while that label is
				// visible.
				dtgPositions2.Height = Math.Min(
					dtgPositions2.PreferredSize.Height,
					(lblChart3Info.Visible ? lblChart3Info.Location.Y : pnlChart.Height) - dtgPositions2.Location.Y
					);
			}
		}

		private void pnlChart_SizeChanged(object sender, EventArgs e)
		{
		}
		
		private void timerAstroClock_Tick(object sender, EventArgs e)
		{
			ts.TraceEvent(TraceEventType.Start, 0, "Astroclock timer tick start");

			// A fresh calculation for the default place is made on every tick.
			var cycles = new AstroCycles(Config.DefaultPlace, null);
			try {
				cycles.MoonGlyphMode = (AstroCycles.MoonGlyphKind)Settings.Default.AstroClockMoonMode;
			} catch { // in case of error reading the setting
				cycles.MoonGlyphMode = AstroCycles.MoonGlyphKind.Phases;
			}
			cycles.Calc(null);

			// Each status item keeps its ObjInfo in Tag and shows its Label.
			tsslYear.Tag = cycles.GetObjInfo(AstroCycles.PeriodID.Year);
			tsslYear.Text = ((ObjInfo)tsslYear.Tag).Label;

			tsslMoonDay.Tag = cycles.GetObjInfo(AstroCycles.PeriodID.LunarDay);
			tsslMoonDay.Text = ((ObjInfo)tsslMoonDay.Tag).Label;

			tsslSunDay.Tag = cycles.GetObjInfo(AstroCycles.PeriodID.SolarDay);
			tsslSunDay.Text = ((ObjInfo)tsslSunDay.Tag).Label;

			tsslPlanetHour.Tag = cycles.GetObjInfo(AstroCycles.PeriodID.PlanetaryHour);
			tsslPlanetHour.Text = ((ObjInfo)tsslPlanetHour.Tag).Label;

			tsslTattva.Tag = cycles.GetObjInfo(AstroCycles.PeriodID.Tattva);
			tsslTattva.Text = ((ObjInfo)tsslTattva.Tag).Label;

			tsslRetroPlanets.Tag = cycles.GetObjInfoRetroPlanets();
			tsslRetroPlanets.Text = ((ObjInfo)tsslRetroPlanets.Tag).Label;

			// The retrograde item is hidden when its label is empty.
			tsslRetroPlanets.Visible = !string.IsNullOrEmpty(tsslRetroPlanets.Text);

			ts.TraceEvent(TraceEventType.Stop, 0, "Astroclock timer tick end");
		}

		public void SetCurrentPlaceLabels(string name)
		{
			tsslNow.Text = nowText + " " + name + ":";
		}

		private int GetPreferredWidth(DataGridView dtgATable)
		{
			DataGridViewColumn c;
			int result = 0;

			// Only visible columns count, so a grid with no visible columns yields 0.
			foreach (var obj in dtgATable.Columns) {
				c = (DataGridViewColumn)obj;

				if (c.Visible) {
					result += c.Width;
				}
			}

			return result;
		}

		/// <summary>
		/// Sets the rows heights and resizes the visible columns of a positions data grid,
		/// then updates the width of the grid.
		/// </summary>
		/// <param name="dgv">Target data grid instance.</param>
		private void PositionsAutoResize(DataGridView dgv)
		{
			int i = 0;
			int j = 0;

			// set new rows heigth:
			while (i < dgv.RowCount) {

				// Rows whose first cell is null shrink to 5 pixels; other rows get the font height
				// plus 2.
				if (dgv[0, i].Value == null) {
					dgv.Rows[i].Height = 5;
				} else {
					dgv.Rows[i].Height = dgv.DefaultCellStyle.Font.Height + 2;
				}

				i++;
			}

			while (j < dgv.ColumnCount) {

				// Hidden columns are skipped so they keep their current width.
				if (dgv.Columns[j].Visible) {
					dgv.AutoResizeColumn(j);
				}

				j++;
			}

			// limit column #2, [@hardcoded rule]
			dgv.Columns[2].Width -= 9;

			// set the grid width to the total width of the visible columns
			dgv.Width = GetPreferredWidth(dgv);
		}

		#region $button events

		/// <summary>
		/// Loads a preview picture for the current item. Handles <see cref="FrmMain.addPictureToolStripMenuItem"/>.<see cref="ToolStripItem.Click"/>
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void addPictureToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.openPictureDialog.ShowDialog() == DialogResult.OK) {
				// The picture goes to the chart at the list's current row. The current-item
				// handler then reruns to refresh the view.
				Desk.WorkList.ChartList[dgvChartList.CurrentCell.RowIndex].LoadPicture(this.openPictureDialog.FileName);

				bsChartList_CurrentItemChanged(sender, e);
			}
		}

		/// <summary>
		/// Deletes preview of the current item. Handles <see cref="FrmMain.deletePictureToolStripMenuItem"/>.<see cref="ToolStripItem.Click"/>
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void deletePictureToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Desk.WorkList.ChartList[dgvChartList.CurrentCell.RowIndex].Picture = null;

			bsChartList_CurrentItemChanged(sender, e);
		}


		/// <summary>
		/// Shows database window. Handles <see cref="FrmMain.databaseToolStripMenuItem"/>.<see cref="ToolStripItem.Click"/>.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void databaseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The database window receives the chart list and SwitchToLastChart as a callback.
			new FrmDatabase(Desk.WorkList.ChartList, SwitchToLastChart).Show();
		}


		private void dgvChartList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{

			if (e.RowIndex >= 0) {

				// Live charts show their date in square brackets while the live timer is stopped
				// and in parentheses while it runs. The row index is checked against
				// bsChartList.Count before indexing.
				if (this.dgvChartList.Columns[e.ColumnIndex].Name == "colDate"
					&& e.RowIndex < bsChartList.Count
					&& ((bsChartList[e.RowIndex] as ChartInfo)?.Live ?? false)) {

					if (!timerLiveCharts.Enabled) {
						e.Value = string.Format("[{0}]", e.Value);
					} else {
						e.Value = string.Format("({0})", e.Value);
					}
				}

			}

		}

		/// <summary>
		/// Adds current items to a new database. Handles <see cref="FrmMain.addToNewDatabaseToolStripMenuItem"/>.<see cref="ToolStripItem.Click"/>, <see cref="FrmMain.moveToNewDatabaseToolStripMenuItem"/>.<see cref="ToolStripItem.Click"/>.
		/// </summary>
		/// <param name="move">If true then item will be removed from the Current Database table.</param>
		private void AddToNewDatabase(bool move)
		{
			FrmInputStr f = new FrmInputStr(Str.GetResourceString("Database"), Str.RES_enterName, "", false);
			DialogResult dlgResult;
			ChartsTable ct = new ChartsTable();
			bool newNameEntered = false;

			// The prompt repeats while the dialog returns OK and the trimmed name matches an
			// existing file. An empty name leaves the flag unchanged.
			do {
				if ((dlgResult = f.ShowDialog()) == DialogResult.OK) {
					ct.Name = f.StringValue.Trim();

					if ((ct.Name != string.Empty) &&
						(newNameEntered = ct.FileExists())) {

						MessageBox.Show(Str.GetResourceString("nameAlreadyExists", "This name already exists. Please enter another name."));

					}
				}

			} while (newNameEntered && dlgResult == DialogResult.OK);

			// Cancelling at any prompt copies nothing.
			if (dlgResult != DialogResult.OK)
				return;

			// Copies the list's items into the named table; with move set they are also removed
			// from the current list.
			ChartsTable.CopyToTable(this.dgvChartList, ct, move);
		}
	}
}
#endregion
