namespace Arction.LightningChartBasic.Titles
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Runtime.InteropServices;

    using Arction.LightningChartBasic.TypeConverters;

	/// <summary>
	/// Series title class. It's a base class for all series titles.
	/// </summary>
    [ComVisible(true),Serializable,Description("Series title class. It's a base class for all series titles."),TypeConverter(typeof(GeneralTypeConverter))]
	public class SeriesTitle : BorderedFilledTitle
    {
        #region members...

        /// <summary>
        /// Offset is a Point, so each coordinate is a whole number whichever unit the title is
        /// placed in.
        /// </summary>
        internal Point m_offset;      //can be expressed in RD or in PixelCoordinates
		                              //if RD <=> on graph or marker
		                              //if Pixels <=> on legend and pie series titles	

        internal AlignmentVertical m_enumVertAlign = AlignmentVertical.Center;		//for pie series title is center
		/// <summary>
		/// Series titles default to left alignment, while overlay text defaults to center on both
		/// axes.
		/// </summary>
		internal AlignmentHorizontal m_enumHorizAlign = AlignmentHorizontal.Left;

        internal bool m_bShowInLegendBox = true;    //show/hide series title in legend box
    	/// <summary>
    	/// This is off by default, so titles may be drawn past the graph edges unless it is set.
    	/// </summary>
    	internal bool m_bLimitInsideGraphMargins = false;	//limit series titles inside graph edges

		//legend
        internal string m_strTitleText = "Title";

        #endregion
        #region constructor...
        /// <summary>
		/// Creates a new instance of Series title.
		/// </summary>
		public SeriesTitle(IChildPropertyChangedListener owner) : base(owner)
		{
		}
		#endregion


        #region public(VertAlign,HorzAlign,Offset,PixelCoord...

        /// <summary>
		/// Vertical alignment within Y axis
		/// </summary>
        [Description("Vertical alignment within Y axis.")]
        public AlignmentVertical VerticalAlign
		{
			get
			{
                return this.m_enumVertAlign;
			}
			set
			{
                this.m_enumVertAlign = value;

                // Every setter stores the value first and then notifies the owner. That order lets
                // a listener read the new value when it redraws.
                ChildPropertyChanged(this,this,0,"");
			}
		}


        /// <summary>
		/// Horizontal alignment within X axis
		/// </summary>
        [Description("Horizontal alignment within X axis.")]
        public AlignmentHorizontal HorizontalAlign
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
		/// Title offset of its aligned position.
		/// </summary>
        [Description("Title offset of its aligned position.")]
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
		/// Enlists the series title text in Legend box of the chart.
		/// </summary>
        [Description("Enlists the series title text in Legend box of the chart.")]
        public bool ShowInLegendBox
        {
            get
            {
                return this.m_bShowInLegendBox;
            }

            set
            {
                this.m_bShowInLegendBox = value;

                // ShowInLegendBox is the only setter here that passes FreeAllSeriesLegendIcons to the owner, while
                // the others pass 0. Legend box changes are reported under a different flag than
                // plain redraws.
                ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeAllSeriesLegendIcons, "");
            }
        }

        /// <summary>
        /// If set, limits text inside graph margins area.
		/// </summary>
        [Description("If set, limits text inside graph margins area.")]
        public bool LimitInsideGraphMargins
        {
            get
            {
                return this.m_bLimitInsideGraphMargins;
            }

            set
            {
                this.m_bLimitInsideGraphMargins = value;

                ChildPropertyChanged(this, this, 0, "");
			}
		}

		#endregion


        #region public(SeriesTitleText...

        #region public(series title text...

        /// <summary>
		/// Title text.
		/// </summary>
        [Description("Title text.")]
        public string Text
        {
            get
            {
                return this.m_strTitleText;
            }

            set
            {
                this.m_strTitleText = value;
                // The cached text size is cleared so the new text is measured again. Without this,
                // layout would keep the rectangle of the old string.
                this.m_rectTextMeasured = Rectangle.Empty;

                ChildPropertyChanged(this, this, 0, "");
            }
        }

		#endregion
		#endregion


	}
}
