/*
 * Holds the length, visibility, alignment and color of an axis's ticks and reports each change to
 * an owning listener. Every property setter stores its value and then calls ChildPropertyChanged
 * with flags 0 and an empty parameter, which relays the change to the owner. The owner field is
 * marked NonSerialized, so after deserialization it is null and changes go unreported.
 */
using Arction.LightningChartBasic;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Arction.LightningChartBasic.TypeConverters;
using System.Runtime.InteropServices;

namespace Arction.LightningChartBasic.Axes
{
    [Serializable]
    [ComVisible(true)]
    [TypeConverter(typeof(GeneralTypeConverter))]
    [Description("Axis tick style class.")]
    public class AxisTickStyle : IChildPropertyChangedListener
    {
        internal AxisBase m_axis = null;
        internal int m_iLineLength = 5;
        internal bool m_bVisible = true;
        internal Alignment m_enumAlignment = Alignment.Center;
        private Color m_color = Color.Black;
        [NonSerialized]
        internal IChildPropertyChangedListener m_owner = null;

        /// <summary>
        /// The constructor overrides the field initializers, so a new instance starts with Near
        /// alignment and a Red color rather than Center and Black.
        /// </summary>
        public AxisTickStyle(IChildPropertyChangedListener owner)
        {
            m_owner = owner;
            m_iLineLength = 5;
            m_enumAlignment = Alignment.Near;
            m_color = Color.Red;
        }

        [Description("Line length.")]
        public int LineLength
        {
            get
            {
                return m_iLineLength;
            }
            set
            {
                // Clamps the length to the range 0 to 20: 25 stores 20 and -3 stores 0. The
                // notification is sent even when the stored value does not change.
                if (value < 0)
                {
                    m_iLineLength = 0;
                }
                else if (value > 20)
                {
                    m_iLineLength = 20;
                }
                else
                    m_iLineLength = value;
                ChildPropertyChanged(this, this, 0, "");
            }
        }

        [Description("Are division ticks visible or not.")]
        public bool Visible
        {
            get
            {
                return m_bVisible;
            }
            set
            {
                m_bVisible = value;
                ChildPropertyChanged(this, this, 0, "");
            }
        }
        [Description("Tick alignment.")]
        public Alignment Alignment
        {
            get
            {
                return m_enumAlignment;
            }
            set
            {
                m_enumAlignment = value;
                ChildPropertyChanged(this, this, 0, "");
            }
        }
        [Description("Line color.")]
        [RefreshProperties(RefreshProperties.All)]
        public Color Color
        {
            get
            {
                return m_color;
            }
            set
            {
                m_color = value;
                ChildPropertyChanged(this, this, 0, "");
            }
        }

        #region IChildPropertyChangedListener Members

        public void ChildPropertyChanged(object relayer, object source, uint flags, string param)
        {
            // With no owner the change is silently dropped. The relayer becomes this object while
            // source passes through unchanged, so listeners further up still see where the change
            // started.
            if (m_owner != null)
                m_owner.ChildPropertyChanged(this, source, flags, param);
        }

        #endregion
        public override string ToString()
        {
            return "Tick style";
        }
    }
}
