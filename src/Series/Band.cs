/*
 * Keeps a band's begin and end values on the X axis or on a Y axis, together with its fill, border
 * and title, and lets the mouse drag or resize it. The two page rectangles are the band's screen
 * area, and MouseStateChanged hit-tests them. A press records the mouse position and the current
 * values. Each later event converts the pixel offset from that press into a value change through
 * the owner's PixelRangeToValueRange. The new values are written through the ValueBegin and
 * ValueEnd setters, which raise ValuesChanged and send FreeSeriesDrawData to the owner.
 */
using System;
using Arction.LightningChartBasic.Axes;
using Arction.LightningChartBasic.TypeConverters;
using Arction.LightningChartBasic.Titles;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

#pragma warning disable 1591	// Disable missing XML comment warnings
namespace Arction.LightningChartBasic.Series
{
	/// <summary>
	/// Band series is X or Y axis bound vertical or horizontal rectangular area.
	/// </summary>
	[Description("Band series is X or Y axis bound vertical or horizontal rectangular area.")]
	[Serializable]
	[ComVisible(true)]
	public class Band : SeriesBase
	{
		#region fields


		/// <summary>
		/// With XAxis, mouse X offsets are converted on the owner's m_XAxis. With YAxis, mouse Y
		/// offsets are converted on m_axisY, and nothing moves while m_axisY is null.
		/// </summary>
		internal AxisBinding m_enumBinding = AxisBinding.XAxis;
		[NonSerialized]
		internal object m_ddLegendIcon = null;			// Not serialized.

		
		/// <summary>
		/// A point inside either rectangle, edges included, counts as over the band. FreeDrawData
		/// resets both rectangles to empty.
		/// </summary>
		internal RectangleF m_rectBorderPage0 = Rectangle.Empty;
		internal RectangleF m_rectBorderPage1 = Rectangle.Empty;
		
		// Band settings
		internal Fill m_fill = null;
		/// <summary>
		/// Disposed in Dispose and dropped in FreeLegendBoxIconData.
		/// </summary>
		internal Fill m_fillLegendIcon = null;

		/// <summary>
		/// Besides the drawn border, this width sets the resize grab zone in MouseStateChanged,
		/// which is never narrower than 2 pixels.
		/// </summary>
		internal float m_fBorderWidth = 1f;
		internal Color m_colorBorder = Color.FromArgb(128, Color.Black);

		/// <summary>
		/// No order between begin and end is enforced; either may be the larger value.
		/// </summary>
		internal double m_dValueBegin = 0.0;
		internal double m_dValueEnd = 1.0;

		/// <summary>
		/// MouseMove enables dragging the body and MouseResize enables edge detection. With both
		/// off, a press still sets m_bDragging, and SetProperDragCursor then shows Cursors.No.
		/// </summary>
		internal bool m_bMouseMove = true;
		internal bool m_bMouseResize = true;
		internal bool m_bIsBehind = false;
		
		[NonSerialized]
		private MouseEventHandler m_eventHandlerMouseDown = null;
		[NonSerialized]
		private MouseEventHandler m_eventHandlerMouseUp = null;

		[NonSerialized]
		private ValuesChangedHandler m_eventHandlerValuesChanged = null;


		/// <summary>
		/// True only while m_bMouseResize is set and the mouse lies within the grab zone of an
		/// edge.
		/// </summary>
		internal bool m_bMouseOverResizeEdge = false;

		/// <summary>
		/// Offsets are always measured from the press point, not from the previous event, so
		/// rounding errors do not accumulate over a long drag.
		/// </summary>
		private int m_iMousePressDownX = 0;
		private int m_iMousePressDownY = 0;
		
		// Values set on mouse down when drag started
		private double m_dValueBeginMousePressDown = 0.0;
		/// <summary>
		/// Every move computes value = press value plus or minus change, so the band follows the
		/// mouse exactly.
		/// </summary>
		private double m_dValueEndMousePressDown = 0.0;

		// Currently selected
		private bool m_bNowResizingBeginEdge = false;
		/// <summary>
		/// At most one of these modes is set per drag, and all are cleared when the button is
		/// released.
		/// </summary>
		private bool m_bNowResizingEndEdge = false;
		private bool m_bNowMovingWithMouse = false;
		#endregion		
	
		#region construction
		/// <summary>
		/// Leaves the owner and axis unset and only applies the defaults from Construct.
		/// </summary>
		internal Band()
		{
			Construct();
		}

		/// <summary>
		/// Initialize new Band.
		/// </summary>
		/// <param name="chart"></param>
		/// <param name="axisY">Null is also accepted.</param>
		public Band(LightningChartBasic chart, AxisY axisY)
		{
			m_owner = chart;
			m_axisY = axisY;

			// The index is -1 for a null axis, and also when IndexOf does not find the axis in the
			// owner's list.
			if(axisY != null)
				m_iAssignYAxisIndex = m_owner.m_listYAxes.IndexOf(axisY);
			else
				m_iAssignYAxisIndex = -1;

			Construct();
		}

		/// <summary>
		/// Shared by all Band instances; it is incremented on every construction and never
		/// decremented here.
		/// </summary>
		private static int m_iInstanceCounter = 0;
		private void Construct()
		{
			m_iInstanceCounter++;

			// Both fill colors use alpha 150, so line series behind the band stay visible.
			m_fill = new Fill(this);
			m_fill.m_color = Color.FromArgb(150, Color.Silver);
			m_fill.m_colorGradient = Color.FromArgb(150, Color.Gray);

			m_title.m_shadow.m_bVisible = false;
			m_title.m_strTitleText = "Band";
			m_title.m_enumHorizAlign = AlignmentHorizontal.Right;
			m_title.m_enumVertAlign = AlignmentVertical.Top;
			m_title.m_font = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Regular);
			m_title.m_color = Color.Black;
		}

		/// <summary>
		/// The finalizer reuses Dispose, so the fills are released even without an explicit call.
		/// </summary>
		~Band()
		{
			Dispose();
		}

		/// <summary>
		/// Nulling the fills after disposing them makes a second Dispose call skip them.
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();

			if(m_fill != null)
			{
				m_fill.Dispose();
				m_fill = null;
			}

			if(m_fillLegendIcon != null)
			{
				m_fillLegendIcon.Dispose();
				m_fillLegendIcon = null;
			}
		}
		#endregion // construction


		#region public properties

		/// <summary>
		/// Is the band bound to X or Y axis.
		/// </summary>
		[Description("Is the band bound to X or Y axis.")]
		public AxisBinding Binding
		{
			get
			{
				return m_enumBinding;
			}
			set
			{
				m_enumBinding = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}
		
		#region serialization onDeserialized
		[OnDeserialized]
		private void OnDeserialized(StreamingContext context)
		{
			// Re-links the fill to this band after deserialization, so the fill's change
			// notifications reach it again.
			m_fill.m_owner = this;
		}
		#endregion // serialization onDeserialized


		/// <summary>
		/// Fill.
		/// </summary>
		[Description("Fill.")]
		public Fill Fill
		{
			get
			{
				return m_fill;
			}
			set
			{
				m_fill = value;
				// Both the draw data and the legend icon are freed, because fill and
				// border appear in both the band and its legend icon.
				ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeSeriesLegendIcon | (uint)ChildPropertyChangedFlags.FreeSeriesDrawData, "");
			}
		}

		/// <summary>
		/// Border width.
		/// </summary>
		[Description("Border width.")]
		public float BorderWidth
		{
			get
			{
				return m_fBorderWidth;
			}
			set
			{
				// A negative width is stored as 0. The resize grab zone still stays 2 pixels wide.
				if(value < 0)
					value = 0;

				m_fBorderWidth = value;
				ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeSeriesLegendIcon | (uint)ChildPropertyChangedFlags.FreeSeriesDrawData, "");
			}
		}

		/// <summary>
		/// Border color.
		/// </summary>
		[Description("Border color.")]
		public Color BorderColor
		{
			get
			{
				return m_colorBorder;
			}
			set
			{
				m_colorBorder = value;
				ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeSeriesLegendIcon | (uint)ChildPropertyChangedFlags.FreeSeriesDrawData, "");
			}
		}

		/// <summary>
		/// Band begin value.
		/// </summary>
		[Description("Band begin value.")]
		public double ValueBegin
		{
			get
			{
				return m_dValueBegin;
			}
			set
			{
				// Raise event only if new value has been set.
				bool bRaiseEvent = false;
				// Exact double comparison is used. NaN never equals itself, so assigning NaN
				// raises the event every time.
				if(m_dValueBegin != value)
					bRaiseEvent = true;

				m_dValueBegin = value;

				if(bRaiseEvent)
				{
					// The event arguments carry both current values, so listeners see the pair
					// even when only one value changed.
					if(m_owner != null) m_owner.RaiseEvent(m_eventHandlerValuesChanged, new object[] { this, m_dValueBegin, m_dValueEnd });
					// The band rectangles are rebuilt, but the legend icon is kept.
					ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeSeriesDrawData, "");
				}

			}
		}

		/// <summary>
		/// Band end value.
		/// </summary>
		[Description("Band end value.")]
		public double ValueEnd
		{
			get
			{
				return m_dValueEnd;
			}
			set
			{
				// Raise event only if new value has been set.
				bool bRaiseEvent = false;
				// Same rule as ValueBegin: the event and the notification occur only when the
				// stored value differs.
				if(m_dValueEnd != value)
					bRaiseEvent = true;

				m_dValueEnd = value;

				if(bRaiseEvent)
				{
					if(m_owner != null) m_owner.RaiseEvent(m_eventHandlerValuesChanged, new object[] { this, m_dValueBegin, m_dValueEnd });
					ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeSeriesDrawData, "");
				}
			}
		}

		/// <summary>
		/// Allows moving the band with mouse.
		/// </summary>
		[Description("Allows moving the band with mouse.")]
		public bool MouseMove
		{
			get
			{
				return m_bMouseMove;
			}
			set
			{
				// No notification is sent; the flag is read only at the next mouse press.
				m_bMouseMove = value;
			}
		}
		/// <summary>
		/// Allows resizing the band with mouse.
		/// </summary>
		[Description("Allows resizing the band with mouse.")]
		public bool MouseResize
		{
			get
			{
				return m_bMouseResize;
			}
			set
			{
				m_bMouseResize = value;
			}
		}

		/// <summary>
		/// Is the band behind line series or on front of it.
		/// </summary>
		[Description("Is the band behind line series or on front of it.")]
		public bool Behind
		{
			get
			{
				return m_bIsBehind;
			}
			set
			{
				// Flags are 0 here, so no draw data is freed explicitly.
				m_bIsBehind = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}
		#endregion // public properties
		
		#region methods
		
		/// <summary>
		/// A band holds no point data, so there is nothing to clear.
		/// </summary>
		public override void Clear()
		{
		}
	
		#endregion

		#region internal methods

		internal override void FreeDrawData()
		{
			// Until the rectangles are set again, no ordinary mouse position hits the band.
			m_rectBorderPage0 = Rectangle.Empty;
			m_rectBorderPage1 = Rectangle.Empty;
		}

		internal override void FreeLegendBoxIconData()
		{
			m_ddLegendIcon = null;
			m_fillLegendIcon = null;
		}

		#endregion

		#region public events
		/// <summary>
		/// Event for the mouse down.
		/// </summary>
		public virtual event MouseEventHandler MouseDown
		{
			add { m_eventHandlerMouseDown += value; }
			remove { m_eventHandlerMouseDown -= value; }
		}

		/// <summary>
		/// Event for the mouse up.
		/// </summary>
		public virtual event MouseEventHandler MouseUp
		{
			add { m_eventHandlerMouseUp += value; }
			remove { m_eventHandlerMouseUp -= value; }
		}

		/// <summary>
		/// Band begin and/or end value have been changed.
		/// </summary>
		[Description("Band begin and/or end value have been changed.")]
		public event ValuesChangedHandler ValuesChanged
		{
			add { m_eventHandlerValuesChanged += value; }
			remove { m_eventHandlerValuesChanged -= value; }
		}

		/// <summary>
		/// Called on value changed.
		/// </summary>
		public delegate void ValuesChangedHandler (Band sender, double newBeginValue, double newEndValue);
		#endregion


		#region private methods
		/// <summary>
		/// Cursor priority is moving first, then resizing, then hovering over an edge. A drag that
		/// neither moves nor resizes shows Cursors.No. Each check compares with Cursor.Current
		/// first, so the cursor is only assigned when it differs.
		/// </summary>
		internal void SetProperDragCursor()
		{
			if(this.m_bNowMovingWithMouse)
			{
				if(m_enumBinding == AxisBinding.XAxis)
				{
					if(Cursor.Current != Cursors.SizeWE)
						Cursor.Current = Cursors.SizeWE;
				}
				else
				{
					if(Cursor.Current != Cursors.SizeNS)
						Cursor.Current = Cursors.SizeNS;
				}		   
			}
			else if(m_bNowResizingBeginEdge || m_bNowResizingEndEdge)
			{
				if(m_enumBinding == AxisBinding.XAxis)
				{
					if(Cursor.Current != Cursors.VSplit)
						Cursor.Current = Cursors.VSplit;
				}
				else
				{
					if(Cursor.Current != Cursors.HSplit)
						Cursor.Current = Cursors.HSplit;
				}		   
			}
			else
			{
				if(m_bMouseIsOver && m_bMouseOverResizeEdge)
				{
					if(m_enumBinding == AxisBinding.XAxis)
					{
						if(Cursor.Current != Cursors.VSplit)
							Cursor.Current = Cursors.VSplit;
					}
					else
					{
						if(Cursor.Current != Cursors.HSplit)
							Cursor.Current = Cursors.HSplit;
					}		   
				}


				if(m_bDragging)
				{
					if(Cursor.Current != Cursors.No)
						Cursor.Current = Cursors.No;
				}
			}
		}
		#endregion

		#region Band.MouseStateChanged
		/// <summary>
		/// Runs in order: hit test, edge detection, press handling, release reset, value update,
		/// cursor, redraw notice, and finally the MouseDown and MouseUp events, so handlers see the
		/// updated values.
		/// </summary>
		internal override void MouseStateChanged(
			MouseEventArgs eventArgs,
			MouseEventType eventType,
			bool dontAllowMouseCursorChange,
			bool isOutsideGraphArea)
		{
			if(!m_bMouseInteraction)
			{
				// With interaction off, hover and drag state are cleared before any hit test.
				m_bMouseIsOver = false;
				m_bDragging = false;
				return;
			}

			bool bMouseIsOverOld = m_bMouseIsOver;
			bool bMouseDown = false;
			bool bMouseUp = false;
			bool bMouseOverResizeEdgeBegin = false;
			bool bMouseOverResizeEdgeEnd = false;

			// Mouse enters or leaves
			if(m_owner == null)
				return;
			
			if(m_owner.m_rd == null)
				return;

			if((eventArgs.X >= m_rectBorderPage0.X &&
				eventArgs.X <= m_rectBorderPage0.Right &&
				eventArgs.Y >= m_rectBorderPage0.Y &&
				eventArgs.Y <= m_rectBorderPage0.Bottom)
				||
				(eventArgs.X >= m_rectBorderPage1.X &&
				eventArgs.X <= m_rectBorderPage1.Right &&
				eventArgs.Y >= m_rectBorderPage1.Y &&
				eventArgs.Y <= m_rectBorderPage1.Bottom)
				)
			{
				// A point inside the band rectangle but outside the graph area does not count as
				// over.
				m_bMouseIsOver = (!isOutsideGraphArea);

				m_bMouseOverResizeEdge = false;
				if(m_bMouseResize)
				{
					// Example: border width 1 gives a grab zone of 2. For a rectangle from X=100
					// to X=300, X in 100..102 grabs the begin edge and X in 298..300 grabs the end
					// edge. On a band 4 pixels wide or narrower, the begin edge wins because it is
					// tested first.
					float yy = this.m_fBorderWidth;
					if(yy < 2)
						yy = 2;

					if(m_enumBinding == AxisBinding.XAxis)
					{
						if
							(
							(eventArgs.X >= m_rectBorderPage0.X && eventArgs.X <= m_rectBorderPage0.X + yy) ||
							(eventArgs.X >= m_rectBorderPage1.X && eventArgs.X <= m_rectBorderPage1.X + yy)
							)
						{
							bMouseOverResizeEdgeBegin = true;
						}
						else if
							(
							(eventArgs.X >= m_rectBorderPage0.Right - yy && eventArgs.X <= m_rectBorderPage0.Right) ||
							(eventArgs.X >= m_rectBorderPage1.Right - yy && eventArgs.X <= m_rectBorderPage1.Right)
							)
						{
							bMouseOverResizeEdgeEnd = true;
						}
					}
					else
					{
						// For Y binding, the top edge maps to the end value and the bottom edge to
						// the begin value.
						if
							(
							(eventArgs.Y >= m_rectBorderPage0.Y && eventArgs.Y <= m_rectBorderPage0.Y + yy) ||
							(eventArgs.Y >= m_rectBorderPage1.Y && eventArgs.Y <= m_rectBorderPage1.Y + yy)
							)
						{
							bMouseOverResizeEdgeEnd = true;
						}
						else if
							(
							(eventArgs.Y >= m_rectBorderPage0.Bottom - yy && eventArgs.Y <= m_rectBorderPage0.Bottom) ||
							(eventArgs.Y >= m_rectBorderPage1.Bottom - yy && eventArgs.Y <= m_rectBorderPage1.Bottom)
							)
						{
							bMouseOverResizeEdgeBegin = true;
						}
					}

					if(bMouseOverResizeEdgeBegin || bMouseOverResizeEdgeEnd)
						m_bMouseOverResizeEdge = true;
				}
			}
			else
			{
				m_bMouseIsOver = false;
			}

			if(m_bMouseIsOver)
			{
				// Mouse pressed down
				if(eventType == MouseEventType.Down && eventArgs.Button == MouseButtons.Left)
				{
					m_bDragging = true;
					m_iMousePressDownX = eventArgs.X;
					m_iMousePressDownY = eventArgs.Y;
					m_dValueBeginMousePressDown = m_dValueBegin;
					m_dValueEndMousePressDown = m_dValueEnd;

					// A press on an edge starts a resize rather than a move, even when MouseMove
					// is allowed.
					if(m_bMouseOverResizeEdge && m_bMouseResize)
					{
						m_bNowResizingBeginEdge = bMouseOverResizeEdgeBegin;
						m_bNowResizingEndEdge = bMouseOverResizeEdgeEnd;
					}
					else
					{
						if(m_bMouseMove)
						{
							m_bNowMovingWithMouse = true;
						}
					}
				}

				// These are set only while the mouse is over the band, so the band's MouseDown and
				// MouseUp events fire only for events on it.
				bMouseDown = (eventType == MouseEventType.Down);
				bMouseUp = (eventType == MouseEventType.Up);
			}

			// Mouse button released
			if(eventArgs.Button == MouseButtons.None || eventType == MouseEventType.Up)
			{
				// Any event with no button held also ends the drag, so a release that was missed
				// still stops it.
				if(m_bDragging)
				{
					if(Cursor.Current != Cursors.Default)
						Cursor.Current = Cursors.Default;
				}

				m_bDragging = false;
				m_bNowMovingWithMouse = false;
				m_bNowResizingBeginEdge = false;
				m_bNowResizingEndEdge = false;
			}


			if(m_bNowMovingWithMouse)
			{
				if(m_enumBinding == AxisBinding.YAxis)
				{
					if(m_axisY != null)
					{
						// The Y change is subtracted while the X change is added. Example on X:
						// press at 200, mouse now at 230, and 30 pixels equal 1.5, so begin 2
						// becomes 3.5 and end 4 becomes 5.5.
						double change = m_owner.PixelRangeToValueRange(m_axisY, 0, eventArgs.Y - this.m_iMousePressDownY);

						// Begin is written to the field and end through the setter. This gives one
						// event and one notification carrying both new values, but none when the
						// end value is unchanged.
						m_dValueBegin = m_dValueBeginMousePressDown - change;
						ValueEnd = m_dValueEndMousePressDown - change;
					}
				}
				else
				{
					double change = m_owner.PixelRangeToValueRange(m_owner.m_XAxis, eventArgs.X - m_iMousePressDownX, 0);

					m_dValueBegin = m_dValueBeginMousePressDown + change;
					ValueEnd = m_dValueEndMousePressDown + change;
				}
			}
			else
			{
				if(m_bNowResizingBeginEdge || m_bNowResizingEndEdge)
				{
					if(m_enumBinding == AxisBinding.YAxis)
					{
						if(m_axisY != null)
						{
							double change = m_owner.PixelRangeToValueRange(m_axisY, 0, eventArgs.Y - m_iMousePressDownY);

							// Resizing writes only the grabbed value, through its setter.
							if(m_bNowResizingBeginEdge)
								ValueBegin = m_dValueBeginMousePressDown - change;
							else
								ValueEnd = m_dValueEndMousePressDown - change;

						}
					}
					else
					{
						double change = m_owner.PixelRangeToValueRange(m_owner.m_XAxis, eventArgs.X - m_iMousePressDownX, 0);

						if(m_bNowResizingBeginEdge)
							ValueBegin = m_dValueBeginMousePressDown + change;
						else
							ValueEnd = m_dValueEndMousePressDown + change;
					}

				}
			}


			// Callers can suppress cursor changes, for example while another object owns the
			// cursor.
			if(!dontAllowMouseCursorChange)
				SetProperDragCursor();


			// Draw data is freed only when the hover state flips, not on every move.
			if(bMouseIsOverOld != m_bMouseIsOver)
				ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeSeriesDrawData, "");

			if(bMouseDown)
			{
				if(m_eventHandlerMouseDown != null)
					m_eventHandlerMouseDown(this, eventArgs);
			}

			if(bMouseUp)
			{
				if(m_eventHandlerMouseUp != null)
					m_eventHandlerMouseUp(this, eventArgs);
			}
		}
		#endregion
	}
}
