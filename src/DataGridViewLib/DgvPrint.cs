/*
 * Prints a grid's visible columns and visible rows (not the new-row line) through a PrintDocument
 * shown in the program's print preview. The column and row lists are taken once at call time. The
 * PrintPage handler walks them with a shared rowIndex, which BeginPrint resets so each print run
 * starts from the first row. The first page carries the title and subtitle, and every page repeats
 * the column headers. A page ends when the next row would cross the bottom margin.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Garvevia;

namespace DataGridViewLib
{
    /// <summary>
    /// Prints the visible columns and rows of a grid as a table under a title and subtitle,
    /// through the print preview of the program.
    /// </summary>
    public static class DgvPrint
    {
        /// <summary>
        /// title: null takes the form's caption. The columns named in fixedWidthColumns keep their
        /// on-screen width; the others are scaled so that the table fills the page width.
        /// </summary>
        public static void Print_DataGridView(Form form, DataGridView dgv, string title, string subtitle, ICollection<string> fixedWidthColumns)
        {
            // Ordered by DisplayIndex so the printed column order matches what the user sees, not
            // the collection order.
            var cols = dgv.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            var rows = dgv.Rows.Cast<DataGridViewRow>().Where(r => r.Visible && !r.IsNewRow).ToList();
            title = title ?? form.Text;
            int rowIndex = 0;

            var doc = new PrintDocument { DocumentName = title };
            // Both handlers share rowIndex; without this reset a second run of the document would
            // start past the last row and print only headers.
            doc.BeginPrint += (s, e) => rowIndex = 0;
            doc.PrintPage += (s, e) =>
            {
                Graphics g = e.Graphics;
                Rectangle m = e.MarginBounds;
                float y = m.Top;
                float rowHeaderWidth = dgv.RowHeadersVisible ? dgv.RowHeadersWidth : 0;
                bool isFixed(DataGridViewColumn c) => fixedWidthColumns != null && fixedWidthColumns.Contains(c.Name);
                float fixedTotal = cols.Where(isFixed).Sum(c => c.Width);
                float total = rowHeaderWidth + cols.Where(c => !isFixed(c)).Sum(c => c.Width);
                // Row header and unfixed columns share what the fixed ones leave. Example: margin
                // width 600, fixed 100, row header 40 plus columns 160 and 200 gives (600-100)/400
                // = 1.25. A zero total keeps scale 1 to avoid dividing by zero; fixed widths wider
                // than the page give 0.
                float scale = total <= 0 ? 1f : Math.Max(0f, m.Width - fixedTotal) / total;
                float width(DataGridViewColumn c) => isFixed(c) ? c.Width : c.Width * scale;
                var fmt = new StringFormat { Trimming = StringTrimming.EllipsisCharacter, LineAlignment = StringAlignment.Center };

                using (var titleFont = new Font(dgv.Font.FontFamily, dgv.Font.Size * 1.4f, FontStyle.Bold))
                {
                    // rowIndex is still 0 only on the first page, so the title block is printed
                    // once.
                    if (rowIndex == 0)
                    {
                        g.DrawString(title, titleFont, Brushes.Black, m.Left, y);
                        y += titleFont.GetHeight(g) + 2;
                        if (!string.IsNullOrEmpty(subtitle))
                        {
                            SizeF sz = g.MeasureString(subtitle, dgv.Font, m.Width);
                            g.DrawString(subtitle, dgv.Font, Brushes.Black, new RectangleF(m.Left, y, m.Width, sz.Height));
                            y += sz.Height + 4;
                        }
                    }
                }

                // Column headers on every page
                float x = m.Left + rowHeaderWidth * scale;
                float h = dgv.ColumnHeadersHeight;
                foreach (var c in cols)
                {
                    var r = new RectangleF(x, y, width(c), h);
                    // Columns that begin past the right margin are not drawn, but x still advances
                    // so the later ones stay in place.
                    if (r.Left < m.Right)
                    {
                        g.FillRectangle(Brushes.Gainsboro, r);
                        g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
                        g.DrawString(c.HeaderText, dgv.ColumnHeadersDefaultCellStyle.Font ?? dgv.Font, Brushes.Black, r, fmt);
                    }
                    x += r.Width;
                }
                y += h;

                while (rowIndex < rows.Count)
                {
                    DataGridViewRow row = rows[rowIndex];
                    // The second test lets a row taller than the page print anyway when only
                    // headers are above it, so such a row cannot request new pages forever. On the
                    // first page the title pushes y further down, so a tall first row moves to
                    // page two.
                    if (y + row.Height > m.Bottom && y > m.Top + h)
                    {
                        e.HasMorePages = true;
                        return;
                    }
                    x = m.Left;
                    if (rowHeaderWidth > 0)
                    {
                        var r = new RectangleF(x, y, rowHeaderWidth * scale, row.Height);
                        g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
                        g.DrawString(Convert.ToString(row.HeaderCell.FormattedValue), dgv.RowHeadersDefaultCellStyle.Font ?? dgv.Font, Brushes.Black, r, fmt);
                        x += r.Width;
                    }
                    foreach (var c in cols)
                    {
                        // c.Index, not the display position, picks the row's cell, because cols is
                        // in display order.
                        DataGridViewCell cell = row.Cells[c.Index];
                        DataGridViewCellStyle st = cell.InheritedStyle;
                        var r = new RectangleF(x, y, width(c), row.Height);
                        if (r.Left < m.Right)
                        {
                            g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
                            using (var brush = new SolidBrush(st.ForeColor))
                                g.DrawString(Convert.ToString(cell.FormattedValue), st.Font ?? dgv.Font, brush, r, fmt);
                        }
                        x += r.Width;
                    }
                    y += row.Height;
                    rowIndex++;
                }
                // Reached only after the last row, which ends the print run.
                e.HasMorePages = false;
            };

            Misc.StartPrintPreview(doc);
        }
    }
}
