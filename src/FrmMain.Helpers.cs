/*
 * Nested helpers for the main form: a window state and bounds pair, a filter for enabled chart
 * presets of one chart type, and a context that runs an Aspectar calculation through the form's
 * background worker.
 */
using Garvevia.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Garvevia
{
    public partial class FrmMain : Form
    {
        private class WStateSize
        {
            public FormWindowState State;
            public Rectangle Bounds;
        }

        private sealed class ChartTypePresetFilter
        {
            public ChartType chartType;

            /// <summary>
            /// True only when the preset has the chosen type and is also enabled.
            /// </summary>
            internal bool Matches(CalcChartPreset preset)
            {
                return preset.Type == chartType && preset.Enabled;
            }
        }

        private sealed class AspectarWorkContext
        {
            public Aspectar aspectar;
            public FrmMain form;

            internal void OnDoWork(object sender, DoWorkEventArgs e)
            {
                // Passes the form's own bgrWorker to Calc, so form must be set before this handler
                // runs.
                aspectar.Calc(form.bgrWorker);
            }
        }
    }
}
