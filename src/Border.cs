/*
 * Holds a border's two colors, style and width. Each setter stores the value and then calls
 * ChildPropertyChanged with flags 0 and an empty string. That call passes the change to the owner
 * given to the constructor, with this object as the relayer.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Drawing;

namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Border options of its master object.
    /// </summary>
        [Serializable]
        [ComVisible(true)]
        [TypeConverter(typeof(TypeConverters.GeneralTypeConverter))]
        [Description("Shadow class shows a shadow behind it's master object.")]
        public class Border : IChildPropertyChangedListener
        {
            internal Color m_color1 = Color.Gray;
            internal Color m_color2 = Color.Black;
            internal BorderType m_style = BorderType.Inner;
            internal float m_fWidth = 2;
            /// <summary>
            /// Not serialized, so it is null after deserialization, and ChildPropertyChanged passes
            /// nothing on until it is assigned again.
            /// </summary>
            [NonSerialized]
            internal IChildPropertyChangedListener m_owner = null;
            public Border(IChildPropertyChangedListener owner)
            {
                m_owner = owner;
            }

            /// <summary>
            /// Primary color.
            /// </summary>
            [Description("Primary color.")]
            public Color Color1
            {
                get	{ return m_color1; }
                set	
                {
                    m_color1 = value;
                    // Flags 0 marks a plain property change with no special request, unlike the
                    // flagged notifications used elsewhere.
                    ChildPropertyChanged(this, this, 0, "");
                }
            }

            /// <summary>
            /// Secondary color.
            /// </summary>
            [Description("Secondary color.")]
            public Color Color2
            {
                get { return m_color2; }
                set
                {
                    m_color2 = value;
                    ChildPropertyChanged(this, this, 0, "");
                }
            }

            /// <summary>
            /// Border style.
            /// </summary>
            [Description("Border style.")]
            public BorderType Style
            {
                get { return m_style; }
                set
                {
                    m_style = value;
                    ChildPropertyChanged(this, this, 0, "");
                }
            }

            /// <summary>
            /// Border width.
            /// </summary>
            [Description("Border width.")]
            public float Width
            {
                get { return m_fWidth; }
                set
                {
                    // Negative widths are clamped, so -3 is stored as 0. There is no upper limit.
                    if (value < 0)
                        value = 0;

                    m_fWidth = value;
                    ChildPropertyChanged(this, this, 0, "");
                }
            }

            #region IChildPropertyChangedListener Members

            /// <summary>
            /// Only the relayer argument is replaced, with this object. The original source goes
            /// through unchanged, so the owner can still tell which object started the change. With
            /// no owner the call does nothing.
            /// </summary>
            public void ChildPropertyChanged(
                object relayer,
                object source,
                uint flags,
                string param)
            {
                if(m_owner != null)
                    m_owner.ChildPropertyChanged(this, source, flags, param);
            }
            #endregion
        }
}
