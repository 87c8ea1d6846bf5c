/*
 * Draws band titles and bar series for the chart control, working through the renderer held in
 * m_rd and restoring its clip rectangle after each clipped draw. DrawBarSeries works through the Y
 * axes one at a time. For each axis it gathers the visible bar series bound to it and merges their
 * points into groups keyed by point index or by X value. It then sets each group's centre pixel
 * according to the grouping mode and builds one rectangle per value according to the stacking
 * mode. Finally it draws all shadows, then the filled bars with hover highlighting, then the
 * labels. The rectangles, fills and shadow draw data are left on each series, and the group list
 * with its first and last group on the axis. DrawBandTitle places one band's title at an edge or
 * the centre of that band's border rectangle on a given sweep page.
 */
namespace Arction.LightningChartBasic
{
	#region Using directives.
	using Arction.Licensing;
	using Arction.LightningChartBasic.Axes;
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using System.Collections;
	using System.Runtime.CompilerServices;
	using Arction.LightningChartBasic.Titles;
    using Arction.LightningChartBasic.Series;
    using System.Reflection.Emit;
	#endregion

	#region LightningChartBasic
	/// <summary>
	/// Chart control.
	/// </summary>
    public partial class LightningChartBasic : UserControl, IChildPropertyChangedListener
	{
		#region Render

        /// <summary>
        /// Builds the anchor point and alignment from the title's horizontal and vertical settings
        /// and adds the title's own pixel offset. It queues the optional shadow and the title text
        /// as one text batch and draws the filled, bordered background box first. It then sets the
        /// clip by the band's axis binding and by whether the title is kept inside the graph
        /// margins, draws the batch, and restores the previous clip.
        /// </summary>
        private void DrawBandTitle(Band band, int sweepPageIndex, Rectangle rectClipSweepPage)
        {
            int iBandTitleAnchorPointX = 0;
            int iBandTitleAnchorPointY = 0;
            Alignment titleAlignmentHoriz;
            Alignment titleAlignmentVert;

            RectangleF rectBand = RectangleF.Empty;
            // Page 0 uses the band's first border rectangle; any other index, not only 1, uses the
            // second.
            if (sweepPageIndex == 0)
                rectBand = band.m_rectBorderPage0;
            else
                rectBand = band.m_rectBorderPage1;

            // Edge anchors sit inside the border by its width. A left-aligned title is anchored at
            // X + border width and paired with Far alignment. The right edge, in the final branch,
            // is paired with Near, and centre with Center.
            if (band.m_title.m_enumHorizAlign == AlignmentHorizontal.Left)
            {
                iBandTitleAnchorPointX = ChartTools.RoundToInt(rectBand.X + band.m_fBorderWidth);
                titleAlignmentHoriz = Alignment.Far;
            }
            else if (band.m_title.m_enumHorizAlign == AlignmentHorizontal.Center)
            {
                iBandTitleAnchorPointX = ChartTools.RoundToInt(rectBand.X + (rectBand.Width / 2f));
                titleAlignmentHoriz = Alignment.Center;
            }
            else
            {
                iBandTitleAnchorPointX = ChartTools.RoundToInt(rectBand.X + rectBand.Width - band.m_fBorderWidth);
                titleAlignmentHoriz = Alignment.Near;
            }

            // Same scheme vertically: top edge plus border width with Far, middle with Center,
            // bottom edge minus border width with Near. Example: band Y 100, height 40, border 2
            // gives 102, 120 or 138.
            if (band.m_title.m_enumVertAlign == AlignmentVertical.Top)
            {
                iBandTitleAnchorPointY = ChartTools.RoundToInt(rectBand.Y + band.m_fBorderWidth);
                titleAlignmentVert = Alignment.Far;
            }
            else if (band.m_title.m_enumVertAlign == AlignmentVertical.Center)
            {
                iBandTitleAnchorPointY = ChartTools.RoundToInt(rectBand.Y + (rectBand.Height / 2f));
                titleAlignmentVert = Alignment.Center;
            }
            else
            {
                iBandTitleAnchorPointY = ChartTools.RoundToInt(rectBand.Y + rectBand.Height - band.m_fBorderWidth);
                titleAlignmentVert = Alignment.Near;
            }

            // The user offset is applied after alignment, so it shifts the already aligned anchor
            // by whole pixels.
            iBandTitleAnchorPointX += band.m_title.m_offset.X;
            iBandTitleAnchorPointY += band.m_title.m_offset.Y;

            PointInt anchor = new PointInt(iBandTitleAnchorPointX, iBandTitleAnchorPointY);

            List<BatchTextDrawItem> listBatchTextDrawItems = new List<BatchTextDrawItem>();

            // Measuring happens only while the cached rectangle is empty, so the result is reused
            // on later frames. The same field is passed by ref to both batch items below.
            if (band.m_title.m_rectTextMeasured == Rectangle.Empty)
                band.m_title.m_rectTextMeasured = m_rd.MeasureString(band.m_title.m_strTitleText, band.m_title.m_font);

            //Shadow
            if (band.m_title.m_shadow.m_bVisible)
            {
                // The shadow item is a copy of the title moved by the shadow offset. It is added
                // to the list before the main text item.
                PointInt anchorShadow = new PointInt(iBandTitleAnchorPointX + band.m_title.m_shadow.m_offset.X, iBandTitleAnchorPointY + band.m_title.m_shadow.m_offset.Y);
                listBatchTextDrawItems.Add(new BatchTextDrawItem(band.m_title.m_strTitleText, anchorShadow, band.m_title.m_font, band.m_title.m_shadow.m_color, titleAlignmentHoriz, titleAlignmentVert, band.m_title.m_dAngle, ref band.m_title.m_rectTextMeasured));
            }

            BatchTextDrawItem currentBtdi = new BatchTextDrawItem(band.m_title.m_strTitleText, anchor, band.m_title.m_font, band.m_title.m_color, titleAlignmentHoriz, titleAlignmentVert, band.m_title.m_dAngle, ref band.m_title.m_rectTextMeasured);

            listBatchTextDrawItems.Add(currentBtdi);

            // The background box is drawn before the clip below is changed. It is centred on the
            // text's computed centre with a 0.5, 0.5 pivot and rotated by the title angle. It gets
            // the limit-inside-margins flag as its own argument.
            PointInt ptCenter = m_rd.CalcCenterPointOfBatchTextDrawItem(currentBtdi);
            DrawRectFillRotatedBordered(new SizeInt(band.m_title.m_rectTextMeasured.Width, band.m_title.m_rectTextMeasured.Height), band.m_title.m_fill, band.m_title.m_bLimitInsideGraphMargins, band.m_title.m_dAngle, 
                band.m_title.m_border.m_style, band.m_title.m_border.m_fWidth, band.m_title.m_border.m_color1, band.m_title.m_border.m_color2, new PointFloat(0.5f,0.5f), ptCenter);

            //Batch draw
            Rectangle clipRectPrev = m_rd.GetClipRect();

            // Titles kept inside the margins are clipped vertically to the graph. A Y-bound band
            // is also clipped horizontally to the graph. An X-bound band is clipped to the sweep
            // page's horizontal span instead.
            if (band.m_title.m_bLimitInsideGraphMargins)
            {
                Rectangle graphRect = m_drawRoundGraphRect;

                if (band.m_enumBinding == AxisBinding.YAxis)
                    m_rd.SetClipRect(graphRect);
                else
                {
                    m_rd.SetClipRect(new Rectangle(rectClipSweepPage.X, graphRect.Y, rectClipSweepPage.Width, graphRect.Height));
                }
            }
            else
            {
                // Without the margin limit, an X-bound title is still held to its sweep page's
                // columns but may use the full client height. A Y-bound title gets Rectangle.Empty
                // as its clip.
                if (band.m_enumBinding == AxisBinding.XAxis)
                {
                    m_rd.SetClipRect(new Rectangle(rectClipSweepPage.X, 0, rectClipSweepPage.Width, m_iClientSizeH));
                }
                else
                {
                    m_rd.SetClipRect(Rectangle.Empty);
                }
            }

            // The previous clip is restored after the batch so later drawing keeps the caller's
            // clip.
            m_rd.DrawRotatedStringBatch(listBatchTextDrawItems);
            m_rd.SetClipRect(clipRectPrev);
        }

        /// <summary>
        /// Orders groups by ascending X. DrawBarSeries passes it to List.Sort only in ByXValue
        /// grouping, so group centres and the axis's first and last group follow X order.
        /// </summary>
        private static int CompareBarGroupData(BarGroupData bgd1, BarGroupData bgd2)
        {
            if (bgd1.m_dX < bgd2.m_dX)
                return -1;
            else if (bgd1.m_dX == bgd2.m_dX)
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// Each Y axis is handled in turn. Data flows from the series values into BarGroupData
        /// groups. The groups yield rectangles in each series' m_listBarRects, and those rectangles
        /// drive both the fills and the labels. The graph segment top moves between axes only for
        /// stacked Y-axis layouts, so every per-axis pixel value is computed against the current
        /// segment.
        /// </summary>
        private void DrawBarSeries()
        {
            GraphSegmentInfo gsdi = m_drawRoundGsdi;
            // Starts at the first segment and is advanced at the bottom of the axis loop.
            int iGraphSegmentTop = gsdi.FirstSegmentTop;

            foreach (AxisY yAxis in this.m_listYAxes)
            {
                List<BarSeries> listBarSeriesActuals = new List<BarSeries>();
                int iSeriesMaxCount = 0;
                int iWidthPerGroup = -1;
                int iGroupsCount = 0;
                // Pixel Y of value 0 on this axis within the current segment. Unstacked bars grow
                // from here in either direction, and stacked bars start here.
                float fYBase = ValueToCoord(0, 0, iGraphSegmentTop, gsdi.SegmentHeight, 0, 1, yAxis).Y;

                foreach (BarSeries series in this.m_listBarSeries)
                {
                    // Only visible series bound to this axis count. Their rectangle lists are
                    // cleared here so they hold only this frame's bars. The longest value array
                    // sets how many data indices the grouping loop visits.
                    if (!series.m_bVisible || series.m_axisY != yAxis)
                        continue;
                    series.m_listBarRects.Clear();
                    listBarSeriesActuals.Add(series);

                    if (series.m_aValues.Length > iSeriesMaxCount)
                        iSeriesMaxCount = series.m_aValues.Length;
                }

                List<BarGroupData> listBarGroupData = new List<BarGroupData>();

                yAxis.m_listBarGroupData = listBarGroupData;

                // Walks data indices in the outer loop and series in the inner loop. New groups
                // are therefore appended in first-seen order, and within a group the series appear
                // in the order of m_listBarSeries. A series shorter than the current index is
                // skipped.
                for (int iDataIndex = 0; iDataIndex < iSeriesMaxCount; ++iDataIndex)
                {
                    //Clustered - group by X value
                    foreach (BarSeries series in listBarSeriesActuals)
                    {
                        if (iDataIndex >= series.m_aValues.Length)
                            continue;

                        bool bGroupFound = false;

                        // The group key is the point index unless grouping is ByXValue, which uses
                        // the point's X. Keys are matched by exact double equality.
                        double dGroupX = iDataIndex;
                        if (m_barViewOptions.m_enumGrouping == BarsGrouping.ByXValue)
                            dGroupX = series.m_aValues[iDataIndex].X;

                        // Linear search for an existing group with this key. On a match the value,
                        // its series, the series' bar width and the absolute Y are added. A series
                        // with two points at the same X therefore adds two entries to one group.
                        foreach (BarGroupData gd in listBarGroupData)
                        {
                            if (gd.m_dX == dGroupX)
                            {
                                bGroupFound = true;
                                gd.m_listValues.Add(series.m_aValues[iDataIndex]);
                                gd.m_listBarSeries.Add(series);
                                gd.m_iBarsWidthSum += series.m_iBarWidth;
                                gd.m_dYAbsValuesSum += Math.Abs(series.m_aValues[iDataIndex].Y);
                                break;
                            }
                        }

                        // No match found, so a new group starts with this single entry. Every
                        // group thus holds at least one bar, which keeps the later divisions by
                        // bar count from dividing by zero.
                        if (!bGroupFound)
                        {
                            BarGroupData gdNew = new BarGroupData();
                            gdNew.m_dX = dGroupX;
                            gdNew.m_listValues.Add(series.m_aValues[iDataIndex]);
                            gdNew.m_listBarSeries.Add(series);
                            gdNew.m_iBarsWidthSum += series.m_iBarWidth;
                            gdNew.m_dYAbsValuesSum += Math.Abs(series.m_aValues[iDataIndex].Y);

                            listBarGroupData.Add(gdNew);
                        }
                    }
                }

                iGroupsCount = listBarGroupData.Count;

                // ByXValue sorts the groups by X and centres each one at its axis pixel. The
                // index-based modes instead share the plot width between the groups in list order.
                if (m_barViewOptions.m_enumGrouping == BarsGrouping.ByXValue)
                {
                    Comparison<BarGroupData> comparison = new Comparison<BarGroupData>(CompareBarGroupData);
                    listBarGroupData.Sort(comparison);

                    for (int i = 0; i < iGroupsCount; ++i)
                    {
                        listBarGroupData[i].m_iCenterXCoord = ChartTools.RoundToInt(XValueToCoord(listBarGroupData[i].m_dX));
                    }
                }
                else if (m_barViewOptions.m_enumGrouping == BarsGrouping.ByIndex)
                {
                    // Integer division of the plot width. Example: client width 800, margins 50
                    // and 50, 4 groups gives 175 per group and centres at 137, 312, 487 and 662.
                    if (iGroupsCount > 0)
                    {
                        iWidthPerGroup = (this.m_iClientSizeW - m_iGraphMarginLeft - m_iGraphMarginRight)/iGroupsCount;
                        for (int i = 0; i < iGroupsCount; ++i)
                        {
                            listBarGroupData[i].m_iCenterXCoord = m_iGraphMarginLeft + i * iWidthPerGroup + iWidthPerGroup/2;
                        }
                    }
                }
                else if (m_barViewOptions.m_enumGrouping == BarsGrouping.ByIndexFitWidth)
                {
                    if (iGroupsCount > 0)
                    {
                        // Removes the gaps between groups and the two side margins before
                        // dividing. Example: width 800, margins 50 and 50, distance 10, side
                        // margin 20, 4 groups gives (700 - 30 - 40) / 4 = 157. The first centre is
                        // 70 + 78 = 148, and each next centre is 167 further right.
                        iWidthPerGroup = (m_iClientSizeW - m_iGraphMarginLeft - m_iGraphMarginRight - m_barViewOptions.m_iIndexGroupingFitGroupDistance * (iGroupsCount - 1) - m_barViewOptions.m_iIndexGroupFitSideMargins * 2)/iGroupsCount;
                        int iX = m_iGraphMarginLeft + m_barViewOptions.m_iIndexGroupFitSideMargins;

                        for (int i = 0; i < iGroupsCount; ++i)
                        {
                            listBarGroupData[i].m_iCenterXCoord = iX + iWidthPerGroup/2;
                            iX += iWidthPerGroup + m_barViewOptions.m_iIndexGroupingFitGroupDistance;
                        }
                    }
                }

                int iGroupIndex = 0;
                int iBarWidth = 0;
                RectangleF rect = new RectangleF();
                foreach (BarGroupData bgd in listBarGroupData)
                {
                    int iNumberOfBarsInGroup = bgd.m_listBarSeries.Count;
                    if (m_barViewOptions.m_enumGrouping == BarsGrouping.ByIndexFitWidth)
                    {
                        // Bar width is derived from the first group's bar count only and then
                        // reused for every group. Example: group width 157, 3 bars, spacing 4
                        // gives (157 - 8) / 3 = 49. Only the first group's width sum is
                        // overwritten.
                        if (iGroupIndex == 0)
                        {
                            iBarWidth = (iWidthPerGroup - (iNumberOfBarsInGroup - 1) * m_barViewOptions.m_iBarSpacing) / iNumberOfBarsInGroup;
                            bgd.m_iBarsWidthSum = iBarWidth * iNumberOfBarsInGroup;
                        }
                    }

                    // Bars in a group sit side by side, centred on the group's centre, and each
                    // bar spans from the zero line to its value.
                    if (m_barViewOptions.m_enumStacking == BarsStacking.None)
                    {
                        float fBarX;
                        if (m_barViewOptions.m_enumGrouping == BarsGrouping.ByIndexFitWidth)
                        {
                            // Half the total span is taken with integer division. Example: centre
                            // 148, 3 bars of 49 with spacing 4 gives 155 / 2 = 77, so bars start
                            // at 71, 124 and 177.
                            fBarX = bgd.m_iCenterXCoord - (iNumberOfBarsInGroup * iBarWidth + (iNumberOfBarsInGroup - 1) * m_barViewOptions.m_iBarSpacing) / 2;
                        }
                        else
                        {
                            fBarX = bgd.m_iCenterXCoord - (bgd.m_iBarsWidthSum + (iNumberOfBarsInGroup - 1) * m_barViewOptions.m_iBarSpacing) / 2;
                        }
                        for (int i = 0; i < iNumberOfBarsInGroup; ++i)
                        {
                            float fBarNodeY = ValueToCoord(bgd.m_dX, bgd.m_listValues[i].Y, iGraphSegmentTop, gsdi.SegmentHeight, 0, 1, yAxis).Y;
                            float fY;
                            float fHeight;
                            
                            // Whichever of the zero line and the value pixel is higher on screen
                            // becomes the top, so the height is positive for values on either side
                            // of zero.
                            if (fBarNodeY > fYBase)
                            {
                                fY = fYBase;
                                fHeight = fBarNodeY - fYBase;
                            }
                            else
                            {
                                fY = fBarNodeY;
                                fHeight = fYBase - fBarNodeY;

                            }
                            
                            float fBarWidth;
                            if (m_barViewOptions.m_enumGrouping == BarsGrouping.ByIndexFitWidth)
                            {
                                fBarWidth = iBarWidth;
                            }
                            else
                            {
                                fBarWidth = bgd.m_listBarSeries[i].m_iBarWidth;
                            }

                            // Each rectangle is grown by half a pixel on every side. The next bar
                            // starts one spacing after this bar's unexpanded width.
                            rect = new RectangleF(fBarX - 0.5f, fY - 0.5f, fBarWidth + 1f, fHeight + 1f);
                            fBarX += m_barViewOptions.m_iBarSpacing + fBarWidth;

                            bgd.m_listBarSeries[i].m_listBarRects.Add(rect);
                        }
                    }
                    else if (m_barViewOptions.m_enumStacking == BarsStacking.Stack)
                    {
                        // All bars of a group share one X span, full group width in FitWidth mode.
                        // Segments use absolute Y values, so negative values stack the same way as
                        // positive ones. yUnits carries the pixel offset built up by the earlier
                        // segments.
                        float yUnits = 0f;
                        for (int i = 0; i < iNumberOfBarsInGroup; ++i)
                        {
                            float fBarX;
                            if (m_barViewOptions.m_enumGrouping == BarsGrouping.ByIndexFitWidth)
                            {
                                fBarX = bgd.m_iCenterXCoord - iWidthPerGroup / 2;
                            }
                            else
                            {
                                fBarX = bgd.m_iCenterXCoord - bgd.m_listBarSeries[i].m_iBarWidth / 2;
                            }
                            
                            float fY;
                            float yValue;
                            float fHeight;
                            // Example for a normal axis: base 400, first value at pixel 300 gives
                            // height 100, top 300 and yUnits -100. A second value at 350 gives
                            // height 50 and top 250, stacked directly above the first.
                            if (!yAxis.m_bReversed)
                            {
                                yValue = ValueToCoord(bgd.m_dX, Math.Abs(bgd.m_listValues[i].Y), iGraphSegmentTop, gsdi.SegmentHeight, 0, 1, yAxis).Y;
                                fHeight = fYBase - yValue;
                                fY = yValue + yUnits;
                                yUnits -= fHeight;
                            }
                            else
                            {
                                // On a reversed axis values grow downward. Example: base 100,
                                // first value at 200 gives height 100, top 100 and yUnits 100. A
                                // second value at 150 gives height 50 and top 200.
                                yValue = ValueToCoord(bgd.m_dX, Math.Abs(bgd.m_listValues[i].Y), iGraphSegmentTop, gsdi.SegmentHeight, 0, 1, yAxis).Y;
                                fHeight = yValue - fYBase;
                                fY = fYBase + yUnits;
                                yUnits += fHeight;
                            }

                            float fBarWidth;
                            if (m_barViewOptions.m_enumGrouping == BarsGrouping.ByIndexFitWidth)
                            {
                                fBarWidth = iWidthPerGroup;
                            }
                            else
                            {
                                fBarWidth = bgd.m_listBarSeries[i].m_iBarWidth;
                            }
                            rect = new RectangleF(fBarX - 0.5f, fY - 0.5f, fBarWidth + 1f, fHeight + 1f);

                            bgd.m_listBarSeries[i].m_listBarRects.Add(rect);
                        }
                    }
                    else if (m_barViewOptions.m_enumStacking == BarsStacking.StackStretchToSum)
                    {
                        // Same stacking as above, but each segment is scaled so the group's
                        // segments together equal the configured stack sum.
                        float yUnits = 0f;
                        double yValueContribution = 0;
                        double yMax = m_barViewOptions.m_dStackSum;
                        for (int i = 0; i < iNumberOfBarsInGroup; ++i)
                        {
                            float fBarX;
                            if (m_barViewOptions.m_enumGrouping == BarsGrouping.ByIndexFitWidth)
                            {
                                fBarX = bgd.m_iCenterXCoord - iWidthPerGroup / 2;
                            }
                            else
                            {
                                fBarX = bgd.m_iCenterXCoord - bgd.m_listBarSeries[i].m_iBarWidth / 2;
                            }

                            // Share of the group's absolute sum, times the stack sum. Example:
                            // values 1 and -3 with stack sum 100 give 25 and 75.
                            yValueContribution = (Math.Abs(bgd.m_listValues[i].Y)) * yMax / bgd.m_dYAbsValuesSum;
                            float fY;
                            float yValue;
                            float fHeight;
                            if (!yAxis.m_bReversed)
                            {
                                yValue = ValueToCoord(bgd.m_dX, yValueContribution, iGraphSegmentTop, gsdi.SegmentHeight, 0, 1, yAxis).Y;
                                fHeight = fYBase - yValue;
                                fY = yValue + yUnits;
                                yUnits -= fHeight;
                            }
                            else
                            {
                                yValue = ValueToCoord(bgd.m_dX, yValueContribution, iGraphSegmentTop, gsdi.SegmentHeight, 0, 1, yAxis).Y;
                                fHeight = yValue - fYBase;
                                fY = fYBase + yUnits;
                                yUnits += fHeight;
                            }

                            float fBarWidth;
                            if (m_barViewOptions.m_enumGrouping == BarsGrouping.ByIndexFitWidth)
                            {
                                fBarWidth = iWidthPerGroup;
                            }
                            else
                            {
                                fBarWidth = bgd.m_listBarSeries[i].m_iBarWidth;
                            }
                            rect = new RectangleF(fBarX - 0.5f, fY - 0.5f, fBarWidth + 1f, fHeight + 1f);

                            bgd.m_listBarSeries[i].m_listBarRects.Add(rect);
                        }
                    }
                    iGroupIndex++;
                }

                // Label texts in the same order as the bar rectangles of each series.
                Dictionary<BarSeries, List<string>> dictBarLabelTexts = new Dictionary<BarSeries, List<string>>();
                // Texts are collected group by group in the same order the rectangles were added.
                // Index i of a series' list therefore labels m_listBarRects[i].
                foreach (BarSeries series in listBarSeriesActuals)
                    dictBarLabelTexts[series] = new List<string>();
                foreach (BarGroupData bgd in listBarGroupData)
                {
                    for (int i = 0; i < bgd.m_listBarSeries.Count; ++i)
                        dictBarLabelTexts[bgd.m_listBarSeries[i]].Add(bgd.m_listValues[i].Text);
                }

                // Reset every frame so an axis with no bars ends with null first and last groups.
                // After the ByXValue sort these are the lowest and highest X groups.
                yAxis.m_barGroupDataFirst = null;
                yAxis.m_barGroupDataLast = null;
                if (listBarGroupData.Count > 0)
                {
                    yAxis.m_barGroupDataFirst = listBarGroupData[0];
                    yAxis.m_barGroupDataLast = listBarGroupData[listBarGroupData.Count - 1];
                }
                
                //Draw bar series
                foreach (BarSeries barSeries in listBarSeriesActuals)
                {
                    //Shadows
                    if (barSeries.m_shadow.m_bVisible)
                    {
                        // All series' shadows are drawn in this pass, before any bar, so a shadow
                        // never covers another series' bar. Shadow rectangles copy the bar
                        // rectangles moved by the shadow offset. They are clipped to the graph and
                        // their draw data is kept on the series, or set to null when hidden.
                        Rectangle clipRectPrev = m_rd.GetClipRect();
                        m_rd.SetClipRect(m_drawRoundGraphRect);
                        RectangleF[] shadows = new RectangleF[barSeries.m_listBarRects.Count];
                        for (int i = 0; i < barSeries.m_listBarRects.Count; ++i)
                        {
                            RectangleF rectOriginal = barSeries.m_listBarRects[i];
                            shadows[i].X = rectOriginal.X + barSeries.m_shadow.m_offset.X;
                            shadows[i].Y = rectOriginal.Y + barSeries.m_shadow.m_offset.Y;
                            shadows[i].Width = rectOriginal.Width;
                            shadows[i].Height = rectOriginal.Height;
                        }
                        barSeries.m_ddBarShadows = m_rd.MakeRectListDrawData(shadows, barSeries.m_shadow.m_color, barSeries.m_shadow.m_color, Direction.None, 0, barSeries.m_shadow.m_color);
                        m_rd.DrawWithDrawData(barSeries.m_ddBarShadows);
                        m_rd.SetClipRect(clipRectPrev);
                    }
                    else
                        barSeries.m_ddBarShadows = null;
                }
                //Bars
                foreach (BarSeries barSeries in listBarSeriesActuals)
                {
                    // The saved clip is restored at the end of this series' iteration, after the
                    // bars and labels are drawn.
                    Rectangle clipRectPrev = m_rd.GetClipRect();
                    // Hovering or dragging a series highlights all its bars and blends the border
                    // colour toward black.
                    bool bMouseIsOnBar = barSeries.m_bMouseIsOver || barSeries.m_bDragging;
                    Color colorBorder = barSeries.m_colorBorder;
                    if (bMouseIsOnBar)
                    {
                        colorBorder = ChartTools.CalcGradient(barSeries.m_colorBorder, Color.Black, 50);
                    }
                    
                    int iDrawRectsCountCurrent = barSeries.m_listBarRects.Count;

                    //Check and adjust fill bitmaps
                    if (barSeries.m_fill.m_enumStyle == RectFillStyle.Bitmap)
                    {
                        // A bitmap fill gets a texture made from its image and alpha whenever none
                        // exists or the previous one was disposed.
                        if (barSeries.m_fill.m_bitmapFill.m_image != null)
                        {
                            if (barSeries.m_fill.m_bitmapFill.m_texture == null || m_rd.IsTextureDisposed(barSeries.m_fill.m_bitmapFill.m_texture))
                            {
                                barSeries.m_fill.m_bitmapFill.m_texture = m_rd.CreateTexture(barSeries.m_fill.m_bitmapFill.m_image, barSeries.m_fill.m_bitmapFill.m_btImageAlpha);
                            }
                        }
                    }

                    //Check and adjust fills for all segments
                    while (barSeries.m_listFills.Count < iDrawRectsCountCurrent)
                        barSeries.m_listFills.Add(Fill.Clone(barSeries.m_fill, true));

                    // The fill list is kept at exactly one fill per rectangle. Missing fills are
                    // cloned from the series fill, and surplus ones from the rectangle count
                    // onward are removed.
                    if (barSeries.m_listFills.Count > barSeries.m_listBarRects.Count)
                    {
                        for (int i = barSeries.m_listBarRects.Count; i < barSeries.m_listFills.Count; ++i)
                        {
                            barSeries.RemoveFills(barSeries.m_listBarRects.Count, barSeries.m_listFills.Count - barSeries.m_listBarRects.Count);
                        }
                    }

                    // The series fill colours are saved here. The per-rectangle fills are tinted
                    // for the highlight and reset to these values after drawing.
                    Color colorFill = barSeries.m_fill.m_color;
                    Color colorFillGrad = barSeries.m_fill.m_colorGradient;
                    Color colorFillImageTint = barSeries.m_fill.m_bitmapFill.m_imageTintColor;
                    if (bMouseIsOnBar)
                    {
                        // The blink highlight counts as an active effect and blends toward the
                        // blink colour. Otherwise the blend goes toward the default simple
                        // highlight colour. Either way every per-rectangle fill is changed.
                        if (barSeries.m_bBlinkOnMouseOver)
                        {
                            m_iActiveEffectCount++;
                            for (int i = 0; i < barSeries.m_listFills.Count; ++i)
                            {
                                barSeries.m_listFills[i].m_color = ChartTools.CalcGradient(colorFill, m_colorBlinkGradient, 50);
                                barSeries.m_listFills[i].m_colorGradient = ChartTools.CalcGradient(colorFillGrad, m_colorBlinkGradient, 50);
                                barSeries.m_listFills[i].m_bitmapFill.m_imageTintColor = ChartTools.CalcGradient(colorFillImageTint, m_colorBlinkGradient, 50);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < barSeries.m_listFills.Count; ++i)
                            {
                                barSeries.m_listFills[i].m_color = ChartTools.CalcGradient(colorFill, DefaultColors.SimpleHighlightGradient, 50);
                                barSeries.m_listFills[i].m_colorGradient = ChartTools.CalcGradient(colorFillGrad, DefaultColors.SimpleHighlightGradient, 50);
                                barSeries.m_listFills[i].m_bitmapFill.m_imageTintColor = ChartTools.CalcGradient(colorFillImageTint, DefaultColors.SimpleHighlightGradient, 50);
                            }
                        }
                    }

                    // The stopwatch time in milliseconds is passed along with the rectangles and
                    // fills, and the draw is clipped to the graph rectangle.
                    m_rd.SetClipRect(m_drawRoundGraphRect);
                    m_rd.DrawRectListFilled(barSeries.m_listBarRects, barSeries.m_listFills, barSeries.m_fBorderWidth, colorBorder, (int) m_effectStopWatch.ElapsedMilliseconds, true, m_drawRoundGraphRect);

                    // An animated smoke fill with a positive rate is also counted as an active
                    // effect.
                    if (barSeries.m_fill.m_enumStyle == RectFillStyle.SmokeEffect && barSeries.m_fill.m_smokeEffect.m_fAnimRate > 0)
                        m_iActiveEffectCount++;

                    // Restoration copies the series colours into every per-rectangle fill. Any
                    // per-rectangle colour that differed from the series fill is therefore
                    // replaced after a highlighted frame.
                    if (bMouseIsOnBar)
                    {
                        barSeries.m_fill.m_color = colorFill;
                        barSeries.m_fill.m_colorGradient = colorFillGrad;
                        for (int i = 0; i < barSeries.m_listFills.Count; ++i)
                        {
                            barSeries.m_listFills[i].m_color = colorFill;
                            barSeries.m_listFills[i].m_colorGradient = colorFillGrad;
                            barSeries.m_listFills[i].m_bitmapFill.m_imageTintColor = colorFillImageTint;
                        }
                    }

                    //Bar Titles
                    List<string> listLabelTexts = dictBarLabelTexts[barSeries];
                    // One label per rectangle, using the text list built in the same order.
                    for (int i = 0; i < iDrawRectsCountCurrent; ++i)
                    {
                        RectangleF rectBar = barSeries.m_listBarRects[i];
                        // Labels are skipped when the style is hidden or the value's text is
                        // empty.
                        if (barSeries.m_labelStyle.m_bVisible && listLabelTexts[i].Length > 0)
                        {
                            Alignment alignHoriz = Alignment.Center;
                            Alignment alignVert = Alignment.Center;
                            int iStringX = 0;
                            int iStringY = 0;
                            bool bDrawOnSegment = false;

                            // The anchor is placed at the bar's top, centre or bottom. Outside
                            // labels move away from the bar by the distance and inside labels move
                            // into it, with the alignment flipped to match.
                            if (barSeries.m_labelStyle.m_enumVertAlign == BarsTitleVerticalAlign.BarTop)
                            {
                                iStringY = ChartTools.RoundToInt(rectBar.Y);
                                if (barSeries.m_labelStyle.m_bOutside)
                                {
                                    alignVert = Alignment.Near;
                                    iStringY -= barSeries.m_labelStyle.m_iDistance;
                                }
                                else
                                {
                                    alignVert = Alignment.Far;
                                    iStringY += barSeries.m_labelStyle.m_iDistance;
                                }
                            }
                            else if (barSeries.m_labelStyle.m_enumVertAlign == BarsTitleVerticalAlign.BarCenter)
                            {
                                iStringY = ChartTools.RoundToInt(rectBar.Y + rectBar.Height / 2f);
                                alignVert = Alignment.Center;
                            }
                            else if (barSeries.m_labelStyle.m_enumVertAlign == BarsTitleVerticalAlign.BarBottom)
                            {
                                iStringY = ChartTools.RoundToInt(rectBar.Y + rectBar.Height);
                                if (barSeries.m_labelStyle.m_bOutside)
                                {
                                    alignVert = Alignment.Far;
                                    iStringY += barSeries.m_labelStyle.m_iDistance;
                                }
                                else
                                {
                                    alignVert = Alignment.Near;
                                    iStringY -= barSeries.m_labelStyle.m_iDistance;
                                }
                            }
                            else if (barSeries.m_labelStyle.m_enumVertAlign == BarsTitleVerticalAlign.StackSegmentTop)
                            {
                                // Segment alignments anchor to the top or bottom of the axis's
                                // graph segment rather than to the bar. They are drawn with the
                                // clip set to Rectangle.Empty, and that clip is restored after
                                // this label.
                                bDrawOnSegment = true;
                                iStringY = iGraphSegmentTop;

                                if (barSeries.m_labelStyle.m_bOutside)
                                {
                                    alignVert = Alignment.Near;
                                    iStringY -= barSeries.m_labelStyle.m_iDistance;
                                }
                                else
                                {
                                    alignVert = Alignment.Far;
                                    iStringY += barSeries.m_labelStyle.m_iDistance;
                                }
                            }
                            else if (barSeries.m_labelStyle.m_enumVertAlign == BarsTitleVerticalAlign.StackSegmentBottom)
                            {
                                bDrawOnSegment = true;
                                iStringY = iGraphSegmentTop + gsdi.SegmentHeight;

                                if (barSeries.m_labelStyle.m_bOutside)
                                {
                                    alignVert = Alignment.Far;
                                    iStringY += barSeries.m_labelStyle.m_iDistance;
                                }
                                else
                                {
                                    alignVert = Alignment.Near;
                                    iStringY -= barSeries.m_labelStyle.m_iDistance;
                                }
                            }


                            // Horizontal placement mirrors the vertical one, using the bar's left
                            // edge, centre or right edge.
                            if (barSeries.m_labelStyle.m_enumHorizAlign == BarsTitleHorizontalAlign.BarLeft)
                            {
                                iStringX = ChartTools.RoundToInt(rectBar.X);
                                if (barSeries.m_labelStyle.m_bOutside)
                                {
                                    alignHoriz = Alignment.Near;
                                    iStringX -= barSeries.m_labelStyle.m_iDistance;
                                }
                                else
                                {
                                    alignHoriz = Alignment.Far;
                                    iStringX += barSeries.m_labelStyle.m_iDistance;
                                }
                            }
                            else if (barSeries.m_labelStyle.m_enumHorizAlign == BarsTitleHorizontalAlign.BarCenter)
                            {
                                iStringX = ChartTools.RoundToInt(rectBar.X + rectBar.Width / 2f);
                                alignHoriz = Alignment.Center;
                            }
                            else if (barSeries.m_labelStyle.m_enumHorizAlign == BarsTitleHorizontalAlign.BarRight)
                            {
                                iStringX = ChartTools.RoundToInt(rectBar.X + rectBar.Width);
                                if (barSeries.m_labelStyle.m_bOutside)
                                {
                                    alignHoriz = Alignment.Far;
                                    iStringX += barSeries.m_labelStyle.m_iDistance;
                                }
                                else
                                {
                                    alignHoriz = Alignment.Near;
                                    iStringX -= barSeries.m_labelStyle.m_iDistance;
                                }
                            }

                            // The label's own pixel offset is added after the alignment and
                            // distance adjustments.
                            iStringX += barSeries.m_labelStyle.m_offset.X;
                            iStringY += barSeries.m_labelStyle.m_offset.Y;

                            Rectangle clipRectPrevBar = Rectangle.Empty;
                            // Labels not drawn on the segment are clipped to the graph rectangle.
                            if (bDrawOnSegment)
                            {
                                clipRectPrevBar = m_rd.GetClipRect();
                                m_rd.SetClipRect(Rectangle.Empty);
                            }

                            else
                                m_rd.SetClipRect(m_drawRoundGraphRect);

                            // Unlike the band title, the label text is measured again for every
                            // bar because each bar can have a different text.
                            barSeries.m_labelStyle.m_rectTextMeasured = m_rd.MeasureString(listLabelTexts[i], barSeries.m_labelStyle.m_font);
                            // This item is used only to find the text's centre for the background
                            // box. The visible text is drawn separately below, so its black colour
                            // is never shown.
                            BatchTextDrawItem btdi = new BatchTextDrawItem(listLabelTexts[i], new PointInt(iStringX, iStringY), barSeries.m_labelStyle.m_font, Color.Black, alignHoriz, alignVert, barSeries.m_labelStyle.m_dAngle, ref barSeries.m_labelStyle.m_rectTextMeasured);

                            PointInt ptCenter = m_rd.CalcCenterPointOfBatchTextDrawItem(btdi);
                            // The background is limited to the graph margins only for inside
                            // labels.
                            DrawRectFillRotatedBordered(new SizeInt(barSeries.m_labelStyle.m_rectTextMeasured.Width, barSeries.m_labelStyle.m_rectTextMeasured.Height), barSeries.m_labelStyle.m_fill, !barSeries.m_labelStyle.m_bOutside, barSeries.m_labelStyle.m_dAngle,
                                barSeries.m_labelStyle.m_border.m_style, barSeries.m_labelStyle.m_border.m_fWidth, barSeries.m_labelStyle.m_border.m_color1, barSeries.m_labelStyle.m_border.m_color2, new PointFloat(0.5f, 0.5f), ptCenter);

                            // The shadow text is drawn before the main text, moved by the shadow
                            // offset.
                            if (barSeries.m_labelStyle.m_shadow != null)
                            {
                                if (barSeries.m_labelStyle.m_shadow.m_bVisible)   //Shadow
                                {
                                    m_rd.DrawRotatedString(listLabelTexts[i], new PointInt(iStringX + barSeries.m_labelStyle.m_shadow.m_offset.X, iStringY + barSeries.m_labelStyle.m_shadow.m_offset.Y), barSeries.m_labelStyle.m_font, barSeries.m_labelStyle.m_shadow.m_color, alignHoriz, alignVert, barSeries.m_labelStyle.m_dAngle, ref barSeries.m_labelStyle.m_rectTextMeasured);
                                }
                            }

                            m_rd.DrawRotatedString(listLabelTexts[i], new PointInt(iStringX, iStringY), barSeries.m_labelStyle.m_font, barSeries.m_labelStyle.m_color, alignHoriz, alignVert, barSeries.m_labelStyle.m_dAngle, ref barSeries.m_labelStyle.m_rectTextMeasured);

                            if (bDrawOnSegment)
                            {
                                m_rd.SetClipRect(clipRectPrevBar);
                            }
                        }
                    }
                    // Restores the clip that was current before this series' bars and labels.
                    m_rd.SetClipRect(clipRectPrev);
                }

                // Only the stacked Y-axis layouts give each axis its own segment. In other layouts
                // every axis uses the same segment top.
                if (m_YAxesLayout == YAxesLayout.StackedCommonXAxis || m_YAxesLayout == YAxesLayout.StackedLocalXAxes)
                    iGraphSegmentTop += gsdi.SegmentShift;
            }
        }

		#endregion
	}

	#endregion
}
