/*
 * Prints the main chart window and, optionally, an aspect table, and configures the wheel chart
 * control. Doc_PrintPage runs once per printed page. Across those calls, PageNo is the only state
 * it keeps. Page 1 renders the chart panel at a fixed print size into a bitmap, restores the panel
 * afterwards, and then either continues with the table on the same page or asks for a second page.
 * ResetWheel copies the wheel settings from Config.My onto wheelCharts and decides which Desk
 * chart fills the outer ring and which the inner. It also picks the aspect table to draw.
 */
using Garvevia.General;
using Garvevia.General.Wheel;
using Garvevia.OSystem.ModelsSer;
using Garvevia.Program;
using Garvevia.Properties;
using Garvevia.Service;
using Garvevia.Source._2023.Report;
using Garvevia.Source.Chart;
using Garvevia.Source.Wheel;
using System;
using System.CodeDom.Compiler;
using System.Collections.Concurrent;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace Garvevia.ui;

public partial class FrmMain : Form
{
	/// <summary>
	/// Called once per page. PageNo tells the chart page from a later table page, and it is set
	/// back to 1 when the job ends so the next print starts on the chart again.
	/// </summary>
	private void Doc_PrintPage(object sender, PrintPageEventArgs e)
	{
		Rectangle realMarginBounds = Misc.GetRealMarginBounds(e, Misc.CurrentPrintAction == PrintAction.PrintToPreview);
		e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
		e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
		e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
		e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
		float y = realMarginBounds.Top;
		float x = realMarginBounds.Left;
		// True when the printable area is wider than it is tall (landscape). The chart and the
		// aspect table then go on separate pages.
		bool flag = realMarginBounds.Width > realMarginBounds.Height;
		bool printTable;
		if (PageNo == 1)
		{
			// The chart is printed with the color scheme named in the print settings, not the
			// screen scheme.
			WheelColorSettings wheelColorSettings = new WheelColorSettings(Properties.Settings.Default.PrintWcsName);
			wheelColorSettings.Load();
			Panel wp = pnlChart;
			// The size handler is detached so the forced print size does not run the on-screen
			// resize logic. Undocking lets the fixed Width and Height take effect. Both are
			// restored once the bitmap is taken.
			wp.SizeChanged -= pnlChart_SizeChanged;
			DockStyle oldDockStyle = wp.Dock;
			wp.Dock = DockStyle.None;
			wp.Width = 1001;
			// The height is at least 804 but tall enough to show the lower of the two position
			// grids. For example, grid bottoms at 700 and 850 give a height of 850.
			int num = Math.Max(dtgPositions1.PreferredSize.Height + dtgPositions1.Location.Y, dtgPositions2.PreferredSize.Height + dtgPositions2.Location.Y);
			wp.Height = Math.Max(804, num);
			ResetChartsPanelElements(wheelColorSettings, Properties.Settings.Default.PrintInColor, sizeHasChanged: false);
			InvalidateChartsPanel(reset_the_ANet: true);
			using (Bitmap bitmap = new Bitmap(wp.Width, wp.Height, wp.CreateGraphics()))
			{
				wp.DrawToBitmap(bitmap, wp.ClientRectangle);
				// The bitmap is scaled to the full margin width and keeps its aspect ratio. For
				// example, 1001x804 on bounds 750 wide prints about 602 high, and y moves down by
				// that amount so the table starts below the chart.
				float num2 = (float)bitmap.Height / (float)bitmap.Width;
				e.Graphics.DrawImage(bitmap, (float)realMarginBounds.Left, (float)realMarginBounds.Top, (float)realMarginBounds.Width, num2 * (float)realMarginBounds.Width);
				y += num2 * (float)realMarginBounds.Width;
			}
			wp.SizeChanged += pnlChart_SizeChanged;
			wp.Dock = oldDockStyle;
			// Puts the panel back into its on-screen state after printing.
			ResetChartsPanelElements(null, null, sizeHasChanged: false);
			InvalidateChartsPanel(reset_the_ANet: false);
			printTable = Properties.Settings.Default.PrintChartWithAspectsTable;
			// In landscape another page is requested and this call ends. The next call, with
			// PageNo 2, prints only the table.
			if (printTable && flag)
			{
				e.HasMorePages = true;
				PageNo++;
				return;
			}
			if (printTable)
			{
				// Leaves a 40-unit gap between the chart and a table printed on the same page.
				y += 40f;
			}
		}
		else
		{
			// Later pages print the table only in portrait, or in landscape on page 2.
			printTable = Properties.Settings.Default.PrintChartWithAspectsTable && (!flag || PageNo == 2);
		}
		if (printTable)
		{
			// The table is taken from an open FrmAspectTable window, matched by type name. If no
			// such window is open, nothing more is printed. Only the first match is used.
			foreach (Form f in Application.OpenForms)
			{
				if (!(f.GetType().Name == "FrmAspectTable"))
				{
					continue;
				}
				AspectGridView ag = (f as FrmAspectTable).flowLayoutPanel1.Controls[0] as AspectGridView;
				// In landscape the table has its own page, so a bold heading is drawn first. Its
				// text is the top-left header cell's tooltip, wrapped to the margin width.
				if (flag)
				{
					string text = ag.TopLeftHeaderCell.ToolTipText;
					using (Font font = new Font(ag.Font, FontStyle.Bold))
					{
						SizeF size = e.Graphics.MeasureString(text, font, realMarginBounds.Width);
						e.Graphics.DrawString(text, font, Brushes.Black, realMarginBounds.Left, y);
						y += size.Height + 10f;
					}
				}
				ag.ClearSelection();
				y += ag.Print(e.Graphics, x, y, realMarginBounds.Width, realMarginBounds.Height, Properties.Settings.Default.PrintInColor);
				e.HasMorePages = false;
				break;
			}
		}
		// Reached whenever no further page was requested, which ends the print job.
		e.HasMorePages = false;
		PageNo = 1;
	}

	private void wheelCharts_Resize(object sender, EventArgs e)
	{
	}

	private void Desk_ActiveChartsChanged(object sender, EventArgs e)
	{
		ResetCharts();
	}

	/// <summary>
	/// Slot 0 of each wheelCharts array is the external ring and slot 1 the internal ring. Config
	/// values ending in Ext and Int go to those slots.
	/// </summary>
	private void ResetWheel()
	{
		int extIndex;
		int intIndex;
		// By default Desk.Charts[0] is drawn outside and Desk.Charts[1] inside. They swap only
		// when a second chart exists and ExternalWheelChart is nonzero.
		if (Desk.Charts[1] == null || Config.My.ExternalWheelChart == 0)
		{
			extIndex = 0;
			intIndex = 1;
		}
		else
		{
			extIndex = 1;
			intIndex = 0;
		}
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
		// The configured delta counts fifths of a unit. A delta of 0 gives 1.0 and a delta of 5
		// gives 2.0.
		wheelCharts.ExactAspectsWidth = 1f + Config.My.WheelExactAspectsWidthDelta / 5f;
		wheelCharts.FontSizeDelta = Config.My.WheelFontSizeDelta;
		wheelCharts.FontSizeDeltaStars = Config.My.WheelFontSizeDeltaStars;
		wheelCharts.FontSizeDeltaHouseLabels = Config.My.WheelFontSizeDeltaHouseLabels;
		wheelCharts.FontSizeDeltaSignLabels = Config.My.WheelFontSizeDeltaSignLabels;
		wheelCharts.FontSizeDeltaAspects = Config.My.WheelFontSizeDeltaAspects;
		wheelCharts.OutOffset = Config.My.WheelZodiacOutOffset;
		wheelCharts.ZodiacWidth = Config.My.WheelZodiacWidth;
		wheelCharts.CircleInCenterRadius = Config.My.WheelCircleInCenterRadius;
		wheelCharts.PlanetAreaWidth[0] = Config.My.WheelPlanetAreaWidthExt;
		wheelCharts.PlanetAreaWidth[1] = Config.My.WheelPlanetAreaWidthInt;
		wheelCharts.ObjHatchLength[0] = Config.My.WheelObjHatchWidthExt;
		wheelCharts.ObjHatchLength[1] = Config.My.WheelObjHatchWidthInt;
		wheelCharts.ObjHatchInnerLength[0] = Config.My.WheelObjHatchInnerLengthExt;
		wheelCharts.ObjHatchInnerLength[1] = Config.My.WheelObjHatchInnerLengthInt;
		// Adds 1 so a stored value of 0 still draws a width of 1.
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
		// House labels are hidden whenever a harmonic other than 1 is applied to the cusps.
		wheelCharts.DrawHouseLabels[0] = (Config.My.Harmonic == 1.0 || !Config.My.HarmonicForCusps) && Config.My.WheelDrawHouseLabelsExt;
		wheelCharts.DrawHouseLabels[1] = (Config.My.Harmonic == 1.0 || !Config.My.HarmonicForCusps) && Config.My.WheelDrawHouseLabelsInt;
		// With the same harmonic setting and a coordinate system other than houses, an equal-signs
		// wheel replaces the TypeWheel set above.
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
		wheelCharts.Chart[0] = Desk.Charts[extIndex];
		wheelCharts.Chart[1] = Desk.Charts[intIndex];
		wheelCharts.ILib[0] = Config.ilChart[extIndex];
		wheelCharts.ILib[1] = Config.ilChart[intIndex];
		// The third image list always comes from index 2, whatever the ring order.
		wheelCharts.ILib[2] = Config.ilChart[2];
		// With a single chart, the aspect table of the chart in the external slot is drawn.
		if (!Desk.TwoChartsSelected)
		{
			wheelCharts.AspTbl = Desk.AspTbl[extIndex];
			return;
		}
		// With two charts, BetweenWheels and InternalWheel use the table at index 2. InternalChart
		// and ExternalChart use the table of the chart in that ring, following the swap above. Any
		// other value leaves AspTbl as it was.
		AspDrawMethod drawAspMethod = wheelCharts.DrawAspMethod;
		switch (drawAspMethod)
		{
		case AspDrawMethod.BetweenWheels:
		case AspDrawMethod.InternalWheel:
			wheelCharts.AspTbl = Desk.AspTbl[2];
			break;
		case AspDrawMethod.InternalChart:
			wheelCharts.AspTbl = Desk.AspTbl[intIndex];
			break;
		case AspDrawMethod.ExternalChart:
			wheelCharts.AspTbl = Desk.AspTbl[extIndex];
			break;
		}
	}
}
