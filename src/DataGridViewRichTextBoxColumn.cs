/*
 * DataGridView column whose cell template is a DataGridViewRichTextBoxCell, passed to the base
 * constructor.
 */
using System.Windows.Forms;

namespace Garvevia
{
public class DataGridViewRichTextBoxColumn : DataGridViewColumn
{
    public DataGridViewRichTextBoxColumn()
        : base(new DataGridViewRichTextBoxCell())
    {
    }
}
}
