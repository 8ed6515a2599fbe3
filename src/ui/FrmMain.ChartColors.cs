/*
 * Applies a wheel color palette to the main form's chart area. Missing arguments fall back to the
 * stored settings. The panel's background is set first, and every other background (chart list,
 * position grids, wheel, left split panel) copies it. Palette colors are then copied into the
 * wheel's paired color arrays. Finally, the text colors of the coordinate grids and info labels
 * are chosen by the resolved use_colors flag.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Mandrake.Wheel;
using Settings = Mandrake.Wheel.Settings;

namespace Garvevia.ui {
    /// <summary>
    /// Класс главной формы приложения.
    /// </summary>
    public partial class FrmMain {
        /// <summary>
        /// Устанавливает цвета для компонентов.
        /// </summary>
        /// <param name="wcs">Цветовая палитра для колеса.</param>
        /// <param name="useColors">Использовать ли цвета? Если null
        /// (т.е. не задано), то используются настройки.</param>
        /// <param name="chartListAsWell">Устанавливать ли цвета для
        /// cписка карт?</param>
        private void SetChartColors(WheelColorSettings wcs = null,
           bool? useColors = null, bool chartListAsWell = true) {
            bool use_colors;
            // A null argument takes Config.Wcs and Config.My.WheelUseColors. An explicit false for
            // useColors overrides the setting, and an explicit palette replaces Config.Wcs for
            // this call.
            wcs = wcs ?? Config.Wcs;
            use_colors = useColors ?? Config.My.WheelUseColors;
            // A Transparent background leaves the panel's current color unchanged. Because later
            // steps copy pnlChart.BackColor rather than wcs.WheelBackColor, they inherit that kept
            // color as well.
            if (wcs.WheelBackColor != Color.Transparent)
                pnlChart.BackColor = wcs.WheelBackColor;
            if (chartListAsWell) {
                // Uses the panel color, so the Transparent check above also applies to the chart
                // list.
                dgvChartList.BackgroundColor = pnlChart.BackColor;
                dgvChartList.DefaultCellStyle.BackColor = pnlChart.BackColor;
                dgvChartList.DefaultCellStyle.ForeColor = wcs.WheelForeColor;
                // Picks a light grid when the text is darker than the background, otherwise a dark
                // one. For example, black text (brightness 0) on white (brightness 1) gives 0 < 1
                // and so ControlLight. The comparison uses wcs.WheelBackColor, not the panel's
                // color.
                dgvChartList.GridColor =
                    wcs.WheelForeColor.GetBrightness() < wcs.WheelBackColor.GetBrightness() ?
                    SystemColors.ControlLight : SystemColors.ControlDarkDark;
            }
            // Each of these properties is a two-slot array. Slot 0 takes the plain palette entry
            // and slot 1 takes the entry ending in 2.
            wheelCharts.ColorPlanets[0] = wcs.WheelColorPlanets;
            wheelCharts.ColorPlanets[1] = wcs.WheelColorPlanets2;
            wheelCharts.ColorMainPlanets[0] = wcs.WheelColorMainPlanets;
            wheelCharts.ColorMainPlanets[1] = wcs.WheelColorMainPlanets2;
            wheelCharts.ColorOtherBodies[0] = wcs.WheelColorOtherBodies;
            wheelCharts.ColorOtherBodies[1] = wcs.WheelColorOtherBodies2;
            wheelCharts.ColorAsteroids[0] = wcs.WheelColorAsteroids;
            wheelCharts.ColorAsteroids[1] = wcs.WheelColorAsteroids2;
            wheelCharts.ColorNodes[0] = wcs.WheelColorNodes;
            wheelCharts.ColorNodes[1] = wcs.WheelColorNodes2;
            wheelCharts.ColorFictive[0] = wcs.WheelColorFictive;
            wheelCharts.ColorFictive[1] = wcs.WheelColorFictive2;
            wheelCharts.ColorPoints[0] = wcs.WheelColorPoints;
            wheelCharts.ColorPoints[1] = wcs.WheelColorPoints2;
            wheelCharts.ElementsBrushStyle = wcs.WheelElementsBrushStyle;
            wheelCharts.ElementsLabelColor = wcs.WheelElementsLabelColor;
            wheelCharts.ElementsBrushColor = wcs.WheelElementsBrushColor;
            wheelCharts.ColorHouses[0] = wcs.WheelColorHouses;
            wheelCharts.ColorHouses[1] = wcs.WheelColorHouses2;
            wheelCharts.ColorHouseLabels[0] = wcs.WheelColorHouseLabels;
            wheelCharts.ColorHouseLabels[1] = wcs.WheelColorHouseLabels2;
            wheelCharts.ColorDegreeScale = wcs.WheelColorDegreeScale;
            wheelCharts.ColorObjMark[0] = wcs.WheelColorObjMark;
            wheelCharts.ColorObjMark[1] = wcs.WheelColorObjMark2;
            wheelCharts.ColorAxes[0] = wcs.WheelColorAxes;
            wheelCharts.ColorAxes[1] = wcs.WheelColorAxes2;
            wheelCharts.ColorWheel = wcs.WheelColorWheel;
            wheelCharts.ColorStarsBackground = wcs.WheelColorStarsBackground;
            // This chained assignment gives all of these targets the panel's background. Because
            // the selection backgrounds are included, selected rows in both grids show no
            // highlighted background.
            dtgPositions1.BackgroundColor =
                dtgPositions2.BackgroundColor =
                dtgPositions2.DefaultCellStyle.SelectionBackColor =
                dtgPositions1.DefaultCellStyle.BackColor =
                dtgPositions1.DefaultCellStyle.SelectionBackColor =
                dtgPositions2.DefaultCellStyle.BackColor =
                wheelCharts.BackColor = scMain.Panel1.BackColor = pnlChart.BackColor;
            // With colors on, coordinates use WheelColorCoordinates; otherwise they use the
            // general foreground color. The selection foreground matches the normal foreground, so
            // selected text also looks unchanged.
            dtgPositions1.DefaultCellStyle.SelectionForeColor =
                use_colors ? wcs.WheelColorCoordinates : wcs.WheelForeColor;
            dtgPositions2.DefaultCellStyle.SelectionForeColor =
                use_colors ? wcs.WheelColorCoordinates : wcs.WheelForeColor;
            dtgPositions1.DefaultCellStyle.ForeColor =
                use_colors ? wcs.WheelColorCoordinates : wcs.WheelForeColor;
            dtgPositions2.DefaultCellStyle.ForeColor =
                use_colors ? wcs.WheelColorCoordinates : wcs.WheelForeColor;
            // The info labels, both calendar panels and lblGlobal follow the same switch, using
            // WheelColorInfo instead.
            lblChart1Info.ForeColor =
                use_colors ? wcs.WheelColorInfo : wcs.WheelForeColor;
            flpCalendar1.ForeColor =
                use_colors ? wcs.WheelColorInfo : wcs.WheelForeColor;
            flpCalendar2.ForeColor =
                use_colors ? wcs.WheelColorInfo : wcs.WheelForeColor;
            lblChart2Info.ForeColor =
                use_colors ? wcs.WheelColorInfo : wcs.WheelForeColor;
            lblChart3Info.ForeColor =
                use_colors ? wcs.WheelColorInfo : wcs.WheelForeColor;
            lblGlobal.ForeColor = use_colors ? wcs.WheelColorInfo : wcs.WheelForeColor;
            wheelCharts.ForeColor = wcs.WheelForeColor;
            // These two flags always come from Config.My, even when a palette is passed in.
            wheelCharts.UseColorsStars = Config.My.WheelUseColorsStars;
            wheelCharts.ObjMarkColorEqual = Config.My.WheelObjMarkColorEqual;
            wheelCharts.ColorAspectArea = wcs.WheelColorAspectArea;
            wheelCharts.PlanetAreaColor = wcs.WheelPlanetAreaColor;
            // The wheel receives the resolved flag, so an explicit useColors argument changes the
            // wheel's color mode as well as the text colors above.
            wheelCharts.UseColors = use_colors;
            wheelCharts.UseHatch = wcs.WheelUseHatch;
            wheelCharts.UseSignCircles = wcs.WheelUseSignCircles;
            wheelCharts.HighlightElementsZodiac = wcs.WheelHighlightElementsZodiac;
        }
    }
}
