/*
 * Describes the main chart title: an alignment within the chart, an offset and the text, built on
 * BorderedFilledTitle. The constructor replaces several base defaults with a title colour, a 16
 * point bold sans-serif font, zero angle and a visible shadow offset by 2 in each direction.
 * Setters store the value and notify the owner with the TitlesChanged flag, and changing the text
 * also clears the cached text measurement.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace Arction.LightningChartBasic.Titles
{
    [Serializable]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.TypeConverter(typeof(Arction.LightningChartBasic.TypeConverters.GeneralTypeConverter))]
    [System.ComponentModel.Description("Chart title shows title text for the chart.")]
    /// <summary>
    /// Chart title shows title text for the chart.
    /// </summary>
    public class ChartTitle : BorderedFilledTitle
    {
        /// <summary>
        /// Alignment.
        /// </summary>
        internal ChartTitleAlignment m_enumAlign = ChartTitleAlignment.TopCenter;
        /// <summary>
        /// Offset.
        /// </summary>
        internal System.Drawing.Point m_offset = new System.Drawing.Point(0, 0);
        internal string m_strTitleText = "Title";

        /// <summary>
        /// Constructor for internal use only.
        /// </summary>
        /// <param name="owner">Owner of this class.</param>
        public ChartTitle(IChildPropertyChangedListener owner)
            : base(owner)
        {
            // These assignments run after the base constructor, so they override whatever
            // BorderedFilledTitle set for colour, shadow colour, angle and font.
            m_color = DefaultColors.Title;
            m_shadow.m_color = DefaultColors.TitleShadow;
            m_dAngle = 0;
            m_font = new Font(System.Drawing.FontFamily.GenericSansSerif, 16, System.Drawing.FontStyle.Bold);

            // Turn shadow effect on always.
            m_shadow.m_bVisible = true;
            m_shadow.m_offset.X = 2;
            m_shadow.m_offset.Y = 2;
        }


        /// <summary>
        /// Alignment
        /// </summary>
        [System.ComponentModel.Description("Vertical alignment.")]
        public ChartTitleAlignment Align
        {
            get { return this.m_enumAlign; }
            set
            {
                m_enumAlign = value;
                ChildPropertyChanged(this, this, (UInt32)DataChangedFlags.TitlesChanged, "");
            }
        }


        /// <summary>
        /// Offset.
        /// </summary>
        [System.ComponentModel.Description("Title shift from it's align origin.")]
        public System.Drawing.Point Offset
        {
            get { return this.m_offset; }
            set
            {
                m_offset = value;
                ChildPropertyChanged(this, this, (UInt32)DataChangedFlags.TitlesChanged, "");
            }
        }


        /// <summary>
        /// The string value of title
        /// </summary>
        [System.ComponentModel.Description("Title text.")]
        public string Text
        {
            get { return this.m_strTitleText; }
            set
            {
                m_strTitleText = value;
                // Measured rectangle is reset to Empty so the next layout measures the new string
                // instead of reusing the old size.
                base.m_rectTextMeasured = Rectangle.Empty;
                ChildPropertyChanged(this, this, (UInt32)DataChangedFlags.TitlesChanged, "");
            }
        }
    }

}
