/*
 * Hosts a real-time chart as a Windows Forms user control. Construction validates a license,
 * builds a default X axis, one Y axis, fills, legend, title, zoom-rectangle line, auto Y fit and
 * bar options, then creates the render device. A 10 ms effect timer recomputes a blinking gradient
 * colour on each tick and asks for a redraw through DoDrawChart unless a draw is already in
 * progress. Most property setters store the value and call InvalidateChart. Setters that change
 * layout first free the cached axis, series or scroll bar draw data so it gets rebuilt.
 * BeginUpdate and EndUpdate switch m_bDrawingEnabled, and EndUpdate can also redraw at once.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Arction.LightningChartBasic.SlimDx;
using Arction.LightningChartBasic.Axes;
using Arction.LightningChartBasic.Series;
using System.ComponentModel;
using Arction.Licensing;
using Arction.LightningChartBasic.Properties;
using Arction.LightningChartBasic.EventMarkers;

namespace Arction.LightningChartBasic
{
    [Serializable]
    [Description("Chart control.")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [LicenseProvider(typeof(CustomLicenseProvider))]
    [DefaultProperty("AllowPan")]
    [Designer(typeof(Arction.LightningChartBasic.Designer.ChartDesigner))]
    public partial class LightningChartBasic : UserControl, IChildPropertyChangedListener
    {        
        #region constants
        
        /// <summary>
        /// Lower bound for ZoomFactor. Its setter raises any smaller value, including zero and
        /// negatives, to 0.001.
        /// </summary>
        private const double cdDIT = 0.001;        
        private const int ciLegendBoxCheckBoxBorderWidth = 2;
        private const int ciLegendBoxCheckBoxSize = 15;
        /// <summary>
        /// Length of one full blink cycle. The effect tick maps elapsed stopwatch time modulo this
        /// value onto a 0 to 100 phase.
        /// </summary>
        private const int ciMouseOverBlinkDurMs = 2000;
        private const Direction cEnumGraphGradientDirection = Direction.Down;
        private const Direction cEnumBackGradientDirection = Direction.Vertical;
        private const int ciLiteVersionMaxYAxisCount = 2;
        private const int ciLiteVersionMaxFPS = 30;
        /// <summary>
        /// Minimum interval between draws at the 30 FPS cap. Long integer division gives 1000 / 30
        /// = 33 ms, not 33.3.
        /// </summary>
        private const long clLiteVersionDrawIntervalMs = 1000L / ciLiteVersionMaxFPS;
        #endregion
        #region Events

        /// <summary>
        /// Image drawn event
        /// </summary>
        internal event ImageDrawnHandler ImageDrawnOnChart;
        
        #endregion
        #region members


        internal GraphSegmentInfo m_drawRoundGsdi;        
        /// <summary>
        /// Graph area derived from the control size and the four margin fields. Construct and the
        /// GraphMargins setter recompute it.
        /// </summary>
        internal Rectangle m_drawRoundGraphRect;
        [NonSerialized]
        private SlimDx.DrawDataSlimDX m_ddDrawTestPattern = null;        
        internal AutoYFit m_autoYFit;
        [NonSerialized]
        private SlimDx.DrawDataSlimDX m_ddZoomRect = null;
        internal LineStyle m_zoomRectLine;        
        private ChartTitlePosition m_titlePosition = null;
        private CustomLicense m_license = null;
        /// <summary>
        /// Incremented when CreateFlashEffect manages to load its image. A missing resource leaves
        /// it unchanged.
        /// </summary>
        private int m_iActiveEffectCount = 0;
        /// <summary>
        /// Shared clock for the effects, started once in Construct. The flash effect and trial nag
        /// take their start times from it, and the blink phase is derived from it.
        /// </summary>
        internal Stopwatch m_effectStopWatch = null;
        /// <summary>
        /// Current blink colour, replaced on every effect timer tick with a point between the start
        /// and stop colours.
        /// </summary>
        internal Color m_colorBlinkGradient = DefaultColors.BlinkGradientStart;        
        private ChartEventMarker m_chartMarkerUnderDragging = null;
        private SeriesEventMarker m_seriesMarkerUnderDragging = null;
        private SeriesBase m_seriesUnderDragging = null;        
        /// <summary>
        /// While true, the effect timer tick does not request a redraw, so a tick cannot start a
        /// second draw on top of one in progress.
        /// </summary>
        private bool m_bDrawingChart = false;
        /// <summary>
        /// Set by the one-argument constructor before Construct runs, because Construct passes it
        /// into license validation.
        /// </summary>
        private String m_strEmbeddableLicenseKey = "";
        private bool m_bDrawingFirstTime = true;
        private Random m_randomizer = new Random();
        private PointInt m_pnLastMouseMove = new PointInt(-1, -1);
        /// <summary>
        /// Stays false until the last step of Construct. BeginUpdate clears it and both EndUpdate
        /// overloads set it again.
        /// </summary>
        private bool m_bDrawingEnabled = false;
        /// <summary>
        /// Holds the cursor that was active at the last effect tick when it was not the default
        /// cursor. Otherwise it is null.
        /// </summary>
        private System.Windows.Forms.Cursor m_cursorStoredByEffectTimer = null;
        private bool m_bIsTrial = false;
        private TrialNag m_trialNag = null;
        private bool m_bPointLineSeriesAutoCreated = false;
        private int m_iPreviousTimerRoundYAxisCount = 0;
        private int m_iPreviousTimerRoundOverlayLabelCount = 0;
        private int m_iPreviousTimerRoundOverlayScrollBarCount = 0;
        /// <summary>
        /// ARGB value used to clear the render device, kept equal to the default background colour
        /// in Construct.
        /// </summary>
        private int m_iColorRenderDeviceClear = DefaultColors.Background.ToArgb();
        private Dictionary<AxisBase, double> m_dictPanStartAxisMinimums =
            new Dictionary<AxisBase, double>();
        private bool bDeserializationOwnersSet = false;
        private int m_iTimerChartEventMarkersPreviousCount = 0;
        private LineSeriesCursor m_cursorUnderDragging = null;
        private ScrollBar m_scrollBarUnderDragging = null;
        private PointInt m_pointMouseZoomStart;
        private PointInt m_pointMouseZoomCurrent;
        private bool m_bZooming = false;
        private PointInt m_pointPanStart;
        private bool m_bPanning = false;
        private ErrorType m_enumTimeredErrorType = ErrorType.Warning;
        private Object m_objTimeredErrorSender = null;
        private String m_strTimeredErrorMsg = "";
        private bool m_bTimeredErrorPending = false;
        private bool m_bThrowTimeredError = false;
        private int m_iClientSizeW = 1;
        private int m_iClientSizeH = 1;    
        private System.Drawing.Rectangle m_rectClipSweepPage0 = new System.Drawing.Rectangle();
        private System.Drawing.Rectangle m_rectClipSweepPage1 = new System.Drawing.Rectangle();
        private int m_listPreviousSeriesCount = 0;
        private Point m_pnMouseDownCoord;
        private int m_iCountOfOnMouseMoveCoordOnSameLocation = 0;
        private FlashEffect m_flashEffect = null;
        private List<DelegateListEntry> m_listDelegateEventsAfterDraw = new List<DelegateListEntry>();
        /// <summary>
        /// These four ints mirror m_graphMargins. The GraphMargins setter updates all of them
        /// together with the Padding value.
        /// </summary>
        private int m_iGraphMarginLeft = cMargins.Left;
        private int m_iGraphMarginRight = cMargins.Right;
        private int m_iGraphMarginTop = cMargins.Top;
        private int m_iGraphMarginBottom = cMargins.Bottom;
        private Padding m_graphMargins = cMargins;
        [NonSerialized]
        private LightningChartBasic.ChartDrawnHandler m_chartDrawnHandler = null;                
        [NonSerialized]
        private LightningChartBasic.ChartErrorHandler m_chartErrorHandler = null;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Enabled in Construct only after the license has been validated.
        /// </summary>
        private System.Windows.Forms.Timer timerOwnerChartSetter;
        private System.Windows.Forms.Timer timerRenderDeviceRecreater;
        
        #endregion
        #region constructor        
        /// <summary>
        /// Public constructor
        /// </summary>
        public LightningChartBasic()
        {                                
            // Both constructors funnel into Construct. This one leaves the embeddable key at its
            // field default.
            Construct();                        
        }

        /// <summary>
        /// Public constructor.
        /// Pass your embeddable license key to this constructor to get rid of the Trial label.
        /// </summary>
        public LightningChartBasic(String embeddableLicenseKey)
        {                        
            // Must be assigned before Construct, because Construct reads this field when
            // validating the license.
            m_strEmbeddableLicenseKey = embeddableLicenseKey;
            Construct();            
        }        

        /// <summary>
        /// Construct method.
        /// Called from constructors to perform common tasks.
        /// </summary>
        private void Construct()
        {            
            // Runs first, so the components it sets up exist before the timer is enabled and the
            // device is created below.
            InitializeComponent();            

            //start effects stopwatch
            m_effectStopWatch = new Stopwatch();
            // Started before the trial nag is created, because the nag reads the elapsed
            // milliseconds as its start time.
            m_effectStopWatch.Start();            

            //create license
            m_license = (CustomLicense)LicenseManager.Validate(GetType(),
                new LicenseInstance(this, m_strEmbeddableLicenseKey));
            if (m_license == null)                            
                { throw new Exception("License is not valid"); }

            timerOwnerChartSetter.Enabled = true;

            //initialize structures that must be initialized for grid layout calculations to reference
            m_drawRoundGraphRect = GetGraphMarginsRect();
            m_drawRoundGsdi = GetGraphSegmentInfo();

            // Decides below whether a trial nag is created.
            m_bIsTrial = m_license.IsTrial;            
            
            // The control cannot shrink below its margins plus 10 pixels on each dimension. For
            // example, left 60 and right 20 give a minimum width of 90.
            MinimumSize = new Size(m_iGraphMarginLeft + m_iGraphMarginRight + 10,
                m_iGraphMarginTop + m_iGraphMarginBottom + 10);            
            // Cleared here as in the GraphMargins setter, so no earlier position is kept.
            m_titlePosition = null; 
            // The BackColor override declares only a getter, so this assignment goes to the
            // inherited setter.
            this.BackColor = DefaultColors.Background;
            this.Dock = DockStyle.None;            
            m_XAxis = new AxisX(this);
            // Both X axis tick sets align to the far side. The unit text "s" is stored but hidden.
            m_XAxis.m_majorTickStyle.m_enumAlignment = Alignment.Far;
            m_XAxis.m_minorTickStyle.m_enumAlignment = Alignment.Far;
            m_XAxis.m_units.m_strTitleText = "s";
            m_XAxis.m_units.m_bVisible = false;            
            m_fillBackground = new Fill(this);
            m_fillBackground.m_color = DefaultColors.Background;
            m_fillBackground.m_colorGradient = DefaultColors.BackgroundGradient;            
            // Keeps the device clear colour equal to the background fill colour set just above.
            m_iColorRenderDeviceClear = DefaultColors.Background.ToArgb();
            m_fillGraph = new Fill(this);
            m_fillGraph.m_color = DefaultColors.GraphBackground;
            m_fillGraph.m_colorGradient = DefaultColors.GraphBackgroundGradient;                        
            // After construction the chart has exactly one Y axis, with range -1000 to 1000 and
            // the title "Voltage" in "mV" placed 50 units from the axis.
            AxisY yAxis = new AxisY(this);
            yAxis.m_units.m_strTitleText = "mV";
            yAxis.m_title.m_strTitleText = "Voltage";
            yAxis.m_title.m_enumHorizAlign = AlignmentHorizontal.Left;
            yAxis.m_title.m_enumVertAlign = AlignmentVertical.Center;
            yAxis.m_title.m_iDistanceFromAxis = 50;
            yAxis.Maximum = 1000.0;
            yAxis.Minimum = -1000.0;            
            m_listYAxes.Add(yAxis);            
            // The legend is shown in the bottom-right corner by default.
            m_legendBox = new LegendBox(this);
            m_legendBox.Visible = true;
            m_legendBox.m_enumPosition = LegendBoxPosition.BottomRight;            
            m_title = new Titles.ChartTitle(this);
            // Uses the runtime type name, so a subclass shows its own class name as the default
            // title.
            m_title.m_strTitleText = GetType().Name;
            // The zoom rectangle is drawn as a dotted 1-pixel black line with alpha 160 of 255, so
            // it is partly transparent.
            m_zoomRectLine = new LineStyle(this);
            m_zoomRectLine.m_color = Color.FromArgb(160, Color.Black);
            m_zoomRectLine.m_enumPattern = LinePattern.Dot;
            m_zoomRectLine.m_fWidth = 1.00f;
            m_zoomRectLine.m_iPatternScale = 1;
            // Auto Y fit starts disabled and affects only some Y axes, with an update interval of
            // 100.
            m_autoYFit = new AutoYFit(this);
            m_autoYFit.Enabled = false;
            m_autoYFit.TargetAllYAxes = false;            
            m_autoYFit.UpdateInterval = 100;
            m_barViewOptions = new BarViewOptions(this);
            

            // A nag object is created only for a trial license. Its start time comes from the
            // shared stopwatch.
            if (m_bIsTrial)
            {
                m_trialNag = new TrialNag(this,
                        String.Format("{0} Trial\n(c) Arction Ltd 2009-2010", GetType().Name),                        
                        m_effectStopWatch.ElapsedMilliseconds);
            }

            // The render device must exist before the next line calls a method on m_rd.
            RecreateRenderDevice();                                  
            m_rd.EnableAntiAlias(false);
            
            // Windows Forms timer with a 10 ms interval. Its handler updates the blink colour and
            // requests redraws.
            m_effectControllerTimer = new System.Windows.Forms.Timer();
            m_effectControllerTimer.Interval = 10;
            m_effectControllerTimer.Tick += new EventHandler(m_effectControllerTimer_Tick);
            m_effectControllerTimer.Enabled = true;                                                
            // Drawing is enabled as the very last step, once every object the draw path reads has
            // been created.
            m_bDrawingEnabled = true;            
        }        
        #endregion
        #region methods
        
        /// <summary>
        /// Called once to create flash effect.
        /// </summary>
        private void CreateFlashEffect()
        {            
            // The resource name is built from the executing assembly's short name plus
            // ".Resources.Lightning.png". If no resource has that name, the stream is null and
            // nothing is created.
            System.Reflection.Assembly resAssembly = 
                System.Reflection.Assembly.GetExecutingAssembly();
            String strResName = resAssembly.GetName().Name + ".Resources.Lightning.png";                        
            System.IO.Stream flashStream = resAssembly.GetManifestResourceStream(strResName);
            try
            {
                if (flashStream != null)
                {
                    Image img;
                    // The decoded image is copied into a new Bitmap. GDI+ needs the source stream
                    // to stay open for the life of an image loaded from it, and the copy lets the
                    // stream be disposed here.
                    using (Image imgFromStream = Image.FromStream(flashStream))
                    { img = new Bitmap(imgFromStream); }
                    m_flashEffect = new FlashEffect(m_effectStopWatch.ElapsedMilliseconds,
                        img);
                    // Counted only when the effect was actually created.
                    ++m_iActiveEffectCount;
                }
            }
            finally
            {
                // Runs even if image decoding throws, so the resource stream is always released.
                if (flashStream != null) flashStream.Dispose();
            }
        }
        /// <summary>
        /// Starts flash effect
        /// </summary>
        public void StartFlashEffect()
        {
            // Creates the effect only once while it exists. If the resource could not be loaded,
            // m_flashEffect stays null, so every call tries again and redraws.
            if (m_flashEffect == null)
            {
                CreateFlashEffect();
                DoDrawChart();
            }
        }
        private void m_rd_OnRenderDeviceError(ErrorType errorType, String errorDescription,
            String details, RenderDeviceSlimDx sender, object source, DateTime timeStamp)
        {            
            // Render device errors are forwarded to the chart's common error handling together
            // with their details text.
            HandleError(errorType, sender, details, false);            
        }
        /// <summary>
        /// Effect controller timer has ticked - controls effect animation speed
        /// </summary>
        private void m_effectControllerTimer_Tick(object sender, EventArgs eventArgs)
        {            
            // Phase as a percentage of the 2000 ms cycle. Elapsed 2500 ms gives 500 % 2000 = 25,
            // and elapsed 3700 ms gives 1700, which is 85.
            double dStopWatchPosition = 100.0 * (m_effectStopWatch.ElapsedMilliseconds % ciMouseOverBlinkDurMs) / ciMouseOverBlinkDurMs;

            //calculate color gradients
            if (dStopWatchPosition <= 50)
            {
                // The first half of the cycle moves from the start colour toward the stop colour.
                // A phase of 25 maps to 50 % of the way.
                m_colorBlinkGradient = ChartTools.CalcGradient(DefaultColors.BlinkGradientStart, DefaultColors.BlinkGradientStop, dStopWatchPosition * 2.0);
            }
            else
            {
                // The second half moves back. A phase of 85 maps to (85 - 50) * 2 = 70 % of the
                // way from the stop colour to the start colour, giving a triangle wave.
                m_colorBlinkGradient = ChartTools.CalcGradient(DefaultColors.BlinkGradientStop, DefaultColors.BlinkGradientStart, (dStopWatchPosition - 50.0) * 2.0);                
            }

            // Remembers a non-default cursor active at this tick, and null when the default cursor
            // is active.
            if (System.Windows.Forms.Cursor.Current != System.Windows.Forms.Cursors.Default)
            { m_cursorStoredByEffectTimer = System.Windows.Forms.Cursor.Current; }
            else { m_cursorStoredByEffectTimer = null; }

            // Skips the redraw request while a draw is already under way. That lets the 10 ms
            // timer act as a steady redraw driver without starting a draw inside another.
            if (!m_bDrawingChart)
            {
                //request chart redraw
                DoDrawChart();                
            }
        }
        #endregion
        #region properties
        /// <summary>
        /// Margins of the graph.
        /// (The area inside where series are drawn.)
        /// </summary>
        [Description("Graph area margins")]
        [Category("Chart")]
        [System.Runtime.InteropServices.ComVisible(true)]
        public System.Windows.Forms.Padding GraphMargins
        {
            get { return m_graphMargins; }
            set
            {
                // The mirror ints are updated before the rectangle is recomputed. Axes, series and
                // scroll bar draw data are then freed because their pixel positions depend on the
                // margins.
                m_graphMargins = value;
                m_iGraphMarginLeft = value.Left;
                m_iGraphMarginRight = value.Right;
                m_iGraphMarginTop = value.Top;
                m_iGraphMarginBottom = value.Bottom;                
                m_drawRoundGraphRect = GetGraphMarginsRect();                
                FreeAxesDrawData();
                m_titlePosition = null;                
                // Same rule as in Construct: margins plus 10 pixels in each dimension.
                MinimumSize = new Size(
                    m_iGraphMarginLeft + m_iGraphMarginRight + 10,
                    m_iGraphMarginTop + m_iGraphMarginBottom + 10);
                FreeAllSeriesDrawData();
                FreeScrollBarDrawData();                
                InvalidateChart(this);                
            }
        }
        internal RenderDeviceType m_enumRenderDevice = RenderDeviceType.SlimDX_32_64;
        internal RenderDeviceSlimDx m_rd = null;
        internal bool m_bRenderDeviceRecreationNeeded = false;
        internal bool m_bThrowOnError = false;
        /// <summary>
        /// Default super-sampling factor of 4, applied when the render device is created.
        /// </summary>
        internal UInt32 m_uiAntiAliasLevel = 4;

        #region debug
        /// <summary>
        /// Internal read-only access to the current render device. It is null until the device has
        /// been created.
        /// </summary>
        internal RenderDeviceSlimDx RendererDevice
        {
            get { return m_rd; }
        }
        #endregion


        /// <summary>
        /// If this property is set to true, the chart will rethrow the internal exceptions.
        /// If this property is set to false, the chart will not throw exceptions when something goes wrong;
        /// instead "ChartError" event will be raised.
        /// </summary>
        [Description("Throw/don't throw chart exceptions.")]
        [Category("Chart")]
        public bool ThrowChartExceptions
        {
            get { return m_bThrowOnError; }
            set { m_bThrowOnError = value; }
        }
        
        /// <summary>
        /// Anti-aliasing factor of the chart, which indicates super-sampling rate.
        /// Higher value improves the quality of rendered curves.        
        /// </summary>
        [Description("Anti-aliasing level")]
        [Category("Chart")]
        public UInt32 AntiAliasLevel
        {
            get { return m_uiAntiAliasLevel; }
            set
            {
                // A factor of 0 is raised to 1. Without a device the value is only stored, and it
                // is picked up when the device is recreated.
                if (value == 0) value = 1;
                if (m_rd == null)
                {
                    m_uiAntiAliasLevel = value;
                    //postpone actual change until device recreation.
                }
                else
                {
                    m_uiAntiAliasLevel = value;
                    // Passed by reference, so whatever value the device leaves in the field
                    // becomes the stored level before the redraw.
                    m_rd.SetAntiAliasFactor(ref m_uiAntiAliasLevel);
                    DoDrawChart();
                }
            }
        }
        
        /// <summary>
        /// Background image.
        /// </summary>
        [Browsable(false)]
        public override Image BackgroundImage
        {
            // Only the getter is overridden and the property is hidden from the designer. The
            // setter comes from the base class.
            get
            {
                return base.BackgroundImage;
            }                        
        }
        
        /// <summary>
        /// Background color.
        /// Please use Background property instead of this property.
        /// </summary>
        [Browsable(false)]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }                        
        }

        private LegendBox m_legendBox = null;
        /// <summary>
        /// Legend box of the chart
        /// </summary>
        [Description("Legend box")]
        [Category("Chart")]
        public LegendBox LegendBox
        {
            get { return m_legendBox; }
            // Replaces the legend object and invalidates. No null check is made.
            set { m_legendBox = value; InvalidateChart(this); }
        }
        
        internal Arction.LightningChartBasic.ChartManager.ChartManager m_chartManager = null;
        /// <summary>
        /// Chart manager that shares series drag and drop between its charts.
        /// </summary>
        [Description("Chart manager")]
        [Category("Chart")]
        public Arction.LightningChartBasic.ChartManager.ChartManager ChartManager
        {
            get { return m_chartManager; }
            set
            {
                // The chart is removed from the old manager before it is added to the new one.
                // Assigning the same manager again removes the chart and adds it back.
                if (m_chartManager != null) m_chartManager.RemoveChart(this);
                m_chartManager = value;
                if (m_chartManager != null) m_chartManager.AddChart(this);
            }
        }
        internal List<ScrollBar> m_listScrollBars = new List<ScrollBar>();
        /// <summary>
        /// List of scroll bars that control zoom
        /// </summary>
        [Description("Scroll bars")]
        [Category("Chart")]
        public List<ScrollBar> ScrollBars
        {
            get { return m_listScrollBars; }
            // Replaces the list reference and invalidates. Cached scroll bar draw data is not
            // freed here.
            set { m_listScrollBars = value; InvalidateChart(this); }
        }        
        
        /// <summary>
        /// Raise chart events after chart has been drawn.
        /// If false, events are raised during drawing chart.
        /// </summary>
        [Description("Raises events in sequence after the chart drawing has completed.")]
        [Category("Chart")]
        public bool RaiseEventsAfterDraw
        {
            get { return m_bRaiseEventsAfterDraw; }
            set { m_bRaiseEventsAfterDraw = value; }
        }

        /// <summary>
        /// When true, chart events are queued until drawing completes instead of being raised
        /// during the draw.
        /// </summary>
        internal bool m_bRaiseEventsAfterDraw = false;

        /// <summary>
        /// Controls how background image is drawn
        /// </summary>
        [Browsable(false)]
        public override ImageLayout BackgroundImageLayout
        {
            get
            {
                return base.BackgroundImageLayout;
            }
            set
            {
                base.BackgroundImageLayout = value;
            }
        }        

        private Fill m_fillBackground = null;
        /// <summary>
        /// Background fill.
        /// </summary>
        [Description("Background")]
        [Category("Chart")]
        public Fill Background
        {
            get { return m_fillBackground; }
            set
            {
                // The new fill must be non-null, because its colour is read at once and copied
                // into BackColor.
                m_fillBackground = value;
                BackColor = m_fillBackground.m_color;
                InvalidateChart(this);
            }
        }

        private Fill m_fillGraph = null;
        /// <summary>
        /// Graph (inside axes) background fill.
        /// </summary>
        [Description("Graph background")]
        [Category("Chart")]
        public Fill GraphBackground
        {
            get { return m_fillGraph; }
            set { m_fillGraph = value; InvalidateChart(this); }
        }

        internal Titles.ChartTitle m_title = null;
        /// <summary>
        /// Chart title.
        /// </summary>
        [Description("Title of the chart")]
        [Category("Chart")]
        public Titles.ChartTitle Title
        {
            get { return m_title; }
            set { m_title = value; InvalidateChart(this); }
        }

        internal List<AxisY> m_listYAxes = new List<AxisY>();
        /// <summary>
        /// List of Y axes.
        /// </summary>
        [Description("List of Y Axes")]
        [Category("Chart")]
        public List<AxisY> YAxes
        {
            get { return m_listYAxes; }
            // Y axis draw data is freed because the axis set may differ from the one it was built
            // for.
            set { m_listYAxes = value; FreeAxesDrawData(); InvalidateChart(this); }
        }

        internal AxisX m_XAxis = null;
        /// <summary>
        /// X Axis
        /// </summary>
        [Description("X Axis")]
        [Category("Chart")]
        public Axes.AxisX XAxis
        {
            get { return m_XAxis; }
            set { m_XAxis = value; FreeAxesDrawData(); InvalidateChart(this); }
        }

        private YAxesLayout m_YAxesLayout = YAxesLayout.LayeredCommonXAxis;
        /// <summary>
        /// Layout to use for the Y axes
        /// </summary>
        [Description("Y Axes layout")]
        [Category("Chart")]
        public YAxesLayout YAxesLayout
        {
            get { return m_YAxesLayout; }
            // A layout change moves both the axes and the series, so both caches are freed before
            // invalidating.
            set { m_YAxesLayout = value; FreeAxesDrawData(); FreeAllSeriesDrawData(); InvalidateChart(this); }
        }

        /// <summary>
        /// Options for auto Y axis fit feature.
        /// </summary>
        [Description("Auto Y fit options")]
        [Category("Chart")]
        public AutoYFit AutoYFit
        {
            get { return m_autoYFit; }
            // Only the reference is replaced here. No redraw is requested.
            set { m_autoYFit = value; }
        }

        internal BarViewOptions m_barViewOptions = null;
        /// <summary>
        /// Options for bar view.        
        /// </summary>        
        [Description("Bar view options")]
        [Category("Chart")]
        public BarViewOptions BarViewOptions
        {
            get { return m_barViewOptions; }
            set { m_barViewOptions = value; }
        }

        internal bool m_bAllowZoom = true;
        /// <summary>
        /// Zoom operations are allowed if true, otherwise not.
        /// Developer can still use zoom method to zoom.
        /// </summary>
        [Description("Allow zoom operations")]
        [Category("Chart")]
        public bool AllowZoom
        {
            get{ return m_bAllowZoom; }
            set
            {
                // Affects only mouse-driven zoom. Zoom methods called from code still work.
                m_bAllowZoom = value;
            }
        }

        internal bool m_bAllowPan = true;
        /// <summary>
        /// Pan operations are allowed if true, otherwise not.
        /// Developer can still use pan method to pan.
        /// </summary>
        [Description("Allow panning with right mouse button")]
        [Category("Chart")]
        public bool AllowPan
        {
            get{ return m_bAllowPan; }
            set{ m_bAllowPan = value; }
        }
        internal double m_dZoomFactor = 2.0;
        /// <summary>
        /// Zoom factor for buttons.
        /// </summary>
        [Description("Zoom factor for zoom in / out")]
        [Category("Chart")]
        public double ZoomFactor
        {
            get { return m_dZoomFactor; }
            set
            {
                // Out-of-range values are clamped. For example, 0 or -3 become 0.001, while 2.5 is
                // kept as is.
                if (value < cdDIT) value = cdDIT;
                m_dZoomFactor = value;
            }
        }        

        internal bool m_bDropOldSeriesData = true;
        /// <summary>
        /// Destroy old series data (point data and bar data).
        /// </summary>
        [Description("Destroy points from PointLineSeries and SampleDataSeries that are scrolled out of X axis minimum.\nAlso destroys out-scrolled bar series values.\nImproves real-time display performance and prevents memory from filling up.")]
        [Category("Chart")]
        public bool DropOldSeriesData
        {
            get { return m_bDropOldSeriesData; }
            set { m_bDropOldSeriesData = value; }
        }
        internal bool m_bDropOldEventMarkers = true;
        /// <summary>
        /// Destroy old event markers.
        /// </summary>
        [Description("Destroy chart event markers and series event markers that are scrolled out of X axis minimum.\nImproves real-time display performance and prevents memory from filling up.")]
        [Category("Chart")]
        public bool DropOldEventMarkers
        {
            get { return m_bDropOldEventMarkers; }
            set { m_bDropOldEventMarkers = value; }
        }
        
        private int m_iStackedYAxesGap = 20;
        /// <summary>
        /// Gap between stacked Y axes.
        /// </summary>
        [Description("Vertical gap between Y axes, when stacked view is used.")]
        [Category("Chart")]
        public int StackedYAxesGap
        {
            get { return m_iStackedYAxesGap; }
            set
            {
                // The gap is clamped to 0 through 200. For example, -5 becomes 0 and 250 becomes
                // 200. Series and axis draw data is freed because stacked positions shift.
                m_iStackedYAxesGap = value;
                if (m_iStackedYAxesGap < 0) m_iStackedYAxesGap = 0;
                else if (m_iStackedYAxesGap > 200) m_iStackedYAxesGap = 200;
                FreeAllSeriesDrawData();
                FreeAxesDrawData();
                InvalidateChart(this);
            }
        }

        internal bool m_bAutoShrinkYAxesGap = true;
        /// <summary>
        /// Automatic shrink of stacked Y axes gap so that Y axes fit in space allocated for drawing.
        /// If automatic shrink is disabled and Y axes cannot fit, they may not be drawn.
        /// </summary>
        [Description("Automatically shrink stacked Y axes gap so that all Y axes can fit in graph.")]
        [Category("Chart")]
        public bool AutoShrinkYAxesGap
        {
            get { return m_bAutoShrinkYAxesGap; }
            // Only invalidates. Cached draw data is left in place.
            set { m_bAutoShrinkYAxesGap = value; InvalidateChart(this); }
        }

        internal List<PointLineSeries> m_listPointLineSeries = new List<PointLineSeries>();
        /// <summary>
        /// Point line series created on chart.
        /// </summary>
        [Description("Point line series list")]
        [Category("ChartSeries")]
        public List<Arction.LightningChartBasic.Series.PointLineSeries> PointLineSeries
        {
            get { return m_listPointLineSeries; }
            // Each series list setter replaces the list reference and invalidates, without freeing
            // series draw data.
            set { m_listPointLineSeries = value; InvalidateChart(this); }
        }
        internal List<FreeformPointLineSeries> m_listFreeformPointLineSeries = new List<FreeformPointLineSeries>();
        /// <summary>
        /// Freeform point line series created on chart.
        /// </summary>
        [Description("Freeform point line series list")]
        [Category("ChartSeries")]
        public List<FreeformPointLineSeries> FreeformPointLineSeries
        {
            get { return m_listFreeformPointLineSeries; }
            set { m_listFreeformPointLineSeries = value; InvalidateChart(this); }
        }

        internal List<SampleDataSeries> m_listSampleDataSeries = new List<SampleDataSeries>();
        /// <summary>
        /// Sample data series created on chart.
        /// </summary>
        [Description("Sample data series list")]
        [Category("ChartSeries")]
        public List<SampleDataSeries> SampleDataSeries
        {
            get { return m_listSampleDataSeries; }
            set { m_listSampleDataSeries = value; InvalidateChart(this); }
        }

        internal List<ConstantLine> m_listConstantLineSeries = new List<ConstantLine>();
        /// <summary>
        /// List of constant lines that exist on chart.
        /// </summary>
        [Description("Constant lines list")]
        [Category("ChartSeries")]
        public List<ConstantLine> ConstantLines
        {
            get { return m_listConstantLineSeries; }
            set { m_listConstantLineSeries = value; InvalidateChart(this); }
        }

        internal List<Band> m_listBands = new List<Band>();
        /// <summary>
        /// List of bands that exist on chart.
        /// </summary>
        [Description("Bands list")]
        [Category("ChartSeries")]
        public List<Band> Bands
        {
            get { return m_listBands; }
            set { m_listBands = value; InvalidateChart(this); }
        }

        internal List<BarSeries> m_listBarSeries = new List<BarSeries>();
        /// <summary>
        /// List of bar series that exist on chart.
        /// </summary>
        [Description("Bar series list")]
        [Category("ChartSeries")]
        public List<BarSeries> BarSeries
        {
            get { return m_listBarSeries; }
            set { m_listBarSeries = value; InvalidateChart(this); }
        }

        private List<LineSeriesCursor> m_listCursors = new List<LineSeriesCursor>();

        /// <summary>
        /// List of line series cursors that exist in chart.
        /// </summary>
        [Description("Line series tracking cursors")]
        [Category("Chart")]
        public List<LineSeriesCursor> LineSeriesCursors
        {
            // Replaces the cursor list reference and requests a redraw.
            get { return m_listCursors; }
            set { m_listCursors = value; InvalidateChart(this); }
        }
        
        private List<ChartEventMarker> m_listChartEventMarkers = new List<ChartEventMarker>();
        /// <summary>
        /// List of chart event markers that exist on chart.
        /// </summary>
        [Description("Chart event markers")]
        [Category("Chart")]
        public List<ChartEventMarker> ChartEventMarkers
        {
            get { return m_listChartEventMarkers; }
            set { m_listChartEventMarkers = value; InvalidateChart(this); }
        }

        private bool m_bMouseInteraction = true;
        /// <summary>
        /// Enable/disable mouse interaction (dragging) mode.
        /// Markers (event markers, legend box etc) cannot be dragged if this value is false.
        /// </summary>
        [Description("Allow mouse interaction")]
        [Category("Chart")]
        public bool MouseInteraction
        {
            // When false, markers and the legend box cannot be dragged with the mouse.
            get { return m_bMouseInteraction; }
            set { m_bMouseInteraction = value; }
        }


        /// <summary>
        /// Line style for zoom rectangle line.
        /// </summary>
        [Description("Zoom rectangle line style")]
        [Category("Chart")]
        public LineStyle ZoomRectLine
        {
            get { return m_zoomRectLine; }
            set { m_zoomRectLine = value; }
        }
                
        /// <summary>
        /// Effect animator timer.
        /// This timer is used to animate effects and to request chart redraws.
        /// </summary>
        [Description("Effect animation controller")]
        [Category("Chart")]
        public System.Windows.Forms.Timer EffectAnimator
        {
            // Swaps the stored reference only. No Tick handler is attached or detached, and no
            // timer is enabled or disabled here.
            get { return m_effectControllerTimer; }
            set { m_effectControllerTimer = value; }
        }
        internal System.Windows.Forms.Timer m_effectControllerTimer = null;

        /// <summary>
        /// Version of chart - display this value to users so that they can inform you about their version of chart when necessary.
        /// </summary>
        [Description("Version information about the product")]
        [Category("Chart")]
        public String Version
        {
            get
            {                
                // Reads the version of the assembly that defines the runtime type and formats it
                // together with the type name into a fixed text.
                System.Reflection.Assembly assThisAssembly = System.Reflection.Assembly.GetAssembly(GetType());
                Version version = assThisAssembly.GetName().Version;

                return String.Format("{0} v.{1} Copyright Arction Ltd 2009-2010, \nwww.chartvendor.example, \nwww.chartproduct.example",
                    GetType().Name, version.ToString());
            }
        }

        internal bool m_bCaptureImage = false;

        #endregion

        #region begin-update-end-update logic

        /// <summary>
        /// Begin chart update.
        /// This doesn't actually begin chart structure update; as it is not required.
        /// This only prevents chart updates.
        /// </summary>
        public void BeginUpdate()
        {
            // Only clears the flag. Calls are not counted, so one EndUpdate re-enables drawing
            // after any number of BeginUpdate calls.
            m_bDrawingEnabled = false;
        }

        /// <summary>
        /// End chart update.
        /// Issues chart redraw.
        /// </summary>
        public void EndUpdate()
        {
            // Re-enables drawing and redraws immediately.
            m_bDrawingEnabled = true;
            DoDrawChart();
        }

        /// <summary>
        /// End chart update.
        /// </summary>
        /// <param name="refresh">if true, chart is drawn, otherwise not</param>
        public void EndUpdate(bool refresh)
        {
            m_bDrawingEnabled = true;
            // With refresh false, drawing is re-enabled but nothing is drawn until the next redraw
            // request.
            if (refresh)
                DoDrawChart();
        }

        #endregion
        /// <summary>
        /// Builds draw data from four points around a 5 by 5 pixel square at (100, 100) and draws
        /// it. It then fills semi-transparent 5 by 5 rectangles at a series of whole, fractional
        /// and negative offsets and widths.
        /// </summary>
        private void DrawTestPattern()
        {
            PointFloat[] _points = new PointFloat[4];

            _points[0] = new PointFloat(100.00f, 100.00f);
            _points[1] = new PointFloat(100.00f, 105.00f);
            _points[2] = new PointFloat(105.00f, 105.00f);
            _points[3] = new PointFloat(105.00f, 100.00f);
            if (m_ddDrawTestPattern == null)
            {
                // A style with no owner chart, solid purple, 1 pixel wide, without anti-aliasing,
                // used only for the cached draw data.
                LineStyle lineStyle = new LineStyle(null);
                lineStyle.m_enumAntiAliasing = LineAntialias.None;
                lineStyle.m_color = Color.Purple;
                lineStyle.m_enumPattern = LinePattern.Solid;
                lineStyle.m_iPatternScale = 1;
                lineStyle.m_fWidth = 1.0f;

                m_ddDrawTestPattern = m_rd.MakeLineDrawData(_points, false, lineStyle);
            }
            m_rd.DrawWithDrawData(m_ddDrawTestPattern);

            float fx = 110, fy = 100;
            m_rd.DrawRect(new RectangleF(fx, fy, 5, 5),
                Color.FromArgb(120, Color.Orange)                );            
            
            m_rd.DrawRect(new RectangleF(fx - 10.5f, fy + 9.5f, 5, 5),
                Color.FromArgb(120, Color.Red)           );            
           
            m_rd.DrawRect(new RectangleF(fx - 10, fy + 30, 5, 5),
                Color.FromArgb(120, Color.Red));            
            
            m_rd.DrawRect(new RectangleF(fx - 10.4f, fy + 40, 5, 5),
                Color.FromArgb(120, Color.Red));            
            
            m_rd.DrawRect(new RectangleF(fx - 10.5f, fy + 50, 5, 5),
                Color.FromArgb(120, Color.Red));            
            
            m_rd.DrawRect(new RectangleF(fx - 10.6f, fy + 60, 5, 5),
                Color.FromArgb(120, Color.Red));            
            
            m_rd.DrawRect(new RectangleF(fx - 10.9f, fy + 70, 5, 5),
                Color.FromArgb(120, Color.Red));            
            
            m_rd.DrawRect(new RectangleF(0, fy + 80, 5, 5),
                Color.FromArgb(120, Color.Red));            
            
            m_rd.DrawRect(new RectangleF(0.1f, fy + 90, 5, 5),
                Color.FromArgb(120, Color.Red));            
            
            m_rd.DrawRect(new RectangleF(0, fy + 100, 5, 5),
                Color.FromArgb(120, Color.Red));            
            
            m_rd.DrawRect(new RectangleF(0, fy + 110, 5.2f, 5),
                Color.FromArgb(120, Color.Red));            
            
            m_rd.DrawRect(new RectangleF(0, fy + 120, 5.6f, 5),
                Color.FromArgb(120, Color.Red));            
            
            m_rd.DrawRect(new RectangleF(-0.3f, fy + 140, 5, 5),
                Color.FromArgb(120, Color.Red));            
            
            m_rd.DrawRect(new RectangleF(0.6f, fy + 150, 5, 5),
                Color.FromArgb(120, Color.Red));
        }

        /// <summary>
        /// Main drawing procedure.
        /// </summary>
        private void DoDrawChart()
        {            
            // Every redraw request in this code passes through here on its way to DrawChart.
            DrawChart();
        }        

    }
}
