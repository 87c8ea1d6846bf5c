using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

using Arction.LightningChartBasic.Axes;
using Arction.LightningChartBasic.Series;
using Arction.LightningChartBasic.Titles;

namespace Arction.LightningChartBasic.EventMarkers
{
    /// <summary>
    /// Describes single event marker element. This is marker bound to specific X value.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [Description("Chart event marker class.")]
    public class ChartEventMarker : EventMarkerBase
    {
        #region Data

        /// <summary>
        /// Defaults to being bound to the X axis, and clipping matches that binding.
        /// </summary>
        internal bool m_bBindToXAxis = true;
        internal bool m_bClipInsideXRange = true;
        internal ChartEventMarkerVerticalPosition m_enumVertPosition = ChartEventMarkerVerticalPosition.GraphCenter;

        #endregion


        /// <summary>
        /// Creates new instance of ChartEventMarker.
        /// </summary>
        /// <param name="owner">Owner chart.</param>
        /// <param name="symbol">Symbol style.</param>
        /// <param name="verticalPos">Vertical position.</param>
        /// <param name="bindToXAxis">Bind to X axis.</param>
        /// <param name="xValue">Event X value.</param>
        /// <param name="label">Label.</param>
        /// <param name="offset">Offset.</param>
        public ChartEventMarker(LightningChartBasic owner, PointShapeStyle symbol, ChartEventMarkerVerticalPosition verticalPos, bool bindToXAxis, double xValue, EventMarkerTitle label, Point offset)
            : base(owner, owner)
        {
            m_bVisible = true;
            m_dXValue = xValue;
            m_label = label;
            m_bBindToXAxis = bindToXAxis;
            // Clipping follows the binding: a marker not bound to X is never clipped to the X
            // range until ClipInsideXRange is set.
            m_bClipInsideXRange = bindToXAxis;
            // The label and symbol get this marker as their owner, so their own changes can be
            // reported back through it.
            m_label.m_owner = this;
            m_symbol = symbol;
            m_symbol.m_owner = this;	//Owner must be set manually!
            m_enumVertPosition = verticalPos;
            m_offset = offset;
        }

        /// <summary>
        /// Parameterless constructor with no owner, leaving all fields at their defaults.
        /// </summary>
        internal ChartEventMarker()
            : base(null, null)
        {
        }

        /// <summary>
        /// Returns/sets bool value if given event marker will be added to given X axis or if it's added
        /// to specific Y axis.
        /// </summary>
        public bool BindToXAxis
        {
            get { return m_bBindToXAxis; }
            set 
            {
                m_bBindToXAxis = value;
                // Reports a change in this marker so the owner can respond. The same call follows
                // each setter below.
                ChildPropertyChanged(this, this, 0, "");
            }
        }

        /// <summary>
        /// Returns/sets bool value if given event marker will be visible only if inside of X axis range or if
        /// it's always visible.
        /// </summary>
        public bool ClipInsideXRange
        {
            get { return m_bClipInsideXRange; }
            set 
            { 
                m_bClipInsideXRange = value; 
                ChildPropertyChanged(this, this, 0, ""); 
            }
        }

        /// <summary>
        /// Returns/sets Vertical Position indication. 
        /// </summary>
        [Description("Event marker vertical position.")]
        public ChartEventMarkerVerticalPosition VerticalPosition
        {
            get { return m_enumVertPosition; }
            set
            {
                m_enumVertPosition = value;
                ChildPropertyChanged(this, this, 0, "");
            }
        }
    }
}
