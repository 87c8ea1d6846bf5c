using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;

using Arction.LightningChartBasic;
using Arction.LightningChartBasic.Titles;
using Arction.LightningChartBasic.TypeConverters;

namespace Arction.LightningChartBasic.OverlayElements
{
	/// <summary>
	/// Overlay label shows text with background and border.
    /// 
    /// Default configuration:
    ///     Shadow
    ///         Off
	/// </summary>
	[ Serializable()]
	[ ComVisible( true ) ]
    [ Description( "Overlay label shows text with background and border." ), TypeConverter( typeof( GeneralTypeConverter ) ) ]
    public class OverlayLabel : OverlayElement
    {
		#region Constructors and destructors
		/// <summary>
		/// Construct an OverlayLabel object.
		/// </summary>
		/// <param name="iChildPropertyChangedListener">Owner component to relay events to.</param>
		public OverlayLabel( IChildPropertyChangedListener iChildPropertyChangedListener ) : base( iChildPropertyChangedListener )
		{
			// The base constructor has already built the shadow, fill and border before this runs,
			// so the label's own defaults are layered on top.
			Construct();
		}
		/// <summary>
		/// Construct an OverlayLabel object.
		/// </summary>
		internal OverlayLabel() : base()
		{
            Construct();
		}
        /// <summary>
		/// Constructor.
		/// </summary>
		private void Construct()
		{
			m_textStyle				= new Arction.LightningChartBasic.Titles.OverlayElementTextStyle( this );
			m_strText				= "Label";
			// This hides only the text shadow; the box shadow set by the base class stays visible.
			m_textStyle.m_shadow.m_bVisible	= false;
		}
		#endregion

		#region Properties
        /// <summary>
		/// Text style.
		/// </summary>
		[ Description( "Text style." ) ]
		public Arction.LightningChartBasic.Titles.OverlayElementTextStyle TextStyle
		{
			get
			{
				return m_textStyle;
			}
            set
            {
				m_textStyle		= value;
				ChildPropertyChanged( this, this, 0, "" );
			}
		}
		/// <summary>
		/// Text.
		/// </summary>
		[ Description( "Text." ) ]
		public string Text
		{
			get
			{
				return m_strText;
			}
			set
			{
				m_strText		= value;
				// Clearing the cached measurement forces the text to be measured again, so the box
				// fits the new string.
				m_textStyle.m_rectTextMeasured	= Rectangle.Empty;
				ChildPropertyChanged( this, this, 0, "" );
			}
		}
		#endregion

		#region Private internal data
		/// <summary>
		/// The constructor overwrites this default with "Label", so "Text" is never what a caller
		/// sees.
		/// </summary>
		internal string							m_strText			= "Text";
		internal OverlayElementTextStyle		m_textStyle			= null;
		#endregion
	}
}
