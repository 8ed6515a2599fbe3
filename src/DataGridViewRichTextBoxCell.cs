using System;
using System.ComponentModel;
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

    private static string PlainText(string value)
    {
        if (value == null || !value.StartsWith(@"{\rtf"))
            return value;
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

    public override object Clone()
    {
        var cell = (DataGridViewRichTextBoxCell)base.Clone();
        cell.HtmlValue = HtmlValue;
        return cell;
    }
}
}
