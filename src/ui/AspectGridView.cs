/*
 * Shows an aspect matrix as a read-only grid, between the bodies of one chart or of two charts.
 * Rows come from object set 0 and chart 0. Columns come from object set 1 and from chart 1 when it
 * is set, otherwise from chart 0. Build creates the rows and columns and tags each one with its
 * Body. FillTable then reads up to four aspect slots per cell from the AspectTable and writes RTF
 * through an offscreen RichTextBox, plus matching HTML for clipboard export. Option properties
 * flip bits in _flags and redraw through FillTable or RefreshHeaders; Build must run before either
 * one does anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Drawing.Drawing2D;
using DataGridViewLib;
using Garvevia.Properties;

namespace Garvevia.ui
{
    public class AspectGridView : DataGridView
    {
        /// <summary>
        /// Sizes the chart and object-set arrays: index 0 is the row side, index 1 the column side.
        /// </summary>
        private const byte numCharts = 2;

        /// <summary>
        /// Leaving _charts[1] null puts the grid in single-chart mode (see OneChart).
        /// </summary>
        private Chart[] _charts = new Chart[numCharts];
        private ObjSet[] _obj = new ObjSet[numCharts];
        private AspectTable _aspTable;
        private float _astroFontSize;
        private float _defFontSize;
        private bool _conditionalFilter;
        /// <summary>
        /// Options start with RTF cell text and exact-aspect marking on; the others are off.
        /// </summary>
        private AspectGridViewFlags _flags = AspectGridViewFlags.UseRtf | AspectGridViewFlags.MarkExactAspects;
        /// <summary>
        /// Multiplies the base font sizes captured in the constructor, so 1 means unscaled.
        /// </summary>
        private float _zoomFactor = 1;
        private ContextMenuStrip PopupMenu;
        private IContainer components;

        /// <summary>
        /// In single-chart mode columns also use chart 0, only one triangle of the matrix shows
        /// aspects, and diagonal cells are highlighted.
        /// </summary>
        private bool OneChart
        {
            get { return _charts[1] == null; }
        }

        /// <summary>
        /// Replacing the array does not redraw; call Build and then FillTable afterwards.
        /// </summary>
        public Chart[] Charts
        {
            get { return _charts; }
            set { _charts = value; }
        }

        public ObjSet[] ObjSets
        {
            get { return _obj; }
            set { _obj = value; }
        }

        /// <summary>
        /// When true, Build intersects each object set with the AspTable's APoints of the same
        /// side, so only bodies listed there get a row or column; it takes effect at the next
        /// Build.
        /// </summary>
        public bool ConditionalFilter
        {
            get { return _conditionalFilter; }
            set { _conditionalFilter = value; }
        }

        public AspectTable AspTable
        {
            get { return _aspTable; }
            set { _aspTable = value; }
        }

        /// <summary>
        /// Assigns the whole bit set without any redraw, unlike the single-option properties below.
        /// </summary>
        public AspectGridViewFlags Flags
        {
            get { return _flags; }
            set { _flags = value; }
        }

        /// <summary>
        /// Each option property acts only when the value changes, setting or clearing one bit;
        /// options that change text width call FillTable with auto-resize.
        /// </summary>
        public bool ExtendedFormat
        {
            get { return _flags.HasFlag(AspectGridViewFlags.ExtendedFormat); }
            set
            {
                if (_flags.HasFlag(AspectGridViewFlags.ExtendedFormat) != value)
                {
                    _flags = value ? _flags | AspectGridViewFlags.ExtendedFormat : _flags & ~AspectGridViewFlags.ExtendedFormat;
                    FillTable();
                }
            }
        }

        /// <summary>
        /// Chooses which triangle shows aspects in single-chart mode; cell widths stay as they are
        /// because the fill runs without resizing.
        /// </summary>
        public bool AspInBottom
        {
            get { return _flags.HasFlag(AspectGridViewFlags.AspInBottom); }
            set
            {
                if (_flags.HasFlag(AspectGridViewFlags.AspInBottom) != value)
                {
                    _flags = value ? _flags | AspectGridViewFlags.AspInBottom : _flags & ~AspectGridViewFlags.AspInBottom;
                    FillTable(false);
                }
            }
        }

        public bool TextAspects
        {
            get { return _flags.HasFlag(AspectGridViewFlags.TextAspects); }
            set
            {
                if (_flags.HasFlag(AspectGridViewFlags.TextAspects) != value)
                {
                    _flags = value ? _flags | AspectGridViewFlags.TextAspects : _flags & ~AspectGridViewFlags.TextAspects;
                    FillTable();
                }
            }
        }

        /// <summary>
        /// Diagonal cells copy the column header value when DiagonalRowGlyph is set, so they need a
        /// refill after the headers change.
        /// </summary>
        public bool TextHeaders
        {
            get { return _flags.HasFlag(AspectGridViewFlags.TextHeaders); }
            set
            {
                if (_flags.HasFlag(AspectGridViewFlags.TextHeaders) != value)
                {
                    _flags = value ? _flags | AspectGridViewFlags.TextHeaders : _flags & ~AspectGridViewFlags.TextHeaders;
                    RefreshHeaders();
                    if (DiagonalRowGlyph)
                        FillTable();
                }
            }
        }

        /// <summary>
        /// Passed negated as the last argument of BodyGlyph for every header.
        /// </summary>
        public bool NoRetrogradeInHeaders
        {
            get { return _flags.HasFlag(AspectGridViewFlags.NoRetrogradeInHeaders); }
            set
            {
                if (_flags.HasFlag(AspectGridViewFlags.NoRetrogradeInHeaders) != value)
                {
                    _flags = value ? _flags | AspectGridViewFlags.NoRetrogradeInHeaders : _flags & ~AspectGridViewFlags.NoRetrogradeInHeaders;
                    RefreshHeaders();
                    if (DiagonalRowGlyph)
                        FillTable();
                }
            }
        }

        /// <summary>
        /// Print also switches this off for a moment to get monochrome output, which refills the
        /// cells each time.
        /// </summary>
        public bool UseRtf
        {
            get { return _flags.HasFlag(AspectGridViewFlags.UseRtf); }
            set
            {
                if (_flags.HasFlag(AspectGridViewFlags.UseRtf) != value)
                {
                    _flags = value ? _flags | AspectGridViewFlags.UseRtf : _flags & ~AspectGridViewFlags.UseRtf;
                    FillTable(false);
                }
            }
        }

        /// <summary>
        /// Lets slot 0 show its arc as plain text in cells where it is not an aspect.
        /// </summary>
        public bool ShowArcsWoAsp
        {
            get { return _flags.HasFlag(AspectGridViewFlags.ArcsIfNoAspect); }
            set
            {
                if (_flags.HasFlag(AspectGridViewFlags.ArcsIfNoAspect) != value)
                {
                    _flags = value ? _flags | AspectGridViewFlags.ArcsIfNoAspect : _flags & ~AspectGridViewFlags.ArcsIfNoAspect;
                    FillTable();
                }
            }
        }

        public bool ShowArcsForAsp
        {
            get { return _flags.HasFlag(AspectGridViewFlags.ArcsForAspects); }
            set
            {
                if (_flags.HasFlag(AspectGridViewFlags.ArcsForAspects) != value)
                {
                    _flags = value ? _flags | AspectGridViewFlags.ArcsForAspects : _flags & ~AspectGridViewFlags.ArcsForAspects;
                    FillTable();
                }
            }
        }

        public bool MarkExactAspects
        {
            get { return _flags.HasFlag(AspectGridViewFlags.MarkExactAspects); }
            set
            {
                if (_flags.HasFlag(AspectGridViewFlags.MarkExactAspects) != value)
                {
                    _flags = value ? _flags | AspectGridViewFlags.MarkExactAspects : _flags & ~AspectGridViewFlags.MarkExactAspects;
                    FillTable(false);
                }
            }
        }

        /// <summary>
        /// Switches the arcs and orbs between the Degree "dm" format and two decimals.
        /// </summary>
        public bool ArcsInDegreesMin
        {
            get { return _flags.HasFlag(AspectGridViewFlags.ArcsInDegreesMin); }
            set
            {
                if (_flags.HasFlag(AspectGridViewFlags.ArcsInDegreesMin) != value)
                {
                    _flags = value ? _flags | AspectGridViewFlags.ArcsInDegreesMin : _flags & ~AspectGridViewFlags.ArcsInDegreesMin;
                    FillTable();
                }
            }
        }

        public bool DiagonalRowGlyph
        {
            get { return _flags.HasFlag(AspectGridViewFlags.DiagonalRowGlyph); }
            set
            {
                if (_flags.HasFlag(AspectGridViewFlags.DiagonalRowGlyph) != value)
                {
                    _flags = value ? _flags | AspectGridViewFlags.DiagonalRowGlyph : _flags & ~AspectGridViewFlags.DiagonalRowGlyph;
                    FillTable();
                }
            }
        }

        /// <summary>
        /// There is no equality check, so every assignment refills and resizes. Example: an astro
        /// font of 12 and a zoom of 1.5 give an 18pt cell font. On an empty grid FillTable returns
        /// before SetFonts, so the zoom only shows after the next fill.
        /// </summary>
        public float ZoomFactor
        {
            get { return _zoomFactor; }
            set
            {
                _zoomFactor = value;
                FillTable();
                RefreshHeaders();
            }
        }

        /// <summary>
        /// Captures the unscaled font sizes before any zoom, so SetFonts always multiplies base
        /// values and never compounds earlier zooms.
        /// </summary>
        public AspectGridView()
        {
            InitializeComponent();
            DoubleBuffered = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToOrderColumns = true;
            ReadOnly = true;
            SelectionMode = DataGridViewSelectionMode.CellSelect;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            ShowEditingIcon = false;
            _astroFontSize = AstroFontMap.FontSize;
            _defFontSize = Font.Size;
            CellFormatting += AspectGridView_CellFormatting;
            RowPrePaint += AspectGridView_RowPrePaint;
            InitializeMenu();
            ContextMenuStrip = PopupMenu;
        }
        /// <summary>
        /// Stores the data only; callers still need Build and then FillTable to show anything.
        /// </summary>
        public AspectGridView(Chart[] charts, AspectTable aspTable, ObjSet[] obj) : this()
        {
            _charts = charts;
            _aspTable = aspTable;
            _obj = obj;
        }
        /// <summary>
        /// With two charts the tooltip is prefixed with that chart's DataString, because a body can
        /// appear on both sides.
        /// </summary>
        private string HeaderToolTipText(int chartNum, Body body)
        {
            return OneChart ? _charts[chartNum].BodyHint(body) : string.Format("{0}\n{1}", _charts[chartNum].DataString, _charts[chartNum].BodyHint(body));
        }
        /// <summary>
        /// Cells use the astro font family; headers use the plain text font when TextHeaders is
        /// set, otherwise the glyph font. New Font objects are made on each call.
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
        /// Sums the column widths, the row header and the margins so the control can be sized to
        /// its content. Example: three 40px columns, a 60px header and margins of 3 and 3 give 186.
        /// </summary>
        private int GetPreferredWidth()
        {
            int w = 0;
            foreach (DataGridViewColumn col in Columns)
                w += col.Width;
            w += RowHeadersWidth;
            w += Margin.Left + Margin.Right;
            return w;
        }

        /// <summary>
        /// Same as the width: row heights plus the column header height plus the top and bottom
        /// margins.
        /// </summary>
        private int GetPreferredHeigth()
        {
            int h = 0;
            foreach (DataGridViewRow row in Rows)
                h += row.Height;
            h += ColumnHeadersHeight;
            h += Margin.Top + Margin.Bottom;
            return h;
        }
        /// <summary>
        /// Recreates all rows and columns from the object sets; cell contents stay empty until
        /// FillTable runs.
        /// </summary>
        public void Build()
        {
            // j picks the chart used for columns (1 with two charts, else 0); i stays 0, so rows
            // always use chart 0.
            int j = OneChart ? 0 : 1;
            int i = 0;
            this.SuspendLayout();
            DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            List<DataGridViewColumn> lsCols = new List<DataGridViewColumn>();
            List<DataGridViewRow> lsRows = new List<DataGridViewRow>();
            // Copies the set so the ConditionalFilter intersection never changes the caller's
            // ObjSets.
            ObjSet setCol = new ObjSet(ObjSets[1]);
            if (ConditionalFilter)
                setCol.IntersectWith(AspTable.APoints[1]);
            ObjSet setRow = new ObjSet(ObjSets[0]);
            if (ConditionalFilter)
                setRow.IntersectWith(AspTable.APoints[0]);
            foreach (Body bc in setCol)
            {
                // Bodies the chart reports as not enabled get no column; the row loop below does
                // the same.
                if (!_charts[j].Enabled(bc))
                    continue;
                // Rich text columns are needed so cells can render the RTF that FillTable stores
                // as their value.
                DataGridViewColumn col = new DataGridViewRichTextBoxColumn();
                Body body = bc;
                // The name goes first: Mono's Name setter also writes the header cell's value.
                col.Name = bc.ToString();
                col.HeaderCell.Value = _charts[j].BodyGlyph(body, !TextHeaders, !NoRetrogradeInHeaders);
                col.HeaderCell.ToolTipText = HeaderToolTipText(j, body);
                // The Body kept in Tag is cast back by FillTable, RefreshHeaders and the cell
                // tooltip handler.
                col.Tag = body;
                lsCols.Add(col);
            }

            foreach (Body br in setRow)
            {
                if (!_charts[i].Enabled(br))
                    continue;
                DataGridViewRow row = new DataGridViewRow();
                Body body = br;
                row.HeaderCell.Value = _charts[i].BodyGlyph(body, !TextHeaders, !NoRetrogradeInHeaders);
                row.HeaderCell.ToolTipText = HeaderToolTipText(i, body);
                row.Tag = body;
                lsRows.Add(row);
            }

            // New rows and columns are first collected in lists, then the old grid is cleared and
            // everything is added in one batch.
            Rows.Clear();
            Columns.Clear();
            Columns.AddRange(lsCols.ToArray());
            Rows.AddRange(lsRows.ToArray());
            SetRowHeaderSize();
            TopLeftHeaderCell.ToolTipText = OneChart ? _charts[0].DataString : string.Format("1:{0}\n2:{1}", _charts[0].DataString, _charts[1].DataString);
            this.ResumeLayout();
        }
        /// <summary>
        /// Autosizes the row header width to its content, then switches to manual resizing so the
        /// width set next stays fixed, and narrows it by 35 pixels.
        /// </summary>
        private void SetRowHeaderSize()
        {
            AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);
            int w = RowHeadersWidth;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;
            RowHeadersWidth = w - 35;
        }
        public void FillTable(bool autoResize = true)
        {
            // An empty grid is left untouched, including its fonts.
            if (RowCount == 0 || ColumnCount == 0)
                return;
            SuspendLayout();
            SetFonts();
            // One RichTextBox is reused for every cell; it only produces RTF text and is never
            // shown.
            RichTextBox tb = new RichTextBox();
            StringBuilder sb = new StringBuilder();
            string text;
            string part;
            int offset;
            bool showAspects;
            tb.Multiline = true;
            tb.LanguageOption = RichTextBoxLanguageOptions.AutoFont;
            tb.Font = DefaultCellStyle.Font;
            // Orbs use a font two points smaller, but never below 1pt: 10pt gives 8pt, 2.5pt gives
            // 1pt.
            Font f = new Font(DefaultCellStyle.Font.FontFamily, Math.Max(DefaultCellStyle.Font.Size - 2, 1));
            for (int j = 0, i; j < RowCount; j++)
                for (i = 0; i < ColumnCount; i++)
                {
                    Body r = (Body)Rows[j].Tag;
                    Body c = (Body)Columns[i].Tag;
                    DataGridViewCell cell = Rows[j].Cells[i];
                    // Each cell is reset first so text and colour from an earlier fill do not
                    // persist.
                    cell.Value = null;
                    cell.Style.BackColor = DefaultCellStyle.BackColor;
                    tb.Clear();
                    sb.Clear();
                    text = "";
                    offset = 0;
                    // With one chart, aspects show only in one triangle: cells whose row body
                    // compares greater than the column body when AspInBottom is set, otherwise
                    // smaller. With two charts every cell shows them.
                    showAspects = (AspInBottom ? r > c : r < c) || !OneChart;
                    // Slots 0 to 3 come from the aspect table; a null slot is skipped.
                    for (int n = 0; n < 4; n++)
                    {
                        AspectInfo ai = _aspTable.Asp(r, c, n);
                        if (ai == null)
                            continue;
                        // Disabled aspects add no text here, so they leave no separator or gap.
                        if (ai.IsAspect && showAspects && ai.Enabled)
                        {
                            // The separator (a newline in extended format, else a space) goes into
                            // both the RTF box and the HTML builder, so the two outputs stay in
                            // step.
                            if (tb.TextLength > 0)
                            {
                                tb.AppendText(ExtendedFormat ? "\n" : " ");
                                sb.Append(ExtendedFormat ? "<br>" : " ");
                            }
                            offset = tb.TextLength;
                            // In text mode slot 0 shows the numeric value formatted with "##0.#"
                            // (120 gives "120", 72.4 gives "72.4"), other slots show ValueStr, and
                            // symbol mode shows Symbol.
                            tb.AppendText(part = string.Format("{0}", TextAspects ? (n != 0 ? ai.ValueStr : ai.Value.ToString("##0.#")) : ai.Symbol));
                            // Selecting the run just appended is how its colour, font and centring
                            // are applied in the RichTextBox.
                            tb.SelectionStart = offset;
                            tb.SelectionLength = tb.TextLength - offset;
                            tb.SelectionColor = ai.Color;
                            tb.SelectionFont = DefaultCellStyle.Font;
                            tb.SelectionAlignment = HorizontalAlignment.Center;
                            // The HTML copy wraps the same text in a span whose attribute is built
                            // from the aspect colour.
                            sb.AppendFormat("<span{0}>{1}</span>", DgvProc.DGVCellColorToHTML(ai.Color, Color.Empty), part);
                            offset = tb.TextLength;
                            // A space stands in when there is no exact marker, so marked and
                            // unmarked aspects take up similar width.
                            tb.AppendText(part = ai.Exact && MarkExactAspects ? ai.ExactGlyph : " ");
                            tb.SelectionStart = offset;
                            tb.SelectionLength = tb.TextLength - offset;
                            tb.SelectionFont = DefaultCellStyle.Font;
                            tb.SelectionColor = cell.Style.ForeColor;
                            sb.Append(part);
                            // Extended format adds the property glyph and then the orb, with the
                            // orb drawn in the smaller font.
                            if (ExtendedFormat)
                            {
                                offset = tb.TextLength;
                                tb.AppendText(part = " " + ai.PropGlyph);
                                tb.SelectionStart = offset;
                                tb.SelectionLength = tb.TextLength - offset;
                                tb.SelectionFont = DefaultCellStyle.Font;
                                tb.SelectionColor = cell.Style.ForeColor;
                                sb.Append(part);
                                offset = tb.TextLength;
                                if (ArcsInDegreesMin)
                                    tb.AppendText(part = string.Format(" {0:dm}", new Degree(ai.OrbReal, true)));
                                else tb.AppendText(part = string.Format(" {0:F2}", ai.OrbReal));
                                tb.SelectionStart = offset;
                                tb.SelectionLength = tb.TextLength - offset;
                                tb.SelectionFont = f;
                                tb.SelectionColor = cell.Style.ForeColor;
                                // The point size is formatted with the invariant culture, so the
                                // CSS always gets a dot as the decimal separator.
                                sb.AppendFormat("<span style=\"font-size: {0}pt;\">{1}</span>", f.Size.ToString("G", CultureInfo.InvariantCulture), part);
                            }
                        }
                        else if ((!showAspects && r != c || !OneChart) && n == 0
                            && (ShowArcsWoAsp && !ai.IsAspect || ShowArcsForAsp && ai.IsAspect))
                        {
                            if (ArcsInDegreesMin)
                                text = string.Format("{0:dm}", new Degree(ai.Arc));
                            else text = string.Format("{0:F2}", ai.Arc);
                            // Arc text takes the aspect colour only for enabled aspects in RTF
                            // mode; otherwise it uses the default fore colour.
                            if (ai.Enabled && UseRtf)
                                cell.Style.ForeColor = ai.Color;
                            else cell.Style.ForeColor = DefaultCellStyle.ForeColor;
                        }
                        else if (OneChart && r == c)
                        {
                            // Diagonal cells are shaded light yellow in RTF mode, or with the
                            // header background otherwise. With DiagonalRowGlyph they repeat the
                            // column header value, centred.
                            cell.Style.BackColor = UseRtf ? Color.LightYellow : cell.OwningColumn.HeaderCell.InheritedStyle.BackColor;
                            if (DiagonalRowGlyph)
                            {
                                cell.Value = cell.OwningColumn.HeaderCell.Value;
                                cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            }
                        }
                    }
                    // Aspect text wins over arc text: the arc is written only when no aspect text
                    // was added for this cell.
                    if (tb.TextLength > 0)
                    {
                        cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        if (UseRtf)
                        {
                            // HtmlValue carries the matching HTML for clipboard export; in plain
                            // mode it is cleared so stale HTML is not exported.
                            cell.Value = tb.Rtf;
                            if (cell is DataGridViewRichTextBoxCell h1)
                                h1.HtmlValue = sb.ToString();
                        }
                        else
                        {
                            cell.Value = tb.Text;
                            if (cell is DataGridViewRichTextBoxCell c1)
                                c1.HtmlValue = null;
                        }
                    }
                    else if (text.Length > 0)
                    {
                        cell.Value = text;
                        if (cell is DataGridViewRichTextBoxCell t1)
                            t1.HtmlValue = null;
                    }
                }
            // Row headers go back to autosize, then columns and rows are resized, the header is
            // trimmed by SetRowHeaderSize, and the control is sized to fit its content.
            if (autoResize)
            {
                RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
                AutoResizeColumns();
                AutoResizeRows();
                SetRowHeaderSize();
                Width = GetPreferredWidth();
                Height = GetPreferredHeigth();
            }
            ResumeLayout();
        }
        /// <summary>
        /// Recomputes header glyphs, tooltips and fonts without rebuilding rows or columns; k picks
        /// the column chart the same way Build does.
        /// </summary>
        public void RefreshHeaders(bool autoResize = true)
        {
            if (RowCount != 0 && ColumnCount != 0)
            {
                int i = 0;
                int k = OneChart ? 0 : 1;
                int j = 0;
                Body b;
                SuspendLayout();
                for (j = 0; j < ColumnCount; j++)
                {
                    b = (Body)Columns[j].Tag;
                    Columns[j].HeaderCell.Value = _charts[k].BodyGlyph(b, !TextHeaders, !NoRetrogradeInHeaders);
                    Columns[j].HeaderCell.ToolTipText = HeaderToolTipText(k, b);
                }
                ColumnHeadersDefaultCellStyle.Font = TextHeaders ? Font : DefaultCellStyle.Font;
                RowHeadersDefaultCellStyle.Font = TextHeaders ? Font : DefaultCellStyle.Font;
                for (j = 0; j < RowCount; j++)
                {
                    b = (Body)Rows[j].Tag;
                    Rows[j].HeaderCell.Value = _charts[i].BodyGlyph(b, !TextHeaders, !NoRetrogradeInHeaders);
                    Rows[j].HeaderCell.ToolTipText = HeaderToolTipText(i, b);
                }

                if (autoResize)
                {
                    RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
                    AutoResizeColumns();
                    AutoResizeRows();
                    SetRowHeaderSize();
                    Width = GetPreferredWidth();
                    Height = GetPreferredHeigth();
                }
                TopLeftHeaderCell.ToolTipText = OneChart ? _charts[0].DataString : string.Format("1:{0}\n2:{1}", _charts[0].DataString, _charts[1].DataString);
                ResumeLayout();
            }
        }

        /// <summary>
        /// Cells and the header frame are painted normally, then the header text is drawn by hand
        /// on one line, vertically centred, 5 pixels in from each side; Handled stops the default
        /// row painting.
        /// </summary>
        private void AspectGridView_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            e.PaintCells(e.ClipBounds, DataGridViewPaintParts.All);
            // Paint the row header specifying what parts not to allow default painting:
            e.PaintHeader(
                DataGridViewPaintParts.Background |
                DataGridViewPaintParts.Border |
                DataGridViewPaintParts.Focus |
                DataGridViewPaintParts.SelectionBackground);
            string headerText = Rows[e.RowIndex].HeaderCell.Value.ToString() ?? "";
            using (StringFormat strFormat = new StringFormat(StringFormatFlags.NoWrap))
            {
                strFormat.LineAlignment = StringAlignment.Center;
                using (Brush b2 = new SolidBrush(RowHeadersDefaultCellStyle.ForeColor))
                {
                    // Paint the custom header text to the header's cells.
                    e.Graphics.DrawString(headerText, RowHeadersDefaultCellStyle.Font, b2,
                        new RectangleF(
                            e.RowBounds.Left + 5,
                            e.RowBounds.Top,
                            Rows[e.RowIndex].HeaderCell.Size.Width - 10,
                            e.RowBounds.Height),
                        strFormat);
                }
            }
            e.Handled = true;
        }
        /// <summary>
        /// Builds the cell tooltip from the hints of every slot that is an aspect, with a blank
        /// line between them; cells whose value is null keep their current tooltip.
        /// </summary>
        private void AspectGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                Body b2 = (Body)Rows[e.RowIndex].Tag;
                Body b1 = (Body)Columns[e.ColumnIndex].Tag;
                if (e.Value == null)
                    return;
                DataGridViewCell cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
                StringBuilder b = new StringBuilder();
                int n = 0;

                while (n < 4)
                {
                    // Row body first, then column body, the same argument order FillTable uses for
                    // Asp.
                    AspectInfo ai = _aspTable.Asp(b2, b1, n);
                    if (ai != null && ai.IsAspect)
                    {
                        if (b.Length > 0)
                        {
                            b.AppendLine();
                            b.AppendLine();
                        }
                        b.Append(_aspTable.GetObjInfo(b2, b1, n, null).Hint);
                    }
                    n++;
                }
                cell.ToolTipText = b.ToString();
            }
        }
        /// <summary>
        /// Adds an HTML format, rendered from the grid and the cells' HtmlValue, next to the base
        /// clipboard formats.
        /// </summary>
        public override DataObject GetClipboardContent()
        {
            DataObject dob = base.GetClipboardContent();
            Misc.AddHTMLtoDataObj(DgvProc.ConvertToHTMLWithFormatting(this, true, false, true, true, false, true, false), dob);
            return dob;
        }
        public void CopyToClipboard()
        {
            Clipboard.SetDataObject(GetClipboardContent());
        }
        /// <summary>
        /// Renders the control to a bitmap and draws it into the given box with its aspect ratio
        /// kept, returning the height drawn. height is treated as a bottom edge, so the space
        /// available is height minus y. Example: a 400x300 bitmap with width 1000, y 100 and height
        /// 500 gives width 400, height min(400, 300) = 300, and width back to 400.
        /// </summary>
        public float Print(Graphics g, float x, float y, float width, float height, bool colorMode = true)
        {
            float percnet;
            float returnValue;
            bool useRtf = this.UseRtf;
            // In monochrome mode cells are refilled as plain text before the capture; the original
            // setting is put back right after DrawToBitmap.
            if (!colorMode)
                UseRtf = false;

            Bitmap bi = new Bitmap(this.Width, this.Height, this.CreateGraphics());
            try
            {
                this.DrawToBitmap(bi, ClientRectangle);
                UseRtf = useRtf;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                percnet = (bi.Height / (float)bi.Width);
                width = Math.Min(width, bi.Width);
                height = Math.Min(height - y, percnet * width);
                width = height / percnet;
                g.DrawImage(bi, x, y, width, height);
                returnValue = height;
            }
            finally
            {
                bi?.Dispose();
            }

            return returnValue;
        }

        /// <summary>
        /// The two menu texts are read from the FrmConfig resources; one item edits the row set and
        /// the other the column set.
        /// </summary>
        private void InitializeMenu()
        {
            PopupMenu = new ContextMenuStrip();
            ResourceManager resources = new ResourceManager(typeof(FrmConfig));
            PopupMenu.Items.Add(resources.GetString("lbVertical.Text"), Resources.RowGroups_16x, SelectRowsClick);
            PopupMenu.Items.Add(resources.GetString("lbHorizontal.Text"), Resources.ColumnGroup_16x, SelectColumnsClick);
        }
        /// <summary>
        /// Passes the object set itself to the dialog, and on OK rebuilds and refills so the
        /// changes appear. Top-most window state is saved before the modal dialog and restored
        /// after it.
        /// </summary>
        private void EditRowCol(int objSetNum)
        {
            Misc.SaveTopMostState();
            if (new FrmObjSetFileEdit(_obj[objSetNum], ObjSet.FileList(), false).ShowDialog() == DialogResult.OK)
            {
                Build();
                FillTable();
            }
            Misc.RestoreTopMostState();
        }
        private void SelectRowsClick(object sender, EventArgs e)
        {
            EditRowCol(0);
        }
        private void SelectColumnsClick(object sender, EventArgs e)
        {
            EditRowCol(1);
        }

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
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
