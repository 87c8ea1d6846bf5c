namespace Arction.LightningChartBasic.Titles
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Runtime.InteropServices;

    using Arction.LightningChartBasic.TypeConverters;

	/// <summary>
	/// Overlay elements title style.
	/// </summary>
    [ComVisible(true),Serializable,Description("Overlay elements title style."),TypeConverter(typeof(GeneralTypeConverter))]
	public class OverlayElementTextStyle : TitleBase
	{
		#region members...

		internal AlignmentVertical m_enumVertAlign = AlignmentVertical.Center;		//align type
		internal AlignmentHorizontal m_enumHorizAlign = AlignmentHorizontal.Center;

		internal Point m_offset = new Point(0,0);		//shift from align type origin
		/// <summary>
		/// The distance applies only when the text is aligned to an edge of the element. Centered
		/// text ignores it.
		/// </summary>
		internal int m_iDistance = 2;					//from marker edge in pixels (used only with above,below,left,right)

		internal bool m_bCutOnEdges = true;				//cut text on owner edges or not
		#endregion

		#region constructor...

        /// <summary>
		/// Creates a new instance of OverlayElementTextStyle.
		/// </summary>
        public OverlayElementTextStyle(IChildPropertyChangedListener owner) : base(owner)
		{
			// The constructor overrides the base defaults after the base constructor runs. Overlay
			// text has a visible shadow, 10 pt bold sans serif, white color and no rotation.
			m_shadow.m_bVisible = true;
            // A new Font is created for each instance.
            m_font = new Font(FontFamily.GenericSansSerif,10,FontStyle.Bold);
			m_color = Color.White;
			m_dAngle = 0;
		}

		#endregion


		#region public(VertAlign,HorzAlign,Offset,PixelCoord...

		/// <summary>
		/// Vertical alignment.
		/// </summary>
        [Description("Vertical alignment.")]
        public AlignmentVertical VerticalAlign
		{
			get
			{
				return this.m_enumVertAlign;
			}
			set
			{
				this.m_enumVertAlign = value;
                ChildPropertyChanged(this,this,0,"");
			}
		}


		/// <summary>
		/// Horizontal alignment.
		/// </summary>
        [Description("Horizontal alignment.")]
        public AlignmentHorizontal HorizAlign
		{
			get
			{
				return this.m_enumHorizAlign;
			}
			set
			{
				this.m_enumHorizAlign = value;
                ChildPropertyChanged(this,this,0,"");
			}
		}

		/// <summary>
		/// Text shift from it's align origin.
		/// </summary>
        [Description("Text shift from it's align origin.")]
        public Point Offset
		{
			get
			{
				return this.m_offset;
			}
			set
			{
				this.m_offset = value;
                ChildPropertyChanged(this,this,0,"");
			}
		}

		/// <summary>
		/// Text distance from element edge, if aligned to edge.
		/// </summary>
        [Description("Text distance from element edge, if aligned to edge.")]
        public int Distance
		{
			get
			{
				return this.m_iDistance;
			}
			set
			{
				this.m_iDistance = value;
                // The distance is stored without any range check, so negative values are accepted
                // and passed to layout as they are.
                ChildPropertyChanged(this,this,0,"");
			}
		}

		/// <summary>
		/// Is the text clipped on element edges.
		/// </summary>
        [Description("Is the text clipped on element edges.")]
        public bool CutOnEdges
		{
			get
			{
				return this.m_bCutOnEdges;
			}
			// By default the text is clipped at the owner's edges. Turning this off lets text
			// extend past them.
			set
			{
				this.m_bCutOnEdges = value;
                ChildPropertyChanged(this,this,0,"");
			}
		}
		#endregion

	}
}
