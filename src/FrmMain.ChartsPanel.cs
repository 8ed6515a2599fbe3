/*
 * Fills the main form's chart panel from the current desk and settings: the info labels over the
 * wheel, the two coordinate grids, the global settings text and the chart list layout.
 * ResetChartsPanelElements sets the labels and grids, then calls InvalidatePositions to size the
 * grids and the side panels. ResetCharts chains that with ResetWheel and InvalidateChartsPanel.
 * The second grid's Tag records its role: 1 means it lists the second chart, 0 means it lists the
 * first chart's latitudes. InvalidatePositions and the House_2 rule read that Tag whenever the
 * grid is visible.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Garvevia.Properties;
using static Garvevia.Str;

namespace Garvevia
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// A null wcs falls back to Config.Wcs. A null useColors is resolved from the config for
        /// the local checks, but it is passed on to SetChartColors unchanged.
        /// </summary>
        void ResetChartsPanelElements(WheelColorSettings wcs = null, bool? useColors = null, bool chartListAsWell = true)
        {
            if (wcs == null) wcs = Config.Wcs;
            bool uscol = useColors ?? Config.My.WheelUseColors;
            SetChartColors(wcs, useColors, chartListAsWell);
            FontSizeInfoDelta = Config.My.FontDeltaInfo;
            FontSizeCoorDelta = Config.My.FontDeltaCoor;
            // This is the number of reference charts behind the first chart. It is 0 when the
            // chart, its method or its reference array is missing, so the value is never null.
            int? refLen = Desk.Charts[0]?.CalcMethod?.Reference?.Length ?? 0;

            lblChart1Info.Text = Desk.Charts[0]?.GetExtendedHeader() ?? string.Empty;
            lblChart1Info.AutoResize();

            // With two charts, each grid's House2 column depends on the other chart's house
            // system. dtgPositions1 uses Charts[1] and dtgPositions2 uses Charts[0].
            if (Desk.TwoChartsSelected)
            {
                dtgPositions1.Columns["House2"].Visible = Desk.Charts[1].HouseSys != HS.None && Config.My.CoodrinatesShowHouse2;
                bsCoorList2.DataSource = Desk.CoorList[1];
                dtgPositions2.Tag = 1;
                // The columns are bound to longitude again because single-chart mode may have left
                // them bound to latitude.
                dtgPositions2.Columns["Position_2"].DataPropertyName = "LonStr";
                dtgPositions2.Columns["D_2"].DataPropertyName = "Lon";
                dtgPositions2.Columns["S_2"].DataPropertyName = "Lon";
                dtgPositions2.Columns["S_2"].DefaultCellStyle.Format = "$";
                dtgPositions2.Columns["M_2"].DataPropertyName = "Lon";
                dtgPositions2.Columns["D_2"].DefaultCellStyle.Format = "DD";
                dtgPositions2.Columns["House2_2"].Visible = Desk.Charts[0]?.HouseSys != HS.None && Config.My.CoodrinatesShowHouse2;
                dtgPositions1.Visible = true;
                dtgPositions2.Visible = true;

                lblChart2Info.Visible = true;
                lblChart2Info.Text = Desk.Charts[1].GetExtendedHeader();
                lblChart2Info.AutoResize();
                lblChart3Info.Visible = false;
            }
            else
            {
                // With one chart, labels 2 and 3 stay hidden unless the chart was computed from
                // references. For example, refLen 1 with a non-null first entry shows only label
                // 2, prefixed "Source chart". A second reference shows in label 3 as "Source chart
                // 2".
                lblChart2Info.Visible = false;
                lblChart3Info.Visible = false;
                if (refLen > 0 && Desk.Charts[0].CalcMethod.Reference[0] != null)
                {
                    lblChart2Info.Text = string.Format("{1}: {0}", Desk.Charts[0].CalcMethod.Reference[0].GetHeader(false, true), GetResourceString("Source chart"));
                    lblChart2Info.AutoResize();
                    lblChart2Info.Visible = true;
                }
                if (refLen > 1 && Desk.Charts[0].CalcMethod.Reference[1] != null)
                {
                    lblChart3Info.Text = string.Format("{1} 2: {0}", Desk.Charts[0].CalcMethod.Reference[1].GetHeader(false, true), GetResourceString("Source chart"));
                    lblChart3Info.AutoResize();
                    lblChart3Info.Visible = true;
                }

                // There is no second chart whose houses could be shown.
                dtgPositions1.Columns["House2"].Visible = false;
                dtgPositions1.Visible = Desk.Charts[0] != null;
                // Rows whose latitude is exactly zero are dropped, unless Obj is Body.None. The
                // filtered list is a copy, so InvalidatePositions builds it again when its
                // updateDS argument is true.
                if (Desk.Charts[0] != null && Config.My.CoodrinatesShowCoLat)
                {
                    bsCoorList2.DataSource = new BindingSource(
                        Desk.CoorList[0].Where(item => (double?)item.Lat != 0d || item.Obj == Body.None).ToList(), null);
                    // Tag 0 marks latitude mode. It keeps the House_2 column hidden and lets
                    // InvalidatePositions rebuild this list.
                    dtgPositions2.Tag = 0;
                    dtgPositions2.Columns["Position_2"].DataPropertyName = "LatStr";
                    dtgPositions2.Columns["D_2"].DataPropertyName = "Lat";
                    dtgPositions2.Columns["D_2"].DefaultCellStyle.Format = "dd";
                    dtgPositions2.Columns["S_2"].DataPropertyName = "Lat";
                    dtgPositions2.Columns["S_2"].DefaultCellStyle.Format = "N";
                    dtgPositions2.Columns["M_2"].DataPropertyName = "Lat";
                    dtgPositions2.Columns["House2_2"].Visible = false;
                    dtgPositions2.Visible = true;
                }
                else
                {
                    dtgPositions2.Visible = false;
                }
            }
            // Mono's grid keeps its columns bound to the properties they had (longitude or latitude): bind it again.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT && dtgPositions2.Visible)
            {
                dtgPositions2.DataSource = null;
                dtgPositions2.DataSource = bsCoorList2;
            }

            //DataGridViewPositions1
            if (dtgPositions1.Visible)
            {
                // When colours are in use and highlighting is enabled, the single Position text
                // column is swapped for the separate D, S and M columns.
                bool highlight = uscol && wcs.WheelHighlightElementsCoordinates;
                dtgPositions1.Columns["Position"].Visible = !highlight;
                dtgPositions1.Columns["D"].Visible = highlight;
                dtgPositions1.Columns["S"].Visible = highlight;
                dtgPositions1.Columns["M"].Visible = highlight;
                dtgPositions1.Columns["Planet"].DefaultCellStyle.ForeColor = uscol
                    ? wcs.WheelColorCoordinatesLabels
                    : wcs.WheelForeColor;
                // Houses are shown if the chart has a house system or the House2 column is
                // visible, and only if the houses setting is on.
                dtgPositions1.Columns["House"].Visible = ((Desk.Charts[0].HouseSys != HS.None) || dtgPositions1.Columns["House2"].Visible) && Config.My.CoodrinatesShowHouses;
            }

            //DataGridViewPositions2
            if (dtgPositions2.Visible)
            {
                bool highlight = uscol && wcs.WheelHighlightElementsCoordinates;
                dtgPositions2.Columns["Position_2"].Visible = !highlight;
                dtgPositions2.Columns["D_2"].Visible = highlight;
                dtgPositions2.Columns["S_2"].Visible = highlight;
                dtgPositions2.Columns["M_2"].Visible = highlight;
                dtgPositions2.Columns["Planet_2"].DefaultCellStyle.ForeColor = uscol
                    ? wcs.WheelColorCoordinatesLabels
                    : wcs.WheelForeColor;
                // House_2 can appear only in two-chart mode (Tag 1). It also needs the second
                // chart to have houses or House2_2 to be visible.
                dtgPositions2.Columns["House_2"].Visible = (int)dtgPositions2.Tag == 1
                    && ((Desk.Charts[1]?.HouseSys ?? HS.None) != HS.None || dtgPositions2.Columns["House2_2"].Visible)
                    && Config.My.CoodrinatesShowHouses;
            }

            // false: the latitude list was just assigned above, so rebuilding it here would be
            // redundant.
            InvalidatePositions(false);
        }

        /// <summary>
        /// Full reset: first the labels and grids, then the wheel, then the repaint and label
        /// positions, which depend on the sizes set earlier.
        /// </summary>
        void ResetCharts()
        {
            ResetChartsPanelElements();
            ResetWheel();
            InvalidateChartsPanel();
        }

        /// <summary>
        /// Rebuilds and repaints only the wheel. Grids and labels are left as they are.
        /// </summary>
        void RefreshWheel()
        {
            ResetWheel();
            wheelCharts.Invalidate();
            pnlChart.Invalidate();
        }

        /// <summary>
        /// labelsOnScreen is passed to ConfigInfoUpdate. Labels 2 and 3 are moved only when
        /// visible, because their position depends on their current width.
        /// </summary>
        void InvalidateChartsPanel(bool labelsOnScreen = false)
        {
            ConfigInfoUpdate(labelsOnScreen);
            wheelCharts.Invalidate();
            if (lblChart2Info.Visible) lblChart2InfoLocationUpdate();
            if (lblChart3Info.Visible) lblChart3InfoLocationUpdate();
            pnlChart.Invalidate();
            ChartListAutoResize();
        }

        /// <summary>
        /// Both side panels get the width of the wider visible grid plus 5. For example, grids 180
        /// and 210 wide give panels of 215.
        /// </summary>
        void InvalidatePositions(bool updateDS = true)
        {
            PositionsAutoResize(dtgPositions1);
            var w = dtgPositions1.Width;
            if (dtgPositions2.Visible)
            {
                if (updateDS && (int)dtgPositions2.Tag == 0)
                    bsCoorList2.DataSource = new BindingSource(Desk.CoorList[0].Where(item =>
                        (double?)item.Lat != 0d || item.Obj == Body.None).ToList(), null);
                // Sized after the possible rebuild so the width fits the current rows.
                PositionsAutoResize(dtgPositions2);
                if (dtgPositions2.Width > w) w = dtgPositions2.Width;
            }
            w += 5;
            pnlChart1i.Width = w;
            pnlChart2i.Width = w;
            // Aligned to the panel's new width (the grid may have grown or shrunk with the charts shown).
            dtgPositions2.Location = new Point(pnlChart2i.Width - dtgPositions2.Width, dtgPositions2.Location.Y);
            // Runs last, after the panels have their final width.
            PositionsUpdateHeight();
        }

        /// <summary>
        /// Lists only the settings that differ from the defaults: a non-tropical zodiac, a
        /// non-ecliptic coordinate system, and a harmonic other than 1. Each part ends with ", "
        /// except the harmonic.
        /// </summary>
        void ConfigInfoUpdate(bool labelOnScreen = false)
        {
            StringBuilder sb = new StringBuilder();
            var z = Config.Zod;
            if (z.Kind != ZodType.Tropical)
            {
                sb.AppendFormat("{0}: {1}", GetResourceString("Zodiac"), z.Name);
                sb.Append(", ");
            }
            if (Config.My.SysCoor != SysCoord.Ecliptic)
                sb.AppendFormat("{0}: {1}, ", GetResourceString("Coordinate system"), EnumItem<SysCoord>.GetEnumDescription(Config.My.SysCoor));
            if (Config.My.Harmonic != 1)
                sb.AppendFormat("{1}: H{0}", Config.My.Harmonic, GetResourceString("Harmonic"));
            // The trim removes the separator left by the last part. For example, a non-tropical
            // zodiac named N with no other changes gives "Zodiac: N, ", which becomes "Zodiac: N".
            // With no changes the text is empty.
            tsslGlobal.Text = sb.ToString().TrimEnd(',', ' ');

            tsslGlobal.Visible = !string.IsNullOrWhiteSpace(tsslGlobal.Text);
            lblGlobal.Text = tsslGlobal.Text;
            // The on-screen label is shown when the caller asks for it or the form is borderless,
            // and only if there is text.
            labelOnScreen = labelOnScreen || FormBorderStyle == FormBorderStyle.None;
            if (!labelOnScreen || string.IsNullOrWhiteSpace(lblGlobal.Text))
            {
                lblGlobal.Visible = false;
                return;
            }
            Size classic = new Size(lblGlobal.Width, lblGlobal.Height);
            // The text is measured with word wrap inside the label's current size. The height is
            // then set so that wrapped lines, plus the padding, fit.
            Size s = TextRenderer.MeasureText(lblGlobal.Text, lblGlobal.Font, classic, TextFormatFlags.WordBreak);
            lblGlobal.Visible = true;
            lblGlobal.Height = s.Height + lblGlobal.Padding.Vertical;
        }

        /// <summary>
        /// Applies the chart list's appearance settings. Row heights are reset afterwards because
        /// the wrap mode may have changed.
        /// </summary>
        void ResetChartListSettings()
        {
            dgvChartList.CellBorderStyle = Settings.Default.ChartListGridMode;

            // Header borders are drawn only for the Single and SingleHorizontal cell styles. Every
            // other style gets no header border.
            if (Settings.Default.ChartListGridMode == DataGridViewCellBorderStyle.Single ||
                Settings.Default.ChartListGridMode == DataGridViewCellBorderStyle.SingleHorizontal)
            {
                dgvChartList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            }
            else
            {
                dgvChartList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            }

            if (Settings.Default.ChartListAutoFitColumns)
            {
                // Fill lets the name and type columns share the grid's free width. NotSet returns
                // them to the grid's own sizing mode.
                dgvChartList.Columns["colName"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvChartList.Columns["colType"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            else
            {
                dgvChartList.Columns["colName"].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                dgvChartList.Columns["colType"].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            }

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
            // Rows grown for wrapped text (dgvChartList_CellPainting) start again from the
            // template's height.
            foreach (DataGridViewRow row in dgvChartList.Rows)
                row.Height = dgvChartList.RowTemplate.Height;

            // Repaints so the new borders and wrap mode show at once.
            dgvChartList.Refresh();
        }

        /// <summary>
        /// Column 3 is refitted only when dgvChartListAutoResizeNeed is set and auto-fit is on, or
        /// when force is true. Either path clears the flag, so repeated calls do nothing until the
        /// flag is set again.
        /// </summary>
        void ChartListAutoResize(bool force = false)
        {
            if (force) {
                this.dgvChartList.AutoResizeColumn(3);
                dgvChartListAutoResizeNeed = false;
            } else {
                if (dgvChartListAutoResizeNeed) {
                    if (Settings.Default.ChartListAutoFitColumns) {
                        this.dgvChartList.AutoResizeColumn(3);
                        dgvChartListAutoResizeNeed = false;
                    }
                }
            }
        }

        /// <summary>
        /// Right-aligns label 2 3 pixels inside pnlChart2i's right edge and keeps its current Y.
        /// </summary>
        void lblChart2InfoLocationUpdate()
        {
            lblChart2Info.Location = new Point(pnlChart2i.Location.X + pnlChart2i.Width - lblChart2Info.Width - 3, lblChart2Info.Location.Y);
        }

        void lblChart3InfoLocationUpdate()
        {
            // The X follows label 2's rule. The Y places the label's bottom 3 pixels above
            // pnlChart2i's height.
            lblChart3Info.Location = new Point(pnlChart2i.Location.X + pnlChart2i.Width - lblChart3Info.Width - 3,
                pnlChart2i.Height - lblChart3Info.Height - 3);
        }
    }
}
