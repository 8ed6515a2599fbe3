/*
 * Lays out the charts panel of the main form: the info labels, the calendar strips and two
 * coordinate grids. What they show depends on whether two charts are selected and on the settings
 * in Config.My. ResetChartsPanelElements picks the grid data sources, column bindings, formats and
 * visibility from Desk.Charts, Desk.CoorList and Desk.Acal. ResetCharts runs it, then resets the
 * wheel, re-lays out the panel through InvalidateChartsPanel and moves the chart list to its first
 * row. dtgPositions2.Tag records what grid 2 is showing: 1 means longitudes of the second chart, 0
 * means latitudes of the first chart.
 */
using Garvevia.Properties;
using Garvevia.Support;
using Garvevia.Support.Control;
using Garvevia.Support.Helpers;
using Garvevia.Support.Helpers.CMP;
using SonyaAPO;
using SonyaAPO.Charting;
using SonyaAPO.Charting.Graphing;
using SonyaAPO.Common;
using SonyaAPO.Enums;
using SonyaAPO.Support.Control;
using SonyaAPO.Support.Control.Forms;
using SonyaAPO.Support.Extensions;
using SonyaAPO.Support.Helpers;
using SonyaAPO.Tools.Enums;
using SonyaAPO.Transit.Support;
using System;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Font = System.Drawing.Font;
using LineSeries = System.Windows.Forms.DataVisualization.Charting.Series;
using ListViewItem = System.Windows.Forms.ListViewItem;

namespace Garvevia.ui
{
    using T = Construction;

    public partial class FrmMain : Form
    {
        /// <summary>
        /// Rebuilds the panel contents from the current desk state. wcs falls back to Config.Wcs.
        /// isOriginal falls back to Config.My.WheelUseColors, and it later decides which color the
        /// planet label columns use.
        /// </summary>
        void ResetChartsPanelElements(WheelColorSettings wcs = null, bool? useColors = null,
                                      bool chartListAsWell = true)
        {
            if (wcs == null) wcs = Config.Wcs;
            var isOriginal = useColors ?? Config.My.WheelUseColors;
            // SetChartColors receives useColors exactly as passed, which may be null, rather than
            // the resolved isOriginal.
            SetChartColors(wcs, useColors, chartListAsWell);
            FontSizeInfoDelta = Config.My.FontDeltaInfo;
            FontSizeCoorDelta = Config.My.FontDeltaCoor;

            // infos
            lblChart1Info.Update(Desk.Charts[0]?.Header ?? string.Empty);
            // The label is resized before the calendar is positioned, because the calendar's Top
            // is taken from the label's NextInfoY plus its own top margin.
            lblChart1Info.AutoResize();
            flpCalendar1.Acal = Desk.Acal[0];
            flpCalendar1.Left = lblChart1Info.Left;
            flpCalendar1.Top = lblChart1Info.NextInfoY +
                               flpCalendar1.Margin.Top;

            // With two charts, grid 1 lists the first chart and grid 2 lists the longitudes of the
            // second chart. This branch reads Desk.Charts[1] without a null check, so it relies on
            // that chart being set.
            if (Desk.TwoChartsSelected)
            {
                // The house columns are crossed over: grid 1's House2 column depends on the second
                // chart's house system, and grid 2's House2_2 column depends on the first chart's
                // house system.
                dtgPositions1.Columns["House2"].Visible = (Desk.Charts[1].HouseSys != 0) && Config.My.CoodrinatesShowHouse2;
                dtgPositions2.Columns["House2_2"].Visible = (Desk.Charts[0]?.HouseSys != HS.None) && Config.My.CoodrinatesShowHouse2;

                // CoordinatesOrder[1] holds the sort mode for grid 2 and CoordinatesOrder[0] holds
                // it for grid 1.
                CoorOrder co = Config.My.CoordinatesOrder[1];
                switch (co)
                {
                    // Drops the rows whose Obj is 0 and sorts the rest by longitude.
                    case CoorOrder.Position:
                        bsCoorList2.DataSource = new BindingSource(
                            Desk.CoorList[1]
                                                .Where(item => item.Obj != 0)
                                                .OrderBy(item => item.Lon), null);
                        break;
                    // Rows with Obj 0 are kept only when the second chart is missing or has no
                    // house system. All rows are sorted by HouseLon.
                    case CoorOrder.HousePos:
                        bsCoorList2.DataSource = new BindingSource(
                            Desk.CoorList[1]
                                                .Where(item => item.Obj != 0 || (Desk.Charts[1]?.HouseSys ?? HS.None) == HS.None)
                                                .OrderBy(item => item.HouseLon), null);
                        break;
                    // This filter reads the House2_2 visibility set just above, so that line has
                    // to run first. Rows with Obj 0 are dropped only while that column is shown.
                    case CoorOrder.House2Pos:
                        bsCoorList2.DataSource = new BindingSource(
                            Desk.CoorList[1]
                                                .Where(item => !(dtgPositions2.Columns["House2_2"].Visible && item.Obj==0))
                                                .OrderBy(item => item.H2), null);
                        break;
                    // Binds the list directly, unfiltered and in its stored order.
                    default:
                        bsCoorList2.DataSource = Desk.CoorList[1];
                        break;
                }

                // Read back when deciding whether the House_2 column may be shown.
                dtgPositions2.Tag = 1;
                // D_2, S_2 and M_2 are all bound to Lon and differ only in format. The D_2 format
                // depends on whether seconds are shown.
                dtgPositions2.Columns["D_2"].DataPropertyName = @"Lon";
                dtgPositions2.Columns["D_2"].DefaultCellStyle.Format = Config.My.CoordinatesShowSeconds ? "?Dms" : "DD";
                dtgPositions2.Columns["S_2"].DataPropertyName = @"Lon";
                dtgPositions2.Columns["S_2"].DefaultCellStyle.Format = "?$";
                dtgPositions2.Columns["M_2"].DataPropertyName = @"Lon";
                // Grid 1 is shown only when a first chart exists. That guard lets the grid-1 block
                // below read Desk.Charts[0] directly.
                dtgPositions1.Visible = Desk.Charts[0] != null;
                dtgPositions2.Visible = true;

                lblChart2Info.Visible = true;
                lblChart3Info.Visible = false;
                lblChart2Info.Text = Desk.Charts[1].Header;
                lblChart2Info.AutoResize();
                flpCalendar2.Acal = Desk.Acal[1];
                flpCalendar2.Visible = true;
            }
            else
            {
                lblChart2Info.Visible = false;
                lblChart3Info.Visible = false;
                flpCalendar2.Visible = false;

                // With one chart, labels 2 and 3 are reused to show the source charts listed in
                // CalcMethod.Reference. count is a nullable int, and a null anywhere in the chain
                // makes the comparison false. For example, a Reference of length 1 shows label 2
                // and leaves label 3 hidden.
                int? count = Desk.Charts[0]?.CalcMethod?.Reference?.Length;
                if (count > 0 && Desk.Charts[0].CalcMethod.Reference[0] != null)
                {
                    lblChart2Info.Text = $@"{Str.GetResourceString("Source chart")}: {Desk.Charts[0].CalcMethod.Reference[0].Header}";
                    lblChart2Info.AutoResize();
                    lblChart2Info.Visible = true;
                }

                // Recomputes the same length for the second source chart, which needs count > 1.
                count = Desk.Charts[0]?.CalcMethod?.Reference?.Length;
                if (count > 1 && Desk.Charts[0].CalcMethod.Reference[1] != null)
                {
                    lblChart3Info.Text = $@"{Str.GetResourceString("Source chart")} 2: {Desk.Charts[0].CalcMethod.Reference[1].Header}";
                    lblChart3Info.AutoResize();
                    lblChart3Info.Visible = true;
                }

                // grids
                dtgPositions1.Columns["House2"].Visible = false;
                dtgPositions1.Visible = Desk.Charts[0] != null;

                // In single-chart mode, grid 2 shows the first chart's latitudes, and only when
                // CoodrinatesShowCoLat is on.
                if (Desk.Charts[0] == null || !Config.My.CoodrinatesShowCoLat)
                {
                    dtgPositions2.Visible = false;
                }
                else
                {
                    // Sorted mode: a missing latitude is treated as 0, and zero-latitude rows are
                    // dropped. When CoordinatesCoLatUseFilter is on, house-related bodies are
                    // dropped too. The remaining rows are sorted by LatToShow.
                    if (Config.My.CoordinatesOrder[2] != 0)
                    {
                        bsCoorList2.DataSource = new BindingSource(
                            Desk.CoorList[0]
                                                .Where(item =>
                                                {
                                                    var lat = item.LatToShow ?? (Degree)0d;
                                                    if ((double)lat == 0d) return false;
                                                    return !Config.My.CoordinatesCoLatUseFilter ||
                                                           !BodyGroup.HouseRelated.Contains(item.Obj);
                                                })
                                                .OrderBy(item => item.LatToShow), null);
                    }
                    else
                    {
                        // Unsorted mode keeps the list order. Rows with a zero latitude, or
                        // house-related rows under the filter, survive only when Obj is Body.None.
                        // A row with a null latitude is kept here, although the sorted branch
                        // drops it.
                        bsCoorList2.DataSource = new BindingSource(
                            Desk.CoorList[0]
                                                .Where(item =>
                                                {
                                                    var lat = item.LatToShow;
                                                    if ((lat.HasValue && (double)lat.Value == 0d) ||
                                                        (Config.My.CoordinatesCoLatUseFilter &&
                                                         BodyGroup.HouseRelated.Contains(item.Obj)))
                                                        return item.Obj == Body.None;
                                                    return true;
                                                }), null);
                    }

                    // Tag 0 keeps the House_2 column hidden further down.
                    dtgPositions2.Tag = 0;
                    dtgPositions2.Columns["D_2"].DataPropertyName = @"LatToShow";
                    // The same D_2, S_2 and M_2 columns are rebound to LatToShow, with their own
                    // formats.
                    dtgPositions2.Columns["D_2"].DefaultCellStyle.Format = Config.My.CoordinatesShowSeconds ? "+dms" : "dd";
                    dtgPositions2.Columns["S_2"].DataPropertyName = @"LatToShow";
                    dtgPositions2.Columns["S_2"].DefaultCellStyle.Format = "N";
                    dtgPositions2.Columns["M_2"].DataPropertyName = @"LatToShow";
                    dtgPositions2.Columns["House2_2"].Visible = false;
                    dtgPositions2.Visible = true;
                }
            }

            // Grid 1's source is set only after both branches, because the House2Pos filter and
            // the House column rule read the House2 visibility that each branch sets.
            if (dtgPositions1.Visible)
            {
                CoorOrder co = Config.My.CoordinatesOrder[0];
                switch (co)
                {
                    case CoorOrder.Position:
                        bsCoorList1.DataSource = new BindingSource(
                            Desk.CoorList[0]
                                                .Where(item => item.Obj != 0)
                                                .OrderBy(item => item.Lon), null);
                        break;
                    case CoorOrder.HousePos:
                        bsCoorList1.DataSource = new BindingSource(
                            Desk.CoorList[0]
                                                .Where(item => item.Obj != 0 || (Desk.Charts[0]?.HouseSys ?? HS.None) == HS.None)
                                                .OrderBy(item => item.HouseLon), null);
                        break;
                    case CoorOrder.House2Pos:
                        bsCoorList1.DataSource = new BindingSource(
                            Desk.CoorList[0]
                                                .Where(item => !(dtgPositions1.Columns["House2"].Visible && item.Obj==0))
                                                .OrderBy(item => item.H2), null);
                        break;
                    default:
                        // Unfiltered binding, as for grid 2.
                        bsCoorList1.DataSource = Desk.CoorList[0];
                        break;
                }

                dtgPositions1.Columns["D"].DefaultCellStyle.Format = Config.My.CoordinatesShowSeconds ? "?Dms" : "DD";
                // The M column is hidden when seconds are shown.
                dtgPositions1.Columns["M"].Visible = !Config.My.CoordinatesShowSeconds;
                // isOriginal chooses between the coordinate-label color and the plain wheel fore
                // color.
                dtgPositions1.Columns["Planet"].DefaultCellStyle.ForeColor = isOriginal ? wcs.WheelColorCoordinatesLabels
                                                                                   : wcs.WheelForeColor;
                // The House column needs either a house system on the first chart or the House2
                // column shown, and also the CoodrinatesShowHouses setting.
                dtgPositions1.Columns["House"].Visible = ((Desk.Charts[0].HouseSys != 0) || dtgPositions1.Columns["House2"].Visible) && Config.My.CoodrinatesShowHouses;
            }

            if (dtgPositions2.Visible)
            {
                dtgPositions2.Columns["M_2"].Visible = !Config.My.CoordinatesShowSeconds;
                dtgPositions2.Columns["Planet_2"].DefaultCellStyle.ForeColor = isOriginal ? wcs.WheelColorCoordinatesLabels
                                                                                   : wcs.WheelForeColor;
                DataGridViewColumn col = dtgPositions2.Columns["House_2"];
                // Every branch that shows grid 2 sets its Tag to 1 or 0 first, so this cast reads
                // one of those values. House_2 is shown only for the second chart's longitudes.
                col.Visible = (int)dtgPositions2.Tag == 1 &&
                              ((Desk.Charts[1]?.HouseSys ?? HS.None) != HS.None || dtgPositions2.Columns["House2_2"].Visible) &&
                              Config.My.CoodrinatesShowHouses;
            }

            // Runs after all bindings and column visibilities are final.
            InvalidatePositions(false);
            // <-- ResetChartsPanelElements
        }

        /// <summary>
        /// Full reset in this order: panel contents, wheel, panel layout, then chart-list
        /// selection.
        /// </summary>
        void ResetCharts()
        {
            ResetChartsPanelElements();
            this.ResetWheel();
            InvalidateChartsPanel(false);
            // An empty chart list has no first row to move to.
            if (bsChartList.Count <= 0) return;
            bsChartList.MoveFirst();
        }
        /// <summary>
        /// Resets the wheel, then repaints it and its containing panel, without touching the grids
        /// or the layout.
        /// </summary>
        void RefreshWheel()
        {
            this.ResetWheel();
            wheelCharts.Refresh();
            pnlChart.Refresh();
        }

        // Для списка диаграмм

        void ResetChartListSettings()
        {
            // Applies the Settings.Default chart-list options to dgvChartList: cell borders,
            // header border, column fill and text wrapping for the name and type columns.
            dgvChartList.CellBorderStyle = Settings.Default.ChartListGridMode;

            // The column header border is drawn only for the Single and SingleHorizontal cell
            // border modes.
            if (Settings.Default.ChartListGridMode == DataGridViewCellBorderStyle.Single ||
                Settings.Default.ChartListGridMode == DataGridViewCellBorderStyle.SingleHorizontal)
            {
                dgvChartList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            }
            else
            {
                dgvChartList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            }

            // Fill makes colName and colType share the free width, and NotSet leaves their widths
            // as set.
            if (Settings.Default.ChartListAutoFitColumns)
            {
                dgvChartList.Columns["colName"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvChartList.Columns["colType"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            else
            {
                dgvChartList.Columns["colName"].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                dgvChartList.Columns["colType"].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            }

            // Wrapping lets long names and types span several lines in a cell.
            if (Settings.Default.ChartListMultiline)
            {
                dgvChartList.Columns["colName"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dgvChartList.Columns["colType"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            else
            {
                dgvChartList.Columns["colName"].DefaultCellStyle.WrapMode = DataGridViewTriState.NotSet;
                dgvChartList.Columns["colType"].DefaultCellStyle.WrapMode = DataGridViewTriState.NotSet;
            }

            dgvChartList.Refresh();
        }

        #region InvalidateChartsPanel

        /// <summary>
        ///     Ресайз панели диаграмм. Нужно вызвать после каждой операции, которая влияет
        ///     на размер отрисовываемого элемента (WheelNatal !!)
        /// </summary>
        void InvalidateChartsPanel(bool labelsOnScreen = false)
        {
            ConfigInfoUpdate(labelsOnScreen);

            wheelCharts.Refresh();

            // The second and third info labels are repositioned only when visible, after the wheel
            // has been refreshed.
            if (lblChart2Info.Visible)
                 lblChart2InfoLocationUpdate();

            if (lblChart3Info.Visible)
                lblChart3InfoLocationUpdate();

            pnlChart.Refresh();

            // Resizes the chart list last, after the panel has been redrawn.
            ChartListAutoResize(false);
        }
        #endregion
    }
}
