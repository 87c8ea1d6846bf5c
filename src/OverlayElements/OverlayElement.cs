using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;

using Arction.LightningChartBasic;
using Arction.LightningChartBasic.Titles;
using Arction.LightningChartBasic.TypeConverters;

namespace Arction.LightningChartBasic.OverlayElements
{
	/// <summary>
	/// Base class for overlay elements.
	/// 
	/// Default configuration:
	///		Fill
	///			ColorOnly
	///			White 150 alpha
    /// </summary>
	[ Serializable()]
	[ ComVisible( true ) ]
    [ Description( "Event marker X or Y value has been changed." ), TypeConverter( typeof( GeneralTypeConverter ) ) ]
    public class OverlayElement : IChildPropertyChangedListener, IDisposable
    {
		#region Constructors and destructors
		/// <summary>
		/// Construct an OverlayElement object.
		/// </summary>
		/// <param name="iChildPropertyChangedListener">Owner component to relay events to.</param>
		public OverlayElement( IChildPropertyChangedListener iChildPropertyChangedListener )
		{
			// The owner may stay null; ChildPropertyChanged then drops change notifications
			// instead of relaying them.
			m_owner = iChildPropertyChangedListener;
			// Construct runs after the owner is stored, so the Shadow, Fill and Border children it
			// creates can notify through this element.
			Construct();
		}
		/// <summary>
		/// Construct an OverlayElement object.
		/// </summary>
		internal OverlayElement()
		{
			// This is the parameterless path: m_owner stays null until someone assigns it, so
			// setters notify nobody.
			Construct();
		}
        /// <summary>
		/// Constructor.
		/// </summary>
		private void Construct()
		{
			//	Shadow		
			m_shadow			= new Shadow( this );
			// Fields are written directly rather than through properties, so building the defaults
			// raises no change notifications.
			m_shadow.m_color	= Color.FromArgb( 100, Color.Black );
			m_shadow.m_offset	= new Point( 2, 2 );
			m_shadow.m_bVisible	= true;

			//	Fill
			m_fill						= new Fill( this );
			m_fill.m_enumStyle			= RectFillStyle.ColorOnly;
			m_fill.m_color				= Color.FromArgb( 150, Color.White );
			m_fill.m_colorGradient		= Color.FromArgb( 150, Color.Orange );
			m_fill.m_enumGradientDirection	= Direction.Down;

			//	Border
			m_border					= new Border( this );
			m_border.m_color1			= Color.FromArgb( 150, Color.Gray );
			m_border.m_color2			= Color.FromArgb( 150, Color.Black );
			m_border.m_fWidth			= 2.0f;
			// The border colors and width are kept, but BorderType.None means no border is drawn
			// by default.
			m_border.m_style			= BorderType.None;
		}
		/// <summary>
		/// Destructor.
		/// </summary>
		~OverlayElement()
		{
			// The finalizer calls the same Dispose as user code, so Dispose must tolerate a second
			// call; the null check and reset of m_fill provide that.
			Dispose();
		}
		/// <summary>
		/// Release resources allocated by this object.
		/// </summary>
		public void Dispose()
		{
            //	Fill
            if ( m_fill != null )
            {
                m_fill.Dispose();
                // Fill is null after Dispose, so RotateAngle and OnDeserialized would throw if
                // used afterwards.
                m_fill				= null;
            }
        }
		#endregion

		#region Properties
		/// <summary>
		/// Element rotation angle, in degrees.
		/// </summary>
		[ Description( "Element rotation angle, in degrees." ) ]
		public double RotateAngle
		{
			get
			{
				return m_dAngle;
			}
			set
			{
                //	Smoke effect fill allows only zero angle.
                if ( value != 0 && m_fill.m_enumStyle == RectFillStyle.SmokeEffect )
                {
                    // The angle is reset to zero before throwing, so a rejected value leaves the
                    // element at 0 rather than at its previous angle.
                    m_dAngle			= 0.0;
				    throw new ChartException( ErrorType.InvalidPropertySetting, "Smoke effect fill is available only with 0 angle.", DateTime.Now );				
                }

				// Once the smoke check passes, any angle including negative or above 360 is stored
				// unchanged.
				m_dAngle	= value;
				ChildPropertyChanged( this, this, 0, "" );
			}
		}
		/// <summary>
		/// Anchor point X dimension.
		/// </summary>
		[ Description( "Anchor point X dimension." ) ]
		public float AnchorPointX
		{
			get
			{
				return m_fAnchorPointX;
			}
			set
			{
				m_fAnchorPointX	= value;
				ChildPropertyChanged( this, this, 0, "" );
			}
		}
		/// <summary>
		/// Anchor point Y dimension.
		/// </summary>
		[ Description( "Anchor point Y dimension." ) ]
		public float AnchorPointY
		{
			get
			{
				return m_fAnchorPointY;
			}
			set
			{
				m_fAnchorPointY	= value;
				ChildPropertyChanged( this, this, 0, "" );
			}
		}
		/// <summary>
		/// Location where the anchor point is placed.
		/// </summary>
		[ Description( "Location where the anchor point is placed." ) ]
		public Point Location
		{
			get
			{
				// A new Point is returned, so changing the result does not move the element;
				// assign Location to apply a change.
				return new Point( m_pnLocation.X, m_pnLocation.Y );
			}
			set
			{
				m_pnLocation.X		= value.X;
				m_pnLocation.Y		= value.Y;
				ChildPropertyChanged( this, this, 0, "" );
			}
		}
		/// <summary>
		/// Size.
		/// </summary>
		[ Description( "Size." ) ]
		public System.Drawing.Size Size
		{
			get
			{
				// A copy is returned, so edit Size through its setter, which also triggers the
				// redraw notification.
				return new System.Drawing.Size( m_size.Width, m_size.Height );
			}
			set
			{
				m_size.Width		= value.Width;
				m_size.Height		= value.Height;
				ChildPropertyChanged( this, this, 0, "" );
			}
		}
		/// <summary>
		/// If set, limits the element graph margins area.
		/// </summary>
		[ Description( "If set, limits the element graph margins area." ) ]
		public bool LimitInsideGraphMargins
		{
			get
			{
				return m_bLimitInsideGraphMargins;
			}
			set
			{
				m_bLimitInsideGraphMargins	= value;
				ChildPropertyChanged( this, this, 0, "" );
			}
		}
		/// <summary>
		/// Is element visible.
		/// </summary>
		[ Description( "Is element visible." ) ]
		public bool Visible
		{
			get
			{
				return m_bVisible;
			}
			set
			{
				m_bVisible	= value;
				ChildPropertyChanged( this, this, 0, "" );
			}
		}
		/// <summary>
		/// Shadow beneath the object.
		/// </summary>
		[ Description( "Shadow beneath the object." ) ]
		public Shadow Shadow
		{
			get
			{
				return m_shadow;
			}
            set
            {
				// Assigning null here is not rejected, and OnDeserialized and RotateAngle read
				// these children without null checks.
				m_shadow		= value;
				ChildPropertyChanged( this, this, 0, "" );
			}
		}
		/// <summary>
		/// Border around the object.
		/// </summary>
		[ Description( "Border around the object." ) ]
		public Border Border
		{
			get
			{
				return m_border;
			}
            set
            {
				m_border		= value;
				ChildPropertyChanged( this, this, 0, "" );
			}
		}
		/// <summary>
		/// Fill.
		/// </summary>
		[ Description( "Fill." ) ]
		public Fill Fill
		{
			get
			{
				return m_fill;
			}
            set
            {
				m_fill			= value;
				ChildPropertyChanged( this, this, 0, "" );
			}
		}
        /// <summary>
		/// Restores owner references after deserialization.
		/// </summary>
		[ OnDeserialized() ]
		protected void OnDeserialized( StreamingContext context )
		{
			//	Set parent pointers.
			if ( m_shadow.m_owner == null	) m_shadow.m_owner	= this;
			// The owner link is not serialized, so after deserialization the children would
			// otherwise relay changes nowhere.
			if ( m_fill.m_owner == null		) m_fill.m_owner	= this;
			if ( m_border.m_owner == null	) m_border.m_owner	= this;
		}
		#endregion

		#region IChildPropertyChangedListener Members
		/// <summary>
		/// Called when a property changes in child component.
		/// </summary>
		/// <param name="relayer">The original source of this event change. This should equal source parameter.</param>
		/// <param name="source">The source of this event change. This tells from which class the notification is coming.</param>
		/// <param name="flags">If not zero, dependence level of the subobject.</param>
		/// <param name="param">Custom text handler for property.</param>
		public void ChildPropertyChanged( object relayer, object source, uint flags, string param )
		{
			//	Relay to owner (if exists).
			if ( m_owner != null )
				m_owner.ChildPropertyChanged(this, source, flags, param);
		}
		#endregion

		#region Private internal data

		/// <summary>
		/// The owner is excluded from serialization so that saving an element does not pull in the
		/// whole chart; OnDeserialized restores only the children's links.
		/// </summary>
		[NonSerialized( )]
		internal IChildPropertyChangedListener	m_owner				= null;
		
		internal double							m_dAngle			= 0.0;
		/// <summary>
		/// An anchor of 0.5 with 0.5 puts the anchor at the centre; for the 40 x 20 default size
		/// that is 20, 10 pixels from the top-left corner.
		/// </summary>
		internal float							m_fAnchorPointX		= 0.5f;
		internal float							m_fAnchorPointY		= 0.5f;
		internal PointInt						m_pnLocation		= new PointInt( 0, 0 );
		internal SizeInt						m_size				= new SizeInt( 40, 20 );
		internal bool							m_bLimitInsideGraphMargins		= false;
		internal bool							m_bVisible			= true;
		
		internal Shadow							m_shadow			= null;		
        internal Border							m_border			= null;		
        internal Fill							m_fill				= null;		
		#endregion
    }
}
