using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Arction.LightningChartBasic
{
	/// <summary>
	/// Line series cursor allows tracking and evaluating line series values.
	/// </summary>
    [Serializable, Description("Line series cursor allows tracking and evaluating line series values.")]
	[System.Runtime.InteropServices.ComVisible(true)]
    public class LineSeriesCursor : IChildPropertyChangedListener, IDisposable
    {
		#region Variables.

		// Cursor line color.
		internal			Color						m_color									= Color.Red;
		// Cursor line width.
		internal			float						m_fWidth								= 4;
		// Position of draw area of the vertical line
		internal			RectangleF					m_rectVerticalLine						= new RectangleF();
		// Rectangles of the Tracking Points (one for every cursor - series datapoint intersection). Used for mouse hit detection.
		internal			List<RectangleF>			m_listTrackPointRectangles				= new List<RectangleF>();
		// Value at X axis.
		internal			double						m_dXValue								= 0;
		// Cursor style.
		internal			CursorStyle					m_enumStyle								= CursorStyle.PointTracking;
		// Tracking point style.
		internal			PointShapeStyle				m_pointStyle							= null;
		// Cursor full height.
		internal			bool						m_bFullHeight							= false;
		// Snap cursor to points.
		internal			bool						m_bSnapToPoints							= false;
		// When Cursor style is set to 'TrackSeries', and multiple series values hit on same cursor X position, 
		// adjusts series tracking horizontal line height to match the minimum and maximum value on current cursor position.
		internal			bool				m_bIndicateTrackYRange					= false;
		// The owner - chart.
		[NonSerialized]
		internal			LightningChartBasic		m_owner							= null;
		// Is cursor visible or not.
		internal			bool				m_bVisible								= true;

		#endregion


		#region Constructor and destructor.

		/// <summary>
		/// Creates new line series cursor instance.
		/// </summary>
		/// <param name="ownerChart">Parent chart.</param>
		public LineSeriesCursor(LightningChartBasic ownerChart)
		{
			// Stored before Construct() so the owner is set when the point style is built; the
			// internal constructor leaves the owner null until OwnerChart is assigned.
			m_owner									= ownerChart;
			Construct();
		}//LineSeriesCursor().
				

		/// <summary>
		/// Default constructor. 
		/// </summary>
		internal LineSeriesCursor()
		{
			Construct();
		}//Ctor().


		/// <summary>
		/// Shared by both constructors so the tracking point defaults are the same whichever one is
		/// used.
		/// </summary>
		private void Construct()
		{
			// Setup the point style.
			m_pointStyle						= new PointShapeStyle(this);
			m_pointStyle.m_enumShape			= Shape.Cross;
			m_pointStyle.m_fAngle				= 45;
			m_pointStyle.m_fBorderWidth			= 0;
			m_pointStyle.m_fHeight				= 16;
			m_pointStyle.m_fWidth				= 16;
			// Tracking point fill is a mostly transparent red, alpha 20 out of 255, so series
			// lines stay visible under the cross.
			m_pointStyle.m_color1				= Color.FromArgb(20,255,0,0);
			m_pointStyle.m_color2				= Color.Indigo;
		}//Construct().


		/// <summary>
		/// Destructor.
		/// </summary>
		~LineSeriesCursor()
		{
			// Dispose() sets m_pointStyle to null, so a second call from the finalizer after an
			// explicit Dispose does nothing.
			Dispose();
		}//Destructor().

		
		/// <summary>
		/// Dispose the data.
		/// </summary>
		public void Dispose()
		{
			if(m_pointStyle != null)
			{
				m_pointStyle.Dispose();
				m_pointStyle					= null;
			}
		}//Dispose().
		
		
		/// <summary>
		/// The owner back-reference is restored here; it assumes m_pointStyle was serialized and is
		/// not null.
		/// </summary>
		[System.Runtime.Serialization.OnDeserialized]
		protected void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			m_pointStyle.m_owner				= this;
		}//OnDeserialized().


		#endregion


		#region Public properties.
		
		/// <summary>
		/// Color of the line.
		/// </summary>
		[Description("Color.")]
		public Color Color
		{
			get { return m_color; }
			set
			{
				m_color						= value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}//Color.


		/// <summary>
		/// Width of the cursor line.
		/// </summary>
		[Description("Width.")]
		public float Width
		{
			get { return m_fWidth; }
			set
			{
				m_fWidth					= value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}//Width.


		/// <summary>
		/// X value of cursor.
		/// </summary>
		[Description("X value.")]
		public double ValueAtXAxis
		{
			get { return m_dXValue; }
			set
			{
				// The event and redraw fire only on a real change, so setting the same value again
				// raises nothing.
				bool bChanged				= false;
				// Check if value has changed.
				if(m_dXValue != value) bChanged = true;

				m_dXValue					= value;

				// Raise changed event and invalidate chart.
				if(bChanged)
				{
					// With no owner the event is skipped, as in ChildPropertyChanged, which checks
					// for null.
					if(m_owner != null) m_owner.RaiseEvent(PositionChanged, this, m_dXValue);
					ChildPropertyChanged(this, this, 0, "");
				}
			}
		}//ValueAtXAxis.


		/// <summary>
		/// Cursor style.
		/// </summary>
		[Description("Cursor style.")]
		public CursorStyle Style
		{
			get { return m_enumStyle; }
			set
			{
				m_enumStyle = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}//Style.

		
		/// <summary>
		/// Style of tracking point.
		/// </summary>
		[Description("Tracking point style.")]
		public PointShapeStyle TrackPoint
		{
			// The setter does not call ChildPropertyChanged or reset the owner of the new style,
			// so the chart is not redrawn until some other change.
			get { return m_pointStyle; }
			set
			{
				m_pointStyle				= value;
			}
		}//TrackPoint.
		
		
		/// <summary>
		/// Show cursor over the full height of the chart.
		/// </summary>
		[Description("Full cursor height.")]
		public bool FullHeight
		{
			get { return m_bFullHeight; }
			set
			{
				m_bFullHeight				= value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}//FullHeight.


		/// <summary>
		/// When system moves the cursor, jump the cursor to neareast point in the series. So, cursor can be moved from point to point.
		/// This property is available only if 'Style' = CursorStyle.PointTracking.
		/// </summary>
		[Description("When moving the cursor, jumps the cursor to neareast series point.")]
		public bool SnapToPoints
		{
			get { return m_bSnapToPoints; }
			set
			{
				m_bSnapToPoints				= value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}//SnapToPoints.


		/// <summary>
		/// When Cursor style is set to 'TrackSeries', and multiple series values hit on same cursor X position, 
		/// adjusts series tracking horizontal line height to match the minimum and maximum value on current cursor position.
		/// </summary>
		[Description("When Cursor style is set to 'TrackSeries', and multiple series values hit on same cursor X position, adjusts series tracking horizontal line height to match the minimum and maximum value on current cursor position.")]
		public bool IndicateTrackingYRange
		{
			get { return m_bIndicateTrackYRange; }
			set
			{
				m_bIndicateTrackYRange		= value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}//IndicateTrackingYRange.

		
		/// <summary>
		/// Parent chart.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public LightningChartBasic OwnerChart
		{
			get { return m_owner; }
			set
			{
				m_owner = value;
				ChildPropertyChanged(this, this, 0, "");
			}//set.
		}//OwnerChart.
		
		
		/// <summary>
		/// Cursor visiblity.
		/// </summary>
		[Description("Is cursor visible or not.")]
		public bool Visible
		{
			get { return m_bVisible; }
			set
			{
				m_bVisible = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}//Visible.

		#endregion


		#region Events.

		/// <summary>
		/// Delegate for PositionChanged event.
		/// </summary>
		public delegate void PositionChangedHandler(LineSeriesCursor sender, double newValue);
		/// <summary>
		/// Public event triggered when position of cursor has changed.
		/// </summary>
		[field: NonSerialized]
		[Description("Cursor position on X axis has been changed.")]
		public event		PositionChangedHandler		PositionChanged							= null;
		
		

		/// <summary>
		/// Every setter funnels through this method, which forwards to the owner chart with this
		/// cursor as the relayer; with no owner the change is dropped.
		/// </summary>
		public void			ChildPropertyChanged						(object relayer, object source, uint flags, string param)
		{
			if (m_owner!=null) m_owner.ChildPropertyChanged(this, source, flags, param);
		}//ChildPropertyChanged().


		/// <summary>
		/// Public event triggered when user has pressed down a mouse button.
		/// </summary>
		[field: NonSerialized]
		[Description("Mouse button has been pressed.")]
		public event		MouseEventHandler			MouseDown								= null;
		/// <summary>
		/// Public event triggered when user has released a mouse button.
		/// </summary>
		[field: NonSerialized]
		[Description("Mouse button has been released.")]
		public event		MouseEventHandler			MouseUp								= null;
		/// <summary>
		/// Set on a left-button press over the cursor and cleared on any mouse up, so a drag keeps
		/// following the mouse after it leaves the line.
		/// </summary>
		internal bool						m_bDragging								= false;
		internal bool						m_bMouseIsOver							= false;
		/// <summary>
		/// Hit-tests against rectangles stored at draw time, moves the cursor while dragging, and
		/// raises MouseDown and MouseUp only when the mouse is over the cursor.
		/// </summary>
		internal void MouseStateChanged (MouseEventArgs eventArgs, MouseEventType eventType)
		{
			// Kept so a redraw is requested only when the hover state flips, not on every mouse
			// move.
			bool		bMouseOverPrev		= m_bMouseIsOver;

			// For checking mouse up and down events.
			bool		bMouseDown			= false;
			bool		bMouseUp			= false;
			

			// Check hit-tests.
			#region Check mouse hit-tests.

			// 1. Check hit on the vertical line.
			if((eventArgs.X >= m_rectVerticalLine.X-1 && eventArgs.X <= m_rectVerticalLine.Right+1) &&
				(eventArgs.Y >= m_rectVerticalLine.Y && eventArgs.Y <= m_rectVerticalLine.Bottom))
			{
				m_bMouseIsOver				= true;
			}
			else
			{
				m_bMouseIsOver				= false;
			}
			// 2. Check hit on the tracking points.
			if(m_bMouseIsOver == false)
			{
				// Tracking points are checked only when the line itself missed; the first hit is
				// enough.
				foreach(RectangleF recti in m_listTrackPointRectangles)
				{
					if((eventArgs.X >= recti.X && eventArgs.X <= recti.Right) &&
						(eventArgs.Y >= recti.Y && eventArgs.Y <= recti.Bottom))
					{
						m_bMouseIsOver		= true;
						break;
					}
				}// foreach().
			}


			// Mouse is over the cursor.
			if(m_bMouseIsOver == true)
			{
				// Handle interaction dragging.
				if(eventType == MouseEventType.Down && eventArgs.Button == MouseButtons.Left)
				{
					m_bDragging				= true;
					// Make sure changed mouse cursor remains.
					if(Cursor.Current != Cursors.VSplit) Cursor.Current = Cursors.VSplit;
				}		
				
				// Mouse down or up?
				bMouseDown					= (eventType == MouseEventType.Down)	? true : false;
				bMouseUp					= (eventType == MouseEventType.Up)		? true : false;
			}

			#endregion


			// Handle dragging.
			if(m_bDragging == true)
			{
				// Any exception during coordinate conversion or snapping is swallowed, and the
				// cursor keeps its old value for this event.
				try
				{
					double dXValue		= m_owner.CoordXToXValue(eventArgs.X);
					// Snap to points?
					if(m_bSnapToPoints == true)
					{
						bool		bAnythingFound			= false;
						int			iNearestX				= 0;
						// Starts at int.MaxValue so the first solved series always becomes the
						// nearest. On a tie the series found first wins, because the test is
						// strict.
						int			i_nMouseDX				= int.MaxValue;

						// Solve the Y coordinate.
						foreach(Series.PointLineSeriesBase pli in m_owner.GetAllLineSeries())
						{
							LineSeriesSolveResult		result	= pli.SolveYCoordAtXCoord(eventArgs.X);
							if(result.SolveStatus == LineSeriesSolveStatus.OK)
							{
								bAnythingFound					= true;
								// Distance is in pixels. For example, mouse at 120 and nearest
								// point at 117 gives 3.
								int		iDX						= Math.Abs(eventArgs.X-result.NearestX);
								if(iDX < i_nMouseDX)
								{
									i_nMouseDX					= iDX;
									iNearestX					= result.NearestX;
								}// if().
							}// if().
						}// foreach().

						// Result found?
						if(bAnythingFound == true)
						{
							// Converting the snapped pixel back to an X value makes the cursor
							// land on the data point rather than on the raw mouse position.
							double	dValX			= m_owner.CoordXToXValue(iNearestX);

							// Check if raise event.
							if(dValX != m_dXValue) ValueAtXAxis = dValX;
						}// if().
						else
						{
							// With no series solvable at this X, the cursor follows the mouse
							// freely, the same as without snapping.
							ValueAtXAxis	= dXValue;
						}
					}// if().
					else
					{
						ValueAtXAxis		= dXValue;
					}
				}
				catch {}
			}// if().


			// Check mouse button release.
			if(m_bDragging == true)
			{
				// Release is checked after the drag update so the final mouse-up position is still
				// applied before dragging stops.
				if(eventType == MouseEventType.Up)
				{
					m_bDragging					= false;
					// Restore the default mouse cursor.
					if(Cursor.Current != Cursors.Default) Cursor.Current = Cursors.Default;
					
					// Forces a redraw at the end of a drag even if the hover state did not change.
					ChildPropertyChanged(this, this, 0, "");
				}

			}// if().


			// Raise the public events.
			if(bMouseDown == true)	m_owner.RaiseEvent(MouseDown, this, eventArgs);
			if(bMouseUp == true)	m_owner.RaiseEvent(MouseUp, this, eventArgs);

			// Redraw when mouse-over state changes.
			if(bMouseOverPrev != m_bMouseIsOver)
			{
				ChildPropertyChanged(this, this, 0, "");
			}
		}//MouseStateChanged().


		#endregion
	}//End of LineSeriesCursor.
}//End of namespace Arction.LightningChartBasic.
