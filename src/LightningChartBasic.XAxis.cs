/*
 * Renders the chart's horizontal axis: the axis line, major and minor ticks, value or time labels,
 * title and units, mouse scale nibs, and vertical grid lines across the plot area. DrawXAxes
 * decides whether one axis spans the whole graph or one copy is drawn per Y-axis segment. It calls
 * DrawXAxis for each copy and collects label and title text into two lists, which it draws
 * afterwards in batches. DrawXAxis takes tick values from the axis object, drops labels that would
 * overlap, and derives minor ticks through MakeMinorTicksFromMajorTickCoords. Line draw data is
 * built into fields on the axis object, and later calls draw it again unchanged for as long as
 * those fields stay non-null. The static grid methods split the plot width into equal parts from
 * division counts alone, without looking at axis values.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Collections.Generic;
using Arction.LightningChartBasic.Axes;
using Arction.LightningChartBasic.Titles;
using Arction.LightningChartBasic.SlimDx;
using Arction.Licensing;
namespace Arction.LightningChartBasic
{
        /// <summary>
	/// Represents Chart control.
	/// </summary>
    public partial class LightningChartBasic:UserControl,IChildPropertyChangedListener
    {
        #region static x grid
        /// <summary>
        /// Draws vertical minor grid lines spaced evenly across the plot width, one at every minor
        /// division of every major division. The draw data is built only when the cached field is
        /// null, so the positions computed here come from the margins and client width at build
        /// time.
        /// </summary>
        void DrawStaticXGridMinor()
        {
                if (m_XAxis.m_triggering.m_ddMinorGrid == null)
                {
                        // Line count is major divisions times minor divisions plus one closing
                        // line; for example 4 major and 5 minor divisions give 4 * 5 + 1 = 21
                        // lines.
                        int iGridLineCount = (int)m_XAxis.m_triggering.m_staticXGridMajorOptions.m_uiDivCount * (int)m_XAxis.m_triggering.m_staticXGridMinorOptions.m_uiDivCount + 1;
                        // Fewer than two lines happens only when a division count is 0. Returning
                        // here also avoids the division by iGridLineCount - 1 below, which would
                        // be zero.
                        if (iGridLineCount < 2)
                                return;
                        // Each line needs two points. Only X is set here; Y is left at 0 for
                        // MakeGridLinesFromTickCoords, which also receives the grid options.
                        int iCoordCount = iGridLineCount * 2;
                        PointFloat[] coordsAr = new PointFloat[iCoordCount];
                        float x = m_iGraphMarginLeft;
                        // Spacing is the plot width divided by the number of gaps. With left
                        // margin 50, right margin 20 and width 470 over 21 lines: (470 - 20 - 50)
                        // / 20 = 20 px.
                        float dX = (float)(m_iClientSizeW - m_iGraphMarginRight - m_iGraphMarginLeft) / (float)(iGridLineCount - 1);
                        for (int i = 0;i < iCoordCount;i += 2)
                        {
                                float dEdge = x + i * dX / 2;
                                coordsAr[i].X = dEdge;
                                coordsAr[i + 1].X = dEdge;
                        }

                        LineStyle lineStyleMinorGrid = new LineStyle(null);
                        lineStyleMinorGrid.m_enumAntiAliasing = LineAntialias.None;
                        lineStyleMinorGrid.m_color = m_XAxis.m_triggering.m_staticXGridMinorOptions.m_color;
                        lineStyleMinorGrid.m_enumPattern = LinePattern.Solid;
                        lineStyleMinorGrid.m_iPatternScale = 1;
                        lineStyleMinorGrid.m_fWidth = 1;

                        // The result is stored on the trigger object and reused by every later
                        // call. Later changes to margins, width, counts or color do not appear
                        // while this field stays non-null.
                        m_XAxis.m_triggering.m_ddMinorGrid = m_rd.MakeLineDrawData(MakeGridLinesFromTickCoords(coordsAr, true, m_XAxis.m_triggering.m_staticXGridMinorOptions), true, lineStyleMinorGrid);
                }
                // Runs on every call, whether the data was built just now or taken from the cache.
                m_rd.DrawWithDrawData(m_XAxis.m_triggering.m_ddMinorGrid);
        }
        /// <summary>
        /// Same scheme as the minor grid, with one line per major division boundary: 4 divisions
        /// give 5 lines, at the left edge, each quarter and the right edge.
        /// </summary>
        void DrawStaticXGridMajor()
        {
                if (m_XAxis.m_triggering.m_ddMajorGrid == null)
                {
                        // A major division count of 0 gives a single line, which the check below
                        // rejects, so nothing is drawn.
                        int iGridLineCount = (int)m_XAxis.m_triggering.m_staticXGridMajorOptions.m_uiDivCount + 1;
                        if (iGridLineCount < 2)
                                return;
                        int iCoordCount = iGridLineCount * 2;
                        PointFloat[] coordsAr = new PointFloat[iCoordCount];
                        float x = m_iGraphMarginLeft;
                        float dX = (float)(m_iClientSizeW - m_iGraphMarginRight - m_iGraphMarginLeft) / (float)(iGridLineCount - 1);
                        for (int i = 0;i < iCoordCount;i += 2)
                        {
                                float dEdge = x + i * dX / 2;
                                coordsAr[i].X = dEdge;
                                coordsAr[i + 1].X = dEdge;
                        }

                        LineStyle lineStyleMinorGrid = new LineStyle(null);
                        lineStyleMinorGrid.m_enumAntiAliasing = LineAntialias.None;
                        lineStyleMinorGrid.m_color = m_XAxis.m_triggering.m_staticXGridMajorOptions.m_color;
                        lineStyleMinorGrid.m_enumPattern = LinePattern.Solid;
                        lineStyleMinorGrid.m_iPatternScale = 1;
                        lineStyleMinorGrid.m_fWidth = 1;

                        // Kept in its own field, separate from the minor grid cache, so each can
                        // be built and drawn on its own.
                        m_XAxis.m_triggering.m_ddMajorGrid = m_rd.MakeLineDrawData(MakeGridLinesFromTickCoords(coordsAr, true, m_XAxis.m_triggering.m_staticXGridMajorOptions), true, lineStyleMinorGrid);
                }
                m_rd.DrawWithDrawData(m_XAxis.m_triggering.m_ddMajorGrid);
        }
        #endregion static x grid
        /// <summary>
        /// Draws every copy of the X axis for the current layout, then draws all collected labels,
        /// then titles and units. Grid drawing is always off here (drawGrid is false), and ticks
        /// and axis lines are always on.
        /// </summary>
        void DrawXAxes(double xAxisMin,  double xAxisMax)
        {
                bool drawTicksAndAxis = true;
                bool drawGrid = false;
                bool allowMouseInteraction = false;
                // With a common X axis, one axis is drawn and mouse scrolling and scaling are
                // allowed on it. Other layouts get one axis per Y-axis segment.
                if (m_YAxesLayout == YAxesLayout.LayeredCommonXAxis || m_YAxesLayout == YAxesLayout.StackedCommonXAxis)
                        allowMouseInteraction = true;
                AxisXOptions axOpt = new AxisXOptions(null);
                axOpt.m_bVisible = m_XAxis.Visible;
                axOpt.m_enumLabelsPos = m_XAxis.m_enumLabelsPos;
                axOpt.m_dPositionInPercents = m_XAxis.m_dPositionInPercents;
                axOpt.m_tickStyleMajor = m_XAxis.m_majorTickStyle;
                axOpt.m_tickStyleMinor = m_XAxis.m_minorTickStyle;
                bool bottomAxis = true;
                // Text from all axis copies is collected here and drawn with at most two batch
                // calls at the end, not item by item.
                System.Collections.Generic.List<BatchTextDrawItem> batchLabels = new System.Collections.Generic.List<BatchTextDrawItem>();
                System.Collections.Generic.List<BatchTextDrawItem> batchTitlesAndUnits = new System.Collections.Generic.List<BatchTextDrawItem>();
                if (allowMouseInteraction)
                {
                        // One axis over the full graph height starting at the top margin, with
                        // axisIndex 0. bottomAxis stays true and is passed as allowMouseDrag, so
                        // the scroll highlight and scale nibs are enabled.
                        if (axOpt.m_bVisible)
                                DrawXAxis(axOpt, m_iGraphMarginTop, m_drawRoundGraphRect.Height, 0, xAxisMin, xAxisMax, bottomAxis, drawTicksAndAxis, drawGrid, ref batchLabels, ref batchTitlesAndUnits);
                }
                else
                {
                        GraphSegmentInfo gsdi = m_drawRoundGsdi;

                        // Segment tops start at the first segment and step by SegmentShift, so
                        // each copy of the X axis sits inside its own Y-axis segment.
                        int iCurSegmentTop = gsdi.FirstSegmentTop;
                        int iAxisIndex = 1;
                        foreach (AxisY axisY in m_listYAxes)
                        {
                                // axOpt is shared by all copies, so the visibility test gives the
                                // same answer for every segment.
                                if (axOpt.m_bVisible)
                                {
                                        // Only the last segment counts as the bottom axis. Since
                                        // this value becomes allowMouseDrag, only that copy gets
                                        // the scroll highlight and scale nibs. Indices start at 1,
                                        // so segment copies use cache slots 1..n.
                                        bottomAxis = iAxisIndex == m_listYAxes.Count;
                                        DrawXAxis(axOpt, iCurSegmentTop, gsdi.SegmentHeight, iAxisIndex, xAxisMin, xAxisMax, bottomAxis, drawTicksAndAxis, drawGrid, ref batchLabels, ref batchTitlesAndUnits);
                                }
                                iAxisIndex++;
                                iCurSegmentTop += gsdi.SegmentShift;
                        }
                }
                // Labels are drawn under the clip rectangle that is active at this point.
                if (batchLabels.Count > 0)
                        m_rd.DrawRotatedStringBatch(batchLabels);

                Rectangle oldClipRect = m_rd.GetClipRect();
                // The clip rectangle is saved first and restored after the title batch, so text
                // drawn afterwards is clipped as before.
                m_rd.SetClipRect(Rectangle.Empty);//the unit and title can end up anywhere
                if (batchTitlesAndUnits.Count > 0)
                        m_rd.DrawRotatedStringBatch(batchTitlesAndUnits);
                m_rd.SetClipRect(oldClipRect);
        }

        /// <summary>
        /// Draws one copy of the X axis inside a segment, adds its labels and title text to the
        /// caller's lists, and builds or reuses per-index cached draw data for ticks. The axis-wide
        /// m_bVisible test below returns before anything is drawn or added.
        /// </summary>
        void DrawXAxis(AxisXOptions options, int segmentTop, int segmentHeight, int axisIndex, double xAxisMin,  double xAxisMax, bool allowMouseDrag, bool drawTicksAndAxis, bool drawGrid, ref System.Collections.Generic.List<BatchTextDrawItem> listBatchLabels, ref System.Collections.Generic.List<BatchTextDrawItem> listBatchTitlesAndUnits)
        {
                #region Selection check
        if (m_XAxis.m_bVisible == false)
                    return;
                #endregion	Selection check
                // The axis line Y comes from a percentage of the segment height. For example top
                // 30, height 200 and 100 percent give 30 + 200 = 230, the segment's bottom edge.
                int iLineY = segmentTop + ChartTools.RoundToInt(options.m_dPositionInPercents / 100 * segmentHeight);
                double dMajorDiv = m_XAxis.MajorDiv;
                double dStart;
                if (xAxisMin >= 0)
                        dStart = xAxisMin + dMajorDiv - (xAxisMin + dMajorDiv) % dMajorDiv;
                else
                        dStart = xAxisMin + dMajorDiv - (xAxisMin - dMajorDiv) % dMajorDiv;
                if (xAxisMin < 0)
                        dStart -= dMajorDiv;
                if (xAxisMin == 0)
                        dStart = 0;
                #region Set Vars
        // Despite the name, the full configured line length is used as the tick length in all
        // calculations below.
        int iMajorTickHalfLen = options.m_tickStyleMajor.m_iLineLength;
                int iMinorTickHalfLen = options.m_tickStyleMinor.m_iLineLength;
                int iPrevLabelsRight = -1;
                int iGraphMargin = m_iGraphMarginLeft;
                int iLabelTickGap = m_XAxis.m_iLabelTickGap;
                // Shifts ticks to match how the axis line is placed around iLineY: Top alignment
                // lifts them by the full thickness, Center by half, and Bottom keeps 0.
                int shiftMajorTick = 0;
                if (m_XAxis.m_enumAlignment == AlignmentVertical.Top)
                        shiftMajorTick = -m_XAxis.m_iAxisThickness;
                else if (m_XAxis.m_enumAlignment == AlignmentVertical.Center)
                        shiftMajorTick = -m_XAxis.m_iAxisThickness / 2;

                int iMajorTop = iLineY + shiftMajorTick;
                if (options.m_tickStyleMajor.m_enumAlignment == Alignment.Center)
                        iMajorTop = iLineY - iMajorTickHalfLen / 2 + shiftMajorTick + m_XAxis.m_iAxisThickness / 2;
                else if (options.m_tickStyleMajor.m_enumAlignment == Alignment.Near)
                        iMajorTop = iLineY - iMajorTickHalfLen + shiftMajorTick + m_XAxis.m_iAxisThickness;
                int iMajorBottom = iMajorTop + iMajorTickHalfLen;

                // Labels go on the line itself, or one gap above the major tick top (Near), or one
                // gap below its bottom (Far).
                int iMajorLabelsY = iLineY;
                if (options.m_enumLabelsPos == Alignment.Near)
                        iMajorLabelsY = iMajorTop - iLabelTickGap;
                if (options.m_enumLabelsPos == Alignment.Far)
                        iMajorLabelsY = iMajorBottom + iLabelTickGap;

                // Minor ticks use the same alignment shift as major ticks, with their own length
                // and tick alignment.
                int shiftMinorTick = shiftMajorTick;
                int iMinorTop = iLineY + shiftMinorTick;
                if (options.m_tickStyleMinor.m_enumAlignment == Alignment.Center)
                        iMinorTop = iLineY - iMinorTickHalfLen / 2 + shiftMinorTick + m_XAxis.m_iAxisThickness / 2;
                else if (options.m_tickStyleMinor.m_enumAlignment == Alignment.Near)
                        iMinorTop = iLineY - iMinorTickHalfLen + shiftMinorTick + m_XAxis.m_iAxisThickness;
                int iMinorBottom = iMinorTop + iMinorTickHalfLen;

                Color colorLines = m_XAxis.AxisColor;

                int iCoordCount = 0;
                string strNumFormat = m_XAxis.m_strLabelsNumberFormat;
                string strTimeFormat = m_XAxis.m_strLabelsTimeFormat;
                double[] dTickAr;
                if (m_XAxis.m_bAutoDivSpacing)//always dynamic axis in scrolling mode
                {
                        string strLabelTickChars;
                        // The auto path gets both the tick values and a format string for the
                        // visible range. That format replaces the number or time format only when
                        // auto formatting is on.
                        dTickAr = m_XAxis.CalculateAutoTicks(m_iClientSizeW - m_iGraphMarginLeft - m_iGraphMarginRight, out strLabelTickChars, xAxisMin, xAxisMax);
                        if (m_XAxis.m_bAutoFormatLabels)
                        {
                                if (m_XAxis.m_valueType == XAxisValueType.Number)
                                        strNumFormat = strLabelTickChars;
                                else
                                        strTimeFormat = strLabelTickChars;
                        }
                }
                else
                        dTickAr = m_XAxis.CalculateTicks(m_iClientSizeW - m_iGraphMarginLeft - m_iGraphMarginRight);

                int iTickCount = dTickAr.Length;
                // Room for two points per tick. The array is trimmed after the loop if some ticks
                // are skipped.
                int iMaxCoordCount = iTickCount * 2;
                PointFloat[] coordsAr = new PointFloat[iMaxCoordCount];

                #endregion Set Vars
                PointInt labelEdgePos = new PointInt();
                string strValue;
      const double cdInitialLabelVal = 0;

                bool bIsTime = m_XAxis.m_valueType == XAxisValueType.Time;
                Font labelsFont = m_XAxis.m_labelsFont;
                Color labelsFontColor = m_XAxis.m_labelsFontColor;
                Rectangle rectUnusedMeasureOut = Rectangle.Empty;
                #region Calc tick coordinates

                coordsAr = new PointFloat[iMaxCoordCount];

                int iMaxTimeTextLength = 0;
                int iMaxTimeTextWidth = 0;
                int iCoordDrawn = 0;
                for (int i = 0;i < iTickCount;i++)
                {
                        double dCurLabelVal = dTickAr[i];
                        // Ticks past the maximum are skipped before iCoordCount advances. coordsAr
                        // therefore stays packed, with no gaps where skipped ticks would have
                        // been.
                        if (dCurLabelVal > xAxisMax)
                                continue;
                        strValue = dCurLabelVal.ToString(strNumFormat);

                        // The float X places the tick line. The rounded integer is used only for
                        // the label anchor and the overlap test.
                        float dTickValue = XValueToCoord(dCurLabelVal, xAxisMin, xAxisMax);
                        int iCoord = ChartTools.RoundToInt(dTickValue);

                        coordsAr[iCoordCount].X = dTickValue;
                        coordsAr[iCoordCount].Y = iMajorTop;
                        coordsAr[iCoordCount + 1].X = dTickValue;
                        coordsAr[iCoordCount + 1].Y = iMajorBottom;

                        iCoordDrawn++;
                        #region Draw ticks - calc vals
        if (drawTicksAndAxis)
                        {
                                // On the first tick, the text for xAxisMax is measured to get an
                                // average character width for label-width estimates. If tick 0 was
                                // skipped, the length stays 0 and the estimate below turns into 0.
                                if (i == 0)
                                {
                                        string strMaxTick = "";
                                        if (bIsTime)
                                        {
                                                try
                                                {
                                                strMaxTick = ChartTools.TimeString(strTimeFormat, xAxisMax);
                                                iMaxTimeTextLength = strMaxTick.Length;
                                                }
                                                catch
                                                {
                                                        // The length is set only after a successful format,
                                                        // so a failing time format leaves it at 0 and label
                                                        // overlap estimation is switched off.
                                                        strMaxTick = "";
                                                }
                                        }
                                        else
                                        {
                                                strMaxTick = xAxisMax.ToString(strNumFormat);
                                                iMaxTimeTextLength = strMaxTick.Length;
                                        }
                                        iMaxTimeTextWidth = m_rd.MeasureString(strMaxTick,m_XAxis.m_labelsFont).Width;
                                }

                                #region Draw ticks and labels

                                if (bIsTime)
                                {
                                        try
                                        {
                                                strValue = ChartTools.TimeString(strTimeFormat, dCurLabelVal);
                                        }
                                        catch
                                        {
                                                strValue = "";
                                        }
                                }
                                else
                                {
                                        if (dCurLabelVal < cdDIT && dCurLabelVal > -0.001)//just want to remove any negative zeroes
                                                dCurLabelVal = 0;
                                        strValue = strValue = dCurLabelVal.ToString(strNumFormat);
                                }
                                int iTextLenForwardEstimate;
                                if (iMaxTimeTextLength <= 0)
                                        iTextLenForwardEstimate = 0;
                                else
                                        iTextLenForwardEstimate = (int)((float)strValue.Length * (float)iMaxTimeTextWidth / (float)iMaxTimeTextLength);
                                // Example: previous right edge 132, tick at 150, estimate 32: 150
                                // - 16 = 134 > 132, so the label is placed and the right edge
                                // becomes 166. A next tick at 160 gives 144, below 166, so that
                                // label is dropped. Its tick is still drawn.
                                if (iPrevLabelsRight < iCoord - iTextLenForwardEstimate / 2)//otherwise the text would run into the previous label
                                {
                                        labelEdgePos.X = iCoord;
                                        labelEdgePos.Y = iMajorLabelsY;

                                        // When labels are hidden, nothing is added, but
                                        // iPrevLabelsRight still advances. Spacing decisions are
                                        // therefore the same as when labels are shown.
                                        if (m_XAxis.m_bLabelsVisible)
                                                listBatchLabels.Add(new BatchTextDrawItem(strValue, labelEdgePos, labelsFont, labelsFontColor, Alignment.Center, options.m_enumLabelsPos, cdInitialLabelVal, ref rectUnusedMeasureOut));

                                        iPrevLabelsRight = iCoord + iTextLenForwardEstimate / 2;
                                }

                                #endregion	Draw ticks and labels
                        }
                        // Advances two points per kept tick, whether or not ticks and labels are
                        // being drawn.
                        iCoordCount += 2;
                        #endregion	Draw ticks - calc vals

                }
                // Trims the unused tail so the grid, minor-tick and major-tick code only sees
                // ticks inside the range.
                if (iCoordDrawn < iTickCount)
                        System.Array.Resize<PointFloat>(ref coordsAr,iCoordDrawn * 2);
                #endregion Calc tick coordinates

                #region Minor lines coords
        PointFloat[] minorTickCoords = null;
                // Minor coordinates are needed for either the minor grid or the minor ticks. If
                // every tick was skipped, coordsAr is empty and the helper returns null.
                if (m_XAxis.m_minorGrid.m_bVisible || m_XAxis.m_minorTickStyle.m_bVisible)
                {
                        if (iTickCount > 0)
                                minorTickCoords = MakeMinorTicksFromMajorTickCoords(coordsAr, true, m_XAxis.m_iMinorDivCount, iMinorTop, iMinorBottom, m_iGraphMarginLeft, m_iClientSizeW - m_iGraphMarginRight,false);
                }

                #endregion Minor lines coords

                #region Draw grid
        if (drawGrid)
                {
                        // Only index 0 (common X axis) or index 1 (first segment) draws the grid.
                        // The grid lines are therefore drawn once per chart, not once per segment.
                        if (m_XAxis.m_minorGrid.m_bVisible && (axisIndex == 1 || axisIndex == 0))
                        {
                                // The grid draw data is built once from the current tick
                                // coordinates and then reused. Later tick positions are not used
                                // while the field stays non-null.
                                if (m_XAxis.m_ddMinorGrid == null)
                                {
                                        LineStyle lineStyleMinorGrid = new LineStyle(null);
                                        lineStyleMinorGrid.m_enumAntiAliasing = LineAntialias.None;
                                        lineStyleMinorGrid.m_color = m_XAxis.m_minorGrid.m_color;
                                        lineStyleMinorGrid.m_enumPattern = LinePattern.Solid;
                                        lineStyleMinorGrid.m_iPatternScale = 1;
                                        lineStyleMinorGrid.m_fWidth = 1;

                                        m_XAxis.m_ddMinorGrid = m_rd.MakeLineDrawData(MakeGridLinesFromTickCoords(minorTickCoords, true, m_XAxis.m_minorGrid), true, lineStyleMinorGrid);
                                }
                                m_rd.DrawWithDrawData(m_XAxis.m_ddMinorGrid);

                        }
                        if (m_XAxis.m_majorGrid.m_bVisible && (axisIndex == 1 || axisIndex == 0))
                        {
                                if (m_XAxis.m_ddMajorGrid == null)
                                {
                                        LineStyle lineStyleMinorGrid = new LineStyle(null);
                                        lineStyleMinorGrid.m_enumAntiAliasing = LineAntialias.None;
                                        lineStyleMinorGrid.m_color = m_XAxis.m_majorGrid.m_color;
                                        lineStyleMinorGrid.m_enumPattern = LinePattern.Solid;
                                        lineStyleMinorGrid.m_iPatternScale = 1; ;
                                        lineStyleMinorGrid.m_fWidth = 1;

                                        m_XAxis.m_ddMajorGrid = m_rd.MakeLineDrawData(MakeGridLinesFromTickCoords(coordsAr, true, m_XAxis.m_majorGrid), true, lineStyleMinorGrid);
                                }
                                m_rd.DrawWithDrawData(m_XAxis.m_ddMajorGrid);
                        }
                }
                #endregion

                int iAxisLineLeft = iGraphMargin;
                #region Draw minor and major ticks and axis line
        if (drawTicksAndAxis)
                {
                        RectangleF rectMainLine = new RectangleF();
                        float nibbTop = 0;
                        // The axis line rectangle hangs below iLineY for Bottom, straddles it for
                        // Center, and sits above it for Top. The scale nib top follows the same
                        // rule using the nib height.
                        if (m_XAxis.m_enumAlignment == AlignmentVertical.Bottom)
                        {
                                rectMainLine.Y = iLineY;
                                nibbTop = rectMainLine.Y;
                        }
                        else if (m_XAxis.m_enumAlignment == AlignmentVertical.Center)
                        {
                                rectMainLine.Y = iLineY - m_XAxis.m_iAxisThickness / 2f;
                                nibbTop = iLineY - m_XAxis.m_scaleNib.m_size.Height / 2f;
                        }
                        else if (m_XAxis.m_enumAlignment == AlignmentVertical.Top)
                        {
                                rectMainLine.Y = iLineY - m_XAxis.m_iAxisThickness;
                                nibbTop = iLineY - m_XAxis.m_scaleNib.m_size.Height;
                        }
                        // The line always spans the full plot width, from the left margin to the
                        // right margin.
                        rectMainLine.Width = (m_iClientSizeW - m_iGraphMarginRight - m_iGraphMarginLeft);
                        rectMainLine.X = iAxisLineLeft;
                        rectMainLine.Height = m_XAxis.m_iAxisThickness;

                        // The rectangle drawn in this round is stored on the axis object.
                        m_XAxis.m_rectAxisLine = rectMainLine;
                        //main line
                        m_rd.DrawRect(rectMainLine, m_XAxis.m_axisColor);

                        if ((m_XAxis.m_bScrollingAxis || m_XAxis.m_bMouseIsOverAxisLineRect) && m_XAxis.m_bAllowMouseScrolling && allowMouseDrag)//we show different color
                        {
                                // The highlight is an inner rectangle inset by 1 px on each side,
                                // filled with the axis color blended 50 toward white.
                                m_rd.DrawRect(new RectangleF(rectMainLine.X + 1, rectMainLine.Y + 1, rectMainLine.Width - 2, rectMainLine.Height - 2), ChartTools.CalcGradient(m_XAxis.m_axisColor, Color.White, 50));
                        }
                        #region Minor ticks

                        if (minorTickCoords != null)
                        {
                             if (minorTickCoords.Length > 0)
                             {
                                if (options.m_tickStyleMinor.m_bVisible)
                                {
                                        // Pads the cache list with nulls until axisIndex is a
                                        // valid slot. Indices 0..n (common or per-segment) can
                                        // then be used directly.
                                        while (m_XAxis.m_ddMinorTicksList.Count - 1 < axisIndex)
                                        {
                                                m_XAxis.m_ddMinorTicksList.Add(null);
                                        }
                                        // Minor tick draw data for this axis copy is built only
                                        // when its slot is empty. After that, the stored data is
                                        // drawn as is, and the coordinates computed in this call
                                        // are not used.
                                        if (m_XAxis.m_ddMinorTicksList[axisIndex] == null)
                                        {
                                                LineStyle lineStyleTick = new LineStyle(null);
                                                lineStyleTick.m_enumAntiAliasing = LineAntialias.None;
                                                lineStyleTick.m_color = options.m_tickStyleMinor.Color;
                                                lineStyleTick.m_enumPattern = LinePattern.Solid;
                                                lineStyleTick.m_iPatternScale = 1;
                                                lineStyleTick.m_fWidth = 1;
                                                m_XAxis.m_ddMinorTicksList[axisIndex] = m_rd.MakeLineDrawData(minorTickCoords, true, lineStyleTick);
                                        }

                                        m_rd.DrawWithDrawData(m_XAxis.m_ddMinorTicksList[axisIndex]);

                                }
                            }
                        }
                        #endregion Minor ticks

                        #region Major ticks

                        // coordsAr has zero length when every tick exceeded xAxisMax. In that case
                        // no major tick data is built.
                        if (coordsAr != null && coordsAr.Length > 0)
                        {
                                if (options.m_tickStyleMajor.m_bVisible)
                                {
                                        while (m_XAxis.m_ddMajorTicksList.Count - 1 < axisIndex)
                                        {
                                                m_XAxis.m_ddMajorTicksList.Add(null);
                                        }
                                        // Same per-index caching as the minor ticks: built once
                                        // per slot, then reused.
                                        if (m_XAxis.m_ddMajorTicksList[axisIndex] == null)
                                        {
                                                LineStyle lineStyleTick = new LineStyle(null);
                                                lineStyleTick.m_enumAntiAliasing = LineAntialias.None;
                                                lineStyleTick.m_color = options.m_tickStyleMajor.Color;
                                                lineStyleTick.m_enumPattern = LinePattern.Solid;
                                                lineStyleTick.m_iPatternScale = 1;
                                                lineStyleTick.m_fWidth = 1;

                                                m_XAxis.m_ddMajorTicksList[axisIndex] = m_rd.MakeLineDrawData(coordsAr, true, lineStyleTick);
                                        }
                                        m_rd.DrawWithDrawData(m_XAxis.m_ddMajorTicksList[axisIndex]);
                
                                }
                        }

                        #endregion Major ticks
        
                        // Scale nibs only appear on the copy that allows mouse drag, meaning the
                        // common axis or the bottom segment.
                        if (m_XAxis.m_bAllowMouseScaling && allowMouseDrag)
                        {
                                // The max nib sits flush with the right end of the axis line. Its
                                // rectangle is stored on the axis object.
                                m_XAxis.m_rectScaleNibMax = new RectangleF(rectMainLine.X + rectMainLine.Width - m_XAxis.m_scaleNib.m_size.Width, nibbTop, m_XAxis.m_scaleNib.m_size.Width, m_XAxis.m_scaleNib.m_size.Height);
                                m_rd.DrawRect(m_XAxis.m_rectScaleNibMax, m_XAxis.m_scaleNib.Color);
                                Color clrNibb;
                                // The inner fill, inset 1 px, is lightened toward white when idle
                                // and darkened toward black while dragging or hovered.
                                if (!m_XAxis.m_bDraggingScaleNibMax && !m_XAxis.m_bMouseIsOverScaleNibMax)
                                        clrNibb = ChartTools.CalcGradient(m_XAxis.m_scaleNib.Color, Color.White, 50);
                                else
                                        clrNibb = ChartTools.CalcGradient(m_XAxis.m_scaleNib.Color, Color.Black, 50);
                                m_rd.DrawRect(new RectangleF(m_XAxis.m_rectScaleNibMax.X + 1, m_XAxis.m_rectScaleNibMax.Y + 1, m_XAxis.m_rectScaleNibMax.Width - 2, m_XAxis.m_rectScaleNibMax.Height - 2), clrNibb);

                                // The min nib sits flush with the left end of the axis line.
                                m_XAxis.m_rectScaleNibMin = new RectangleF(rectMainLine.X, nibbTop, m_XAxis.m_scaleNib.m_size.Width, m_XAxis.m_scaleNib.m_size.Height);
                                m_rd.DrawRect(m_XAxis.m_rectScaleNibMin, m_XAxis.m_scaleNib.Color);
                                if (!m_XAxis.m_bDraggingScaleNibMin && !m_XAxis.m_bMouseIsOverScaleNibMin)
                                        clrNibb = ChartTools.CalcGradient(m_XAxis.m_scaleNib.Color, Color.White, 50);
                                else
                                        clrNibb = ChartTools.CalcGradient(m_XAxis.m_scaleNib.Color, Color.Black, 50);
                                m_rd.DrawRect(new RectangleF(m_XAxis.m_rectScaleNibMin.X + 1, m_XAxis.m_rectScaleNibMin.Y + 1, m_XAxis.m_rectScaleNibMin.Width - 2, m_XAxis.m_rectScaleNibMin.Height - 2), clrNibb);
                        }
                }
                #endregion Minor and major ticks

                if (m_XAxis.m_title.m_bVisible)
                {
                        // The title text goes into the caller's batch and is drawn later. The
                        // returned item gives the center for the background box drawn here.
                        BatchTextDrawItem bt = DrawXAxisTitle(m_XAxis.m_title, iLineY, ref listBatchTitlesAndUnits);
                        PointInt titleCenter = m_rd.CalcCenterPointOfBatchTextDrawItem(bt);
                        // The text is measured only when the stored rectangle is still empty, and
                        // the result is kept on the title object.
                        if (m_XAxis.m_title.m_rectTextMeasured == Rectangle.Empty)
                                m_XAxis.m_title.m_rectTextMeasured = m_rd.MeasureString(m_XAxis.m_title.m_strTitleText, m_XAxis.m_title.m_font);
                        // The background box is drawn now, while the text is drawn later in
                        // DrawXAxes' title batch, so the text appears on top of the box. The pivot
                        // (0.5, 0.5) rotates the box about its center.
                        DrawRectFillRotatedBordered(new SizeInt(m_XAxis.m_title.m_rectTextMeasured.Width, m_XAxis.m_title.m_rectTextMeasured.Height), m_XAxis.m_title.m_fill, false, m_XAxis.m_title.m_dAngle, m_XAxis.m_title.m_border.m_style, m_XAxis.m_title.m_border.m_fWidth, m_XAxis.m_title.m_border.m_color1, m_XAxis.m_title.m_border.m_color2, new PointFloat(0.5f, 0.5f), titleCenter);
                }

                if (m_XAxis.m_units.m_bVisible)
                {
                        // The units text uses the same path as the title: batch the text, then
                        // draw its background box at the computed center.
                        BatchTextDrawItem bt = DrawXAxisTitle(m_XAxis.m_units, iLineY, ref listBatchTitlesAndUnits);
                        PointInt unitsCenter = m_rd.CalcCenterPointOfBatchTextDrawItem(bt);
                        if (m_XAxis.m_units.m_rectTextMeasured == Rectangle.Empty)
                                m_XAxis.m_units.m_rectTextMeasured = m_rd.MeasureString(m_XAxis.m_units.m_strTitleText, m_XAxis.m_units.m_font);
                        DrawRectFillRotatedBordered(new SizeInt(m_XAxis.m_units.m_rectTextMeasured.Width, m_XAxis.m_units.m_rectTextMeasured.Height), m_XAxis.m_units.m_fill, false, m_XAxis.m_units.m_dAngle, m_XAxis.m_units.m_border.m_style, m_XAxis.m_units.m_border.m_fWidth, m_XAxis.m_units.m_border.m_color1, m_XAxis.m_units.m_border.m_color2, new PointFloat(0.5f, 0.5f), unitsCenter);
                }
        }

        /// <summary>
        /// Places an X-axis title or units text relative to the axis line and the plot's horizontal
        /// extent. It adds an optional shadow item and the main item to the batch, and returns the
        /// main item.
        /// </summary>
        BatchTextDrawItem DrawXAxisTitle(AxisTitle title, int lineY, ref System.Collections.Generic.List<BatchTextDrawItem> listBatchTitlesAndUnits)
        {
                int iTitleAndUnitsPosY;
                Alignment enumTitleAndUnitVerticalAlignment;
                // Bottom puts the text title.m_iDistanceFromAxis below the line with Far
                // alignment. Center puts it on the line. Any other value puts it the same distance
                // above with Near alignment.
                if (title.m_enumVertAlign == AlignmentVertical.Bottom)
                {
                        iTitleAndUnitsPosY = lineY + title.m_iDistanceFromAxis;
                        enumTitleAndUnitVerticalAlignment = Alignment.Far;
                }
                else if (title.m_enumVertAlign == AlignmentVertical.Center)
                {
                        iTitleAndUnitsPosY = lineY;
                        enumTitleAndUnitVerticalAlignment = Alignment.Center;
                }
                else
                {
                        iTitleAndUnitsPosY = lineY - title.m_iDistanceFromAxis;
                        enumTitleAndUnitVerticalAlignment = Alignment.Near;
                }

                int iTitleAndUnitsPosX;
                Alignment enumTitleAndUnitHorizontalAlignment;
                // Left anchors at the left margin with Far alignment. Center anchors at the plot
                // midpoint, for example (50 + 470 - 20) / 2 = 250. Any other value anchors at the
                // right plot edge with Near alignment.
                if (title.m_enumHorizAlign == AlignmentHorizontal.Left)
                {
                        iTitleAndUnitsPosX = m_iGraphMarginLeft;
                        enumTitleAndUnitHorizontalAlignment = Alignment.Far;
                }
                else if (title.m_enumHorizAlign == AlignmentHorizontal.Center)
                {
                        iTitleAndUnitsPosX = (m_iGraphMarginLeft + m_iClientSizeW - m_iGraphMarginRight) / 2;
                        enumTitleAndUnitHorizontalAlignment = Alignment.Center;
                }
                else
                {
                        iTitleAndUnitsPosX = m_iClientSizeW - m_iGraphMarginRight;
                        enumTitleAndUnitHorizontalAlignment = Alignment.Near;
                }

                // The shadow is the same text offset by the shadow offset in its own color. It is
                // added before the title so it comes earlier in the batch.
                if (title.m_shadow.m_bVisible)
                {
                        PointInt titleShadowCenter = new PointInt(iTitleAndUnitsPosX + title.m_shadow.m_offset.X, iTitleAndUnitsPosY + title.m_shadow.m_offset.Y);
                        listBatchTitlesAndUnits.Add(new BatchTextDrawItem(title.m_strTitleText, titleShadowCenter, title.m_font, title.m_shadow.m_color, enumTitleAndUnitHorizontalAlignment, enumTitleAndUnitVerticalAlignment, title.m_dAngle, ref title.m_rectTextMeasured));
                }
                PointInt titleCenter = new PointInt(iTitleAndUnitsPosX, iTitleAndUnitsPosY);
                BatchTextDrawItem title2 = new BatchTextDrawItem(title.m_strTitleText, titleCenter, title.m_font, title.m_color, enumTitleAndUnitHorizontalAlignment, enumTitleAndUnitVerticalAlignment, title.m_dAngle, ref title.m_rectTextMeasured);
                listBatchTitlesAndUnits.Add(title2);

                // Returns the main item, not the shadow, so callers center the background box on
                // the unshifted text.
                return title2;
        }

        /// <summary>
        /// Y-axis counterpart of DrawXAxisTitle. The text is placed relative to a vertical axis
        /// line between two Y values, and the main item is returned after the optional shadow.
        /// </summary>
        BatchTextDrawItem AddYAxisTitleToTextBatch(AxisTitle title, int axisLineX, int axisLineTopY, int axisLineBottomY, ref System.Collections.Generic.List<BatchTextDrawItem> batchList)
        {
                int iYTitleAndUnitsY;
                Alignment enumTitleAndUnitVerticalAlignment;
                // Top anchors at the line's top Y with Far alignment. Center anchors at the
                // midpoint, for example (40 + 240) / 2 = 140. Any other value anchors at the
                // bottom Y with Near alignment.
                if (title.m_enumVertAlign == AlignmentVertical.Top)
                {
                        iYTitleAndUnitsY = axisLineTopY;
                        enumTitleAndUnitVerticalAlignment = Alignment.Far;
                }
                else if (title.m_enumVertAlign == AlignmentVertical.Center)
                {
                        iYTitleAndUnitsY = (axisLineTopY + axisLineBottomY) / 2;
                        enumTitleAndUnitVerticalAlignment = Alignment.Center;
                }
                else
                {
                        iYTitleAndUnitsY = axisLineBottomY;
                        enumTitleAndUnitVerticalAlignment = Alignment.Near;
                }

                int iYTitleAndUnitsX;
                Alignment enumTitleAndUnitHorizontalAlignment;
                // Left puts the text title.m_iDistanceFromAxis left of the line with Near
                // alignment, and Right puts it that distance to the right with Far alignment.
                // Center puts it on the line.
                if (title.m_enumHorizAlign == AlignmentHorizontal.Left)
                {
                    iYTitleAndUnitsX = axisLineX - title.m_iDistanceFromAxis;
                    enumTitleAndUnitHorizontalAlignment = Alignment.Near;
                }
                else if (title.m_enumHorizAlign == AlignmentHorizontal.Center)
                {
                        iYTitleAndUnitsX = axisLineX;
                        enumTitleAndUnitHorizontalAlignment = Alignment.Center;
                }
                else
                {
                        iYTitleAndUnitsX = axisLineX + title.m_iDistanceFromAxis;
                        enumTitleAndUnitHorizontalAlignment = Alignment.Far;
                }
                if (title.m_shadow.m_bVisible)
                {
                        PointInt titleShadowCenter = new PointInt(iYTitleAndUnitsX + title.m_shadow.m_offset.X, iYTitleAndUnitsY + title.m_shadow.m_offset.Y);
                        batchList.Add(new BatchTextDrawItem(title.m_strTitleText, titleShadowCenter, title.m_font, title.m_shadow.m_color, enumTitleAndUnitHorizontalAlignment, enumTitleAndUnitVerticalAlignment, title.m_dAngle,ref title.m_rectTextMeasured));
                }
                PointInt titleCenter = new PointInt(iYTitleAndUnitsX, iYTitleAndUnitsY);
                BatchTextDrawItem title2 = new BatchTextDrawItem(title.m_strTitleText, titleCenter, title.m_font, title.m_color, enumTitleAndUnitHorizontalAlignment, enumTitleAndUnitVerticalAlignment, title.m_dAngle, ref title.m_rectTextMeasured);
                batchList.Add(title2);

                return title2;
        }
        /// <summary>
	/// Makes minor tickCoords from major
	/// </summary>
	PointFloat[] MakeMinorTicksFromMajorTickCoords(PointFloat[] majorTickCoords, bool isXAxis, int minorDivCount, float edge1, float edge2,  float segmentLimit1, float segmentLimit2, bool axisReversed)
        {
                // Major coordinates come in point pairs, and only the first point of each pair
                // gives the tick position. Reversal swaps the two limits, so the range checks for
                // the Y branch below work in either direction.
                if (axisReversed)
                {
                        float temp = segmentLimit1;
                        segmentLimit1 = segmentLimit2;
                        segmentLimit2 = temp;
                }
                // No major ticks means no spacing to work from, so null is returned. Callers check
                // for null before using the result.
                int majorTickCount = majorTickCoords.Length / 2;
                if (majorTickCount == 0)
                        return (null);
                // Capacity is minorDivCount ticks in each of the majorTickCount - 1 gaps plus
                // minorDivCount before and after. Example: 3 majors and 4 divisions give 2 * 4 + 8
                // = 16 ticks, or 32 points.
                int maxCountMinorTicks = (majorTickCount - 1) * minorDivCount + 2 * minorDivCount;
                PointFloat[] minorTickCoords = new PointFloat[maxCountMinorTicks * 2];
                int iMinorTickCount = 0;
                float dMin = 0;
                float dDelta = 0;
                float dCrd = 0;
                #region Make Minor Ticks for major divs
        //calc ticks between existing major divs
                for (int iMajorDiv = 0;iMajorDiv < majorTickCount - 1;iMajorDiv++)
                {
                        if (isXAxis)
                        {
                                // X branch: the gap is the distance between consecutive major X
                                // values, cut into minorDivCount equal steps.
                                dMin = majorTickCoords[iMajorDiv * 2].X;
                                dDelta = majorTickCoords[(iMajorDiv + 1) * 2].X - dMin;

                                dDelta /= minorDivCount;
                                for (int i = 0;i < minorDivCount;i++)
                                {
                                        // i = 0 lands on the major tick itself, so each gap's
                                        // first minor tick overlaps its major tick.
                                        dCrd = dMin + i * dDelta;

                                        minorTickCoords[iMinorTickCount].X = dCrd;
                                        minorTickCoords[iMinorTickCount].Y = edge1;
                                        minorTickCoords[iMinorTickCount + 1].X = dCrd;
                                        minorTickCoords[iMinorTickCount + 1].Y = edge2;
                                        iMinorTickCount += 2;
                                }
                        }
                        else
                        {
                                dMin = majorTickCoords[iMajorDiv * 2].Y;
                                dDelta = majorTickCoords[(iMajorDiv + 1) * 2].Y - dMin;

                                dDelta /= minorDivCount;
                                for (int i = 0;i < minorDivCount;i++)
                                {
                                        dCrd = dMin + i * dDelta;

                                        minorTickCoords[iMinorTickCount].X = edge1;
                                        minorTickCoords[iMinorTickCount].Y = dCrd;
                                        minorTickCoords[iMinorTickCount + 1].X = edge2;
                                        minorTickCoords[iMinorTickCount + 1].Y = dCrd;
                                        iMinorTickCount += 2;
                                }
                        }
                }

                //calc ticks above  first major div
                for (int i = 0;i < minorDivCount;i++)
                {
                        if (isXAxis)
                        {
                                // Ticks before the first major step backwards using dDelta from
                                // the last gap processed. Only positions at or past segmentLimit1
                                // are kept.
                                dCrd = majorTickCoords[0].X - dDelta - i * dDelta;
                                if (dCrd >= segmentLimit1)
                                {
                                        minorTickCoords[iMinorTickCount].X = dCrd;
                                        minorTickCoords[iMinorTickCount].Y = edge1;
                                        minorTickCoords[iMinorTickCount + 1].X = dCrd;
                                        minorTickCoords[iMinorTickCount + 1].Y = edge2;
                                        iMinorTickCount += 2;
                                }
                        }
                        else
                        {
                                // Y branch: the bound is segmentLimit2, compared with <= normally
                                // and >= when reversed. Since the limits were swapped above, this
                                // always tests the same original limit.
                                dCrd = majorTickCoords[0].Y - dDelta - i * dDelta;
                                if ((dCrd <= segmentLimit2 && !axisReversed) || (dCrd >= segmentLimit2 && axisReversed))
                                {
                                        minorTickCoords[iMinorTickCount].X = edge1;
                                        minorTickCoords[iMinorTickCount].Y = dCrd;
                                        minorTickCoords[iMinorTickCount + 1].X = edge2;
                                        minorTickCoords[iMinorTickCount + 1].Y = dCrd;
                                        iMinorTickCount += 2;
                                }
                        }
                }

                //calc ticks after last major div
                for (int i = 0;i < minorDivCount;i++)
                {
                        if (isXAxis)
                        {
                                // Ticks after the last major start at i = 0, on the last major
                                // itself, and step forward. Only positions up to segmentLimit2 are
                                // kept.
                                dCrd = majorTickCoords[(majorTickCount - 1) * 2].X + i * dDelta;
                                if (dCrd <= segmentLimit2)
                                {
                                        minorTickCoords[iMinorTickCount].X = dCrd;
                                        minorTickCoords[iMinorTickCount].Y = edge1;
                                        minorTickCoords[iMinorTickCount + 1].X = dCrd;
                                        minorTickCoords[iMinorTickCount + 1].Y = edge2;
                                        iMinorTickCount += 2;
                                }
                        }
                        else
                        {
                                dCrd = majorTickCoords[(majorTickCount - 1) * 2].Y + i * dDelta;
                                if ((dCrd >= segmentLimit1 && !axisReversed) || (dCrd <= segmentLimit1 && axisReversed))
                                {
                                        minorTickCoords[iMinorTickCount].X = edge1;
                                        minorTickCoords[iMinorTickCount].Y = dCrd;
                                        minorTickCoords[iMinorTickCount + 1].X = edge2;
                                        minorTickCoords[iMinorTickCount + 1].Y = dCrd;
                                        iMinorTickCount += 2;
                                }
                        }
                }
                #endregion	Make Minor Ticks for major divs
                // iMinorTickCount counts points, not ticks. Example: majors at 100, 200 and 300
                // with 4 divisions and limits 60..330 keep 8 gap ticks, 75 before, and 300 and 325
                // after, so 11 ticks. The array is cut from 32 points to 22.
                if (iMinorTickCount<maxCountMinorTicks*2)
                        Array.Resize<PointFloat>(ref minorTickCoords, iMinorTickCount);
                return (minorTickCoords);
        }
       }
}
