using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using Arction.LightningChartBasic.Series;
using Arction.LightningChartBasic.Axes;
using Arction.Licensing;


namespace Arction.LightningChartBasic.ChartManager
{
    /// <summary>
    /// Class for handling charts co-operation.
    /// </summary>
    [ComVisible(true)]
    [LicenseProvider(typeof(CustomLicenseProvider))]
    [Description("Chart manager handles charts co-operation.")]
    public sealed class ChartManager : System.ComponentModel.Component
    {
        private System.ComponentModel.BackgroundWorker backgroundWorkerGC;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }

            // The licence is released on both the disposing and the finalizer path. It is then set
            // to null so that a second Dispose does nothing.
            if (this.m_license != null)
            {
                ((License)m_license).Dispose();
                m_license = null;
            }
            
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.backgroundWorkerGC = new System.ComponentModel.BackgroundWorker();
            // 
            // backgroundWorkerGC
            // 
            this.backgroundWorkerGC.WorkerSupportsCancellation = true;
            this.backgroundWorkerGC.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerGC_DoWork);
        }
        #endregion


        //series dragging is enabled, but not started yet
        private SeriesBase m_seriesUnderDragging = null;

        private bool m_bStartNewBackgroundWorker = false;

        /// <summary>
        /// Enable this to perform forced garbage collection periodically on a separate thread.
        /// </summary>
        internal bool m_bCollectGarbage = false;

        /// <summary>
        /// Chart that owns the series under dragging.
        /// </summary>
        private LightningChartBasic m_seriesUnderDraggingOwnerChart = null;

        #region License functions
        /// <summary>
        /// License instance.
        /// </summary>
        private CustomLicense m_license = null;

        /// <summary>
        /// Embeddable license key.
        /// </summary>
        private string m_strEmbeddableLicenseKey = "";
        #endregion

        /// <summary>
        /// Name of the chart manager.
        /// Only used for better understanding.
        /// </summary>
        private string m_strName = "";

        /// <summary>
        /// List of chart to take care of.
        /// </summary>
        internal List<LightningChartBasic> m_listCharts = new List<LightningChartBasic>();

        #region ValidateLicense
        /// <summary>
        /// Creates new ChartManager.
        /// </summary>
        public ChartManager()
        {
            Construct();
        }

        /// <summary>
        /// Creates new ChartManager.
        /// </summary>
        /// <param name="embeddableLicenseKey">Embeddable license key.</param>
        public ChartManager(string embeddableLicenseKey)
        {
            // The key is stored before Construct runs, because Construct hands it to the licence
            // check. The other constructors keep the default empty key.
            m_strEmbeddableLicenseKey = embeddableLicenseKey;
            Construct();
        }

        /// <summary>
        /// Creates new ChartManager.
        /// The chart manager will be added to the container given.
        /// </summary>
        /// <param name="container">Container which will hold this instance of the chart manager.</param>
        public ChartManager(IContainer container)
        {
            // The instance is added to the container before the licence check. If validation
            // fails, the container still holds a reference to this instance.
            container.Add(this);
            Construct();
        }

        /// <summary>
        /// Constructs the chart manager.
        /// </summary>
        private void Construct()
        {
            InitializeComponent();

            //	VALIDATE LICENSE
            m_license = (CustomLicense)System.ComponentModel.LicenseManager.Validate(this.GetType(), new LicenseInstance(this, m_strEmbeddableLicenseKey));
            // A null licence aborts construction with an exception, so every constructed instance
            // holds a non-null m_license until it is disposed.
            if (m_license == null) throw new Exception("License is not valid");
        }
        #endregion

        #region Properties
        /// <summary>
        /// Indicates if garbage collecting will be done separately.
        /// </summary>
        [Category("ChartManager")]
        [Description("Use separate thread for forced garbage collection. \nIncreases data drawing smoothness, but causes some extra CPU overhead.\nRecommended to be used with multi-core processors.")]
        public bool MemoryGarbageCollecting
        {
            get
            {
                return m_bCollectGarbage;
            }
            set
            {
                m_bCollectGarbage = value;

                if (m_bCollectGarbage)
                {
                    if (backgroundWorkerGC.IsBusy)
                    {
                        //cancel garbage collecting thread and check when it's ready to start a new one
                        backgroundWorkerGC.CancelAsync();
                        m_bStartNewBackgroundWorker = true;
                        // CancelAsync does not stop the worker at once. A restart is postponed
                        // until RunWorkerCompleted, because calling RunWorkerAsync while IsBusy
                        // throws InvalidOperationException.
                        backgroundWorkerGC.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorkerGC_RunWorkerCompleted);
                    }
                    else
                    {
                        //start garbage collecting at background
                        backgroundWorkerGC.RunWorkerAsync();
                    }
                }
                else
                {
                    // The property is turned off by a cancel request only. The worker finishes by
                    // itself after its current sleep, and nothing waits for it here.
                    if (!backgroundWorkerGC.CancellationPending)
                    {
                        //cancel garbage collecting thread
                        backgroundWorkerGC.CancelAsync();
                    }
                }
            }//set m_bCollectGarbage
        }

        void backgroundWorkerGC_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The handler detaches itself, so it runs only for the one completion that follows a
            // deferred restart. Setting the property to true twice while busy subscribes it twice,
            // and then the second call unsubscribes the remaining copy.
            backgroundWorkerGC.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorkerGC_RunWorkerCompleted);
            // m_bCollectGarbage is checked again here, because the property may have been set back
            // to false while the old worker was finishing. In that case no new worker is started.
            if (m_bStartNewBackgroundWorker && m_bCollectGarbage)
            {
                m_bStartNewBackgroundWorker = false;
                backgroundWorkerGC.RunWorkerAsync();
            }
        }


        /// <summary>
        /// Name of the component.
        /// </summary>
        [Description("Name of the component.")]
        public string Name
        {
            get
            {
                return m_strName;
            }
            set
            {
                m_strName = value;
            }
        }

        /// <summary>
        /// Collection of charts.
        /// </summary>
        public List<LightningChartBasic> Charts
        {
            get
            {
                return m_listCharts;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Executed when dragging is started
        /// </summary>
        [Description("Series dragging has started on a chart.")]
        public event SeriesDragStartedHandler SeriesDragStarted;

        #endregion


        #region Internal methods
        /// <summary>
        /// Adds new chart.
        /// </summary>
        /// <param name="chart">Chart to add.</param>
        internal void AddChart(LightningChartBasic chart)
        {
            // Duplicates are ignored, so each chart appears at most once in m_listCharts. Removing
            // a chart that is not listed is a no-op.
            if(!m_listCharts.Contains(chart))
                m_listCharts.Add(chart);
        }

        /// <summary>
        /// Removes chart.
        /// </summary>
        /// <param name="chart">Chart to remove.</param>
        internal void RemoveChart(LightningChartBasic chart)
        {
            if (m_listCharts.Contains(chart))
                m_listCharts.Remove(chart);
        }

        /// <summary>
        /// Function for starting series dragging manipulations
        /// </summary>
        /// <param name="series"></param>
        internal void StartSeriesDrag(LightningChartBasic chart, SeriesBase series)
        {
            // A null chart or series leaves the previous drag state in place and raises no event.
            if (chart != null && series != null)
            {
                m_seriesUnderDragging = series;
                m_seriesUnderDraggingOwnerChart = chart;

                if (this.SeriesDragStarted != null)
                    this.SeriesDragStarted(chart, series);
            }
        }

        /// <summary>
        /// Moves series to another chart. If target chart is not found, keeps the series on this one.
        /// </summary>
        /// <param name="sourceChart"></param>
        /// <param name="series"></param>
        internal void StopSeriesDrag(LightningChartBasic sourceChart, SeriesBase series, Point mousePosition)
        {
            if (sourceChart == null || series == null)
                return;

            //first convert given position to screen coordinates
            Point p1_Screen = sourceChart.PointToScreen(mousePosition);

            //go through all viewers in this manager to see if any of them has mouse cursor over it's
            //Y-axis but not over any other charts (including source chart)
            foreach (LightningChartBasic otherChart in m_listCharts)
            {
                Point position = otherChart.PointToClient(p1_Screen);
                for (int i = 0; i < otherChart.m_listYAxes.Count; i++)
                {
                    // The first chart in m_listCharts, and the first Y-axis in it, whose area
                    // contains the point wins. The index i of that axis becomes the series'
                    // AssignYAxisIndex.
                    if (otherChart.m_listYAxes[i].IsCoordOverAxis((int)position.X, (int)position.Y))
                    {
                        //is over axis!
                        bool bMove = true;

                        // If the drop is on an axis of the source chart, the series stays in its
                        // lists and is only rebound to axis i.
                        if (otherChart != sourceChart)
                        {
                            // OwnerChart is set only when the series actually moves to the target
                            // chart's list.

                            #region Remove from old list and add to the new one
                            // The order of the checks matters if one of these series types derives
                            // from another, because the first matching cast decides which list the
                            // series moves between.
                            if ((series as FreeformPointLineSeries) != null)
                            {
                                FreeformPointLineSeries ps = series as FreeformPointLineSeries;
                                // The Contains check keeps a series from being listed twice in the
                                // target chart. When the target already holds it, the source list
                                // is left as it is.
                                if (!otherChart.m_listFreeformPointLineSeries.Contains(ps))
                                {
                                    otherChart.m_listFreeformPointLineSeries.Add(ps);
                                    series.OwnerChart = otherChart;
                                    sourceChart.m_listFreeformPointLineSeries.Remove(ps);
                                }
                            }
                            else
                                if ((series as PointLineSeries) != null)
                                {
                                    PointLineSeries ps = series as PointLineSeries;
                                    if (!otherChart.m_listPointLineSeries.Contains(ps))
                                    {
                                        otherChart.m_listPointLineSeries.Add(ps);
                                        series.OwnerChart = otherChart;
                                        sourceChart.m_listPointLineSeries.Remove(ps);
                                    }
                                }
                                else
                                    if ((series as SampleDataSeries) != null)
                                    {
                                        SampleDataSeries ps = series as SampleDataSeries;
                                        if (!otherChart.m_listSampleDataSeries.Contains(ps))
                                        {
                                            otherChart.m_listSampleDataSeries.Add(ps);
                                            series.OwnerChart = otherChart;
                                            sourceChart.m_listSampleDataSeries.Remove(ps);
                                        }
                                    }
                                    else
                                        if ((series as ConstantLine) != null)
                                        {
                                            ConstantLine ps = series as ConstantLine;
                                            if (!otherChart.m_listConstantLineSeries.Contains(ps))
                                            {
                                                otherChart.m_listConstantLineSeries.Add(ps);
                                                series.OwnerChart = otherChart;
                                                sourceChart.m_listConstantLineSeries.Remove(ps);
                                            }
                                        }
                                        else
                                            if ((series as BarSeries) != null)
                                            {
                                                BarSeries ps = series as BarSeries;
                                                if (!otherChart.m_listBarSeries.Contains(ps))
                                                {
                                                    otherChart.m_listBarSeries.Add(ps);
                                                    series.OwnerChart = otherChart;
                                                    sourceChart.m_listBarSeries.Remove(ps);
                                                }
                                            }
                                            else
                                                if ((series as Band) != null)
                                                {
                                                    // A Band may be dropped only on a Y-axis if it is
                                                    // Y-bound, and only on the X-axis if it is X-bound.
                                                    // Otherwise bMove stays false, no axis index is
                                                    // assigned and the loop carries on to other axes and
                                                    // charts.
                                                    bMove = false;
                                                    Band ps = series as Band;
                                                    if (ps.m_enumBinding == AxisBinding.YAxis)
                                                    {
                                                        if (!otherChart.m_listBands.Contains(ps))
                                                        {
                                                            otherChart.m_listBands.Add(ps);
                                                            sourceChart.m_listBands.Remove(ps);
                                                            series.OwnerChart = otherChart;

                                                            bMove = true;
                                                        }
                                                    }
                                                }
                            #endregion
                        }

                        if (bMove)
                        {
                            //bind to the correct Y-axis index
                            series.AssignYAxisIndex = i;
                        }

                        // Both charts are notified even when nothing moved. The same flag is passed
                        // the same way at every call site.
                        sourceChart.ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeAllSeriesLegendIcons, "");
                        if (sourceChart != otherChart)
                        {
                            otherChart.ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeAllSeriesLegendIcons, "");
                        }

                        // The method returns after the first accepted drop. A refused Band keeps
                        // the scan going, so a later axis can still take it.
                        if (bMove)
                            return;
                    }
                }//for all Y-axes

                bool bXCheck = false;
                if ((series as Band) != null)
                    bXCheck = true;

                // The X-axis is checked only for Band series. Other series can be dropped only on
                // Y-axes.
                if (bXCheck == true)
                {
                    //only check x-axis if Band series are being dragged!
                    bool bMove = false;

                    //X-axis of another chart? (check only if Y-axis was not found!)
                    if (otherChart.m_XAxis.IsCoordOverAxis((int)position.X, (int)position.Y) && otherChart != sourceChart)
                    {
                        if ((series as Band) != null)
                        {
                            Band ps = series as Band;
                            if (ps.m_enumBinding == AxisBinding.XAxis)
                            {
                                if (!otherChart.m_listBands.Contains(ps))
                                {
                                    otherChart.m_listBands.Add(ps);
                                    sourceChart.m_listBands.Remove(ps);

                                    bMove = true;
                                }
                            }
                        }

                        if (bMove)
                            series.OwnerChart = otherChart;

                        sourceChart.ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeAllSeriesLegendIcons, "");
                        if (sourceChart != otherChart)
                        {
                            otherChart.ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeAllSeriesLegendIcons, "");
                        }
                    }
                }
            }//for all viewers in this manager

        }//StopSeriesDrag()

        /// <summary>
        /// This function is for changing the mouse cursors during Series dragging
        /// </summary>
        /// <param name="series"></param>
        /// <param name="mousePosition"></param>
        internal void SeriesDragMouseMove(LightningChartBasic chart, SeriesBase series, Point mousePosition)
        {
            //change cursor to arrow cross if mouse is over the Y-axis
            bool bOverAxis = false;
            // bOverViewer and sourceChart record the last chart in the list whose area contains
            // the pointer, not the chart that started the drag.
            bool bOverViewer = false;
            bool bOverBandX = false;

            LightningChartBasic sourceChart = null;

            if (chart == null || series == null)
                return;

            //first convert given position to screen coordinates
            Point p1_Screen = chart.PointToScreen(mousePosition);

            //
            //go through all viewers in this manager to see if any of them has mouse cursor over it's
            //Y-axis but not over any other viewers (including source chart)
            //
            foreach (LightningChartBasic otherChart in m_listCharts)
            {
                Point position = otherChart.PointToClient(p1_Screen);

                //is mouse over the viewer?
                if (otherChart.IsMouseOver((int)position.X, (int)position.Y))
                {
                    bOverViewer = true;
                    sourceChart = otherChart;
                }

                //is mouse over Y-axis?
                foreach (AxisY axisY in otherChart.m_listYAxes)
                {
                    if (axisY.IsCoordOverAxis((int)position.X, (int)position.Y))
                    {
                        // Over a Y-axis, an X-bound Band gets the No cursor. Every other series
                        // gets the drag-drop cursor.
                        if (series is Band)
                        {
                            if (((Band)series).m_enumBinding == AxisBinding.XAxis)
                            {
                                //no droppings here!
                                if (Cursor.Current != Cursors.No)
                                    Cursor.Current = Cursors.No;
                            }
                            else
                            {
                                if (Cursor.Current != MouseCursors.DragDrop)
                                    Cursor.Current = MouseCursors.DragDrop;
                            }
                        }
                        else
                        {
                            if (Cursor.Current != MouseCursors.DragDrop)
                                Cursor.Current = MouseCursors.DragDrop;
                        }

                        bOverAxis = true;
                        break;
                    }
                }

                // The first axis hit ends the scan. Charts later in the list are not tested, which
                // can leave bOverViewer false.
                if (bOverAxis == true)
                    break;

                //
                //check also the X-axis (but only if the series is Band
                //
                if (series is Band)
                {
                    //X-axis? (check only if Y-axis was not found!)
                    if (otherChart.m_XAxis.IsCoordOverAxis((int)position.X, (int)position.Y))
                    {
                        Band band = series as Band;
                        if (band.m_enumBinding == AxisBinding.XAxis)
                        {
                            //draggable only over X-axes
                            if (Cursor.Current != Cursors.Hand)
                                Cursor.Current = Cursors.Hand;
                        }
                        else
                        {
                            //no dragging over X-axes if y band!
                            if (Cursor.Current != Cursors.No)
                                Cursor.Current = Cursors.No;
                        }

                        bOverBandX = true;
                        break;
                    }
                }
            }


            // When the pointer is over no axis, the cursor depends on whether it is over the
            // starting chart (sourceChart == chart) or over some other chart.
            if (!bOverAxis && !bOverBandX)
            {
                if (bOverViewer)
                {
                    // If the pointer is over no chart or axis at all, the cursor is not changed.
                    if (sourceChart != chart)
                    {
                        // Both branches set the No cursor, so every series type is refused over
                        // the body of another chart.
                        if (series is ConstantLine)
                        {
                            //no dragging for constant lines over viewers!
                            if (Cursor.Current != Cursors.No)
                                Cursor.Current = Cursors.No;
                        }
                        else
                        {
                            //no dragging for viewers!
                            if (Cursor.Current != Cursors.No)
                                Cursor.Current = Cursors.No;
                        }
                    }
					else
					{
						//dragging over the source chart?
						if (series is ConstantLine)
						{
							// A ConstantLine over its own chart gets a horizontal split cursor,
							// while a Band chooses its own cursor.
							if (Cursor.Current != Cursors.HSplit)
								Cursor.Current = Cursors.HSplit;
						}
						else
						{
							//no dragging of such series over the same viewer
							if (series is Band)
							{
								Band band = series as Band;
								band.SetProperDragCursor();
							}
							else
							{
								if (Cursor.Current != Cursors.No)
									Cursor.Current = Cursors.No;
							}
						}
					}
                }
            }

        }//SeriesDragMouseMove

        #endregion

        #region Garbage Collection
        private void backgroundWorkerGC_DoWork(object sender, DoWorkEventArgs e)
        {
            //as long as garbage collecting is being desired
            while (!backgroundWorkerGC.CancellationPending)
            {
                for (int generation = 0; generation < System.GC.MaxGeneration; generation++)
                {
                    System.GC.Collect(generation, GCCollectionMode.Optimized);
                }

                // Cancellation is only seen between passes, so after CancelAsync the worker can
                // keep running for up to this 3 second sleep before it completes.
                System.Threading.Thread.Sleep(3000);
            }
        }
        #endregion



        /// <summary>
        /// This delegate is used in ChartManager's SeriesDragStarted event.
        /// </summary>
        /// <param name="chart">Chart that raised the event.</param>
        /// <param name="series">Series that is being dragged.</param>
        public delegate void SeriesDragStartedHandler(LightningChartBasic chart, SeriesBase series);
    }//class ChartManager
}
