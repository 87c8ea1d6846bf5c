/*
 * Holds the style settings of a miniature axes indicator: visibility, colour, direction, size,
 * line thickness, alignment, offset and two label styles. Each property setter stores its value
 * and then calls ChildPropertyChanged, which passes the change on to the owner with this object as
 * relayer. The two MiniScaleTitle labels are created with this object, so their changes can travel
 * up the same path. The owner is not serialized, while OnDeserialized points both labels back at
 * this instance.
 */
using System;
using System.Drawing;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using Arction.LightningChartBasic.Titles;
using Arction.LightningChartBasic.TypeConverters;

namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Represents a mini size dimension.
    /// </summary>
    [Description("Miniscale represents a miniature axes equivalent.")]
    [Serializable()]
    [System.Runtime.InteropServices.ComVisible(true)]
    [TypeConverter(typeof(GeneralTypeConverter))]
    public class MiniScale : IChildPropertyChangedListener
    {
        #region Private data

        internal bool m_bVisible = true;
        /// <summary>
        /// The owner is left out of serialization, so after deserializing it holds null and
        /// ChildPropertyChanged forwards nothing while it stays null.
        /// </summary>
        [NonSerialized]
        internal IChildPropertyChangedListener m_owner = null;
        /// <summary>
        /// An alpha of 160 out of 255 makes the default green partly transparent.
        /// </summary>
        internal Color m_color = Color.FromArgb(160, Color.Green);
        internal VerticalDirection m_enumDirection = VerticalDirection.Up;
        internal bool m_bShowX = true;
        internal bool m_bShowY = true;
        /// <summary>
        /// The default preferred size is 60 by 60.
        /// </summary>
        internal System.Drawing.Size m_preferredSize = new Size(60, 60);

        /// <summary>
        /// The Thickness setter keeps values between 1 and 20, and the default of 4 lies in that
        /// range. Internal code that writes this field directly skips that clamp.
        /// </summary>
        internal int m_iThickness = 4;
        internal AlignmentVertical m_enumVertAlign = AlignmentVertical.Center;
        internal AlignmentHorizontal m_enumHorizAlign = AlignmentHorizontal.Right;
        internal Point m_offset = new Point(0, 0);

        internal MiniScaleTitle m_labelX = null;
        internal MiniScaleTitle m_labelY = null;

        #endregion
        #region ctor
        /// <summary>
        /// Creates a new MiniScale for the given owner.
        /// </summary>
        public MiniScale(IChildPropertyChangedListener owner)
        {
            m_owner = owner;

            // Both labels receive this instance, the same object that OnDeserialized later assigns
            // as each label's m_owner.
            m_labelX = new MiniScaleTitle(this);
            m_labelX.m_font = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
            m_labelX.m_color = Color.DarkCyan;
            m_labelX.m_enumAlign = Alignment.Far;
            // The X label is aligned Far and the Y label Center, and both sit at distance 5 in
            // bold sans-serif 10.
            m_labelX.m_iDistance = 5;

            m_labelY = new MiniScaleTitle(this);
            m_labelY.m_font = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
            m_labelY.m_color = Color.DarkCyan;
            m_labelY.m_enumAlign = Alignment.Center;
            m_labelY.m_iDistance = 5;
        }

        #endregion
        #region Public properties
        /// <summary>
        /// Is miniscale visible or not.
        /// </summary>
        [Description("Is miniscale visible or not.")]
        public bool Visible
        {
            set
            {
                this.m_bVisible = value;
                // Every setter in this class reports the same way: this object as both relayer and
                // source, flags 0 and an empty parameter string.
                ChildPropertyChanged(this, this, 0, "");
            }
            get { return this.m_bVisible; }
        }
        /// <summary>
        /// Runs after the object has been deserialized and sets both labels' owner to this
        /// instance, so they refer to the restored MiniScale.
        /// </summary>
        [OnDeserialized()]
        protected void OnDeserialized(StreamingContext context)
        {
            //add owners...
            this.m_labelX.m_owner = this;
            this.m_labelY.m_owner = this;
        }
        /// <summary>
        /// Color.
        /// </summary>
        [Description("Color.")]
        public Color Color
        {
            get { return this.m_color; }
            set { this.m_color = value; ChildPropertyChanged(this, this, 0, ""); }
        }

        /// <summary>
        /// Y line direction.
        /// </summary>
        [Description("Y line direction.")]
        public VerticalDirection Direction
        {
            get { return this.m_enumDirection; }
            set { this.m_enumDirection = value; ChildPropertyChanged(this, this, 0, ""); }
        }
        /// <summary>
        /// Show X dimension.
        /// </summary>
        [Description("Show X dimension.")]
        public bool ShowX
        {
            get { return m_bShowX; }
            set { m_bShowX = value; ChildPropertyChanged(this, this, 0, ""); }
        }
        /// <summary>
        /// Show Y dimension.
        /// </summary>
        [Description("Show Y dimension.")]
        public bool ShowY
        {
            get { return m_bShowY; }
            set { m_bShowY = value; ChildPropertyChanged(this, this, 0, ""); }
        }
        /// <summary>
        /// Preferred size.
        /// </summary>
        [Description("Preferred size.")]
        public Size PreferredSize
        {
            get { return this.m_preferredSize; }
            set { this.m_preferredSize = value; ChildPropertyChanged(this, this, 0, ""); }
        }
        /// <summary>
        /// Dimension lines thickness.
        /// </summary>
        [Description("Dimension lines thickness.")]
        public int Thickness
        {
            get { return this.m_iThickness; }
            set
            {
                // For example, 0 becomes 1 and 25 becomes 20. The change notification is sent even
                // when the value was clamped.
                if (value < 1)
                    value = 1;
                if (value > 20)
                    value = 20;
                this.m_iThickness = value;
                ChildPropertyChanged(this, this, 0, "");
            }
        }

        /// <summary>
        /// Vertical alignment.
        /// </summary>
        [Description("Vertical alignment.")]
        public AlignmentVertical VerticalAlign
        {
            get { return this.m_enumVertAlign; }
            set { this.m_enumVertAlign = value; ChildPropertyChanged(this, this, 0, ""); }
        }

        /// <summary>
        /// Horizontal alignment.
        /// </summary>
        [Description("Horizontal alignment.")]
        public AlignmentHorizontal HorizontalAlign
        {
            get { return this.m_enumHorizAlign; }
            set { this.m_enumHorizAlign = value; ChildPropertyChanged(this, this, 0, ""); }
        }

        /// <summary>
        /// Offset from position set by HorizontalAlign and VerticalAlign.
        /// </summary>
        [Description("Offset from position set by HorizontalAlign and VerticalAlign.")]
        public Point Offset
        {
            get { return this.m_offset; }
            set { this.m_offset = value; ChildPropertyChanged(this, this, 0, ""); }
        }

        /// <summary>
        /// X dimension label style.
        /// </summary>
        [Description("X dimension label style.")]
        public MiniScaleTitle LabelX
        {
            get { return this.m_labelX; }
            // Only the reference is replaced here: the owner of the assigned title is not touched,
            // and a null value is accepted. LabelY below works the same way.
            set { this.m_labelX = value; ChildPropertyChanged(this, this, 0, ""); }
        }

        /// <summary>
        /// Y dimension label style.
        /// </summary>
        [Description("Y dimension label style.")]
        public MiniScaleTitle LabelY
        {
            get { return this.m_labelY; }
            set { this.m_labelY = value; ChildPropertyChanged(this, this, 0, ""); }
        }
        #endregion

        #region Event handlers for inner property change updates
        /// <summary>
        /// Forwards a change to the owner with this object substituted as relayer, keeping source,
        /// flags and param unchanged. For example, if LabelX reports with itself as source, the
        /// owner receives relayer = this MiniScale and source = LabelX. With no owner the call does
        /// nothing.
        /// </summary>
        public void ChildPropertyChanged(object relayer, object source, uint flags, string param)
        {
            if (this.m_owner != null)
                this.m_owner.ChildPropertyChanged(this, source, flags, param);
        }
        #endregion
    } //class MiniScale
}//namespace
