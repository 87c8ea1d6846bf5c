/*
 * Draws the chart's line-series cursors, frees cached axis and series draw data, reports
 * graph-area geometry and hit tests, builds ordered lists of series, pans axes, and passes
 * keyboard and mouse-wheel input to the scroll bars and the zoom mouse cursor. DrawCursors asks
 * each visible line series for its Y coordinate at the cursor's pixel X. It writes the resulting
 * line rectangle and track point rectangles back onto each cursor, where hit testing can read
 * them. Pan moves only the axes that have an entry in m_dictPanStartAxisMinimums, then frees all
 * series draw data and invalidates the chart so the next paint rebuilds it.
 */
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using Arction.Licensing;
using Arction.LightningChartBasic.Axes;
using Arction.LightningChartBasic.Series;

using Arction.LightningChartBasic.SlimDx;

using SlimDX;
using SlimDX.Direct3D9;

using Graphics = System.Drawing.Graphics;

namespace Arction.LightningChartBasic
{
    public partial class LightningChartBasic : System.Windows.Forms.UserControl, IChildPropertyChangedListener
    {
        #region Private methods

        #region Drawing - private drawing methods


        /// <summary>
        /// For each cursor this converts its X value to a pixel coordinate and optionally tracks or
        /// snaps to the line series at that X. It then stores the vertical line rectangle, draws
        /// the cursor in normal or highlighted form, and rebuilds the cursor's track point hit
        /// rectangles.
        /// </summary>
        private void DrawCursors(double xAxisMin, double xAxisMax)
        {
            int iCursorCount = m_listCursors.Count;
            // Walks the list backwards, so cursor 0 is drawn last and appears on top where cursors
            // overlap.
            for (int i = iCursorCount - 1; i >= 0; i--)
            {
                LineSeriesCursor cursor = m_listCursors[i];

                bool bCursorIsOutsideAxisMinMax = false;
                // Filled only for PointTracking cursors. It stays empty for an invisible cursor,
                // so that cursor's hit rectangles are cleared further down.
                List<PointInt> listTrackPoints = new List<PointInt>();
                if (cursor.Visible)
                {
                    // The pixel X is computed against the xAxisMin and xAxisMax passed in, not the
                    // axis's own fields.
                    float fValueCoord = XValueToCoord(cursor.m_dXValue, xAxisMin, xAxisMax);
                    // A cursor left or right of the graph area skips the series tracking. It also
                    // gets an empty m_rectVerticalLine, so its line is not drawn.
                    if (fValueCoord < m_iGraphMarginLeft || fValueCoord > (m_iClientSizeW - m_iGraphMarginRight))
                    {
                        bCursorIsOutsideAxisMinMax = true;
                    }

                    //------------------------------------------------------------------------------
                    // Find snap values
                    if (cursor.m_enumStyle == CursorStyle.HairCrossTracking ||
                        cursor.m_enumStyle == CursorStyle.PointTracking ||
                        cursor.m_bSnapToPoints)
                    {
                        // Entered even when the cursor is outside the graph; in that case the
                        // check on each series below skips every one.
                        List<PointLineSeriesBase> listAllLineSeries = GetAllLineSeries();

                        // Disallow drawing outside the drawing area
                        Rectangle rectangleClipRect = m_rd.GetClipRect();
                        // Clips to m_drawRoundGraphRect so hair cross bars cannot spill into the
                        // margins. The previous clip rect is saved above and restored after the
                        // loop.
                        m_rd.SetClipRect(m_drawRoundGraphRect);

                        // Series are visited in GetAllLineSeries order. fValueCoord can change
                        // inside this loop when snapping, so each later series is solved at the X
                        // snapped to by an earlier one, and the last series with an OK result
                        // decides the final line position.
                        foreach (PointLineSeriesBase lineSeries in listAllLineSeries)
                        {
                            if (!bCursorIsOutsideAxisMinMax && lineSeries.m_bVisible)
                            {
                                // Calculate YCoord at X

                                LineSeriesSolveResult result = lineSeries.SolveYCoordAtXCoord(ChartTools.RoundToInt(fValueCoord));

                                // Any status other than OK draws nothing, records no track point
                                // and leaves the X unchanged for that series.
                                if (result.SolveStatus == LineSeriesSolveStatus.OK)
                                {
                                    if (cursor.m_enumStyle == CursorStyle.HairCrossTracking)
                                    {
                                        float heightCross = 1;
                                        // Centres a 1-pixel bar on the middle of the solved range.
                                        // For CoordTop 100 and CoordBottom 110 the middle is 105,
                                        // giving y 104.5, so the bar covers 104.5 to 105.5.
                                        float yValueCoord = ((result.CoordTop + result.CoordBottom) / 2F) - 0.5F;

                                        // If indicateTrackPointYRange is enabled, lets reflect it to the 
                                        // Cross height aswell
                                        if (cursor.m_bIndicateTrackYRange)
                                        {
                                            // The bar now spans the whole solved range: for top
                                            // 100 and bottom 110 it has height 10 and starts at
                                            // 99.5. A zero-height range is raised back to 1 so the
                                            // bar stays visible.
                                            heightCross = result.CoordBottom - result.CoordTop;
                                            yValueCoord = result.CoordTop - 0.5F;

                                            if (heightCross < 1)
                                                heightCross = 1;
                                        }

                                        //  Draw a hair cross tracker lines
                                        RectangleF rectangleCross = new RectangleF(m_iGraphMarginLeft,
                                                        yValueCoord,   // Y Coord
                                                        (m_iClientSizeW - m_iGraphMarginLeft - m_iGraphMarginRight),    // Width
                                                        heightCross);  // Height

                                        // The bar runs across the full width between the left and
                                        // right margins. Its colour is a CalcGradient blend of the
                                        // cursor colour and the series' line colour with weight
                                        // 40.
                                        m_rd.DrawRect(rectangleCross, ChartTools.CalcGradient(cursor.m_color, lineSeries.m_lineStyle.m_color, 40));
                                    }
                                    else if (cursor.m_enumStyle == CursorStyle.PointTracking)
                                    {
                                        // The track point uses the series' NearestX rather than
                                        // the cursor X, and the vertical middle of the solved
                                        // range rounded to an integer.
                                        listTrackPoints.Add(new PointInt(result.NearestX, ChartTools.RoundToInt((result.CoordTop + result.CoordBottom) / 2F)));
                                    }

                                    if (cursor.m_bSnapToPoints)
                                    {
                                        // Snapping moves the cursor line onto the nearest data
                                        // point's X. The stored m_dXValue is not changed, only
                                        // this frame's pixel position.
                                        fValueCoord = result.NearestX;
                                    }
                                }
                            }
                        }

                        // Set clip rect back
                        m_rd.SetClipRect(rectangleClipRect);
                    }

                    // A full-height cursor spans the whole client height from 0. Otherwise it
                    // spans only the graph rectangle's top and height.
                    int iPixelTop = 0;
                    int iPixelHeight = m_iClientSizeH;
                    if (!cursor.m_bFullHeight)
                    {
                        iPixelTop = m_iGraphMarginTop;
                        iPixelHeight = m_drawRoundGraphRect.Height;
                    }

                    // Centres the line on fValueCoord. Width 3 at 50.0 gives X 48.5, covering 48.5
                    // to 51.5. Outside the graph the rectangle is Empty, so the normal-mode draw
                    // below fills a zero-size area.
                    if (!bCursorIsOutsideAxisMinMax)
                        cursor.m_rectVerticalLine = new RectangleF(fValueCoord - cursor.m_fWidth / 2, iPixelTop, cursor.m_fWidth, iPixelHeight);
                    else
                        cursor.m_rectVerticalLine = RectangleF.Empty;

                    

                    // Runs every frame for a bitmap-shaped point style, even when the cursor is
                    // off the graph. The texture is rebuilt from m_bitmapImage whenever it is null
                    // or the renderer reports it disposed.
                    if (cursor.m_pointStyle.m_enumShape == Shape.Bitmap)
                    {
                        // Recreate texture on demand if its missing
                        if (cursor.m_pointStyle.m_texture == null || m_rd.IsTextureDisposed(cursor.m_pointStyle.m_texture))
                            cursor.m_pointStyle.m_texture = m_rd.CreateTexture(cursor.m_pointStyle.m_bitmapImage, cursor.m_pointStyle.m_btBitmapAlphaLevel);
                    }

                    //-------------
                    // Draw it
                    if (!bCursorIsOutsideAxisMinMax && (cursor.m_bMouseIsOver || cursor.m_bDragging))
                    {
                        // Draw mouse over mode

                        // Draw thick borders.
                        Color colorFinal = Color.FromArgb(255, (int)cursor.m_color.R, (int)cursor.m_color.G, (int)cursor.m_color.B);
                        // The left and right borders are 1 pixel wide at the line rectangle's
                        // edges, and the interior between them is 2 pixels narrower. Border alpha
                        // is forced to 255 while the interior keeps the cursor's alpha.
                        RectangleF rectangleFinalBorderLeft = new RectangleF(cursor.m_rectVerticalLine.X, iPixelTop, 1, iPixelHeight);
                        m_rd.DrawRect(rectangleFinalBorderLeft, colorFinal);

                        RectangleF rectangleFinalBorderRight = new RectangleF(cursor.m_rectVerticalLine.X + cursor.m_rectVerticalLine.Width - 1, iPixelTop, 1, iPixelHeight);
                        m_rd.DrawRect(rectangleFinalBorderRight, colorFinal);

                        RectangleF rectangleFinalBackground = new RectangleF(cursor.m_rectVerticalLine.X + 1, iPixelTop, cursor.m_rectVerticalLine.Width - 2, iPixelHeight);
                        // The interior is lightened by blending the cursor colour toward white at
                        // the same alpha with weight 50.
                        m_rd.DrawRect(rectangleFinalBackground, ChartTools.CalcGradient(cursor.m_color, Color.FromArgb(cursor.m_color.A, Color.White), 50));

                        if (cursor.m_enumStyle == CursorStyle.PointTracking)
                        {

                            // Disallow drawing outside the drawing area
                            Rectangle rectangleClipRect = m_rd.GetClipRect();
                            m_rd.SetClipRect(m_drawRoundGraphRect);

                            // Draw shapes.
                            Color colorAux1 = cursor.m_pointStyle.m_color1;
                            // The point style's colours are saved here, lightened toward white
                            // with the bitmap tint set to gray for the highlighted shapes, and
                            // then restored after drawing. m_pointStyle is the cursor's stored
                            // style used in normal mode too, so skipping the restore would keep
                            // the lightened colours for good.
                            Color colorAux2 = cursor.m_pointStyle.m_color2;
                            Color colorAux3 = cursor.m_pointStyle.m_color3;
                            Color colorAuxBorder = cursor.m_pointStyle.m_colorBorder;
                            Color auxm_colorBitmapImageTint = cursor.m_pointStyle.m_colorBitmapImageTint;
                            cursor.m_pointStyle.m_color1 = ChartTools.CalcGradient(cursor.m_pointStyle.m_color1, Color.FromArgb(cursor.m_pointStyle.m_color1.A, Color.White), 50);
                            cursor.m_pointStyle.m_color2 = ChartTools.CalcGradient(cursor.m_pointStyle.m_color2, Color.FromArgb(cursor.m_pointStyle.m_color2.A, Color.White), 50);
                            cursor.m_pointStyle.m_color3 = ChartTools.CalcGradient(cursor.m_pointStyle.m_color3, Color.FromArgb(cursor.m_pointStyle.m_color3.A, Color.White), 50);
                            cursor.m_pointStyle.m_colorBorder = ChartTools.CalcGradient(cursor.m_pointStyle.m_colorBorder, Color.FromArgb(cursor.m_pointStyle.m_colorBorder.A, Color.White), 50);
                            cursor.m_pointStyle.m_colorBitmapImageTint = Color.Gray;
                            foreach (PointInt pointInt in listTrackPoints)
                            {
                                m_rd.DrawPointShape(cursor.m_pointStyle, pointInt.X, pointInt.Y);
                            }
                            cursor.m_pointStyle.m_color1 = colorAux1;
                            cursor.m_pointStyle.m_color2 = colorAux2;
                            cursor.m_pointStyle.m_color3 = colorAux3;
                            cursor.m_pointStyle.m_colorBorder = colorAuxBorder;
                            cursor.m_pointStyle.m_colorBitmapImageTint = auxm_colorBitmapImageTint;

                            // Set clip rect back
                            m_rd.SetClipRect(rectangleClipRect);
                        }
                    }
                    else
                    {
                        // Normal mode

                        // Draw thick borders.
                        m_rd.DrawRect(cursor.m_rectVerticalLine, cursor.m_color);

                        // Draw shapes.
                        if (cursor.m_enumStyle == CursorStyle.PointTracking)
                        {
                            // Disallow drawing outside the drawing area
                            Rectangle rectangleClipRect = m_rd.GetClipRect();
                            // Track point shapes are clipped to the graph rectangle in the same
                            // way as the highlighted branch.
                            m_rd.SetClipRect(m_drawRoundGraphRect);

                            foreach (PointInt pointInt in listTrackPoints)
                            {
                                m_rd.DrawPointShape(cursor.m_pointStyle, pointInt.X, pointInt.Y);
                            }

                            // Set clip rect back
                            m_rd.SetClipRect(rectangleClipRect);
                        }
                    }
                }

                // Cursor track point rectangles for hit test
                cursor.m_listTrackPointRectangles.Clear();
                // Each rectangle is the point shape's size plus its border on every side. Shape
                // 10x8 with border 1 at (100,50) gives X 94.5, Y 45 and size 12x10.
                foreach (PointInt pointInt in listTrackPoints)
                {
                    float fYOffsetPixelsAligned = 0;
                    // The 0.5 X offset aligns the rectangle to pixels for every shape. Flag shapes
                    // replace it with half the width plus 0.5 and are also moved up by half the
                    // height, so the same 10x8 flag gives X 99.5 and Y 41.
                    float fXOffsetPixelsAligned = 0.5f;

                    if (cursor.m_pointStyle.m_enumShape == Shape.Flag || cursor.m_pointStyle.m_enumShape == Shape.FlagLightning)
                    {
                        fYOffsetPixelsAligned = -(cursor.m_pointStyle.m_fHeight / 2);
                        fXOffsetPixelsAligned = (cursor.m_pointStyle.m_fWidth / 2) + 0.5f;
                    }

                    float fBorderWidth = cursor.m_pointStyle.m_fBorderWidth;

                    RectangleF rectangle = new RectangleF(pointInt.X - cursor.m_pointStyle.m_fWidth / 2 - fBorderWidth + fXOffsetPixelsAligned,
                        pointInt.Y - cursor.m_pointStyle.m_fHeight / 2 - fBorderWidth + fYOffsetPixelsAligned,
                        cursor.m_pointStyle.m_fWidth + 2 * fBorderWidth, cursor.m_pointStyle.m_fHeight + 2 * fBorderWidth);
                    cursor.m_listTrackPointRectangles.Add(rectangle);
                }
            }
        }


        /// <summary>
        /// Drops the cached tick and grid draw data of every Y axis and of the X axis so they are
        /// rebuilt on the next draw. Y axes null their fields, while the X axis clears its tick
        /// lists in place. Does nothing while m_rd is null.
        /// </summary>
        private void FreeAxesDrawData()
        {
            if (m_rd != null)
            {
                foreach (AxisY axisY in m_listYAxes)
                {
                    axisY.m_ddMajorTicks = null;
                    axisY.m_ddMajorGrid = null;
                    axisY.m_ddMinorTicks = null;
                    axisY.m_ddMinorGrid = null;
                }

                m_XAxis.m_ddMajorTicksList.Clear();
                m_XAxis.m_ddMajorGrid = null;
                m_XAxis.m_ddMinorTicksList.Clear();
                m_XAxis.m_ddMinorGrid = null;
            }
        }

        /// <summary>
        /// Calls FreeDrawData on every series returned by GetAllSeries, but only when a renderer
        /// exists.
        /// </summary>
        private void FreeAllSeriesDrawData()
        {
            if (m_rd != null)
            {
                List<SeriesBase> listAllSeries = GetAllSeries();
                foreach (SeriesBase seriesBase in listAllSeries)
                {
                    seriesBase.FreeDrawData();
                }
            }
        }
        
        /// <summary>
        /// The same as FreeAllSeriesDrawData but limited to bar series.
        /// </summary>
        private void FreeAllBarSeriesDrawData()
        {
            if (m_rd != null)
            {
                foreach (BarSeries barSeries in m_listBarSeries)
                {
                    barSeries.FreeDrawData();
                }
            }
        }

        /// <summary>
        /// Frees draw data only for the series GetSeriesOfAxisY returns for axisY. Unlike the
        /// methods above it runs without checking m_rd.
        /// </summary>
        private void FreeSeriesDrawDataOfAxisY(AxisY axisY)
        {
            List<SeriesBase> listSeries = GetSeriesOfAxisY(axisY);
            foreach (SeriesBase seriesBase in listSeries)
            {
                seriesBase.FreeDrawData();
            }
        }

        #endregion


        #region Accessing autmatic calculation

        /// <summary>
        /// Built from the client size minus the margins. For a client of 800x600 with margins left
        /// 50, right 20, top 30 and bottom 40 it returns (50, 30, 730, 530). Width or height go
        /// negative if the margins exceed the client size.
        /// </summary>
        public Rectangle GetGraphMarginsRect()
        {
            return new Rectangle(m_iGraphMarginLeft, m_iGraphMarginTop,
                                 m_iClientSizeW - m_iGraphMarginLeft - m_iGraphMarginRight,
                                 m_iClientSizeH - m_iGraphMarginTop - m_iGraphMarginBottom);
        }

        #endregion

        /// <summary>
        /// Returns true if point X and Y is on the graph area.
        /// If not, false is returned.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public bool IsMouseOverGraphArea(int x, int y)
        {
            // Both edges are inclusive, so a point exactly on the right or bottom margin line
            // counts as over the graph.
            return (x >= m_iGraphMarginLeft && x <= m_iClientSizeW - m_iGraphMarginRight) &&
                    (y >= m_iGraphMarginTop && y <= m_iClientSizeH - m_iGraphMarginBottom);
        }

        /// <summary>
        /// Tests if the given x,y coordinate is over the control or not.
        /// This asseses only the size of the control and the margins are not taken into the account.
        /// Plain size of the control is used always, regardless of the legend position etc. Also there
        /// is no kind of hit testing tolerance.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public bool IsMouseOver(int x, int y)
        {
            // The bounds are inclusive, so x equal to the client width or y equal to its height
            // still counts as over the control.
            return (x >= 0 && x <= m_iClientSizeW) && (y >= 0 && y <= m_iClientSizeH);
        }

        #endregion

        #region Events
        /// <summary>
        /// The base handler runs first, then DoDrawChart renders the whole chart on every paint.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs eventArgs)
        {
            base.OnPaint(eventArgs);

            DoDrawChart();
        }

        #endregion

        #region Getting lists of series

        /// <summary>
        /// Returns a new list on each call, so callers may change it freely. The order is sample
        /// data, point line, then freeform series, and DrawCursors relies on it because the last
        /// matching series decides the snapped X.
        /// </summary>
        public List<PointLineSeriesBase> GetAllLineSeries()
        {
            List<PointLineSeriesBase> listAllLineSeries = new List<PointLineSeriesBase>();
            int iSampleDataSeriesCount = m_listSampleDataSeries.Count;
            for (int i = 0; i < iSampleDataSeriesCount; i++)
            {
                listAllLineSeries.Add(m_listSampleDataSeries[i]);
            }

            int iPointLineSeriesCount = m_listPointLineSeries.Count;
            for (int i = 0; i < iPointLineSeriesCount; i++)
            {
                listAllLineSeries.Add(m_listPointLineSeries[i]);
            }

            int iFreeformPointLineSeriesCount = m_listFreeformPointLineSeries.Count;
            for (int i = 0; i < iFreeformPointLineSeriesCount; i++)
            {
                listAllLineSeries.Add(m_listFreeformPointLineSeries[i]);
            }

            return listAllLineSeries;
        }

        /// <summary>
        /// Uses a different order from GetAllLineSeries: freeform, point line, sample data,
        /// constant line, bar series, then bands. The list is new on each call.
        /// </summary>
        public List<SeriesBase> GetAllSeries()
        {
            List<SeriesBase> listAllSeries = new List<SeriesBase>();

            int iFreeformPointLineSeriesCount = m_listFreeformPointLineSeries.Count;
            for (int i = 0; i < iFreeformPointLineSeriesCount; i++)
            {
                listAllSeries.Add(m_listFreeformPointLineSeries[i]);
            }

            int iPointLineSeriesCount = m_listPointLineSeries.Count;
            for (int i = 0; i < iPointLineSeriesCount; i++)
            {
                listAllSeries.Add(m_listPointLineSeries[i]);
            }

            int iSampleDataSeriesCount = m_listSampleDataSeries.Count;
            for (int i = 0; i < iSampleDataSeriesCount; i++)
            {
                listAllSeries.Add(m_listSampleDataSeries[i]);
            }

            int iConstantSeriesCount = m_listConstantLineSeries.Count;
            for (int i = 0; i < iConstantSeriesCount; i++)
            {
                listAllSeries.Add(m_listConstantLineSeries[i]);
            }

            int iBarSeriesCount = m_listBarSeries.Count;
            for (int i = 0; i < iBarSeriesCount; i++)
            {
                listAllSeries.Add(m_listBarSeries[i]);
            }

            int iBandsCount = m_listBands.Count;
            for (int i = 0; i < iBandsCount; i++)
            {
                listAllSeries.Add(m_listBands[i]);
            }

            return listAllSeries;
        }

        /// <summary>
        /// Series in hit test process order
        /// </summary>
        /// <returns></returns>
        internal List<SeriesBase> GetHitTestSeries()
        {
            // Order: bands not behind, constant lines not behind, freeform, point line, sample
            // data and bar series, then constant lines behind and bands behind. Each group is
            // walked from last added to first. Since m_bIsBehind is either true or false, each
            // band and constant line appears exactly once.
            List<SeriesBase> listHitTestSeries = new List<SeriesBase>();

            int iBandCount = m_listBands.Count;
            for (int i = iBandCount - 1; i >= 0; i--)
            {
                // Draw this Band only if it is displayed above series.
                if (m_listBands[i].m_bIsBehind == false)
                    listHitTestSeries.Add(m_listBands[i]);
            }

            int iConstantSeriesCount = m_listConstantLineSeries.Count;
            for (int i = iConstantSeriesCount - 1; i >= 0; i--)
            {
                // Draw this series only if it is displayed above series.
                if (m_listConstantLineSeries[i].m_bIsBehind == false)
                    listHitTestSeries.Add(m_listConstantLineSeries[i]);
            }

            int iFreeformPointLineSeriesCount = m_listFreeformPointLineSeries.Count;
            for (int i = iFreeformPointLineSeriesCount - 1; i >= 0; i--)
            {
                listHitTestSeries.Add(m_listFreeformPointLineSeries[i]);
            }

            int iPointLineSeriesCount = m_listPointLineSeries.Count;
            for (int i = iPointLineSeriesCount - 1; i >= 0; i--)
            {
                listHitTestSeries.Add(m_listPointLineSeries[i]);
            }

            int iSampleDataSeriesCount = m_listSampleDataSeries.Count;
            for (int i = iSampleDataSeriesCount - 1; i >= 0; i--)
            {
                listHitTestSeries.Add(m_listSampleDataSeries[i]);
            }

            int iBarSeriesCount = m_listBarSeries.Count;
            for (int i = iBarSeriesCount - 1; i >= 0; i--)
            {
                listHitTestSeries.Add(m_listBarSeries[i]);
            }

            for (int i = iConstantSeriesCount - 1; i >= 0; i--)
            {
                // Draw this series only if it is NOT displayed above series.
                if (m_listConstantLineSeries[i].m_bIsBehind == true)
                    listHitTestSeries.Add(m_listConstantLineSeries[i]);
            }

            for (int i = iBandCount - 1; i >= 0; i--)
            {
                // Draw this Band only if it is NOT displayed above series.
                if (m_listBands[i].m_bIsBehind == true)
                    listHitTestSeries.Add(m_listBands[i]);
            }

            return listHitTestSeries;
        }


        #endregion


        /// <summary>
        /// Pans by pixel deltas that are measured from the pan start, because each delta is added
        /// to the stored start minimum rather than the current one. Only axes with an entry in
        /// m_dictPanStartAxisMinimums move, and each keeps its current range.
        /// </summary>
        public void Pan(int deltaX, int deltaY)
        {
            BeginUpdate();

            if (m_dictPanStartAxisMinimums.ContainsKey(m_XAxis))
            {
                // The X change is negated: if PixelRangeToValueRange gives 2 for deltaX, the
                // change is -2. A start minimum of 0 with range 10 then becomes 0 .. 10 shifted to
                // -2 .. 8.
                double xValueDeltaChange = -PixelRangeToValueRange(m_XAxis, deltaX, 0);

                double dPanStartMinimum = m_dictPanStartAxisMinimums[m_XAxis];
                double dRange = m_XAxis.m_dMaximum - m_XAxis.m_dMinimum;

                // Both branches give minimum = start + change and maximum = minimum + range. They
                // differ only in order: a negative change writes the minimum field first and then
                // the Maximum property, while a positive change writes the maximum field first and
                // then the Minimum property.
                if (xValueDeltaChange < 0)
                {
                    m_XAxis.m_dMinimum = dPanStartMinimum + (xValueDeltaChange);
                    m_XAxis.Maximum = m_XAxis.m_dMinimum + dRange;
                }
                else
                {
                    m_XAxis.m_dMaximum = dPanStartMinimum + dRange + xValueDeltaChange;
                    m_XAxis.Minimum = dPanStartMinimum + xValueDeltaChange;
                }
            }

            foreach (AxisY axisY in m_listYAxes)
            {
                if (m_dictPanStartAxisMinimums.ContainsKey(axisY))
                {
                    // Unlike X, the Y change is used without negation, and the same minimum and
                    // maximum ordering applies as for the X axis.
                    double yValueDeltaChange = PixelRangeToValueRange(axisY, 0, deltaY);

                    double dPanStartMinimum = m_dictPanStartAxisMinimums[axisY];
                    double dRange = axisY.m_dMaximum - axisY.m_dMinimum;

                    if (yValueDeltaChange < 0)
                    {
                        axisY.m_dMinimum = dPanStartMinimum + (yValueDeltaChange);
                        axisY.Maximum = axisY.m_dMinimum + dRange;
                    }
                    else
                    {
                        axisY.m_dMaximum = dPanStartMinimum + dRange + yValueDeltaChange;
                        axisY.Minimum = dPanStartMinimum + yValueDeltaChange;
                    }
                }
            }

            // Series draw data depends on the axis ranges that just changed, so it is dropped
            // before EndUpdate(false) and the invalidate trigger a redraw.
            FreeAllSeriesDrawData();

            EndUpdate(false);
            InvalidateChart(this);
        }

        /// <summary>
        /// Refreshes the zoom mouse cursor only when zooming is allowed, then forwards the key as a
        /// Down event to every scroll bar, last added first.
        /// </summary>
        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs eventArgs)
        {
            base.OnKeyDown(eventArgs);

            if (m_bAllowZoom)
            {
                // Cursors
                UpdateZoomKeyCursor();
            }

            // Scrollbars
            int iScrollBarCount = m_listScrollBars.Count;
            for (int i = iScrollBarCount - 1; i >= 0; i--)
            {
                m_listScrollBars[i].KeyStateChanged(eventArgs.KeyCode, eventArgs.Modifiers, KeyEventType.Down);
            }
        }


        /// <summary>
        /// Only the four arrow keys are forwarded here, as Down events, in list order.
        /// </summary>
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs eventArgs)
        {
            base.OnPreviewKeyDown(eventArgs);

            // Scrollbars
            if (eventArgs.KeyCode == Keys.Right || eventArgs.KeyCode == Keys.Left ||
                eventArgs.KeyCode == Keys.Up || eventArgs.KeyCode == Keys.Down)
            {
                foreach (ScrollBar scrollBar in m_listScrollBars)
                {
                    scrollBar.KeyStateChanged(eventArgs.KeyCode, eventArgs.Modifiers, KeyEventType.Down);
                }
            }
        }

        /// <summary>
        /// Mirrors OnKeyDown, so releasing Shift or Ctrl resets the zoom mouse cursor. Scroll bars
        /// get an Up event in list order.
        /// </summary>
        protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs eventArgs)
        {
            base.OnKeyUp(eventArgs);

            if (m_bAllowZoom)
            {
                // Cursors
                UpdateZoomKeyCursor();
            }

            // Scrollbars
            foreach (ScrollBar scrollBar in m_listScrollBars)
            {
                scrollBar.KeyStateChanged(eventArgs.KeyCode, eventArgs.Modifiers, KeyEventType.Up);
            }
        }

        /// <summary>
        /// Every scroll bar receives the wheel event. This handler does not zoom.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs eventArgs)
        {
            base.OnMouseWheel(eventArgs);


            // Scrollbars
            foreach (ScrollBar scrollBar in m_listScrollBars)
            {
                scrollBar.MouseStateChanged(eventArgs, MouseEventType.WheelScrolled);
            }
        }


        /// <summary>
        /// Shift plus Ctrl selects ZoomXY, Shift alone ZoomX and Ctrl alone ZoomY. Returns true
        /// whenever one of these applies, even if that cursor was already current. With no modifier
        /// it resets to Default only when a zoom cursor is showing and leaves any other cursor as
        /// it is. The key handlers in this file ignore the return value.
        /// </summary>
        private bool UpdateZoomKeyCursor()
        {
            bool bCursorModified = false;
            // Update cursor value
            if ((ModifierKeys & Keys.Shift) == Keys.Shift && (ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (Cursor.Current != MouseCursors.ZoomXY)
                    Cursor.Current = MouseCursors.ZoomXY;

                bCursorModified = true;
            }
            else if ((ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                if (Cursor.Current != MouseCursors.ZoomX)
                    Cursor.Current = MouseCursors.ZoomX;

                bCursorModified = true;
            }
            else if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (Cursor.Current != MouseCursors.ZoomY)
                    Cursor.Current = MouseCursors.ZoomY;

                bCursorModified = true;
            }
            else
            {
                if (Cursor.Current == MouseCursors.ZoomX ||
                    Cursor.Current == MouseCursors.ZoomY ||
                    Cursor.Current == MouseCursors.ZoomXY)
                {
                    if (Cursor.Current != Cursors.Default)
                        Cursor.Current = Cursors.Default;
                }
            }

            return bCursorModified;
        }
    }
}
