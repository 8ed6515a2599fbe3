/*
 * Handles main-form menu and grid actions for charts: it builds preset submenus from the
 * configured chart presets, opens the dialogs that create, edit or compare charts, and saves state
 * when the form closes. The chart grid is bound through bsChartList to Desk.WorkList.ChartList,
 * and selecting rows sets Desk.Active1 and Desk.Active2. Any dialog that reports added presets
 * calls RefreshPresetsMenu, which rebuilds both preset submenus. On load the list is bound and its
 * position restored before the charts are reset and Desk change events are subscribed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Garvevia.ui;
using System.Linq;
using System.Resources;

namespace Garvevia
{
	public partial class FrmMain
	{
		// формирует подменю пресетов для каждого пункта с тагом типа карты
		private void InitializePresetMenu(ToolStripMenuItem root, EventHandler handler)
		{
			// Layout is suspended on both the menu strip and the form, so the many removals and
			// inserts in the loop cause a single layout pass at the end.
			menuStripMain.SuspendLayout();
			this.SuspendLayout();

			ToolStripMenuItem r;
			foreach (ToolStripItem tsi in root.DropDownItems)
			{
				r = tsi as ToolStripMenuItem;
				if (r == null)
					continue;
				// Only items whose Tag is a string are treated as chart-type entries; a tag that
				// does not parse as a ChartType name is skipped by the catch below.
				if (!(r.Tag is string))
					continue;
				ChartType ct;
				string sName = (string) r.Tag;
				try
				{
					ct = (ChartType) Enum.Parse(typeof (ChartType), sName);
				}
				catch
				{
					continue;
				}
				string sGroupTag = sName + "_group";
				string sGroup;
				// A resource result that differs from the key is used as the localized group
				// caption; a result equal to the key leaves the item text unchanged.
				if ((sGroup = Str.GetResourceString(sGroupTag)) != sGroupTag)
					r.Text = sGroup;
				bool groupAllowed = ChartTypeGroup.IsAllowed(ct);
				// удаляем прежние пресеты
				for (int i = r.DropDownItems.Count - 1; i >= 0; i--)
				{
					if (!(r.DropDownItems[i] is ToolStripMenuItem))
						continue;
					if (r.DropDownItems[i].Tag is CalcChartPreset)
						r.DropDownItems.RemoveAt(i);
					else if (!groupAllowed)
						r.DropDownItems[i].ForeColor = notAllowedItemsColor;
				}
				List<CalcChartPreset> tsmPresets = null;
                // FindAll is not reached when ChartPresets is null, and the null result is
                // replaced by an empty list below.
                tsmPresets = Config.ChartPresets?.FindAll(p => (p.Type == ct));

                // формируем справочный список
                if (tsmPresets == null)
					tsmPresets = new List<CalcChartPreset>();
				//сортируем по назв. 
				tsmPresets.Sort();
				// добавляем созданные пункты
				for (int l = 0; l < tsmPresets.Count; l++)
				{
					CalcChartPreset prs = tsmPresets[l];
					ToolStripMenuItem mi;
					mi = new ToolStripMenuItem(prs.DisplayName);
					mi.Tag = prs;
					if (!groupAllowed)
						mi.ForeColor = notAllowedItemsColor;
					mi.ToolTipText = prs.DisplayDescription;
					// Each preset item calls the handler passed in, so the same builder serves
					// both the new-chart menu and the aspectar menu.
					mi.Click += handler.Invoke;
					// Inserting at index l puts the sorted presets at the top in order, ahead of
					// the remaining static items; two presets land at positions 0 and 1.
					r.DropDownItems.Insert(l, mi);
				}
            }
            menuStripMain.ResumeLayout(false);
			menuStripMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void RefreshPresetsMenu()
		{
			InitializePresetMenu(tsmiNewChart, new System.EventHandler(presetToolStripMenuItem_Click));
			InitializePresetMenu(tsmiAspectar, new System.EventHandler(aspectarMenuItem_Click));
		}

		// выход
		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}
		//////////////////////////////////
		/////конфигурация
		private void configurationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The dialog receives RefreshWheel and ResetCharts as callbacks, and any result other
			// than OK resets the charts again.
			FrmConfig dlg = new FrmConfig(RefreshWheel, ResetCharts);
			if (dlg.ShowDialog() != DialogResult.OK)
			{
				ResetCharts();
			}
		}

		/// <summary>
		///  вход и выход
		/// </summary>
		private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			SaveSplitterState();
			Misc.SaveFormSettings(this);
			//
			Desk.WorkList.Save();
            Config.Save();
            //сохранение данных (привязка)
            foreach (Binding b in this.DataBindings)
				b.WriteValue();
			Garvevia.Properties.Settings.Default.Save();
		}

		private void panel2ShowHide(object sender)
		{
			bool state;
			scMain.Panel2Collapsed = !scMain.Panel2Collapsed;
			splitPanel.Visible = scMain.Panel2Collapsed;
			// Panel2.Tag marks the first expansion: state is true only while Tag is still null and
			// the panel has just been expanded, so the list auto-resize and picture refresh happen
			// only once.
			state = (scMain.Panel2.Tag == null) && !scMain.Panel2Collapsed;
			dgvChartListAutoResizeNeed = state;
			scMain.Panel2.Tag = true;
			InvalidateChartsPanel(false);
			if (state)
			{
				pbxPicture.Visible = true;
				bsChartList_CurrentItemChanged(sender, null);
			}
		}

		private void scMain_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			panel2ShowHide(sender);
		}

		private void splitPanel_DoubleClick(object sender, System.EventArgs e)
		{
			panel2ShowHide(sender);
		}

		private void FrmMain_Load(object sender, EventArgs e)
		{
			Misc.RestoreFormSettings(this, true, false);
			bsChartList.DataSource = Desk.WorkList.ChartList;
			// The grid position is restored from Desk.Active1 after the data source is assigned.
			bsChartList.Position = Desk.Active1;
			ResetChartListSettings();
			//readjust controls
			ChartListAutoResize(true);
			//
			// обновить ini данных
			UpdateAstroClockSettings();
			UpdateLiveChartsSettings();
			//
			// перерисовка
			ResetCharts();
			Desk.ActiveChartsChanged += Desk_ActiveChartsChanged;
			pbxPicture.Visible = true; // на случай сброса

			RefreshPictureBox();
		}

		private void dtgPositions_MouseWheel(object sender, MouseEventArgs e)
		{
			DataGridView dtg;
			int firstRowIx, stepsLines;
			if (!(sender is DataGridView))
				return;
			dtg = (DataGridView) sender;
			if (dtg.RowCount == 0)
				return;
			// Example: the first shown row is 10 and the wheel setting is 3, so wheel up scrolls
			// to row 7. With 20 rows, wheel down from row 18 gives min(19, 21) = 19. A zero delta
			// does nothing.
			firstRowIx = dtg.FirstDisplayedScrollingRowIndex;
			stepsLines = SystemInformation.MouseWheelScrollLines;
			if (e.Delta > 0)
				dtg.FirstDisplayedScrollingRowIndex = Math.Max(0, firstRowIx - stepsLines);
			else if (e.Delta < 0)
				dtg.FirstDisplayedScrollingRowIndex = Math.Min(dtg.RowCount - 1, firstRowIx + stepsLines);
		}

		private void dtgCharts_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Return: // aka {Enter}
				{
					selectAsChart1ToolStripMenuItem_Click(sender, null);
					// Marking the key handled keeps the grid from also processing Enter or Space.
					e.Handled = true;
					break;
				}
				case Keys.Space:
				{
					toogleAsChart2ToolStripMenuItem_Click(sender, null);
					e.Handled = true;
					break;
				}
			}
		}

		//выбор координат 
		private void coordinatesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FrmCoorList frmLst = new FrmCoorList(string.Empty);
			frmLst.Show();
		}

		private void FrmMain_Resize(object sender, EventArgs e)
		{
			InvalidateChartsPanel(false);
		}

		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(
				String.Format(Str.RES_fileDeleteConfirmFmt,
					Str.GetResourceString("selected"), Str.GetResourceString("records")),
				Str.RES_dlgDelete, MessageBoxButtons.OKCancel)
				!= DialogResult.OK)
				return;

			// The charts of the selected rows are removed from the bound chart list;
			// the desk and bindings are refreshed afterwards.
			foreach (DataGridViewRow row in dgvChartList.SelectedRows)
			{
				DataGridViewLib.DgvProc.RemoveRow(dgvChartList, row);
			}
			Desk.Invalidate(false, false);
			bsChartList.ResetBindings(false);
		}

		//выбрать карту 1
		private void selectAsChart1ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (dgvChartList.CurrentRow == null)
				return;
			Desk.Active1 = dgvChartList.CurrentRow.Index;
			dgvChartList.Invalidate();
		}

		//переключение списка 2
		private void toogleAsChart2ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (dgvChartList.CurrentRow == null)
				return;
			// Toggles the second chart: if the current row is already Active2 it becomes -1,
			// otherwise the current row is selected. With Active2 = 4 and current row 4, the
			// result is -1.
			Desk.Active2 = (Desk.Active2 == dgvChartList.CurrentRow.Index) ? -1 :
				dgvChartList.CurrentRow.Index;
			dgvChartList.Invalidate();
		}

		private void SwitchToLastChart()
		{
			// In newChartDialog this runs right after Add, so the last index is the new chart.
			int aix = Desk.WorkList.ChartList.Count - 1;
			if (!Properties.Settings.Default.AutoSwitchToNewChart
			    || !ChartTypeGroup.IsAllowed(Desk.WorkList.ChartList[aix].Type))
				return;
			// When two charts are selected, the new chart replaces the second one; otherwise it
			// becomes chart 1.
			if (Desk.TwoChartsSelected)
				Desk.Active2 = aix;
			else
				Desk.Active1 = aix;
			bsChartList.ResetCurrentItem();
			bsChartList.Position = bsChartList.Count - 1;
			dgvChartList.Invalidate();
		}

		private void newChartDialog(ChartInfo ci, string typeName)
		{
			FrmChartInfo frmInfo = new FrmChartInfo(ci, typeName, Desk.WorkList.ChartList, CIFlags.Default);
			if (frmInfo.ShowDialog() == DialogResult.OK)
			{
				ci.PreCalc();
				Desk.WorkList.ChartList.Add(ci);
				if (Properties.Settings.Default.AutoSwitchToNewChart)
					SwitchToLastChart();
			}
			// PresetsAdded is checked whether or not the dialog was confirmed, so presets saved in
			// a cancelled dialog still rebuild the menus.
			if (frmInfo.PresetsAdded)
				RefreshPresetsMenu();
		}

		private void editChartDialog(int index)
		{
			ChartInfo selectedChart = Desk.WorkList.ChartList[index];
			// The list item is refreshed only when EditData reports a change, and the Desk is
			// recalculated only if the edited chart is one of the two active ones.
			if (selectedChart.EditData(Desk.WorkList.ChartList))
			{
				Desk.WorkList.ChartList.ResetItem(index);
				bsChartList_CurrentItemChanged(null, EventArgs.Empty);
				dgvChartList.Invalidate();
				if (index == Desk.Active1 || index == Desk.Active2)
					Desk.Invalidate(false, false);
			}
		}

		//синастрия - можно будет отметить и активную карту
		private void aspectarDialog(ChartInfo ci, string typeName)
		{
			AspectarParams prms;
			// The reference type comes from the first reference of the calculation method; if any
			// link is null, ci.MeanType is used for both types.
			ChartType? ct = ci.CalcMethod?.Reference?[0]?.MeanType;
			if (ct == null)
				prms = new AspectarParams(ci.MeanType, ci.MeanType);
			else
				prms = new AspectarParams((ChartType)ct, ci.MeanType);
			prms.UseAspects = new EDictionary<AspType, bool>(null, Config.My.UseAspects);
			// The major-aspect flags are copied into a new two-element array, so changes in the
			// dialog do not alter Config.My.UseAspMajor.
			prms.UseAspMajor = new bool[2] { Config.My.UseAspMajor[0], Config.My.UseAspMajor[1] };
			FrmChartInfo frmInfo = new FrmChartInfo(ci, typeName, Desk.WorkList.ChartList, prms);
			// The calculation runs only when the dialog is confirmed and the chart type is
			// allowed. The result is then shown in a non-modal window.
			if (frmInfo.ShowDialog() == DialogResult.OK
			    && ChartTypeGroup.CheckAllowed(ci.Type, ci.TypeName))
			{
				Aspectar asp = new Aspectar(ci, prms, toolStripProgressBar);
				asp.Calc(null);
				FrmAspectar frm = new FrmAspectar(asp);
				frm.Text = frmInfo.Text;
				frm.Show();
			}
			if (frmInfo.PresetsAdded)
				RefreshPresetsMenu();
		}

		private void CalcAspectarAsync(Aspectar aspct)
		{
			// The handler is attached, the worker is started, and DoEvents pumps messages until
			// the worker finishes. The caller waits while the UI stays responsive. Removing the
			// handler afterwards stops the next run from invoking it twice.
			toolStripProgressBar.Style = ProgressBarStyle.Continuous;
			DoWorkEventHandler work = new AspectarWorkContext { aspectar = aspct, form = this }.OnDoWork;
			bgrWorker.DoWork += work;
			ShowProgress(string.Empty, true);
			bgrWorker.RunWorkerAsync();
			do
				System.Windows.Forms.Application.DoEvents();
			while (bgrWorker.IsBusy);
			bgrWorker.DoWork -= work;
		}


		private void MoonLeave(ChartInfo ci, string name)
		{
			Aspectar asp;
			Aspectar.MoonLeave(ci, out asp, toolStripProgressBar);
			// No window is opened when MoonLeave produces no result; the Tag marks the window as a
			// moon-leave view.
			if (asp == null)
				return;
			FrmAspectar frm = new FrmAspectar(asp);
			frm.Tag = "MoonLeave";
			frm.Text = name;
			frm.Show();
		}
	}
}
