/*
 * PointShapeStyle holds the look of a point marker: size, rotation angle, three colors, a
 * gradient, a border, the shape, and an optional bitmap with its alpha level and tint. Each setter
 * stores its value and calls ChildPropertyChanged with flags 0, which forwards to the owner with
 * this style as relayer. BitmapAlphaLevel is the one setter that reports only when its value
 * actually changes. When Shape is Bitmap and UseImageSize is true, Width and Height are
 * overwritten from the bitmap's pixel size, whether the last change was to Shape, BitmapImage or
 * UseImageSize. Those pixel sizes are cached in m_iBitmapImageWidth and m_iBitmapImageHeight. A
 * SlimDX Direct3D texture is held outside serialization; setting a new bitmap or a different alpha
 * level disposes it.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;


using System.Runtime.InteropServices;

using Arction.LightningChartBasic.Axes;
using Arction.LightningChartBasic.TypeConverters;

namespace Arction.LightningChartBasic
{
    /// <summary>
    /// The owner and the texture are marked NonSerialized, so after deserialization both are null.
    /// </summary>
    [ComVisible(true)]
    [Serializable]
    [Description("Shape style.")]
    [TypeConverter(typeof(GeneralTypeConverter))]
    public class PointShapeStyle : IChildPropertyChangedListener, IDisposable
    {
        #region fields
        /// <summary>
        /// Parent class.
        /// </summary>
        [NonSerialized]
        internal IChildPropertyChangedListener m_owner = null;
        /// <summary>
        /// Width.
        /// </summary>
        internal float m_fWidth = 4;
        /// <summary>
        /// Height.
        /// </summary>
        internal float m_fHeight = 4;
        /// <summary>
        /// Color 1.
        /// </summary>
        internal Color m_color1 = Color.Green;
        /// <summary>
        /// Color 2.
        /// </summary>
        internal Color m_color2 = Color.Red;
        /// <summary>
        /// Color 3.
        /// </summary>
        internal Color m_color3 = Color.Red;
        /// <summary>
        /// Shape angle in degrees.
        /// </summary>
        internal float m_fAngle = 0;
        /// <summary>
        /// Gradient direction.
        /// </summary>
        internal Direction m_enumLinearGradientDirection = Direction.Down;
        /// <summary>
        /// Gradient fill.
        /// </summary>
        internal GradientFill m_enumGradientFill = GradientFill.Edge;
        /// <summary>
        /// Border width.
        /// </summary>
        internal float m_fBorderWidth = 1;
        /// <summary>
        /// Border color.
        /// </summary>
        internal Color m_colorBorder = Color.FromArgb(128, Color.Black);
        /// <summary>
        /// Shape.
        /// </summary>
        internal Shape m_enumShape = Shape.Rectangle;
        /// <summary>
        /// Bitmap image.
        /// </summary>
        internal Image m_bitmapImage = null;
        /// <summary>
        /// Bitmap alpha level.
        /// </summary>
        internal byte m_btBitmapAlphaLevel = 255;
        /// <summary>
        /// Bitmap width.
        /// </summary>
        internal int m_iBitmapImageWidth = 0;
        /// <summary>
        /// Bitmap height.
        /// </summary>
        internal int m_iBitmapImageHeight = 0;
        /// <summary>
        /// Bitmap image tint color.
        /// </summary>
        internal Color m_colorBitmapImageTint = Color.White;
        /// <summary>
        /// Whether to use bitmap image size.
        /// </summary>
        internal bool m_bUseImageSize = true;

        /// <summary>
        /// Whether to allow deletion of DirectX texture.
        /// </summary>
        internal bool m_bAllowTextureDispose = true;
        /// <summary>
        /// DirectX texture.
        /// </summary>
        [NonSerialized]
        internal SlimDX.Direct3D9.Texture m_texture = null;
        #endregion

        #region constructors
        /// <summary>
        /// This constructor keeps the field defaults: a 4 by 4 rectangle, colors green, red and
        /// red, an edge gradient pointing down, a border of width 1 in half-transparent black, no
        /// bitmap, and UseImageSize true.
        /// </summary>
        public PointShapeStyle(IChildPropertyChangedListener owner)
        {
            this.m_owner = owner;
        }

       /// <summary>
        /// Creates style.
       /// </summary>
       /// <param name="owner"></param>
        public PointShapeStyle(IChildPropertyChangedListener owner, Shape shape, Color color1, Color color2, Color color3, Color borderColor, float width, float height, float borderWidth, float angle, GradientFill gradientFill, Direction linearGradientDirection, Image bitmapImage)
        {
            // Values are stored exactly as given. A negative border width is not clamped here, a
            // bitmap is not converted to 32bpp ARGB, and Width and Height are not replaced by the
            // image size even when the shape is Bitmap.
            this.m_owner = owner;
            this.m_enumShape = shape;
            this.m_color1 = color1;
            this.m_color2 = color2;
            this.m_color3 = color3;
            this.m_fWidth = width;
            this.m_fHeight = height;
            this.m_fAngle = angle;
            this.m_enumGradientFill = gradientFill;
            this.m_enumLinearGradientDirection = linearGradientDirection;
            this.m_colorBorder = borderColor;
            this.m_fBorderWidth = borderWidth;
            this.m_bitmapImage = bitmapImage;

            // The cache is filled only for a non-null image. For example, a 16×24 image gives
            // width 16 and height 24, while a null image leaves both at 0.
            if (m_bitmapImage != null)
            {
                m_iBitmapImageWidth = m_bitmapImage.Width;
                m_iBitmapImageHeight = m_bitmapImage.Height;
            }
        }
        #endregion

        #region public properties
        /// <summary>
        /// Width.
        /// </summary>
        [Description("Width.")]
        public float Width
        {
            get
            {
                return m_fWidth;
            }
            set
            {
                m_fWidth = value;
                this.ChildPropertyChanged(this, this, 0u, "");
            }
        }

        /// <summary>
        /// Height.
        /// </summary>
        [Description("Height.")]
        public float Height
        {
            get
            {
                return m_fHeight;
            }
            set
            {
                m_fHeight = value;
                this.ChildPropertyChanged(this, this, 0u, "");
            }
        }

        /// <summary>
        /// Color 1.
        /// </summary>
        [Description("Color 1.")]
        public Color Color1
        {
            get
            {
                return m_color1;
            }
            set
            {
                m_color1 = value;
                this.ChildPropertyChanged(this, this, 0u, "");
            }
        }

        /// <summary>
        /// Color 2.
        /// </summary>
        [Description("Color 2.")]
        public Color Color2
        {
            get
            {
                return m_color2;
            }
            set
            {
                m_color2 = value;
                this.ChildPropertyChanged(this, this, 0u, "");
            }
        }

        /// <summary>
        /// Color 3. Not used in all shapes.
        /// </summary>
        [Description("Color 3. Not used in all shapes.")]
        public Color Color3
        {
            get
            {
                return m_color3;
            }
            set
            {
                m_color3 = value;
                this.ChildPropertyChanged(this, this, 0u, "");
            }
        }

        /// <summary>
        /// Point rotation angle in degrees.
        /// </summary>
        [Description("Point rotation angle in degrees.")]
        public float Angle
        {
            get
            {
                return m_fAngle;
            }
            set
            {
                m_fAngle = value;
                ChildPropertyChanged(this, this, 0u, "");
            }
        }


        /// <summary>
        /// Gradient direction.
        /// </summary>
        [Description("Gradient direction.")]
        public Direction LinearGradientDirection
        {
            get
            {
                return m_enumLinearGradientDirection;
            }
            set
            {
                m_enumLinearGradientDirection = value;
                this.ChildPropertyChanged(this, this, 0u, "");
            }
        }

        /// <summary>
        /// Gradient fill.
        /// </summary>
        [Description("Gradient fill.")]
        public GradientFill GradientFill
        {
            get
            {
                return m_enumGradientFill;
            }
            set
            {
                m_enumGradientFill = value;
                this.ChildPropertyChanged(this, this, 0u, "");
            }
        }

        /// <summary>
        /// Border width.
        /// </summary>
        [Description("Border width.")]
        public float BorderWidth
        {
            get
            {
                return m_fBorderWidth;
            }
            set
            {
                // A negative width is clamped, so -2 is stored as 0.
                if (value < 0)
                    value = 0;

                m_fBorderWidth = value;
                this.ChildPropertyChanged(this, this, 0u, "");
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
                this.ChildPropertyChanged(this, this, 0u, "");
            }
        }


        /// <summary>
        /// Shape.
        /// </summary>
        [Description("Shape.")]
        public Shape Shape
        {
            get
            {
                return m_enumShape;
            }
            set
            {
                m_enumShape = value;

                // This uses the cached image size, so with no bitmap the point becomes 0×0.
                // Switching from Bitmap to another shape does not restore the earlier Width and
                // Height.
                if (m_enumShape == Shape.Bitmap && m_bUseImageSize)
                {
                    this.m_fHeight = m_iBitmapImageHeight;
                    this.m_fWidth = m_iBitmapImageWidth;
                }

                this.ChildPropertyChanged(this, this, 0u, "");
            }
        }


        /// <summary>
        /// Bitmap image, which is used when Shape is set to 'Bitmap'.
        /// </summary>
        [Description("Bitmap image, which is used when Shape is set to 'Bitmap'.")]
        public Image BitmapImage
        {
            get
            {
                return m_bitmapImage;
            }
            set
            {
                m_bitmapImage = value;

                // Images are stored as 32bpp ARGB, so an image in another format is replaced here
                // by a converted one. A null value clears the image.
                if (m_bitmapImage != null && m_bitmapImage.PixelFormat != System.Drawing.Imaging.PixelFormat.Format32bppArgb)
                    m_bitmapImage = ChartTools.ConvertImageToFormat32bppArgb(m_bitmapImage);

                // Any texture held at this point is disposed whenever a new image is set,
                // including null.
                if (m_texture != null)
                    m_texture.Dispose();

                // Setting null sets both cached sizes to 0. A 32×32 image sets both to 32.
                m_iBitmapImageWidth = m_bitmapImage != null ? m_bitmapImage.Width : 0;
                m_iBitmapImageHeight = m_bitmapImage != null ? m_bitmapImage.Height : 0;

                // When the shape is Bitmap, size follows the new image at once, so setting a 48×20
                // image makes Width 48 and Height 20.
                if (m_enumShape == Shape.Bitmap && m_bUseImageSize)
                {
                    this.m_fHeight = m_iBitmapImageHeight;
                    this.m_fWidth = m_iBitmapImageWidth;
                }

                this.ChildPropertyChanged(this, this, 0u, "");
            }
        }


        /// <summary>
        /// Bitmap alpha level.
        /// </summary>
        [Description("Bitmap alpha level.")]
        public byte BitmapAlphaLevel
        {
            get
            {
                return m_btBitmapAlphaLevel;
            }
            set
            {
                // Setting the current level leaves the texture in place and sends no notification.
                if (value != m_btBitmapAlphaLevel)
                {
                    m_btBitmapAlphaLevel = value;
                    if (m_texture != null)
                        m_texture.Dispose();

                    this.ChildPropertyChanged(this, this, 0u, "");
                }
            }
        }

        /// <summary>
        /// Bitmap image tint color. Keep it White to display it normally.
        /// </summary>
        [Description("Bitmap image tint color. Keep it White to display it normally.")]
        public Color BitmapImageTintColor
        {
            get
            {
                return m_colorBitmapImageTint;
            }
            set
            {
                m_colorBitmapImageTint = value;
                this.ChildPropertyChanged(this, this, 0u, "");
            }
        }

        /// <summary>
        /// Sets Width and Height properties from bitmap image dimensions.
        /// </summary>
        [Description("Sets Width and Height properties from bitmap image dimensions.")]
        public bool UseImageSize
        {
            get
            {
                return m_bUseImageSize;
            }
            set
            {
                m_bUseImageSize = value;

                // The size is copied only if a bitmap exists, the new value is true and the shape
                // is Bitmap. Setting false keeps whatever Width and Height are current.
                if (m_bitmapImage != null && value != false && m_enumShape == Shape.Bitmap)
                {
                    this.m_fHeight = m_bitmapImage.Height;
                    this.m_fWidth = m_iBitmapImageWidth;
                }

                this.ChildPropertyChanged(this, this, 0u, "");
            }
        }
        #endregion

        #region destructors
        /// <summary>
        /// The finalizer runs the same texture release as Dispose.
        /// </summary>
        ~PointShapeStyle()
        {
            Dispose();
        }

        /// <summary>
        /// Only the texture is released here, and only while m_bAllowTextureDispose is true; with
        /// that flag false the texture is kept. The bitmap image itself is not disposed.
        /// </summary>
        public void Dispose()
        {
            if (m_texture != null && m_bAllowTextureDispose)
            {
                m_texture.Dispose();
                m_texture = null;
            }
        }
        #endregion
        #region IChildPropertyChangedListener Members

        /// <summary>
        /// The source is passed through unchanged and this style becomes the relayer. With no
        /// owner, the change is dropped.
        /// </summary>
        public void ChildPropertyChanged(object relayer, object source, uint flags, string param)
        {
            if (this.m_owner != null)
                this.m_owner.ChildPropertyChanged(this, source, flags, param);
        }

        #endregion
    }
}
