/*
 * Lays out a two-axis grid of astrological aspects in a DataGridView: row bodies come from
 * ObjSets[0] and chart 0, and column bodies from ObjSets[1] and chart 1, or from chart 0 when only
 * one chart is set. Build creates the headed rows and columns, and FillTable then writes up to
 * four AspectInfo entries from the AspectTable into each cell as RTF or plain text, with an HTML
 * copy alongside. FillTable and RefreshHeaders do nothing on an empty grid, so Build must run
 * first. Each display property toggles one bit of _flags and then refills the cells or refreshes
 * the headers. Row headers are painted by hand, cell tooltips are built while cells format, and
 * the clipboard and print paths export the rendered grid.
 */
using DataGridViewLib;
using GInterface;
using SwissEphNet;
using SysBase;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Garvevia
{
    public class AspectGridView : DataGridView
    {
        private const byte numCharts = 2;
        /// <summary>
        /// Index 0 is the row chart and index 1 the column chart; a null at index 1 puts every
        /// method into single-chart mode through OneChart.
        /// </summary>
        private Chart[] _charts = new Chart[2];
        /// <summary>
        /// Index 0 supplies the row bodies and index 1 the column bodies; Build wraps each in a new
        /// ObjSet before filtering it.
        /// </summary>
        private ObjSet[] _obj = new ObjSet[2];
        private AspectTable _aspTable;
        /// <summary>
        /// By default RTF output and exact-aspect marking are on and every other option is off.
        /// </summary>
        private AspectGridViewFlags _flags = AspectGridViewFlags.UseRtf | AspectGridViewFlags.MarkExactAspects;
        private float _zoomFactor = 1;
        /// <summary>
        /// The base font sizes are captured once in the constructor, so zooming always scales from
        /// them: base 10 at zoom 1.5 gives 15, and a later zoom of 2 gives 20, not 30.
        /// </summary>
        private float _astroFontSize;
        private float _defFontSize;
        /// <summary>
        /// When set, Build keeps only the bodies that also appear in AspTable.APoints for the same
        /// axis.
        /// </summary>
        private bool _conditionalFilter;
        private IContainer components;

        /// <summary>
        /// Single-chart mode means both axes show the same chart, so only one triangle of the grid
        /// carries aspects and the diagonal pairs a body with itself.
        /// </summary>
        private bool OneChart => _charts[1] == null;

        [Browsable(false), XmlIgnore]
        public Chart[] Charts
        {
            get => _charts;
            set => _charts = value;
        }

        [Browsable(false), XmlIgnore]
        public ObjSet[] ObjSets
        {
            get => _obj;
            set => _obj = value;
        }

        public bool ConditionalFilter
        {
            get => _conditionalFilter;
            set => _conditionalFilter = value;
        }

        public AspectTable AspTable
        {
            get => _aspTable;
            set => _aspTable = value;
        }

        public AspectGridViewFlags Flags
        {
            get => _flags;
            set => _flags = value;
        }

        /// <summary>
        /// When on, aspects within one cell are separated by line breaks instead of spaces, and
        /// rich-text cells also carry an HTML copy of their content.
        /// </summary>
        [DisplayName("≠ sign")]
        [Category("Content")]
        public bool ExtendedFormat
        {
            get => _flags.HasFlag(AspectGridViewFlags.ExtendedFormat);
            set
            {
                if (_flags.HasFlag(AspectGridViewFlags.ExtendedFormat) != value)
                {
                    // The guard above ensures the bit really changes, so the grid is refilled only
                    // on an actual change, and the same holds for each flag property below.
                    _flags = value ? _flags | AspectGridViewFlags.ExtendedFormat : _flags & ~AspectGridViewFlags.ExtendedFormat;
                    FillTable();
                }
            }
        }

        /// <summary>
        /// Chooses which triangle of a single-chart grid shows aspects; the refill keeps the
        /// current cell sizes because it skips auto-resizing.
        /// </summary>
        [DisplayName("Aspect in bottom")]
        [Category("Content")]
        public bool AspInBottom
        {
            get => _flags.HasFlag(AspectGridViewFlags.AspInBottom);
            set
            {
                if (_flags.HasFlag(AspectGridViewFlags.AspInBottom) != value)
                {
                    _flags = value ? _flags | AspectGridViewFlags.AspInBottom : _flags & ~AspectGridViewFlags.AspInBottom;
                    FillTable(false);
                }
            }
        }

        [DisplayName("Use text for aspects")]
        [Category("Text")]
        public bool TextAspects
        {
            get => _flags.HasFlag(AspectGridViewFlags.TextAspects);
            set
            {
                if (_flags.HasFlag(AspectGridViewFlags.TextAspects) != value)
                {
                    _flags = value ? _flags | AspectGridViewFlags.TextAspects : _flags & ~AspectGridViewFlags.TextAspects;
                    FillTable();
                }
            }
        }

        [DisplayName("Use text for headers")]
        [Category("Text")]
        public bool TextHeaders
        {
            get => _flags.HasFlag(AspectGridViewFlags.TextHeaders);
            set
            {
                if (_flags.HasFlag(AspectGridViewFlags.TextHeaders) != value)
                {
                    _flags = value ? _flags | AspectGridViewFlags.TextHeaders : _flags & ~AspectGridViewFlags.TextHeaders;
                    RefreshHeaders();
                    // The diagonal cells copy the column header value inside FillTable, so the new
                    // header text reaches them only through a refill.
                    if (DiagonalRowGlyph)
                        FillTable();
                }
            }
        }

        [DisplayName("Use RTF")]
        [Category("Text")]
        public bool UseRtf
        {
            get => _flags.HasFlag(AspectGridViewFlags.UseRtf);
            set
            {
                if (_flags.HasFlag(AspectGridViewFlags.UseRtf) != value)
                {
                    _flags = value ? _flags | AspectGridViewFlags.UseRtf : _flags & ~AspectGridViewFlags.UseRtf;
                    FillTable(false);
                }
            }
        }

        [DisplayName("Show arcs wout aspect")]
        [Category("Arc")]
        public bool ShowArcsWoAsp
        {
            get => _flags.HasFlag(AspectGridViewFlags.ArcsIfNoAspect);
            set
            {
                if (_flags.HasFlag(AspectGridViewFlags.ArcsIfNoAspect) != value)
                {
                    _flags = value ? _flags | AspectGridViewFlags.ArcsIfNoAspect : _flags & ~AspectGridViewFlags.ArcsIfNoAspect;
                    FillTable();
                }
            }
        }

        [DisplayName("Show arcs for aspect")]
        [Category("Arc")]
        public bool ShowArcsForAsp
        {
            get => _flags.HasFlag(AspectGridViewFlags.ArcsForAspects);
            set
            {
                if (_flags.HasFlag(AspectGridViewFlags.ArcsForAspects) != value)
                {
                    _flags = value ? _flags | AspectGridViewFlags.ArcsForAspects : _flags & ~AspectGridViewFlags.ArcsForAspects;
                    FillTable();
                }
            }
        }

        [DisplayName("Mark exact aspect")]
        [Category("Aspect")]
        public bool MarkExactAspects
        {
            get => _flags.HasFlag(AspectGridViewFlags.MarkExactAspects);
            set
            {
                if ((_flags.HasFlag(AspectGridViewFlags.MarkExactAspects)) != value)
                {
                    // The guard has already found that the bit differs from value, so toggling it
                    // with XOR always leaves it equal to value.
                    _flags ^= AspectGridViewFlags.MarkExactAspects;
                    FillTable(false);
                }
            }
        }

        [DisplayName("Min prec arc in degr")]
        [Category("Arc")]
        public bool ArcsInDegreesMin
        {
            get => _flags.HasFlag(AspectGridViewFlags.ArcsInDegreesMin);
            set
            {
                if ((_flags.HasFlag(AspectGridViewFlags.ArcsInDegreesMin)) != value)
                {
                    _flags ^= AspectGridViewFlags.ArcsInDegreesMin;
                    FillTable();
                }
            }
        }

        [DisplayName("Diagonal row header")]
        [Category("Header")]
        public bool DiagonalRowGlyph
        {
            get => _flags.HasFlag(AspectGridViewFlags.DiagonalRowGlyph);
            set
            {
                if ((_flags.HasFlag(AspectGridViewFlags.DiagonalRowGlyph)) != value)
                {
                    _flags ^= AspectGridViewFlags.DiagonalRowGlyph;
                    FillTable();
                }
            }
        }

        /// <summary>
        /// There is no change check here: every assignment refills the cells and refreshes the
        /// headers, even when the value is the same.
        /// </summary>
        public float ZoomFactor
        {
            get => _zoomFactor;
            set
            {
                _zoomFactor = value;
                FillTable();
                RefreshHeaders();
            }
        }

        public AspectGridView()
        {
            InitializeComponent();

            // Double buffering reduces flicker from the row headers that
            // AspectGridView_RowPrePaint draws by hand.
            DoubleBuffered = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToOrderColumns = true;
            ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            ReadOnly = true;
            SelectionMode = DataGridViewSelectionMode.CellSelect;
            ShowEditingIcon = false;

            _astroFontSize = AstroFontMap.FontSize;
            _defFontSize = Font.Size;

            // Cell tooltips are built lazily while each cell formats, and row headers are painted
            // by this control instead of the base grid.
            CellFormatting += AspectGridView_CellFormatting;
            RowPrePaint += AspectGridView_RowPrePaint;
        }

        public AspectGridView(Chart[] charts, AspectTable aspTable, ObjSet[] obj) : this()
        {
            _charts = charts;
            _aspTable = aspTable;
            _obj = obj;
        }

        /// <summary>
        /// In two-chart mode the chart's DataString is put first, so the tooltip shows which chart
        /// the body comes from.
        /// </summary>
        private string HeaderToolTipText(int chartNum, Body body)
        {
            return OneChart ? _charts[chartNum].BodyHint(body) : $"{_charts[chartNum].DataString}\n{_charts[chartNum].BodyHint(body)}";
        }

        /// <summary>
        /// Cells use the astro font family so glyphs render; headers use the plain text font only
        /// when TextHeaders is set, and the top-left cell always uses it.
        /// </summary>
        private void SetFonts()
        {
            DefaultCellStyle.Font = new Font(AstroFontMap.FontFamily, _astroFontSize * _zoomFactor);

            Font = new Font(Font.FontFamily, _defFontSize * _zoomFactor);
            ColumnHeadersDefaultCellStyle.Font = TextHeaders ? Font : DefaultCellStyle.Font;
            RowHeadersDefaultCellStyle.Font = TextHeaders ? Font : DefaultCellStyle.Font;
            TopLeftHeaderCell.Style.Font = Font;
        }

        /// <summary>
        /// Adds the column widths, the row header width and the horizontal margins; three 40-pixel
        /// columns, a 60-pixel header and margins of 3 and 3 give 186.
        /// </summary>
        private int GetPreferredWidth()
        {
            int width = 0;
            foreach (DataGridViewColumn col in Columns)
                width += col.Width;
            width += RowHeadersWidth;
            width += Margin.Left + Margin.Right;

            return width;
        }

        /// <summary>
        /// Adds the row heights, the column header height and the vertical margins, in the same way
        /// as GetPreferredWidth.
        /// </summary>
        private int GetPreferredHeigth()
        {
            int height = 0;
            foreach (DataGridViewRow row in Rows)
                height += row.Height;
            height += ColumnHeadersHeight;
            height += Margin.Top + Margin.Bottom;

            return height;
        }

        /// <summary>
        /// Collects the new columns and rows in lists first, then clears the grid and adds them in
        /// one batch inside a suspended layout; cell contents stay empty until FillTable runs.
        /// </summary>
        public void Build()
        {
            DataGridViewRow row;
            DataGridViewColumn col;

            int rowChart = 0;
            int colChart = OneChart ? 0 : 1;
            var columns = new List<DataGridViewColumn>();
            var rows = new List<DataGridViewRow>();

            var bodies = new ObjSet(ObjSets[1]);
            // With the filter on, bodies that have no entry in APoints[1] get no column.
            if (ConditionalFilter) bodies.IntersectWith(AspTable.APoints[1]);
            foreach (var body in bodies)
            {
                // Bodies that the chart reports as disabled are skipped, so the grid can have
                // fewer columns than the set has bodies.
                if (!_charts[colChart].Enabled(body)) continue;
                // Rich-text columns let cells show the RTF that FillTable produces; the body kept
                // in Tag is cast back by FillTable, RefreshHeaders and CellFormatting.
                col = new DataGridViewRichTextBoxColumn
                {
                    Tag = body,
                    Name = body.ToString()
                };
                col.HeaderCell.Value = _charts[colChart].BodyGlyph(body, !TextHeaders);
                col.HeaderCell.ToolTipText = HeaderToolTipText(colChart, body);
                columns.Add(col);
            }

            var bodies2 = new ObjSet(ObjSets[0]);
            if (ConditionalFilter) bodies2.IntersectWith(AspTable.APoints[0]);
            foreach (var body in bodies2)
            {
                if (!_charts[rowChart].Enabled(body)) continue;
                row = new DataGridViewRow
                {
                    Tag = body
                };
                row.HeaderCell.Value = _charts[rowChart].BodyGlyph(body, !TextHeaders);
                row.HeaderCell.ToolTipText = HeaderToolTipText(rowChart, body);
                rows.Add(row);
            }

            // Rows are cleared before columns, and the new columns are added before the rows, so
            // each added row gets a cell for every column.
            Rows.Clear();
            Columns.Clear();

            ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // The auto-size mode must be active when SetRowHeaderSize reads the width, so that the
            // width reflects the new headers.
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;

            SuspendLayout();
            Columns.AddRange(columns.ToArray());
            Rows.AddRange(rows.ToArray());
            SetRowHeaderSize();
            TopLeftHeaderCell.ToolTipText = OneChart ? _charts[0].DataString : $"1:{_charts[0].DataString}\n2:{_charts[1].DataString}";
            ResumeLayout();
        }

        /// <summary>
        /// Reads the width that auto-sizing produced, switches to user-resizable mode to fix it,
        /// and narrows it by 35 pixels, so an auto width of 95 becomes 60.
        /// </summary>
        private void SetRowHeaderSize()
        {
            int hW = RowHeadersWidth;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;
            RowHeadersWidth = hW - 35;
        }

        /// <summary>
        /// Rebuilds every cell from the aspect table, using an off-screen RichTextBox as a buffer
        /// that collects styled runs and a StringBuilder that collects the matching HTML.
        /// </summary>
        public void FillTable(bool autoResize = true)
        {
            // Without rows or columns built by Build there is nothing to fill, and fonts and sizes
            // are left as they are.
            if (RowCount == 0) return;
            if (ColumnCount == 0) return;

            SuspendLayout();
            // Fonts are applied first because the buffer and the smaller orb font below take their
            // size from DefaultCellStyle.Font.
            SetFonts();

            RichTextBox textBox = new RichTextBox();
            StringBuilder htmlTextBox = new StringBuilder();
            textBox.Multiline = true;
            textBox.Font = DefaultCellStyle.Font;
            textBox.LanguageOption = RichTextBoxLanguageOptions.AutoFont;
            // Orbs are drawn 2 points smaller, but never below 1 point: 12 becomes 10, and 2.5
            // becomes 1.
            Font smallerFont = new Font(DefaultCellStyle.Font.FontFamily, Math.Max(DefaultCellStyle.Font.Size - 2f, 1f));
            DataGridViewCell cell;
            string text;
            string arcText;
            int textLength;
            Body row, col;
            bool inTriangle;
            for (int rowSet = 0; rowSet < RowCount; rowSet++)
            {
                for (int colSet = 0; colSet < ColumnCount; colSet++)
                {
                    row = (Body)Rows[rowSet].Tag;
                    col = (Body)Columns[colSet].Tag;
                    cell = Rows[rowSet].Cells[colSet];
                    textBox.Clear();
                    textBox.SelectionAlignment = HorizontalAlignment.Center;
                    htmlTextBox.Clear();
                    arcText = "";
                    textLength = 0;
                    // With two charts every cell is eligible; with one chart only cells above the
                    // diagonal are, or below it when AspInBottom is set, and the diagonal never
                    // is. For example, row body 3 and column body 5 without AspInBottom give 3 <
                    // 5, so the cell is eligible.
                    inTriangle = !OneChart || (AspInBottom ? (int)row > (int)col : (int)row < (int)col);

                    // Each body pair has up to four aspect slots; null slots are skipped.
                    for (int index = 0; index < 4; index++)
                    {
                        AspectInfo asp = _aspTable.Asp(row, col, index);
                        if (asp == null) continue;
                        if (asp.IsAspect & inTriangle & asp.Enabled)
                        {
                            // The separator goes only before the second and later aspects, so a
                            // cell never starts with one.
                            if (textBox.TextLength > 0)
                            {
                                textBox.AppendText(ExtendedFormat ? "\n" : " ");
                                htmlTextBox.Append(ExtendedFormat ? "<br>" : " ");
                            }

                            textLength = textBox.TextLength;
                            // Shows the aspect symbol, or with TextAspects the text value; slot 0
                            // uses the number formatted as "##0.#", so 120 becomes "120" and 0.5
                            // becomes "0.5".
                            textBox.AppendText(text = string.Format("{0}", !TextAspects ? asp.Symbol : index == 0 ? asp.Value.ToString("##0.#") : asp.ValueStr));
                            // Each run is selected right after it is appended so that its color
                            // and font apply to that run only.
                            textBox.SelectionStart = textLength;
                            textBox.SelectionLength = textBox.TextLength - textLength;
                            textBox.SelectionColor = asp.Color;
                            textBox.SelectionFont = DefaultCellStyle.Font;
                            htmlTextBox.AppendFormat("<span{0}>{1}</span>", DataGridViewLib.DgvProc.DGVCellColorToHTML(asp.Color, Color.Empty), text);
                            // The cell foreground ends up as the color of the last aspect
                            // rendered, and the runs that follow are colored from it.
                            cell.Style.ForeColor = asp.Color;

                            textLength = textBox.TextLength;
                            // The exact glyph appears only when the aspect is exact and marking is
                            // on; otherwise a space keeps the layout consistent.
                            textBox.AppendText(text = asp.Exact && MarkExactAspects ? asp.ExactGlyph : " ");
                            textBox.SelectionStart = textLength;
                            textBox.SelectionLength = textBox.TextLength - textLength;
                            textBox.SelectionFont = DefaultCellStyle.Font;
                            textBox.SelectionColor = cell.Style.ForeColor;
                            htmlTextBox.Append(text);

                            textLength = textBox.TextLength;
                            // The orb is shown as degrees and minutes through Degree, or as two
                            // decimals, so 1.5 becomes " 1.50", and it uses the smaller font.
                            textBox.AppendText(text = ArcsInDegreesMin ? string.Format(" {0:dm}", new Degree(asp.OrbReal, true)) : string.Format(" {0:F2}", asp.OrbReal));
                            textBox.SelectionStart = textLength;
                            textBox.SelectionLength = textBox.TextLength - textLength;
                            textBox.SelectionFont = smallerFont;
                            textBox.SelectionColor = cell.Style.ForeColor;
                            // The invariant culture keeps the decimal point a dot in the CSS size,
                            // whatever the UI culture is.
                            htmlTextBox.AppendFormat("<span style=\"font-size: {0}pt;\">{1}</span>", smallerFont.Size.ToString("G", CultureInfo.InvariantCulture), text);

                            textLength = textBox.TextLength;
                            textBox.AppendText(text = " " + asp.PropGlyph);
                            textBox.SelectionStart = textLength;
                            textBox.SelectionLength = textBox.TextLength - textLength;
                            textBox.SelectionFont = DefaultCellStyle.Font;
                            textBox.SelectionColor = asp.Color;
                            htmlTextBox.Append(text);
                        }
                        else if (inTriangle && !OneChart && index == 0 &&
                            (ShowArcsWoAsp && !asp.IsAspect || ShowArcsForAsp && asp.IsAspect))
                        {
                            // Arc text is recorded only for slot 0 in two-chart mode, and it is
                            // shown only when the cell ends up with no aspect text.
                            arcText = ArcsInDegreesMin ? string.Format("{0:dm}", new Degree(asp.Arc)) : string.Format("{0:F2}", asp.Arc);
                            if (!asp.Enabled) cell.Style.ForeColor = DefaultCellStyle.ForeColor;
                        }
                    }

                    // A cell with at least one rendered aspect is centred and gets RTF or plain
                    // text; cells without one take the else branch.
                    if (textBox.TextLength > 0)
                    {
                        cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        if (UseRtf)
                        {
                            // The HTML copy is kept only in ExtendedFormat and cleared otherwise,
                            // so stale markup never outlives a format change.
                            cell.Value = textBox.Rtf;
                            if (cell is DataGridViewRichTextBoxCell)
                            {
                                if (ExtendedFormat)
                                    (cell as DataGridViewRichTextBoxCell).HtmlValue = htmlTextBox.ToString();
                                else
                                    (cell as DataGridViewRichTextBoxCell).HtmlValue = null;
                            }
                        }
                        else
                        {
                            cell.Value = textBox.Text;
                            if (cell is DataGridViewRichTextBoxCell)
                                (cell as DataGridViewRichTextBoxCell).HtmlValue = null;
                        }
                    }
                    else
                    {
                        // Empty cells are reset fully, including the background, because styles
                        // set on an earlier fill would otherwise remain.
                        cell.Value = null;
                        if (cell is DataGridViewRichTextBoxCell)
                            (cell as DataGridViewRichTextBoxCell).HtmlValue = null;
                        cell.Style.BackColor = DefaultCellStyle.BackColor;
                        // The single-chart diagonal pairs a body with itself, so it is highlighted
                        // and can repeat the column header glyph.
                        if (OneChart && row == col)
                        {
                            cell.Style.BackColor = UseRtf ? Color.LightYellow : cell.OwningColumn.HeaderCell.InheritedStyle.BackColor;
                            if (DiagonalRowGlyph)
                            {
                                cell.Value = cell.OwningColumn.HeaderCell.Value;
                                cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            }
                        }
                        else if (arcText.Length > 0)
                        {
                            // Arc values are shown in the cell's current foreground color.
                            cell.Value = arcText;
                        }
                    }
                }
            }

            // The header mode is reset to auto-size so SetRowHeaderSize measures afresh; the
            // control is then sized to fit all rows and columns.
            if (autoResize)
            {
                RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
                AutoResizeColumns();
                AutoResizeRows();
                SetRowHeaderSize();
                Height = GetPreferredHeigth();
                Width = GetPreferredWidth();
            }
            ResumeLayout();
        }

        /// <summary>
        /// Rewrites the header values, tooltips and fonts of the existing rows and columns from
        /// their Tag bodies, without rebuilding the grid or touching the cells.
        /// </summary>
        public void RefreshHeaders(bool autoResize = true)
        {
            if (RowCount == 0) return;
            if (ColumnCount == 0) return;

            int rowChart = 0;
            int colChart = OneChart ? 0 : 1;

            SuspendLayout();
            ColumnHeadersDefaultCellStyle.Font = TextHeaders ? Font : DefaultCellStyle.Font;
            RowHeadersDefaultCellStyle.Font = TextHeaders ? Font : DefaultCellStyle.Font;

            for (int rowSet = 0; rowSet < RowCount; rowSet++)
            {
                var body = (Body)Rows[rowSet].Tag;
                Rows[rowSet].HeaderCell.Value = _charts[rowChart].BodyGlyph(body, !TextHeaders);
                Rows[rowSet].HeaderCell.ToolTipText = HeaderToolTipText(rowChart, body);
            }

            for (int colSet = 0; colSet < ColumnCount; colSet++)
            {
                var body = (Body)Columns[colSet].Tag;
                Columns[colSet].HeaderCell.Value = _charts[colChart].BodyGlyph(body, !TextHeaders);
                Columns[colSet].HeaderCell.ToolTipText = HeaderToolTipText(colChart, body);
            }

            // Restoring auto-size lets the header width follow the new header text, and
            // SetRowHeaderSize fixes it again when autoResize is true.
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            TopLeftHeaderCell.ToolTipText = OneChart ? _charts[0].DataString : $"1:{_charts[0].DataString}\n2:{_charts[1].DataString}";

            if (autoResize)
            {
                AutoResizeColumns();
                AutoResizeRows();
                SetRowHeaderSize();
                Width = GetPreferredWidth();
                Height = GetPreferredHeigth();
            }
            ResumeLayout();
        }

        /// <summary>
        /// Paints the cells and the header chrome through the base grid, then draws the header text
        /// itself with no wrapping, vertically centred and inset 5 pixels on each side; Handled
        /// stops the default row painting.
        /// </summary>
        private void AspectGridView_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            e.PaintCells(e.ClipBounds, DataGridViewPaintParts.All);
            e.PaintHeader(DataGridViewPaintParts.Background |
                DataGridViewPaintParts.Border |
                DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground
                );
            StringFormat format = new StringFormat(StringFormatFlags.NoWrap)
            {
                LineAlignment = StringAlignment.Center
            };

            // The brush is disposed in finally so it is released even if drawing throws.
            Brush brush = new SolidBrush(RowHeadersDefaultCellStyle.ForeColor);
            try
            {
                e.Graphics.DrawString((Rows[e.RowIndex].HeaderCell.Value ?? "").ToString(),
                    RowHeadersDefaultCellStyle.Font, brush,
                    new RectangleF(
                        e.RowBounds.Left + 5,
                        e.RowBounds.Top,
                        Rows[e.RowIndex].HeaderCell.Size.Width - 10,
                        e.RowBounds.Height), format);
            }
            finally
            {
                brush?.Dispose();
            }
            e.Handled = true;
        }

        /// <summary>
        /// Builds a cell's tooltip from the hints of every slot that is an aspect, with a blank
        /// line between them; cells without a value keep their old tooltip.
        /// </summary>
        private void AspectGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.Value == null) return;
            var row = (Body)Rows[e.RowIndex].Tag;
            var col = (Body)Columns[e.ColumnIndex].Tag;
            var cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
            var sb = new StringBuilder();
            {
                for (int index = 0; index < 4; index++)
                {
                    var asp = _aspTable.Asp(row, col, index);
                    if (asp == null) continue;
                    if (!asp.IsAspect) continue;
                    if (sb.Length > 0)
                    {
                        sb.AppendLine();
                        sb.AppendLine();
                    }
                    sb.Append(_aspTable.GetObjInfo(row, col, index).Hint);
                }
                cell.ToolTipText = sb.ToString();
            }
        }

        /// <summary>
        /// Adds an HTML rendering of the grid to the standard clipboard data, so pasting into rich
        /// targets keeps the formatting.
        /// </summary>
        public override DataObject GetClipboardContent()
        {
            var data = base.GetClipboardContent();
            Misc.AddHTMLtoDataObj(DataGridViewLib.DgvProc.ConvertToHTMLWithFormatting(this, true,
                false, true, true, false, true, false), data);
            return data;
        }

        public void CopyToClipboard()
        {
            Clipboard.SetDataObject(GetClipboardContent());
        }

        /// <summary>
        /// Renders the control into a bitmap and draws it scaled to fit the given width and the
        /// height left below y, keeping the aspect ratio; it returns the height used. A 400x300
        /// bitmap with width 600, height 300 and y 100 gives scale 0.75, h = min(200, 300) = 200
        /// and w ≈ 266.7.
        /// </summary>
        public float Print(Graphics g, float x, float y, float width, float height, bool colorMode = true)
        {
            var useRtf = UseRtf;
            if (!colorMode)
            {
                // Without color, the RTF is turned off so cells show plain text; the setter
                // refills the cells without resizing them.
                UseRtf = false;
            }
            var b = new Bitmap(Width, Height, CreateGraphics());
            DrawToBitmap(b, ClientRectangle);
            float scale = (float)b.Height / b.Width;
            float w = Math.Min(width, b.Width);
            float h = Math.Min(height - y, scale * w);
            w = h / scale;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            g.DrawImage(b, x, y, w, h);
            b?.Dispose();
            // The caller's RTF setting is restored, which refills the cells again if it was
            // changed above.
            UseRtf = useRtf;

            return h;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
