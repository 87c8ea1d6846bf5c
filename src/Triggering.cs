/*
 * Stores triggered oscilloscope settings for one X axis: trigger series, edge, level, and the
 * percent of the axis width where the trigger point is placed. It also owns two static X grid
 * option objects. Setting the level, edge, position, active flag or series index calls Trig, which
 * runs SeekToTrigger only while triggering is active. SeekToTrigger searches the series for a
 * level crossing just before the scroll position and, if one is found, moves the axis range so the
 * crossing sits at the chosen percent. Grid option changes clear the cached grid draw data, and
 * every notification is forwarded to the X axis.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Serialization;
using Arction.LightningChartBasic.SlimDx;
using Arction.LightningChartBasic.Axes;
using Arction.LightningChartBasic.Series;

namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Triggered oscilloscope view options.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [TypeConverter(typeof(TypeConverters.GeneralTypeConverter))]
    [Description("Triggered oscilloscope view options.")]
    public class Triggering : IChildPropertyChangedListener
        {
            /// <summary>
            /// Not serialized, so it is null after deserialization. The index getter then returns
            /// the stored index only, and the index setter stores values without checking them.
            /// </summary>
            [NonSerialized]
            internal AxisX m_XAxis = null;
 
            /// <summary>
            /// Cached grid draw data. ChildPropertyChanged sets these to null when the matching
            /// grid options report a change.
            /// </summary>
            [NonSerialized]
            internal DrawDataSlimDX m_ddMinorGrid = null;
            [NonSerialized]
            internal DrawDataSlimDX m_ddMajorGrid = null;
            /// <summary>
            /// The resolved trigger series, or null when none is assigned. The index getter assumes
            /// it is either a PointLineSeries or a SampleDataSeries.
            /// </summary>
            [NonSerialized]
            internal ILevelTriggable m_triggerSeries = null;
 
            internal TriggeringSeriesType m_enumTriggerSeriesType = TriggeringSeriesType.SampleDataSeries;
            /// <summary>
            /// -1 means no series is assigned.
            /// </summary>
            internal int m_iTriggerLineSeriesIndex = -1;
            internal bool m_bTriggeringActive = false;
            internal TriggeringEdge m_enumEdge = TriggeringEdge.Raising;
            /// <summary>
            /// Percent of the X range, kept within 0 to 100 by the TriggeringXPosition setter.
            /// </summary>
            internal double m_dTrigXPos = 30;
            internal double m_dTrigLevel = 10;

            internal StaticXGrid m_staticXGridMajorOptions = null;
            internal StaticXGrid m_staticXGridMinorOptions = null;

            public delegate void TrigPositionChangedHandler(bool trigPosFound, double trigLevel, double triggeredXPosition, PointLineSeriesBase triggerSeries, LightningChartBasic chart);

            public Triggering(AxisX axisX)
            {
                m_XAxis = axisX;
                // Both grids start hidden and drawn in front. The major grid has 10 divisions at
                // alpha 160, and the minor grid has 3 divisions at alpha 50.
                m_staticXGridMajorOptions = new StaticXGrid(this);
                m_staticXGridMajorOptions.m_bBehind = false;
                m_staticXGridMajorOptions.m_uiDivCount = 10;
                m_staticXGridMajorOptions.m_enumPattern = LinePattern.Dot;
                m_staticXGridMajorOptions.m_iPatternScale = 2;
                m_staticXGridMajorOptions.m_bVisible = false;
                m_staticXGridMajorOptions.m_color = Color.FromArgb(160, Color.Orange);

                m_staticXGridMinorOptions = new StaticXGrid(this);
                m_staticXGridMinorOptions.m_bBehind = false;
                m_staticXGridMinorOptions.m_uiDivCount = 3;
                m_staticXGridMinorOptions.m_enumPattern = LinePattern.Dot;
                m_staticXGridMinorOptions.m_iPatternScale = 1;
                m_staticXGridMinorOptions.m_bVisible = false;
                m_staticXGridMinorOptions.m_color = Color.FromArgb(50, Color.Orange);
            }

            [OnDeserialized]
            protected void OnDeserialized(StreamingContext context)
            {
                // Points the grids back at this object, so their change notifications reach it
                // again after deserialization.
                m_staticXGridMajorOptions.m_owner = this;
                m_staticXGridMinorOptions.m_owner = this;
            }

            /// <summary>
            /// Triggering series type.
            /// </summary>
            [Description("Triggering series type.")]
            public TriggeringSeriesType TriggerSeriesType
            {
                get { return m_enumTriggerSeriesType; }
                set
                {
                    m_enumTriggerSeriesType = value;
                    // Reassigning the current index resolves it against the list for the new type.
                    // For example, a trigger series at PointLineSeries index 0 becomes
                    // SampleDataSeries index 0 after a switch. If the index does not exist in the
                    // new list, the setter throws.
                    this.TriggerLineSeriesIndex = this.TriggerLineSeriesIndex;
                }
            }

            /// <summary>
            /// Index of series used for triggering. Give -1 when
            /// you don't want to assign it.
            /// </summary>
            [Description("Index of series used for triggering. Give -1 when you don't want to assign it.")]
            public int TriggerLineSeriesIndex
            {
                get
                {
                    // Prefers the series' current position in its list, so the index stays right
                    // after the list is reordered. IndexOf returns -1 if the series is no longer
                    // in the list.
                    if(m_XAxis != null && m_XAxis.m_owner != null)
                    {
                        if (m_triggerSeries != null)
                        {
                            if (m_triggerSeries is PointLineSeries)
                                return m_XAxis.m_owner.m_listPointLineSeries.IndexOf((PointLineSeries)m_triggerSeries);

                            // Any series that is not a PointLineSeries is taken to be a
                            // SampleDataSeries.
                            return m_XAxis.m_owner.m_listSampleDataSeries.IndexOf((SampleDataSeries)m_triggerSeries);
                        }
                    }

                    return m_iTriggerLineSeriesIndex;
                }
                set
                {
                    if (m_XAxis != null && m_XAxis.m_owner != null)
                    {

                        // Find new specified trigger series.
                        PointLineSeriesBase tmpOldTriggerSeries = (PointLineSeriesBase)m_triggerSeries;
                        bool bAssigned = false;

                        // -1 clears the series and is always accepted.
                        if (-1 == value)
                        {
                            m_triggerSeries = null;
                            bAssigned = true;  // We are not forcing series because user specified -1.
                        }
                        else if (m_enumTriggerSeriesType == TriggeringSeriesType.PointLineSeries)
                        {
                            // Out-of-range indexes leave bAssigned false and cause the exception
                            // below.
                            if (value >= 0 &&
                                value < m_XAxis.m_owner.m_listPointLineSeries.Count)
                            {
                                m_triggerSeries = m_XAxis.m_owner.m_listPointLineSeries[value];
                                bAssigned = true;
                            }
                        }
                        else if (m_enumTriggerSeriesType == TriggeringSeriesType.SampleDataSeries)
                        {
                            if (value >= 0 &&
                                value < m_XAxis.m_owner.m_listSampleDataSeries.Count)
                            {
                                m_triggerSeries = m_XAxis.m_owner.m_listSampleDataSeries[value];
                                bAssigned = true;
                            }
                        }

                        // If pointer was valid.
                        if (bAssigned == false)
                            throw new Exception("Invalid series index");

                        // Update child if needed.
                        if (m_triggerSeries != tmpOldTriggerSeries)
                        {
                            ChildPropertyChanged(this, this, 0, "");
                        }
                    }
                    


                    // Stored even when there is no axis owner to check it against.
                    m_iTriggerLineSeriesIndex = value;

                    // Do the trig
                    Trig();
                }
            }

            /// <summary>
            /// Is triggering active.
            /// </summary>
            [Description("Is triggering active.")]
            public bool TriggeringActive
            {
                get { return m_bTriggeringActive; }
                set 
                { 
                    // The trigger search runs before the notification is sent, in every setter of
                    // this kind.
                    m_bTriggeringActive = value;

                    // Do the trig.
                    Trig();
                    ChildPropertyChanged(this, this, 0, "");

                }
            }

            /// <summary>
            /// Triggering edge.
            /// </summary>
            [Description("Triggering edge.")]
            public TriggeringEdge Edge
            {
                get { return m_enumEdge; }
                set 
                { 
                    m_enumEdge = value;

                    // Do the trig.
                    Trig();
                    ChildPropertyChanged(this, this, 0, "");
                }
            }

            /// <summary>
            /// Percents of graph width where the triggered position is drawn.
            /// </summary>
            [Description("Percents of graph width where the triggered position is drawn.")]
            public double TriggeringXPosition
            {
                get { return m_dTrigXPos; }
                set 
                {
                    // Clamped, so 150 becomes 100 and -5 becomes 0.
                    if (value < 0) value = 0;
                    if (value > 100) value = 100;
                    m_dTrigXPos = value;

                    // Do the trig.
                    Trig();
                    ChildPropertyChanged(this, this, 0, "");
                }
            }

            /// <summary>
            /// Trigger level in units of Y axis of triggering line series.
            /// </summary>
            [Description("Trigger level in units of Y axis of triggering line series.")]
            public double TriggerLevel
            {
                get { return m_dTrigLevel; }
                set 
                { 
                    m_dTrigLevel = value;

                    // Do the trig.
                    Trig();

                    ChildPropertyChanged(this, this, 0, "");


                }
            }

            /// <summary>
            /// Backing delegate that SeekToTrigger passes to the chart's RaiseEvent.
            /// </summary>
            private TrigPositionChangedHandler m_triggeringPositionChanged = null;

            /// <summary>
            /// The triggering position has been changed.
            /// </summary>
            [Category("Events")]
            [Description("The triggering position has been changed.")]
            public event TrigPositionChangedHandler TriggeringPositionChanged
            {
                // Synchronized locks on this instance, so adding and removing handlers cannot
                // interleave.
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { m_triggeringPositionChanged += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { m_triggeringPositionChanged -= value; }
            }

            /// <summary>
            /// Major grid options for static X major grid.
            /// </summary>
            [Description("Major grid options for static X major grid.")]
            public StaticXGrid StaticMajorXGridOptions
            {
                get { return m_staticXGridMajorOptions; }
                // The notification's source is this object, not a grid, so ChildPropertyChanged
                // does not clear the cached draw data for this call.
                set { m_staticXGridMajorOptions = value; ChildPropertyChanged(this, this, 0, ""); }
            }

            /// <summary>
            /// Major grid options for static X minor grid.
            /// </summary>
            [Description("Major grid options for static X minor grid.")]
            public StaticXGrid StaticMinorXGridOptions
            {
                get { return m_staticXGridMinorOptions; }
                set { m_staticXGridMinorOptions = value; ChildPropertyChanged(this, this, 0, ""); }
            }

            /// <summary>
            /// Try to find trigger position and scroll the X axis to it.
            /// </summary>
            /// <param name="triggeredXPosition">
            /// Triggered X position, so that chart can be
            /// scrolled to it. This will contain 0
            /// if triggered position is not found.
            /// </param>
            /// <returns>
            /// True if found otherwise false
            /// </returns>
            public bool SeekToTrigger(out double triggeredXPosition)
            {
                // Set to 0 first so the out value is defined on every return path, including the
                // early returns.
                triggeredXPosition = 0;

                // The cast is needed to read the Y axis. A series with no Y axis is never
                // searched.
                if (m_triggerSeries == null || ((PointLineSeriesBase)m_triggerSeries).m_axisY == null)
                    return false;

                if (m_bTriggeringActive == false)
                    return false;

                // Get position where triggers should be looked for.
                double rangeSize = m_XAxis.m_dMaximum - m_XAxis.m_dMinimum;
                double triggerLevel = m_dTrigLevel;
                // The window ends at the scroll position. For example, with a range of 0 to 10,
                // scroll position 100 and position 30%, the search runs from 100 - 20 + 3 = 83 to
                // 100.
                double searchStart = m_XAxis.m_dScrollPos - 2 * rangeSize + m_dTrigXPos / 100 * rangeSize;
                double searchEnd = m_XAxis.m_dScrollPos;

                double triggeredXTmp;
                bool bFound = m_triggerSeries.SeekTriggerPos(out triggeredXTmp, triggerLevel, searchStart, searchEnd, m_enumEdge);

                if (bFound)
                {
                    triggeredXPosition = triggeredXTmp;
                    // If the trigger is found at 90 with a range size of 10 and 30%, the minimum
                    // becomes 87 and the maximum becomes 97, so the range size is unchanged. The
                    // minimum is written straight to the field before the event, while the maximum
                    // goes through the Maximum property after it.
                    m_XAxis.m_dMinimum = triggeredXPosition - m_dTrigXPos / 100 * rangeSize;

                    // The argument order follows the TrigPositionChangedHandler parameters: found,
                    // level, position, series and chart.
                    m_XAxis.m_owner.RaiseEvent(m_triggeringPositionChanged, new object[] { true, m_dTrigLevel, triggeredXPosition, m_triggerSeries, m_XAxis.m_owner });
                    
                    m_XAxis.Maximum = triggeredXPosition + (100 - m_dTrigXPos) / 100 * rangeSize;
                    

                    return true;
                }
                else
                {
                    // On a miss the event still fires, with found set to false and position 0.
                    m_XAxis.m_owner.RaiseEvent(m_triggeringPositionChanged, new object[] { false, m_dTrigLevel, triggeredXPosition, m_triggerSeries, m_XAxis.m_owner });
                    return false;
                }

            }
            /// <summary>
            /// Discards the search result. It does nothing while triggering is inactive.
            /// </summary>
            private void Trig()
            {

                if (m_bTriggeringActive)
                {
                    double triggeredXPosition;
                    SeekToTrigger(out triggeredXPosition);
                }
            }
            #region IChildPropertyChangedListener Members

            public void ChildPropertyChanged(
                object relayer,
                object source,
                uint flags,
                string param)
            {

                // A major grid change clears both caches. A minor grid change clears only the
                // minor cache.
                if (source == m_staticXGridMajorOptions)
                {
                    m_ddMajorGrid = null;
                    m_ddMinorGrid = null;
                }
                else if (source == m_staticXGridMinorOptions)
                {
                    m_ddMinorGrid = null;
                }

                // Always force a redraw event.
                if (m_XAxis != null)
                    m_XAxis.ChildPropertyChanged(this, source, flags, param);
            }
            #endregion
        }
}
