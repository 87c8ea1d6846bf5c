/*
 * Renders one full frame of the chart onto the render device m_rd. It draws the background, grids,
 * axes, bands, constant lines, bar and line series, event markers, cursors and overlays such as
 * titles, legend, scroll bars, zoom rectangle, trial label and startup flash. Each layer is
 * clipped with SetClipRect before it is drawn. Drawing functions that animate add to
 * m_iActiveEffectCount, and that count decides whether m_effectControllerTimer keeps running.
 * Events can be queued in m_listDelegateEventsAfterDraw and invoked once the frame is done, and a
 * lost or unusable device is recreated either at once or through timerRenderDeviceRecreater.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Threading;

using Arction.Licensing;
using WinFormsTimer = System.Windows.Forms.Timer;
using WinFormsToolTip = System.Windows.Forms.ToolTip;

namespace Arction.LightningChartBasic
{
    public partial class LightningChartBasic : UserControl,
        IChildPropertyChangedListener
    {
        /// <summary>
        /// Draws a complete frame. The order of the calls below is the z-order: anything drawn
        /// later covers what was drawn before it, so moving a call changes which layer sits on top.
        /// </summary>
        internal void DrawChart()
        {
            // Rendering can be switched off through m_bDrawingEnabled, and the method then leaves
            // before touching the device.
            if (!m_bDrawingEnabled) return;

            // While the recreate timer is enabled, m_rd has been disposed and set to null by
            // RecreateRenderDeviceWithTimer, so no frame is attempted until the timer has rebuilt
            // it.
            if (timerRenderDeviceRecreater.Enabled) return;
            try
            {
                // Marks a frame as in progress; the exits below set it back to false on their way
                // out.
                m_bDrawingChart = true;

                // With no render device there is nothing to draw into, so the flag is cleared and
                // the frame is skipped.
                if (m_rd == null)
                {
                    m_bDrawingChart = false;
                    return;
                }

                // Runs once per control. At run time it creates the startup flash and starts the
                // effect timer so that later frames animate the flash; in the designer only the
                // flag is cleared.
                if (m_bDrawingFirstTime)
                {
                    if (!DesignMode)
                    {
                        //hidden startup effect
                        CreateFlashEffect();
                        m_effectControllerTimer.Enabled = true;
                    }

                    m_bDrawingFirstTime = false;
                }

                // The graph rectangle and segment info are stored in fields for this frame, so all
                // later drawing functions work from the same values even if a setting changes
                // while the frame is drawn.
                m_drawRoundGraphRect = GetGraphMarginsRect();
                m_drawRoundGsdi = GetGraphSegmentInfo();

                //clear draw data and start drawing
                m_rd.StartDrawingFrame();
                m_rd.Clear(m_iColorRenderDeviceClear);
                // Starts the count at zero so that only effects drawn in this frame keep the
                // effect timer alive further below.
                m_iActiveEffectCount = 0; //will be incremented on each drawing function which draws something to chart.

                DrawBackground();

                DrawGraphBackground();
                // Without an X axis no data can be placed, so only the background and graph
                // background are drawn.
                if (m_XAxis == null)
                {
                    m_bDrawingChart = false;
                    return;
                }

                // The static X grid drawn behind the data is clipped to the graph area so it
                // cannot spill into the margins.
                m_rd.SetClipRect(m_drawRoundGraphRect);
                // Static grids are drawn only when the major grid is visible; the minor grid also
                // needs its own visible flag. Each grid goes either here (behind) or in the
                // matching block after the series (in front), by its m_bBehind flag, so it is
                // drawn once per frame.
                if (m_XAxis.m_triggering.m_staticXGridMajorOptions.m_bVisible)
                {
                    if (m_XAxis.m_triggering.m_staticXGridMinorOptions.m_bVisible && m_XAxis.m_triggering.m_staticXGridMinorOptions.m_bBehind)
                        DrawStaticXGridMinor();

                    if (m_XAxis.m_triggering.m_staticXGridMajorOptions.m_bBehind)
                        DrawStaticXGridMajor();
                }
                // The Y axes are drawn in two calls with opposite flag pairs: this one before the
                // X grid and series, the other after the X axes.
                DrawYAxes(false, true);

                List<Series.PointLineSeriesBase> l_listLineSeries = GetAllLineSeries();

                //erase particular series blink effect draw data since it is possible to set it up only in graph level.
                foreach (Series.PointLineSeriesBase series in l_listLineSeries)
                {
                    // A series that blinks on mouse-over and is under the mouse has its cached
                    // draw data freed, so it is rebuilt for this frame.
                    if (series.m_bBlinkOnMouseOver && series.m_bMouseIsOver)
                        series.FreeDrawData();
                }
                bool sweeping = false; //enable on draw
                if (sweeping)
                {
                    int iAssumedNumberOfPages = 1;
                    double dRangeLength = m_XAxis.m_dMaximum - m_XAxis.m_dMinimum;
                    double dGapLength = m_XAxis.m_dSweepingGapPercents * dRangeLength / 100;
                    if (m_XAxis.m_dScrollPos > m_XAxis.m_dMaximum - dGapLength) iAssumedNumberOfPages = 2;

                    if (iAssumedNumberOfPages == 1)
                    {
                        //one page need to be drawn
                        m_rectClipSweepPage0 = m_drawRoundGraphRect;

                        m_rd.SetClipRect(m_rectClipSweepPage0);
                        DrawXGrid(m_XAxis.m_dMinimum, m_XAxis.m_dMaximum);

                        m_rd.SetClipRect(m_rectClipSweepPage0);
                        DrawBands(SeriesDrawingOrderFilter.Behind, m_XAxis.m_dMinimum, m_XAxis.m_dMaximum, 0, m_rectClipSweepPage0);

                        DrawConstantLines(SeriesDrawingOrderFilter.Behind);

                        DrawBarSeries();

                        m_rd.SetClipRect(m_rectClipSweepPage0);
                        DrawLineSeries(m_XAxis.m_dMinimum, m_XAxis.m_dMaximum, 0, m_XAxis.m_dMinimum, iAssumedNumberOfPages);

                        DrawConstantLines(SeriesDrawingOrderFilter.OnFront);

                        m_rd.SetClipRect(m_rectClipSweepPage0);
                        DrawBands(SeriesDrawingOrderFilter.OnFront, m_XAxis.m_dMinimum, m_XAxis.m_dMaximum, 0, m_rectClipSweepPage0);

                        m_rd.SetClipRect(new Rectangle(m_rectClipSweepPage0.X, 0, m_rectClipSweepPage0.Width, m_iClientSizeH));
                        DrawChartEventMarkers(m_XAxis.m_dMinimum, m_XAxis.m_dMaximum, 0);

                        m_rd.SetClipRect(new Rectangle(m_rectClipSweepPage0.X, 0, m_rectClipSweepPage0.Width, m_iClientSizeH));
                        DrawCursors(m_XAxis.m_dMinimum, m_XAxis.m_dMaximum);

                        m_rd.SetClipRect(Rectangle.Empty);

                        m_rd.SetClipRect(Rectangle.Empty);
                        DrawXAxes(m_XAxis.m_dMinimum, m_XAxis.m_dMaximum);
                    }
                    else
                    {
                        //two pages need to be drawn
                        double dLeft = m_XAxis.m_dScrollPos - dRangeLength + dGapLength;

                        //page 0 (the page what has first its right side gap filled with transparent data(sweeping))
                        m_rectClipSweepPage0.X = ChartTools.RoundToInt(XValueToCoord(dLeft));
                        m_rectClipSweepPage0.Y = m_iGraphMarginTop;
                        m_rectClipSweepPage0.Height = m_drawRoundGraphRect.Height;
                        m_rectClipSweepPage0.Width = m_iClientSizeW - m_iGraphMarginRight - m_rectClipSweepPage0.X;

                        bool bConstantLinesBehindDrawn = false;
                        if (m_rectClipSweepPage0.Width > 0)
                        {
                            m_rd.SetClipRect(m_rectClipSweepPage0);
                            DrawXGrid(m_XAxis.m_dMinimum, m_XAxis.m_dMaximum);

                            m_rd.SetClipRect(m_rectClipSweepPage0);
                            DrawBands(SeriesDrawingOrderFilter.Behind, m_XAxis.m_dMinimum, m_XAxis.m_dMaximum, 0, m_rectClipSweepPage0);

                            m_rd.SetClipRect(m_drawRoundGraphRect);
                            DrawConstantLines(SeriesDrawingOrderFilter.Behind);
                            bConstantLinesBehindDrawn = true;

                            DrawBarSeries();

                            m_rd.SetClipRect(m_rectClipSweepPage0);
                            DrawLineSeries(m_XAxis.m_dMinimum, m_XAxis.m_dMaximum, 0, dLeft, iAssumedNumberOfPages);

                            if (m_rectClipSweepPage1.Width <= 0) //"one page needed check"
                            {
                                m_rd.SetClipRect(m_drawRoundGraphRect);
                                DrawConstantLines(SeriesDrawingOrderFilter.OnFront);

                                m_rd.SetClipRect(m_rectClipSweepPage0);
                                DrawBands(SeriesDrawingOrderFilter.OnFront, m_XAxis.m_dMinimum, m_XAxis.m_dMaximum, 0, m_rectClipSweepPage0);
                            }

                            m_rd.SetClipRect(new Rectangle(m_rectClipSweepPage0.X, 0, m_rectClipSweepPage0.Width, m_iClientSizeH));
                            DrawChartEventMarkers(m_XAxis.m_dMinimum, m_XAxis.m_dMaximum, 0);

                            m_rd.SetClipRect(Rectangle.Empty);

                            m_rd.SetClipRect(new Rectangle(m_rectClipSweepPage0.X, 0, m_rectClipSweepPage0.Width, m_iClientSizeH));
                            DrawCursors(m_XAxis.m_dMinimum, m_XAxis.m_dMaximum);

                            m_rd.SetClipRect(Rectangle.Empty);

                            //draw x axes for page 0
                            m_rectClipSweepPage0.Y = 0;
                            m_rectClipSweepPage0.Height = m_iClientSizeH;
                            m_rectClipSweepPage0.Width = m_iClientSizeW - m_rectClipSweepPage0.X;
                            m_rd.SetClipRect(m_rectClipSweepPage0);
                            DrawXAxes(m_XAxis.m_dMinimum, m_XAxis.m_dMaximum);

                            m_rd.SetClipRect(Rectangle.Empty);
                        }
                        //page 1 (the page what has last its left side gap filled with transparent data(sweeping))
                        Rectangle rectEntireGraph = m_drawRoundGraphRect;
                        m_rectClipSweepPage1.X = rectEntireGraph.X;
                        m_rectClipSweepPage1.Y = rectEntireGraph.Y;
                        m_rectClipSweepPage1.Height = rectEntireGraph.Height;

                        int iXGapLeftPx = ChartTools.RoundToInt(XValueToCoord(m_XAxis.m_dScrollPos - dRangeLength));
                        int iGapWidthPx = ChartTools.RoundToInt((m_iClientSizeW - m_iGraphMarginLeft - m_iGraphMarginRight) * m_XAxis.m_dSweepingGapPercents / 100);

                        if ((iXGapLeftPx + iGapWidthPx) > m_iClientSizeW - m_iGraphMarginRight)
                        {
                            //decrease rectangle if it exceeds graph borders, if gap exceeds one page data limit
                            m_rectClipSweepPage1.X += (iXGapLeftPx + iGapWidthPx) - (m_iClientSizeW - m_iGraphMarginRight);
                        }
                        m_rectClipSweepPage1.Width = iXGapLeftPx - m_rectClipSweepPage1.X;

                        if (m_rectClipSweepPage1.Width > 0)
                        {
                            m_rd.SetClipRect(m_rectClipSweepPage1);
                            DrawXGrid(m_XAxis.m_dMinimum + dRangeLength, m_XAxis.m_dMaximum + dRangeLength);

                            m_rd.SetClipRect(m_rectClipSweepPage1);
                            DrawBands(SeriesDrawingOrderFilter.Behind, m_XAxis.m_dMinimum + dRangeLength, m_XAxis.m_dMaximum + dRangeLength, 1, m_rectClipSweepPage1);

                            if (!bConstantLinesBehindDrawn)
                            {
                                m_rd.SetClipRect(m_drawRoundGraphRect);
                                DrawConstantLines(SeriesDrawingOrderFilter.Behind);
                                bConstantLinesBehindDrawn = true;
                            }

                            m_rd.SetClipRect(m_rectClipSweepPage1);
                            DrawLineSeries(m_XAxis.m_dMinimum + dRangeLength, m_XAxis.m_dMaximum + dRangeLength, 1, m_XAxis.m_dMinimum + dRangeLength, iAssumedNumberOfPages);

                            m_rd.SetClipRect(m_drawRoundGraphRect);
                            DrawConstantLines(SeriesDrawingOrderFilter.OnFront);

                            m_rd.SetClipRect(new Rectangle(m_rectClipSweepPage1.X, 0, m_rectClipSweepPage1.Width, m_iClientSizeH));
                            DrawBands(SeriesDrawingOrderFilter.OnFront, m_XAxis.m_dMinimum + dRangeLength, m_XAxis.m_dMaximum + dRangeLength, 1, new Rectangle(m_rectClipSweepPage1.X, 0, m_rectClipSweepPage1.Width, m_iClientSizeH));

                            m_rd.SetClipRect(Rectangle.Empty);

                            m_rd.SetClipRect(new Rectangle(m_rectClipSweepPage1.X, 0, m_rectClipSweepPage1.Width, m_iClientSizeH));
                            DrawChartEventMarkers(m_XAxis.m_dMinimum + dRangeLength, m_XAxis.m_dMaximum + dRangeLength, 1);

                            m_rd.SetClipRect(Rectangle.Empty);

                            m_rd.SetClipRect(new Rectangle(m_rectClipSweepPage1.X, 0, m_rectClipSweepPage1.Width, m_iClientSizeH));
                            DrawCursors(m_XAxis.m_dMinimum + dRangeLength, m_XAxis.m_dMaximum + dRangeLength);

                            m_rd.SetClipRect(Rectangle.Empty);

                            m_rectClipSweepPage1.Height = m_iClientSizeH;
                            m_rd.SetClipRect(m_rectClipSweepPage1);
                            DrawXAxes(m_XAxis.m_dMinimum + dRangeLength, m_XAxis.m_dMaximum + dRangeLength);

                            m_rd.SetClipRect(Rectangle.Empty);
                        }
                    }
                }
                else
                {
                    // The whole graph rectangle is page 0 here; the line series call below gets
                    // page index 0, the X minimum as its start and a page count of 1.
                    m_rectClipSweepPage0 = m_drawRoundGraphRect;

                    m_rd.SetClipRect(m_rectClipSweepPage0);
                    DrawXGrid(m_XAxis.m_dMinimum, m_XAxis.m_dMaximum);

                    m_rd.SetClipRect(m_rectClipSweepPage0);
                    // Layer order inside the graph: bands behind, constant lines behind, bar
                    // series, line series, constant lines in front, and bands in front last.
                    DrawBands(SeriesDrawingOrderFilter.Behind, m_XAxis.m_dMinimum, m_XAxis.m_dMaximum, 0, m_rectClipSweepPage0);

                    // Constant lines and bar series set no clip of their own and are drawn with
                    // the clip set just above for the bands.
                    DrawConstantLines(SeriesDrawingOrderFilter.Behind);

                    DrawBarSeries();

                    m_rd.SetClipRect(m_rectClipSweepPage0);
                    DrawLineSeries(m_XAxis.m_dMinimum, m_XAxis.m_dMaximum, 0, m_XAxis.m_dMinimum, 1);

                    DrawConstantLines(SeriesDrawingOrderFilter.OnFront);

                    m_rd.SetClipRect(m_rectClipSweepPage0);
                    DrawBands(SeriesDrawingOrderFilter.OnFront, m_XAxis.m_dMinimum, m_XAxis.m_dMaximum, 0, m_rectClipSweepPage0);

                    // Event markers and cursors use the graph width but the full client height.
                    // For example, with a client height of 400 and a graph rectangle at Y 30 with
                    // height 300, the clip runs from Y 0 with height 400, so markers can extend
                    // into the top and bottom margins.
                    m_rd.SetClipRect(new Rectangle(m_rectClipSweepPage0.X, 0, m_rectClipSweepPage0.Width, m_iClientSizeH));
                    DrawChartEventMarkers(m_XAxis.m_dMinimum, m_XAxis.m_dMaximum, 0);

                    m_rd.SetClipRect(new Rectangle(m_rectClipSweepPage0.X, 0, m_rectClipSweepPage0.Width, m_iClientSizeH));
                    DrawCursors(m_XAxis.m_dMinimum, m_XAxis.m_dMaximum);

                    // The clip is reset with Rectangle.Empty before the X axes, because the axes
                    // lie in the margins outside the graph rectangle used above.
                    m_rd.SetClipRect(Rectangle.Empty);

                    DrawXAxes(m_XAxis.m_dMinimum, m_XAxis.m_dMaximum);
                }
                // This is the in-front pass of the static X grid, taking only the grids whose
                // m_bBehind is false, so the grid lines are drawn over the series.
                if (m_XAxis.m_triggering.m_staticXGridMajorOptions.m_bVisible)
                {
                    if (m_XAxis.m_triggering.m_staticXGridMinorOptions.m_bVisible && !m_XAxis.m_triggering.m_staticXGridMinorOptions.m_bBehind)
                        DrawStaticXGridMinor();

                    if (!m_XAxis.m_triggering.m_staticXGridMajorOptions.m_bBehind)
                        DrawStaticXGridMajor();
                }

                // This second Y axes call comes after the series and X axes, so its output covers
                // them.
                DrawYAxes(true, false);

                // Series titles, scroll bars, legend and title are drawn after all graph content
                // so they stay readable on top of the data.
                DrawSeriesTitles();

                foreach (ScrollBar scrollBar in m_listScrollBars)
                    DrawScrollBar(scrollBar);

                DrawLegendBox();

                DrawTitle();

                // During a zoom drag, the zoom rectangle is drawn from its prepared draw data
                // m_ddZoomRect as the topmost chart element.
                if (m_bZooming)
                {
                    m_rd.DrawWithDrawData(m_ddZoomRect);
                }

                // The trial label counts as an active effect (see DrawTrialNag), which keeps
                // frames coming while it animates.
                if (m_bIsTrial)
                    DrawTrialNag();

                // DrawFlashEffect returns false once the flash has finished. The effect is then
                // disposed and set to null, so later frames skip this block; while it runs, it
                // counts as an active effect.
                if (m_flashEffect != null)
                {
                    if (!DrawFlashEffect(m_effectStopWatch.ElapsedMilliseconds))
                    {
                        m_flashEffect.Dispose();
                        m_flashEffect = null;
                    }
                    else m_iActiveEffectCount++;
                }

                // If nothing animated in this frame, the effect timer stops. Otherwise Stop
                // followed by Start restarts its interval, so the next tick comes one full
                // interval after this frame.
                if (m_iActiveEffectCount == 0)
                {
                    m_effectControllerTimer.Enabled = false;
                }
                else
                {
                    //restart effect controller
                    m_effectControllerTimer.Stop();
                    m_effectControllerTimer.Start();
                }

                // EndDrawingFrame ends the frame. A DeviceNotReset result recreates the device
                // right away, and any other result raises the chart-drawn event, which RaiseEvent
                // may queue instead of invoking.
                SlimDx.EnumEndDrawingFrameResult eResult = m_rd.EndDrawingFrame();
                if (eResult == SlimDx.EnumEndDrawingFrameResult.DeviceNotReset)
                {
                    m_bDrawingChart = false;
                    RecreateRenderDevice();
                }
                else
                {
                    m_bDrawingChart = false;
                    RaiseEvent(m_chartDrawnHandler, new object[] { this });
                }
            }
            catch (Exception exc)
            {
                // A NullReferenceException while the DirectX device is null is treated as having
                // no device: it is disposed and recreated later through the timer. Every other
                // exception goes to HandleError and is not rethrown, so the after-draw work below
                // still runs.
                if (exc is NullReferenceException)  // throw when rendering to control that doesn't have handle yet. ignore.
                {
                    if (m_rd.m_dxDevice == null) ////no rendering device exists
                    {
                        m_bDrawingChart = false;
                        RecreateRenderDeviceWithTimer();
                    }
                    else
                        HandleError(ErrorType.Unspecified, exc.Source, exc.Message, false);
                }
                else
                    HandleError(ErrorType.Unspecified, exc.Source, exc.Message, false);
            }


            //after drawing full chart, fire after draw code (which not in graph class) 
            foreach (DelegateListEntry entry in m_listDelegateEventsAfterDraw)
            {
                // The queued delegates run after the try/catch, so they run even when drawing
                // failed. Each one goes through Control.Invoke, which runs it on the control's UI
                // thread and waits for it to finish.
                Invoke(entry.m_deleg, entry.m_aParams);
            }
            m_listDelegateEventsAfterDraw.Clear(); //clear it here to enable adding new delegates to it inside an event

            // Calls the image-drawn callback only when image capture is requested and a handler is
            // set.
            if (m_bCaptureImage && ImageDrawnOnChart != null)
            {
                ImageDrawnOnChart();
            }
        } //DrawChart()

        /// <summary>
        /// Releases the device and starts timerRenderDeviceRecreater. While that timer is enabled,
        /// DrawChart returns at once, so no frame uses the null m_rd before it is rebuilt.
        /// </summary>
        private void RecreateRenderDeviceWithTimer()
        {
            // dispose rendering device. and try again.
            if (m_rd != null)
            {
                m_rd.Dispose();
                m_rd = null;
            }
            timerRenderDeviceRecreater.Enabled = true;
        }

        /// <summary>
        /// Calls an event delegate with the given arguments. A null delegate is ignored. When
        /// m_bRaiseEventsAfterDraw is set, the delegate and its arguments are queued and DrawChart
        /// invokes them after the frame; otherwise it is invoked at once through Control.Invoke,
        /// which blocks until the UI thread has run it.
        /// </summary>
        internal void RaiseEvent(Delegate eventDelegate, params object[] paramsArray)
        {
            if (eventDelegate == null)
                return;

            if (m_bRaiseEventsAfterDraw) //add event delegate to the context to be raised only after drawing gets complete.
            {
                m_listDelegateEventsAfterDraw.Add(new DelegateListEntry(eventDelegate, paramsArray));
                return;
            }

            Invoke(eventDelegate, paramsArray);
        }

        /// <summary>
        /// Draws one step of the startup flash at the given elapsed time and tells the caller
        /// whether to keep it. GetLevels fills in the alpha level and the start and end gradient
        /// colors and returns true when the flash is over. The result is negated, so this method
        /// returns true while the flash should continue and false when DrawChart should dispose it.
        /// With no device it returns true, so the effect is kept for a later frame.
        /// </summary>
        bool DrawFlashEffect(long timeMs)
        {
            if (m_rd == null)
                return true;

            bool bResult = false;
            Color colorStart, colorEnd;
            byte level;
            bResult = m_flashEffect.GetLevels(timeMs, out level, out colorStart, out colorEnd);

            //draw fill rectangle on to of a graph.
            m_flashEffect.m_rectFill.m_color = colorStart;
            m_flashEffect.m_rectFill.m_colorGradient = colorEnd;
            m_flashEffect.m_rectFill.m_bitmapFill.ImageAlpha = level;
            // The flash covers the whole client area, margins included, not only the graph
            // rectangle.
            DrawRectFill(new RectangleF(0, 0, m_iClientSizeW, m_iClientSizeH), m_flashEffect.m_rectFill, false);

            return !bResult;
        }

        void DrawLineTest()
        {
            if (m_rd == null)
                return;

            PointFloat[] linePoints = new PointFloat[3];
            linePoints[0].X = 200;
            linePoints[0].Y = 200;
            linePoints[1].X = 202;
            linePoints[1].Y = 200;
            linePoints[2].X = 202;
            linePoints[2].Y = 202;

            LineStyle lineStyle = new LineStyle(null);
            lineStyle.Color = Color.Black;
            lineStyle.m_fWidth = 1f;
            lineStyle.m_enumJointMitering = LineJointMitering.Rounded;
            lineStyle.m_enumPattern = LinePattern.Solid;

            m_rd.DrawPolyLine(linePoints, lineStyle);
        }

        /// <summary>
        /// Moves the trial label along its animation using the same stopwatch as the flash effect,
        /// then draws it as an overlay. Incrementing the active effect count keeps the effect timer
        /// running, so the label keeps moving on later frames.
        /// </summary>
        private void DrawTrialNag()
        {
            m_trialNag.UpdateAnimPosition(m_effectStopWatch.ElapsedMilliseconds);
            DrawOverlayLabel(m_trialNag.m_label);
            m_iActiveEffectCount++;
        }
    }
} // namespace Arction.LightningChartBasic
