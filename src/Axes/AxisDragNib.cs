using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

using Arction.LightningChartBasic.TypeConverters;
using Arction.LightningChartBasic.Titles;

namespace Arction.LightningChartBasic.Axes
{
	/// <summary>
	/// Axis drag nib represents a dragging area on the end of X or Y axis.
    /// 
    /// Default configuration:
    ///     Size
    ///         4 x 4 pixels.
    ///     Color
    ///         Dark orange.
	/// </summary>
	[ Serializable()]
	[ ComVisibleAttribute( true ) ]
    [ Description( "Axis drag nib represents a dragging area on the end of X or Y axis." ), TypeConverter( typeof( GeneralTypeConverter ) ) ]
    public class AxisDragNib : IChildPropertyChangedListener
	{
		#region Constructors and destructors
		/// <summary>
		/// Construct an axis drag nib object.
		/// </summary>
		/// <param name="iChildPropertyChangedListener">Owner component to relay events to.</param>
		public AxisDragNib( IChildPropertyChangedListener iChildPropertyChangedListener )
		{
			// No owner check is done here; a null owner only means changes are not relayed.
			m_owner				= iChildPropertyChangedListener;
		}
		#endregion
	
		#region Properties
		/// <summary>
		/// Nib size.
		/// </summary>
		[ Description( "Nib size." ) ]
		public System.Drawing.Size Size
		{
			get
			{
				return m_size;
			}
			set
			{
				// Negative dimensions are clamped to zero, so for example -3 by 5 becomes a 5
				// high, 0 wide nib, which is invisible but valid.
				int iHeight				= value.Height;
				if ( iHeight < 0 )		iHeight = 0;
				int iWidth				= value.Width;
				if ( iWidth < 0 )		iWidth = 0;
				// A new Size is built instead of storing value so that the clamped numbers are
				// what gets kept.
				m_size					= new System.Drawing.Size( iWidth, iHeight );
				ChildPropertyChanged( this, this, 0, "" );
			}
		}
		/// <summary>
		/// Nib color.
		/// </summary>
		[ Description( "Nib color." ) ]
		public Color Color
		{
			get
			{
				return m_color;
			}
			set
			{
				m_color				= value;
				ChildPropertyChanged( this, this, 0, "" );
			}
		}
		#endregion

		#region IChildPropertyChangedListener Members
		/// <summary>
		/// Called when a property changes in child component.
		/// </summary>
		/// <param name="relayer">The original source of this event change. This should equal source parameter.</param>
		/// <param name="source">The source of this event change. This tells from which class the notification is coming.</param>
		/// <param name="flags">If not set, no effect to ChildPropertyChanged method. If set check more carefully.</param>
		/// <param name="param">Not used currently.</param>
		public void ChildPropertyChanged( object relayer, object source, uint flags, string param )
		{
			//	Relay to owner (if exists).
			if ( m_owner != null )
				m_owner.ChildPropertyChanged(this, source, flags, param);
		}
		#endregion

		#region Public overrides: ToString
		/// <summary>
		/// Returns a String that represents the current Object. 
		/// </summary>
		public override string ToString()
		{
			// A fixed text is returned, so the property grid shows this label instead of the type
			// name.
			return "Axis drag nibs";
		}
        #endregion
        
		#region Private internal data

		/// <summary>
		/// The owner is not serialized; this class has no hook that restores it, so a deserialized
		/// nib relays nothing until its owner is set again.
		/// </summary>
		[NonSerialized()]
		internal IChildPropertyChangedListener	m_owner		= null;
		
		internal System.Drawing.Size			m_size		= new System.Drawing.Size( 4, 4 );
		internal Color							m_color		= Color.DarkOrange;
		#endregion
	}
}
