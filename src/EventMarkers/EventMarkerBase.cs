/*
 * Draggable chart marker that keeps a label and a symbol style, passes its property changes up to
 * its owner, and reacts to mouse input. MouseStateChanged hit-tests the pointer against two symbol
 * rectangles, one per sweep page. A left press on either rectangle starts a drag. While the drag
 * lasts, mouse X is converted to a new XValue, or an unbound ChartEventMarker gets its Offset
 * instead. XValue changes raise PositionChanged, and hover or drag-end changes call
 * ChildPropertyChanged so the owner can repaint. m_rectSymbolPage0 and m_rectSymbolPage1 must hold
 * the symbol's current screen rectangles, or hit testing misses.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Arction.LightningChartBasic.EventMarkers
{
	#region EventMarkerBase
	[Serializable]
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]
	[System.ComponentModel.DescriptionAttribute("Event marker base class.")]
	public abstract class EventMarkerBase	: IChildPropertyChangedListener, IDisposable
	{
		/// <summary>
		/// Receives the marker and its new X value; raised from the XValue setter only when the
		/// value really changes.
		/// </summary>
		public delegate void PositionChangedHandler( EventMarkerBase sender, double newValue );


		#region protected data members
		internal const float						cfFlagStickThickness						= 1;

		// Serializable members.
		internal Titles.EventMarkerTitle	m_label;
		/// <summary>
		/// Disposed and set to null by Dispose, after which Symbol returns null.
		/// </summary>
		internal PointShapeStyle				m_symbol;
		
		// Default value members.
		internal bool							m_bVisible									= true;
		internal bool							m_bAllowMouseMove							= true;
		internal bool							m_bBlinkOnMouseOver							= true;
		internal double							m_dXValue									= 0;
		/// <summary>
		/// For unbound chart markers, a drag sets this offset so that the symbol lands under the mouse.
		/// </summary>
		internal Point							m_offset									= new Point( 0, 0 );

		// Not serialized..
		[System.NonSerialized]
		internal IChildPropertyChangedListener	m_owner										= null;
		[System.NonSerialized]
		internal LightningChartBasic			m_chart										= null;

		/// <summary>
		/// Hit-test areas for sweep pages 0 and 1; a pointer inside either counts as over the
		/// symbol. They start as empty rectangles at the origin, which the inclusive test still
		/// matches at exactly (0,0).
		/// </summary>
		internal RectangleF					m_rectSymbolPage0					= new RectangleF();
		internal RectangleF					m_rectSymbolPage1					= new RectangleF();
		/// <summary>
		/// Compared before and after each mouse event so that entering or leaving the symbol
		/// triggers a repaint.
		/// </summary>
		internal bool							m_bMouseIsOverSymbol						= false;
		/// <summary>
		/// Stays true across moves, even off the symbol, until a release or a buttonless move ends
		/// the drag.
		/// </summary>
		internal bool							m_bDragging									= false;
		protected Cursor						m_cursorDragging							= Cursors.SizeWE;
		#endregion


		/// <summary>
		/// A null chart is allowed here; XValue then changes without raising PositionChanged.
		/// </summary>
		public EventMarkerBase( IChildPropertyChangedListener owner, LightningChartBasic chart )
		{
			m_owner								= owner;
			m_chart								= chart;

			// The label and symbol take this marker as owner, so their changes come back through
			// ChildPropertyChanged.
			m_label								= new Arction.LightningChartBasic.Titles.EventMarkerTitle( this );
			m_label.m_font						= new Font( FontFamily.GenericSansSerif, 8, FontStyle.Regular );
			m_label.m_color						= System.Drawing.Color.Black;
			m_label.m_enumHorizAlign			= AlignmentHorizontal.Right;
			m_label.m_enumVertAlign				= AlignmentVertical.Bottom;
			m_label.m_shadow.m_bVisible			= false;

			m_symbol														= new PointShapeStyle( this );
			m_symbol.m_color1												= System.Drawing.Color.Red;
			m_symbol.m_color2												= System.Drawing.Color.Black;
			m_symbol.m_color3												= System.Drawing.Color.Yellow;
			m_symbol.m_enumLinearGradientDirection							= Direction.Right;
			m_symbol.m_enumShape											= Shape.Rectangle;
			m_symbol.m_fHeight												= 10;
			m_symbol.m_fWidth												= 10;
		}


		/// <summary>
		/// Dispose nulls m_symbol after disposing it, so a later finalizer call skips it.
		/// </summary>
		~EventMarkerBase()
		{
			Dispose();
		}


		#region IDisposable Members

		/// <summary>
		/// Only the symbol style is disposed; the label is left as is.
		/// </summary>
		public void Dispose()
		{
			if( m_symbol != null )
			{
				m_symbol.Dispose();
				m_symbol = null;
			}
		}

		#endregion


		/// <summary>
		/// Deserilization callback function
		/// </summary>
		[System.Runtime.Serialization.OnDeserialized]
		protected void OnDeserialized( System.Runtime.Serialization.StreamingContext context )
		{
			// m_owner and m_chart are NonSerialized and stay null after deserialization until set
			// again. Until then, changes are not forwarded and XValue raises no event.
			m_symbol.m_owner						= this;
			m_label.m_owner							= this;
		}


		/// <summary>
		/// Event marker position on axis has been changed.
		/// </summary>
		[field: System.NonSerialized]
		[System.ComponentModel.DescriptionAttribute("Event marker position on axis has been changed.")]
		public event PositionChangedHandler				PositionChanged;

		/// <summary>
		/// Delegate for mouse button events.
		/// </summary>
		[field: System.NonSerialized]
		[System.ComponentModel.DescriptionAttribute("Mouse button has been pressed.")]
		public event System.Windows.Forms.MouseEventHandler	MouseDown;

		/// <summary>
		/// Delegate for mouse button events.
		/// </summary>
		[field: System.NonSerialized]
		[System.ComponentModel.DescriptionAttribute("Mouse button has been released.")]
		public event System.Windows.Forms.MouseEventHandler	MouseUp;


		#region Public properties

		[System.ComponentModel.DescriptionAttribute("Is event marker visible or not.")]
		public bool Visible
		{
			get
			{
				return m_bVisible;
			}
			set
			{
				m_bVisible	= value;
				// Notifies on every set, even when the value is unchanged.
				ChildPropertyChanged( this, this, (uint) UpdateFlags.None, "" );
			}
		}


		[System.ComponentModel.DescriptionAttribute("Event marker title.")]
		public Arction.LightningChartBasic.Titles.EventMarkerTitle Label
		{
			get
			{
				return m_label;
			}
			set
			{
				m_label	= value;
				ChildPropertyChanged( this, this, (uint) UpdateFlags.None, "" );
			}
		}


		[System.ComponentModel.DescriptionAttribute("Allow event moving with mouse.")]
		public bool AllowMouseMove
		{
			get
			{
				return m_bAllowMouseMove;
			}
			set
			{
				m_bAllowMouseMove	= value;
				ChildPropertyChanged( this, this, (uint) UpdateFlags.None, "" );
			}
		}


		[System.ComponentModel.DescriptionAttribute("Blinks the event marker when mouse is over it.")]
		public bool BlinkOnMouseOver
		{
			get
			{
				return m_bBlinkOnMouseOver;
			}
			set
			{
				m_bBlinkOnMouseOver	= value;
				ChildPropertyChanged( this, this, (uint) UpdateFlags.None, "" );
			}
		}


		[System.ComponentModel.DescriptionAttribute("X value of event.")]
		public double XValue
		{
			get
			{
				return m_dXValue;
			}
			set
			{
				// Exact comparison; a NaN value never equals itself, so assigning NaN always
				// counts as a change.
				bool									bSendEvent						= false;
				if( m_dXValue != value )
					bSendEvent									= true;

				m_dXValue = value;

				if( bSendEvent )
				{
					// Event handler.
					if( m_chart != null )
						m_chart.RaiseEvent( PositionChanged, new object[] { this, m_dXValue } );

					ChildPropertyChanged( this, this, (uint) UpdateFlags.None, "" );
				}
			}
		}


		[System.ComponentModel.DescriptionAttribute("Marker symbol.")]
		public PointShapeStyle Symbol
		{
			get
			{
				return m_symbol;
			}
			set
			{
				m_symbol = value;
				ChildPropertyChanged( this, this, (uint) UpdateFlags.None, "" );
			}
		}


		[System.ComponentModel.DescriptionAttribute("Symbol offset from it's designated position.")]
		public Point Offset
		{
			get
			{
				return m_offset;
			}
			set
			{
				m_offset = value;
				ChildPropertyChanged( this, this, (uint) UpdateFlags.None, "" );
			}
		}


		/// <summary>
		/// Event marker might pass parameter changes.
		/// </summary>
		public void ChildPropertyChanged( object relayer, object source, uint flags, string param )
		{
			// Event marker doesn't cache any redraw information internally so we just pass it to it's owner.
			if( m_owner != null )
				m_owner.ChildPropertyChanged( this, source, flags, param );
		}

		#endregion

		/// <summary>
		/// The chart argument is used for coordinate conversion, while events go through m_chart
		/// from the constructor.
		/// </summary>
		internal void MouseStateChanged( MouseEventArgs eventArguments, MouseEventType eventType, LightningChartBasic chart )
		{
			bool										bMouseIsOverOld					= m_bMouseIsOverSymbol;
			bool										bSendEventDown					= false;
			bool										bSendEventUp					= false;
			// Edges are inclusive, so a pointer exactly on Right or Bottom still counts as over
			// the symbol.
			if( eventArguments.X >= m_rectSymbolPage0.X && eventArguments.X <= m_rectSymbolPage0.Right
				&& eventArguments.Y >= m_rectSymbolPage0.Y && eventArguments.Y <= m_rectSymbolPage0.Bottom ||
				eventArguments.X >= m_rectSymbolPage1.X && eventArguments.X <= m_rectSymbolPage1.Right
				&& eventArguments.Y >= m_rectSymbolPage1.Y && eventArguments.Y <= m_rectSymbolPage1.Bottom )
			{
				m_bMouseIsOverSymbol								= true;

				// A drag starts only on a left-button press over the symbol while AllowMouseMove
				// is true.
				if( eventArguments.Button == System.Windows.Forms.MouseButtons.Left && eventType == MouseEventType.Down && this.m_bAllowMouseMove )
				{
					m_bDragging									= true;
					Cursor.Current								= m_cursorDragging;
				}

				// MouseDown and MouseUp fire only when the pointer is over the symbol at that
				// event.
				bSendEventDown									= ( eventType == MouseEventType.Down );
				bSendEventUp									= ( eventType == MouseEventType.Up );
			}
			else
			{
				m_bMouseIsOverSymbol								= false;
			}

			// Runs on every event while dragging, including the press that started the drag.
			if( m_bDragging )
			{
				// Any exception from the conversion is swallowed, and the drag continues with the
				// old value.
				try
				{
					bool											bProcessValueChange					= false;

					// A ChartEventMarker not bound to the X axis follows the mouse freely, and its
					// offset is set so that the symbol lands under the mouse. All other markers move
					// only along X, with the X value converted from the mouse X coordinate.
					if( this is ChartEventMarker )
					{
						if( ( (ChartEventMarker) this ).m_bBindToXAxis == false )
						{
							// Example: mouse Y 120 with a marker coordinate of 100.4 rounds to
							// 100, giving Offset.Y 20. Offset.X takes the raw mouse X.
							m_offset.Y										= eventArguments.Y - ChartTools.RoundToInt( chart.ChartEventMarkerYCoord( ( (ChartEventMarker) this ).m_enumVertPosition ) );
							m_offset.X										= eventArguments.X;
							bProcessValueChange								= true;
						}
					}

					// A series marker's own XValue raises its own PositionChanged.
					if( !bProcessValueChange && this is SeriesEventMarker )
						( (SeriesEventMarker) this ).XValue				= chart.CoordXToXValue( eventArguments.X );
					else if( !bProcessValueChange )
						XValue											= chart.CoordXToXValue( eventArguments.X );
				}
				catch
				{
				};
			}

			bool													bRepaint						= false;

			// A button release, or a move with no button held, ends the drag, restores the
			// default cursor and forces a repaint.
			if( eventArguments.Button == System.Windows.Forms.MouseButtons.None || eventType == MouseEventType.Up )
			{
				// The cursor is reset and a repaint forced only if a drag was actually in
				// progress.
				if( m_bDragging )
				{
					Cursor.Current									= Cursors.Default;
					bRepaint										= true;
				}
				m_bDragging											= false;
			}

			// Entering or leaving the symbol needs a repaint even without a drag.
			if( bMouseIsOverOld != m_bMouseIsOverSymbol )
				bRepaint												= true;

			if( bSendEventDown )
				m_chart.RaiseEvent( MouseDown, new object[] { this, eventArguments } );

			if( bSendEventUp )
				m_chart.RaiseEvent( MouseUp, new object[] { this, eventArguments } );

			if( bRepaint )
			{
				// UpdateFlags.None is passed, as in all of this marker's notifications.
				ChildPropertyChanged( this, this, (uint) UpdateFlags.None, "" );
			}
		}
	}
	#endregion
}
