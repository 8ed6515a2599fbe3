using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using Garvevia.Properties;
using Garvevia.ui;

namespace Garvevia
{
	public partial class FrmMain : Form
	{
		#region  Заполнение меню

		/// <summary>
		///  Проверяет какие пункты меню нужно заблокировать
		///  в зависимости от наличия карты и ее состава.
		/// </summary>
		private void MenuCheckEnabled()
		{
			int chartsCount = Desk.WorkList.ChartList.Count;

			//  Проверяем состояние пунктов меню "новая карта" и "добавить карту".
			Config.Lic.CheckLicense();
			foreach (ToolStripItem item in tsmiNewChart.DropDownItems)
			{
				if (item.Tag != null)
				{
					ChartType type = (ChartType)ChartType.Parse(typeof (ChartType), (string)(item.Tag));
					//  Если в коллекции есть карты, то все пункты являются активными
					//  Либо, если редактируемая карта одна, то только те, которые являются основными.
					item.Enabled = (chartsCount > 0 || ChartTypeGroup.IsPrimaryChart(type));
					// Items not allowed by the licence stay enabled but are recoloured. The colour
					// is never reset here, so it persists once set.
					if (!ChartTypeGroup.IsAllowed(type)) item.ForeColor = notAllowedItemsColor;
				}
			}

			//  Проверяем состояние пунктов меню "Новый аспектарий".
			foreach (ToolStripItem item in tsmiAspectar.DropDownItems)
			{
				if (item.Tag != null)
				{
					ChartType type = (ChartType)ChartType.Parse(typeof (ChartType), (string)(item.Tag));
					//  Если в коллекции есть карты, то все пункты являются активными
					//  Либо, если редактируемая карта одна, то только те, которые являются основными.
					item.Enabled = (chartsCount > 0 || ChartTypeGroup.IsPrimaryChart(type));
					if (!ChartTypeGroup.IsAllowed(type)) item.ForeColor = notAllowedItemsColor;
				}
			}

			//  Меню "Анализ" недоступно, если карта пустая.
			tsmiAnalysis.Enabled = (chartsCount > 0);

			foreach (ToolStripItem item in contextMenuChartInfo.Items)
			{
				if (item is ToolStripMenuItem)
				{
					item.Enabled = (chartsCount > 0);
				}
			}
			// Swapping in a second chart only makes sense when at least two charts are open.
			toogleAsChart2ToolStripMenuItem.Enabled = (Desk.WorkList.ChartList.Count > 1);

			//  Если открыта лайт-версия, пункты меню неактивны.
			if (Config.CheckLite(null)) firstWeddingToolStripMenuItem.ForeColor = notAllowedItemsColor;
		}

		/// <summary>
		///  Creates a new chart from the clicked preset
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void presetToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem menu = (ToolStripMenuItem) sender;
			if (!(menu.Tag is CalcChartPreset)) return;
			CalcChartPreset preset = (CalcChartPreset)menu.Tag;

			ChartInfo info;
			// Primary chart types need no base chart. Derived types are built from the chart in
			// the current grid row and are silently skipped when the list is empty.
			if (ChartTypeGroup.IsPrimaryChart(preset.Type)) info = new ChartInfo(preset.Type);
			else if (dgvChartList.RowCount > 0) info = new ChartInfo(preset.Type, Desk.WorkList.ChartList[dgvChartList.CurrentRow.Index]);
			else return;

			// The preset's parameters are applied to the new chart's calculation method before the
			// dialog opens, so the dialog shows them.
			preset.SetCalcParams(info.CalcMethod); 
			newChartDialog(info, preset.DisplayName);
		}

		//  Создание новой карты по клику из меню.
		private void newchartToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem mi = (ToolStripMenuItem)sender;          
			if (!(mi.Tag is String)) return;

			ChartType type = (ChartType)ChartType.Parse(typeof(ChartType), (string)(mi.Tag));
			ChartInfo info;
			
			if (ChartTypeGroup.IsPrimaryChart(type)) info = new ChartInfo(type);
			else if (dgvChartList.RowCount > 0) info = new ChartInfo(type, Desk.WorkList.ChartList[dgvChartList.CurrentRow.Index]);
			else return;

			newChartDialog(info, "");
		}

		//  Создание новой карты по клику из меню.
		private void compositToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ChartInfo info;
			if ((Desk.Active1 >= 0) && (Desk.Active2 >= 0))
			{
				info = new ChartInfo(ChartType.Composit, Desk.WorkList.ChartList[Desk.Active1], Desk.WorkList.ChartList[Desk.Active2]);
			}
			else if (Desk.Active1 >= 0)
			{
				// With only a primary chart marked, the current grid row stands in as the second
				// chart. It may be the same row as the primary one.
				info = new ChartInfo(ChartType.Composit, Desk.WorkList.ChartList[Desk.Active1], Desk.WorkList.ChartList[dgvChartList.CurrentRow.Index]);
			}
			else return;
			newChartDialog(info, "");
		}

		//  Создание новой карты по клику из меню.
		private void midChartToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ChartInfo info;
			if ((Desk.Active1 >= 0) && (Desk.Active2 >= 0))
			{
				info = new ChartInfo(ChartType.MidChart, Desk.WorkList.ChartList[Desk.Active1], Desk.WorkList.ChartList[Desk.Active2]);
			}
			else if (Desk.Active1 >= 0)
			{
				info = new ChartInfo(ChartType.MidChart, Desk.WorkList.ChartList[Desk.Active1], Desk.WorkList.ChartList[dgvChartList.CurrentRow.Index]);
			}
			else return;
			newChartDialog(info, "");
		}
		//  Создание аспектов выбранной пары карт по клику из меню.
		private void aspectarMenuItem_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem menu = (ToolStripMenuItem) sender;
			if (!(menu.Tag is CalcChartPreset)) return;

			CalcChartPreset preset = (CalcChartPreset)menu.Tag;
			if (dgvChartList.RowCount > 0)
			{
				ChartInfo info = new ChartInfo(preset.Type, Desk.WorkList.ChartList[dgvChartList.CurrentRow.Index]);
				preset.SetCalcParams(info.CalcMethod);
				aspectarDialog(info, preset.DisplayName);
			}          
		}
		#endregion

		/// <summary>
		/// Dynamic cells filling
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dtgCharts_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			//  Отмечаем первую карту из списка как главную, вторую - как дополнительную.
			if (e.ColumnIndex == 0)
			{
				// The grid is in virtual mode, so the check columns are never stored. They are
				// recomputed from Desk.Active1 and Desk.Active2 each time a row is drawn.
				e.Value = (Desk.Active1 == e.RowIndex);
			}
			else if (e.ColumnIndex == 1)
			{
				e.Value = (Desk.Active2 == e.RowIndex);
			}
		}

		//  Перезаписываем главную и дополнительную карту в классе Desk
		//  при изменении состояния ячейки.
		private void dtgCharts_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
		{
			if (e.ColumnIndex == 0)
			{
				//  Отмечается только одна карта как главная.
				Desk.Active1 = e.RowIndex;
				// Marking a new primary chart implicitly unmarks the old one, because only the
				// index is kept. Resetting and invalidating forces every row to ask for its
				// checkbox values again.
				bsChartList.ResetCurrentItem();
				((DataGridView)sender).Invalidate();
			}
			else if (e.ColumnIndex == 1)
			{
				if (Desk.Active1 != e.RowIndex)
				{
					//  Отмечается только одна карта как дополнительная или
					//  убирается отметка - если щелкнули на отмеченной карте.
					Desk.Active2 = (Desk.Active2 == e.RowIndex) ? -1 : e.RowIndex;
					bsChartList.ResetCurrentItem();
					((DataGridView)sender).Invalidate();
				}
			}
		}

		/// <summary>
		/// При щелчке по чекбоксу сразу обрабатываем это событие
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dtgCharts_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if (dgvChartList.IsCurrentCellDirty)
			{
				// Commits the checkbox edit as soon as the cell becomes dirty, so CellValuePushed
				// fires on the click itself rather than only when the cell loses focus.
				dgvChartList.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}

		private void dtgCharts_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Only rows after the first two trigger selection as the primary chart.
			if (dgvChartList.CurrentCell.RowIndex > 1)
			{
				selectAsChart1ToolStripMenuItem_Click(sender, null);
			}
		}

		//  Редактирование выбранной карты.
		private void editDataToolStripMenuItem_Click(object sender, EventArgs e)
		{
			editChartDialog(dgvChartList.CurrentRow.Index);
		}

		//  Печать
		private void printToolStripMenuItem_Click(object sender, EventArgs e)
		{
			PrintDocument doc = new PrintDocument { DefaultPageSettings = {Margins = new Margins(40, 40, 40, 40)} };
            doc.PrintPage += Doc_PrintPage;
            doc.BeginPrint += Misc.Common_BeginPrint;
			// Show the print preview form
			bool showtable = (Settings.Default.PrintChartWithAspectsTable && !Misc.IsFormOpen(typeof(FrmAspectTable)));
			if (showtable)
			{
				// Создаём аспектную таблицу в фоновом режиме
				var frmAsc = ShowAspectTable();
				// Hide must come before the preview, which blocks until the user closes it. Close
				// then runs after printing is done.
				frmAsc.Hide();
				Misc.StartPrintPreview(doc);
				frmAsc.Close();
			}
			else
			{
				Misc.StartPrintPreview(doc);
			}
		}

		/// <summary>
		///  Печать вида окна в 2-х вариантах: колеса и аспектная таблица
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Doc_PrintPage(object sender, PrintPageEventArgs e)
		{
			WheelColorSettings wcs = new WheelColorSettings(Garvevia.Properties.Settings.Default.PrintWcsName);
			wcs.Load();
			ResetChartsPanelElements(wcs, Settings.Default.PrintInColor, false);
			InvalidateChartsPanel(true);
			Rectangle PrintR = e.MarginBounds;
			e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
			e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
			e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
			e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
			float y = PrintR.Top;

            
			// The handler is detached while the panel is resized to a fixed print layout, so the
			// temporary size does not trigger the normal on-screen relayout. It is reattached
			// after the bitmap is taken.
			pnlChart.SizeChanged -= pnlChart_SizeChanged;
			var dock = pnlChart.Dock;
			pnlChart.Dock = DockStyle.None;
			pnlChart.Width = 1001;
			// The height is at least 804 and grows to fit whichever positions grid reaches lower,
			// so neither table is cut off in the bitmap.
			pnlChart.Height = Math.Max(804, Math.Max(dtgPositions1.PreferredSize.Height + dtgPositions1.Location.Y,
				dtgPositions2.PreferredSize.Height + dtgPositions2.Location.Y));
			using (var bm = new Bitmap(pnlChart.Width, pnlChart.Height, pnlChart.CreateGraphics()))
			{
				Misc.DrawToBitmap(pnlChart, bm, pnlChart.ClientRectangle);
				// The aspect ratio is kept when scaling to the margin width. For example, a
				// 1001x804 bitmap on a 700-unit-wide page is drawn about 562 units tall, and y
				// moves down by that much.
				float ratio = (float)bm.Height / (float)bm.Width;
				e.Graphics.DrawImage(bm, PrintR.Left, y, PrintR.Width, ratio * PrintR.Width);
				y += (ratio * PrintR.Width);
			}
			pnlChart.SizeChanged += pnlChart_SizeChanged;
			// The panel gets its screen colours and dock back, with or without the aspect table.
			ResetChartsPanelElements(null, null, false);
			InvalidateChartsPanel(false);
			pnlChart.Dock = dock;
			if (Settings.Default.PrintChartWithAspectsTable)
			{
				// печатаем аспектную таблицу
				y += 10;
				foreach (var form in Application.OpenForms)
				{
					// Every open aspect-table form is printed below the wheel, each advancing y by
					// the height it reports.
					if (form.GetType().Name != "FrmAspectTable") continue;
					var t = ((FrmAspectTable) form).flowLayoutPanel1.Controls[0] as AspectGridView;
					t.ClearSelection();
					y += t.Print(e.Graphics, PrintR.Left, y, PrintR.Width, PrintR.Height, Garvevia.Properties.Settings.Default.PrintInColor);
				}
			}
		}

		private void wheelCharts_Resize(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Обработка события смены главной и дополнительной карты
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Desk_ActiveChartsChanged(object sender, EventArgs e)
		{
			ResetCharts();
		}
	}
}
