/*
 * Describes the scroll bar's scroll box and computes a timed flash animation. ScrollBoxOptions
 * wraps a PointShapeStyle holding the button's colors, gradient, border, size and shape; its
 * setters write into that shape and then relay the change to the owning ScrollBar. The button
 * height follows the scroll bar's height when AutoSize is on and the stored Height otherwise.
 * FlashEffect holds a stretched bitmap fill, and for a given time its GetLevels returns an alpha
 * and two colors and reports when the effect is over. Both classes release their owned shape or
 * fill in Dispose, which their finalizers also call.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Design;
using Arction.LightningChartBasic;
using Arction.LightningChartBasic.TypeConverters;

namespace Arction.LightningChartBasic
{
	#region ScrollBoxOptions

	/// <summary>
	/// Scrollbar's scroll box options.
	/// </summary>
	[Serializable()]
	[TypeConverter(typeof(GeneralTypeConverter))]
	[ComVisible(true)]
	public class ScrollBoxOptions : IChildPropertyChangedListener
	{
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="owner">Parent (owner)</param>
        public ScrollBoxOptions(ScrollBar owner)
		{
			m_owner = owner;
			// This object, not the scroll bar, is the shape's owner; OnDeserialized restores that
			// link if it is lost.
			m_buttonShape = new PointShapeStyle( this);
			m_buttonShape.m_color1 = Color.FromArgb( 240, 240, 240);
			m_buttonShape.m_color2 = Color.FromArgb( 100, 100, 100);
			m_buttonShape.m_color3 = Color.White;

			m_buttonShape.m_enumLinearGradientDirection = Direction.Down;
			m_buttonShape.m_enumGradientFill = GradientFill.Linear;
			m_buttonShape.m_enumShape = Shape.Rectangle;
			// The shape starts at 10 by 10 even though AutoSize defaults to true; its height is
			// only synchronized when AutoSize or Height is set.
			m_buttonShape.m_fHeight = 10;
			m_buttonShape.m_fWidth = 10;
		}

        #region members
        /// <summary>
        /// Not serialized; the AutoSize and Height setters read m_owner.m_size while auto size is
        /// on, so they need a non-null owner.
        /// </summary>
        [NonSerialized]
        internal ScrollBar m_owner = null;
		internal PointShapeStyle m_buttonShape = null;
		internal ScrollButtonStyle m_style;
		internal bool m_bAutoSize = true;
		internal int m_iHeight = 20;

		#endregion members

		#region Properties

        /// <summary>
		/// Does button size follows scrollbar size
		/// </summary>
		public bool AutoSize
		{
			get
			{
				return m_bAutoSize;
			}
			set
			{
				m_bAutoSize = value;
				// The scroll bar height is copied once here, so a later resize of the scroll bar
				// is not picked up until AutoSize or Height is set again.
				if (m_bAutoSize)
				{
					m_buttonShape.m_fHeight = m_owner.m_size.Height;
				}
				else
				{
					m_buttonShape.m_fHeight = m_iHeight;
				}
				ChildPropertyChanged(this, this, 0, "");
			}
		}

        /// <summary>
		/// Button height. Applied to "m_buttonShape" when auto size is off
		/// </summary>
		public int Height
		{
			get
			{
				return m_iHeight;
			}
			set
			{
				// Values below 1 become 1; the value is kept even while auto size is on and takes
				// effect once AutoSize is turned off.
				if (value < 1)
					value = 1;

				m_iHeight = value;
				if (m_bAutoSize)
				{
					m_buttonShape.m_fHeight = m_owner.m_size.Height;
				}
				else
				{
					m_buttonShape.m_fHeight = m_iHeight;
				}
				ChildPropertyChanged(this, this, 0, "");
			}
		}

        /// <summary>
		/// Button color1
		/// </summary>
		public Color Color1
		{
			get
			{
				return m_buttonShape.m_color1;
			}
			set
			{
				m_buttonShape.m_color1 = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}

        /// <summary>
		/// Button color2
		/// </summary>
		public Color Color2
		{
			get
			{
				return m_buttonShape.m_color2;
			}
			set
			{
				m_buttonShape.m_color2 = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}

        /// <summary>
		/// Gradient Fill
		/// </summary>
		public GradientFill GradientFill
		{
			get
			{
				return m_buttonShape.m_enumGradientFill;
			}
			set
			{
				m_buttonShape.m_enumGradientFill = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}


        /// <summary>
		/// Gradient fill style
		/// </summary>
		public Direction LinearGradientDirection
		{
			get
			{
				return m_buttonShape.m_enumLinearGradientDirection;
			}
			set
			{
				m_buttonShape.m_enumLinearGradientDirection = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}


        /// <summary>
		/// Button border width
		/// </summary>
		public float BorderWidth
		{
			get
			{
				return m_buttonShape.m_fBorderWidth;
			}
			set
			{
				// Negative widths are clamped to 0.
				if (value < 0)
					value = 0;

				m_buttonShape.m_fBorderWidth = value;

				ChildPropertyChanged(this, this, 0, "");
			}
		}

        /// <summary>
		/// Button border color
		/// </summary>
		public Color BorderColor
		{
			get
			{
				return m_buttonShape.m_colorBorder;
			}
			set
			{
				m_buttonShape.m_colorBorder = value;

				ChildPropertyChanged(this, this, 0, "");
			}
		}

		/// <summary>
		/// Button shape style
		/// </summary>
		public ScrollButtonStyle Style
		{
			get
			{
				return m_style;
			}
			set
			{
				m_style = value;
				// Any style other than Rectangle is drawn as a circle.
				if (m_style == ScrollButtonStyle.Rectangle)
					m_buttonShape.m_enumShape = Shape.Rectangle;
				else
					m_buttonShape.m_enumShape = Shape.Circle;

				ChildPropertyChanged(this, this, 0, "");
			}
		}

		#endregion Properties

		/// <summary>
		/// Scroll box option has changed
		/// </summary>
		/// <param name="source">object</param>
		/// <param name="flags">flags</param>
		/// <param name="param">param</param>
		public void ChildPropertyChanged(object relayer, object source, uint flags, string param)
		{
			if (null != m_owner)
				m_owner.ChildPropertyChanged(this, source, flags, param);
		}

		#region Dispose
		
		~ScrollBoxOptions()
		{
			Dispose();
		}
		[System.Runtime.Serialization.OnDeserialized]
		protected void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{		
			
			// Runs after the object graph is rebuilt and reattaches the button shape to this
			// object if its owner came back null; m_owner is not restored here.
			if (null == m_buttonShape.m_owner)
				m_buttonShape.m_owner = this;	
						
		}

		/// <summary>
		/// Nulls the field after disposing it, so a second call, for example from the finalizer,
		/// does nothing.
		/// </summary>
		public void Dispose()
		{
			if (null != m_buttonShape)
			{
				m_buttonShape.Dispose();
				m_buttonShape = null;
			}
		}

		#endregion Dispose
	}
	#endregion ScrollBoxOptions

	#region FlashEffect
	
	internal class FlashEffect : IDisposable
	{
		#region Members
		private const long clFirstFlashDelayMs = 500;
		private const long clFlashDurationMs = 100;
		private const long clFlashPauseMs = 200;

		/// <summary>
		/// Timeline: a 500 ms delay, then two 300 ms cycles of a 100 ms flash and a 200 ms pause,
		/// for 1100 ms in total.
		/// </summary>
		private const long clCycleMs = clFlashDurationMs + clFlashPauseMs;

		private const int  iFlashCount = 2;

		private const long lTotalDur = clFirstFlashDelayMs + iFlashCount *clCycleMs;

		/// <summary>
		/// Each 100 ms flash splits into a 25 ms rise, 50 ms at full level and a 25 ms fall.
		/// </summary>
		private const long clRiseTime = clFlashDurationMs/4;
		private const long clFallTime = clFlashDurationMs/4;		
		private const long clOnTime =	clFlashDurationMs/2;
		
	
		private long m_lStartTimeMs;
		private static  System.Drawing.Color colorMax = System.Drawing.Color.White;
		private static  System.Drawing.Color colorMin = System.Drawing.Color.FromArgb(0, colorMax);

		internal Arction.LightningChartBasic.Fill m_rectFill = null;
		#endregion Members

		#region Constructor
		internal FlashEffect(long effectStartTimeMs, System.Drawing.Image flashImage)
		{
			m_lStartTimeMs = effectStartTimeMs;

			// The fill has no owner and transparent colors and draws the given image stretched.
			m_rectFill = new Fill(null);
			m_rectFill.m_bitmapFill.m_image = flashImage;
			m_rectFill.m_color = System.Drawing.Color.Transparent;
			m_rectFill.m_colorGradient = System.Drawing.Color.Transparent;
			m_rectFill.m_enumGradientDirection = Direction.Down;
			m_rectFill.m_enumStyle = RectFillStyle.Bitmap;
			m_rectFill.m_bitmapFill.m_enumLayout = BitmapFillLayout.Stretch;
		}

		#endregion Constructor

		#region Destructor
		~FlashEffect()
		{
			Dispose();
		}

		#endregion destructor
		
		#region Dispose
		public void Dispose()
		{
			if (null != m_rectFill)
			{
				m_rectFill.Dispose();
				m_rectFill = null;
			}
		}

		#endregion Dispose
		
		#region Methods

		/// <summary>
		/// Returns true only once more than 1100 ms have passed since the start, giving full
		/// transparency; before that it returns false. Times inside the 500 ms delay, including
		/// times earlier than the start, give alpha 0 with dark colors.
		/// </summary>
		internal bool GetLevels(long effectTimeMs, out byte alpha, out System.Drawing.Color color1, out System.Drawing.Color color2)
		{
			byte ucMax = 255;
			byte ucMin = 0;

			long lSinceStart = effectTimeMs - m_lStartTimeMs;
			// The check is strict: at exactly 1100 ms the cycle position wraps to 0 and the rise
			// branch answers with alpha 0.
			if (lSinceStart > lTotalDur)
			{
				alpha = ucMin;				
				color1 = System.Drawing.Color.Transparent;
                color2 = System.Drawing.Color.Transparent;
				return true;
			}

			if (lSinceStart < clFirstFlashDelayMs)
			{
				alpha = ucMin;
				color1 = System.Drawing.Color.FromArgb(200, 0, 0, 0);
				color2 = System.Drawing.Color.FromArgb(100, 0, 0, 0);
				return false;
			}
			
			// Position inside the current 300 ms cycle; for example 560 ms since start gives 60,
			// which falls in the full-level phase.
			long lFlashTime = (lSinceStart - clFirstFlashDelayMs) % clCycleMs;			
			if (lFlashTime <= clRiseTime)
			{
				// Linear rise: 10 ms into a cycle gives 10/25 of 255, so alpha 102.
				double partOfRise = (double)lFlashTime / (double)clRiseTime;							
				alpha = (byte)(ucMin + (int)(partOfRise * (double)(ucMax - ucMin)));
				color1 = System.Drawing.Color.FromArgb(200, 0, 0, 0);
				color2 = System.Drawing.Color.FromArgb(100, 0, 0, 0);
			}
			else if (lFlashTime <= (clRiseTime + clOnTime))
			{
				alpha = ucMax;
				color1 = System.Drawing.Color.FromArgb(200, 50, 50, 50);
				color2 = System.Drawing.Color.FromArgb(100, 50, 50, 50);
			}
			else if (lFlashTime <= (clRiseTime + clOnTime + clFallTime))
			{
				// Linear fall: 90 ms into a cycle gives (90-75)/25 = 0.6, so alpha 255 - 153 =
				// 102.
				double partOfFall = (double)(lFlashTime - (clRiseTime + clOnTime)) / (double)clFallTime;
				alpha = (byte)(ucMax - (int)(partOfFall * (double)(ucMax - ucMin)));
				color1 = System.Drawing.Color.FromArgb(200, 0, 0, 0);
				color2 = System.Drawing.Color.FromArgb(100, 0, 0, 0);
			}
			else
			{
				// Only the pause after the last flash, from 800 ms since start onward, fades the
				// colors; the earlier pause keeps them dark.
				if (lSinceStart >= (clFirstFlashDelayMs + clCycleMs * (iFlashCount-1)))
				{
					alpha = ucMin;
					// Percent of the pause elapsed: 200 ms into the cycle gives (200-100)/200*100
					// = 50.
					double partOfColorTransition = (double)(lFlashTime - clFlashDurationMs) / (double)clFlashPauseMs * 100.0;				
					color1 = ChartTools.CalcGradient(System.Drawing.Color.FromArgb(200, 0, 0, 0), System.Drawing.Color.FromArgb(0, 0, 0, 0), partOfColorTransition);
					color2 = ChartTools.CalcGradient(System.Drawing.Color.FromArgb(100, 0, 0, 0), System.Drawing.Color.FromArgb(0, 0, 0, 0), partOfColorTransition);
				}
				else
				{
					alpha = ucMin;
					color1 = System.Drawing.Color.FromArgb(200, 0, 0, 0);
					color2 = System.Drawing.Color.FromArgb(100, 0, 0, 0);	
				}				
			}
							
			return false;
		}

		#endregion Methods
	}

	#endregion FlashEffect
}
