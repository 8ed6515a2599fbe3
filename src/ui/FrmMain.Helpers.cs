/*
 * Static helpers that each set one property, call one method or attach one event handler on a
 * WinForms component, timer, dialog or BackgroundWorker. Beside them sit three small nested types:
 * a window state and bounds pair, a filter that matches chart presets by type and enabled flag,
 * and a job object whose method can serve as a BackgroundWorker's DoWork handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Garvevia.Lib;

namespace Garvevia.ui
{
    public partial class FrmMain: Form
    {
        /// <summary>
        /// Pairs a FormWindowState with a Rectangle so both can be held together as one value.
        /// </summary>
        private class WStateSize
        {
            public FormWindowState State;

            public Rectangle Bounds;
        }

        internal static void SetDisplayStyle(ToolStripItem item, ToolStripItemDisplayStyle style)
        {
            item.DisplayStyle = style;
        }

        /// <summary>
        /// The Add helpers subscribe with +=, so calling one twice with the same handler makes that
        /// handler run twice per event.
        /// </summary>
        internal static void AddMouseDown(ToolStripItem item, MouseEventHandler handler)
        {
            item.MouseDown += handler;
        }

        internal static void AddMouseLeave(ToolStripItem item, EventHandler handler)
        {
            item.MouseLeave += handler;
        }

        internal static void AddMouseHover(ToolStripItem item, EventHandler handler)
        {
            item.MouseHover += handler;
        }

        /// <summary>
        /// The speed is in milliseconds per marquee step and only has a visible effect when the
        /// bar's style is Marquee.
        /// </summary>
        internal static void SetMarqueeAnimationSpeed(ToolStripProgressBar bar, int speed)
        {
            bar.MarqueeAnimationSpeed = speed;
        }

        internal static void AddVisibleChanged(ToolStripItem item, EventHandler handler)
        {
            item.VisibleChanged += handler;
        }

        internal static void SetAutoToolTip(ToolStripDropDownButton button, bool value)
        {
            button.AutoToolTip = value;
        }

        internal static void SetShowDropDownArrow(ToolStripDropDownButton button, bool value)
        {
            button.ShowDropDownArrow = value;
        }

        internal static void SetSpring(ToolStripStatusLabel label, bool value)
        {
            label.Spring = value;
        }

        internal static void AddTick(Timer timer, EventHandler handler)
        {
            timer.Tick += handler;
        }

        internal static void SetFileName(FileDialog dialog, string fileName)
        {
            dialog.FileName = fileName;
        }

        internal static void SetWorkerReportsProgress(BackgroundWorker worker, bool value)
        {
            worker.WorkerReportsProgress = value;
        }

        internal static void SetWorkerSupportsCancellation(BackgroundWorker worker, bool value)
        {
            worker.WorkerSupportsCancellation = value;
        }

        internal static void AddProgressChanged(BackgroundWorker worker, ProgressChangedEventHandler handler)
        {
            worker.ProgressChanged += handler;
        }

        internal static void AddRunWorkerCompleted(BackgroundWorker worker, RunWorkerCompletedEventHandler handler)
        {
            worker.RunWorkerCompleted += handler;
        }

        /// <summary>
        /// AutoPopDelay, InitialDelay and ReshowDelay are all in milliseconds.
        /// </summary>
        internal static void SetAutoPopDelay(ToolTip toolTip, int delay)
        {
            toolTip.AutoPopDelay = delay;
        }

        internal static void SetInitialDelay(ToolTip toolTip, int delay)
        {
            toolTip.InitialDelay = delay;
        }

        internal static void SetReshowDelay(ToolTip toolTip, int delay)
        {
            toolTip.ReshowDelay = delay;
        }

        internal static void SetMaximum(TrackBar trackBar, int value)
        {
            trackBar.Maximum = value;
        }

        internal static void SetMinimum(TrackBar trackBar, int value)
        {
            trackBar.Minimum = value;
        }

        internal static void AddValueChanged(TrackBar trackBar, EventHandler handler)
        {
            trackBar.ValueChanged += handler;
        }

        internal static void AddMouseMove(Control control, MouseEventHandler handler)
        {
            control.MouseMove += handler;
        }

        internal static void SetAutoScaleMode(ContainerControl control, AutoScaleMode mode)
        {
            control.AutoScaleMode = mode;
        }

        /// <summary>
        /// Returns the control's own child collection, so adding to or removing from it changes the
        /// control's children.
        /// </summary>
        internal static Control.ControlCollection GetControls(Control control)
        {
            return control.Controls;
        }

        internal static void SetMainMenuStrip(Form form, MenuStrip menuStrip)
        {
            form.MainMenuStrip = menuStrip;
        }

        internal static void SetName(Control control, string name)
        {
            control.Name = name;
        }

        internal static void AddFormClosing(Form form, FormClosingEventHandler handler)
        {
            form.FormClosing += handler;
        }

        internal static void AddLoad(Form form, EventHandler handler)
        {
            form.Load += handler;
        }

        internal static void AddShown(Form form, EventHandler handler)
        {
            form.Shown += handler;
        }

        internal static void AddResize(Control control, EventHandler handler)
        {
            control.Resize += handler;
        }

        /// <summary>
        /// Ends a batch initialization that was begun with BeginInit on the same component.
        /// </summary>
        internal static void EndInit(ISupportInitialize component)
        {
            component.EndInit();
        }

        /// <summary>
        /// Matches presets on two conditions, chart type and enabled flag, with chartType set
        /// before the filter is used.
        /// </summary>
        private sealed class ChartPresetFilter
        {
            public ChartType chartType;

            /// <summary>
            /// Returns true only when both conditions hold. With chartType set to A, an enabled
            /// preset of type A gives true, a disabled preset of type A gives false, and a preset
            /// of any other type gives false whatever its Enabled flag is.
            /// </summary>
            internal bool IsEnabledPreset(CalcChartPreset preset)
            {
                if (preset.Type == chartType)
                {
                    return preset.Enabled;
                }
                return false;
            }
        }

        /// <summary>
        /// DoWork has the DoWorkEventHandler signature, so it can be attached to a worker's DoWork
        /// event. Both aspectar and owner must be set before the event fires, or the call throws
        /// NullReferenceException.
        /// </summary>
        private sealed class AspectCalcJob
        {
            public Aspectar aspectar;

            public FrmMain owner;

            internal void DoWork(object sender, DoWorkEventArgs e)
            {
                // Runs on the worker's background thread, not the UI thread. It ignores sender and
                // e and passes the owner's bgrWorker to Calc, so Calc can use that worker.
                aspectar.Calc(owner.bgrWorker);
            }
        }
    }
}
