using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using SlimDX;
using SlimDX.Direct3D9;
using System.Runtime.Serialization;

namespace Arction.LightningChartBasic
{
	/// <summary>
	/// Bitmap fill layout.
	/// </summary>
	[Description("Bitmap fill layout.")]
	[ComVisible(true)]
	public enum BitmapFillLayout
	{
		/// <summary>
		/// Bitmap is placed to the center of the filled area.
		/// </summary>
		Center = 0,

		/// <summary>
		/// Bitmap is stretched to cover the whole filled area.
		/// </summary>
		Stretch = 1,

		/// <summary>
		/// Bitmap is tiled to cover the whole filled area.
		/// </summary>
		Tile = 2,
	}

	/// <summary>
	/// Bitmap fill.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(Arction.LightningChartBasic.TypeConverters.GeneralTypeConverter))]
	[Description("Bitmap fill.")]
	[ComVisible(true)]
	public class BitmapFill : IChildPropertyChangedListener, IDisposable
	{
		#region fields
		/// <summary>
		/// May be null. ChildPropertyChanged then does nothing.
		/// </summary>
		internal IChildPropertyChangedListener m_owner;

		internal BitmapFillLayout m_enumLayout;
		/// <summary>
		/// The GPU texture is not serialized. After deserialization only the image remains, and the
		/// texture must be built again from it.
		/// </summary>
		[NonSerialized]
		internal SlimDX.Direct3D9.Texture m_texture = null;
		/// <summary>
		/// Kept in 32bpp ARGB format by the Image setter.
		/// </summary>
		internal System.Drawing.Image m_image = null;					// Image.

		internal Color m_imageTintColor = Color.White;
		/// <summary>
		/// Changes to this value dispose the texture, which suggests the texture holds this alpha.
		/// </summary>
		internal byte m_btImageAlpha = 255;

		/// <summary>
		/// These copy the image size at assignment time, so they stay valid even if the image is
		/// later shared or replaced.
		/// </summary>
		internal int m_iImageWidth = 0;
		internal int m_iImageHeight = 0;
		#endregion // fields

		#region construction
		
		/// <summary>
		/// Initialize new bitmap fill.
		/// </summary>
		/// <param name="owner"></param>
		public BitmapFill(IChildPropertyChangedListener owner)
		{
			m_owner = owner;
		}
		#endregion // construction

		~BitmapFill()
		{
			Dispose();
		}

		/// <summary>
		/// A texture that is already disposed is left as it is. The image itself is not disposed
		/// here.
		/// </summary>
		public void Dispose()
		{
			if(m_texture != null)
			{
				if(!m_texture.Disposed)
				{
					m_texture.Dispose();
					m_texture = null;
				}
			}
		}

		#region public properties
		/// <summary>
		/// Image object.
		/// </summary>
		[Description("Image object.")]
		public System.Drawing.Image Image
		{
			get
			{
				return m_image;
			}
			set
			{
				m_image = value;
                // Images in other pixel formats are replaced by a 32bpp ARGB copy. The caller's
                // original image is then not kept.
                if (m_image != null && m_image.PixelFormat != System.Drawing.Imaging.PixelFormat.Format32bppArgb)
                    m_image = ChartTools.ConvertImageToFormat32bppArgb(m_image);

				// The texture is disposed here but the reference is not cleared, so code using
				// m_texture must check its Disposed state.
				if(m_texture != null)
					m_texture.Dispose();

				m_iImageWidth = m_image != null ? m_image.Width : 0;
				m_iImageHeight = m_image != null ? m_image.Height : 0;

				ChildPropertyChanged(this, this, 0, "");
			}
		}

		/// <summary>
		/// Image tint color.
		/// </summary>
		[Description("Image tint color.")]
		public Color ImageTintColor
		{
			get
			{
				return m_imageTintColor;
			}
			set
			{
				m_imageTintColor = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}

		/// <summary>
		/// Image alpha. 0 is transparent, 255 fully visible (opaque).
		/// </summary>
		[Description("Image alpha. 0 is transparent, 255 fully visible (opaque).")]
		public byte ImageAlpha
		{
			get
			{
				return m_btImageAlpha;
			}
			set
			{
				// An unchanged alpha returns early, which avoids disposing the texture and
				// redrawing.
				if(value == m_btImageAlpha)
					return;

				m_btImageAlpha = value;

				if(m_texture != null)
					m_texture.Dispose();

				ChildPropertyChanged(this, this, 0, "");
			}
		}

		/// <summary>
		/// Fill layout.
		/// </summary>
		[Description("Fill layout.")]
		public BitmapFillLayout Layout
		{
			get
			{
				return m_enumLayout;
			}
			set
			{
				m_enumLayout = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}
		#endregion // public properties

		#region updating
		/// <summary>
		/// Called when any of the child objects has changed.
		/// </summary>
		/// <param name="relayer"></param>
		/// <param name="source"></param>
		/// <param name="flags"></param>
		/// <param name="param"></param>
		public void ChildPropertyChanged(object relayer, object source, uint flags, string param)
		{
			// The relayer is replaced with this fill, while the original source and flags are
			// passed up unchanged.
			if(m_owner != null)
				m_owner.ChildPropertyChanged(this, source, flags, param);
		}
		#endregion // updating

		#region Serialization

		#region onDeserialized
		[OnDeserialized]
		protected void OnDeserialized(StreamingContext context)
		{
		}
		#endregion



		#endregion
	
		#region internal
		/// <summary>
		/// With shallowBitmapCopyOnly the image and texture are shared, so disposing either fill
		/// affects the other. A deep copy clones the image but leaves the texture null.
		/// </summary>
		internal static BitmapFill Clone(BitmapFill bitmapFill, bool shallowBitmapCopyOnly)
		{	// shallowBitmapCopyOnly: only m_image and m_texture are set by reference not by a copy
			if(bitmapFill == null) return null;

			BitmapFill bitmapFillNew = new BitmapFill(bitmapFill.m_owner);

			bitmapFillNew.m_enumLayout = bitmapFill.m_enumLayout;
			bitmapFillNew.m_iImageHeight = bitmapFill.m_iImageHeight;
			bitmapFillNew.m_iImageWidth = bitmapFill.m_iImageWidth;
			bitmapFillNew.m_imageTintColor = bitmapFill.m_imageTintColor;
			bitmapFillNew.m_btImageAlpha = bitmapFill.m_btImageAlpha;

			if(shallowBitmapCopyOnly)
			{
				bitmapFillNew.m_image = bitmapFill.m_image;
				bitmapFillNew.m_texture = bitmapFill.m_texture;
			}
			else
			{
				if(bitmapFill.m_image != null)
					bitmapFillNew.m_image = (System.Drawing.Image)bitmapFill.m_image.Clone();
			}

			return bitmapFillNew;
		}
		#endregion
	}
}
