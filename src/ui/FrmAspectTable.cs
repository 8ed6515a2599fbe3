using System;
using System.Windows.Forms;

namespace Garvevia.ui
{
    /// <summary>
    /// The aspect table of one chart (tableIndex 0 or 1) or of the two charts (tableIndex 2) as an
    /// AspectGridView, the first control of flowLayoutPanel1, which printing reads. Rows and columns
    /// come from the two object sets, the look from Config.My.AspectTableFlags.
    /// </summary>
    public partial class FrmAspectTable : Form
    {
        private AspectGridView _grid;

        public FrmAspectTable()
        {
            InitializeComponent();
        }

        public FrmAspectTable(Chart[] charts, AspectTable[] aspTables, ObjSet[] objSets, int tableIndex) : this()
        {
            // The table of the two charts compares chart 1 with chart 2; a single chart leaves the
            // second slot empty, which the grid reads as one-chart mode.
            Chart[] pair = tableIndex == 2
                ? new[] { charts[0], charts[1] }
                : new[] { charts[tableIndex], null };
            _grid = new AspectGridView(pair, aspTables[tableIndex], objSets)
            {
                Flags = Config.My.AspectTableFlags,
                ConditionalFilter = Config.My.ConditionalFilter,
                Name = "aspectGridView",
                ScrollBars = ScrollBars.None
            };
            Text = string.Format("{0} - {1}", Str.GetResourceString("Aspect table"),
                tableIndex == 2 ? string.Format("{0} / {1}", charts[0].DataStringShort, charts[1].DataStringShort) : pair[0].DataStringShort);
            flowLayoutPanel1.Controls.Add(_grid);
            _grid.Build();
            _grid.FillTable();
            _grid.Size = _grid.PreferredSize;
        }

        private void FrmAspectTable_Load(object sender, System.EventArgs e)
        {
            // The panel scrolls: a table larger than the screen opens at the screen's size.
            System.Drawing.Rectangle screen = Screen.FromControl(this).WorkingArea;
            if (!Misc.RestoreFormSettings(this, false, true))
            {
                ClientSize = new System.Drawing.Size(Math.Min(_grid.Width + flowLayoutPanel1.Padding.Horizontal + 20, screen.Width - (Width - ClientSize.Width)),
                    Math.Min(_grid.Height + flowLayoutPanel1.Padding.Vertical + 20, screen.Height - (Height - ClientSize.Height)));
                Misc.ToScreenCenter(this);
            }
        }

        private void FrmAspectTable_FormClosing(object sender, FormClosingEventArgs e)
        {
            Misc.SaveFormSettings(this);
        }
    }
}
