/*
 * Lists an aspect system's aspects in a grid with a checkbox per aspect and lets an embedded
 * filter control switch aspects on or off by type and by major or minor rank. The constructor that
 * takes an aspect system copies the caller's filter settings and applies them once. It then
 * snapshots each aspect's Enabled value, binds the grid and only then subscribes to filter
 * changes. Customized compares that snapshot with the current values, and Load sizes the form to
 * its content.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Garvevia.ui
{
    public partial class FrmAspFilter : Form
    {
        public FrmAspFilter()
        {
            InitializeComponent();

            dgvAspects.Columns["aspSymbol"].DefaultCellStyle.Font = AstroFontMap.Font;
        }

        AspectSystem _SA = null;

        private List<bool> _initialEnabled;
        /// <summary>
        /// Stays false when the form was built without an aspect system, because both the snapshot
        /// and _SA are then null.
        /// </summary>
        public bool Customized
        {
            get
            {
                if (_initialEnabled != null && this._SA != null)
                {
                    if (_initialEnabled.Count != this._SA.Aspects.Count)
                        return true;

                    for (int i = 0; i < _initialEnabled.Count; ++i)
                    {
                        if (this._initialEnabled[i] != this._SA.Aspects[i].Enabled)
                            return true;
                    }
                }

                return false;
            }

        }

        public FrmAspFilter(AspectSystem sa, EDictionary<AspType, bool> useAspects, bool[] useAspMajor)
            : this()
        {
            this._SA = sa;

            asfAspects.UseAspects = new EDictionary<AspType, bool>(null, useAspects);

            // Cloning gives the filter its own array, so toggling flags here leaves the caller's
            // array unchanged.
            asfAspects.UseAspMajor = (bool[])useAspMajor.Clone();

            // The filter is applied before the snapshot, so Customized measures only changes made
            // after the dialog opened.
            AsfAspects_FilterChanged(this, null);

            _initialEnabled = new List<bool>();

            for (int i = 0; i < sa.Aspects.Count; i++)
                this._initialEnabled.Add(sa.Aspects[i].Enabled);

            this.bsSA.DataSource = this._SA.Aspects;
            asfAspects.FilterChanged += new EventHandler(AsfAspects_FilterChanged);
        }

        public EDictionary<AspType, bool> UseAspects
        {
            get
            {
                return asfAspects.UseAspects;
            }
            set
            {
                asfAspects.UseAspects = value;
            }
        }

        public bool[] UseAspMajor
        {
            get
            {
                return asfAspects.UseAspMajor;
            }
            set
            {
                asfAspects.UseAspMajor = value;
            }
        }
        private void AsfAspects_FilterChanged(object sender, EventArgs e)
        {
            Aspect asp;

            foreach (Aspect a in this._SA.Aspects)
            {
                asp = a as Aspect;
                // A major aspect needs UseAspMajor[0] and a minor one needs [1]; for example, a
                // major aspect whose type is on is still disabled when [0] is false.
                asp.Enabled = this.asfAspects.UseAspects[asp.Type] && 
                     ((asp.Major && this.asfAspects.UseAspMajor[0]) ||
                      !asp.Major && this.asfAspects.UseAspMajor[1]);
            }

            this.dgvAspects.Invalidate();
        }

        private void dgvAspects_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 1 is the symbol column, tinted with each aspect's own colour.
            if (e.ColumnIndex == 1)
            {
                e.CellStyle.ForeColor = ((this.dgvAspects.Rows[e.RowIndex].DataBoundItem)  as Aspect).Color;
            }
        }

        private void FrmAspFilter_Load(object sender, EventArgs e)
        {
            this.dgvAspects.AutoResizeColumns();

            int width = dgvAspects.PreferredSize.Width + asfAspects.Width;
            Rectangle workingArea = Screen.FromControl(this).WorkingArea;
            this.Width = Math.Min(width, workingArea.Width);

            // This keeps the form's non-grid height and swaps the grid height for the larger of
            // its preferred height and the filter plus the button panel; for example, Height 400
            // with a grid of 300 gives 100 + max(500, 350) = 600, which is then capped at the
            // screen.
            int height = this.Height - dgvAspects.Height + 
                Math.Max(dgvAspects.PreferredSize.Height, asfAspects.Height + pnlBottom.Height);
            workingArea = Screen.FromControl(this).WorkingArea;
            this.Height = Math.Min(height, workingArea.Height);
            this.CenterToScreen();

        }
    }
}
