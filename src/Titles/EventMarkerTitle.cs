/*
 * Holds the text and placement of a title drawn near an event marker: vertical and horizontal
 * alignment, distance from the symbol and the text itself, on top of what BorderedFilledTitle
 * provides. Each property setter stores the value and then calls ChildPropertyChanged so the owner
 * is told of the change. The Text setter also clears the measured text rectangle so the size is
 * worked out again.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Arction.LightningChartBasic.ChartEditor;
using Arction.LightningChartBasic.TypeConverters;

namespace Arction.LightningChartBasic.Titles
{
    [Serializable()]
    [ComVisible(true)]
    [TypeConverter(typeof(GeneralTypeConverter))]
    [Description("Event marker title shows text near an event marker.")]
    public class EventMarkerTitle : BorderedFilledTitle
    {
        /// <summary>
        /// Defaults: below the marker, centred horizontally, 2 apart from the symbol, with the text
        /// "*".
        /// </summary>
        internal AlignmentVertical m_enumVertAlign = AlignmentVertical.Bottom;
        internal AlignmentHorizontal m_enumHorizAlign = AlignmentHorizontal.Center;
        internal int m_iDistance = 2;
        internal string m_strTitleText = "*";

        // ------------------- custom initializers ------------------ //

        public EventMarkerTitle(IChildPropertyChangedListener owner)
            : base(owner)
        {
            // The owner-only constructor hides the shadow and sets a 9-point generic sans-serif
            // font.
            m_shadow.m_bVisible = false;
            m_font = new Font(FontFamily.GenericSansSerif, 9.0f);
        }

        public EventMarkerTitle(IChildPropertyChangedListener owner,
                         string text, AlignmentHorizontal horizAlign, AlignmentVertical vertAlign, Font font,
                         Color color, double angle, int distance, Shadow shadow)
            : base(null)
        {
            // The owner is passed to base as null and assigned here instead; every other field
            // comes from the arguments, with no defaults applied.
            m_owner = owner;
            m_strTitleText = text;
            m_enumVertAlign = vertAlign;
            m_enumHorizAlign = horizAlign;
            m_font = font;
            m_color = color;
            m_dAngle = angle;
            m_shadow = shadow;
            m_iDistance = distance;
            // A given shadow is given this title as its owner so its changes report here; a null
            // shadow stays null.
            if (m_shadow != null) m_shadow.m_owner = this;
        }

        // --------------------- Properties ------------------------------- //

        [Description("Vertical alignment.")]
        public AlignmentVertical VerticalAlign
        {
            get
            {
                return m_enumVertAlign;
            }
            set
            {
                // ChildPropertyChanged runs after the field is set in each setter, so the owner
                // sees the new value.
                m_enumVertAlign = value;

                // Sends alert message to chart.
                ChildPropertyChanged(this, this, 0, "");
            }
        }

        [Description("Horizontal alignment.")]
        public AlignmentHorizontal HorizontalAlign
        {
            get
            {
                return m_enumHorizAlign;
            }
            set
            {
                m_enumHorizAlign = value;

                // Sends alert message to chart.
                ChildPropertyChanged(this, this, 0, "");
            }
        }

        [Description("Text distance from symbol.")]
        public int Distance
        {
            get
            {
                return m_iDistance;
            }
            set
            {
                m_iDistance = value;

                // Sends alert message to chart.
                ChildPropertyChanged(this, this, 0, "");
            }
        }

        [Description("Title text.")]
        public string Text
        {
            get
            {
                return m_strTitleText;
            }
            set
            {
                m_strTitleText = value;

                // This makes sure that the dimensions are recalculated on next render.
	            m_rectTextMeasured = Rectangle.Empty;
                // Sends alert message to chart.
                ChildPropertyChanged(this, this, 0, "");
            }
        }
    }
}
