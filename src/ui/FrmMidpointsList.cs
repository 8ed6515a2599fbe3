/*
 * Rebuilds a grid of midpoints for the chart at the current index each time the active charts
 * change, using the inherited list grid and binding source.
 */
using System;
using System.Collections.Generic;
using Garvevia.Components.Misc;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Garvevia.ui
{
    public class FrmMidpointsList : FrmCoorList
    {
        public FrmMidpointsList(string caption = "") : base(caption)
        {
            this.Name = "FrmMidpointsList";
            // Midpoint rows have no use for the inherited speedKind column.
            dgvList.Columns.Remove("speedKind");
        }

        protected override void Desk_ActiveChartsChanged(object sender, EventArgs e)
        {
            ReplaceCoorDescriptions();

            ApplyTwoChartsMode();

            ObjSet obj = null;
            if (Config.My.ConditionalFilter)
            {
                // With the conditional filter off, obj stays null and is passed on as null to
                // GetMidpointsList.
                obj = Desk.Apoints.Points[CurrentIndex];
            }

            Chart ch = Desk.Charts[CurrentIndex];

            String s = ch.DataString;

            PrepareSAparts(Body.PartFortune);

            AspectTable asp;
            // The second chart is used for aspects only when two charts are selected and
            // AspectIndex is non-zero; otherwise, or when that slot is null, the chart is aspected
            // with itself.
            if (Desk.TwoChartsSelected && AspectIndex != 0)
            {
                asp = new AspectTable(SA, ch, Desk.Charts[Desk.GetSecondIndex(CurrentIndex)] ?? ch);
            } else {
                asp = new AspectTable(SA, ch, ch);
            }

            _list = new SortableBindingList<PositionOfBody>(ch.GetMidpointsList(obj, Desk.Charts[Desk.GetSecondIndex(CurrentIndex)], asp, 0));

            this.Text = String.Format("{0}: {1}", _caption, s);

            // Saving before and restoring after the data source swap keeps the grid position
            // across the rebind.
            SaveGridPosition();

            bsList.DataSource = _list;

            RestoreGridPosition();

        }


        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.bsList)).BeginInit();
            this.SuspendLayout();
            // 
            // FrmMidpointsList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(942, 160);
            this.Name = "FrmMidpointsList";
            ((System.ComponentModel.ISupportInitialize)(this.bsList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
