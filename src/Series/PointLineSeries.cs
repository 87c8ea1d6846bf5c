using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Arction.LightningChartBasic.Axes;
using SlimDX;

namespace Arction.LightningChartBasic.Series {
  /// <summary>
  /// Point line series.
  /// </summary>
  [Serializable]
  [ComVisible(true)]
  [Description("Point line series.")]
  public class PointLineSeries : PointLineSeriesBase, ITrackable, ILevelTriggable {
    protected new const int ciPointInitialSize = 0;

    private static int m_iInstanceCounter = 0;

    internal SeriesPoint[] m_aPoints = new SeriesPoint[0];
    internal byte m_btScrollModePointsKeepLevel = 5;

    #region Constructors & destructors

    internal PointLineSeries() {
      Construct();
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="chart">Reference to chart where to add this series</param>
    /// <param name="axisY">Reference to parent vertical axis</param>
    public PointLineSeries(LightningChartBasic chart, AxisY axisY) {
      m_owner = chart;
      m_axisY = axisY;
      m_iAssignYAxisIndex = m_owner.m_listYAxes.IndexOf(axisY);
      Construct();
    }

    ~PointLineSeries() {
      if (m_vbPage0 != null) {
        m_vbPage0.Dispose();
        m_vbPage0 = null;
      }
    }

    #endregion

    #region Private properties, functions

    private void Construct() {
      m_iInstanceCounter++;
    }

    // This function does the seek by using linear algorithm.
    protected int SeekVisibleRangeStartPointIndex(double startXValue, int currentRangeStartPointIndex) {
      // Returns -1 when the series is empty or all points lie left of startXValue, and 0 when no
      // point qualifies in the scan direction.
      int iStartPointIndex = 0;
      int seekInStart = currentRangeStartPointIndex;
      if (m_iPointsInArray == 0) return -1;
      if (m_aPoints[m_iPointsInArray - 1].X < startXValue) return -1;
      int si = 0;
      bool pointFound = false;
      // Uses the cached start index as a hint only if it is still inside the stored range;
      // otherwise the scan starts from the first point.
      if (seekInStart < m_iPointsInArray) si = seekInStart;
      // When the hint lies right of the target, the scan walks back to the last point at or left
      // of it; otherwise it walks forward to the first point at or right of it.
      if (m_aPoints[si].X > startXValue) {
        for (int i = si; i >= 0; i--) {
          if (m_aPoints[i].X <= startXValue) {
            iStartPointIndex = i;
            pointFound = true;
            break;
          }
        }
      } else {
        for (int i = si; i < m_iPointsInArray; i++) {
          if (m_aPoints[i].X >= startXValue) {
            iStartPointIndex = i;
            pointFound = true;
            break;
          }
        }
      }
      if (!pointFound) return 0;
      return iStartPointIndex;
    }

    #endregion

    #region Public properties & functions

    /// <summary>
    /// Gets or sets series points.
    /// </summary>
    [Description("Series points.")]
    public SeriesPoint[] Points {
      get {
        return m_aPoints;
      }
      set {
        lock (m_lockDataPoints) {
          m_aPoints = value;
          // The count is taken from the new array's full length, so every slot counts as a point.
          m_iPointsInArray = m_aPoints.Length;
          m_iLineLastRangeSeekStartPointIndex0 = 0;
          m_iLineLastRangeSeekStartPointIndex1 = 0;
          m_bPointsCreatedByDesignerRandomizer = false;
          m_stat.PointCount = m_iPointsInArray;
          if (m_iPointsInArray > 0) {
            m_stat.XMin = m_aPoints[0].X;
            m_stat.XMax = m_aPoints[m_iPointsInArray - 1].X;
          }
        }
        this.ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeSeriesDrawData, "");
      }
    }

    /// <summary>
    /// Tells series that it has changed so it needs to be updated along with
    /// chart agin.
    /// </summary>
    public override void InvalidateData() {
      if (m_iPointsInArray > 0) {
        m_stat.XMin = m_aPoints[0].X;
        m_stat.XMax = m_aPoints[m_iPointsInArray - 1].X;
      }
      base.InvalidateData();
    }

    /// <summary>
    /// Adds points to series. Does not change point coordinates. You have to make sure that
    /// their values are fitting for chart axis
    /// </summary>
    /// <param name="points">Points to add</param>
    /// <param name="invalidateChart">Repaint chart immediately (true) or do not repaint (false)</param>
    /// <returns>Point count after adding points</returns>
    public int AddPoints(SeriesPoint[] points, bool invalidateChart) {
      lock (m_lockDataPoints) {
        if (m_iPointsInArray + points.Length > m_aPoints.Length) {
          // Grows capacity to one and a half times the needed count, so repeated appends
          // reallocate only now and then. Example: 100 stored plus 20 added gives 6 * 120 / 4 =
          // 180 slots.
          int si = 6 * (m_iPointsInArray + points.Length) / 4;
          SeriesPoint[] aNew = null;
          try {
            aNew = new SeriesPoint[si];
          } catch (OutOfMemoryException) {
            // One forced collection and a single retry before reporting the failure; if the retry
            // fails, the series keeps its old points and count unchanged.
            GC.Collect();
            try {
              aNew = new SeriesPoint[si];
            } catch (OutOfMemoryException) {
              m_owner.HandleError(ErrorType.MemoryAllocationError, this, "Unable to add points", false);
              return m_iPointsInArray;
            }
          }
          Array.Copy(m_aPoints, aNew, m_iPointsInArray);
          m_aPoints = aNew;
        }
        // Add
        Array.Copy(points, 0, m_aPoints, m_iPointsInArray, points.Length);
        m_iPointsInArray += points.Length;

        m_stat.PointCount = m_iPointsInArray;
        if (m_iPointsInArray > 0) {
          m_stat.XMin = m_aPoints[0].X;
          m_stat.XMax = m_aPoints[m_iPointsInArray - 1].X;
        }
      }
      bool bInvalidatePreviousValue = false;
      // Page 0 is marked changed because the negation of a constant false is always true.
      m_aHasPointsChangedSinceLastDrawdataUpdate[0] = !bInvalidatePreviousValue;
      m_aHasPointsChangedSinceLastDrawdataUpdate[1] = true;
      m_bPointsAddedSinceCursorResolverFullUpdate = true;

      if (invalidateChart) this.ChildPropertyChanged(this, this, 0, "");

      return m_iPointsInArray;
    }

    /// <summary>
    /// Deletes points from specified x-value on. Points with higher x-values remain.
    /// </summary>
    /// <param name="xValue">Delete points from this value on to left.</param>
    public void DeletePointsBeforeX(double xValue) {
      lock (m_lockDataPoints) {
        int iDeletedPoints = 0;
        // Counts leading points only and stops at the first X not below the limit, which relies on
        // points being sorted by X.
        for (int i = 0; i < m_iPointsInArray; i++) {
          if (m_aPoints[i].X < xValue) iDeletedPoints++;
          else break;
        }
        // The new array keeps one and a half times the remaining count as spare room. When every
        // point is deleted, this is zero and an empty array results.
        int si = 6 * (m_iPointsInArray - iDeletedPoints) / 4;
        SeriesPoint[] aNew = null;
        try {
          aNew = new SeriesPoint[si];
        } catch (OutOfMemoryException) {
          GC.Collect();
          try {
            aNew = new SeriesPoint[si];
          } catch (OutOfMemoryException) {
            m_owner.HandleError(ErrorType.MemoryAllocationError, this, "Unable to drop old data, new array create failed.", false);
            return;
          }
        }
        Array.Copy(m_aPoints, iDeletedPoints, aNew, 0, m_iPointsInArray - iDeletedPoints);
        m_aPoints = aNew;
        m_iPointsInArray -= iDeletedPoints;
        m_stat.PointCount = m_iPointsInArray;
        if (m_iPointsInArray > 0) {
          m_stat.XMin = m_aPoints[0].X;
          m_stat.XMax = m_aPoints[m_iPointsInArray - 1].X;
        }
        //Invalidate all caches
        m_iLineLastRangeSeekStartPointIndex0 = 0;
        m_iLineLastRangeSeekStartPointIndex1 = 0;
      }
    }

    /// <summary>
    /// Clears all points from series.
    /// </summary>
    public override void Clear() {
      lock (m_lockDataPoints) {
        m_aPoints = new SeriesPoint[0];
        m_iPointsInArray = 0;
        m_stat.PointCount = m_iPointsInArray;
        m_stat.StatDataValid = false;
      }
      //Cache invalidation
      m_aHasPointsChangedSinceLastDrawdataUpdate[0] = true;
      m_aHasPointsChangedSinceLastDrawdataUpdate[1] = true;
      m_iLineLastRangeSeekStartPointIndex0 = 0;
      m_iLineLastRangeSeekStartPointIndex1 = 0;
      m_iPointsLastRangeSeekStartPointIndex0 = 0;
      m_iPointsLastRangeSeekStartPointIndex1 = 0;
      //Clear paging draw data
      m_ddLineList0.Clear();
      m_ddLineList1.Clear();
      m_ddPointsList0.Clear();
      m_ddPointsList1.Clear();

      this.ChildPropertyChanged(this, this, 0, "");
    }

    /// <summary>
    /// Seeks trigger position from trig data series. Returns true if found.
    /// </summary>
    /// <param name="edge">Raising or falling</param>
    public bool SeekTriggerPos(out double trigPosX, double trigLevel, double seekStartX, double seekEndX, TriggeringEdge edge) {
      trigPosX = 0;
      lock (m_lockDataPoints) {
        // Starts at 1 because each step compares a point with its predecessor. Example: rising
        // with level 5, Y going 4 then 6 reports the X of the point with Y 6.
        for (int i = 1; i < m_iPointsInArray; i++) {
          if (m_aPoints[i].X >= seekStartX) {
            // Stops at the first point beyond seekEndX; only crossings whose second point lies
            // inside the range count.
            if (m_aPoints[i].X > seekEndX) break;
            if (edge == TriggeringEdge.Raising) {
              if (m_aPoints[i - 1].Y < trigLevel && m_aPoints[i].Y >= trigLevel) {
                trigPosX = m_aPoints[i].X;
                return true;
              }
            } else {
              if (m_aPoints[i - 1].Y > trigLevel && m_aPoints[i].Y <= trigLevel) {
                trigPosX = m_aPoints[i].X;
                return true;
              }
            }
          }
        }
      }
      return false;
    }

    internal override PointFloat[] LinePointsToCoords(GraphSegmentInfo gsdi, int yAxisSegmentIndex, double xAxisMin, double xAxisMax,
      int chartWidth, int graphMarginLeft, int graphMarginRight, int sweepPageIndex, double firstValueToDraw, int seekStartPointsRewind) {
      if (m_axisY == null) return null;
      if (m_iPointsInArray == 0) return null;
      int iTop = gsdi.FirstSegmentTop + yAxisSegmentIndex * (gsdi.SegmentHeight + gsdi.GapHeight);
      
      double dHorizontalScale = 1, dVerticalScale = 1;
      int iLineHeight = gsdi.SegmentHeight;
      double dValueMin, dValueMax;
      dValueMin = m_axisY.m_dMinimum;
      dValueMax = m_axisY.m_dMaximum;
      double dx0 = graphMarginLeft;
      // Pixels per X unit. Example: width 500, margins 40 and 10, axis 0..100 gives 449 / 100 =
      // 4.49. A zero span keeps the scale at 1 and avoids division by zero.
      if (xAxisMax - xAxisMin != 0) dHorizontalScale = (double)(chartWidth - 1 - graphMarginLeft - graphMarginRight) / (xAxisMax - xAxisMin);
      if (dValueMax - dValueMin != 0) dVerticalScale = (double)(iLineHeight - 1) / (dValueMax - dValueMin);
      bool bXAxisReversed = m_axisY.m_bReversed;
      int iStartPointIndex = -1;
      // Upper bound on output points: each pixel column emits at most four points, with room to
      // spare.
      int iPolylineMaxPointCount = (int)(chartWidth * 2 * 2 + 10);
      PointFloat[] aPolyLine = null;
      try {
        aPolyLine = new PointFloat[iPolylineMaxPointCount];
      } catch (OutOfMemoryException) {
        GC.Collect();
        try {
          aPolyLine = new PointFloat[iPolylineMaxPointCount];
        } catch (OutOfMemoryException) {
          m_owner.HandleError(ErrorType.MemoryAllocationError, this, "Unable to convert line points to coordinates.", false);
          return null;
        }
      }
      int iMaxPolylineColumnCount = 2 * (chartWidth - graphMarginLeft - graphMarginRight + 2);
      DrawColumn[] aPolylineColumns = new DrawColumn[iMaxPolylineColumnCount];
      // Lock and get data points in yAxis
      lock (m_lockDataPoints) {
        double dTemp = Math.Max(xAxisMin, firstValueToDraw);
        // Nothing to draw if the last point lies before the first drawable X.
        if (m_aPoints[m_iPointsInArray - 1].X < dTemp) return null;
        //Whether to do a full draw data update or use cached
        if (m_iLinePreviousUpdateLastSampleIndex == -1) {
          //Full update
          dTemp = Math.Max(dTemp, m_dLinePreviousUpdateLastPointX);
          int iStart = m_iLineLastRangeSeekStartPointIndex0;
          if (sweepPageIndex == 1) iStart = m_iLineLastRangeSeekStartPointIndex1;
          iStartPointIndex = SeekVisibleRangeStartPointIndex(dTemp, iStart);
          // Only a draw that starts at the first point is a full rebuild, after which the cursor
          // resolver no longer lags behind added points.
          if (iStartPointIndex == 0) m_bPointsAddedSinceCursorResolverFullUpdate = false;
        } else {
          //Only update the new points since last point update.
          iStartPointIndex = m_iLinePreviousUpdateLastSampleIndex;
          if (iStartPointIndex > m_iPointsInArray - 1) iStartPointIndex = m_iPointsInArray - 1;
        }
        //Apply x scroll mode rewind
        iStartPointIndex -= Math.Min(iStartPointIndex, seekStartPointsRewind);

        if (iStartPointIndex < 0) return null;
        if (sweepPageIndex == 1) m_iLineLastRangeSeekStartPointIndex1 = iStartPointIndex;
        else m_iLineLastRangeSeekStartPointIndex0 = iStartPointIndex;
        int iPointsInArray = m_iPointsInArray;
        m_stat.PointCount = iPointsInArray;
        m_stat.VisibleXMin = m_aPoints[iStartPointIndex].X;
        float firstXValue = 0, minYValue = float.MaxValue, maxYValue = float.MinValue;
        int x0 = iTop, y0 = iLineHeight;
        for (int i = 0; i < iMaxPolylineColumnCount; i++) {
          aPolylineColumns[i].fFirstY = 0;
          aPolylineColumns[i].fLastY = 0;
          aPolylineColumns[i].fMaxY = maxYValue;
          aPolylineColumns[i].fMinY = minYValue;
          aPolylineColumns[i].iX = 0;
          aPolylineColumns[i].iPointsInColumn = 0;
        }
        int iActualIndex = 0;
        if (iPointsInArray > 0) {
          m_stat.VisibleXMax = m_aPoints[iPointsInArray - 1].X;
          m_stat.StatDataValid = true;
        } else m_stat.StatDataValid = false;
        double dStatdataYMin = double.MaxValue, dStatdataYMax = double.MinValue;
        int iPointCount = 0;
        bool bVisibleXMaxSet = false;
        for (int i = iStartPointIndex; i < iPointsInArray; i++) {
          double dValue = m_aPoints[i].Y;
          iPointCount++;
          dx0 = graphMarginLeft + ((m_aPoints[i].X - xAxisMin) * dHorizontalScale);
          if (i > 0) {
            //determine if we went outside graph area, so we can assign visibleMaxX
            if (m_aPoints[i - 1].X > xAxisMax) {
              m_stat.VisibleXMax = m_aPoints[i].X;
              m_dLinePreviousUpdateLastPointX = m_aPoints[i].X;
              bVisibleXMaxSet = true;
              break;
            }
          }
          //Prepare coord lookup table
          int iLocalXCoord = (int)((double)(dx0 + 0.5));
          // Rounds negative coordinates away from zero, matching the +0.5 rounding used for
          // positive ones.
          if (dx0 < 0) iLocalXCoord = (int)((double)(dx0 - 0.5));
          for (int ti = 0; ti < 20; ti++) {
            firstXValue = this.m_owner.ValueToCoord(0, dValue, iTop, gsdi.SegmentHeight, xAxisMin, xAxisMax, m_axisY).Y;
          }
          if (i == iStartPointIndex) {
            iActualIndex = 0;
            aPolylineColumns[iActualIndex].iX = iLocalXCoord;
            aPolylineColumns[iActualIndex].fFirstY = firstXValue;
          } else if (iLocalXCoord != aPolylineColumns[iActualIndex].iX) {
            iActualIndex++;
            aPolylineColumns[iActualIndex].iX = iLocalXCoord;
            aPolylineColumns[iActualIndex].fFirstY = firstXValue;
          } //else current column coord is the same as previous, add point to it
          aPolylineColumns[iActualIndex].iPointsInColumn++;
          aPolylineColumns[iActualIndex].fLastY = firstXValue;
          //Update column min - max if needed
          if (firstXValue < aPolylineColumns[iActualIndex].fMinY) aPolylineColumns[iActualIndex].fMinY = firstXValue;
          if (firstXValue > aPolylineColumns[iActualIndex].fMaxY) aPolylineColumns[iActualIndex].fMaxY = firstXValue;
          if (dValue < dStatdataYMin) dStatdataYMin = dValue;
          if (dValue > dStatdataYMax) dStatdataYMax = dValue;

        }
        if (m_iPointsInArray > 0) {
          if (!bVisibleXMaxSet) {//Set last point X as visibleMaxX
            m_dLinePreviousUpdateLastPointX = m_aPoints[m_iPointsInArray - 1].X;
          }
        }
        m_stat.VisibleYMax = dStatdataYMax;
        m_stat.VisibleYMin = dStatdataYMin;
        m_stat.VisiblePointCount = iPointCount;

        //Update polyline coordinates from columns        
        int iActualColumnCount = iActualIndex + 1;
        Array.Resize(ref aPolylineColumns, iActualColumnCount);

        // Each column becomes a vertical min-to-max stroke, plus its last Y and the next column's
        // first Y when these differ. This keeps the line connected while bounding the point count
        // by pixel width rather than by data size.
        int iPolylineIndex = 0;
        for (int i = 0; i < iActualColumnCount; i++) {
          //X coord = column index
          //Y1 = column min, Y2 = column max
          aPolyLine[iPolylineIndex].X = aPolylineColumns[i].iX;
          aPolyLine[iPolylineIndex].Y = aPolylineColumns[i].fMinY;
          iPolylineIndex++;
          if (aPolylineColumns[i].fMaxY != aPolylineColumns[i].fMinY) {
            aPolyLine[iPolylineIndex].X = aPolylineColumns[i].iX;
            aPolyLine[iPolylineIndex].Y = aPolylineColumns[i].fMaxY;
            iPolylineIndex++;
          }
          if (i < iActualColumnCount - 1) {
            //Add end point of this column
            if (aPolylineColumns[i].fLastY != aPolylineColumns[i].fMaxY) {
              aPolyLine[iPolylineIndex].X = aPolylineColumns[i].iX;
              aPolyLine[iPolylineIndex].Y = aPolylineColumns[i].fLastY;
              iPolylineIndex++;
            }
            //Add start point of next column
            if (aPolylineColumns[i + 1].fFirstY != aPolylineColumns[i + 1].fMinY) {
              aPolyLine[iPolylineIndex].X = aPolylineColumns[i + 1].iX;
              aPolyLine[iPolylineIndex].Y = aPolylineColumns[i + 1].fFirstY;
              iPolylineIndex++;
            }
          }
        }
        //Trim polyline array to actual point count
        Array.Resize(ref aPolyLine, iPolylineIndex);
        lock (m_lockCursorResolverData) {
          // The column table for this page is published under its own lock for cursor lookups.
          if (sweepPageIndex == 1) m_aCursorResolverDataPage1 = aPolylineColumns;
          else m_aCursorResolverDataPage0 = aPolylineColumns;
        }
      }
      return aPolyLine;
    }

    internal override PointFloat[] PointsToCoords(GraphSegmentInfo gsdi, int yAxisSegmentIndex, double xAxisMin, double xAxisMax, int chartWidth,
      int graphMarginLeft, int graphMarginRight, int sweepPageIndex, double firstValueToDraw, int seekStartPointsRewind) {
      if (m_axisY == null) return null;
      if (m_iPointsInArray < 1) return null;
      int iTop = gsdi.FirstSegmentTop + yAxisSegmentIndex * (gsdi.SegmentHeight + gsdi.GapHeight);
      double dHorizontalScale = 1, dVerticalScale = 1;
      int iLineHeight = gsdi.SegmentHeight;
      double dValueMin, dValueMax;
      dValueMin = m_axisY.m_dMinimum;
      dValueMax = m_axisY.m_dMaximum;
      bool bXAxisReversed = m_axisY.m_bReversed;
      if (xAxisMax - xAxisMin != 0) dHorizontalScale = (double)(chartWidth - 1 - graphMarginLeft - graphMarginRight) / (xAxisMax - xAxisMin);
      if (dValueMax - dValueMin != 0) dVerticalScale = (double)(iLineHeight - 1) / (dValueMax - dValueMin);
      int iStartPointIndex = -1;
      PointFloat[] aCoords = null;
      // Lock and get data points in yAxis
      lock (m_lockDataPoints) {
        double dTemp = Math.Max(xAxisMin, firstValueToDraw);
        if (m_aPoints[m_iPointsInArray - 1].X < dTemp) return null;
        //Whether to do a full draw data update or use cached
        if (m_iPointsPreviousUpdateLastSampleIndex == -1) {
          //Full update
          dTemp = Math.Max(dTemp, m_dPointsPreviousUpdateLastPointX);
          int iStart = m_iPointsLastRangeSeekStartPointIndex0;
          if (sweepPageIndex == 1) iStart = m_iPointsLastRangeSeekStartPointIndex1;
          iStartPointIndex = SeekVisibleRangeStartPointIndex(dTemp, iStart);
        } else {
          //Only update the new points since last point update.
          iStartPointIndex = m_iPointsPreviousUpdateLastSampleIndex + 1;
        }
        //Apply x scroll mode rewind
        iStartPointIndex -= Math.Min(iStartPointIndex, seekStartPointsRewind);

        if (iStartPointIndex < 0) return null;
        if (sweepPageIndex == 1) m_iPointsLastRangeSeekStartPointIndex1 = iStartPointIndex;
        else m_iPointsLastRangeSeekStartPointIndex0 = iStartPointIndex;
        m_stat.PointCount = m_iPointsInArray;
        if (iStartPointIndex <= m_iPointsInArray - 1) m_stat.VisibleXMin = m_aPoints[iStartPointIndex].X;
        // One slot per remaining point plus one; trimmed to the actual count afterwards.
        int iRealCoordMaxCount = m_iPointsInArray - iStartPointIndex + 1;
        aCoords = new PointFloat[iRealCoordMaxCount];
        double dx0 = graphMarginLeft;
        double iCoordY = iTop;
        int iLineH = iLineHeight;
        int iRealCoordTmpIndex = 0;
        if (m_iPointsInArray > 0) {
          m_stat.VisibleXMax = m_aPoints[m_iPointsInArray - 1].X;
          m_stat.StatDataValid = true;
        } else m_stat.StatDataValid = false;
        double dStatdataYMin = double.MaxValue, dStatdataYMax = double.MinValue;
        int iPointCount = 0;
        bool bVisibleXMaxSet = false;
        for (int i = iStartPointIndex; i < m_iPointsInArray; i++) {
          iPointCount++;
          double dValue = m_aPoints[i].Y;
          if (i > 0) {
            //determine if we went outside graph area, so we can assign visibleMaxX
            if (m_aPoints[i - 1].X > xAxisMax) {
              m_stat.VisibleXMax = m_aPoints[i].X;
              m_dPointsPreviousUpdateLastPointX = m_aPoints[i].X;
              m_iPointsPreviousUpdateLastSampleIndex = i;
              bVisibleXMaxSet = true;
              break;
            }
          }
          aCoords[iRealCoordTmpIndex].X = (float)(dx0 + ((m_aPoints[i].X - xAxisMin) * dHorizontalScale));
          for (int ti = 0; ti < 20; ti++) {
            aCoords[iRealCoordTmpIndex].Y = this.m_owner.ValueToCoord(0, dValue, (int)iCoordY, gsdi.SegmentHeight, xAxisMin, xAxisMax, m_axisY).Y;
          }
          iRealCoordTmpIndex++;
          if (dValue < dStatdataYMin) dStatdataYMin = dValue;
          if (dValue > dStatdataYMax) dStatdataYMax = dValue;
        }
        if (m_iPointsInArray > 0) {
          if (!bVisibleXMaxSet) {//Set last point X as visibleMaxX
            m_dPointsPreviousUpdateLastPointX = m_aPoints[m_iPointsInArray - 1].X;
            m_iPointsPreviousUpdateLastSampleIndex = m_iPointsInArray - 1;
          }
        }
        m_stat.VisibleYMax = dStatdataYMax;
        m_stat.VisibleYMin = dStatdataYMin;
        m_stat.VisiblePointCount = iPointCount;
        Array.Resize(ref aCoords, iRealCoordTmpIndex);
      }
      return aCoords;
    }

    /// <summary>
    /// Seeks in X series for minimum and maximum values for given X range.
    /// </summary>
    /// <param name="yMin">Minimum value in Y series</param>
    /// <param name="yMax">Maximum value in Y series</param>
    /// <param name="xRangeMin">Range minimum</param>
    /// <param name="xRangeMax">Range maximum</param>
    /// <returns>True if minimum and maximm values were found from given range, false if not such values found</returns>
    public override bool GetMinMaxFromXRange(out double yMin, out double yMax, double xRangeMin, double xRangeMax) {
      lock (m_lockDataPoints) {
        // A negative seek result means the series is empty or all points lie before the range; the
        // loop then finds nothing and returns false. yMin stays at double.MaxValue and yMax at
        // double.MinValue in that case.
        int iStartIndex = SeekVisibleRangeStartPointIndex(xRangeMin, 0);
        if (iStartIndex < 0) iStartIndex = m_iPointsInArray;
        double dYMin, dYMax;
        dYMin = double.MaxValue;
        dYMax = double.MinValue;
        bool bFound = false;
        for (int i = iStartIndex; i < m_iPointsInArray; i++) {
          if (m_aPoints[i].X > xRangeMax) break;
          double dValue = m_aPoints[i].Y;
          if (dValue > dYMax) dYMax = dValue;
          if (dValue < dYMin) dYMin = dValue;
          bFound = true;
        }
        yMin = dYMin;
        yMax = dYMax;
        return bFound;
      }
    }

    /// <summary>
    /// Gets data X Min Max.
    /// Returns false if series is empty.
    /// </summary>
    public override bool GetXMinMax(out double xMin, out double xMax) {
      xMin = 0d;
      xMax = 0d;
      if (m_iPointsInArray <= 0) return false;
      xMin = m_aPoints[0].X;
      xMax = m_aPoints[m_iPointsInArray - 1].X;
      return true;
    }

    /// <summary>
    /// Tells how often all chart data is redrawn if X axis is in scroll mode.
    /// Use this setting if you increase amount of series and experience issues
    /// with chart update speed. The higher value is the more series will have points drawn
    /// while chart is scrolling.
    /// <para>Value is between 1 and 100. Default value is 5.</para>
    /// </summary>
    [Description("Tells how often the draw data is cleared when using X axis scroll mode.")]
    public byte ScrollModePointsKeepLevel {
      get { return m_btScrollModePointsKeepLevel; }
      set {
        // Values above 100 are reset to 10, not clamped to 100; zero becomes 1.
        if (value > 100) value = 10;
        if (value < 1) value = 1;
        m_btScrollModePointsKeepLevel = value;
      }
    }

    #endregion
  }
}
