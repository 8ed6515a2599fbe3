/*
 * Gives a DataGridView, which a derived form supplies through dgvTable, a shared toolbar for
 * pinning, export, print, window fit, column fit, hiding the UTC offset and choosing columns, plus
 * a copy menu. On Load it restores saved window settings, stores each column's header text in its
 * Tag, calls the virtual LoadData, applies date and time formats from the column-name sets, sizes
 * headers and columns and fits the window to the grid. FormClosing detaches the handlers and saves
 * the settings. In two-chart mode the chart and aspect split buttons cycle CurrentIndex and
 * AspectIndex, whose setters raise events that refresh the button text, and PrepareSAparts picks
 * and trims an aspect system from those indexes. The column-name sets must be filled before Load,
 * since Load reads them.
 */
using Adv.Windows.Forms;
using DataGridViewLib;
using Garvevia.Properties;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Garvevia.ui
{
    public partial class FrmTableBase : Form
    {
        // Стиль автоматической подгонки размеров колонок
        protected internal DataGridViewAutoSizeColumnsMode GridAutoSizeMode = DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;

        // Заголовок формы
        protected string _caption;

        // Разрешающий доступ к кнопке выбора аспектов для двух карт
        protected bool pr_allowAspectsBetween = true;

        // Разрешающий доступ к кнопке смены карт
        protected bool pr_allowChartChange = true;

        // Подзаголовок печати
        protected internal string PrintSubtitle;

        // Максимальная ширина колонки примечаний после автоподбора
        protected int MaxCommentColumnWidth = 400;

        // Ширина колонки нумерации строк
        protected internal int RowHeadersWidth = 25;

        // Высота колонок заголовка
        protected internal int ColumnHeadersHeight = 34;

        // Колонки с форматами даты/времени
        internal HashSet<string> ShortDateColumns { get; set; } = new HashSet<string>();
        /// <summary>
        /// Column names are matched against DataGridViewColumn.Name. The short, long and full time
        /// sets are read by Load, ApplyTimeFormats and ResizeTimeColumns; RSTimeColumns is read by
        /// ApplyDateFormats.
        /// </summary>
        internal HashSet<string> ShortTimeColumns { get; set; } = new HashSet<string>();
        internal HashSet<string> LongTimeColumns { get; set; } = new HashSet<string>();
        internal HashSet<string> RSTimeColumns { get; set; } = new HashSet<string>();
        internal HashSet<string> FullDateTimeColumns { get; set; } = new HashSet<string>();

        // Фиксированной ширины колонки для печати
        internal HashSet<string> FixedWidthColumns { get; set; } = new HashSet<string>();

        // Система аспектов для отображения
        protected AspectSystem SA;

        // Для восстановления положения в гриде
        private Point _currCell;
        /// <summary>
        /// First visible scrolling column and row, as saved by SaveGridPosition;
        /// RestoreGridPosition applies them only when they are above 0.
        /// </summary>
        private int _colScrollIndex;
        private int _rowScrollIndex;

        /// <summary>
        /// Backing field of HideTimeOffset, whose setter also sets the menu check. The menu click
        /// writes this field directly, because CheckOnClick has already updated the check by then.
        /// </summary>
        private bool _hideTimeOffset;

        // Индекс выбранного набора аспектов
        protected int pr_aspectIndex;

        // Текст кнопки смены карт
        private string _tssbChartText = "";

        // Текущий индекс карты (учитывается только в двухкартном режиме)
        public int CurrentIndex
        {
            // Outside two-chart mode this returns 0 whatever pr_currentIndex holds, so every
            // caller sees the first chart there.
            get
            {
                // Если не двухкартный режим -> 0
                if (!Desk.TwoChartsSelected) return 0;

                return pr_currentIndex;
            }
            // Stores the value even outside two-chart mode, and raises CurrentIndexChanged only
            // when the value differs. Assigning the same index again refreshes nothing.
            set
            {
                if (pr_currentIndex != value)
                {
                    pr_currentIndex = value;

                    // Уведомление об изменении
                    OnCurrentIndexChanged();
                }
            }
        }
        /// <summary>
        /// Raw chart index; read it through CurrentIndex to get the fallback to 0 outside two-chart
        /// mode.
        /// </summary>
        protected int pr_currentIndex;

        /// <summary>
        /// The constructor subscribes a handler that refreshes the chart button text; FormClosing
        /// removes it.
        /// </summary>
        protected event EventHandler CurrentIndexChanged;

        private void OnCurrentIndexChanged()
        {
            CurrentIndexChanged?.Invoke(this, new EventArgs());
        }

        // Индекс набора аспектов (учитывается только в двухкартном режиме)
        public int AspectIndex
        {
            // Outside two-chart mode this returns 0 whatever pr_aspectIndex holds.
            get
            {
                // Если не двухкартный режим -> 0
                if (!Desk.TwoChartsSelected) return 0;

                return pr_aspectIndex;
            }
            // Stores the value even outside two-chart mode, and raises AspectIndexChanged only
            // when the value differs.
            set
            {
                if (pr_aspectIndex != value)
                {
                    pr_aspectIndex = value;

                    // Уведомление об изменении
                    OnAspectIndexChanged();
                }
            }
        }

        /// <summary>
        /// The constructor subscribes a handler that refreshes the aspect button text; FormClosing
        /// removes it.
        /// </summary>
        protected event EventHandler AspectIndexChanged;

        private void OnAspectIndexChanged()
        {
            AspectIndexChanged?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// InitializeComponent must run first, because the chart button text and the toolbar are
        /// read right after it. The two index-change handlers attached here are detached again in
        /// FormClosing.
        /// </summary>
        public FrmTableBase()
        {
            InitializeComponent();

            // Совпадение иконок с иконкой первой открытой формы
            if (Application.OpenForms.Count > 0)
            {
                // When no form is open, the form keeps its designer icon.
                Icon = Application.OpenForms[0].Icon;
            }

            Misc.AddToolStripItems(tsForm, cmsGrid, 8);

            // Текст кнопки смены карт
            _tssbChartText = tssbChart.Text;

            AspectIndexChanged += FrmTableBase_AspectIndexChanged;

            CurrentIndexChanged += FrmTableBase_CurrentIndexChanged;
        }

        private void FrmTableBase_CurrentIndexChanged(object sender, EventArgs e)
        {
            // Обновляем текст кнопки смены карт
            UpdateTextChartButton();
        }

        private void FrmTableBase_AspectIndexChanged(object sender, EventArgs e)
        {
            // Обновляем текст кнопки выбора аспектов
            if (pr_allowAspectsBetween) UpdateTextAspectsButton();
        }

        /// <summary>
        /// Empty hook that Load calls after header texts are saved in the column Tags, and before
        /// the formats, the header height and the column sizing are applied. Override it to fill
        /// the grid.
        /// </summary>
        protected virtual void LoadData()
        {
        }

        // Замена кодов координат в заголовках колонок
        protected virtual void ReplaceCoorDescriptions()
        {
            // Builds each header from the text saved in the column's Tag during Load, not from the
            // current header, so repeated calls always start again from the original text.
            if (dgvTable != null)
            {
                for (int i = 0; i < dgvTable.Columns.Count; i++)
                {
                    dgvTable.Columns[i].HeaderText = Str.ReplaceCoorDescriptions(dgvTable.Columns[i].Tag as string);
                }
            }
        }

        // Подгонка ширины колонок домов
        protected void ResizeHouseColumns()
        {
            if (dgvTable == null) return;

            //Порядковый номер дома
            if (dgvTable.Columns.Contains("house"))
            {
                // Only ever widens. The column becomes at least the width of "VIII" in the column
                // font, or in the grid font if the column has none, plus 1 pixel. For example, a
                // width of 15 with text measuring 20 becomes 21, while a width of 30 stays 30.
                dgvTable.Columns["house"].Width = Math.Max(dgvTable.Columns["house"].Width, TextRenderer.MeasureText("VIII", dgvTable.Columns["house"].DefaultCellStyle.Font ?? dgvTable.Font).Width + 1);
            }

            //Номер второго дома
            if (dgvTable.Columns.Contains("house2"))
            {
                dgvTable.Columns["house2"].Width = Math.Max(dgvTable.Columns["house2"].Width, TextRenderer.MeasureText("VIII", dgvTable.Columns["house2"].DefaultCellStyle.Font ?? dgvTable.Font).Width + 1);
            }

            //Долгота во втором доме не уже долготы в доме
            if (dgvTable.Columns.Contains("houseLon") && dgvTable.Columns.Contains("H2Lon"))
            {
                // For example, houseLon at 60 and H2Lon at 50 gives H2Lon a width of 60; an H2Lon
                // of 70 stays 70.
                dgvTable.Columns["H2Lon"].Width = Math.Max(dgvTable.Columns["H2Lon"].Width, dgvTable.Columns["houseLon"].Width);
            }
        }

        /// <summary>
        /// Leaves all widths unchanged when the binding source has no rows. Otherwise it fits every
        /// column with GridAutoSizeMode, widens the house columns, and then caps the Comment
        /// column, in that order, so the cap is the last change.
        /// </summary>
        protected virtual void AutoResizeColumns()
        {
            if (dgvTable != null)
            {
                if (bsSource.Count > 0)
                {
                    dgvTable.AutoResizeColumns(GridAutoSizeMode);

                    ResizeHouseColumns();

                    // Ограничиваем ширину колонки примечаний
                    if (dgvTable.Columns.Contains("Comment"))
                    {
                        // A Comment column wider than MaxCommentColumnWidth is cut back to it;
                        // with the default, 550 becomes 400. Narrower columns keep their fitted
                        // width.
                        if (dgvTable.Columns["Comment"].Width > MaxCommentColumnWidth)
                        {
                            // Устанавливаем стандартную ширину
                            dgvTable.Columns["Comment"].Width = MaxCommentColumnWidth;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Short dates and RS times are chosen by column Name. Every column whose value type is
        /// TimeSpan or nullable TimeSpan gets the TimeSpan format, listed in a set or not. Load
        /// calls this after LoadData.
        /// </summary>
        protected void ApplyDateFormats()
        {
            if (dgvTable != null)
            {
                foreach (DataGridViewColumn dgvc in dgvTable.Columns)
                {
                    // Сокращённый формат даты
                    if (ShortDateColumns.Contains(dgvc.Name))
                    {
                        dgvc.DefaultCellStyle.Format = Config.ShortDateFormat;
                    }

                    // Сокращённый формат времени
                    if (dgvc.ValueType?.Name == "TimeSpan" || dgvc.ValueType?.FullName == typeof(TimeSpan?).FullName)
                    {
                        // A TimeSpan column that is also in RSTimeColumns gets this format first
                        // and then the RS format below; the later assignment wins.
                        dgvc.DefaultCellStyle.Format = Config.ShortTimeSpanFormat;
                    }

                    // Формат RS-времени
                    if (RSTimeColumns.Contains(dgvc.Name))
                    {
                        dgvc.DefaultCellStyle.Format = Config.RSTimeFormat;
                    }
                }
            }
        }

        /// <summary>
        /// Skips the column scan when all three time sets are empty. Only DateTime, DateTimeOffset
        /// and nullable DateTimeOffset columns are formatted. Offset types get the offset variants
        /// unless HideTimeOffset is set. The UTC-offset menu calls this again after the flag
        /// changes.
        /// </summary>
        protected void ApplyTimeFormats()
        {
            if (dgvTable != null)
            {
                if ((ShortTimeColumns.Count > 0) || (LongTimeColumns.Count > 0) || (FullDateTimeColumns.Count > 0))
                {
                    foreach (DataGridViewColumn dgvc in dgvTable.Columns)
                    {
                        // Форматирование со смещениями
                        var fWhith = (dgvc.ValueType?.Name == "DateTimeOffset" ||
                                      dgvc.ValueType?.FullName == typeof(DateTimeOffset?).FullName);

                        // A column listed in several sets keeps the last match, in the order
                        // short, long, full.
                        if (dgvc.ValueType?.Name == "DateTime" || fWhith)
                        {
                            // Короткий формат времени
                            if (ShortTimeColumns.Contains(dgvc.Name))
                            {
                                dgvc.DefaultCellStyle.Format = fWhith && !HideTimeOffset ? Config.ShortTimeOffsetFormat : Config.ShortTimeFormat;

                            }

                            // Длинный формат времени
                            if (LongTimeColumns.Contains(dgvc.Name))
                            {
                                dgvc.DefaultCellStyle.Format = fWhith && !HideTimeOffset ? Config.LongTimeOffsetFormat : Config.LongTimeFormat;
                            }

                            // Полный формат даты/времени
                            if (FullDateTimeColumns.Contains(dgvc.Name))
                            {
                                dgvc.DefaultCellStyle.Format = fWhith && !HideTimeOffset ? Config.FullDateTimeOffsetFormat : Config.FullDateTimeFormat;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refits only the listed time columns to their content, since a format change alters their
        /// text length; all other columns keep their widths.
        /// </summary>
        protected void ResizeTimeColumns()
        {
            if (dgvTable != null)
            {
                if ((ShortTimeColumns.Count > 0) || (LongTimeColumns.Count > 0) || (FullDateTimeColumns.Count > 0))
                {
                    foreach (DataGridViewColumn dgvc in dgvTable.Columns)
                    {
                        // Колонки с форматами времени
                        if (ShortTimeColumns.Contains(dgvc.Name) || LongTimeColumns.Contains(dgvc.Name) || FullDateTimeColumns.Contains(dgvc.Name))
                        {
                            dgvTable.AutoResizeColumn(dgvc.Index);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Order matters here. Header texts go into Tags before LoadData, the formats are applied
        /// after it so that the loaded columns get them, and the window is fitted to the grid only
        /// once the column sizes are final.
        /// </summary>
        private void FrmTableBase_Load(object sender, EventArgs e)
        {
            // Пытаемся восстановить положение из сохранённых настроек
            var RestorePosition = Misc.RestoreFormSettings(this, true, true);

            // Пункт скрытия смещения UTC нужен только при наличии колонок времени
            tsmiHideUTCOffset.Visible = (ShortTimeColumns.Count > 0) || (LongTimeColumns.Count > 0) || (FullDateTimeColumns.Count > 0);

            // Without a grid, only the settings restore, the visibility of the UTC option and the
            // pin state are handled.
            if (dgvTable != null)
            {
                // Подставляем его контекстное меню
                dgvTable.ContextMenuStrip = cmsGrid;

                dgvTable.RowHeadersWidth = RowHeadersWidth;
                // The cell font is set before AutoResizeColumns runs, so the widths are measured
                // with this font.
                dgvTable.DefaultCellStyle.Font = AstroFontMap.Font;

                // Сохранение исходных заголовков колонок
                for (int i = 0; i < dgvTable.ColumnCount; i++)
                {
                    // ReplaceCoorDescriptions later rebuilds the headers from these saved texts.
                    dgvTable.Columns[i].Tag = dgvTable.Columns[i].HeaderText;
                }

                // Копирование вместе с заголовками колонок
                dgvTable.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;

                LoadData();

                ApplyDateFormats();

                ApplyTimeFormats();

                // Высота заголовков колонок
                if (ColumnHeadersHeight <= 0) ColumnHeadersHeight = dgvTable.ColumnHeadersHeight;
                // EnableResizing is set before the height is assigned, because a grid in AutoSize
                // header mode ignores an explicit ColumnHeadersHeight. A non-positive
                // ColumnHeadersHeight has already been replaced by the grid's current height
                // above.
                dgvTable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                dgvTable.ColumnHeadersHeight = ColumnHeadersHeight;

                // Если порядок колонок не восстановлен, подгоняем их ширину
                if ((dgvTable as DataGridViewSv)?.ColumnOrderRestored != true) AutoResizeColumns();

                // Attached only when aspects between charts are allowed. FormClosing removes it in
                // every case; removing a handler that was never added does nothing.
                if (pr_allowAspectsBetween) dgvTable.ColumnStateChanged += dgvTable_ColumnStateChanged;

                // Обработчик перехвата текстов ToolTip
                dgvTable.CellToolTipTextNeeded += dgvTable_CellToolTipTextNeeded;

                // Top is set to 0 before the fit; afterwards the window is centred only when no
                // saved position was restored.
                Top = 0;

                Misc.ResizeToFitDgv(this, dgvTable);

                // Если положение не восстановлено, окно переносится на центр экрана
                Misc.ToScreenCenter(this, RestorePosition == false, true);
            }

            // Устанавливаем флаг закрепления
            tsbTopMost.Checked = TopMost;
        }

        /// <summary>
        /// Detaches the handlers that the constructor and Load attached, then saves the window
        /// settings.
        /// </summary>
        private void FrmTableBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            AspectIndexChanged -= FrmTableBase_AspectIndexChanged;
            CurrentIndexChanged -= FrmTableBase_CurrentIndexChanged;

            if (dgvTable != null)
            {
                dgvTable.ColumnStateChanged -= dgvTable_ColumnStateChanged;
                dgvTable.CellToolTipTextNeeded -= dgvTable_CellToolTipTextNeeded;
            }

            Misc.SaveFormSettings(this);
        }

        /// <summary>
        /// CheckOnClick has already flipped the button when Click fires, so its state is copied
        /// straight into TopMost.
        /// </summary>
        private void tsbTopMost_Click(object sender, EventArgs e)
        {
            // Переключение закреплённости
            TopMost = tsbTopMost.Checked;
        }

        /// <summary>
        /// Grid copies include the header text, because Load sets ClipboardCopyMode. When the grid
        /// lacks focus, a focused TextBox or RichTextBox copies its selection; RichTextBox is not a
        /// TextBox, so it needs its own check. Any other control leaves the clipboard unchanged.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataObject da = null;
            if (dgvTable?.Focused == true)
            {
                da = dgvTable?.GetClipboardContent();
                // GetClipboardContent returns null when nothing is selected, and the clipboard is
                // then left alone.
                if (da != null) Clipboard.SetDataObject(da);
            }
            else if (this.ActiveControl is TextBox) (this.ActiveControl as TextBox)?.Copy();
            else if (this.ActiveControl is RichTextBox) (this.ActiveControl as RichTextBox)?.Copy();
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            if (dgvTable != null)
            {
                DataGridViewLib.DgvPrint.Print_DataGridView(this, dgvTable, null, PrintSubtitle, FixedWidthColumns);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            dgvTable?.Export(false);
        }

        private void tsbAutoSize_Click(object sender, EventArgs e)
        {
            if (dgvTable != null)
            {
                Misc.ResizeToFitDgv(this, dgvTable);
            }
        }

        /// <summary>
        /// Reapplies the formats with the new flag, then refits the time columns, since adding or
        /// removing the offset changes the text width.
        /// </summary>
        private void tsmiHideUTCOffset_Click(object sender, EventArgs e)
        {
            _hideTimeOffset = tsmiHideUTCOffset.Checked;
            ApplyTimeFormats();
            ResizeTimeColumns();
        }

        /// <summary>
        /// Column selection works only when the grid is a DataGridViewSv; for any other grid the
        /// click does nothing.
        /// </summary>
        private void displayedColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            (dgvTable as DataGridViewSv)?.SelectColumns();
        }

        /// <summary>
        /// Cycles through the drop-down entries: with two items, 0 goes to 1 and 1 goes back to 0.
        /// The index is read through AspectIndex, so outside two-chart mode the cycle starts from
        /// 0.
        /// </summary>
        private void tssbAspects_ButtonClick(object sender, EventArgs e)
        {
            // Следующий набор аспектов по кругу
            if (AspectIndex < tssbAspects.DropDownItems.Count - 1)
            {
                int next = AspectIndex;
                AspectIndex = next + 1;
            }
            else
                AspectIndex = 0;
        }

        /// <summary>
        /// Reads pr_aspectIndex, not AspectIndex, so the text follows the stored value even outside
        /// two-chart mode. The index must fall within the drop-down items.
        /// </summary>
        private void UpdateTextAspectsButton()
        {
            tssbAspects.Text = tssbAspects.DropDown.Items[pr_aspectIndex].Text;
        }

        private void tsmiAspects_Click(object sender, EventArgs e)
        {
            var item = sender as ToolStripMenuItem;
            // The clicked item's position in its owner's drop-down list becomes the index, so the
            // first item gives 0 and the second gives 1.
            if (item != null)
                AspectIndex = (item.OwnerItem as ToolStripSplitButton).DropDownItems.IndexOf(item);
        }

        /// <summary>
        /// Reacts only to visibility changes of columns whose names start with "Aspects". Showing
        /// or hiding "Aspects" or "AspectsTxt" therefore re-evaluates the same visibility rule that
        /// ApplyTwoChartsMode uses.
        /// </summary>
        private void dgvTable_ColumnStateChanged(object sender, DataGridViewColumnStateChangedEventArgs e)
        {
            //Если колонка аспектов (текстовая или графическая) скрыта или отображена, то скрываем / отображаем кнопку выбора аспектов
            if (pr_allowAspectsBetween)
            {
                if (e.Column.Name.StartsWith("Aspects") && e.StateChanged == DataGridViewElementStates.Visible)
                    tssbAspects.Visible = Desk.TwoChartsSelected && dgvTable != null &&
                                          (dgvTable.Columns.Contains("Aspects") && dgvTable.Columns["Aspects"].Visible ||
                                           dgvTable.Columns.Contains("AspectsTxt") && dgvTable.Columns["AspectsTxt"].Visible);
            }
        }

        /// <summary>
        /// Call this once the grid columns exist, because the aspect button's visibility depends on
        /// them. In two-chart mode the first two chart menu items are relabelled "1: ..." and "2:
        /// ..." from the two charts' DataString before the button texts are refreshed.
        /// </summary>
        protected void ApplyTwoChartsMode()
        {
            // Кнопка смены карт и кнопка выбора аспектов видны только в двухкартном режиме.
            // Кнопка выбора аспектов при этом ещё и требует видимой графической или текстовой
            // колонки аспектов.
            if (Desk.TwoChartsSelected)
            {
                //Текст пунктов меню смены карт
                for (int i = 0; i < 2; i++)
                {
                    ((tssbChart.DropDown.Items[i]) as ToolStripMenuItem).Text = $"{i + 1}: {Desk.Charts[i].DataString}";
                }

                UpdateTextChartButton();

                UpdateTextAspectsButton();
            }

            // The separator shows in two-chart mode whenever either split button is allowed.
            chartSeparator.Visible = (pr_allowChartChange || pr_allowAspectsBetween) && Desk.TwoChartsSelected;
            tssbChart.Visible = pr_allowChartChange && Desk.TwoChartsSelected;

            tssbAspects.Visible = pr_allowAspectsBetween && Desk.TwoChartsSelected && dgvTable != null &&
                                  (dgvTable.Columns.Contains("Aspects") && dgvTable.Columns["Aspects"].Visible ||
                                   dgvTable.Columns.Contains("AspectsTxt") && dgvTable.Columns["AspectsTxt"].Visible);
        }

        /// <summary>
        /// Cycles through the chart items in the same way as the aspect button: with two items, 0
        /// goes to 1 and 1 goes back to 0.
        /// </summary>
        private void tssbChart_ButtonClick(object sender, EventArgs e)
        {
            // Следующая карта по кругу
            if (CurrentIndex < tssbChart.DropDownItems.Count - 1)
            {
                int next = CurrentIndex;
                CurrentIndex = next + 1;
            }
            else
                CurrentIndex = 0;
        }

        /// <summary>
        /// Both chart menu items share this handler; the clicked item's position in the drop-down
        /// list becomes CurrentIndex.
        /// </summary>
        protected void tsmiChart1_Click(object sender, EventArgs e)
        {
            // Общая процедура выбора текущей карты из выпадающего меню
            var item = sender as ToolStripMenuItem;
            if (item != null)
                CurrentIndex = (item.OwnerItem as ToolStripSplitButton).DropDownItems.IndexOf(item);
        }

        /// <summary>
        /// Indexes 0 and 1 show the button's designer text followed by a 1-based number, so index 1
        /// gives that text plus " 2". A higher index takes the text of the drop-down item at that
        /// index.
        /// </summary>
        private void UpdateTextChartButton()
        {
            if (CurrentIndex < 2)
                tssbChart.Text = $"{_tssbChartText} {(CurrentIndex + 1)}";
            else
                tssbChart.Text = (tssbChart.DropDownItems[CurrentIndex] as ToolStripMenuItem).Text;
        }

        /// <summary>
        /// Runs each time the menu opens, so the check marks also follow index changes made with
        /// the button click.
        /// </summary>
        private void tssbChart_DropDownOpening(object sender, EventArgs e)
        {
            // Выделяем меню текущей карты в выпадающем меню
            for (int i = 0; i < tssbChart.DropDownItems.Count; i++)
            {
                (tssbChart.DropDownItems[i] as ToolStripMenuItem).Checked = i == CurrentIndex;
            }
        }

        /// <summary>
        /// Like the chart menu, this marks the entry that matches AspectIndex each time the
        /// drop-down opens.
        /// </summary>
        private void tssbAspects_DropDownOpening(object sender, EventArgs e)
        {
            // Выделяем меню текущего набора аспектов в выпадающем меню
            for (int i = 0; i < tssbAspects.DropDownItems.Count; i++)
            {
                (tssbAspects.DropDownItems[i] as ToolStripMenuItem).Checked = i == AspectIndex;
            }
        }

        /// <summary>
        /// Use it together with RestoreGridPosition around a reload. It stores the current cell and
        /// the first visible column and row.
        /// </summary>
        protected void SaveGridPosition()
        {
            if (dgvTable != null)
            {
                _currCell = dgvTable.CurrentCellAddress;
                _colScrollIndex = dgvTable.FirstDisplayedScrollingColumnIndex;
                _rowScrollIndex = dgvTable.FirstDisplayedScrollingRowIndex;
            }
        }

        /// <summary>
        /// Each saved value is applied only if it still fits the reloaded grid; a saved row 40, for
        /// example, is skipped when the grid now has 30 rows. The current cell (-1, -1) of an empty
        /// grid is skipped, and scroll indexes of 0 are not applied.
        /// </summary>
        protected void RestoreGridPosition()
        {
            if (dgvTable != null)
            {
                // Восстанавливаем положение
                if ((_currCell.X >= 0) && (_currCell.Y >= 0) && (_currCell.X < dgvTable.ColumnCount) && (_currCell.Y < dgvTable.RowCount))
                {
                    dgvTable.CurrentCell = dgvTable.Rows[_currCell.Y].Cells[_currCell.X];
                }
                if ((_colScrollIndex > 0) && (_colScrollIndex < dgvTable.ColumnCount)) dgvTable.FirstDisplayedScrollingColumnIndex = _colScrollIndex;
                if ((_rowScrollIndex > 0) && (_rowScrollIndex < dgvTable.RowCount)) dgvTable.FirstDisplayedScrollingRowIndex = _rowScrollIndex;
            }
        }

        private void tsbAutoResizeColumns_Click(object sender, EventArgs e)
        {
            AutoResizeColumns();
        }

        /// <summary>
        /// Replaces the cell tooltip with an interpretation text for coordinate and house-degree
        /// columns.
        /// </summary>
        private void dgvTable_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            // Any failure, such as a cell value that is not a Degree, is swallowed, and the
            // tooltip text stays as it was.
            try
            {
                // Only Ctrl held alone triggers this; Ctrl combined with another modifier keeps
                // the grid's default tooltip.
                if (ModifierKeys == Keys.Control)
                {
                    if ((sender is DataGridView dgv) && (e.ColumnIndex >= 0) && (e.RowIndex >= 0))
                    {
                        string colName = dgv.Columns[e.ColumnIndex].Name;

                        if (colName == "Lon" || colName == "AbsoluteLon")
                        {
                            // Толкование градуса координаты
                            if (dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                            {
                                // The library key is the degree number plus one; a value whose
                                // Degrees is 14 gives the key "15".
                                Degree deg = (Degree)dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                                e.ToolTipText = Interpretation.GetText(new LibKey((deg.Degrees + 1).ToString(), LibSection.Degrees), Config.ilDefault, false, 70);
                            }
                        }
                        else if ((colName == "house" || colName == "houseLon") && dgv.Columns.Contains("houseLon"))
                        {
                            // Толкование градуса дома
                            int index = dgv.Columns["houseLon"].Index;
                            // Hovering over either "house" or "houseLon" reads the houseLon cell
                            // of the same row.
                            if (dgv.Rows[e.RowIndex].Cells[index].Value != null)
                            {
                                Degree houseLon = (Degree)dgv.Rows[e.RowIndex].Cells[index].Value;
                                e.ToolTipText = Interpretation.GetText(new LibKey((houseLon.Degrees + 1).ToString(), LibSection.DegreesOfHouses), Config.ilDefault, false, 70);
                            }
                        }
                        else if ((colName == "house2" || colName == "H2Lon") && dgv.Columns.Contains("H2Lon"))
                        {
                            // Толкование градуса второго дома
                            int index = dgv.Columns["H2Lon"].Index;
                            // Hovering over either "house2" or "H2Lon" reads the H2Lon cell of the
                            // same row.
                            if (dgv.Rows[e.RowIndex].Cells[index].Value != null)
                            {
                                Degree h2Lon = (Degree)dgv.Rows[e.RowIndex].Cells[index].Value;
                                e.ToolTipText = Interpretation.GetText(new LibKey((h2Lon.Degrees + 1).ToString(), LibSection.DegreesOfHouses), Config.ilDefault, false, 70);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Picks the aspect table: AspectIndex 1 selects table 2, otherwise the current chart's
        /// table is used, and outside two-chart mode table 0 is always used. For example, with two
        /// charts, AspectIndex 0 and CurrentIndex 1, table 1 is picked.
        /// </summary>
        protected void PrepareSAparts(Body reference = Body.PartFortune)
        {
            // Индекс таблицы аспектов: 2 для аспектов между картами, иначе текущая карта
            var index = AspectIndex == 1 ? 2 : CurrentIndex;
            if (!Desk.TwoChartsSelected) index = 0;

            // Систему аспектов пересоздаём только при смене источника
            if (Desk.AspTbl[index].SA.Name != SA?.Name)
            {
                // A new copy is made only when the source's Name differs from the held SA's Name,
                // so switching between tables whose systems share a name keeps the earlier copy.
                SA = Desk.AspTbl[index].SA.Clone();
                SA.UpdateKinds();
                // After UpdateKinds runs, only aspects whose Kind is 0 are kept.
                SA.Aspects.RemoveAll(a => a.Kind != 0);

                foreach (Aspect item in SA.Aspects)
                {
                    // Orb slot 0 takes the applying and separating orbs from the slot that Refs
                    // maps for the reference body, which is PartFortune by default.
                    item.Orb[0].Applying = item.Orb[SA.Refs[reference]].Applying;
                    item.Orb[0].Separating = item.Orb[SA.Refs[reference]].Separating;
                }

                SA.OrbCalculation = AspOrbMethod.MinValue;
            }
        }
    }
}
