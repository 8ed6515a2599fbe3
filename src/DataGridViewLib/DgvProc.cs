/*
 * Static extension helpers for a WinForms DataGridView: a CellFormatting handler that reads dotted
 * property paths, moving rows up and down, pasting tab-separated clipboard text, CSV and HTML
 * export, copying or moving selected rows into a BindingList, and red/blue colouring of minimum
 * and maximum values. No fields are shared; the state they share is the grid's own selection and
 * current cell, which several methods read and the HTML export changes. Pasting runs from the
 * public PasteClipboard through ClipboardValuesCount and GetSelectionStartCell into the private
 * overload that writes cells. Export picks CSV or HTML from a save dialog. Both formats are
 * written by SaveToFile. The HTML text comes from ConvertToHTMLWithFormatting, which builds its
 * CSS and inline styles from the chain CSSStyle, DGVCellStyleToHTML, DGVCellFontAndValueToHTML,
 * FontToCSS, ColorToCSS and CellAlignmentToCSS.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Text;
using Garvevia;
using System.Linq;



namespace DataGridViewLib
{
    /// <summary>
    /// Holds extension methods only; every method works on the grid, style or clipboard it is
    /// given, so nothing is kept between calls.
    /// </summary>
    public static class DgvProc
    {

        /// <summary>
        /// Рекурсивное получение значений вложенных свойств. через точку к примеру Thread.Name
        /// </summary>
        public static void GetSubProperty(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Meant as a CellFormatting handler: it fills e.Value for a column whose
            // DataPropertyName is a dotted path, which plain data binding does not resolve.
            DataGridView dgv = sender as DataGridView;
            DataGridViewRow row;
            DataGridViewColumn col;
            string[] psubs;
            object value;
            int depth;

            // Any sender that is not a DataGridView is ignored.
            if (dgv == null)
                return;

            // When the data source is not a BindingSource the limit becomes 0, so every row index
            // returns early and the handler does nothing for such grids.
            BindingSource bs = dgv.DataSource as BindingSource;
            // Indexes at or past bs.Count, such as the grid's new-row line, have no bound item and
            // are skipped.
            if (e.RowIndex >= ( bs == null ? 0 : bs.Count ))
                return;

            row = (System.Windows.Forms.DataGridViewRow)dgv.Rows[e.RowIndex];
            col = dgv.Columns[e.ColumnIndex];

            if (row.DataBoundItem == null)
                return;

            // Columns without a dot keep the value the grid already formatted.
            if (col.DataPropertyName.Contains("."))
            {
                psubs = col.DataPropertyName.Split('.');

                // The first segment is read from the bound item's runtime type, so properties
                // declared only on a derived class are found too.
                value = row.DataBoundItem.GetType().GetProperty(psubs[0]).GetValue(row.DataBoundItem, null);

                // A null first-level object leaves the cell as the grid formatted it.
                if (value == null)
                    return;

                // Each later segment is read from the previous value's runtime type; for
                // "Thread.Name", psubs is ["Thread","Name"], the first read gives item.Thread and
                // depth 1 reads its Name.
                for (depth = 1; depth <= psubs.Length - 1; depth++)
                {
                    value = value.GetType().GetProperty(psubs[depth]).GetValue(value, null);
                }

                // Store the value of the property as the value of the cell.
                e.Value = value;
            }
        }


        //выделение строк по выделенным ячейкам
        public static void SelectRowsByCells(this DataGridView dgv)
        {
            // Rows are selected only when no full row is selected yet, so an existing row
            // selection is kept as it is; otherwise every row holding a selected cell becomes
            // selected.
            if (dgv.SelectedRows.Count == 0)//если ни одна строка не выделена
            {
                foreach (DataGridViewCell cell in dgv.SelectedCells)
                {
                    cell.OwningRow.Selected = true;
                }
            }
        }


        //перемещение строк вверх
        public static void RowsMoveUp(this DataGridView dgv)
        {
            int rStart;
            int rEnd;

            // An empty grid has nothing to move.
            if (dgv.RowCount <= 0)
                return;

            // With a single row the block is just the current row; both ends start there.
            rStart = dgv.CurrentCell.RowIndex;
            rEnd = rStart;

            // With several rows selected, the block runs from the topmost selected cell's row to
            // the bottommost, taken from the selection's bounding box.
            if (dgv.SelectedRows.Count > 1)
            {
                rStart = ( GetSelectionStartCell(dgv).RowIndex );

                rEnd = ( GetSelectionEndCell(dgv).RowIndex );
            }

            // A block that already starts at row 0 cannot move up.
            if (rStart == 0)
                return;

            dgv.SuspendLayout();//приостанавливаем прорисовку

            // A non-null DataSource is cast straight to BindingSource, so any other kind of source
            // throws here.
            if (dgv.DataSource != null)
            {
                BindingSource bs = (BindingSource)dgv.DataSource;

                // The block is not moved itself; the single item just above it goes below it. For
                // block rows 3–5, item 2 is removed, the block shifts to 2–4, and inserting at
                // rEnd = 5 puts the item right after it.
                object item = bs[rStart - 1];
                bs.Remove(item);
                bs.Insert(rEnd, item);
            }
            else
            {
                DataGridViewRowCollection rows = dgv.Rows;

                DataGridViewRow dr = rows[rStart - 1];

                rows.Remove(dr);

                // The row is unfrozen before it goes back in, so it is inserted as a normal row at
                // its new position.
                dr.Frozen = false;
                rows.Insert(rEnd, dr);
            }

            dgv.ResumeLayout();//возобновляем прорисовку
        }



        //перемещение строк вниз
        public static void RowsMoveDown(this DataGridView dgv)
        {
            int rStart;
            int rEnd;

            // An empty grid has nothing to move.
            if (dgv.RowCount <= 0)
                return;

            rStart = dgv.CurrentCell.RowIndex;
            rEnd = rStart;

            // Here rStart is the bottom of the block and rEnd its top, the reverse of RowsMoveUp.
            if (dgv.SelectedRows.Count > 1)
            {
                rStart = ( GetSelectionEndCell(dgv).RowIndex );

                rEnd = ( GetSelectionStartCell(dgv).RowIndex );
            }

            // A block that already ends at the last row cannot move down.
            if (rStart == dgv.Rows.Count - 1)
                return;

            dgv.SuspendLayout();//приостанавливаем прорисовку

            if (dgv.DataSource != null)
            {
                BindingSource bs = (BindingSource)dgv.DataSource;

                // The item just below the block moves above it. For block rows 3–5, item 6 is
                // removed and inserted at rEnd = 3, leaving the block at 4–6; nothing shifts
                // because the removed row was after the block.
                object item = bs[rStart + 1];
                bs.Remove(item);
                bs.Insert(rEnd, item);
            }
            else
            {
                DataGridViewRowCollection rows = dgv.Rows;

                DataGridViewRow dr = rows[rStart + 1];

                rows.Remove(dr);

                // As in RowsMoveUp, the row is reinserted unfrozen.
                dr.Frozen = false;
                rows.Insert(rEnd, dr);
            }

            dgv.ResumeLayout();//возобновляем прорисовку
        }

        /// <summary>
        /// вставка из буфера обмена
        /// </summary>
        public static void PasteClipboard(this DataGridView dgv)
        {
            // Despite its name, this holds the number of tab-separated values on the clipboard,
            // not the number of lines.
            int rows = ClipboardValuesCount();

            DataGridViewCell cell;

            if (rows == 0)//нечего вставлять
                return;

            // With one cell or none selected, the clipboard block is pasted from the current cell
            // outward, as far as the grid reaches.
            if (dgv.SelectedCells.Count <= 1)
            {
                if (dgv.CurrentCell != null)
                    PasteClipboard(dgv, dgv.CurrentCell);
            }
            else
            {
                cell = GetSelectionStartCell(dgv);

                // Several values and several selected cells: the block is pasted from the
                // selection's top-left corner, and cells outside the selection are skipped.
                if (rows > 1)
                {
                    PasteClipboard(dgv, cell, true);
                }
                else
                {
                    // A single value is written into every selected cell; for example clipboard
                    // "5" with four cells selected sets all four to 5.
                    foreach (DataGridViewCell c in dgv.SelectedCells)
                    {
                        PasteClipboard(dgv, c);
                    }
                }
            }


        }

        //количество значений в буфере обмена
        private static int ClipboardValuesCount()
        {
            // Lines are split on '\n' only, so a "\r" left at a line's end does not change the
            // count, but a trailing newline adds one empty line counted as one value.
            // "a\tb\r\nc\r\n" gives lines "a\tb\r", "c\r" and "", so 2 + 1 + 1 = 4.
            string[] lines = System.Windows.Forms.Clipboard.GetText().Split('\n');

            if (lines.Length == 0)
                return 0;

            int count = 0;

            foreach (string line in lines)
            {
                string[] values = line.Split('\t');
                count += values.Length;
            }

            return count;
        }

        private static void PasteClipboard(DataGridView dgv, DataGridViewCell cell, bool chekSel = false)
        {
            try
            {


                string s = System.Windows.Forms.Clipboard.GetText();
                // CRLF becomes LF first, so values copied from spreadsheets do not keep a trailing
                // '\r'.
                string[] lines = s.Replace("\r\n", "\n").Split('\n');


                // The value is the number of lines pasted so far, which is also the row offset of
                // the next line.
                int rowOffset = 0;
                // rowOffset counts the lines pasted so far.
                int startRow = cell.RowIndex;

                int startCol = cell.ColumnIndex;


                foreach (string line in lines)
                {
                    // Pasting stops at the first empty line, including the one a trailing newline
                    // leaves, or when the next line would fall below the last grid row.
                    if (startRow + rowOffset < dgv.RowCount && line.Length > 0)
                    {
                        string[] values = line.Split('\t');

                        // Values beyond the last grid column are dropped.
                        for (int colOffset = 0; colOffset < values.GetLength(0); colOffset++)
                        {
                            if (startCol + colOffset < dgv.ColumnCount)
                            {
                                DataGridViewCell dgvc = dgv[startCol + colOffset, startRow + rowOffset];

                                // Skipped cells still use up their value, so the values after them
                                // stay in their clipboard columns.
                                if (dgvc.ReadOnly)
                                    continue;

                                // In selection mode only selected cells in the block are written;
                                // the others keep their contents.
                                if (chekSel && (!dgvc.Selected))
                                    continue;

                                // Text equal to the cell's current value, compared as a string, is
                                // not written again.
                                if (values[colOffset] != Convert.ToString(dgvc.Value))
                                {

                                    // ChangeType parses with the current culture into the cell's
                                    // ValueType; when it throws FormatException the rest of the
                                    // paste is abandoned, and cells already written keep their new
                                    // values.
                                    dgvc.Value = Convert.ChangeType(values[colOffset], dgvc.ValueType);
                                }
                            }
                        }

                        rowOffset++;
                    }
                    else
                    {
                        break;
                    }
                }

            }
            catch (System.FormatException)
            {
                return;
            }
        }

        //получаем начало выделенной области в таблице
        private static DataGridViewCell GetSelectionStartCell(DataGridView dgView, bool displ = false)
        {
            // Starting both minima at the last indexes lets the loop only lower them.
            int lastColumn, lastRow;
            int cellColumn, cellRow;

            // Null when nothing is selected; callers either fall back to CurrentCell or rely on a
            // selection existing.
            if (dgView.SelectedCells.Count == 0)
                return null;

            lastColumn = dgView.Columns.Count - 1;
            lastRow = dgView.Rows.Count - 1;

            // Row and column minima are taken separately, so the result is the top-left corner of
            // the selection's bounding box, which need not be selected itself. Cells (col 2, row
            // 5) and (col 4, row 3) give cell (2, 3).
            foreach (DataGridViewCell cell in dgView.SelectedCells)
            {
                cellRow = cell.RowIndex;//damn confusing indexes in DataGridView

                if (displ)
                {
                    cellColumn = dgView.Columns[cell.ColumnIndex].DisplayIndex;
                }
                else
                {
                    cellColumn = cell.ColumnIndex;
                }

                if (cellRow < lastRow) lastRow = cellRow;
                if (cellColumn < lastColumn) lastColumn = cellColumn;
            }

            return dgView[lastColumn, lastRow];
        }

        //получаем конец выделенной области в таблице
        private static DataGridViewCell GetSelectionEndCell(DataGridView dgView, bool displ = false)
        {
            // The maxima start at 0 and only grow.
            int firstColumn, firstRow;
            int cellColumn, cellRow;

            if (dgView.SelectedCells.Count == 0)
                return null;

            firstColumn = 0;
            firstRow = 0;

            // This mirrors GetSelectionStartCell with maxima: cells (col 2, row 5) and (col 4, row
            // 3) give the bottom-right corner (4, 5).
            foreach (DataGridViewCell cell in dgView.SelectedCells)
            {
                cellRow = cell.RowIndex;//damn confusing indexes in DataGridView

                if (displ)
                {
                    cellColumn = dgView.Columns[cell.ColumnIndex].DisplayIndex;
                }
                else
                {
                    cellColumn = cell.ColumnIndex;
                }

                if (cellRow > firstRow) firstRow = cellRow;
                if (cellColumn > firstColumn) firstColumn = cellColumn;
            }

            return dgView[firstColumn, firstRow];
        }
        
        //сохранение в файл
        private static void SaveToFile(string str, string filename)
        {
            // FileMode.Create replaces any existing file, and UTF8Encoding(true) writes a
            // byte-order mark so spreadsheet programs detect UTF-8.
            using (FileStream fs = new FileStream(filename, FileMode.Create))
            using (StreamWriter w = new StreamWriter(fs, new UTF8Encoding(true)))
            {
                w.Write(str);
                w.Flush();
                w.Close();
                fs.Close();
            }
        }

        //экспорт в CSV
        public static void ExportToCsv(this DataGridView dgv, string filename, bool rowHeaders = false)
        {
            StringBuilder sbFile = new StringBuilder();
            // The separator is the current culture's list separator, such as "," under en-US or
            // ";" under many European cultures, so the file fits a spreadsheet opened on that
            // machine.
            string s = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;

            string stHeadOutput = "";

            // With row headers on, an extra first column holds the top-left header cell text, or
            // is empty.
            if (rowHeaders)
            {
                stHeadOutput = ( dgv.TopLeftHeaderCell.Value == null ? "" : dgv.TopLeftHeaderCell.Value.ToString() ) + s;
            }

            // Header texts are written unquoted, and every field, headers included, is followed by
            // the separator, so each line ends with one.
            for (int ih = 0; ih < dgv.Columns.Count; ih++)
            {
                string outval = dgv.Columns[ih].HeaderText + s;
                stHeadOutput += outval;
            }
            sbFile.AppendLine(stHeadOutput);

            // Every grid row and every cell are written, hidden columns included, whatever the
            // selection.
            for (int j = 0; j < dgv.RowCount; j++)
            {
                string stOutput = "";

                if (rowHeaders)
                {
                    stOutput = ( dgv.Rows[j].HeaderCell.Value == null ? "" : dgv.Rows[j].HeaderCell.Value.ToString() ) + s;
                }

                for (int i = 0; i < dgv.Rows[j].Cells.Count; i++)
                {
                    // FormattedValue is used, so numbers and dates come out as the grid shows
                    // them.
                    string outval = CsvField(Convert.ToString(dgv.Rows[j].Cells[i].FormattedValue), s);
                    stOutput += outval + s;
                }

                sbFile.AppendLine(stOutput);
            }


            SaveToFile(sbFile.ToString(), filename);
        }

        private static string CsvField(string value, string sep)
        {
            // A field is quoted when it holds the separator, a quote or a line break, and inner
            // quotes are doubled. With ";" the text a"b;c becomes "a""b;c".
            if (value.Contains(sep) || value.Contains("\"") || value.Contains("\r") || value.Contains("\n"))
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            return value;
        }

        //экспорт в HTML
        public static void ExportToHTML(this DataGridView dgv,  string filename, bool rowHeaders = false)
        {
            // allCells is true, so the whole grid is exported whatever the selection;
            // ConvertToHTMLWithFormatting calls SelectAll, which leaves every cell selected
            // afterwards.
            SaveToFile(dgv.ConvertToHTMLWithFormatting(rowHeaders, true), filename);
        }

        //удобный экспорт в файл
        public static void Export(this DataGridView dgv, bool rowHeaders = false)
        {
            int filterindex;

            SaveFileDialog sd = new SaveFileDialog();
            sd.OverwritePrompt = true;
            // The dialog opens in the user's Documents folder (SpecialFolder.Personal).
            sd.InitialDirectory  = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // FilterIndex is 1-based and follows the order of this filter list: 1 is CSV and 2 is
            // HTML.
            sd.Filter = "CSV|*.csv|HTML|*.html";
            sd.DefaultExt = ".csv";
            sd.AddExtension = true;

            if (sd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                filterindex = sd.FilterIndex;

                if (filterindex == 1)
                {
                    ExportToCsv(dgv, sd.FileName, rowHeaders);
                }
                else if (filterindex == 2)
                {
                    ExportToHTML(dgv, sd.FileName, rowHeaders);
                }
            }
        }






        /// <summary>
        /// Convert DataGridView to HTML table - with additional formatting
        /// </summary>
        /// <param name="dgv">Source DataGridView</param>
        /// <param name="rowHeader">Print visible row headers</param>
        /// <param name="allCells">Convert all cells or only selected cells in DataGridView</param>
        /// <param name="colHeader">Print visible column headers</param>
        /// <param name="border">Print border</param>
        /// <param name="useBackColor">Use DataGridViewCellStyle.BackColor value</param>
        /// <param name="headerBackColor">Use DataGridViewCellStyle.BackColor value for headers</param>
        /// <param name="headerBold">Use bold text style for headers</param>
        /// <returns>Generated HTML string</returns>
        public static string ConvertToHTMLWithFormatting(
            this DataGridView dgv, 
            bool rowHeader = false, 
            bool allCells = false, 
            bool colHeader = true, 
            bool border = true, 
            bool useBackColor = false, 
            bool headerBackColor = true,
            bool headerBold = false)
        {
            // A grid with no rows or no columns gives an empty string, not an empty page.
            if (dgv.RowCount == 0)
                return string.Empty;

            if (dgv.ColumnCount == 0)
                return string.Empty;

            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<html>");
            sb.AppendLine("<head>");
            sb.AppendLine("<meta content=\"text/html; charset=UTF-8\" http-equiv=\"content-type\">");

            sb.AppendLine("<style type=\"text/css\">");
            // The grid's Name becomes the table's CSS class, so it has to be usable as a class
            // name. With a null reference style the base rule gets the default style's font family
            // and size, and its fore colour unless it is Color.Empty.
            CSSStyle(sb, string.Format("table.{0}, .{0} td", dgv.Name), dgv.DefaultCellStyle, null, useBackColor);

            // The header rules list only what differs from DefaultCellStyle, so they layer on top
            // of the base rule.
            if (colHeader)
                CSSStyle(sb, "." + dgv.Name + " .ch td", dgv.ColumnHeadersDefaultCellStyle, dgv.DefaultCellStyle, true);

            if (rowHeader)
                CSSStyle(sb, "." + dgv.Name + " .rh", dgv.RowHeadersDefaultCellStyle, dgv.DefaultCellStyle, true);

            sb.AppendLine("</style>");
            sb.AppendLine("</head>");
            sb.AppendLine("<body><center>");

            // beginning of the table with a specified border
            sb.AppendFormat("<table class=\"{1}\" {0} style=\"border-spacing: 0; border-collapse: collapse;\">", border ? "border=1" : "", dgv.Name);
            sb.AppendLine();

            // With nothing selected, the current cell is selected, so at least that cell is
            // exported; this changes the grid's selection.
            if (dgv.SelectedCells.Count == 0)
                dgv.CurrentCell.Selected = true;

            if (allCells)
                dgv.SelectAll();

            DataGridViewCell rhcell;
            DataGridViewCell rhcell2;

            // For all cells the corners are the first cell of the first row and the last cell of
            // the last row.
            if (allCells)
            {
                rhcell = dgv.Rows[0].Cells[0];
                rhcell2 = dgv.Rows[dgv.Rows.Count - 1].Cells[dgv.Rows[dgv.Rows.Count - 1].Cells.Count - 1];
            }
            else
            {
                rhcell = GetSelectionStartCell(dgv);
                if (rhcell == null)
                    rhcell = dgv.CurrentCell;

                rhcell2 = GetSelectionEndCell(dgv);
                if (rhcell2 == null)
                    rhcell2 = dgv.CurrentCell;
            }

            // Columns that have at least one selected cell; only these, and only visible ones,
            // become HTML columns.
            HashSet<int> selectedColumns = new HashSet<int>();

            foreach (DataGridViewCell cell in dgv.SelectedCells)
            {
                selectedColumns.Add(cell.ColumnIndex);
            }

            // Each entry pairs a column index with its DisplayIndex, for sorting into on-screen
            // order.
            List<int[]> listc = new List<int[]>();
            int colIndex = rhcell.ColumnIndex;
            while (colIndex <= rhcell2.ColumnIndex)
            {
                if (dgv.Columns[colIndex].Visible && selectedColumns.Contains(colIndex))
                {
                    listc.Add(new int[] { colIndex, dgv.Columns[colIndex].DisplayIndex });
                }
                colIndex++;
            }

            // Every row between the corners is output, even rows with no selected cell; their
            // cells come out blank.
            List<int> rowIndexes = new List<int>();
            for (int y1 = rhcell.RowIndex; y1 <= rhcell2.RowIndex; y1++)
            {
                rowIndexes.Add(y1);
            }

            // Columns are ordered by DisplayIndex so the HTML matches a user's on-screen column
            // order. Columns 0, 1, 2 with display indexes 2, 0, 1 give the order [1, 2, 0].
            List<int> verticles = Enumerable.ToList(
                Enumerable.Select(
                    Enumerable.OrderBy(listc, (it) => { return it[1]; }),
                    (it) => { return it[0]; }));

            // add the header row to the table
            if (colHeader)
            {
                // Class "ch" matches the ".name .ch td" CSS rule written in the head.
                sb.AppendLine("<tr class=\"ch\">");

                // The corner cell appears only when row headers are both requested and visible, so
                // the header row lines up with the data rows.
                if (rowHeader && dgv.RowHeadersVisible)
                {
                    // add the row headers
                    sb.Append(DGVCellStyleToHTML(dgv.TopLeftHeaderCell.InheritedStyle, dgv.ColumnHeadersDefaultCellStyle, headerBackColor));
                    sb.Append(DGVCellFontAndValueToHTML(System.Net.WebUtility.HtmlEncode(dgv.TopLeftHeaderCell.FormattedValue?.ToString()), dgv.TopLeftHeaderCell.InheritedStyle?.Font, dgv.ColumnHeadersDefaultCellStyle?.Font, headerBold));
                    sb.AppendLine("</td>");
                }


                foreach (int rNum in verticles)
                {
                    sb.Append(DGVCellStyleToHTML(dgv.Columns[rNum].HeaderCell.InheritedStyle, dgv.ColumnHeadersDefaultCellStyle, headerBackColor));
                    // Header text is HTML-encoded; headerBold adds bold to every header whatever
                    // its font.
                    sb.Append(DGVCellFontAndValueToHTML(System.Net.WebUtility.HtmlEncode(dgv.Columns[rNum].HeaderText), dgv.Columns[rNum].HeaderCell.InheritedStyle?.Font, dgv.ColumnHeadersDefaultCellStyle?.Font, headerBold));
                    sb.AppendLine("</td>");
                }
                sb.AppendLine("</tr>");
            }

            // add the data rows to the table
            foreach (int y1 in rowIndexes)
            {
                sb.AppendLine("<tr>");



                if (rowHeader && dgv.RowHeadersVisible)
                {
                    //add the row header
                    string hvalue = dgv.Rows[y1].HeaderCell.FormattedValue == null ? null : System.Net.WebUtility.HtmlEncode(dgv.Rows[y1].HeaderCell.FormattedValue.ToString());

                    // Class "rh" links the row header to the ".name .rh" CSS rule.
                    sb.Append(DGVCellStyleToHTML(dgv.Rows[y1].HeaderCell.InheritedStyle, dgv.RowHeadersDefaultCellStyle, headerBackColor, "rh"));
                    sb.Append(DGVCellFontAndValueToHTML(hvalue, dgv.Rows[y1].HeaderCell.InheritedStyle?.Font, dgv.RowHeadersDefaultCellStyle?.Font, headerBold));
                    sb.AppendLine("</td>");
                }

                foreach (int sellx in verticles)
                {
                    DataGridViewCell cell2 = dgv[sellx, y1];

                    // Unselected cells in the rectangle become a non-breaking space, so the table
                    // stays rectangular.
                    if (cell2.Selected)
                    {
                        string value = cell2.FormattedValue == null ? null : System.Net.WebUtility.HtmlEncode(cell2.FormattedValue.ToString());

                        // A rich-text cell's HtmlValue is put in as it is, unencoded, in place of
                        // its encoded plain text.
                        if (cell2 is Garvevia.DataGridViewRichTextBoxCell 
                            && ( (Garvevia.DataGridViewRichTextBoxCell)cell2 ).HtmlValue != null)
                        {
                            value = ( (Garvevia.DataGridViewRichTextBoxCell)cell2 ).HtmlValue;
                        }

                        // Data cells always compare their back colour with DefaultCellStyle; the
                        // useBackColor parameter only affects the base CSS rule.
                        sb.AppendLine(DGVCellStyleToHTML(cell2.InheritedStyle, dgv.DefaultCellStyle, true));
                        sb.AppendLine(DGVCellFontAndValueToHTML(value, cell2.InheritedStyle?.Font, dgv.DefaultCellStyle?.Font));
                    }
                    else
                    {
                        sb.AppendLine("<td>&nbsp");
                    }

                    sb.AppendLine("</td>");
                }
                sb.AppendLine("</tr>");
            }

            sb.AppendLine("</table></center></body></html>");

            return sb.ToString();
        }

        //получаем значение цвета по MS
        private static string HexColor(System.Drawing.Color color)
        {
            // Gives six hex digits RRGGBB with the alpha dropped; Color.Red gives "FF0000".
            return color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
        }

        //добавление CSS стиля ячейки
        private static void CSSStyle(StringBuilder sb, string selector, DataGridViewCellStyle style, DataGridViewCellStyle refStyle, bool useBackColor = true)
        {
            sb.AppendLine(selector);
            sb.AppendLine("{");

            // A property is emitted only when it differs from refStyle. With a null refStyle the
            // int? comparison is always unequal, so the fore colour is always kept.
            Color foreColor = (style.ForeColor.ToArgb() != refStyle?.ForeColor.ToArgb()) ? style.ForeColor : Color.Empty;
            Color backColor = (useBackColor && style.BackColor.ToArgb() != refStyle?.BackColor.ToArgb()) ? style.BackColor : Color.Empty;

            // Declarations are appended between the braces in the order font, colours, alignment.
            sb.Append(FontToCSS(style.Font, refStyle?.Font));
            sb.Append(ColorToCSS(foreColor, backColor));
            sb.Append(CellAlignmentToCSS(style.Alignment, refStyle?.Alignment ?? DataGridViewContentAlignment.NotSet));
            sb.AppendLine("}");
        }

        //добавление HTML стиля ячейки
        private static string DGVCellStyleToHTML(DataGridViewCellStyle style, DataGridViewCellStyle refStyle, bool useBackColor, string family = "")
        {
            StringBuilder sb = new StringBuilder();

            // Font is left out here; the caller adds it through a span with
            // DGVCellFontAndValueToHTML.
            Color foreColor = (style.ForeColor.ToArgb() != refStyle?.ForeColor.ToArgb()) ? style.ForeColor : Color.Empty;
            Color backColor = (useBackColor && style.BackColor.ToArgb() != refStyle?.BackColor.ToArgb()) ? style.BackColor : Color.Empty;

            // Right alignment against a MiddleLeft reference, with no colour difference, gives <td
            // style ="text-align: right; vertical-align: middle;">.
            string css = ( ColorToCSS(foreColor, backColor) + " "
                + CellAlignmentToCSS(style.Alignment, refStyle?.Alignment ?? DataGridViewContentAlignment.NotSet) ).Trim();

            // Only the opening tag is returned; callers append the content and "</td>".
            sb.Append("<td");
            if (!string.IsNullOrWhiteSpace(family))
                sb.AppendFormat(" class=\"{0}\"", family);
            if (!string.IsNullOrWhiteSpace(css))
                sb.AppendFormat(" style =\"{0}\"", css.Trim());

            sb.Append(">");

            return sb.ToString();
        }

        //добавление HTML стиля ячейки
        public static string DGVCellColorToHTML(Color foreColor, Color backColor)
        {
            // Returns an attribute fragment with a leading space, ready to place right after a tag
            // name, or an empty string when neither colour is written.
            string css = ColorToCSS(foreColor, backColor);

            return ( string.IsNullOrWhiteSpace(css) ? "" : string.Format(" style=\"{0}\"", css) );
        }

        //создание стиля цвета от MS
        private static string ColorToCSS(Color foreColor, Color backColor)
        {
            StringBuilder sb = new StringBuilder();

            // Color.Empty has the Name "0", so an empty colour writes no declaration; this is how
            // callers say "no difference".
            if (foreColor.Name != "0")
                sb.AppendFormat("color:#{0}; ", HexColor(foreColor));

            if (backColor.Name != "0")
                sb.AppendFormat("background-color:#{0}; ", HexColor(backColor));

            return sb.ToString();
        }

        //Получить строковый HTML стиль шрифта из ячейки
        private static string FontToCSS(Font font, Font refFont = null, bool forceBold=false)
        {
            StringBuilder sb = new StringBuilder();

            if (font != null)
            {
                // With a null refFont, family and size are always written, and each style flag is
                // written only when it is set, since the flags are compared with false.
                if (font.FontFamily.Name != refFont?.FontFamily.Name)
                    sb.AppendFormat("font-family: \"{0}\"; ", font.FontFamily.Name);

                // Invariant culture keeps the decimal point, so 8.25 becomes "8.25pt" under any
                // culture.
                if (font.Size != refFont?.Size)
                    sb.AppendFormat("font-size: {0}pt; ", font.Size.ToString("G", System.Globalization.CultureInfo.InvariantCulture));

                // forceBold adds bold even when the font matches the reference.
                if (forceBold || font.Bold != ( refFont?.Bold ?? false ))
                    sb.Append("font-weight: bold; ");

                if (font.Italic != ( refFont?.Italic ?? false ))
                    sb.Append("font-style: italic; ");

                if (font.Strikeout != ( refFont?.Strikeout ?? false ))
                    sb.Append("text-decoration: line-through; ");

                if (font.Underline != ( refFont?.Underline ?? false ))
                    sb.Append("text-decoration: underline; ");
            }

            return sb.ToString();
        }


        //3 сборка замещающего блока HTML+CSS для значений ячейки, если такие есть в строке. Подготовка к возможности переноса, этот блок также можно редактировать.
        //При расхождении форматирования на уровня ячейки, а не на уровне колонки, добавляем к ячейке нужный стиль CSS и оборачиваем в </span>
        //Иначе просто возвращаем чистое значение ячейки
        private static string DGVCellFontAndValueToHTML(string value, Font font, Font refFont, bool forceBold=false)
        {
            // A null or empty value gives an empty string even when the font differs, so empty
            // cells get no span.
            if (!string.IsNullOrEmpty(value))
            {
                string css = FontToCSS(font, refFont, forceBold);

                // The value is expected to be HTML-encoded by the caller, or to be ready-made HTML
                // from a rich-text cell; it is inserted unchanged.
                if (!string.IsNullOrWhiteSpace(css))
                    return string.Format("<span style=\"{0}\">{1}</span>", css, value);
                else
                    return value;
            }

            return string.Empty;
        }

        //3.1 добавление CSS выравнивания в ячейу
        private static string CellAlignmentToCSS(DataGridViewContentAlignment align, DataGridViewContentAlignment refAlign)
        {
            // NotSet means the CSS rule's alignment applies, so no inline alignment is written.
            if (align == DataGridViewContentAlignment.NotSet)
                return string.Empty;
            // An alignment equal to the reference is already covered by the CSS rule.
            if (align == refAlign)
                return string.Empty;

            return CellAlignmentToCSS(align);
        }

        private static string CellAlignmentToCSS(DataGridViewContentAlignment align)
        {
            string horizontalAlignment, verticalAlignment;
            // Always writes both properties, even for a single changed axis.
            CellAlignment(align, out horizontalAlignment, out verticalAlignment);

            return string.Format("text-align: {0}; vertical-align: {1};", horizontalAlignment, verticalAlignment);
        }

        //3.2.1 формирование значений выравнивания
        private static void CellAlignment(DataGridViewContentAlignment align, out string horizontalAlignment, out string verticalAlignment)
        {
            // Each of the nine named alignments maps to a CSS horizontal and vertical pair.
            switch (align)
            {
                case DataGridViewContentAlignment.TopLeft:
                    horizontalAlignment = "left";
                    verticalAlignment = "top";
                    break;
                case DataGridViewContentAlignment.TopCenter:
                    horizontalAlignment = "center";
                    verticalAlignment = "top";
                    break;
                case DataGridViewContentAlignment.TopRight:
                    horizontalAlignment = "right";
                    verticalAlignment = "top";
                    break;
                case DataGridViewContentAlignment.MiddleLeft:
                    horizontalAlignment = "left";
                    verticalAlignment = "middle";
                    break;
                case DataGridViewContentAlignment.MiddleCenter:
                    horizontalAlignment = "center";
                    verticalAlignment = "middle";
                    break;
                case DataGridViewContentAlignment.MiddleRight:
                    horizontalAlignment = "right";
                    verticalAlignment = "middle";
                    break;
                case DataGridViewContentAlignment.BottomLeft:
                    horizontalAlignment = "left";
                    verticalAlignment = "bottom";
                    break;
                case DataGridViewContentAlignment.BottomCenter:
                    horizontalAlignment = "center";
                    verticalAlignment = "bottom";
                    break;
                case DataGridViewContentAlignment.BottomRight:
                    horizontalAlignment = "right";
                    verticalAlignment = "bottom";
                    break;
                // NotSet, or any other value, falls back to left/middle.
                default:
                    horizontalAlignment = "left";
                    verticalAlignment = "middle";
                    break;
            }
        }

        /// <summary>
        /// копирование в список
        /// </summary>
        /// <param name="move">удалить из таблицы ранее скопированные</param>
        public static bool CopyToList<T>(this DataGridView dgv, BindingList<T> list, bool move)
        {
            // Bound items are collected by row index so the list gets them in grid order rather
            // than in the order they were selected.
            List<int> indexs = new List<int>();

            if (dgv.RowCount > 0)
            {
                // Any selected cells are first turned into whole selected rows, so a cell
                // selection also copies its rows.
                dgv.SelectRowsByCells();

                // Returns false when nothing could be selected, or when the grid is empty, leaving
                // the list untouched.
                if (dgv.SelectedRows.Count <= 0)
                    return false;

                foreach (DataGridViewRow row in dgv.SelectedRows)
                {
                    indexs.Add(row.Index);
                }

                indexs.Sort();

                foreach (var row in indexs)
                {
                    // Each row's DataBoundItem is cast to T, so rows must be bound to items of
                    // that type.
                    list.Add((T)(dgv.Rows[row].DataBoundItem));
                }

                if (move)
                {
                    // With move set, every copied row is removed through RemoveRow, which also
                    // handles bound grids.
                    foreach (DataGridViewRow dgvr in dgv.SelectedRows)
                    {
                        dgv.RemoveRow(dgvr);
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Removes the row; a bound row goes through its list: Mono's grid takes it off the grid only.
        /// </summary>
        public static void RemoveRow(this DataGridView dgv, DataGridViewRow row)
        {
            // A BindingSource or a bound list implements IList, so the item leaves the source and
            // the grid updates through binding; a DataTable source is IListSource, not IList, so
            // its row is removed from the grid directly.
            if (dgv.DataSource is System.Collections.IList bound)
                bound.Remove(row.DataBoundItem);
            else
                dgv.Rows.Remove(row);
        }

        public static void SetMinMaxStyle(DataGridViewColumn col, bool usemin = true, bool usemax = true)
        {
            // The extremes start at the opposite ends of the int range, so the first parsed value
            // sets both.
            double min = Int32.MaxValue;
            double max = Int32.MinValue;

            double v;

            // The column must belong to a grid; every row of that grid is scanned.
            DataGridView dgv = col.DataGridView;

            foreach (DataGridViewRow dr in dgv.Rows)
            {
                // A cell without a Value (the new row's) is passed over. Parsing uses the current
                // culture's number format.
                if (double.TryParse(dr.Cells[col.Index].Value?.ToString(), out v))
                {
                    min = Math.Min(min, v);
                    max = Math.Max(max, v);
                }
            }

            // When every parsed value is equal, or none parses, no colours are changed.
            if (max != min)
            {
                foreach (DataGridViewRow dr in dgv.Rows)
                {
                    DataGridViewCell dvc = dr.Cells[col.Index];

                    if (double.TryParse(dvc.Value?.ToString(), out v))
                    {
                        // The minimum is checked first and turns red; usemin = false suppresses
                        // the red only when the minimum is 0. For 0, 5, 9 with usemin false, 0
                        // gets Color.Empty and 9 turns blue.
                        if (v == min && (usemin || min != 0))
                        {
                            dvc.Style.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        if (v == max && (usemax || max != 0))
                        {
                            // The maximum turns blue, and usemax = false likewise suppresses the
                            // blue only when the maximum is 0.
                            dvc.Style.ForeColor = System.Drawing.Color.Blue;
                        }
                        else
                        {
                            // Other numeric cells are reset to Color.Empty, so colours from an
                            // earlier run are cleared.
                            dvc.Style.ForeColor = System.Drawing.Color.Empty;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Row version: values must parse as int, so "2.5" is skipped, and cells that are neither
        /// extreme keep whatever colour they had.
        /// </summary>
        public static void SetMinMaxStyle(DataGridViewRow row)
        {
            int min = Int32.MaxValue;
            int max = Int32.MinValue;

            int v;
            DataGridViewCell dvc;

            foreach (DataGridViewCell dr in row.Cells)
            {
                // Every cell's Value is converted with ToString here, with no null check, unlike
                // the column version.
                if (int.TryParse(dr.Value.ToString(), out v))
                {
                    min = Math.Min(min, v);
                    max = Math.Max(max, v);
                }
            }

            // As in the column version, equal or absent values leave every colour unchanged.
            if (max != min)
            {
                foreach (DataGridViewCell dr in row.Cells)
                {
                    dvc = dr;

                    if (int.TryParse(dvc.Value.ToString(), out v))
                    {
                        if (v == min)
                        {
                            dvc.Style.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        if (v == max)
                        {
                            dvc.Style.ForeColor = System.Drawing.Color.Blue;
                        }
                    }
                }
            }
        }
    }
}
