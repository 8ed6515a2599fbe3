/*
 * Keeps a working settings copy, _cfg, and copies it into Config.My: appearance and calendar
 * values are copied field by field, and wheel sizes through reflection over infos. Control
 * handlers first push their bindings into _cfg through WriteValue and then apply the result.
 * Redraws go through the InvalidateWheelPanel and InvalidateWheel delegates, or through a one-shot
 * timer for Desk. Size menu commands rewrite offsets in _cfg with tsbVisual turned off, then
 * restore it and reapply. A planet speed grid gets default restore, clipboard copy and paste, sign
 * correction and silent rejection of bad input.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Garvevia.ui
{
    public partial class FrmConfig : Form
    {
        #region Заполнить таблицу значений

        /// <summary>
        /// Copies only the properties listed here from _cfg to Config.My. Any appearance setting
        /// left out of this list is never applied by this method.
        /// </summary>
        void ApplyAppearence()
        {
            // Commits any pending edit in bsCfg first; without this, a value typed into a bound
            // control but not yet committed would be missing from _cfg and the old value would be
            // copied.
            bsCfg.EndEdit();

            Config.My.WheelAscCapFilled = _cfg.WheelAscCapFilled;
            Config.My.WheelAlternateViewOfScaleExt = _cfg.WheelAlternateViewOfScaleExt;
            Config.My.WheelUseColors = _cfg.WheelUseColors;

            Config.My.WheelDscCapExt = _cfg.WheelDscCapExt;
            Config.My.WheelDrawHouseLabelsExt = _cfg.WheelDrawHouseLabelsExt;
            Config.My.WheelDrawHouseLabelsInt = _cfg.WheelDrawHouseLabelsInt;
            Config.My.WheelDrawExactAspectSymbols = _cfg.WheelDrawExactAspectSymbols;

            Config.My.HousesDigChartExt = _cfg.HousesDigChartExt;

            // WcsName is assigned before Load so Config.My and the loaded Wcs agree on the same
            // name.
            Config.My.WcsName = _cfg.WcsName;
            Config.Wcs.Load(Config.My.WcsName);

            Config.My.WheelHideOuterCircle = _cfg.WheelHideOuterCircle;
            Config.My.HousesDigCoor = _cfg.HousesDigCoor;

            Config.My.HousesDigChartInt = _cfg.HousesDigChartInt;
            Config.My.WheelAlternateViewOfScaleInt = _cfg.WheelAlternateViewOfScaleInt;
            Config.My.WheelDrawDegreeScaleZodExt = _cfg.WheelDrawDegreeScaleZodExt;
            Config.My.WheelShowDegreeForHouses = _cfg.WheelShowDegreeForHouses;
            Config.My.WheelDscCapInt = _cfg.WheelDscCapInt;
            Config.My.WheelMCCapExt = _cfg.WheelMCCapExt;
            Config.My.WheelMCCapInt = _cfg.WheelMCCapInt;
            Config.My.WheelMCCapFilled = _cfg.WheelMCCapFilled;
            Config.My.WheelICCapExt = _cfg.WheelICCapExt;
            Config.My.WheelUseColorsStars = _cfg.WheelUseColorsStars;
            Config.My.WheelDrawAspectSymbols = _cfg.WheelDrawAspectSymbols;
            Config.My.WheelHighlightExactAspects = _cfg.WheelHighlightExactAspects;
            Config.My.WheelHCrossZodiac = _cfg.WheelHCrossZodiac;
            Config.My.WheelAscCapInt = _cfg.WheelAscCapInt;
            Config.My.WheelShowMinForObjects = _cfg.WheelShowMinForObjects;
            Config.My.WheelShowMinForAxes = _cfg.WheelShowMinForAxes;
            Config.My.WheelShowMinForHouses = _cfg.WheelShowMinForHouses;
            Config.My.CoordinatesCoLatToShow = _cfg.CoordinatesCoLatToShow;
            Config.My.CoordinatesShowSeconds = _cfg.CoordinatesShowSeconds;
            Config.My.WheelZodiacInside = _cfg.WheelZodiacInside;
            Config.My.WheelExactAspectsWidthDelta = _cfg.WheelExactAspectsWidthDelta;
            Config.My.WheelAscCapExt = _cfg.WheelAscCapExt;
            Config.My.WheelObjMarkColorEqual = _cfg.WheelObjMarkColorEqual;
            Config.My.WheelAxesHighlight = _cfg.WheelAxesHighlight;
            Config.My.CoodrinatesShowHouses = _cfg.CoodrinatesShowHouses;
            Config.My.CoodrinatesShowHouse2 = _cfg.CoodrinatesShowHouse2;
            Config.My.WheelICCapInt = _cfg.WheelICCapInt;
            Config.My.CoodrinatesShowCoLat = _cfg.CoodrinatesShowCoLat;
            Config.My.WheelDrawDegreeScaleZodInt = _cfg.WheelDrawDegreeScaleZodInt;
            Config.My.WheelZodDegreeScaleSingleChart = _cfg.WheelZodDegreeScaleSingleChart;
            Config.My.CoordinatesCoLatUseFilter = _cfg.CoordinatesCoLatUseFilter;
            Config.My.MarkTrueNode = _cfg.MarkTrueNode;
            Config.My.MarkTrueLilith = _cfg.MarkTrueLilith;
            Config.My.WheelDrawDegreeScaleExt = _cfg.WheelDrawDegreeScaleExt;
            Config.My.WheelDrawDegreeScaleInt = _cfg.WheelDrawDegreeScaleInt;
            Config.My.WheelShowDegreeForObjects = _cfg.WheelShowDegreeForObjects;
            Config.My.WheelShowDegreeForAxes = _cfg.WheelShowDegreeForAxes;
            // The redraw is requested only after every value is copied, so the panel never paints
            // a half-applied mix; the null check covers the case where nothing subscribed.
            if (InvalidateWheelPanel != null)
                InvalidateWheelPanel();
        }

        /// <summary>
        /// The Desk redraw is not done here but on the next timer tick, after this handler has
        /// returned.
        /// </summary>
        void ApplyCalendarOptions()
        {
            bsCfg.EndEdit();

            Config.My.CalendarOptions = _cfg.CalendarOptions;

            // The timer is created once and reused; removing the handler before adding it keeps
            // exactly one InvalidateDesk subscription.
            if (timer==null)
            {
                this.timer = new Timer();
                timer.Interval = 1;
                timer.Tick -= InvalidateDesk;
                timer.Tick += InvalidateDesk;
            }
            // Restarting an already running timer still gives one tick, because InvalidateDesk
            // disables the timer when it fires.
            timer.Start();
        }

        void InvalidateDesk(object sender, EventArgs e)
        {
            Desk.Invalidate(false, true, true);
            // Disabling the timer after the first tick makes it one-shot, so the next
            // ApplyCalendarOptions call must start it again.
            timer.Enabled = false;
        }

        /// <summary>
        /// Each PropertyInfo in infos is read from _cfg and written to Config.My, so both objects
        /// must be of a type that declares those properties. Unlike ApplyAppearence, this method
        /// does not call bsCfg.EndEdit, so callers push their bindings first through WriteValue.
        /// </summary>
        void ApplyWheelSettings()
        {
            foreach (PropertyInfo info in infos)
            {
                info.SetValue(Config.My, info.GetValue(_cfg,null), null);
            }
        }

        /// <summary>
        /// Forces every binding on the control to write to its source now, so _cfg holds the new
        /// value before it is read. A sender that is not a Control, such as a menu item, is
        /// ignored.
        /// </summary>
        void WriteValue(object sender)
        {
            System.Windows.Forms.Control control = sender as System.Windows.Forms.Control;
            if (control != null)
            {
                foreach (System.Windows.Forms.Binding b in control.DataBindings)
                {
                    b.WriteValue();
                }
            }
        }
        #endregion

        #region Размеры
        /// <summary>
        /// Tooltips read "Padding: value", using the localized word; for example, PaOutOffsetExt =
        /// 12 gives "Padding: 12" on nudZodiacWidth. A tooltip is set only when its text differs
        /// from the current one.
        /// </summary>
        void SetSizesHints()
        {
            string strTemplate = "{0}: {1}";
            string strPadding = Str.GetResourceString("Padding");

            string strToolTip = string.Format(strTemplate, strPadding, _cfg.PaOutOffsetExt);
            if (toolTip1.GetToolTip(nudZodiacWidth) != strToolTip)
                toolTip1.SetToolTip(nudZodiacWidth, strToolTip); 

            strToolTip = string.Format(strTemplate, strPadding, _cfg.PaInnOffsetExt);
            if (toolTip1.GetToolTip(nudPlanetAreaWidthExt) != strToolTip)
                toolTip1.SetToolTip(nudPlanetAreaWidthExt, strToolTip);

            strToolTip = string.Format(strTemplate, strPadding, _cfg.PaInnOffsetInt);
            if (toolTip1.GetToolTip(nudPlanetAreaWidthInt) != strToolTip)
                toolTip1.SetToolTip(nudPlanetAreaWidthInt, strToolTip);
        }

        private void sizes_ValueChanged(object sender, EventArgs e)
        {
            // A null sender marks a call from code; it skips this visibility check and WriteValue.
            // Real events raised while the Sizes tab is hidden are ignored.
            if (!tabSizes.Visible && sender != null)
                return;

            if (sender != null)
                WriteValue(sender);

            Control control = sender as Control;
            if (control != null)
            {
                // The path is chosen by control name: width and PlanetArea spinners update the
                // tooltips and the sizes, a ZodiacOutOffset spinner updates only the sizes, and
                // any other control gets neither.
                if (control.Name.EndsWith("ZodiacWidth") || control.Name.Contains("PlanetArea"))
                {
                    SetSizesHints();
                    RefreshSizes();
                }
                else if (control.Name.EndsWith("ZodiacOutOffset"))
                    RefreshSizes();
            }

            // Values reach Config.My and the wheel is redrawn only in preview mode; otherwise they
            // stay in _cfg.
            if (tsbVisual.Checked)
            {
                ApplyWheelSettings();
                if (InvalidateWheel != null)
                    InvalidateWheel();
            }
        }

        /// <summary>
        /// Moves the inner edge to the Pa inner offset and shifts the outer edge by the same
        /// amount, so the ring keeps its width. For example, inner 40 and outer 30 give delta 10;
        /// with PaInnOffsetExt 55 the result is inner 55 and outer 45.
        /// </summary>
        private void alignToThePlanetAreaToolStripMenuItem_Click(object sender, EventArgs e)
        {                   
            bool visual = tsbVisual.Checked;
            int delta;

            ToolStripMenuItem item = sender as ToolStripMenuItem;
            // The spinner that opened the context menu is found as the strip's SourceControl; if
            // any cast fails, up is null and nothing changes.
            ContextMenuStrip strip = (item != null ? item.GetCurrentParent() : null) as ContextMenuStrip;
            System.Windows.Forms.NumericUpDown up = (strip != null ? strip.SourceControl : null) as System.Windows.Forms.NumericUpDown;

            if (up != null)
            {
                // Preview is off while offsets change and RefreshSizes runs, so size handlers in
                // between do not apply each partial step; putting back a checked state fires
                // tsbVisual_CheckedChanged.
                tsbVisual.Checked = false;

                switch (up.Name)
                {
                    case "nudAxesInnExt":
                        delta = _cfg.WheelAxesInnOffsetExt - _cfg.WheelAxesOutOffsetExt;
                        _cfg.WheelAxesInnOffsetExt = _cfg.PaInnOffsetExt;
                        _cfg.WheelAxesOutOffsetExt = _cfg.WheelAxesInnOffsetExt - delta;
                        break;
                    case "nudHousesInnExt":
                        delta = _cfg.WheelHousesInnOffsetExt - _cfg.WheelHousesOutOffsetExt;
                        _cfg.WheelHousesInnOffsetExt = _cfg.PaInnOffsetExt;
                        _cfg.WheelHousesOutOffsetExt = _cfg.WheelHousesInnOffsetExt - delta;
                        break;
                    case "nudAxesInnInt":
                        delta = _cfg.WheelAxesInnOffsetInt - _cfg.WheelAxesOutOffsetInt;
                        _cfg.WheelAxesInnOffsetInt = _cfg.PaInnOffsetInt;
                        _cfg.WheelAxesOutOffsetInt = _cfg.WheelAxesInnOffsetInt - delta;
                        break;
                    case "nudHousesInnInt":
                        delta = _cfg.WheelHousesInnOffsetInt - _cfg.WheelHousesOutOffsetInt;
                        _cfg.WheelHousesInnOffsetInt = _cfg.PaInnOffsetInt;
                        _cfg.WheelHousesOutOffsetInt = _cfg.WheelHousesInnOffsetInt - delta;
                        break;
                    // For an unlisted spinner no offset changes, but the refresh and reapply below
                    // still run.
                    default:
                        break;
                }

                RefreshSizes();
                tsbVisual.Checked = visual;

                // The menu item is passed as sender, so the tab visibility check applies, while
                // WriteValue and the name dispatch do nothing for it.
                sizes_ValueChanged(sender, e);
            }
        }


        /// <summary>
        /// Moves only the inner edge and leaves the outer edge in place, so the ring width changes.
        /// For example, inner 40 and outer 30 with PaInnOffsetExt 55 give inner 55 and outer 30.
        /// </summary>
        private void stretchToThePlanetAreaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool visual = tsbVisual.Checked;

            ToolStripMenuItem item = sender as ToolStripMenuItem;
            ContextMenuStrip strip = (item != null ? item.GetCurrentParent() : null) as ContextMenuStrip;
            System.Windows.Forms.NumericUpDown up = (strip != null ? strip.SourceControl : null) as System.Windows.Forms.NumericUpDown;

            if (up == null)
                return;

            tsbVisual.Checked = false;

            switch (up.Name)
            {
                case "nudAxesInnExt":
                    _cfg.WheelAxesInnOffsetExt = _cfg.PaInnOffsetExt;
                    break;
                case "nudHousesInnExt":
                    _cfg.WheelHousesInnOffsetExt = _cfg.PaInnOffsetExt;
                    break;
                case "nudAxesInnInt":
                    _cfg.WheelAxesInnOffsetInt = _cfg.PaInnOffsetInt;
                    break;
                case "nudHousesInnInt":
                    _cfg.WheelHousesInnOffsetInt = _cfg.PaInnOffsetInt;
                    break;
                default:
                    break;
            }

            RefreshSizes();
            tsbVisual.Checked = visual;

            // A null sender makes the reapply run even when the Sizes tab is hidden.
            sizes_ValueChanged(null, e);
        }

        private void tsbVisual_CheckedChanged(object sender, EventArgs e)
        {
            // Turning preview on copies every size in _cfg and redraws; turning it off copies
            // nothing.
            sizes_ValueChanged(null, e);
        }

        /// <summary>
        /// Follows the same pattern as the menu commands: preview off, offsets changed by _cfg,
        /// refresh, preview restored, then a full reapply.
        /// </summary>
        private void btnStretchHouses_Click(object sender, EventArgs e)
        {
            bool visual = tsbVisual.Checked;

            tsbVisual.Checked = false;

            _cfg.StretchHousesOnPlanetArea();

            RefreshSizes();
            tsbVisual.Checked = visual;

            sizes_ValueChanged(null, e);
        }
        #endregion Размеры

        #region appearence
        private void Appearance_ValueChanged(object sender, EventArgs e)
        {
            // Follows the same guard and write pattern as sizes_ValueChanged, but always applies,
            // whatever the preview state is.
            if (!tabAppearance.Visible && sender != null)
                return;

            if (sender != null)
                WriteValue(sender);
            ApplyAppearence();
        }
        #endregion appearence

        private void tsbDefault_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show(Str.GetResourceString("dlgResoreDefault", "Do you want to restore default values?"),
                Str.RES_dlgConfirm, System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                // Only the planet speed list is reset. The grid is unbound first and then bound to
                // the new list, so it shows the replaced object; other _cfg values stay as they
                // are.
                bsPlanetSpeedDef.DataSource = null;
                _planetSpeed = AstroConfig.SpeedDefToList(_cfg.SpeedDefDefault());
                bsPlanetSpeedDef.DataSource = _planetSpeed;
            }
        }

        // Speed of planets context menu


        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DataObject d = dgvSpeed.GetClipboardContent();
            // GetClipboardContent gives null when no cells are selected, and the clipboard is then
            // left unchanged.
            if (d != null)
            {
                Clipboard.SetDataObject(d);
            }
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridViewLib.DgvProc.PasteClipboard(dgvSpeed);
        }

        private void cmsSpeed_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Paste is offered only when the clipboard holds text.
            pasteToolStripMenuItem.Enabled = Clipboard.ContainsText();
        }

        private void dgvSpeed_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Values that are not doubles, such as null, are left alone; a negative speed is
            // replaced by its absolute value, so -1.5 becomes 1.5.
            object obj = dgvSpeed.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (!(obj is double)) return;
            if ((double)obj < 0)
            {
                dgvSpeed.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Math.Abs((double)obj);
            }
        }

        private void dgvSpeed_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // The conversion error is not thrown; the value is rejected and the cell stays in edit.
            e.ThrowException = false;
            e.Cancel = true;
        }

        private void chkHNUseSignRulers_CheckedChanged(object sender, EventArgs e)
        {
            // The natural sign picker can be edited only while sign rulers are not used.
            cbeHNaturalSign.Enabled = !chkHNUseSignRulers.Checked;
        }

        private void btnCustomObjs_Click(object sender, EventArgs e)
        {
            // The dialog works on the same _cfg object, and its result is not checked.
            new FrmCustomBodyList(_cfg).ShowDialog();
        }
    }
}
