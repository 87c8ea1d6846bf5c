/*
 * Holds the settings of a title placed next to an axis: vertical and horizontal alignment,
 * distance from the axis line and the text, on top of what BorderedFilledTitle provides. Each
 * setter stores the value as given and reports it upward through ChildPropertyChanged with the
 * TitlesChanged flag, passing this title as the source. Changing the text also clears the cached
 * measured text rectangle in the base class.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace Arction.LightningChartBasic.Titles
{
    [Serializable]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.TypeConverter(typeof(Arction.LightningChartBasic.TypeConverters.GeneralTypeConverter))]
    [System.ComponentModel.Description("Axis title.")]
    /// <summary>
    /// Axis title.
    /// </summary>
    public class AxisTitle : BorderedFilledTitle
    {
        /// <summary>
        /// Vertical alignment.
        /// </summary>
        internal AlignmentVertical m_enumVertAlign = AlignmentVertical.Center;
        /// <summary>
        /// Horizontal alignment.
        /// </summary>
        internal AlignmentHorizontal m_enumHorizAlign = AlignmentHorizontal.Center;
        /// <summary>
        /// Distance from axis.
        /// </summary>
        internal int m_iDistanceFromAxis = (int)10;
        /// <summary>
        /// Text defaults to "Title" until set; it is read and written only through the Text
        /// property.
        /// </summary>
        internal string m_strTitleText = "Title";

        public AxisTitle(IChildPropertyChangedListener owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Vertical alignment.
        /// </summary>
        [System.ComponentModel.Description("Vertical alignment.")]
        public AlignmentVertical VerticalAlign
        {
            get { return this.m_enumVertAlign; }
            set
            {
                m_enumVertAlign = value;
                // Every setter here uses the same TitlesChanged flag, so the owner cannot tell
                // from the flag alone which property changed, only that this title did.
                ChildPropertyChanged(this, this, (UInt32)DataChangedFlags.TitlesChanged, "");
            }
        }

        /// <summary>
        /// Horizontal alignment.
        /// </summary>
        [System.ComponentModel.Description("Horizontal alignment.")]
        public AlignmentHorizontal HorizontalAlign
        {
            get { return this.m_enumHorizAlign; }
            set
            {
                m_enumHorizAlign = value;
                ChildPropertyChanged(this, this, (UInt32)DataChangedFlags.TitlesChanged, "");
            }
        }

        /// <summary>
        /// Shift of title from axis baseline.
        /// </summary>
        [System.ComponentModel.Description("Title distance from axis line.")]
        public int DistanceToAxis
        {
            get { return this.m_iDistanceFromAxis; }
            set
            {
                // Value is stored without any range limit; the title class itself does not
                // interpret it.
                m_iDistanceFromAxis = value;
                ChildPropertyChanged(this, this, (UInt32)DataChangedFlags.TitlesChanged, "");
            }
        }

        /// <summary>
        /// The string value of title.
        /// </summary>
        [System.ComponentModel.Description("Title text.")]
        public string Text
        {
            get { return this.m_strTitleText; }
            set
            {
                m_strTitleText = value;
                // Clearing the cached measurement makes the next layout measure the new string,
                // since a different text can have a different size.
                base.m_rectTextMeasured = Rectangle.Empty;
                ChildPropertyChanged(this, this, (UInt32)DataChangedFlags.TitlesChanged, "");
            }
        }
    }

}
