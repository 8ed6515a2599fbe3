using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Garvevia
{
/// <summary>
/// Text cell whose value may be RTF: it is shown (painted, sized, copied) as its plain text.
/// HtmlValue holds the same content as HTML for the HTML export of the grid.
/// </summary>
public class DataGridViewRichTextBoxCell : DataGridViewTextBoxCell
{
    [ThreadStatic]
    private static RichTextBox _rtb;

    public string HtmlValue { get; set; }

    private string PlainText(string value)
    {
        if (value == null || !value.StartsWith(@"{\rtf"))
            return value;
        // Mono's RichTextBox writes each character above ASCII as \' and its hex code of any length, which no
        // reader takes back (a glyph U+2736 comes back as "'36"); the HTML copy of the same runs holds them as they are.
        if (HtmlValue != null && value.Contains(@"{\*\generator Mono RichTextBox;}"))
            return Regex.Replace(HtmlValue.Replace("<br>", "\n"), "<[^>]*>", "");
        if (_rtb == null)
            _rtb = new RichTextBox();
        _rtb.Rtf = value;
        return _rtb.Text;
    }

    protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
        TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
    {
        return base.GetFormattedValue(value is string s ? PlainText(s) : value, rowIndex, ref cellStyle,
            valueTypeConverter, formattedValueTypeConverter, context);
    }

    /// <summary>
    /// Some pixels more than a text cell asks for: Mono draws a cell's text only where its line fits with room to
    /// spare, which a row of just the asked height (font height + 4) does not leave (10pt needs one pixel more, 30pt five).
    /// </summary>
    protected override Size GetPreferredSize(Graphics graphics, DataGridViewCellStyle cellStyle, int rowIndex, Size constraintSize)
    {
        Size size = base.GetPreferredSize(graphics, cellStyle, rowIndex, constraintSize);
        return new Size(size.Width, size.Height + 5);
    }

    public override object Clone()
    {
        var cell = (DataGridViewRichTextBoxCell)base.Clone();
        cell.HtmlValue = HtmlValue;
        return cell;
    }
}
}
