/*
 * Builds the starting data for new, composite, preset-based and aspect charts and opens the
 * matching dialog, drives the chart list's two mark columns, and starts print preview. CreateNewCI
 * is the shared first step: each new-chart handler calls it and does nothing more when it returns
 * null. The first two grid columns are virtual check marks backed by Desk.Active1 and
 * Desk.Active2. CellValueNeeded reads these marks, CellValuePushed writes them, and CreateNewCI
 * uses them as sources for two-source chart types.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Garvevia.ui
{
    /// <summary>
    /// Основное окно программы.
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Формирует данные об открываемой карте в результирующей переменной
        /// ci. В качестве исходных данных может использовать
        /// - выбранную в списке карту или её исходные карты
        /// - карты Desk.Active1 и Desk.Active2 (для композитных карт)
        /// - новую карту заданного типа, если список карт пуст
        /// Если карту построить нельзя, результат будет равен null.
        /// </summary>
        /// <param name="ct">Тип Карты</param>
        /// <param name="ci">Исходные данные о карте</param>
        private void CreateNewCI(ChartType ct, out ChartInfo ci, bool refOnly = false)
        {
            // cr is the selected chart, ch the first source and ct2 the second; both sources stay
            // null unless a branch fills them.
            ChartInfo cr, ch = null, ct2 = null;
            if (dgvChartList.Rows.Count > 0)
            {
                // выбранная карта
                cr = Desk.WorkList.ChartList[dgvChartList.CurrentCell.RowIndex];
                // An initial chart serves as the source itself, while a calculated chart
                // contributes its own references instead.
                if (ChartTypeGroup.IsInitialChart(cr.Type))
                {
                    ch = cr;
                }
                else
                {
                    // расчетная карта: берем её исходные карты
                    int refCount = cr.CalcMethod?.Reference?.Length ?? 0;
                    // The null-conditional count is zero when CalcMethod or Reference is missing,
                    // so a chart with one reference fills only ch and leaves ct2 null.
                    if (refCount >= 1)
                    {
                        ch = cr.CalcMethod.Reference[0];
                    }
                    if (refCount >= 2)
                    {
                        ct2 = cr.CalcMethod.Reference[1];
                    }
                }
                // Two-source types with no second source yet take the marked charts: Active1
                // replaces ch when set, and Active2, or else the selected chart, becomes ct2.
                // Example: Active1=2, Active2=-1, selected row 5 is initial, so ch is row 2 and
                // ct2 is row 5.
                if ((ct == ChartType.Composit || ct == ChartType.MidChart || ct == ChartType.Coalescent)
                    && ct2 == null)
                {
                    if (Desk.Active1 >= 0)
                    {
                        ch = Desk.WorkList.ChartList[Desk.Active1];
                    }
                    ct2 = (Desk.Active2 >= 0) ? Desk.WorkList.ChartList[Desk.Active2] : cr;
                }
                ci = new ChartInfo(ct, ch, ct2);
                // For an initial selection or refOnly, copying stops here; otherwise the
                // calculated chart's date, place, name and memo go into the new data, with date
                // and place built as new objects.
                if (ChartTypeGroup.IsInitialChart(cr.Type) || refOnly)
                {
                    return;
                }
                if (cr.DT != null)
                {
                    ci.DT = new EDateTime(cr.DT);
                }
                if (cr.Place != null)
                {
                    ci.Place = new Location(cr.Place);
                }
                // The name is carried only when the selected chart has a RefName, although Name
                // itself is what gets copied.
                if (!string.IsNullOrEmpty(cr.RefName))
                {
                    ci.Name = cr.Name;
                }
                ci.Memo = cr.Memo;
            }
            else if (ChartTypeGroup.IsPrimaryChart(ct))
            {
                ci = new ChartInfo(ct);
            }
            else
            {
                ci = null;
            }
        }

        /// <summary>
        /// Обработчик выбора пресета новой карты
        /// </summary>
        private void presetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A missing or non-preset Tag makes the click a no-op.
            var preset = ((ToolStripMenuItem)sender).Tag as CalcChartPreset;
            if (preset == null)
            {
                return;
            }

            CreateNewCI(preset.Type, out var ci);

            if (ci != null)
            {
                // The preset's parameters go into the CalcMethod before the dialog opens, which
                // takes the preset name as its title.
                preset.SetCalcParams(ci.CalcMethod);
                newChartDialog(ci, preset.DisplayName);
            }
        }

        /// <summary>
        /// Обработчик выбора новой классической карты
        /// </summary>
        private void newchartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var item = (ToolStripMenuItem)sender;
            if (item.Tag is string typeStr)
            {
                // The Tag must name a ChartType member, or Enum.Parse throws.
                ChartType csType = (ChartType)Enum.Parse(typeof(ChartType), typeStr);

                CreateNewCI(csType, out var ci);
                if (ci != null)
                {
                    newChartDialog(ci, "");
                }
            }
        }

        /// <summary>
        /// Композитная карта
        /// </summary>
        private void compositToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sources come from the selection or the Active1/Active2 marks, as resolved in
            // CreateNewCI.
            CreateNewCI(ChartType.Composit, out var ci);
            if (ci != null)
            {
                newChartDialog(ci, "");
            }
        }

        /// <summary>
        /// Композитная карта, метод Серединных точек
        /// </summary>
        private void midChartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateNewCI(ChartType.MidChart, out var ci);
            if (ci != null)
            {
                newChartDialog(ci, "");
            }
        }

        /// <summary>
        /// Обработчик выбора стандартных Аспектов и пресетов Аспектов
        /// </summary>
        private void aspectarMenuItem_Click(object sender, EventArgs e)
        {
            var item = (ToolStripMenuItem)sender;
            var scopeStr = "";
            // These defaults apply when the Tag is neither preset nor string, or when a preset is
            // picked while the list is empty.
            var aspectChart = ChartType.Horar;
            CalcChartPreset preset = null;
            if (item.Tag is CalcChartPreset && dgvChartList.Rows.Count > 0)
            {
                preset = (CalcChartPreset)item.Tag;
                scopeStr = preset.DisplayName;
                aspectChart = preset.Type;
            }
            else if (item.Tag is string)
            {
                aspectChart = (ChartType)Enum.Parse(typeof(ChartType), (string)item.Tag);
                // Only a Horar item keeps its menu text as the scope label.
                scopeStr = (aspectChart == ChartType.Horar) ? item.Text : "";
            }

            CreateNewCI(aspectChart, out var ci, false);
            if (ci == null)
            {
                return;
            }

            if (preset != null)
            {
                preset.SetCalcParams(ci.CalcMethod);
            }

            // For Horar, any CalcMethod is replaced by fresh Aspect parameters with no planets and
            // a localized name, including parameters a preset set above.
            if (ci.Type == ChartType.Horar)
            {

                ci.CalcMethod = new ChartInfo.CalcParams(ChartType.Aspect)
                {
                    Planet1 = Body.None,
                    Planet2 = Body.None,
                    Name = Str.GetResourceString("Aspect")
                };
            }
            aspectarDialog(ci, scopeStr);
        }

        /// <summary>
        /// Обработчик отображения отметок первой и второй выбранных карт в списке.
        /// </summary>
        private void dtgCharts_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Only columns 0 and 1 get values; a cell is checked when its row equals the stored
            // index, and -1 checks no row.
            switch (e.ColumnIndex)
            {
                case 0:
                    e.Value = (Desk.Active1 == e.RowIndex);
                    break;
                case 1:
                    e.Value = (Desk.Active2 == e.RowIndex);
                    break;
            }
        }

        /// <summary>
        /// Обработчик выбора карт из списка для композитной карты. Отмечает первую
        /// или вторую карту (вторая снимается повторным выбором) и перерисовывает
        /// затронутые строки.
        /// </summary>
        private void dtgCharts_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            int t;
            // Column 0 always moves Active1 to the clicked row, while column 1 toggles Active2 off
            // when its row is clicked again; t keeps the old index so its row can be repainted.
            if (e.ColumnIndex == 0)
            {
                t = Desk.Active1;
                Desk.Active1 = e.RowIndex;
            }
            else if (e.ColumnIndex == 1)
            {
                t = Desk.Active2;
                Desk.Active2 = (Desk.Active2 != e.RowIndex) ? e.RowIndex : -1;
            }
            else
            {
                return;
            }
            // The old index may be -1 or past the last row, so it is bounds-checked before
            // invalidating.
            if (t >= 0 && t < dgv.Rows.Count)
            {
                dgv.InvalidateRow(t);
            }
            // Position is moved to the first item and then set back to pos, so the current item
            // ends where it was.
            int pos = bsChartList.Position;
            bsChartList.MoveFirst();
            bsChartList.Position = pos;
            // The clicked row is repainted only when it differs from the old mark, which was
            // already invalidated.
            if (t != e.RowIndex)
            {
                dgv.InvalidateRow(e.RowIndex);
            }
        }

        /// <summary>
        /// Обработчик выбора карт из списка: выбор происходит в ячейке сразу.
        /// </summary>
        private void dtgCharts_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing right away pushes a checkbox click through CellValuePushed at once,
            // instead of waiting until the cell is left.
            if (dgvChartList.IsCurrentCellDirty)
            {
                dgvChartList.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Обработчик двойного клика по списку карт.
        /// </summary>
        private void dtgCharts_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The handler acts only when more than one cell is selected, and passes null event
            // args.
            if (dgvChartList.SelectedCells.Count > 1)
            {
                selectAsChart1ToolStripMenuItem_Click(sender, null);
            }
        }

        /// <summary>
        /// Обработчик вызова редактора карты в списке карт
        /// </summary>
        private void editDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The row of the current cell is edited, so a current cell must exist.
            editChartDialog(dgvChartList.CurrentCell.RowIndex);
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Page settings are created once, with no color and 40-hundredths-of-an-inch margins,
            // then kept in PrintPageSettings and reused by later prints.
            if (PrintPageSettings == null)
            {
                PrintPageSettings = new PageSettings()
                {
                    Color = false,
                    Margins = new Margins(40, 40, 40, 40)
                };
            }

            PrintDocument doc = new PrintDocument();
            doc.DefaultPageSettings = PrintPageSettings;
            // The name joins the short data strings of the first two desk charts, using an empty
            // string for a null chart.
            doc.DocumentName = string.Format("{0} {1}",
                Desk.Charts[0]?.DataStringShort ?? string.Empty,
                Desk.Charts[1]?.DataStringShort ?? string.Empty);
            doc.PrintPage += Doc_PrintPage;
            doc.BeginPrint += Misc.Common_BeginPrint;

            // An aspect table is opened hidden only when the setting is on and none is open; it is
            // closed after the preview, so a table the user already had open stays open.
            bool needAspectTable = Properties.Settings.Default.PrintChartWithAspectsTable &&
                                   !Misc.IsFormOpen(typeof(FrmAspectTable));
            Form fr = null;
            if (needAspectTable)
            {
                fr = ShowAspectTable();
                fr.Hide();
            }

            // PageNo is reset before each preview.
            PageNo = 1;
            Misc.StartPrintPreview(doc);
            if (fr != null)
            {
                fr.Close();
            }
        }
    }
}
