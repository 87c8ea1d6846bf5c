/*
 * A series event marker sits at an X value and takes its vertical place either from a stored Y
 * value (AtYValue) or from the series it tracks. The vertical mode also picks the drag cursor:
 * SizeAll when the marker is at its Y value, SizeWE in every other mode. Setting XValue or YValue
 * calls ChildPropertyChanged with flags 0 and raises PositionChanged, but only when the new value
 * differs from the stored one. While the marker is dragged in AtYValue mode, MouseStateChanged
 * turns the pointer's Y pixel into a value on the owning series' Y axis and assigns it through
 * YValue, so a drag raises the same notifications as a property set. Only then does it pass the
 * mouse event on to the base.
 */
using System;
using System.Windows.Forms;

using System.Runtime.InteropServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Reflection;

using Arction.LightningChartBasic;
using Arction.LightningChartBasic.Titles;
using Arction.LightningChartBasic.Printing;
using Arction.LightningChartBasic.Series;
using Arction.LightningChartBasic.Axes;
using Arction.LightningChartBasic.ChartEditor;
using Arction.LightningChartBasic.TypeConverters;

namespace Arction.LightningChartBasic.EventMarkers
{
    /// <summary>
    /// Event marker that can be attached to series.
    /// </summary>
    [ComVisible(true)]
    [Serializable]
    [Description("Event marker that can be attached to a series.")]
    public class SeriesEventMarker : Arction.LightningChartBasic.EventMarkers.EventMarkerBase
    {
        /// <summary>
        /// Internally used vertical position method
        /// </summary>
        internal SeriesEventMarkerVerticalPosition m_enumVertPosition = SeriesEventMarkerVerticalPosition.AtYValue;
        /// <summary>
        /// Internal Y coordinate for calculating marker position when VerticalPosition is set to TrackSeries.
        /// </summary>
        internal float m_fTrackYCoord = 0;
        /// <summary>
        /// Y value.
        /// </summary>
        internal double m_dYValue = 0;

        /// <summary>
        /// Passes owner and chart to the base only, so the vertical mode stays AtYValue and the Y
        /// value stays 0.
        /// </summary>
        public SeriesEventMarker(IChildPropertyChangedListener owner, LightningChartBasic chart)
            : base(owner, chart)
        {
        }

        /// <summary>
        /// Both owner and chart are null here. With a null m_owner, the VerticalPosition setter
        /// skips its trackability check.
        /// </summary>
        internal SeriesEventMarker()
            : base(null,  null)
        {

        }

        /// <summary>
        /// Creates a new series event marker.
        /// </summary>
        /// <param name="owner">Parent class.</param>
        /// <param name="chart">Pointer to chart.</param>
        /// <param name="symbol">Symbol shape.</param>
        /// <param name="verticalPos">Vertical position method.</param>
        /// <param name="xValue">X value.</param>
        /// <param name="yValue">Y value.</param>
        /// <param name="label">Label.</param>
        public SeriesEventMarker(Arction.LightningChartBasic.Series.SeriesBase owner, LightningChartBasic chart, Arction.LightningChartBasic.PointShapeStyle symbol, SeriesEventMarkerVerticalPosition verticalPos, Double xValue, Double yValue, Arction.LightningChartBasic.Titles.EventMarkerTitle label)
            : base(owner, chart)
        {
            this.m_bVisible = true;
       
            this.m_dXValue = xValue;
            this.m_dYValue = yValue;

            // The label and symbol objects passed in are kept, and their owner is pointed at this
            // marker so that their changes are relayed through it. A null label or symbol throws
            // NullReferenceException at the owner assignment.
            this.m_label = label;
            this.m_label.m_owner = this;

            this.m_symbol = symbol;
            this.m_symbol.m_owner = this;

            // MouseStateChanged later casts m_owner to SeriesBase to reach its Y axis.
            this.m_owner = owner;

            // The constructor does not run the ITrackable check that the setter does, so any mode
            // is stored as given.
            this.m_enumVertPosition = verticalPos;
            if (this.m_enumVertPosition == SeriesEventMarkerVerticalPosition.AtYValue)
                this.m_cursorDragging = System.Windows.Forms.Cursors.SizeAll;
            else
                this.m_cursorDragging = System.Windows.Forms.Cursors.SizeWE;
        }


        /// <summary>
        /// Vertical position.
        /// </summary>
        [Description("Vertical position.")]
        public SeriesEventMarkerVerticalPosition VerticalPosition
        {
            get
            {
                return m_enumVertPosition;
            }
            set
            {
                // TrackSeries is refused for an owner that does not implement ITrackable. The
                // refusal goes to the chart's HandleError, and the mode and cursor are left
                // unchanged. With no owner, every value is accepted.
                if (m_owner != null && m_owner is ITrackable == false && value == SeriesEventMarkerVerticalPosition.TrackSeries)
                {
                    m_chart.HandleError(ErrorType.InvalidPropertySetting, this, "Series is not trackable", true);
                    return;
                }

                m_enumVertPosition = value;
                if (m_enumVertPosition == SeriesEventMarkerVerticalPosition.AtYValue)
                    this.m_cursorDragging = System.Windows.Forms.Cursors.SizeAll;
                else
                    this.m_cursorDragging = System.Windows.Forms.Cursors.SizeWE;

                // The notification is sent even when the mode is set to its current value.
                this.ChildPropertyChanged(this, this, 0u, "");
            }
        }

        /// <summary>
        /// X value of event.
        /// </summary>
        [Description("X value of event.")]
        public Double XValue
        {
            get
            {
                return m_dXValue;
            } 
            set
            {
                // Because the change test runs before the assignment, setting an equal value sends
                // nothing. NaN never equals itself, so assigning NaN always counts as a change.
                bool bChanged = m_dXValue != value;
                m_dXValue = value;
                if (bChanged)
                {
                    this.ChildPropertyChanged(this, this, 0u, "");
                    // Handlers always get both current coordinates, whichever one changed.
                    if (this.PositionChanged != null)
                        this.PositionChanged(this, m_dXValue, m_dYValue);
                }
            }
        }


        /// <summary>
        /// Y value of event. Used only when VerticalPosition is set to AtYValue.
        /// </summary>
        [Description("Y value of event.")]
        public Double YValue
        {
            get
            {
                return m_dYValue;
            }
            set
            {
                bool bChanged = m_dYValue != value;
                m_dYValue = value;
                if (bChanged)
                {
                    this.ChildPropertyChanged(this, this, 0u, "");
                    if (this.PositionChanged != null)
                        this.PositionChanged(this, m_dXValue, m_dYValue);
                }
            }
        }


        public delegate void PositionChangedHandler(SeriesEventMarker sender, double x, double y);
        /// <summary>
        /// Event marker's X or Y value has been changed either by mouse dragging or by setting XValue or YValue property.
        /// </summary>
        [Description("Event marker X or Y value has been changed.")]
        public event PositionChangedHandler PositionChanged;


        internal void MouseStateChanged(MouseEventArgs eventArgs, MouseEventType eventType, LightningChartBasic chart)
        {
            double xv, yv;

            // Only in AtYValue mode does a drag move the Y value. In other modes no Y is computed
            // here.
            if (m_enumVertPosition == SeriesEventMarkerVerticalPosition.AtYValue)
            {
                if (m_bDragging)
                {
                    yv = 0;
                    if (this.m_owner != null)
                    {
                        // If CoordToValue returns false, YValue keeps its previous value. An owner
                        // that is not a SeriesBase makes this cast throw InvalidCastException.
                        if (((SeriesBase)(this.m_owner)).m_axisY.CoordToValue(eventArgs.Y, out yv))
                        {
                            this.YValue = yv;
                        }
                    }
                }
            }
            // The base handler runs last in every case, after any Y update.
            base.MouseStateChanged(eventArgs, eventType, chart);
        }


    }
}
