using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

using Arction.LightningChartBasic.TypeConverters;

namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Shadow class shows a shadow behind it's master object.
    /// </summary>
    [ComVisible(true),Serializable,Description("Shadow class shows a shadow behind it's master object."),TypeConverter(typeof(GeneralTypeConverter))]
    public class Shadow : IChildPropertyChangedListener
	{
        /// <summary>
        /// The default shadow is black at alpha 160, about 63% opacity, offset one pixel right and
        /// one pixel down.
        /// </summary>
        internal Color m_color = Color.FromArgb(160, Color.Black);

        internal bool m_bVisible = true;              	//shadow visibility flag
        internal Point m_offset = new Point(1, 1);		//shadow offset in pixels from sample origin, depends on BaseInfo type

        /// <summary>
        /// The owner is not serialized, so after deserialization it is null. Until an owner is
        /// assigned again, property changes are not reported to anyone.
        /// </summary>
        [NonSerialized]
        internal IChildPropertyChangedListener m_owner = null;

        /// <summary>
		/// Creates a new instance of Shadow class.
		/// </summary>
        public Shadow(IChildPropertyChangedListener owner)
		{
            m_owner = owner;
		}

		#region public(Color,Offset,ShadowVisibility...

		/// <summary>
		/// Color.
		/// </summary>
        [Description("Color.")]
        public Color Color
		{
			get
			{
                return this.m_color;
			}
			set
			{
                this.m_color = value;
                ChildPropertyChanged(this,this,0,"");
			}
		}

		/// <summary>
		/// Is shadow visible or not.
		/// </summary>
        [Description("Is shadow visible or not.")]
        public bool Visible
		{
			get
			{
                return this.m_bVisible;
			}
			set
			{
                this.m_bVisible = value;
				ChildPropertyChanged(this,this,0,"");
			}
		}

		/// <summary>
		/// Shadow offset from the object.
		/// </summary>
        [Description("Shadow offset from the object.")]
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
		#endregion

        /// <summary>
        /// The relayer argument is replaced with this shadow before the call is passed on, so the
        /// owner sees which child relayed it. The original source is kept unchanged.
        /// </summary>
        public void ChildPropertyChanged(object relayer,object source, uint flags, string param)
        {
            // A shadow without an owner still stores its values but tells no one about the change.
            if (m_owner != null)
                m_owner.ChildPropertyChanged(this, source, flags, param);
        }
	}
}
