/*
 * Handles settings-form events: option and font-size controls write their value back through
 * WriteValue, and font sizes also copy the new delta into Config.My and repaint the wheel panel.
 * The save button commits pending binding edits, asks for a configuration name and saves _cfg
 * under it, restoring the previous name if saving throws.
 */
using System;
using System.Windows.Forms;

using static Garvevia.Str;
using static Garvevia.Misc;

namespace Garvevia.ui {
    public partial class FrmConfig : Form {

        void CalendarOptions_CheckedChanged(object sender, EventArgs e) {
            // Only acts while the appearance tab is shown, so changes made while it is hidden are
            // neither written nor applied.
            if (tabAppearance.Visible)
            {
                WriteValue(sender);
                ApplyCalendarOptions();
            }
        }
        void trbFontSizeInformation_ValueChanged(object sender, EventArgs e) {
            if (tabSizes.Visible)
                if (tsbVisual.Checked) {
                    WriteValue(sender);
                    Config.My.FontDeltaInfo = _cfg.FontDeltaInfo;
                    InvalidateWheelPanel?.Invoke();
                }
        }
        void trbFontSizeCoordinates_ValueChanged(object sender, EventArgs e) {
            if (tabSizes.Visible)
                if (tsbVisual.Checked) {
                    WriteValue(sender);
                    Config.My.FontDeltaCoor = _cfg.FontDeltaCoor;
                    InvalidateWheelPanel?.Invoke();
                }
        }
        void cmbZodiac_MouseHover(object sender, EventArgs e) {
            /* для вывода полных названий знаков зодиака */
            if (toolTip1.GetToolTip(cmbZodiac) != cmbZodiac.Text)
                toolTip1.SetToolTip(cmbZodiac, cmbZodiac.Text);
        }

        #region Elements

        void BtnSave_Click(object sender, EventArgs ev) {
            // Commits any pending edit in the bound controls first, so the saved configuration
            // includes it.
            bsCfg.EndEdit();
            PostProcessDicts();
            string saveAstroConfig = Config.AstroConfigName;
            FrmInputStr input = new FrmInputStr(
                RES_dlgSaveAs, RES_enterName,
                Config.AstroConfigName, false);
            if (input.ShowDialog() == DialogResult.OK) {
                try {
                    Config.AstroConfigName = input.StringValue;
                    _cfg.Save();
                }
                catch (Exception e) {
                    Config.AstroConfigName = saveAstroConfig;
                    ErrorMessage(e.Message, null);
                }
                // Runs after both a successful and a failed save, but not when the dialog is
                // cancelled.
                RenewConfigVisualElements(true);
            }
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion
    }
}
