/*
 * Represents a horizontal chart line placed at a value on one Y axis. Setting Value raises
 * ValueChanged through the owning chart and flags the line's draw data to be freed through
 * ChildPropertyChanged. Mouse handling hit-tests the pointer against m_ddLine. A left press over
 * the line starts a drag. While dragging, each mouse state converts the pointer's Y pixel to an
 * axis value and assigns it to Value. The drag ends on button release, or when no button is held.
 * The GPU draw data and event subscribers are not serialized, and OnDeserialized re-links the line
 * style to this line.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Arction.LightningChartBasic.Series
{
    //ConstantLine is a horizontal line attached to a Y axis value
    [Serializable()]
    [Description("Constant line is a horizontal line attached to a Y axis value.")]
    [ComVisible(true)]
    public class ConstantLine : SeriesBase
    {
        #region statics
        /// <summary>
        /// Static, so it is shared by every ConstantLine. Construct increments it once per
        /// instance, whichever constructor runs.
        /// </summary>
        private static int m_iInstanceCounter = 0;
        #endregion statics

        #region events

        /// <summary>
        /// Handlers receive the line and the value that has already been stored in it.
        /// </summary>
        public delegate void ValueChangedHandler(ConstantLine sender, double newValue);
        [Description("Value has been changed.")]
        public event ValueChangedHandler ValueChanged
        {
            // Synchronized instance accessors lock on the ConstantLine itself, so concurrent
            // subscribe and unsubscribe calls are serialized.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_evt_ValueChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_evt_ValueChanged -= value;
            }
        }

        #endregion events

        #region fields

        /// <summary>
        /// The line style is created in Construct with this line as its owner.
        /// </summary>
        internal LineStyle m_lineStyle;
        internal double m_dValue;
        /// <summary>
        /// Geometry of the drawn line, which MouseStateChanged uses for hit testing; FreeDrawData
        /// sets it to null.
        /// </summary>
        [NonSerialized]
        internal Arction.LightningChartBasic.SlimDx.DrawDataSlimDX m_ddLine = null;
        /// <summary>
        /// Legend icon geometry, released separately by FreeLegendBoxIconData.
        /// </summary>
        [NonSerialized]
        internal Arction.LightningChartBasic.SlimDx.DrawDataSlimDX m_ddLegendIconLine = null;

        #endregion fields

        #region event fields
        /// <summary>
        /// Excluded from serialization, so a deserialized line starts with no ValueChanged
        /// subscribers.
        /// </summary>
        [NonSerialized]
        private ValueChangedHandler m_evt_ValueChanged = null;
        #endregion event fields

        #region internal fields
        internal bool m_bIsBehind = false;
        #endregion internal fields

        #region constructors

        //internal for serialization constructor
        internal ConstantLine()
        {
            this.Construct();
        }

        /// <summary>
        /// The chart must not be null, because its Y axis list is read to find the axis index.
        /// Owner and axis are assigned before Construct runs.
        /// </summary>
        public ConstantLine(LightningChartBasic chart, Axes.AxisY axisY)
        {
            this.m_owner = chart;
            this.m_axisY = axisY;
            // Stores the position of axisY in the owner's list of Y axes.
            this.m_iAssignYAxisIndex = this.m_owner.m_listYAxes.IndexOf(axisY);

            this.Construct();
        }

        private void Construct()
        {
            // Counts this instance.
            ConstantLine.m_iInstanceCounter++;

            this.m_lineStyle = new LineStyle(this);

            // Title defaults: no shadow, aligned right and top, 10-point generic sans-serif,
            // black.
            this.m_title.m_shadow.m_bVisible = false;
            this.m_title.m_enumHorizAlign = AlignmentHorizontal.Right;
            this.m_title.m_enumVertAlign = AlignmentVertical.Top;
            this.m_title.m_font = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Regular);
            this.m_title.m_color = Color.Black;
        }

        #endregion constructors

        //restore owner after deserialization
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            // Points the line style's owner back at this line once deserialization has rebuilt the
            // object.
            this.m_lineStyle.m_owner = this;
        }

        #region properties

        [Description("Line style.")]
        public LineStyle LineStyle
        {
            get
            {
                return this.m_lineStyle;
            }
            set
            {
                this.m_lineStyle = value;
                // Replacing the style flags only the legend icon data to be freed.
                this.ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeSeriesLegendIcon, "");
            }
        }

        [Description("Constant line value.")]
        public double Value
        {
            get
            {
                return this.m_dValue;
            }
            set
            {
                // The event and the draw data release happen only when the value actually differs.
                // For example, assigning 5.0 twice raises ValueChanged once. NaN never equals
                // itself, so each NaN assignment raises it again.
                bool evtOwnerChanged = false;
                if (this.m_dValue != value) evtOwnerChanged = true;

                this.m_dValue = value;
                if (evtOwnerChanged)
                {
                    // Without an owner no event is raised, but the draw data is still flagged.
                    if (m_owner != null) m_owner.RaiseEvent(this.m_evt_ValueChanged, new object[] { this, this.m_dValue });
                    this.ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeSeriesDrawData, "");
                }
            }
        }

        [Description("Is the constant line behind lineseries or on front of it.")]
        public bool Behind
        {
            get
            {
                return this.m_bIsBehind;
            }
            set
            {
                this.m_bIsBehind = value;
                // A flag value of 0 reports the change without requesting any draw data release.
                this.ChildPropertyChanged(this, this, 0u, "");
            }
        }

        #endregion properties

        #region interface methods
        /// <summary>
        /// The line holds no point data, so Clear leaves the value and style as they are.
        /// </summary>
        public override void Clear()
        {
        }
        #endregion interface methods

        #region internal methods

        /// <summary>
        /// Frees only the line geometry; the legend icon is freed by the next method.
        /// </summary>
        internal override void FreeDrawData()
        {
            this.m_ddLine = null;
        }

        internal override void FreeLegendBoxIconData()
        {
            this.m_ddLegendIconLine = null;
        }

        #endregion internal methods

        #region events

        private MouseEventHandler m_evt_MouseDown = null;
        private MouseEventHandler m_evt_MouseUp = null;

        [Description("Mouse button has been pressed.")]
        public virtual event MouseEventHandler MouseDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_evt_MouseDown += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_evt_MouseDown -= value;
            }
        }
        [Description("Mouse button has been released.")]
        public virtual event MouseEventHandler MouseUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_evt_MouseUp += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_evt_MouseUp -= value;
            }
        }
        #endregion events

        //mouse interaction
        internal override void MouseStateChanged(MouseEventArgs eventArgs, MouseEventType eventType, bool dontAllowMouseCursorChange, bool isOutsideGraphArea)
        {
            // With mouse interaction off, hover and drag states are cleared and no mouse events
            // are raised.
            if (this.m_bMouseInteraction == false)
            {
                this.m_bMouseIsOver = false;
                this.m_bDragging = false;
                return;
            }

            // Hover state before this call, compared at the end to decide whether draw data must
            // be freed.
            bool bMouseIsOverChecked = this.m_bMouseIsOver;

            bool evtDown = false;
            bool evtUp = false;

            // Without an owner or render device, the method returns before hit testing and leaves
            // the hover and drag flags as they were.
            if (this.m_owner == null) return;
            if (this.m_owner.m_rd == null) return;

            //mouse is over check
            if (this.m_owner.m_rd.IsMouseOverDrawData(this.m_ddLine, eventArgs.X, eventArgs.Y) && !isOutsideGraphArea)
            {
                //mouse over check
                this.m_bMouseIsOver = true;
            }
            else
            {
                this.m_bMouseIsOver = false;
            }

            // Only a left press over the line starts a drag. MouseDown and MouseUp are raised for
            // any button, as long as the pointer is over the line.
            if (this.m_bMouseIsOver)
            {
                //assert dragging
                if (eventType == MouseEventType.Down)
                {
                    //mouse down
                    if (eventArgs.Button == MouseButtons.Left)
                    {
                        this.m_bDragging = true;
                        if (!dontAllowMouseCursorChange)
                        {
                            // The cursor is changed only when it differs and the caller allows
                            // cursor changes.
                            if (Cursor.Current != Cursors.HSplit) Cursor.Current = Cursors.HSplit;
                        }
                    }
                }

                if (eventType == MouseEventType.Down) evtDown = true;
                if (eventType == MouseEventType.Up) evtUp = true;
            }

            //Cancel out on mouse up or when no button is pressed
            if (eventArgs.Button == MouseButtons.None || eventType == MouseEventType.Up)
            {
                if (this.m_bDragging)
                {
                    if (!dontAllowMouseCursorChange)
                    {
                        if (Cursor.Current != Cursors.Default) Cursor.Current = Cursors.Default;
                    }
                }
                this.m_bDragging = false;
            }

            //Perform dragging action here 
            if (this.m_bDragging)
            {
                // While dragging, the pointer Y is converted to an axis value. If the conversion
                // fails, Value stays unchanged. Assigning Value raises ValueChanged as usual.
                if (this.m_axisY != null)
                {
                    double dValue = 0;
                    bool bRes = this.m_axisY.CoordToValue(eventArgs.Y, out dValue);
                    if (bRes)
                    {
                        this.Value = dValue;
                    }
                }
            }
            // Draw data is freed only when the hover state flipped during this call.
            if (bMouseIsOverChecked != this.m_bMouseIsOver) this.ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeSeriesDrawData, "");
            // Events fire after the drag step. On a left press, Value has therefore already moved
            // to the pointer's Y by the time MouseDown handlers run.
            if (evtDown)
            {
                //raise event
                if (this.m_evt_MouseDown != null) this.m_evt_MouseDown(this, eventArgs);
            }
            if (evtUp)
            {
                //raise event
                if (this.m_evt_MouseUp != null) this.m_evt_MouseUp(this, eventArgs);
            }
        }
    }
}
