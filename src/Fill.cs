using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Arction.LightningChartBasic
{
	/// <summary>
	/// Fill class that can be applied to a rectangle.
	/// </summary>
	[System.Serializable()]
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]
	[TypeConverter(typeof(TypeConverters.GeneralTypeConverter))]
	[Description("Fill class that can be applied to a rectangle.")]
	public class Fill : IChildPropertyChangedListener, IDisposable
	{
		[NonSerialized()]
		internal IChildPropertyChangedListener m_owner;

		internal RectFillStyle m_enumStyle = RectFillStyle.ColorOnly;
		internal Color m_color = Color.White;
		internal Color m_colorGradient = Color.FromArgb(255, 180, 180, 180);
		internal Direction m_enumGradientDirection = Direction.Down;
		internal BitmapFill m_bitmapFill;
		internal SmokeEffect m_smokeEffect;

		/// <summary>
		/// Creator.
		/// </summary>
		public Fill(IChildPropertyChangedListener owner)
		{
			m_owner = owner;
			m_smokeEffect = new SmokeEffect(this);
			m_bitmapFill = new BitmapFill(this);
		}

		/// <summary>
		/// Clones fill style.
		/// </summary>
		/// <param name="fill">Style to clone.</param>
		/// <returns>Style clone.</returns>
		internal static Fill Clone(Fill fill, bool shallowBitmapTextureCopyOnly)
		{
			if (fill == null)
				return null;

			// The clone shares the source's owner, so its changes notify the same listener.
			Fill fillNew = new Fill(fill.m_owner);

			if (fill.m_bitmapFill != null)
				fillNew.m_bitmapFill = BitmapFill.Clone(fill.m_bitmapFill, shallowBitmapTextureCopyOnly);

			fillNew.m_color = fill.m_color;
			fillNew.m_colorGradient = fill.m_colorGradient;
			fillNew.m_enumGradientDirection = fill.m_enumGradientDirection;
			fillNew.m_enumStyle = fill.m_enumStyle;

			if (fill.m_smokeEffect != null)
				fillNew.m_smokeEffect = Arction.LightningChartBasic.SmokeEffect.Clone(fill.m_smokeEffect);

			return fillNew;
		}

		/// <summary>
		/// Destructor.
		/// </summary>
        ~Fill()
        {
           // Finalization releases the bitmap fill if Dispose was not called.
           Dispose();
        }

		/// <summary>
		/// IDisposable.
		/// </summary>
        public void Dispose()
        {
            if (m_bitmapFill != null)
            {
				m_bitmapFill.Dispose();
				// Clearing the field makes a later call, such as from the finalizer, do nothing.
				m_bitmapFill = null;
            }
        }

		/// <summary>
		/// Fill style.
		/// </summary>
		[Description("Fill style.")]
		public RectFillStyle Style
		{
			get { return m_enumStyle; }
			set
			{
				m_enumStyle = value;
				
				// Switching to the smoke style recreates the effect if it was set to null, so
				// drawing always has one.
				if (m_enumStyle == RectFillStyle.SmokeEffect)
				{
					if (m_smokeEffect == null)
						m_smokeEffect = new SmokeEffect(this);
				}

				ChildPropertyChanged(this, this, 0, String.Empty);
			}
		}

		/// <summary>
		/// Fill color.
		/// </summary>
		[Description("Fill color.")]
		public Color Color
		{
			get { return m_color; }
			set
			{
				m_color = value;
				ChildPropertyChanged(this, this, 0, String.Empty);
			}
		}

		/// <summary>
		/// Gradient color.
		/// </summary>
		[Description("Gradient color.")]
		public Color GradientColor
		{
			get { return m_colorGradient; }
			set
			{
				m_colorGradient = value;
				ChildPropertyChanged(this, this, 0, String.Empty);
			}
		}

    	/// <summary>
		/// Gradient direction.
		/// </summary>
		[Description("Gradient direction.")]
		public Direction GradientDirection
		{
			get { return m_enumGradientDirection; }
			set
			{
				m_enumGradientDirection = value;
				ChildPropertyChanged(this, this, 0, String.Empty);
			}
		}

		/// <summary>
		/// Bitmap fill options.
		/// </summary>
		[Description("Bitmap fill options.")]
		public BitmapFill Bitmap
		{
			get { return m_bitmapFill; }
			set
			{
				m_bitmapFill = value;
				ChildPropertyChanged(this, this, 0, String.Empty);
			}
		}

		/// <summary>
		/// Smoke effect options.
		/// </summary>
		[Description("Smoke effect options.")]
		public SmokeEffect SmokeEffect
		{
			get { return m_smokeEffect; }
			set
			{
				m_smokeEffect = value;
				ChildPropertyChanged(this, this, 0, String.Empty);
			}
		}

		#region IChildPropertyChangedListener interface implementation
		/// <summary>
		/// Is called when child objects property is changet.
		/// </summary>
		/// <param name="relayer">Relaying object. Is null only if change was invoked by this object.</param>
		/// <param name="source">Object where the change occurred.</param>
		/// <param name="flags">Property change flags.</param>
		public void ChildPropertyChanged(object relayer, object source, uint flags, string param)
		{
			if (m_owner != null)
				m_owner.ChildPropertyChanged(this, source, flags, param);
		}
		#endregion

		[System.Runtime.Serialization.OnDeserialized()]
		protected void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			// Owners are not serialized, so the child links back to this fill are restored after
			// loading.
			if (m_smokeEffect != null && m_smokeEffect.m_owner == null)
				m_smokeEffect.m_owner = this;

			if (m_bitmapFill != null && m_bitmapFill.m_owner == null)
				m_bitmapFill.m_owner = this;
		}
	}

	/// <summary>
	/// LightningChart specific mouse cursors.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]
	[Description("LightningChart specific mouse cursors.")]
	public class MouseCursors
	{
		/// <summary>
		/// Creates clsr from resource.
		/// </summary>
		/// <param name="resourceName">Resource name.</param>
		/// <returns>Cursor.</returns>
		private static Cursor CreateCursorFromResource(string resourceName)
		{
			Cursor cursor = null;

			// Resource names must match the embedded cursor files in this assembly exactly.
			System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			try
			{
				string[] names = myAssembly.GetManifestResourceNames();

				System.IO.Stream curFile = myAssembly.GetManifestResourceStream(resourceName);
				if (curFile != null)
				{
					// The cursor is built before the stream is closed.
					cursor = new Cursor(curFile);
					curFile.Close();
				}
			}
			catch
			{
			}

			// A missing resource or a load failure is swallowed, and the cursor stays null.
			return cursor;
		}

		/// <summary>
		/// Created once when the class is first used. A cursor that failed to load makes its
		/// property return null.
		/// </summary>
		private static Cursor m_cursorDragDrop = CreateCursorFromResource("Arction.LightningChartBasic.Resources.DragDrop.cur");
		private static Cursor m_cursorDragDropAdd = CreateCursorFromResource("Arction.LightningChartBasic.Resources.DragDropAdd.cur");
		private static Cursor m_cursorZoomX = CreateCursorFromResource("Arction.LightningChartBasic.Resources.ZoomX.cur");
		private static Cursor m_cursorZoomY = CreateCursorFromResource("Arction.LightningChartBasic.Resources.ZoomY.cur");
		private static Cursor m_cursorZoomXY = CreateCursorFromResource("Arction.LightningChartBasic.Resources.ZoomXY.cur");
		private static Cursor m_cursorPan = CreateCursorFromResource("Arction.LightningChartBasic.Resources.Pan.cur");

		/// <summary>
		/// Drag'n'drop cursor.
		/// </summary>
		[Description("Drag'n'drop cursor.")]
		public static Cursor DragDrop
		{
			get { return m_cursorDragDrop; }
		}

		/// <summary>
		/// Drag'n'drop cursor with plus sign.
		/// </summary>
		[Description("Drag'n'drop cursor with plus sign.")]
		public static Cursor DragDropAdd
		{
			get { return m_cursorDragDropAdd; }
		}

		/// <summary>
		/// Zoom in X dimension.
		/// </summary>
		[Description("Zoom in X dimension.")]
		public static Cursor ZoomX
		{
			get { return m_cursorZoomX; }
		}

		/// <summary>
		/// Zoom in Y dimension.
		/// </summary>
		[Description("Zoom in Y dimension.")]
		public static Cursor ZoomY
		{
			get { return m_cursorZoomY; }
		}

		/// <summary>
		/// Zoom in bot X and Y dimension.
		/// </summary>
		[Description("Zoom in bot X and Y dimension.")]
		public static Cursor ZoomXY
		{
			get { return m_cursorZoomXY; }
		}

		/// <summary>
		/// Pan cursor.
		/// </summary>
		[Description("Pan cursor.")]
		public static Cursor Pan
		{
			get { return m_cursorPan; }
		}
	}
}
