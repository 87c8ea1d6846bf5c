using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

using System.Runtime.Serialization;
using System.Runtime.InteropServices;

using Arction.LightningChartBasic;
using Arction.LightningChartBasic.Axes;
using Arction.LightningChartBasic.TypeConverters;

namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Legend box shows the series names in a box.
    /// </summary>
    [ComVisible(true)]
    [Serializable]
    [Description("Legend box shows the series names and line/point styles in a box.")]
    [System.ComponentModel.TypeConverter(typeof(GeneralTypeConverter))]
    public class LegendBox : IChildPropertyChangedListener, IDisposable
    {
        #region fields
        /// <summary>
        /// Is legend box visible.
        /// </summary>
        internal bool m_bVisible = false;
        /// <summary>
        /// Legend box position.
        /// </summary>
        internal LegendBoxPosition m_enumPosition;
        /// <summary>
        /// Area for the legend.
        /// </summary>
        internal Rectangle m_borderRect = new Rectangle();
        /// <summary>
        /// Legend offset.
        /// </summary>
        internal Point m_offset = new Point(0, 0);
        /// <summary>
        /// Show checkboxes.
        /// </summary>
        internal bool m_bShowCheckboxes = true;
        /// <summary>
        /// Checkbox color.
        /// </summary>
        internal Color m_colorCheckBox = Color.FromArgb(255, 100, 100, 100);
        /// <summary>
        /// Checkbox mark color.
        /// </summary>
        internal Color m_colorCheckMark = Color.FromArgb(200, Color.DarkGreen);
        /// <summary>
        /// Item font.
        /// </summary>
        internal Font m_fontItem = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Regular);
        /// <summary>
        /// Item font color.
        /// </summary>
        internal Color m_colorItem = Color.Black;
        /// <summary>
        /// Category font.
        /// </summary>
        internal Font m_fontCategory = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
        /// <summary>
        /// Category font color.
        /// </summary>
        internal Color m_colorCategory = Color.Black;
        /// <summary>
        /// Use series title color for item text.
        /// </summary>
        internal bool m_bUseSeriesTitlesColors = false;
        /// <summary>
        /// Fill.
        /// </summary>
        internal Fill m_fill = null;
        /// <summary>
        /// Shadow beneath the legend box.
        /// </summary>
        internal Shadow m_shadow;
        /// <summary>
        /// Layout.
        /// </summary>
        internal LegendBoxLayout m_enumLayout;
        /// <summary>
        /// Border width in screen pixels.
        /// </summary>
        internal int m_iBorderWidth = 1;
        /// <summary>
        /// Border color.
        /// </summary>
        internal Color m_colorBorder = Color.Black;
        /// <summary>
        /// Categorization.
        /// </summary>
        internal LegendBoxCategorization m_enumCategorization;

        /// <summary>
        /// Parent class.
        /// </summary>
        [NonSerialized]
        internal IChildPropertyChangedListener m_owner = null;
        #endregion

        #region constructors
        /// <summary>
        /// Every legend creates its own Fill and a visible Shadow, semi-transparent black and
        /// offset by (2, 2), both owned by this legend.
        /// </summary>
        public LegendBox(IChildPropertyChangedListener owner)
        {
            m_owner = owner;
            m_fill = new Fill(this);
            m_shadow = new Shadow(this);
            m_shadow.m_color = Color.FromArgb(100, Color.Black);
            m_shadow.m_offset = new Point(2, 2);
            m_shadow.m_bVisible = true;
        }
        #endregion

        #region destructors
        /// <summary>
        /// The finalizer runs the same cleanup as Dispose.
        /// </summary>
        ~LegendBox()
        {
            Dispose();
        }

        /// <summary>
        /// Only the Fill is disposed, and it is set to null so repeated calls are harmless. After
        /// Dispose the Fill property returns null. The shadow and fonts are not disposed here.
        /// </summary>
        public void Dispose()
        {
            if (m_fill != null)
            {
                m_fill.Dispose();
                m_fill = null;
            }
        }
        #endregion

        #region serialization
        /// <summary>
        /// Overrides deserialization method.
        /// </summary>
        /// <param name="context"></param>
        [OnDeserialized()]
        private void OnDeserialized(StreamingContext context)
        {
            m_shadow.m_owner = this;
            m_fill.m_owner = this;
        }
        #endregion

        #region public properties
        /// <summary>
        /// Is legend box visible.
        /// </summary>
        [Description("Is legend box visible.")]
        public bool Visible
        {
            get
            {
                return m_bVisible;
            }
            set
            {
                m_bVisible = value;
                // FreeAllSeriesLegendIcons is sent by setters that change the legend's size or placement:
                // visibility, position, offset, checkboxes, fonts, layout, border width and
                // categorization. Setters that only change a color send 0.
                this.ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeAllSeriesLegendIcons, "");
            }
        }

        /// <summary>
        /// Position.
        /// </summary>
        [Description("Position.")]
        public LegendBoxPosition Position
        {
            get
            {
                return m_enumPosition;
            }
            set
            {
                m_enumPosition = value;
                this.ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeAllSeriesLegendIcons, "");
            }
        }
        
        /// <summary>
        /// Offset from location calculated by Position property.
        /// </summary>
        [Description("Offset from location calculated by Position property.")]
        public Point Offset
        {
            get
            {
                return m_offset;
            }
            set
            {
                m_offset = value;
                this.ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeAllSeriesLegendIcons, "");
            }
        }

        /// <summary>
        /// Show checkboxes for selecting visiblity of series.
        /// </summary>
        [Description("Show checkboxes for selecting visiblity of series.")]
        public bool ShowCheckboxes
        {
            get
            {
                return m_bShowCheckboxes;
            }
            set
            {
                m_bShowCheckboxes = value;
                this.ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeAllSeriesLegendIcons, "");
            }
        }

        /// <summary>
        /// Checkbox color.
        /// </summary>
        [Description("Checkbox color.")]
        public Color CheckBoxColor
        {
            get
            {
                return m_colorCheckBox;
            }
            set
            {
                m_colorCheckBox = value;
                ChildPropertyChanged(this, this, 0u, "");
            }
        }

        /// <summary>
        /// Checkbox mark color.
        /// </summary>
        [Description("Checkbox mark color.")]
        public Color CheckMarkColor
        {
            get
            {
                return m_colorCheckMark;
            }
            set
            {
                m_colorCheckMark = value;
                ChildPropertyChanged(this, this, 0u, "");
            }
        }

        /// <summary>
        /// Item font.
        /// </summary>
        [Description("Item font.")]
        public Font ItemFont
        {
            get
            {
                return m_fontItem;
            }
            set
            {
                m_fontItem = value;
                this.ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeAllSeriesLegendIcons, "");
            }
        }

        /// <summary>
        /// Item text color.
        /// </summary>
        [Description("Item text color.")]
        public Color ItemColor
        {
            get
            {
                return m_colorItem;
            }
            set
            {
                m_colorItem = value;
                ChildPropertyChanged(this, this, 0u, "");
            }
        }

        /// <summary>
        /// Category font.
        /// </summary>
        [Description("Category font.")]
        public Font CategoryFont
        {
            get
            {
                return m_fontCategory;
            }
            set
            {
                m_fontCategory = value;
                this.ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeAllSeriesLegendIcons, "");
            }
        }

        /// <summary>
        /// Category title color.
        /// </summary>
        [Description("Category title color.")]
        public Color CategoryColor
        {
            get
            {
                return m_colorCategory;
            }
            set
            {
                m_colorCategory = value;
                ChildPropertyChanged(this, this, 0u, "");
            }
        }

        /// <summary>
        /// Use series title color.
        /// </summary>
        [Description("Use series title color.")]
        public bool UseSeriesTitlesColors
        {
            get
            {
                return m_bUseSeriesTitlesColors;
            }
            set
            {
                m_bUseSeriesTitlesColors = value;
                ChildPropertyChanged(this, this, 0u, "");
            }
        }

        /// <summary>
        /// Fill.
        /// </summary>
        [Description("Fill.")]
        public Fill Fill
        {
            get
            {
                return m_fill;
            }
            set
            {
                // The new Fill is stored as given. Its owner is not set to this legend, and the
                // previous Fill is not disposed. This setter alone sends FreeSeriesLegendIcon and
                // FreeSeriesDrawData.
                m_fill = value;
                this.ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeSeriesLegendIcon | (uint)ChildPropertyChangedFlags.FreeSeriesDrawData, "");
            }
        }

        /// <summary>
        /// Shadow beneath the legend box.
        /// </summary>
        [Description("Shadow beneath the legend box.")]
        public Shadow Shadow
        {
            get
            {
                return m_shadow;
            }
            set
            {
                // The shadow's owner is not reassigned, so its own changes reach this legend only
                // if it was already created with this owner.
                m_shadow = value;
                this.ChildPropertyChanged(this, this, 0u, "");
            }
        }

        /// <summary>
        /// Layout.
        /// </summary>
        [Description("Layout.")]
        public LegendBoxLayout Layout
        {
            get
            {
                return m_enumLayout;
            }
            set
            {
                m_enumLayout = value;
                this.ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeAllSeriesLegendIcons, "");
            }
        }

        /// <summary>
        /// Border width.
        /// </summary>
        [Description("Border width.")]
        public int BorderWidth
        {
            get
            {
                return m_iBorderWidth;
            }
            set
            {
                // Negative widths are clamped to 0.
                if (value < 0)
                    value = 0;
                m_iBorderWidth = value;
                this.ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeAllSeriesLegendIcons, "");
            }
        }

        /// <summary>
        /// Border color.
        /// </summary>
        [Description("Border color.")]
        public Color BorderColor
        {
            get
            {
                return m_colorBorder;
            }
            set
            {
                m_colorBorder = value;
                ChildPropertyChanged(this, this, 0u, "");
            }
        }

        /// <summary>
        /// Items categorization.
        /// </summary>
        [Description("Items categorization.")]
        public LegendBoxCategorization Categorization
        {
            get
            {
                return m_enumCategorization;
            }
            set
            {
                m_enumCategorization = value;
                this.ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeAllSeriesLegendIcons, "");
            }
        }
        #endregion

        #region IChildPropertyChangedListener Members
        /// <summary>
        /// The change is relayed upward with this legend as the relayer and the original source
        /// kept. With no owner the change stops here.
        /// </summary>
        public void ChildPropertyChanged(object relayer, object source, uint flags, string param)
        {
            if (this.m_owner != null)
                this.m_owner.ChildPropertyChanged(this, source, flags, param);
        }
        #endregion
    }
}
