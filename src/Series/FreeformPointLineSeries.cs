namespace Arction.LightningChartBasic.Series
{
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;

    using Arction.LightningChartBasic.Axes;
    using Arction.LightningChartBasic.ChartEditor;
    using Arction.LightningChartBasic.SlimDx;



    /// <summary>
    /// Point line series with freely placed points.
    /// </summary>
    [ComVisible(true)]
    [Serializable]
    [Description("Constant line is a horizontal line attached to a Y axis value.")]
    public class FreeformPointLineSeries : PointLineSeriesBase
    {
        protected const int ciPointInitialSize = 0;

        /// <summary>Collection of series points.</summary>
        internal SeriesPoint[] m_aPoints = new SeriesPoint[0];

        /// <summary>If true point count limit is used.</summary>
        internal bool m_bPointCountLimitEnabled = false;
        /// <summary>Point count to use if point count limiting is enabled.</summary>
        internal int m_iPointCountLimit = 100;
        /// <summary>Index of first point stored in m_aPoints, always valid if limit enabled and there are some points.</summary>
        internal int m_iIndexOfFirstPointInArray = 0;
        /// <summary>
        /// Recalculated from the line style by CalcPolyLineStyleDrawDataInfo.
        /// </summary>
        internal LineStyleDrawDataInfo m_lineStyleDrawDataInfo = new LineStyleDrawDataInfo();
        /// <summary>Create an empty series.</summary>
        internal FreeformPointLineSeries()
        {
            Construct();
        }


        /// <summary>Create series.</summary>
        /// <param name="chart">Chart owning the series.</param>
        /// <param name="axisY">Y axis of the series.</param>
        public FreeformPointLineSeries(LightningChartBasic chart, AxisY axisY)
        {
            // The series' Y axis index is its position in the chart's Y axis list, or -1 if the
            // axis is not in that list.
            m_owner = chart;
            m_axisY = axisY;
            m_iAssignYAxisIndex = m_owner.m_listYAxes.IndexOf(axisY);
            
            Construct();
        }


        /// <summary>Destructor. Release unmanaged dxobjects.</summary>
        ~FreeformPointLineSeries()
        {
            // The finalizer runs on the finalizer thread, so only the vertex buffer is released
            // here.
            if (m_vbPage0 != null)
            {
                m_vbPage0.Dispose();
                m_vbPage0 = null;
            }
        }
        

        private static int m_iInstanceCounter = 0;
        /// <summary>Construct.</summary>
        private void Construct()
        {
            m_iInstanceCounter++;
        }




        #region Properties



        /// <summary>Get / set series data points.</summary>
        [Description("Series points.")]
        public SeriesPoint[] Points
        {
            get { return m_aPoints; }

            set
            {
                lock (m_lockDataPoints)
                {
                    // Every element of the assigned array counts as a point, in order from the
                    // oldest. With the limit on, the array is then fitted to the limit.
                    m_aPoints = value;
                    m_iPointsInArray = m_aPoints.Length;
                    m_iIndexOfFirstPointInArray = 0;
                    if (m_bPointCountLimitEnabled)
                        ResizePointsArrayAsLimited(m_bPointCountLimitEnabled);
                    m_iLineLastRangeSeekStartPointIndex0 = 0;
                    m_iLineLastRangeSeekStartPointIndex1 = 0;
                    m_bPointsCreatedByDesignerRandomizer = false;
                }

                ChildPropertyChanged(this, this, ChartEditorProperty.Data, "");
            }
        }
        internal int m_iOldPointsDroppedSinceLastDrawDataUpdate0 = 0;
        internal int m_iOldPointsDroppedSinceLastDrawDataUpdate1 = 0;

        internal int m_iLineLastNonPointCountLimitedUpdateIndex0 = 0;
        internal int m_iLineLastNonPointCountLimitedUpdateIndex1 = 0;

        internal int m_iPointsLastNonPointCountLimitedUpdateIndex0 = 0;
        internal int m_iPointsLastNonPointCountLimitedUpdateIndex1 = 0;

        /// <summary>Enable / disable point count limit.</summary>
        [Description("Limit point count by dropping oldest points.")]
        public bool PointCountLimitEnabled
        {
            get { return m_bPointCountLimitEnabled; }

            set
            {
                // The old state is passed on so that the resize can tell whether the stored points
                // are in linear order or wrapped as a ring.
                bool bPreviousLimitEnabled = m_bPointCountLimitEnabled;
                m_bPointCountLimitEnabled = value;
                ResizePointsArrayAsLimited(bPreviousLimitEnabled);

                ChildPropertyChanged(this, this, ChartEditorProperty.Data, "");
            }
        }


        /// <summary>Get / set point count limit.</summary>
        [Description("Point count limit.")]
        public int PointCountLimit
        {
            get { return m_iPointCountLimit; }

            set
            {
                // A limit of at least 1 keeps the ring modulo by m_iPointCountLimit from dividing
                // by zero.
                if (value < 1)
                    value = 1; // At least one point can be stored if limiting is enabled
                m_iPointCountLimit = value;

                // Resize collection if only needed
                if (m_bPointCountLimitEnabled)
                    ResizePointsArrayAsLimited(m_bPointCountLimitEnabled);

                ChildPropertyChanged(this, this, ChartEditorProperty.Data, "");
            }
        }


        /// <summary>Get index of oldest point in Points array.</summary>
        [Description("Index of oldest point in Points array.")]
        public int OldestPointIndex
        {
            get { return m_iIndexOfFirstPointInArray; }
        }
        #endregion




        /// <summary>Return last added point. If point count is 0, empty structure is returned.</summary>
        /// <returns>Last added point structure.</returns>
        public SeriesPoint GetLastPoint()
        {
            // An empty series returns a default point with zero coordinates.
            SeriesPoint pnt = new SeriesPoint();
            if (m_iPointsInArray > 0)
            {

                // When the first index is 0 the newest point is at the end of the used part.
                // Otherwise it sits just before the oldest point in the ring. For example, with
                // limit 5 and first index 2, the newest point is at index 1.
                if (m_iIndexOfFirstPointInArray == 0)
                {
                    pnt.X = m_aPoints[m_iPointsInArray - 1].X;
                    pnt.Y = m_aPoints[m_iPointsInArray - 1].Y;
                }
                else
                {
                    pnt.X = m_aPoints[m_iIndexOfFirstPointInArray - 1].X;
                    pnt.Y = m_aPoints[m_iIndexOfFirstPointInArray - 1].Y;
                }
            }

            return pnt;
        }
        
        #region Resize
        /// <summary>
        /// Resize array containing points. Point count is calculated based on previous limit state. Array is always truncated if size shrinks
        /// </summary>
        private void ResizePointsArrayAsLimited(bool currentLimitingEnabledState)
        {
            lock(m_lockDataPoints)
            {
            SeriesPoint[] aTempPoints;

            #region if(m_bPointCountLimitEnabled)
            // Limit on: the array is shrunk to the newest m_iPointCountLimit points, or enlarged
            // while keeping the order, and either way ends up linear with first index 0.
            if (m_bPointCountLimitEnabled)
            {
                #region if(m_iPointsInArray > m_iPointCountLimit)
                if (m_iPointsInArray > m_iPointCountLimit)
                {
                    // ARRAY IS TRUNCATED OR RESIZED
                    // Keeps samples to the end of array
                    aTempPoints = null;
                    try
                    {
                        aTempPoints = new SeriesPoint[m_iPointCountLimit];
                    }
                    catch (OutOfMemoryException)
                    {
                        // One forced collection and a retry before the allocation failure is
                        // reported. On failure the points stay unchanged.
                        GC.Collect();
                        try
                        {
                            aTempPoints = new SeriesPoint[m_iPointCountLimit];
                        }
                        catch (OutOfMemoryException)
                        {
                            m_owner.HandleError(ErrorType.MemoryAllocationError, this,
                                "Unable to create points array.",
                                false);
                            return;
                        }
                    }


                    // Limit was off, so the points are linear. The newest `limit` points are the
                    // tail. For example, with 10 points and limit 4, indexes 6..9 are copied.
                    if (currentLimitingEnabledState == false)
                    {
                        // Set size and copy contents without destroying samples already present. While doing this, the latest samples are used.
                        Array.Copy((Array)m_aPoints, m_iPointsInArray - m_iPointCountLimit, (Array)aTempPoints, 0, m_iPointCountLimit);
                    }
                    else // Currently limit enabled and desired limit amount is less than total point count
                    {
                        if (m_iIndexOfFirstPointInArray == 0 && m_iPointsInArray < m_aPoints.Length)
                        {
                            // RING BUFFER IS NOT FULL - SO NOT OVERWRITTEN

                            Array.Copy((Array)m_aPoints, m_iPointsInArray - m_iPointCountLimit, (Array)aTempPoints, 0, m_iPointCountLimit);
                        }
                        else // Array is full, so start / end indexes have overwritten samples and thus can not be used directly.
                        {
                            // RING BUFFER IS FULL - SO AT LEAST m_iIndexOfFirstPointInArray SAMPLES ARE OVERWRITTEN
                                int iCopyCountOne = m_iIndexOfFirstPointInArray;
                                int iCopyCountTwo = 0;

                                // Check if we need to copy in 1, or 2 parts
                                if (iCopyCountOne >= m_iPointCountLimit)
                                    iCopyCountOne = m_iPointCountLimit;
                                // Part 1
                                Array.Copy((Array)m_aPoints, m_iIndexOfFirstPointInArray - iCopyCountOne,
                                    aTempPoints, m_iPointCountLimit - iCopyCountOne, iCopyCountOne);

                                // Part 2
                                if (iCopyCountOne < m_iPointCountLimit)
                                {
                                    iCopyCountTwo = m_iPointCountLimit - iCopyCountOne;
                                    Array.Copy((Array)m_aPoints, m_iPointsInArray - iCopyCountTwo,
                                        aTempPoints, 0, iCopyCountTwo);
                                }
                        }

                    }

                    // After truncation the array is exactly full and linear.
                    m_iIndexOfFirstPointInArray = 0;
                    m_iPointsInArray = m_iPointCountLimit;
                    m_aPoints = aTempPoints;
                }
                #endregion
                else
                {        
            #region else m_iPointsInArray <= m_iPointCountLimit

                    // The array is rebuilt when it is shorter than the new limit or its points are
                    // wrapped as a ring. Only a long enough array in linear order is kept as it is.
                    if (m_aPoints.Length < m_iPointCountLimit || m_iIndexOfFirstPointInArray != 0) 
                    // Array that stores points must be enlarged to allow storing desired number of points
                    {
                        // Array.Resize keeps the element order, which is enough only when the
                        // points are not wrapped.
                        if (m_iIndexOfFirstPointInArray == 0 && m_iPointsInArray < m_aPoints.Length)
                        // ARRAY IS IN LINEAR OREDER
                        {
                            // Expand size only
                            Array.Resize(ref m_aPoints, m_iPointCountLimit);

                        }
                        else // RING BUFFER IS FULL - SO AT LEAST m_iIndexOfFirstPointInArray SAMPLES ARE OVERWRITTEN
                        {
                            // Resize or reallocate
                            aTempPoints = null;
                            try
                            {
                                aTempPoints = new SeriesPoint[m_iPointCountLimit];
                            }
                            catch (OutOfMemoryException)
                            {
                                GC.Collect();
                                try
                                {
                                    aTempPoints = new SeriesPoint[m_iPointCountLimit];
                                }
                                catch (OutOfMemoryException)
                                {
                                    m_owner.HandleError(ErrorType.MemoryAllocationError, this,
                                        "Unable to create points array.",
                                        false);
                                    return;
                                }
                            }

                            // Copy the newest and oldest data segment to a linear section of the new sample storage.

                            int iFirstCopyCount = m_iPointsInArray - m_iIndexOfFirstPointInArray;
                            // Copy newest part 
                            Array.Copy((Array)m_aPoints, m_iIndexOfFirstPointInArray,
                                (Array)aTempPoints, 0, iFirstCopyCount);
                            // Copy oldest part
                            Array.Copy((Array)m_aPoints, 0,
                                (Array)aTempPoints, iFirstCopyCount, m_iPointsInArray - iFirstCopyCount);

                            m_aPoints = aTempPoints;
                        }

                        m_iIndexOfFirstPointInArray = 0;
                    }

                }
                #endregion
            }
            #endregion
            else // !m_bPointCountLimitEnabled
            {
                // Limit just turned off after being on. The ring is unwrapped into a linear array
                // 1.5 times the old length so that appends have headroom.
                if (currentLimitingEnabledState) 
                // Array resize is required as limit was disabled and there might 
                // be very many excess points present based on previous limit.
                {
                    // Resize or reallocate m_aPoints
                    aTempPoints = null;
                    try
                    {
                        aTempPoints = new SeriesPoint[m_aPoints.Length * 6/4];
                    }
                    catch (OutOfMemoryException)
                    {
                        GC.Collect();
                        try
                        {
                            // The retry allocates only m_iPointCountLimit slots, which is at most
                            // the current point count.
                            aTempPoints = new SeriesPoint[m_iPointCountLimit];
                        }
                        catch (OutOfMemoryException)
                        {
                            m_owner.HandleError(ErrorType.MemoryAllocationError, this,
                                "Unable to create points array.",
                                false);
                            return;
                        }
                    }

                    // Copy the newest and oldest data segment to a linear section of the new sample storage.
                    
                    int iFirstCopyCount = m_iPointsInArray - m_iIndexOfFirstPointInArray;
                    // Copy newest part 
                    Array.Copy((Array)m_aPoints, m_iIndexOfFirstPointInArray,
                        (Array)aTempPoints, 0, iFirstCopyCount);
                    // Copy oldest part
                    Array.Copy((Array)m_aPoints, 0,
                        (Array)aTempPoints, iFirstCopyCount, m_iPointsInArray - iFirstCopyCount);

                    m_aPoints = aTempPoints;
                    m_iIndexOfFirstPointInArray = 0;
                }
            }
            }
        }
        #endregion


        #region AddPoints

        /**
          <summary>
            Adds points to the data array.
            </summary>
            
          <param name="points"><c>SeriesPoint[]</c> array.</param>
          <param name="invalidateChart"><c>bool</c>. If <c>true</c> chart is invalidated (redrawn) if needed.</param>

          <returns>Point count in the Points array.</returns>
        */
        public int AddPoints(SeriesPoint[] points, bool invalidateChart)
        {
            lock(m_lockDataPoints)
            {
            #region if(m_bPointCountLimitEnabled)
            // Limit on: m_aPoints is treated as a ring of length m_iPointCountLimit. The resize
            // path keeps the array at least that long.
            if (m_bPointCountLimitEnabled)
            {
                #region if(m_iPointCountLimit <= iSampleCount)
                // A null points array throws here while the lock is held, before any state
                // changes.
                int iSampleCount = points.Length;
                // A batch at least as large as the limit replaces all contents with its newest
                // `limit` points. For example, 10 points with limit 4 copies points 6..9.
                if (m_iPointCountLimit <= iSampleCount)
                {
                    Array.Copy((Array)points, iSampleCount - m_iPointCountLimit, (Array)m_aPoints, 0, m_iPointCountLimit);
                    m_iPointsInArray = m_iPointCountLimit;
                    m_iIndexOfFirstPointInArray = 0;
                }
                #endregion
                else
                {
                    #region else (m_iPointCountLimit > iSampleCount)
                    // ADD PAYLOAD
                    int iCopyCount = iSampleCount;
                    int iStart = 0;
                    bool bTwoPhaseCopyMaybeNeeded = true;



                    // Ring full: new points overwrite the oldest, starting at the first index, and
                    // the first index moves forward by the same count.
                    if (m_iPointsInArray == m_iPointCountLimit)
                    {
                        // COPY AND OVERWRITE from m_iIndexOfFirstPointInArray LINEARLY TO m_iPointCountLimit - 1

                        if (m_iPointCountLimit - m_iIndexOfFirstPointInArray < iCopyCount)
                        {
                            iCopyCount = m_iPointCountLimit - m_iIndexOfFirstPointInArray;
                            bTwoPhaseCopyMaybeNeeded = false;
                        }

                        iStart = m_iIndexOfFirstPointInArray;

                        m_iIndexOfFirstPointInArray = (m_iIndexOfFirstPointInArray + iCopyCount) % m_iPointCountLimit;
                    }
                    else
                    {
                        // COPY TO END OF ARRAY

                        int iCopyPoints = m_iPointCountLimit - m_iPointsInArray;
                        // Ring not yet full: points are appended after the used part. Any excess
                        // over the limit wraps to the front.
                        if (iCopyPoints < iCopyCount)
                        {
                            iCopyCount = iCopyPoints;
                            bTwoPhaseCopyMaybeNeeded = false;
                        }

                        iStart = m_iPointsInArray;
                    }

                    // Add first part
                    Array.Copy((Array)points, 0,
                        (Array)m_aPoints, iStart, iCopyCount);
                    m_iPointsInArray += iCopyCount;
                    if (m_iPointsInArray > m_iPointCountLimit)
                        m_iPointsInArray = m_iPointCountLimit; // Should never need this but let just keep thinks in line.


                    // Point add count is decreased, and thus samples did not fit totally
                    // to the ends of the array, so add remaining samples from begin of the array
                    if (bTwoPhaseCopyMaybeNeeded == false)
                    {
                        // The remainder goes to the front and overwrites the oldest points.
                        // Because the batch is smaller than the limit, the remainder fits.
                        int iCopyCountRemainder = iSampleCount - iCopyCount;
                        Array.Copy((Array)points, iCopyCount,
                            (Array)m_aPoints, 0, iCopyCountRemainder);
                        // m_iPointCountLimit never == 0 since force set to 1 if < 1
                        m_iIndexOfFirstPointInArray = (m_iIndexOfFirstPointInArray + iCopyCountRemainder) % m_iPointCountLimit;
                    }

                    #endregion
                }
            }
            #endregion
            else
            {
                #region else !m_bPointCountLimitEnabled
                // Resize array if neeeded
                if (m_iPointsInArray + points.Length > m_aPoints.Length)
                {
                    // Resize or reallocate
                    int iNewSize = ((m_iPointsInArray + points.Length) * 6 / 4);
                    SeriesPoint[] aNew = null;
                    try
                    {
                        aNew = new SeriesPoint[iNewSize];
                    }
                    catch (OutOfMemoryException)
                    {
                        GC.Collect();
                        try
                        {
                            aNew = new SeriesPoint[iNewSize];
                        }
                        catch (OutOfMemoryException)
                        {
                            m_owner.HandleError(ErrorType.MemoryAllocationError, this,
                                "Unable to add points",
                                false);
                            // If allocation fails, no points are added and the unchanged count is
                            // returned.
                            return m_iPointsInArray;
                        }
                    }

                    Array.Copy((Array)m_aPoints, (Array)aNew, m_iPointsInArray);
                    m_aPoints = aNew;
                }

                // Add data
                Array.Copy((Array)points, 0, (Array)m_aPoints, m_iPointsInArray, points.Length);
                m_iPointsInArray += points.Length;
                m_stat.PointCount = m_iPointsInArray;

                #endregion
            }
            }

            bool setChanged = false;

            // setChanged is always false, so both flags end up true.
            m_aHasPointsChangedSinceLastDrawdataUpdate[0] = !setChanged;
            m_aHasPointsChangedSinceLastDrawdataUpdate[1] = true;
            
            // Tells the cursor resolver it needs a full rebuild.
            m_bPointsAddedSinceCursorResolverFullUpdate = true;

            if (invalidateChart == true)
                ChildPropertyChanged(this, this, ChartEditorProperty.None, "");

            return m_iPointsInArray;
        }
        #endregion



        #region Clear
        /**
          <summary>
            Clears all data from the series.
            </summary>
        */
        public override void Clear()
        {
            lock(m_lockDataPoints)
            {
                if (m_bPointCountLimitEnabled)
                {
                    // With the limit on, the ring keeps its full capacity so that later appends
                    // can write without reallocating.
                    m_aPoints = new SeriesPoint[m_iPointCountLimit];
                    m_iIndexOfFirstPointInArray = 0;
                }
                else
                {
                    m_aPoints = new SeriesPoint[0];
                }

                m_iPointsInArray = 0;
            }
            m_aHasPointsChangedSinceLastDrawdataUpdate[0] = true;
            m_aHasPointsChangedSinceLastDrawdataUpdate[1] = true;

            // Cached seek indexes and cached draw lists would point past the now empty data, so
            // they are reset.
            m_iLineLastRangeSeekStartPointIndex0 = 0;
            m_iLineLastRangeSeekStartPointIndex1 = 0;
            m_iPointsLastRangeSeekStartPointIndex0 = 0;
            m_iPointsLastRangeSeekStartPointIndex1 = 0;
            m_iLineLastNonPointCountLimitedUpdateIndex0 = 0;
            m_iLineLastNonPointCountLimitedUpdateIndex1 = 0;
            m_iPointsLastNonPointCountLimitedUpdateIndex0 = 0;
            m_iPointsLastNonPointCountLimitedUpdateIndex1 = 0;

            m_ddLineList0.Clear();
            m_ddLineList1.Clear();
            m_ddPointsList0.Clear();
            m_ddPointsList1.Clear();

            // Inverted extremes mean no data yet, so the first point updates both of them.
            m_stat.XMax = Double.MinValue;
            m_stat.XMin = Double.MaxValue;


            ChildPropertyChanged(this, this, ChartEditorProperty.None, "");
        }
        #endregion




        #region LinePointsToCoords
        /// <summary>Convert line points to coordinates.</summary>
        /// <param name="gsdi">Graph segment info.</param>
        /// <param name="yAxisSegmentIndex">Y axis segment index.</param>
        /// <param name="xAxisMin">Minimum of current X axis.</param>
        /// <param name="xAxisMax">Maximum of current X axis.</param>
        /// <param name="chartWidth">Chart width.</param>
        /// <param name="graphMarginLeft">Graph left margin.</param>
        /// <param name="graphMarginRight">Graph right margin.</param>
        /// <param name="sweepPageIndex">Series sweep page index.</param>
        /// <param name="firstValueToDraw">First data value (independent value) to include in drawing.</param>
        /// <param name="seekStartPointsRewind">A value that should be subtracted from cached range seek results.</param>
        /// <returns>Series read points converted to coordinates.</returns>
        internal override PointFloat[] LinePointsToCoords(GraphSegmentInfo gsdi, int yAxisSegmentIndex, double xAxisMin, double xAxisMax, int chartWidth, int graphMarginLeft, int graphMarginRight, int sweepPageIndex, double firstValueToDraw, int seekStartPointsRewind)
        {
            // IMPLEMENTATION ASSUMING EVERY SAMPLE IS CONNECTED TO PLOT - NO FILTERING IN PLACE.
            if (m_axisY == null) return null;
            // A zero count also protects the modulo by m_iPointsInArray below.
            if (m_iPointsInArray == 0) return null;

            // Set local variables for more effective loop calculations
            int iYAxisFirstSegmentTop = gsdi.FirstSegmentTop + (yAxisSegmentIndex * (gsdi.SegmentHeight + gsdi.GapHeight));
            double dDivideXRange = 1;
            double dDivideYRange = 1;
            int iHeightTotal = gsdi.SegmentHeight;



            double dYMin = m_axisY.m_dMinimum;
            double dYMax = m_axisY.m_dMaximum;
            double dLeftPadding = (float)graphMarginLeft;

            // A zero X or Y range keeps the scale at 1 to avoid division by zero.
            if (xAxisMax - xAxisMin != 0)
                dDivideXRange = (chartWidth - 1 - graphMarginLeft - graphMarginRight) / (xAxisMax - xAxisMin);

            if (dYMax - dYMin != 0)
                dDivideYRange = (iHeightTotal - 1) / (dYMax - dYMin);


            bool bReversed = m_axisY.m_bReversed;
            int iLineLastUpdate = 0;
            int iLastRangeSeekStartPointIndex = 0;
            
            // Sample count for which to allocate memory
            if (m_bPointCountLimitEnabled)
            {
                // With the limit on, every point is converted again in ring order starting at the
                // oldest, and the X and visible Y stats are rebuilt.
                iLineLastUpdate = m_iPointsInArray;
                iLastRangeSeekStartPointIndex = m_iIndexOfFirstPointInArray;

                // Page limiting active, use reset array - NO REUSING OLD POINTS
                if (sweepPageIndex == 0)
                    m_ddLineList0.Clear();
                else
                    m_ddLineList1.Clear();

                m_stat.XMax = Double.MinValue;
                m_stat.XMin = Double.MaxValue;
                m_stat.VisibleYMin = Double.MaxValue;
                m_stat.VisibleYMax = Double.MinValue;
            }
            else 
            {
                // Limit not active. Use old points to fill in for new points if old valid data is present.
                if (sweepPageIndex == 0)
                {
                    // With the limit off, only points after the previous conversion are converted,
                    // starting at the stored index.
                    iLineLastUpdate = m_iPointsInArray - m_iLineLastNonPointCountLimitedUpdateIndex0;
                    iLastRangeSeekStartPointIndex = m_iLineLastNonPointCountLimitedUpdateIndex0;
                }
                else
                {
                    iLineLastUpdate = m_iPointsInArray - m_iLineLastNonPointCountLimitedUpdateIndex1;
                    iLastRangeSeekStartPointIndex = m_iLineLastNonPointCountLimitedUpdateIndex1;
                }
            }




            // Initialize sample coordinate point count storage
            PointFloat[] aCoords = null;
            try { aCoords = new PointFloat[iLineLastUpdate]; }
            catch (OutOfMemoryException) {
                GC.Collect();
                try { aCoords = new PointFloat[iLineLastUpdate]; }
                catch (OutOfMemoryException)
                {
                    m_owner.HandleError(ErrorType.MemoryAllocationError, this, 
                        "Unable to convert line points to coordinates.", 
                        false);
                    return null;
                }
            }

            // SAMPLE COORDINATE GENERATION
            float fY = 0;
            float yBase = iYAxisFirstSegmentTop;
            float fYAxisRange = gsdi.SegmentHeight;
            int indexOfPointInP = 0;
            float xPosPx = graphMarginLeft;
            int iCoordCount = 0;
            double posXData = 0;
            double valY = 0;
            for (int iPointIndex = 0; iPointIndex < iLineLastUpdate; iPointIndex++)
            {
                indexOfPointInP = (iPointIndex + iLastRangeSeekStartPointIndex) % m_iPointsInArray;
                posXData = m_aPoints[indexOfPointInP].X;
                xPosPx = graphMarginLeft + (float)((posXData - xAxisMin) * dDivideXRange);
                valY = m_aPoints[indexOfPointInP].Y;

                #region Transform value to coordinate
                // Repeats the same conversion 20 times, and only the last result is used.
                for (int k = 0; k < 20; k++)
                {
                    fY = m_owner.ValueToCoord(0.0, valY, iYAxisFirstSegmentTop, gsdi.SegmentHeight, xAxisMin, xAxisMax, m_axisY).Y;
                }

                {
                        if (iPointIndex == 0)
                        {
                            aCoords[iCoordCount].X = xPosPx;
                            aCoords[iCoordCount].Y = fY;
                            iCoordCount++;
                        }
                        else
                        {
                            // Drops a point that lands on the same pixel as the previous kept
                            // point, so consecutive duplicates are not drawn.
                            if (xPosPx != aCoords[iCoordCount - 1].X || fY != aCoords[iCoordCount - 1].Y)
                            {
                                aCoords[iCoordCount].X = xPosPx;
                                aCoords[iCoordCount].Y = fY;
                                iCoordCount++;
                            }
                        }
                }
                #endregion

                #region Update drawing min max
                if (posXData < m_stat.XMin)
                    m_stat.XMin = posXData;

                if (posXData > m_stat.XMax)
                    m_stat.XMax = posXData;

                if (valY < m_stat.VisibleYMin)
                    m_stat.VisibleYMin = valY;

                if (valY > m_stat.VisibleYMax)
                    m_stat.VisibleYMax = valY;
                #endregion
            }

            #region Update statistics
            if(m_iPointsInArray > 0)
                m_stat.StatDataValid = true;
            else
                m_stat.StatDataValid = false;
            // Adds to the count instead of assigning it, so the total grows with each call until
            // it is reset elsewhere.
            m_stat.VisiblePointCount += iLineLastUpdate;
            m_stat.PointCount = m_iPointsInArray;
            #endregion


            #region: Non-point count limit limits line updating
            if(m_bPointCountLimitEnabled == false)
            {
                if (sweepPageIndex == 0)
                    m_iLineLastNonPointCountLimitedUpdateIndex0 = m_iPointsInArray - 1;
                else
                    m_iLineLastNonPointCountLimitedUpdateIndex1 = m_iPointsInArray - 1;
            }
            #endregion



            // Trims to the points that were kept after removing duplicates.
            if(iCoordCount != iLineLastUpdate)
                Array.Resize(ref aCoords, iCoordCount);
            return aCoords;
        }
        #endregion


        internal override PointFloat[] PointsToCoords(GraphSegmentInfo gsdi, int yAxisSegmentIndex, double xAxisMin, double xAxisMax, int chartWidth, int graphMarginLeft, int graphMarginRight, int sweepPageIndex, double firstValueToDraw, int seekStartPointsRewind)
        {
            // IMPLEMENTATION ASSUMING EVERY SAMPLE IS CONNECTED TO PLOT - NO FILTERING IN PLACE.
            if (m_axisY == null) return null;
            if (m_iPointsInArray == 0) return null;

            // Set local variables for more effective loop calculations
            int iYAxisFirstSegmentTop = gsdi.FirstSegmentTop + (yAxisSegmentIndex * (gsdi.SegmentHeight + gsdi.GapHeight));
            double dDivideXRange = 1;
            double dDivideYRange = 1;
            int iHeightTotal = gsdi.SegmentHeight;



            double dYMin = m_axisY.m_dMinimum;
            double dYMax = m_axisY.m_dMaximum;
            double dLeftPadding = (float)graphMarginLeft;

            if (xAxisMax - xAxisMin != 0)
                dDivideXRange = (chartWidth - 1 - graphMarginLeft - graphMarginRight) / (xAxisMax - xAxisMin);

            if (dYMax - dYMin != 0)
                dDivideYRange = (iHeightTotal - 1) / (dYMax - dYMin);


            bool bReversed = m_axisY.m_bReversed;
            int iLineLastUpdate = 0;
            int iLastRangeSeekStartPointIndex = 0;
            
            // Sample count for which to allocate memory
            if (m_bPointCountLimitEnabled)
            {
                iLineLastUpdate = m_iPointsInArray;
                iLastRangeSeekStartPointIndex = m_iIndexOfFirstPointInArray;

                // Page limiting active, use reset array - NO REUSING OLD POINTS
                if (sweepPageIndex == 0)
                    m_ddPointsList0.Clear();
                else
                    m_ddPointsList1.Clear();

                // Stats are reset here only when the line is hidden, because otherwise
                // LinePointsToCoords has already reset and filled them this pass.
                if (m_bLineVisible == false)
                {
                    m_stat.XMax = Double.MinValue;
                    m_stat.XMin = Double.MaxValue;
                    m_stat.VisibleYMin = Double.MaxValue;
                    m_stat.VisibleYMax = Double.MinValue;
                }
            }
            else 
            {
                // Limit not active. Use old points to fill in for new points if old valid data is present.
                if (sweepPageIndex == 0)
                {
                    iLineLastUpdate = m_iPointsInArray - m_iPointsLastNonPointCountLimitedUpdateIndex0;
                    iLastRangeSeekStartPointIndex = m_iPointsLastNonPointCountLimitedUpdateIndex0;
                }
                else
                {
                    iLineLastUpdate = m_iPointsInArray - m_iPointsLastNonPointCountLimitedUpdateIndex1;
                    iLastRangeSeekStartPointIndex = m_iPointsLastNonPointCountLimitedUpdateIndex1;
                }
            }




            // Initialize sample coordinate point count storage
            PointFloat[] aCoords = null;
            try { aCoords = new PointFloat[iLineLastUpdate]; }
            catch (OutOfMemoryException) {
                GC.Collect();
                try { aCoords = new PointFloat[iLineLastUpdate]; }
                catch (OutOfMemoryException)
                {
                    m_owner.HandleError(ErrorType.MemoryAllocationError, this, 
                        "Unable to convert line points to coordinates.", 
                        false);
                    return null;
                }
            }

            // SAMPLE COORDINATE GENERATION
            float fY = 0;
            float yBase = iYAxisFirstSegmentTop;
            float fYAxisRange = gsdi.SegmentHeight;
            int indexOfPointInP = 0;
            float xPosPx = graphMarginLeft;
            double posXData = 0;
            double valY = 0;
            for (int iPointIndex = 0; iPointIndex < iLineLastUpdate; iPointIndex++)
            {
                indexOfPointInP = (iPointIndex + iLastRangeSeekStartPointIndex) % m_iPointsInArray;
                posXData = m_aPoints[indexOfPointInP].X;
                xPosPx = graphMarginLeft + (float)((posXData - xAxisMin) * dDivideXRange);
                valY = m_aPoints[indexOfPointInP].Y;


                #region Transform value to coordinate
                for (int k = 0; k < 20; k++)
                {
                    fY = m_owner.ValueToCoord(0.0, valY, iYAxisFirstSegmentTop, gsdi.SegmentHeight, xAxisMin, xAxisMax, m_axisY).Y;
                }

                {
                        {
                            aCoords[iPointIndex].X = xPosPx;
                            aCoords[iPointIndex].Y = fY;
                        }
                }
                #endregion

                #region Update drawing min max
                if (posXData < m_stat.XMin)
                    m_stat.XMin = posXData;

                if (posXData > m_stat.XMax)
                    m_stat.XMax = posXData;

                if (valY < m_stat.VisibleYMin)
                    m_stat.VisibleYMin = valY;

                if (valY > m_stat.VisibleYMax)
                    m_stat.VisibleYMax = valY;
                #endregion
            }

            #region Update statistics
            if(m_iPointsInArray > 0)
                m_stat.StatDataValid = true;
            else
                m_stat.StatDataValid = false;
            m_stat.VisiblePointCount += iLineLastUpdate;
            m_stat.PointCount = m_iPointsInArray;
            #endregion




            #region: Non-point count limit limits line updating
            // Unlike the line path, this stores the full count, so the next call converts only new
            // points.
            if (sweepPageIndex == 0)
                m_iPointsLastNonPointCountLimitedUpdateIndex0 = m_iPointsInArray;
            else
                m_iPointsLastNonPointCountLimitedUpdateIndex1 = m_iPointsInArray;
            #endregion

            return aCoords;
        }


        /// <summary>Calculate polyline style draw data info.</summary>
        internal void CalcPolyLineStyleDrawDataInfo()
        {
            m_lineStyleDrawDataInfo = RenderDeviceSlimDx.CalcPolyLineStyleDrawDataInfo(m_lineStyle);
        }


        /// <summary>Free drawing data.</summary>
        internal override void FreeDrawData()
        {
            base.FreeDrawData();

            // Freed draw data means that cached conversion indexes no longer match anything, so
            // the next draw converts all points again.
            m_iLineLastNonPointCountLimitedUpdateIndex0 = 0;
            m_iLineLastNonPointCountLimitedUpdateIndex1 = 0;

            m_iPointsLastNonPointCountLimitedUpdateIndex0 = 0;
            m_iPointsLastNonPointCountLimitedUpdateIndex1 = 0;

            m_iOldPointsDroppedSinceLastDrawDataUpdate0 = 0;
            m_iOldPointsDroppedSinceLastDrawDataUpdate1 = 0;
        }

        #region GetMinMaxFromXRange
        /**
          <summary>
            Get min and max values of series based on X axis minimum and maximum.
            </summary>
          <param name="yMin">Y axis min value on data in X axis range.</param>
          <param name="yMax">Y axis max value on data in X axis range.</param>
          <param name="xRangeMin">X minimum.</param>
          <param name="xRangeMax">X maximum.</param>
          <returns>True if at least one point is within the X range.</returns>
        */
        public override bool GetMinMaxFromXRange(out double yMin, out double yMax, double xRangeMin, double xRangeMax)
        {
            lock (m_lockDataPoints)
            {
                double ymin1 = Double.MaxValue;
                double ymax1 = Double.MinValue;
                double ai;
                bool ret = false;
                // Scans storage order without using the ring offset. The order does not change a min
                // or max. With no match the result is false and the extremes stay MaxValue and
                // MinValue.
                for (int j = 0; j < m_iPointsInArray; j++)
                {                
                    double x = m_aPoints[j].X;
                    if (xRangeMin <= x && x <= xRangeMax)
                    {
                        ai = m_aPoints[j].Y;

                        if (ai > ymax1)
                            ymax1 = ai;

                        if (ai < ymin1)
                            ymin1 = ai;

                        ret = true;
                    }
                }
                yMin = ymin1;
                yMax = ymax1;
                return ret;
            }
        }
        #endregion

        #region GetXMinMax
        /// <summary>
        /// Get minimum and maximum of series X axis storage.
        /// </summary>
        /// <param name="xMin">X minimum.</param>
        /// <param name="xMax">X maximum.</param>
        /// <returns>True if the series has at least one point.</returns>
        public override bool GetXMinMax(out double xMin, out double xMax)
        {
            xMin = 0;
            xMax = 0;
            // An empty series returns false and leaves both outputs at 0.
            if (m_iPointsInArray <= 0)
                return false;

            double xx;
            double xmax1 = Double.MinValue;
            double xmin1 = Double.MaxValue;


            for (int j = 0; j < m_iPointsInArray; j++)
            {
                xx = m_aPoints[j].X;

                if (xx > xmax1)
                    xmax1 = xx;

                if (xx < xmin1)
                    xmin1 = xx;
            }

            xMin = xmin1;
            xMax = xmax1;

            return true;
        }
        #endregion

    }
}
