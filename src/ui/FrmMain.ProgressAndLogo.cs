/*
 * Handlers on the main form for the chart-list context menu, the picture and logo controls, the
 * background-worker progress indicators and several menu commands that open other windows. When
 * the context menu opens, it rebuilds its copy and move submenus from ChartsTable.GetFileList(),
 * and each generated item carries a bool Tag that tableToolStripMenuItem_Click reads back.
 * ShowProgress and HideProgress switch the status-strip controls on and off, and the bgrWorker
 * events update and hide them. The logo and its label are sized and placed from application
 * settings relative to the bottom of wheelCharts. A custom cell painter lets text in columns 1 to
 * 3 of a positions grid spill beyond its cell when centered.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Garvevia.ui.misc;
using System.Diagnostics;
using System.ComponentModel;

namespace Garvevia.ui
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// The two "new" handlers differ only in the flag they pass to AddToNewDatabase.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddToNewDatabase(false);
        }

        private void newToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            AddToNewDatabase(true);
        }


        private void tableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both the copy and move submenu items share this handler, so the Tag decides the
            // action.
            if (!(sender is ToolStripMenuItem item)) return;

            // The item's Text is the table name that the opening handler took from the file list,
            // and Tag is the bool set there (false means copy, true means move).
            ChartsTable.CopyToTable(dgvChartList, item.Text, (bool)item.Tag);
            if ((bool)item.Tag)   // выбранные перемещены
            {
                // Only a move changes the current list, so only then are the desk redrawn and the
                // binding source refreshed.
                Desk.Invalidate(false, false, true);
                bsChartList.ResetBindings(false);
            }
        }

        /// <summary>
        /// Rebuilds the dynamic part of the context menu each time it opens, so the table list
        /// always matches the current files.
        /// </summary>
        private void contextMenuChartInfo_Opening(object sender, CancelEventArgs e)
        {
            bool isRootSelected;
            int iAdd;
            int iMove;
            ChartInfo chartInfo;

            var files = ChartsTable.GetFileList();

            contextMenuChartInfo.SuspendLayout();

            chartInfo = bsChartList.Current as ChartInfo;
            liveChartToolStripMenuItem.Checked = chartInfo?.Live ?? false;
            // The Live toggle is shown only for a current chart whose type is in the LiveAllowed
            // group, and with no current chart it is hidden.
            liveChartToolStripMenuItem.Visible = chartInfo != null ? ChartTypeGroup.IsInGroup(chartInfo.Type, ChartTypeGroup.LiveAllowed) : false;

            // Single-row commands are enabled only when exactly one row is selected, and zero or
            // several rows disable them.
            isRootSelected = dgvChartList.SelectedRows.Count == 1;
            selectAsChart1ToolStripMenuItem.Enabled = isRootSelected;
            toogleAsChart2ToolStripMenuItem.Enabled = isRootSelected;
            editDataToolStripMenuItem.Enabled = isRootSelected;

            addPictureToolStripMenuItem.Enabled = isRootSelected;
            deletePictureToolStripMenuItem.Enabled = isRootSelected;

            // Убрать имеющиеся таблицы
            for (iAdd = addToDatabaseToolStripMenuItem.DropDownItems.Count - 1; iAdd > 0; iAdd--)
                addToDatabaseToolStripMenuItem.DropDownItems.RemoveAt(iAdd);
            // Both loops run from the end down to index 1, so the first drop-down item of each
            // submenu is kept and no index shifts during removal. For example, with 4 items,
            // indices 3, 2 and 1 are removed.
            for (iMove = moveToDatabaseToolStripMenuItem.DropDownItems.Count - 1; iMove > 0; iMove--)
                moveToDatabaseToolStripMenuItem.DropDownItems.RemoveAt(iMove);

            // Добавить таблицы
            if (files.Count > 0)
            {
                // The separator is added only when there are tables, so an empty list leaves the
                // fixed first item alone with no dangling separator.
                addToDatabaseToolStripMenuItem.DropDownItems.Add(new ToolStripSeparator());
                moveToDatabaseToolStripMenuItem.DropDownItems.Add(new ToolStripSeparator());
                foreach (var s in files)
                {
                    // Separate item objects are built for each submenu because a ToolStripItem can
                    // belong to only one owner collection.
                    ToolStripMenuItem item0 = new ToolStripMenuItem(s, null, new EventHandler(tableToolStripMenuItem_Click));
                    item0.Tag = false;   // не перемещать выбранные, только копировать
                    addToDatabaseToolStripMenuItem.DropDownItems.Add(item0);

                    ToolStripMenuItem item1 = new ToolStripMenuItem(s, null, new EventHandler(tableToolStripMenuItem_Click));
                    item1.Tag = true;   // переместить выбранные
                    moveToDatabaseToolStripMenuItem.DropDownItems.Add(item1);
                }
            }

            contextMenuChartInfo.ResumeLayout();
        }

        /// <summary>
        /// Shows pbxPicture only when the current record has a Picture and the box holds an image,
        /// and sizes its width to the image proportions.
        /// </summary>
        private void RefreshPictureBox(bool copyPicture = true)
        {
            if ((bsChartList.Current as ChartInfo)?.Picture == null || pbxPicture.Image == null)  // Если нет картинки в базе
                pbxPicture.Visible = false;
            else
            {
                float aspectRatio = (float)pbxPicture.Image.Width / (float)pbxPicture.Image.Height;
                // The width is the client height times the aspect ratio, capped at
                // MaximumSize.Width, plus 5. Example: a 400x200 image with client height 100 gives
                // 200, and a maximum of 150 yields 150+5 = 155.
                pbxPicture.Width = Math.Min(pbxPicture.MaximumSize.Width, (int)(pbxPicture.ClientSize.Height * aspectRatio)) + 5;
                // Tag receives a separate Bitmap built from the displayed image.
                if (copyPicture)
                    pbxPicture.Tag = new Bitmap(pbxPicture.Image);
                pbxPicture.Visible = true;
            }
        }

        private void bsChartList_CurrentItemChanged(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the refresh is swallowed here, so changing the current record
                // does not raise it.
                RefreshPictureBox();
            }
            catch
            {
            }
        }

        private void dtgPositions1_MouseEnter(object sender, EventArgs e)
        {
            if (!(sender is DataGridView dgv)) return;
            // If all visible rows fit in the grid height there is nothing to scroll, so the
            // default cursor is kept.
            if (dgv.Height > dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
                dgv.Cursor = Cursors.Default;
            else
            {
                // Focus moves to the grid so mouse-wheel input goes to it, and the vertical cursor
                // shows it can scroll.
                dgv.Focus();
                dgv.Cursor = Cursors.NoMoveVert;
            }
        }



        private void timeShiftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form frmOpen;

            // Does nothing when the chart list is empty. Otherwise it works as a toggle: an open
            // FrmTimeShift is closed, and if none is open a new one is created.
            if (dgvChartList.RowCount > 0)
            {
                if ((frmOpen = Misc.GetOpen(typeof(FrmTimeShift))) != null)
                {
                    frmOpen.Close();
                }
                else
                {
                    // The new window is placed 3 pixels inside the right edge and bottom of
                    // pnlChart2i, and the live-chart timer is stopped before it is shown.
                    frmOpen = new FrmTimeShift(wheelCharts, new Point(pnlChart2i.Location.X + pnlChart2i.Width - 3, pnlChart2i.Height - 3));
                    timerLiveCharts.Stop();
                    dgvChartList.Invalidate();
                    frmOpen.Show();
                }
            }
        }

        #region События панели информации
        private void pnlChart2i_LocationChanged(object sender, EventArgs e)
        {
            // Both info labels depend on the panel position, so both are repositioned together.
            lblChart2InfoLocationUpdate();
            lblChart3InfoLocationUpdate();
        }
        #endregion

        #region События колеса
        private void wheelCharts_MouseEnter(object sender, EventArgs e)
        {
        }

        private void wheelCharts_Click(object sender, EventArgs e)
        {
            // Clicking the wheel gives it focus so keyboard and wheel input go to it.
            wheelCharts.Focus();
        }
        #endregion

        #region События формы
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // On the first run the settings command is triggered through PerformClick, so its
            // normal handler runs.
            if (isFirstRun)
            {
                settingsToolStripMenuItem.PerformClick();
            }

            if (showLiteAlert && !Config.Lic.oex())
            {
                MessageBox.Show(Str.GetResourceString("LiteAlert", "You are running a Lite version"), Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Runs after the optional settings dialog and alert.
            CheckForUpdates(true);
        }
        #endregion

        #region События DataGridView dgvChartList
        // Изменилась база
        private void bsChartList_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only additions, deletions and changes to TypeName or DisplayName mark the columns
            // for auto-resize, and other property changes leave the flag untouched. The flag is
            // only set here, never cleared.
            if (e.ListChangedType == ListChangedType.ItemAdded ||
                e.ListChangedType == ListChangedType.ItemDeleted ||
                (e.ListChangedType == ListChangedType.ItemChanged &&
                   (e.PropertyDescriptor?.Name == "TypeName" || e.PropertyDescriptor?.Name == "DisplayName")))
            {
                dgvChartListAutoResizeNeed = true;
            }
        }
        #endregion

        #region dgvChartList: отображение прогресса
        /// <summary>
        /// The status label is always shown. The progress bar is switched on only when no message
        /// is given, and otherwise it keeps its current visibility.
        /// </summary>
        private void ShowProgress(string message = "", bool cancelEnabled = false)
        {
            tsslStatus.Text = message;

            tsslStatus.Visible = true;
            // This if governs only the progress-bar line below, because the comment lines in
            // between are not statements.
            if (message == "")

                // Если не указано сообщение, то полоску, иначе сообщение
                toolStripProgressBar.Visible = true;

            // Прервать
            tsbtnCancel.Enabled = true;
            // The cancel button is re-enabled on every call, since tsbtnCancel_Click disables it,
            // but it is visible only when cancelEnabled is true.
            tsbtnCancel.Visible = cancelEnabled;
        }

        private void HideProgress()
        {
            tsslStatus.Visible = false;
            tsslStatus.Text = "";

            // Resetting Value to 0 makes the next run start from an empty bar.
            toolStripProgressBar.Visible = false;
            toolStripProgressBar.Value = 0;

            // Прервать
            tsbtnCancel.Visible = false;
        }

        // Закончилось выполнение фонового процесса
        private void bgrWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HideProgress();
        }

        // Установка индикаторов хода выполнения фонового процесса
        private void bgrWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage is assigned as is, so it must lie within the bar's
            // Minimum..Maximum or the setter throws.
            toolStripProgressBar.Value = e.ProgressPercentage;
            // A non-null UserState replaces the status text, and a null one keeps the previous
            // text.
            if (e.UserState != null)
            {
                tsslStatus.Text = e.UserState.ToString();
            }
        }

        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            // CancelAsync only sets a cancellation request that the worker has to check. The
            // button is disabled so repeated clicks do nothing until ShowProgress enables it
            // again.
            bgrWorker.CancelAsync();
            tsbtnCancel.Enabled = false;
        }
        #endregion

        private void aspectListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FrmAspectList().Show();
        }

        private void statisticsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The statistics report always uses the first chart on the desk, and its generated
            // HTML is shown in a new FrmHTML titled with the clicked menu text.
            var report = new RptStatistics(Desk.Charts[0]);
            FrmHTML frmHTML = new FrmHTML();
            frmHTML.Text = (sender as ToolStripMenuItem).Text;
            frmHTML.webBrowser.DocumentText = report.TransformText();
            frmHTML.Show();
        }

        private void starsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FrmCoorListStars("").Show();
        }

        #region Логотип
        /// <summary>
        /// Does nothing when ShowLogo is off. If the Override resources have no "Logo" image, the
        /// box is hidden and placement stops.
        /// </summary>
        private void SetupLogo()
        {
            Image image;
            float aspectRatio;

            if (Garvevia.Properties.Settings.Default.ShowLogo)
            {
                pbLogo.Left = Garvevia.Properties.Settings.Default.LogoLeft;

                // Логотип
                image = (Image)Garvevia.Properties.Override.ResourceManager.GetObject("Logo"); // Взять в файле

                if (image == null)
                {
                    pbLogo.Visible = false;
                    return;
                }

                pbLogo.Image = image;
                aspectRatio = (float)pbLogo.Image.Width / (float)pbLogo.Image.Height;  // Пропорции для подсчета ширины

                // Высота логотипа = высота картинки если проперти задано < 0
                if (Garvevia.Properties.Settings.Default.LogoHeight < 0)
                {
                    // A negative LogoHeight setting means the image's own height is used.
                    pbLogo.Height = pbLogo.Image.Height;
                    // Width is the client height times the aspect ratio in both branches. Example:
                    // a 300x100 image at height 40 gives a width of 120 when the client height
                    // equals the height.
                    pbLogo.Width = (int)(pbLogo.ClientSize.Height * aspectRatio);   // Ширина в пропорциях картинки
                }
                else
                {
                    // Высота логотипа равна установленной
                    pbLogo.Height = Garvevia.Properties.Settings.Default.LogoHeight;
                    // Ширина пропорционально масштабируется
                    pbLogo.Width = (int)(pbLogo.ClientSize.Height * aspectRatio);   // Ширина в пропорциях картинки
                }

                // Vertical placement comes after the height is set, because it subtracts
                // pbLogo.Height.
                LogoSetLocation();
            }
        }

        /// <summary>
        /// Установка высоты логотипа
        /// </summary>
        private void LogoSetLocation()
        {
            // Высота логотипа =
            // высота - расстояние до низа - высота логотипа
            pbLogo.Top = wheelCharts.Height - Garvevia.Properties.Settings.Default.LogoBottomOffset - pbLogo.Height;
        }
        #endregion

        #region Метка логотипа
        // Установка параметров метки: расположение, шрифт, цвет, текст, ссылка
        private void SetupLogoLabel()
        {
            // The label is configured only when ShowLogoLabel is set, and otherwise it keeps its
            // designer values.
            if (Garvevia.Properties.Settings.Default.ShowLogoLabel)
            {
                //Шрифт
                lblLogo.Font = Garvevia.Properties.Settings.Default.LogoLabelFont;

                //Цвет
                lblLogo.ForeColor = Garvevia.Properties.Settings.Default.LogoLabelColor;

                //Текст
                lblLogo.Text = Garvevia.Properties.Settings.Default.LogoLabelText;

                //Ссылка
                if (!string.IsNullOrEmpty(Garvevia.Properties.Settings.Default.LogoLabelUrl))
                {
                    // The Tag holds the URL only when one is configured, and lblLogo_Click relies
                    // on a null Tag meaning there is no link.
                    lblLogo.Tag = Garvevia.Properties.Settings.Default.LogoLabelUrl;
                    lblLogo.Cursor = Cursors.Hand;
                }

                // Координаты по горизонтали
                lblLogo.Left = Garvevia.Properties.Settings.Default.LogoLabelLeft >= 0
                               ? Garvevia.Properties.Settings.Default.LogoLabelLeft
                               : pbLogo.Left + pbLogo.Width;

                // Координаты по вертикали
                LogoLabelSetLocation();
            }
        }

        /// <summary>
        /// Установка высоты метки логотипа
        /// </summary>
        private void LogoLabelSetLocation()
        {
            // Высота метки логотипа =
            // высота - расстояние до низа - высота метки
            lblLogo.Top = wheelCharts.Height - Garvevia.Properties.Settings.Default.LogoLabelBottomOffset - lblLogo.Height;
        }

        /// <summary>
        /// Without a URL in Tag, a click does nothing. Otherwise the link is marked visited and the
        /// stored string is passed to Process.Start.
        /// </summary>
        private void lblLogo_Click(object sender, EventArgs e)
        {
            if (lblLogo.Tag != null)
            {
                lblLogo.LinkVisited = true;
                Process.Start(lblLogo.Tag.ToString());
            }
        }
        #endregion

        #region О программе
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The about box is modal and receives the license object from Config.
            new AboutBoxMy(Config.Lic).ShowDialog();
        }
        #endregion

        /// <summary>
        /// Draws columns 1 to 3 itself, and all other columns fall back to default painting.
        /// </summary>
        private void dtgPositions_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only columns 1 to 3 are custom drawn.
            if (e.ColumnIndex < 1 || e.ColumnIndex > 3) return;

            // The background is painted with selection colors when the cell is selected.
            e.PaintBackground(e.ClipBounds, true);
            string cellText = Convert.ToString(e.Value);
            TextFormatFlags falgs = TextFormatFlags.Default;
            // The text area is shifted down 2 pixels and shortened by the same amount.
            Rectangle textBounds = new Rectangle(e.CellBounds.X, e.CellBounds.Y + 2, e.CellBounds.Width, e.CellBounds.Height - 2);
            Size tSize = Size.Empty;
            // Alignments not listed here, such as TopLeft, keep Default flags and draw at the top
            // left.
            switch (e.CellStyle.Alignment)
            {
                case DataGridViewContentAlignment.MiddleCenter:
                    falgs |= TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter;
                    break;
                case DataGridViewContentAlignment.MiddleLeft:
                    falgs |= TextFormatFlags.VerticalCenter;
                    break;
                case DataGridViewContentAlignment.MiddleRight:
                    falgs |= TextFormatFlags.VerticalCenter | TextFormatFlags.Right;
                    break;
                case DataGridViewContentAlignment.BottomCenter:
                    falgs |= TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
                    break;
                case DataGridViewContentAlignment.BottomLeft:
                    falgs |= TextFormatFlags.Bottom;
                    break;
                case DataGridViewContentAlignment.BottomRight:
                    falgs |= TextFormatFlags.Bottom | TextFormatFlags.Right;
                    break;
                case DataGridViewContentAlignment.TopCenter:
                    falgs |= TextFormatFlags.HorizontalCenter;
                    break;
                case DataGridViewContentAlignment.TopRight:
                    falgs |= TextFormatFlags.Right;
                    break;

            }
            // Text is measured only for horizontally centered alignments, and for any other
            // alignment the width stays 0 so no inflation happens.
            if ((falgs & TextFormatFlags.HorizontalCenter) != 0)
                tSize = TextRenderer.MeasureText(cellText, e.CellStyle.Font);
            int width = tSize.Width;
            if (textBounds.Width < width)
                textBounds.Inflate(width - textBounds.Width, 0);
            TextRenderer.DrawText(e.Graphics, cellText, e.CellStyle.Font, textBounds, e.CellStyle.ForeColor, e.CellStyle.BackColor, falgs);
            // Marking the event handled stops the grid from drawing the cell content again.
            e.Handled = true;
        }

    }
}
