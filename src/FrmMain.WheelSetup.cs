/*
 * Copies the user's wheel settings and a colour scheme onto the wheelCharts control and the grids
 * and labels beside it. ResetWheel first decides which desk chart goes into slot 0 and which into
 * slot 1. It then pushes the layout, scale and label options, fills the chart, image-list and
 * aspect-table slots using that same pair of indices, and picks one aspect table from the draw
 * method. SetChartColors takes whatever back colour pnlChart ends up with and spreads it to the
 * wheel, the split-container panel and the grids. That way the visible surfaces stay the same
 * colour.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Garvevia
{
    public partial class FrmMain : Form
    {
        #region Initializing the form

        /// <summary>
        /// Loads every wheel option from Config.My. Where a setting comes as an Ext/Int pair, the
        /// Ext value goes to index 0 and the Int value to index 1 of the control's arrays.
        /// </summary>
        private void ResetWheel()
        {
           
            int index, index2;

            // Swaps the charts only when a second chart exists and ExternalWheelChart is nonzero.
            // For example, with Charts[1] loaded and ExternalWheelChart = 1, index = 1 and index2
            // = 0, so chart 1 lands in slot 0. Otherwise index = 0 and index2 = 1; if Charts[1] is
            // null, slot 1 then receives null.
            if (Desk.Charts[1] != null && Config.My.ExternalWheelChart != 0)
            {
                index = 1;
                index2 = 0;
            }
            else
            {
                index = 0;
                index2 = 1;
            }

            // The raw setting is passed on as well, even though the slot order chosen above
            // already reflects it.
            wheelCharts.ExternalWheelChart = Config.My.ExternalWheelChart;

            wheelCharts.DrawAspMethod = Config.My.DrawAspMethod;

            wheelCharts.Orientation = Config.My.OrientationRel;
            wheelCharts.OrientDegree = Config.My.OrientDegree;

            wheelCharts.TypeWheel = Config.My.Wheel;

            wheelCharts.Clockwise = Config.My.Clockwise;

            wheelCharts.CircleInCenter = Config.My.CircleInCenter;
            wheelCharts.SysCoor = Config.My.SysCoor;
            wheelCharts.ConditionalFilter = Config.My.ConditionalFilter;

            wheelCharts.DrawHousesInPlanetArea = Config.My.WheelHouseDrawPA;
            wheelCharts.AxesHighlight = Config.My.WheelAxesHighlight;

            wheelCharts.HousesDigChart[0] = Config.My.HousesDigChartExt;
            wheelCharts.HousesDigChart[1] = Config.My.HousesDigChartInt;

            wheelCharts.DrawAspectSymbols = Config.My.WheelDrawAspectSymbols;
            wheelCharts.DrawExactAspectSymbols = Config.My.WheelDrawExactAspectSymbols;

            wheelCharts.HighlightExactAspects = Config.My.WheelHighlightExactAspects;
            // Float division turns the integer delta into a width: a delta of 0 gives 1.0, 2 gives
            // 1.4, 5 gives 2.0.
            wheelCharts.ExactAspectsWidth = 1f + Config.My.WheelExactAspectsWidthDelta / 5f;

            // Visual styles

            wheelCharts.FontSizeDelta = Config.My.WheelFontSizeDelta;
            wheelCharts.FontSizeDeltaStars = Config.My.WheelFontSizeDeltaStars;
            wheelCharts.FontSizeDeltaHouseLabels = Config.My.WheelFontSizeDeltaHouseLabels;
            wheelCharts.FontSizeDeltaSignLabels = Config.My.WheelFontSizeDeltaSignLabels;
            wheelCharts.FontSizeDeltaAspects = Config.My.WheelFontSizeDeltaAspects;

            wheelCharts.OutOffset = Config.My.WheelZodiacOutOffset;
            wheelCharts.ZodiacWidth = Config.My.WheelZodiacWidth;
            wheelCharts.CircleInCenterRadius = Config.My.WheelCircleInCenterRadius;

            // Offsets for the position of elements in the wheel - planets, axes, and houses

            wheelCharts.PlanetAreaWidth[0] = Config.My.WheelPlanetAreaWidthExt;
            wheelCharts.PlanetAreaWidth[1] = Config.My.WheelPlanetAreaWidthInt;

            wheelCharts.ObjHatchLength[0] = Config.My.WheelObjHatchWidthExt;
            wheelCharts.ObjHatchLength[1] = Config.My.WheelObjHatchWidthInt;
            wheelCharts.ObjHatchInnerLength[0] = Config.My.WheelObjHatchInnerLengthExt;
            wheelCharts.ObjHatchInnerLength[1] = Config.My.WheelObjHatchInnerLengthInt;
            // The +1 makes a stored 0 mean an inner width of 1 rather than 0.
            wheelCharts.ObjHatchInnerWidth[0] = Config.My.WheelObjHatchInnerWidthExt + 1;
            wheelCharts.ObjHatchInnerWidth[1] = Config.My.WheelObjHatchInnerWidthInt + 1;

            wheelCharts.AxesOutOffset[0] = Config.My.WheelAxesOutOffsetExt;
            wheelCharts.AxesOutOffset[1] = Config.My.WheelAxesOutOffsetInt;

            wheelCharts.AxesInnOffset[0] = Config.My.WheelAxesInnOffsetExt;
            wheelCharts.AxesInnOffset[1] = Config.My.WheelAxesInnOffsetInt;


            wheelCharts.HousesOutOffset[0] = Config.My.WheelHousesOutOffsetExt;
            wheelCharts.HousesOutOffset[1] = Config.My.WheelHousesOutOffsetInt;

            wheelCharts.HousesInnOffset[0] = Config.My.WheelHousesInnOffsetExt;
            wheelCharts.HousesInnOffset[1] = Config.My.WheelHousesInnOffsetInt;


            wheelCharts.HouseLabelsOutOffset[0] = Config.My.WheelHouseLabelsOutOffsetExt;
            wheelCharts.HouseLabelsOutOffset[1] = Config.My.WheelHouseLabelsOutOffsetInt;

            wheelCharts.HouseLabelsCuspOffset[0] = Config.My.WheelHouseLabelsCuspOffsetExt;
            wheelCharts.HouseLabelsCuspOffset[1] = Config.My.WheelHouseLabelsCuspOffsetInt;

            wheelCharts.ObjDelta[0] = Config.My.WheelObjDeltaExt;
            wheelCharts.ObjDelta[1] = Config.My.WheelObjDeltaInt;

            wheelCharts.StarsDelta[0] = Config.My.WheelStarsDeltaExt;
            wheelCharts.StarsDelta[1] = Config.My.WheelStarsDeltaInt;

            wheelCharts.HousesCrossZodiac = Config.My.WheelHCrossZodiac;
            wheelCharts.ZodInside = Config.My.WheelZodiacInside;
            wheelCharts.HideOuterCircle = Config.My.WheelHideOuterCircle;
            // House labels are dropped whenever a harmonic other than 1.0 is also applied to the
            // cusps. For example, Harmonic = 2.0 with HarmonicForCusps on gives false no matter
            // what the Ext/Int setting says.
            wheelCharts.DrawHouseLabels[0] = (Config.My.Harmonic == 1.0 || !Config.My.HarmonicForCusps) && Config.My.WheelDrawHouseLabelsExt;
            wheelCharts.DrawHouseLabels[1] = (Config.My.Harmonic == 1.0 || !Config.My.HarmonicForCusps) && Config.My.WheelDrawHouseLabelsInt;
            // This deliberately overrides the TypeWheel assigned from Config.My.Wheel earlier. It
            // must stay after that assignment, or the earlier line would win. The test is an exact
            // double comparison against 1.0.
            if (Config.My.Harmonic != 1.0 && Config.My.HarmonicForCusps && Config.My.SysCoor != SysCoord.Houses)
            {
                wheelCharts.TypeWheel = WheelType.SignsEqual;
            }
            wheelCharts.ShowDegreeForObjects = Config.My.WheelShowDegreeForObjects;
            wheelCharts.ShowDegreeForAxes = Config.My.WheelShowDegreeForAxes;
            wheelCharts.ShowDegreeForHouses = Config.My.WheelShowDegreeForHouses;
            wheelCharts.ShowMinForObjects = Config.My.WheelShowMinForObjects;
            wheelCharts.ShowMinForAxes = Config.My.WheelShowMinForAxes;
            wheelCharts.ShowMinForHouses = Config.My.WheelShowMinForHouses;
            wheelCharts.DrawDegreeScale[0] = Config.My.WheelDrawDegreeScaleExt;
            wheelCharts.DrawDegreeScale[1] = Config.My.WheelDrawDegreeScaleInt;
            wheelCharts.AlternateViewOfScale[0] = Config.My.WheelAlternateViewOfScaleExt;
            wheelCharts.AlternateViewOfScale[1] = Config.My.WheelAlternateViewOfScaleInt;
            wheelCharts.DrawDegreeScaleZod[0] = Config.My.WheelDrawDegreeScaleZodExt;
            wheelCharts.DrawDegreeScaleZod[1] = Config.My.WheelDrawDegreeScaleZodInt;
            wheelCharts.ZodScaleSingleChart = Config.My.WheelZodDegreeScaleSingleChart;
            wheelCharts.AscCap[0] = Config.My.WheelAscCapExt;
            wheelCharts.AscCap[1] = Config.My.WheelAscCapInt;
            wheelCharts.DscCap[0] = Config.My.WheelDscCapExt;
            wheelCharts.DscCap[1] = Config.My.WheelDscCapInt;
            wheelCharts.MCCap[0] = Config.My.WheelMCCapExt;
            wheelCharts.MCCap[1] = Config.My.WheelMCCapInt;
            wheelCharts.ICCap[0] = Config.My.WheelICCapExt;
            wheelCharts.ICCap[1] = Config.My.WheelICCapInt;
            wheelCharts.AscCapFilled = Config.My.WheelAscCapFilled;
            wheelCharts.MCCapFilled = Config.My.WheelMCCapFilled;

            // The same index pair drives the chart, image-list and aspect-table slots, so a
            // swapped chart keeps its own images and table.
            wheelCharts.Chart[0] =  Desk.Charts[index];
            wheelCharts.Chart[1] = Desk.Charts[index2];

            wheelCharts.ILib[0] = Config.ilChart[index];
            wheelCharts.ILib[1] = Config.ilChart[index2];

            // Slot 2 always takes ilChart[2], whatever the swap.
            wheelCharts.ILib[2] = Config.ilChart[2];

            // With two charts selected, BetweenWheels and InternalWheel use the shared table
            // AspTbl[2]. InternalChart follows index2 and ExternalChart follows index, so both
            // respect the swap. Any other method value matches no case and leaves
            // wheelCharts.AspTbl as it was.
            if (Desk.TwoChartsSelected)
            {
                switch (wheelCharts.DrawAspMethod)
                {
                    case AspDrawMethod.BetweenWheels:
                    case AspDrawMethod.InternalWheel:
                        wheelCharts.AspTbl = Desk.AspTbl[2];
                        break;
                    case AspDrawMethod.InternalChart:
                        wheelCharts.AspTbl = Desk.AspTbl[index2];
                        break;
                    case AspDrawMethod.ExternalChart:
                        wheelCharts.AspTbl = Desk.AspTbl[index];
                        break;
                }
            }
            else
            {
                // With a single chart, the table of whichever chart sits in slot 0 is used.
                wheelCharts.AspTbl = Desk.AspTbl[index];
            }
        }

        /// <summary>
        /// A null wcs falls back to Config.Wcs, and a null useColors falls back to
        /// Config.My.WheelUseColors. Passing chartListAsWell = false leaves dgvChartList untouched,
        /// while everything else is recoloured.
        /// </summary>
        private void SetChartColors(WheelColorSettings wcs = null, bool? useColors = null, bool chartListAsWell = true)
        {

            if (wcs == null)
            {
                wcs = Config.Wcs;
            }

            bool useNatColors = useColors ?? Config.My.WheelUseColors;

            // A Transparent scheme background keeps the panel's current colour. Every BackColor
            // below copies pnlChart.BackColor rather than wcs.WheelBackColor, so they all follow
            // that kept colour.
            if (wcs.WheelBackColor != Color.Transparent)
            {
                pnlChart.BackColor = wcs.WheelBackColor;
            }

            // wheelChart
            wheelCharts.BackColor = pnlChart.BackColor;
            // The scheme's fore colour is also the fallback text colour for the grids and labels
            // further down whenever useNatColors is false.
            wheelCharts.ForeColor = wcs.WheelForeColor;

            wheelCharts.ColorWheel = wcs.WheelColorWheel;
            wheelCharts.ColorDegreeScale = wcs.WheelColorDegreeScale;

            // Each two-slot colour array gets the plain scheme value in slot 0 and the value
            // ending in 2 in slot 1. This matches the chart slots filled by ResetWheel.
            wheelCharts.ColorPoints[0] = wcs.WheelColorPoints;
            wheelCharts.ColorPoints[1] = wcs.WheelColorPoints2;
            wheelCharts.ColorStarsBackground = wcs.WheelColorStarsBackground;

            wheelCharts.ColorObjMark[0] = wcs.WheelColorObjMark;
            wheelCharts.ColorObjMark[1] = wcs.WheelColorObjMark2;

            wheelCharts.ColorAspectArea = wcs.WheelColorAspectArea;

            wheelCharts.ColorPlanets[0] = wcs.WheelColorPlanets;
            wheelCharts.ColorPlanets[1] = wcs.WheelColorPlanets2;

            wheelCharts.ColorMainPlanets[0] = wcs.WheelColorMainPlanets;
            wheelCharts.ColorMainPlanets[1] = wcs.WheelColorMainPlanets2;

            wheelCharts.ColorNodes[0] = wcs.WheelColorNodes;
            wheelCharts.ColorNodes[1] = wcs.WheelColorNodes2;

            wheelCharts.ColorOtherBodies[0] = wcs.WheelColorOtherBodies;
            wheelCharts.ColorOtherBodies[1] = wcs.WheelColorOtherBodies2;

            wheelCharts.ColorFictive[0] = wcs.WheelColorFictive;
            wheelCharts.ColorFictive[1] = wcs.WheelColorFictive2;

            wheelCharts.ColorAsteroids[0] = wcs.WheelColorAsteroids;
            wheelCharts.ColorAsteroids[1] = wcs.WheelColorAsteroids2;

            wheelCharts.ColorHouses[0] = wcs.WheelColorHouses;
            wheelCharts.ColorHouses[1] = wcs.WheelColorHouses2;

            wheelCharts.ColorHouseLabels[0] = wcs.WheelColorHouseLabels;
            wheelCharts.ColorHouseLabels[1] = wcs.WheelColorHouseLabels2;

            wheelCharts.ColorAxes[0] = wcs.WheelColorAxes;
            wheelCharts.ColorAxes[1] = wcs.WheelColorAxes2;

            wheelCharts.UseSignCircles = wcs.WheelUseSignCircles;

            // Star colouring is read from Config.My, not from the scheme passed in, so supplying a
            // different wcs does not change it.
            wheelCharts.UseColorsStars = Config.My.WheelUseColorsStars;

            wheelCharts.ElementsBrushColor = wcs.WheelElementsBrushColor;
            wheelCharts.ElementsBrushStyle = wcs.WheelElementsBrushStyle;
            wheelCharts.ElementsLabelColor = wcs.WheelElementsLabelColor;

            wheelCharts.PlanetAreaColor = wcs.WheelPlanetAreaColor;

            wheelCharts.UseHatch = wcs.WheelUseHatch;

            // The wheel receives the resolved flag, so an explicit useColors argument overrides
            // the stored setting here and in the grids and labels.
            wheelCharts.UseColors = useNatColors;
            wheelCharts.HighlightElementsZodiac = wcs.WheelHighlightElementsZodiac;

            // scMain
            scMain.Panel1.BackColor = pnlChart.BackColor;

            // dgvChartList
            if (chartListAsWell)
            {
                dgvChartList.BackgroundColor = pnlChart.BackColor;
                // The cells take the panel colour too, so a transparent scheme colour leaves them
                // in the grid's background colour.
                dgvChartList.DefaultCellStyle.BackColor = pnlChart.BackColor;
                dgvChartList.DefaultCellStyle.ForeColor = wcs.WheelForeColor;
            }

            // dtgPositions1
            dtgPositions1.BackgroundColor = pnlChart.BackColor;
            dtgPositions1.DefaultCellStyle.BackColor = pnlChart.BackColor;
            // The selection colours are set equal to the normal ones, so a selected cell looks the
            // same as an unselected one.
            dtgPositions1.DefaultCellStyle.ForeColor = useNatColors ? wcs.WheelColorCoordinates : wcs.WheelForeColor;
            dtgPositions1.DefaultCellStyle.SelectionForeColor = useNatColors ? wcs.WheelColorCoordinates : wcs.WheelForeColor;
            dtgPositions1.DefaultCellStyle.SelectionBackColor = pnlChart.BackColor;

            // dtgPositions2
            dtgPositions2.BackgroundColor = pnlChart.BackColor;
            dtgPositions2.DefaultCellStyle.BackColor = pnlChart.BackColor;
            // The second positions grid is styled exactly like the first, so both read the same
            // under either colour mode.
            dtgPositions2.DefaultCellStyle.ForeColor = useNatColors ? wcs.WheelColorCoordinates : wcs.WheelForeColor;
            dtgPositions2.DefaultCellStyle.SelectionForeColor = useNatColors ? wcs.WheelColorCoordinates : wcs.WheelForeColor;
            dtgPositions2.DefaultCellStyle.SelectionBackColor = pnlChart.BackColor;

            // lblChart1Info
            lblChart1Info.ForeColor = useNatColors ? wcs.WheelColorInfo : wcs.WheelForeColor;

            // lblChart2Info
            lblChart2Info.ForeColor = useNatColors ? wcs.WheelColorInfo : wcs.WheelForeColor;

            // lblChart3Info
            lblChart3Info.ForeColor = useNatColors ? wcs.WheelColorInfo : wcs.WheelForeColor;

            // lblGlobal
            lblGlobal.ForeColor = useNatColors ? wcs.WheelColorInfo : wcs.WheelForeColor;

            // Like UseColorsStars, this flag comes from Config.My rather than from the scheme
            // argument.
            wheelCharts.ObjMarkColorEqual = Config.My.WheelObjMarkColorEqual;
        }

        #endregion
    }
}
