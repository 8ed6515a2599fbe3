/*
 * Runs the main form's position grids, chart list, picture box and status-bar clock. The two
 * position grids share one formatting handler, which finds each grid's chart through its Tag. The
 * grids are sized from their rows and visible columns. Menu handlers open the aspect-table,
 * database and time-shift windows over the shared Desk state. They also copy or move chart-list
 * rows into chart tables, and the context menu rebuilds the list of those tables each time it
 * opens. bsChartList_CurrentItemChanged re-reads the current chart into the bound controls and
 * refits the picture box; the picture handlers call it after changing a chart's picture.
 */
namespace Garvevia
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Printing;
	using System.Globalization;
	using System.Linq;
	using System.Windows.Forms;
	using Garvevia.Properties;

	public partial class FrmMain : Form
	{
		/// <summary>
		/// The grid's Tag holds its chart's index in Desk.Charts, so this one handler serves both
		/// position grids. A null cell value clears the tooltip and leaves the cell uncoloured.
		/// </summary>
		private void dtgPositions_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (sender is DataGridView dgv)
			{
				DataGridViewCell cell = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
				if (e.Value == null)
				{
					cell.ToolTipText = null;
					return;
				}
				PositionOfBody pos = dgv.Rows[e.RowIndex].DataBoundItem as PositionOfBody;

				int chartIndex = (int)dgv.Tag;
				if (Desk.Charts[chartIndex] != null)
				{
					// Columns whose names start with "House2" show the body's house in the second
					// chart, as degrees, minutes and seconds plus house. A body with no H2 value
					// gets an empty tip. Every other column shows the chart's hint for the body.
					if (dgv.Columns[e.ColumnIndex].Name.StartsWith("House2"))
					{
						double? hType = null;
						if (pos.H2.HasValue) hType = (double)pos.H2.Value;
						cell.ToolTipText = hType.HasValue ? string.Format("{1}\n{0:Dms} {0:H}", new Degree(hType.Value), Str.GetResourceString("HouseInSecondChart", "House in the second chart")) : "";
					}
					else cell.ToolTipText = Desk.Charts[chartIndex].BodyHint(pos.Obj);
				}
				// Coordinate columns (names starting with "S") are coloured only when both wheel
				// colour settings are on. Latitude picks colour 1 when negative and 2 otherwise.
				// Longitude picks by ZS modulo 4, so ZS 6 gives colour 2, and a null longitude
				// gives colour 0.
				if (Config.My.WheelUseColors && Config.Wcs.WheelHighlightElementsCoordinates && dgv.Columns[e.ColumnIndex].Name.StartsWith("S"))
				{
					if (dgv.Columns[e.ColumnIndex].DataPropertyName == "Lat")
					{
						e.CellStyle.ForeColor = Config.Wcs.WheelElementsLabelColor[((double)(pos.Lat ?? (Degree)0d) < 0.0) ? 1 : 2];
					}
					else
					{
						e.CellStyle.ForeColor = Config.Wcs.WheelElementsLabelColor[(pos.Lon?.ZS ?? 0) % 4];
					}
				}
				// Copying the fore colour keeps the chosen colour visible when the row is
				// selected.
				e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
			}
		}

		/// <summary>
		/// Redraws the chart panels after the splitter changes their size.
		/// </summary>
		private void scMain_SplitterMoved(object sender, SplitterEventArgs e)
		{
			InvalidateChartsPanel(false);
		}

		private void aspectTableToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowAspectTable();
		}

		/// <summary>
		/// Loads one point filter from each of the two AspectTableSet entries and opens a non-modal
		/// aspect table over all charts. orb is 2 when a second chart is active (Active2 &gt;= 0)
		/// and 0 otherwise. The window is returned to the caller.
		/// </summary>
		private Garvevia.ui.FrmAspectTable ShowAspectTable()
		{
			ObjSet[] pointsFilter = new ObjSet[2];
			int orb = 0;
			int i = 0;
			if (Desk.Active2 >= 0)
			{
				orb = 2;
			}
			for (i = 0; i <= 1; i++)
			{
				pointsFilter[i] = new ObjSet(Config.My.AspectTableSet[i]);
				pointsFilter[i].Load();
			}
			Garvevia.ui.FrmAspectTable frmAspectTable = new Garvevia.ui.FrmAspectTable(Desk.Charts, Desk.AspTbl, pointsFilter, orb);
			frmAspectTable.Show();
			return frmAspectTable;
		}

		/// <summary>
		/// Each visible grid takes its preferred height but stops at a bottom limit. For the first
		/// grid that limit is the panel's bottom. For the second it is the third chart's info label
		/// when that label shows, so the grid does not cover it.
		/// </summary>
		private void PositionsUpdateHeight()
		{
			if (dtgPositions1.Visible)
			{
				dtgPositions1.Height = Math.Min(dtgPositions1.PreferredSize.Height, pnlChart.Height - dtgPositions1.Location.Y);
			}
			if (dtgPositions2.Visible)
			{
				dtgPositions2.Height = Math.Min(dtgPositions2.PreferredSize.Height, (lblChart3Info.Visible ? lblChart3Info.Location.Y : pnlChart.Height) - dtgPositions2.Location.Y);
			}
		}

		private void pnlChart_SizeChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Recalculates the cycles for the default place on every tick. Each status label keeps its
		/// ObjInfo in Tag and shows that object's Label. If reading the stored moon mode throws,
		/// phases are used instead.
		/// </summary>
		private void timerAstroClock_Tick(object sender, EventArgs e)
		{
			AstroCycles ac = new AstroCycles(Config.DefaultPlace);
			try
			{
				ac.MoonGlyphMode = (AstroCycles.MoonGlyphKind)Settings.Default.AstroClockMoonMode;
			}
			catch
			{
				ac.MoonGlyphMode = AstroCycles.MoonGlyphKind.Phases;
			}
			ac.Calc(null, AstroCycles.CalcFlags.All);

			tsslMoonDay.Tag = ac.GetObjInfo(AstroCycles.PeriodID.LunarDay);
			tsslSunDay.Tag = ac.GetObjInfo(AstroCycles.PeriodID.SolarDay);
			tsslPlanetHour.Tag = ac.GetObjInfo(AstroCycles.PeriodID.PlanetaryHour);
			tsslTattva.Tag = ac.GetObjInfo(AstroCycles.PeriodID.Tattva);
			tsslMoonDay.Text = (tsslMoonDay.Tag as ObjInfo).Label;
			tsslSunDay.Text = (tsslSunDay.Tag as ObjInfo).Label;
			tsslPlanetHour.Text = (tsslPlanetHour.Tag as ObjInfo).Label;
			tsslTattva.Text = (tsslTattva.Tag as ObjInfo).Label;
			tsslRetroPlanets.Tag = ac.GetObjInfoRetroPlanets();
			tsslRetroPlanets.Text = (tsslRetroPlanets.Tag as ObjInfo).Label;
			// The retrograde-planets label hides when its text is blank.
			tsslRetroPlanets.Visible = !string.IsNullOrWhiteSpace(tsslRetroPlanets.Text);
		}

		/// <summary>
		/// Adds the widths of visible columns only, so a grid with no visible column gives 0.
		/// </summary>
		private int GetPreferredWidth(DataGridView dtgATable)
		{
			int result = 0;
			foreach (DataGridViewColumn obj in dtgATable.Columns)
			{
				if (obj.Visible)
				{
					result += obj.Width;
				}
			}
			return result;
		}

		/// <summary>
		/// Rows whose first cell is null become 5-pixel separators. Every other row fits one line
		/// of the grid's default font. Visible columns are then auto-sized to their content.
		/// </summary>
		private void PositionsAutoResize(DataGridView dgv)
		{
			int col = 0;
			int row = 0;
			while (row < dgv.RowCount)
			{
				if (dgv[0, row].Value == null)
				{
					dgv.Rows[row].Height = 5;
				}
				else
				{
					// Mono draws no cell text line taller than the cell less 2 pixels, so there the
					// row is a pixel taller.
					dgv.Rows[row].Height = dgv.DefaultCellStyle.Font.Height + 2 + (Environment.OSVersion.Platform == PlatformID.Win32NT ? 0 : 1);
				}
				row++;
			}
			for (col = 0; col < dgv.ColumnCount; col++)
			{
				if (dgv.Columns[col].Visible)
				{
					dgv.AutoResizeColumn(col);
				}
			}
			// Narrow the column at index 3 after it was auto-sized (a hidden one is not, and would
			// shrink on every call), then set the grid width to the sum of the visible columns so
			// it matches the columns exactly. The grid must have at least four columns.
			if (dgv.Columns[3].Visible) dgv.Columns[3].Width -= 9;
			dgv.Width = GetPreferredWidth(dgv);
		}

		/// <summary>
		/// Loads the chosen file as the picture of the chart in the current chart-list row. The
		/// bound controls are then refreshed as on a change of current item, which needs a current
		/// row.
		/// </summary>
		private void addPictureToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (openPictureDialog.ShowDialog() == DialogResult.OK)
			{
				Desk.WorkList.ChartList[dgvChartList.CurrentRow.Index].LoadPicture(openPictureDialog.FileName);
				bsChartList_CurrentItemChanged(sender, e);
			}
		}

		/// <summary>
		/// Clearing the picture and refreshing makes RefreshPictureBox hide the picture box.
		/// </summary>
		private void deletePictureToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Desk.WorkList.ChartList[dgvChartList.CurrentRow.Index].Picture = null;
			bsChartList_CurrentItemChanged(sender, e);
		}

		/// <summary>
		/// The database window gets the work list's charts and SwitchToLastChart. It also gets a
		/// callback that sends its edits through the chart list's value-pushed handler, as if they
		/// had been made in the grid.
		/// </summary>
		private void databaseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Garvevia.ui.FrmDatabase frmDB = new Garvevia.ui.FrmDatabase(Desk.WorkList.ChartList, SwitchToLastChart,
				(column, row) => dtgCharts_CellValuePushed(dgvChartList, new DataGridViewCellValueEventArgs(column, row)));
			frmDB.Show();
		}

		private void dgvChartList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			//Get sub property of chart
			DataGridViewLib.DgvProc.GetSubProperty(sender, e);
			// Wraps a live chart's date in the culture's short date pattern. Parentheses mean the
			// live timer is running; square brackets mean it is stopped.
			if (e.RowIndex >= 0 && dgvChartList.Columns[e.ColumnIndex].Name == "colDate" && ((bsChartList[e.RowIndex] as ChartInfo)?.Live ?? false))
			{
				if (timerLiveCharts.Enabled)
				{
					e.CellStyle.Format = "(" + DateTimeFormatInfo.CurrentInfo.ShortDatePattern + ")";
				}
				else
				{
					e.CellStyle.Format = "[" + DateTimeFormatInfo.CurrentInfo.ShortDatePattern + "]";
				}
			}
		}

		private void dgvChartList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// Mono's grid never reads WrapMode: it draws a cell's text on one line and sizes no row by it.
			// The text of a wrapping cell is drawn here on the lines it takes, and its row grows to hold them.
			if (e.RowIndex < 0 || e.CellStyle.WrapMode != DataGridViewTriState.True || !(e.FormattedValue is string text))
				return;
			const TextFormatFlags flags = TextFormatFlags.WordBreak | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix;
			// The text is measured 2 pixels narrower than the cell and padded by 4 in height. The
			// row only ever grows, so the tallest wrapped cell sets its height.
			int height = TextRenderer.MeasureText(text, e.CellStyle.Font, new Size(e.CellBounds.Width - 2, 0), flags).Height + 4;
			if (dgvChartList.Rows[e.RowIndex].Height < height)
				dgvChartList.Rows[e.RowIndex].Height = height;
			// The grid paints everything except the text. Setting Handled then stops it drawing
			// the text again on one line.
			e.Paint(e.ClipBounds, e.PaintParts & ~DataGridViewPaintParts.ContentForeground);
			TextRenderer.DrawText(e.Graphics, text, e.CellStyle.Font, e.CellBounds,
				(e.State & DataGridViewElementStates.Selected) != 0 ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, flags);
			e.Handled = true;
		}

		/// <summary>
		/// Asks for a trimmed name until it is not an existing table or the dialog is cancelled. An
		/// empty name skips the existence check and so ends the loop. move chooses moving the rows
		/// instead of copying them.
		/// </summary>
		private void AddToNewDatabase(bool move)
		{
			Garvevia.ui.FrmInputStr frmInputStr = new Garvevia.ui.FrmInputStr(Str.GetResourceString("Database"), Str.RES_enterName);
			ChartsTable tbl = new ChartsTable();
			bool fileExists = false;
			DialogResult dialogResult;
			do
			{
				if ((dialogResult = frmInputStr.ShowDialog()) == DialogResult.OK)
				{
					string name;
					tbl.Name = name = frmInputStr.StringValue.Trim();
					if (name != "")
					{
						if (fileExists = tbl.FileExists())
						{
							MessageBox.Show(Str.GetResourceString("nameAlreadyExists", "This name alsready exists. Please enter another name."));
						}
					}
				}
			}
			while (fileExists && dialogResult == DialogResult.OK);
			// Cancel or an empty name copies nothing: an empty name is the file of the "Charts" table.
			if (dialogResult == DialogResult.OK && tbl.Name != "")
				ChartsTable.CopyToTable(dgvChartList, tbl, move);
		}

		private void newToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AddToNewDatabase(move: false);
		}

		private void newToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			AddToNewDatabase(move: true);
		}

		/// <summary>
		/// The clicked item's text names the target table, and its Tag (set in
		/// contextMenuChartInfo_Opening) is true for move and false for copy. After a move the
		/// bindings are reset and the Desk is redrawn, since rows have left the current list.
		/// </summary>
		private void tableToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem itm;
			if (sender is ToolStripMenuItem)
			{
				itm = (sender as ToolStripMenuItem);
				ChartsTable.CopyToTable(dgvChartList, itm.Text, (bool)itm.Tag);
				if ((bool)itm.Tag)
				{
					bsChartList.ResetBindings(metadataChanged: false);
					Desk.Invalidate();
				}
			}
		}

		/// <summary>
		/// The live-chart item shows only for chart types in the LiveAllowed group, and it is
		/// checked by the chart's Live flag. Both database submenus are cut back to their first
		/// item before a separator and one item per table file are added. Repeated openings
		/// therefore never pile up entries.
		/// </summary>
		private void contextMenuChartInfo_Opening(object sender, CancelEventArgs e)
		{
			List<string> @base = ChartsTable.GetFileList();
			int start = 0;
			int iBase = 0;
			contextMenuChartInfo.SuspendLayout();
			ChartInfo chart = bsChartList.Current as ChartInfo;
			liveChartToolStripMenuItem.Visible = (chart != null ? ChartTypeGroup.IsInGroup(chart.Type, ChartTypeGroup.LiveAllowed) : false);
			liveChartToolStripMenuItem.Checked = (chart?.Live ?? false);
			start = addToDatabaseToolStripMenuItem.DropDownItems.Count - 1;
			while (start > 0)
			{
				addToDatabaseToolStripMenuItem.DropDownItems.RemoveAt(start);
				start--;
			}
			iBase = moveToDatabaseToolStripMenuItem.DropDownItems.Count - 1;
			while (iBase > 0)
			{
				moveToDatabaseToolStripMenuItem.DropDownItems.RemoveAt(iBase);
				iBase--;
			}
			if (@base.Count > 0)
			{
				addToDatabaseToolStripMenuItem.DropDownItems.Add(new ToolStripSeparator());
				moveToDatabaseToolStripMenuItem.DropDownItems.Add(new ToolStripSeparator());
				foreach (string db in @base)
				{
					addToDatabaseToolStripMenuItem.DropDownItems.Add(new ToolStripMenuItem(db, null, tableToolStripMenuItem_Click) { Tag = false });
					moveToDatabaseToolStripMenuItem.DropDownItems.Add(new ToolStripMenuItem(db, null, tableToolStripMenuItem_Click) { Tag = true });
				}
			}
			contextMenuChartInfo.ResumeLayout();
		}

		private void RefreshPictureBox()
		{
			// With no current chart or no picture, the box is hidden.
			if ((bsChartList.Current as ChartInfo)?.Picture == null)
			{
				pbxPicture.Visible = false;
				return;
			}
			float coeff;
			if (pbxPicture.Image != null)
			{
				// The width follows the image's aspect ratio at the current height, capped at
				// MaximumSize's width, plus 5. For example, a 400×300 image at height 150 gives
				// 200 + 5 = 205 when the cap allows it. While Image is still null, size and
				// visibility stay as they were.
				coeff = (float)pbxPicture.Image.Width / (float)pbxPicture.Image.Height;
				pbxPicture.Width = Math.Min(pbxPicture.MaximumSize.Width, (int)((float)pbxPicture.ClientSize.Height * coeff)) + 5;
				pbxPicture.Visible = true;
			}
		}

		private void bsChartList_CurrentItemChanged(object sender, EventArgs e)
		{
			// Mono's bindings don't follow a chart's property changes (a picture added, data edited): read them again.
			pbxPicture.DataBindings[0].ReadValue();
			txbChartInfo.DataBindings[0].ReadValue();
			RefreshPictureBox();
		}

		private void dtgPositions1_MouseEnter(object sender, EventArgs e)
		{
			if (sender is DataGridView dgv)
			{
				// When the grid is taller than all its visible rows together, it takes focus and
				// shows the no-vertical-move cursor; otherwise it shows the default cursor.
				if (dgv.Height > dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
				{
					dgv.Focus();
					dgv.Cursor = Cursors.NoMoveVert;
				}
				else dgv.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Toggles the time-shift window, and does nothing while the chart list is empty. A new
		/// window opens 3 pixels inside the chart panel's lower-right corner. The live-chart timer
		/// is stopped and the list repainted, so live dates switch to square brackets.
		/// </summary>
		private void timeShiftToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Form frmTS;
			if (dgvChartList.RowCount > 0)
			{
				if ((frmTS = Misc.GetOpen(typeof(Garvevia.ui.FrmTimeShift))) == null)
				{
					frmTS = new Garvevia.ui.FrmTimeShift(wheelCharts, new Point(pnlChart2i.Location.X + pnlChart2i.Width - 3, pnlChart2i.Height - 3));
					timerLiveCharts.Stop();
					dgvChartList.Invalidate();
					frmTS.Show();
				}
				else
				{
					frmTS.Close();
				}
			}
		}

		/// <summary>
		/// Keeps both info labels placed relative to the chart panel whenever the panel moves.
		/// </summary>
		private void pnlChart2i_LocationChanged(object sender, EventArgs e)
		{
			lblChart2InfoLocationUpdate();
			lblChart3InfoLocationUpdate();
		}

		private void wheelCharts_MouseEnter(object sender, EventArgs e)
		{
		}
	}
}
