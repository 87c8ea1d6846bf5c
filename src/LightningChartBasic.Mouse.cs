/*
 * Handles mouse move, press and release for the chart control. Each event goes to one interaction
 * target at a time, checked in a fixed order: scrollbars, line series cursors, chart event
 * markers, series event markers, Y axes, the X axis, series, and finally zoom and pan on the chart
 * itself. OnMouseDown picks the target and records it in the "under dragging" fields or in the
 * zooming and panning flags. OnMouseMove sends movement to the recorded target, or, when there is
 * none, probes the targets in the same order and updates tooltips and cursors. OnMouseUp clears
 * the drag fields, releases the targets, toggles series from legend check boxes, drops a dragged
 * series on a Y axis and completes a rectangle zoom.
 */
using Arction.Licensing;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using Arction.LightningChartBasic.ChartManager;
using Arction.LightningChartBasic.Series;
using Arction.LightningChartBasic.SlimDx;
using Arction.LightningChartBasic.Axes;
using Arction.LightningChartBasic.EventMarkers;

namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Chart control. 
    /// </summary>
    public partial class LightningChartBasic : System.Windows.Forms.UserControl, IChildPropertyChangedListener
    {
        /// <summary>
        /// Forwards each move to the target already being dragged, or probes the targets in
        /// priority order until one claims it. Every claim ends the method with a return, so later
        /// stages run only when no earlier stage is active: axes, zoom and pan, series dragging and
        /// tooltips.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs eventArgs)
        {
            base.OnMouseMove(eventArgs);

            // The base call comes first, so MouseMove subscribers still get the event when chart
            // interaction is switched off.
            if (!m_bMouseInteraction) return;
            #region Check if mouse is inside graph area
            // Bounds are inclusive. For example, with a left margin of 50, a client width of 800
            // and a right margin of 30, X from 50 to 770 counts as inside. The flag goes to series
            // dragging and tooltip handling below.
            bool bOutsideGraphArea = false;
            if (!(eventArgs.X >= m_iGraphMarginLeft && eventArgs.X <= m_iClientSizeW - m_iGraphMarginRight && eventArgs.Y >= m_iGraphMarginTop && eventArgs.Y <= m_iClientSizeH - m_iGraphMarginBottom))
            {
                bOutsideGraphArea = true;
            }
            #endregion

            #region Same coordinates for mouse move 2+ times should show the default cursor
            // Counts moves that repeat the previous position. The first repeat raises the counter
            // to 1 and processing goes on. A second consecutive repeat reaches 2, restores the
            // stored cursor and skips the rest. Any new position resets the counter to 0.
            if (eventArgs.X == m_pnLastMouseMove.X && eventArgs.Y == m_pnLastMouseMove.Y)
            {
                m_iCountOfOnMouseMoveCoordOnSameLocation++;
                if (m_iCountOfOnMouseMoveCoordOnSameLocation >= 2)
                {
                    // When no cursor has been stored, the current cursor is left as it is.
                    if (m_cursorStoredByEffectTimer != null) Cursor.Current = m_cursorStoredByEffectTimer;
                    return;
                }
            }
            else
            {
                m_iCountOfOnMouseMoveCoordOnSameLocation = 0;
            }

            // Stored only after the comparison, so the next event is always compared with this
            // one.
            m_pnLastMouseMove.X = eventArgs.X;
            m_pnLastMouseMove.Y = eventArgs.Y;
            #endregion

            #region Ignore mouse move if currently hovering over legend box (unless dragging a cursor or scrollbar)
            // Moves over the visible legend box are dropped, except while a scrollbar or line
            // series cursor is being dragged. This lets those drags keep tracking when they pass
            // over the legend. Right and Bottom are inclusive.
            if (m_legendBox.m_bVisible)
            {
                if (eventArgs.X >= m_legendBox.m_borderRect.X && eventArgs.X <= m_legendBox.m_borderRect.Right && eventArgs.Y >= m_legendBox.m_borderRect.Y && eventArgs.Y <= m_legendBox.m_borderRect.Bottom)
                {
                    if (m_scrollBarUnderDragging == null && m_cursorUnderDragging == null) return;
                }
            }
            #endregion

            #region If chart scrollbar is being dragged, update scrollbar position
            // A scrollbar set as the drag target in OnMouseDown gets every move until OnMouseUp
            // clears it. No other target is probed while it is set.
            if (m_scrollBarUnderDragging != null)
            {
                m_scrollBarUnderDragging.MouseStateChanged(eventArgs, MouseEventType.Moved);
            }
            #endregion
            #region Else
            else
            {
                #region Check if mouse hovered over line series (for IsMouseOver() logic)
                // Fetched once here and reused below when probing series event markers.
                List<PointLineSeriesBase> listSeriesPointLine = GetAllLineSeries();
                #endregion

                #region If chart cursor is being dragged, update cursor position
                if (m_cursorUnderDragging != null)
                {
                    // An active cursor drag takes all moves, and markers, axes and series are not
                    // probed.
                    m_cursorUnderDragging.MouseStateChanged(eventArgs, MouseEventType.Moved);
                }
                else
                #endregion
                #region Else
                {
                    #region Check each chart cursor if currently in dragging mode
                    // Each cursor gets the move until one reports that it is dragging. That cursor
                    // becomes the drag target, and cursors after it do not see this move.
                    foreach (LineSeriesCursor cur in m_listCursors)
                    {
                        cur.MouseStateChanged(eventArgs, MouseEventType.Moved);
                        if (cur.m_bDragging == true)
                        {
                            m_cursorUnderDragging = cur;
                            break;
                        }
                    }
                    #endregion

                    #region If any chart cursor is currently dragging, no further logic should be processed so return
                    if (m_cursorUnderDragging != null)
                    {
                        return;
                    }
                    #endregion

                    #region Else If chart event marker is currently being dragged, update its position
                    // Same pattern as the cursors: an active chart marker drag takes the move,
                    // otherwise the markers are probed in list order.
                    if (m_chartMarkerUnderDragging != null)
                    {
                        m_chartMarkerUnderDragging.MouseStateChanged(eventArgs, MouseEventType.Moved, this);
                    }
                    else
                    #endregion
                    #region Else

                    {
                        #region Check each chart event marker if currently in dragging mode
                        // The first marker that switches to dragging becomes the drag target, and
                        // later markers skip this move.
                        foreach (ChartEventMarker mrk in m_listChartEventMarkers)
                        {
                            mrk.MouseStateChanged(eventArgs, MouseEventType.Moved, this);
                            if (mrk.m_bDragging == true)
                            {
                                m_chartMarkerUnderDragging = mrk;
                                break;
                            }
                        }
                        #endregion

                        #region If any chart event marker is currently being dragged, no further logic should be processed so return

                        if (m_chartMarkerUnderDragging != null) return;
                        #endregion
                        #region Else If series event marker is currently being dragged, update its position

                        // Series event markers follow the same pattern, but they are nested inside
                        // each line series.
                        if (m_seriesMarkerUnderDragging != null)
                        {
                            m_seriesMarkerUnderDragging.MouseStateChanged(eventArgs, MouseEventType.Moved, this);
                        }
                        else
                        #endregion
                        #region Else
                        {
                            #region Check each line series to see if there is series event marker which is currently in dragging mode
                            // The inner break exits only the marker loop, so this flag is what
                            // stops the outer loop over series.
                            bool bFoundInSeriesMarkerDrag = false;
                            foreach (PointLineSeriesBase ser in listSeriesPointLine)
                            {
                                foreach (SeriesEventMarker mrk in ser.m_listSeriesEventMarkers)
                                {
                                    mrk.MouseStateChanged(eventArgs, MouseEventType.Moved, this);
                                    if (mrk.m_bDragging == true)
                                    {
                                        m_seriesMarkerUnderDragging = mrk;
                                        bFoundInSeriesMarkerDrag = true;
                                        break;
                                    }
                                }
                                if (bFoundInSeriesMarkerDrag) break;
                            }
                            #endregion

                            #region If series event marker is currently dragging, no further logic should be processed so return
                            if (m_seriesMarkerUnderDragging != null) return;
                            #endregion

                            #region Else

                            #region Y axis logic
                            // Every Y axis gets the move. While a series is dragged, an axis that
                            // allows drops and has the pointer over its line rectangle sets
                            // bAllowDragDrop, and any other axis sets bDraggingOverGraphArea. With
                            // several axes both flags can be true, and then the hand cursor wins.
                            bool bAllowDragDrop = false;
                            bool bDraggingOverGraphArea = false;
                            foreach (AxisY axis in m_listYAxes)
                            {
                                axis.MouseStateChanged(eventArgs, MouseEventType.Moved);
                                if (m_seriesUnderDragging != null)
                                {
                                    if (axis.m_bAllowSeriesDragDrop == true && axis.m_bMouseIsOverAxisLineRect == true)
                                    {
                                        bAllowDragDrop = true;
                                    }
                                    else
                                    {
                                        bDraggingOverGraphArea = true;
                                    }
                                }
                                // An axis dragging a scale nib or scrolling owns the gesture. The
                                // return skips the remaining Y axes, the X axis, zoom, pan and
                                // tooltips.
                                if (axis.m_bDraggingScaleNibMax == true || axis.m_bDraggingScaleNibMin == true || axis.m_bScrollingAxis == true) return;
                            }

                            if (bAllowDragDrop)
                            {
                                // The cursor is assigned only when it differs from the current
                                // one.
                                if (System.Windows.Forms.Cursor.Current != Cursors.Hand) System.Windows.Forms.Cursor.Current = Cursors.Hand;
                            }
                            else if (bDraggingOverGraphArea)
                            {
                                // The dragged series decides the cursor. A ConstantLine shows
                                // HSplit and a Band sets its own cursor, both only while
                                // IsMouseOver reports true for the position. Any other series type
                                // shows the No cursor.
                                if (m_seriesUnderDragging is ConstantLine)
                                {
                                    if (IsMouseOver(eventArgs.X, eventArgs.Y))
                                        if (System.Windows.Forms.Cursor.Current != Cursors.HSplit) System.Windows.Forms.Cursor.Current = Cursors.HSplit;
                                }
                                else if (m_seriesUnderDragging is Band)
                                {
                                    if (IsMouseOver(eventArgs.X, eventArgs.Y))
                                    {
                                        Band band = m_seriesUnderDragging as Band;
                                        band.SetProperDragCursor();
                                    }
                                }
                                else
                                {
                                    if (System.Windows.Forms.Cursor.Current != Cursors.No) System.Windows.Forms.Cursor.Current = Cursors.No;
                                }
                            }
                            #endregion


                            #region X Axis logic
                            // The X axis is handled after all Y axes and can also claim the
                            // gesture with a nib drag or scrolling.
                            m_XAxis.MouseStateChanged(eventArgs, MouseEventType.Moved);
                            if (m_XAxis.m_bDraggingScaleNibMax == true || m_XAxis.m_bDraggingScaleNibMin == true || m_XAxis.m_bScrollingAxis == true) return;
                            #endregion


                            #region Chart logic

                            #region Zoom logic
                            // Runs on each move that reaches this point while zooming is allowed,
                            // before the zoom, pan and drag branches.
                            if (m_bAllowZoom == true)
                            {
                                UpdateZoomKeyCursor();
                            }

                            // Builds the rubber-band rectangle from the press point to the current
                            // point, ordering the corners with Min and Max. With the press at
                            // (100,80) and the pointer at (60,200), the rectangle is left 60, top
                            // 80, 40 wide and 120 tall. In the stacked Y-axis layouts the
                            // rectangle always spans the full graph height, so only the X range
                            // follows the mouse.
                            if (m_bZooming == true)
                            {
                                m_pointMouseZoomCurrent = new PointInt(eventArgs.X, eventArgs.Y);
                                PointFloat[] points = new PointFloat[5];

                                m_ddZoomRect = null;

                                int left, right, top, bottom;
                                if (m_YAxesLayout == YAxesLayout.StackedLocalXAxes || m_YAxesLayout == YAxesLayout.StackedCommonXAxis)
                                {
                                    left = Math.Min(m_pointMouseZoomStart.X, m_pointMouseZoomCurrent.X);
                                    right = Math.Max(m_pointMouseZoomStart.X, m_pointMouseZoomCurrent.X);
                                    top = m_iGraphMarginTop;
                                    bottom = m_iClientSizeH - m_iGraphMarginBottom;
                                }
                                else
                                {
                                    left = Math.Min(m_pointMouseZoomStart.X, m_pointMouseZoomCurrent.X);
                                    right = Math.Max(m_pointMouseZoomStart.X, m_pointMouseZoomCurrent.X);
                                    top = Math.Min(m_pointMouseZoomStart.Y, m_pointMouseZoomCurrent.Y);
                                    bottom = Math.Max(m_pointMouseZoomStart.Y, m_pointMouseZoomCurrent.Y);
                                }
                                RectangleF rectZoom = new RectangleF(left, top, right - left, bottom - top);
                                m_ddZoomRect = m_rd.MakeBorderRectDrawData(rectZoom, m_zoomRectLine);

                                // Triggers a redraw so the new rectangle is shown on each move.
                                InvalidateChart(this);
                            }

                            else if (m_bPanning == true)
                            {
                                // The offsets are measured from the press point, not from the
                                // previous move, so they are cumulative. A press at (300,200) and
                                // a pointer at (320,190) pass dx = 20 and dy = -10.
                                int dx = eventArgs.X - m_pointPanStart.X;
                                int dy = eventArgs.Y - m_pointPanStart.Y;
                                Pan(dx, dy);
                            }
                            #endregion

                            #region Drag series
                            else if (m_seriesUnderDragging != null)
                            {
                                // The dragged series gets the move with the outside-graph flag.
                                // The chart manager, when present, is told the pointer location.
                                m_seriesUnderDragging.MouseStateChanged(eventArgs, MouseEventType.Moved, false, bOutsideGraphArea);
                                if (m_chartManager != null)
                                {
                                    m_chartManager.SeriesDragMouseMove(this, m_seriesUnderDragging, eventArgs.Location);
                                }
                            }
                            #endregion

                            #region Else
                            else
                            {
                                #region Show/Hide series tooltips
                                // Tooltip pass. Visible series get the move in hit-test order. The
                                // third argument tells each series whether an earlier one already
                                // reported the mouse over it. Hidden series are skipped.
                                List<SeriesBase> listSeriesHitTest = GetHitTestSeries();

                                bool bFirstMouseOverFound = false;
                                for (int i = 0; i < listSeriesHitTest.Count; i++)
                                {
                                    SeriesBase ser = listSeriesHitTest[i];
                                    if (ser.m_bVisible)
                                    {
                                        ser.MouseStateChanged(eventArgs, MouseEventType.Moved, bFirstMouseOverFound, bOutsideGraphArea);
                                        if (ser.m_bMouseIsOver)
                                        {
                                            bFirstMouseOverFound = true;
                                        }
                                    }
                                }
                                #endregion
                            }
                            #endregion

                            #endregion

                            #endregion
                        }
                        #endregion
                    }
                    #endregion
                }
                #endregion
            }
            #endregion
        }


        /// <summary>
        /// Chooses at most one target for the press, trying stages in priority order. Each stage
        /// that claims the press sets bMouseFoundInteractionTarget and the method returns. The
        /// press point is recorded before the interaction check, so OnMouseUp's legend check box
        /// test sees it even when interaction is disabled.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs eventArgs)
        {
            base.OnMouseDown(eventArgs);
            m_pnMouseDownCoord = eventArgs.Location;

            bool bMouseFoundInteractionTarget = false;

            bool bOutsideGraphArea = false;
            if (!m_bMouseInteraction) return;
            #region Check if mouse is inside graph area
            // Same inclusive graph area test as in OnMouseMove.
            if (!(eventArgs.X >= m_iGraphMarginLeft && eventArgs.X <= m_iClientSizeW - m_iGraphMarginRight && eventArgs.Y >= m_iGraphMarginTop && eventArgs.Y <= m_iClientSizeH - m_iGraphMarginBottom))
            {
                bOutsideGraphArea = true;
            }
            #endregion

            #region Ignore mouse click if currently hovering over legend box
            // Any press inside the visible legend box is ignored here. Legend check boxes are
            // handled only on release in OnMouseUp.
            bool bMouseOverLegendBox = false;
            if (m_legendBox.m_bVisible)
            {
                if (eventArgs.X >= m_legendBox.m_borderRect.X && eventArgs.X <= m_legendBox.m_borderRect.Right && eventArgs.Y >= m_legendBox.m_borderRect.Y && eventArgs.Y <= m_legendBox.m_borderRect.Bottom)
                {
                    bMouseOverLegendBox = true;
                }
            }
            if (bMouseOverLegendBox) return;
            #endregion

            #region Chart scrollbars
            if (eventArgs.Button == MouseButtons.Left)
            {
                int iCountScrollbars = m_listScrollBars.Count;
                // Scrollbars are visited from last to first.
                for (int i = iCountScrollbars - 1; i >= 0; --i)
                {
                    m_listScrollBars[i].MouseStateChanged(eventArgs, MouseEventType.Down);
                    // A scrollbar whose scroll box starts dragging becomes the drag target and
                    // stops the loop.
                    if (m_listScrollBars[i].m_bDraggingScrollBox == true)
                    {
                        m_scrollBarUnderDragging = m_listScrollBars[i];
                        bMouseFoundInteractionTarget = true;
                        break;
                    }
                    // A press on a button, the scroll box or the bar claims the press without
                    // starting a drag. The loop continues, so the remaining scrollbars still get
                    // the press.
                    if (m_listScrollBars[i].m_bMouseIsOverButton1 == true || m_listScrollBars[i].m_bMouseIsOverButton2 == true || m_listScrollBars[i].m_bMouseIsOverScrollBox == true || m_listScrollBars[i].m_bMouseIsOverBar == true)
                    {
                        bMouseFoundInteractionTarget = true;
                    }
                }
            }
            #endregion

            if (bMouseFoundInteractionTarget) return;

            #region Else
            {
                #region Chart Cursors
                // Only the left button can grab a line series cursor. The first cursor that starts
                // dragging becomes the drag target.
                if (eventArgs.Button == MouseButtons.Left)
                {
                    foreach (LineSeriesCursor cur in m_listCursors)
                    {
                        cur.MouseStateChanged(eventArgs, MouseEventType.Down);
                        if (cur.m_bDragging == true)
                        {
                            m_cursorUnderDragging = cur;
                            bMouseFoundInteractionTarget = true;
                            break;
                        }
                    }
                }
                #endregion
                if (bMouseFoundInteractionTarget) return;
                #region Chart markers
                bool bChartEventMarkerFoundInteractionTarget = false;
                if (eventArgs.Button == MouseButtons.Left)
                {
                    // The first chart event marker that starts dragging becomes the drag target.
                    foreach (ChartEventMarker mrk in m_listChartEventMarkers)
                    {
                        mrk.MouseStateChanged(eventArgs, MouseEventType.Down, this);
                        if (mrk.m_bDragging == true)
                        {
                            m_chartMarkerUnderDragging = mrk;
                            bMouseFoundInteractionTarget = true;
                            bChartEventMarkerFoundInteractionTarget = true;
                            break;
                        }
                    }
                }
                if (bMouseFoundInteractionTarget) return;

                #region Series markers
                // One hit-test list serves both the series marker stage and the series stage
                // below.
                List<SeriesBase> listSeriesHitTest = GetHitTestSeries();

                if (bChartEventMarkerFoundInteractionTarget == false)
                {
                    if (eventArgs.Button == MouseButtons.Left)
                    {
                        bool bSeriesEventMarkerFoundInteractionTarget = false;
                        foreach (SeriesBase ser in listSeriesHitTest)
                        {
                            // Only PointLineSeriesBase series carry series event markers.
                            if (ser is PointLineSeriesBase)
                            {
                                foreach (SeriesEventMarker mrk in (ser as PointLineSeriesBase).m_listSeriesEventMarkers)
                                {
                                    mrk.MouseStateChanged(eventArgs, MouseEventType.Down, this);
                                    if (mrk.m_bDragging == true)
                                    {
                                        m_seriesMarkerUnderDragging = mrk;
                                        bSeriesEventMarkerFoundInteractionTarget = true;
                                        break;
                                    }
                                }
                                if (bSeriesEventMarkerFoundInteractionTarget == true)
                                {
                                    bMouseFoundInteractionTarget = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                #endregion
                if (bMouseFoundInteractionTarget) return;
                #endregion

                #region X and Y Axes

                if (eventArgs.Button == MouseButtons.Left)
                {
                    // Every Y axis gets the press, without a break. A press on a scale nib or on
                    // an axis line rectangle claims it.
                    foreach (AxisY axis in m_listYAxes)
                    {
                        axis.MouseStateChanged(eventArgs, MouseEventType.Down);
                        if (axis.m_bMouseIsOverScaleNibMin == true || axis.m_bMouseIsOverScaleNibMax == true || axis.m_bMouseIsOverAxisLineRect == true)
                        {
                            bMouseFoundInteractionTarget = true;
                        }
                    }
                }
                if (bMouseFoundInteractionTarget) return;

                if (eventArgs.Button == MouseButtons.Left)
                {
                    // The X axis is tried only when no Y axis claimed the press.
                    m_XAxis.MouseStateChanged(eventArgs, MouseEventType.Down);
                    if (m_XAxis.m_bMouseIsOverScaleNibMin == true || m_XAxis.m_bMouseIsOverScaleNibMax == true || m_XAxis.m_bMouseIsOverAxisLineRect == true)
                    {
                        bMouseFoundInteractionTarget = true;
                    }
                }
                if (bMouseFoundInteractionTarget) return;
                #endregion

                #region Series
                // Only series already flagged as under the mouse by the last OnMouseMove get the
                // press. The hover state from that move therefore decides which series can be
                // grabbed.
                foreach (SeriesBase ser in listSeriesHitTest)
                {
                    if (ser.m_bMouseIsOver)
                    {
                        ser.MouseStateChanged(eventArgs, MouseEventType.Down, false, bOutsideGraphArea);
                        if (ser.m_bDragging)
                        {
                            // The first series that starts dragging becomes the drag target. The
                            // chart manager, when present, is notified so it can track the drag.
                            m_seriesUnderDragging = ser;

                            if (m_chartManager != null)
                            {
                                m_chartManager.StartSeriesDrag(this, ser);
                            }
                            bMouseFoundInteractionTarget = true;
                            break;
                        }
                    }
                }
                if (bMouseFoundInteractionTarget) return;
                #endregion

                #region Chart
                // Zooming with the left button needs a press strictly inside the graph area, so a
                // press exactly on the edge does not start a zoom.
                if (m_bAllowZoom == true && eventArgs.Button == MouseButtons.Left)
                {
                    #region Zoom by factor
                    if (eventArgs.X > m_iGraphMarginLeft && eventArgs.X < m_iClientSizeW - m_iGraphMarginRight && eventArgs.Y > m_iGraphMarginTop && eventArgs.Y < m_iClientSizeH - m_iGraphMarginBottom)
                    {
                        bool bZoomX = false;
                        bool bZoomY = false;
                        // Shift zooms X, Control zooms Y, and both together zoom both axes around
                        // the press point.
                        if ((ModifierKeys & Keys.Shift) != 0) bZoomX = true;
                        if ((ModifierKeys & Keys.Control) != 0) bZoomY = true;
                        if (bZoomX || bZoomY)
                        {
                            this.ZoomByFactor(m_pnMouseDownCoord, m_dZoomFactor, bZoomX, bZoomY);
                        }
                        else
                        {
                            #region Prepare to zoom in
                            // With no modifier, a rectangle zoom starts here. OnMouseMove draws
                            // the rectangle and OnMouseUp applies it.
                            m_pointMouseZoomStart = new PointInt(eventArgs.X, eventArgs.Y);
                            this.Cursor = Cursors.Cross;
                            m_bZooming = true;
                            #endregion
                        }
                        bMouseFoundInteractionTarget = true;
                    }
                    #endregion
                }
                if (bMouseFoundInteractionTarget) return;
                // Right button with Shift or Control zooms out by the reciprocal factor. For
                // example, a factor of 2 gives 0.5. Without a modifier the press falls through to
                // panning.
                if (m_bAllowZoom == true && eventArgs.Button == MouseButtons.Right)
                {
                    #region Zoom out by factor
                    if (eventArgs.X > m_iGraphMarginLeft && eventArgs.X < m_iClientSizeW - m_iGraphMarginRight && eventArgs.Y > m_iGraphMarginTop && eventArgs.Y < m_iClientSizeH - m_iGraphMarginBottom)
                    {
                        bool bZoomX = false;
                        bool bZoomY = false;
                        if ((ModifierKeys & Keys.Shift) != 0) bZoomX = true;
                        if ((ModifierKeys & Keys.Control) != 0) bZoomY = true;
                        if (bZoomX || bZoomY)
                        {
                            this.ZoomByFactor(m_pnMouseDownCoord, 1.0 / m_dZoomFactor, bZoomX, bZoomY);
                            bMouseFoundInteractionTarget = true;
                        }
                    }
                    #endregion
                }
                if (bMouseFoundInteractionTarget) return;
                // Right-drag panning starts only when no earlier stage claimed the press.
                if (m_bAllowPan == true && eventArgs.Button == MouseButtons.Right)
                {
                    #region Pan
                    if (eventArgs.X > m_iGraphMarginLeft && eventArgs.X < m_iClientSizeW - m_iGraphMarginRight && eventArgs.Y > m_iGraphMarginTop && eventArgs.Y < m_iClientSizeH - m_iGraphMarginBottom)
                    {
                        m_pointPanStart = new PointInt(eventArgs.X, eventArgs.Y);

                        Cursor.Current = MouseCursors.Pan;

                        // Cleared first because Dictionary.Add throws on a key that is already
                        // present. The X axis and every Y axis store their minimum at the press.
                        m_dictPanStartAxisMinimums.Clear();
                        m_dictPanStartAxisMinimums.Add(m_XAxis, m_XAxis.m_dMinimum);
                        foreach (AxisY axis in m_listYAxes)
                        {
                            m_dictPanStartAxisMinimums.Add(axis, axis.m_dMinimum);
                        }
                        m_bPanning = true;

                        bMouseFoundInteractionTarget = true;
                    }
                    #endregion
                }
                #endregion
            }
            #endregion
        }
        /// <summary>
        /// Releases every target. Unlike move and press, it runs even when mouse interaction is
        /// disabled. The drag fields are cleared first, except m_seriesUnderDragging, which the Y
        /// axis drop logic below still needs.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs eventArgs)
        {
            base.OnMouseUp(eventArgs);
            m_cursorUnderDragging = null;
            m_chartMarkerUnderDragging = null;
            m_seriesMarkerUnderDragging = null;
            m_scrollBarUnderDragging = null;
            // All series are used here, not the hit-test list, so any series shown in the legend
            // box can be toggled by its check box.
            List<SeriesBase> listSeriesHitTest = GetAllSeries();

            bool bOutsideGraphArea = false;
            if (!(eventArgs.X >= m_iGraphMarginLeft && eventArgs.X <= m_iClientSizeW - m_iGraphMarginRight && eventArgs.Y >= m_iGraphMarginTop && eventArgs.Y <= m_iClientSizeH - m_iGraphMarginBottom))
            {
                bOutsideGraphArea = true;
            }

            #region Series show/hide by clicking checkbox
            // A series toggles only when both the press point and the release point fall inside
            // the same series' legend check box. A press that starts elsewhere and ends on a box
            // does nothing.
            if (m_legendBox.m_bVisible && m_legendBox.m_bShowCheckboxes)
            {
                foreach (SeriesBase ser in listSeriesHitTest)
                {
                    #region Hide/unhide if user clicked/released mouse on visibility checkbox
                    if (ser.m_title.m_bShowInLegendBox && eventArgs.X >= ser.m_rectLegendCheckBox.X && eventArgs.X <= ser.m_rectLegendCheckBox.Right &&
                        eventArgs.Y >= ser.m_rectLegendCheckBox.Y && eventArgs.Y <= ser.m_rectLegendCheckBox.Bottom &&
                        m_pnMouseDownCoord.X >= ser.m_rectLegendCheckBox.X && m_pnMouseDownCoord.X <= ser.m_rectLegendCheckBox.Right &&
                        m_pnMouseDownCoord.Y >= ser.m_rectLegendCheckBox.Y && m_pnMouseDownCoord.Y <= ser.m_rectLegendCheckBox.Bottom)
                    {
                        // Flipping visibility frees this series' draw data, and for a BarSeries
                        // the draw data of all bar series. The return means no other target
                        // receives this release.
                        ser.m_bVisible = !ser.m_bVisible;
                        if (ser is BarSeries) FreeAllBarSeriesDrawData();
                        ser.FreeDrawData();
                        InvalidateChart(this);
                        return;
                    }
                    #endregion
                }
            }
            #endregion

            if (eventArgs.Button == MouseButtons.Left)
            {
                #region Axes nib buttons release
                foreach (AxisY axis in m_listYAxes)
                {
                    // On a left release, each Y axis here, and the X axis below, gets an extra Up
                    // whose Button is None. The other fields are copied from the event. The Y axes
                    // get the original Up again in the loop further down.
                    MouseEventArgs e = new MouseEventArgs(MouseButtons.None, eventArgs.Clicks, eventArgs.X, eventArgs.Y, eventArgs.Delta);
                    axis.MouseStateChanged(e, MouseEventType.Up);
                }
            }
            if (eventArgs.Button == MouseButtons.Left)
            {
                MouseEventArgs e = new MouseEventArgs(MouseButtons.None, eventArgs.Clicks, eventArgs.X, eventArgs.Y, eventArgs.Delta);
                m_XAxis.MouseStateChanged(e, MouseEventType.Up);
            }
            #endregion

            #region Chart scrollbar release
            // All scrollbars, cursors and chart markers get the release, with no early stop.
            int iCountScrollbars = m_listScrollBars.Count;
            for (int i = iCountScrollbars - 1; i >= 0; --i)
            {
                m_listScrollBars[i].MouseStateChanged(eventArgs, MouseEventType.Up);
            }
            #endregion
            #region Chart cursor release
            foreach (LineSeriesCursor cur in m_listCursors)
            {
                cur.MouseStateChanged(eventArgs, MouseEventType.Up);
            }
            #endregion
            #region Chart marker release
            foreach (ChartEventMarker mrk in m_listChartEventMarkers)
            {
                mrk.MouseStateChanged(eventArgs, MouseEventType.Up, this);
            }
            #endregion

            // The loop uses an index because the index itself becomes the dragged series' Y axis
            // assignment.
            for (int i = 0; i < m_listYAxes.Count; ++i)
            {
                AxisY axis = m_listYAxes[i];
                axis.MouseStateChanged(eventArgs, MouseEventType.Up);
                if (axis.m_bMouseIsOverAxisLineRect == true && m_seriesUnderDragging != null && axis.m_bAllowSeriesDragDrop)
                {
                    #region Move series to Y axis
                    // Releasing a series over an axis that accepts drops reassigns it when the
                    // index differs, then rebuilds legend icons and redraws. Dropping on its own
                    // axis changes nothing.
                    if (m_seriesUnderDragging.m_iAssignYAxisIndex != i)
                    {
                        m_seriesUnderDragging.AssignYAxisIndex = i;
                        this.FreeAllLegendBoxIconData();
                        this.DoDrawChart();
                    }
                    m_seriesUnderDragging = null;
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    // After a drop the loop ends, so later Y axes miss this Up and StopSeriesDrag
                    // is not called.
                    break;
                    #endregion
                }
                #region Else
                else
                {
                    // With a series dragged and no drop, StopSeriesDrag is called once for each
                    // non-target axis visited.
                    if (m_seriesUnderDragging != null && m_chartManager != null)
                    {
                        m_chartManager.StopSeriesDrag(this, m_seriesUnderDragging, eventArgs.Location);
                    }
                }
                #endregion

                // Returning here skips the series release, the end of zoom and pan, and the final
                // clearing below.
                if (axis.m_bDraggingScaleNibMax == true || axis.m_bDraggingScaleNibMin == true || axis.m_bScrollingAxis == true) return;
            }

            #region Series
            // Every series and every series event marker gets the release, not just the hit-test
            // list.
            foreach (SeriesBase ser in listSeriesHitTest)
            {
                ser.MouseStateChanged(eventArgs, MouseEventType.Up, false, bOutsideGraphArea);
                if (ser is PointLineSeriesBase)
                {
                    foreach (SeriesEventMarker mrk in (ser as PointLineSeriesBase).m_listSeriesEventMarkers)
                    {
                        mrk.MouseStateChanged(eventArgs, MouseEventType.Up, this);
                    }
                }
            }
            #endregion

            #region Chart
            if (m_bAllowZoom == true)
            {
                if (m_bZooming == true)
                {
                    // Completes the rectangle zoom from the press corner to the release point.
                    Zoom(m_pointMouseZoomStart.X, m_pointMouseZoomStart.Y, eventArgs.X, eventArgs.Y);
                }
                // Whenever zooming is allowed, the flag and cursor are reset on each release, even
                // when no zoom was in progress.
                m_bZooming = false;
                this.Cursor = Cursors.Default;
            }

            if (m_bPanning == true)
            {
                // Ending a pan discards the axis minimums saved at the press.
                m_dictPanStartAxisMinimums.Clear();
                this.Cursor = Cursors.Default;
                m_bPanning = false;
            }
            #endregion

            // Cleared again at the end because the Y axis loop keeps the dragged series unless it
            // was dropped on an axis.
            m_seriesUnderDragging = null;
            m_scrollBarUnderDragging = null;
        }
    }
}
