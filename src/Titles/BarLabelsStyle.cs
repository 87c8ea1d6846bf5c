using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

using Arction.LightningChartBasic.TypeConverters;

namespace Arction.LightningChartBasic.Titles
{
	/// <summary>
	/// Specifies bar series bars title style.
	/// </summary>
	[ Serializable()]
	[ ComVisibleAttribute( true ) ]
    [ Description( "Bar series bars title style." ), TypeConverter( typeof( GeneralTypeConverter ) ) ]
    public class BarLabelsStyle : BorderedFilledTitle
    {
		#region Constructors and destructors
		/// <summary>
		/// Construct a bar label object.
		/// </summary>
		/// <param name="iChildPropertyChangedListener">Owner component to relay events to.</param>
		public BarLabelsStyle( IChildPropertyChangedListener iChildPropertyChangedListener ) : base( iChildPropertyChangedListener )
        {
            // These assignments override the base title defaults and rely on the base constructor
            // having created m_shadow first.
            m_shadow.m_bVisible			= true;
			// A new Font is created for each label style; it is a GDI resource and the previous
			// base value is simply replaced.
			m_font						= new System.Drawing.Font( FontFamily.GenericSansSerif, 8f, FontStyle.Bold );
			m_color						= Color.White;
			// A default angle of 90 degrees draws bar labels turned a quarter turn, which fits
			// narrow bars.
			m_dAngle					= 90.0;
        }
		#endregion

		#region Properties
		/// <summary>
		/// Vertical alignment.
		/// </summary>
		[ Description( "Vertical alignment." ) ]
		public BarsTitleVerticalAlign VerticalAlign
		{
			get
			{
				return m_enumVertAlign;
			}
			set
			{
				m_enumVertAlign			= value;
				ChildPropertyChanged( this, this, 0, "" );
			}
		}
		/// <summary>
		/// Horizontal alignment.
		/// </summary>
		[ Description( "Horizontal alignment." ) ]
		public BarsTitleHorizontalAlign HorizAlign
		{
			get
			{
				return m_enumHorizAlign;
			}
			set
			{
				m_enumHorizAlign		= value;
				ChildPropertyChanged( this, this, 0, "" );
			}
		}
		/// <summary>
		/// Set true if you want to draw text outside the bar / graph segment.
		/// </summary>
		[ Description( "Set true if you want to draw text outside the bar / graph segment." ) ]
		public bool Outside
		{
			get
			{
				return m_bOutside;
			}
			set
			{
				m_bOutside	= value;
				ChildPropertyChanged( this, this, 0, "" );
			}
		}
		/// <summary>
		/// Label shift from it's align origin.
		/// </summary>
		[ Description( "Label shift from it's align origin." ) ]
		public Point Offset
		{
			get
			{
				return m_offset;
			}
			set
			{
				m_offset	= value;
				ChildPropertyChanged( this, this, 0, "" );
			}
		}
		/// <summary>
		/// Label distance from bar edge.
		/// </summary>
		[ Description( "Label distance from bar edge." ) ]
		public int Distance
		{
			get
			{
				return m_iDistance;
			}
			set
			{
				// The distance is not range checked; a negative value is stored as given.
				m_iDistance	= value;
				ChildPropertyChanged( this, this, 0, "" );
			}
		}
		#endregion

		#region Private internal data
		internal BarsTitleVerticalAlign			m_enumVertAlign		= BarsTitleVerticalAlign.BarCenter;
		internal BarsTitleHorizontalAlign		m_enumHorizAlign	= BarsTitleHorizontalAlign.BarCenter;
		internal Point							m_offset			= new Point( 0, 0 );
		internal int							m_iDistance			= 2;
		/// <summary>
		/// The default is false, so labels are drawn inside the bar unless Outside is set.
		/// </summary>
		internal bool							m_bOutside;
		#endregion
	}
}
