using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SlimDX;
using Arction.LightningChartBasic.TypeConverters;

namespace Arction.LightningChartBasic.Titles
{
	/// <summary>
	/// Base class for titles.
	/// </summary>
	[TypeConverterAttribute(typeof(GeneralTypeConverter))]
	[ComVisible(true)]
	[Serializable]
	[Description("Base class for titles.")]
	public abstract class TitleBase : IChildPropertyChangedListener
	{
		#region Fields & init.

		//! Normally visible or not.
		internal bool m_bVisible = true;

		//! Back reference to owner (Series)
		[NonSerialized()]
		internal IChildPropertyChangedListener m_owner = null;

		//! Font
		internal Font m_font = new Font(FontFamily.GenericSansSerif, 12);

		//! Size of the rectangle that encloses the text rendered to bitmap with above font.
		internal Rectangle m_rectTextMeasured = Rectangle.Empty;

		//! Text foreground color.
		internal Color m_color = Color.Black;

		//! Text shadow.
		internal Shadow m_shadow = null;

		//! Text angle.
		internal double m_dAngle = 0.0;

		#endregion

		#region Constructor.

		/// <summary>
		/// Construct this class with given IChildPropertyChangedListener owner .
		/// </summary>
		/// <param name="owner">IChildPropertyChangedListener owner.</param>
		public TitleBase(IChildPropertyChangedListener owner)
		{
			m_owner = owner;

			// The shadow gets this title as its owner, so its changes are passed up through
			// ChildPropertyChanged.
			m_shadow = new Shadow(this);
		}

		#endregion

		/// <summary>
		/// Is title visible or not.
		/// </summary>
		[Description("Is title visible or not.")]
		public bool Visible
		{
			get
			{
				return m_bVisible;
			}
			set
			{
				m_bVisible = value;
				// Every setter follows the same pattern: store the value, then notify the owner
				// with flags 0 and an empty param.
				ChildPropertyChanged(this, this, 0, "");
			}
		}

		[OnDeserialized()]
		protected void OnDeserialized(StreamingContext context)
		{
			// The owner links are not serialized, so after deserialization the shadow has to be
			// pointed back at this title or its changes would go nowhere.
			m_shadow.m_owner = this;
		}

		/// <summary>
		/// Title font.
		/// </summary>
		[Description("Title font.")]
		public Font Font
		{
			get
			{
				return m_font;
			}
			set
			{
				m_font = value;
				// Clearing the cached measurement forces the text to be measured again with the
				// new font, since the old rectangle would size the title wrongly.
				m_rectTextMeasured = Rectangle.Empty;
				ChildPropertyChanged(this, this, 0, "");
			}
		}

		/// <summary>
		/// Color.
		/// </summary>
		[Description("Color.")]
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

		/// <summary>
		/// Shadow.
		/// </summary>
		[Description("Shadow below the text.")]
		public Shadow Shadow
		{
			get
			{
				return m_shadow;
			}
			set
			{
				// A replacement shadow is not re-owned here, so its own changes reach this title
				// only if it was created with this title as owner.
				m_shadow = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}

		/// <summary>
		/// Text rotation angle.
		/// </summary>
		[Description("Text rotation angle, in degrees.\nThe rotation is applied around text center point.")]
		public double Angle
		{
			get
			{
				return m_dAngle;
			}
			set
			{
				m_dAngle = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}

		#region IChildPropertyChangedListener implementation.

		/// <summary>
		/// The relayer is replaced with this title on the way up, while the original source is
		/// kept, so the owner sees both which child relayed the change and where it started.
		/// </summary>
		public void ChildPropertyChanged(object relayer, object source, uint flags, string param)
		{
			// A title with no owner, such as one built with a null owner, silently drops change
			// notifications.
			if(m_owner != null)
				m_owner.ChildPropertyChanged(this, source, flags, param);
		}

		#endregion
	}

	/// <summary>
	/// Axis title. Shows text for axis.
	/// </summary>
	[TypeConverterAttribute(typeof(GeneralTypeConverter))]
	[Serializable]
	[Description("Axis title. Shows text for axis.")]
	[ComVisible(true)]
	public class BorderedFilledTitle : TitleBase
	{
		#region Constructor
		/// <summary>
		/// Creates this class with given settings.
		/// </summary>
		public BorderedFilledTitle(IChildPropertyChangedListener owner) : base(owner)
		{
			//Create properties
			m_fill = new Fill(this);
			// Fill and border are created with this title as owner, so edits to their
			// sub-properties are relayed upward.
			m_border = new Border(this);

			//Initialize
			m_fill.m_color = Color.FromArgb(120, Color.White);
			m_fill.m_colorGradient = Color.FromArgb(120, Color.Gray);
			m_fill.m_enumGradientDirection = Direction.Down;
			// With style None the title is not filled at all, so the semi-transparent
			// white-to-gray gradient above only shows once a fill style is chosen.
			m_fill.m_enumStyle = RectFillStyle.None;			//None = Not filled.
			// The border is off by default; width and colours only apply once a border style is
			// set.
			m_border.m_style = BorderType.None;
			m_border.m_fWidth = 3;
			m_border.m_color1 = Color.FromArgb(180, Color.Silver);
			m_border.m_color2 = Color.FromArgb(180, Color.Black);
		}
		#endregion

		#region Fields & init.
		//! Border.
		internal Border m_border = null;

		//! Needed to fill the title.
		internal Fill m_fill = null;
		#endregion

		#region Properties

		[Description("Border around the object.")]
		public Border Border
		{
			get
			{
				return m_border;
			}
			set
			{
				m_border = value;
				ChildPropertyChanged(this, this, 0, "");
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
				m_fill = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}

		/// <summary>
		/// Declared with new, so it adds to the base OnDeserialized rather than overriding it; the
		/// base method is a separate private-accessible member and also runs for the shadow.
		/// </summary>
		[OnDeserialized()]
		protected new void OnDeserialized(StreamingContext context)
		{
			// Border and fill owner links are not serialized and are restored here so their
			// notifications reach this title again.
			m_border.m_owner = this;
			m_fill.m_owner = this;
		}
		#endregion
	}

	/// <summary>
	/// Mini scale title. Shows text near mini scale axes.
	/// </summary>
	[TypeConverterAttribute(typeof(GeneralTypeConverter))]
	[Serializable]
	[Description("Mini scale title. Shows text near mini scale axes.")]
	[ComVisible(true)]
	public class MiniScaleTitle : BorderedFilledTitle
	{
		#region Constructor
		/// <summary>
		/// Creates this class with given settings.
		/// </summary>
		public MiniScaleTitle(IChildPropertyChangedListener owner) : base(owner)
		{
			//Initialize
			m_shadow.m_bVisible = false;
			// The constructor body runs after the field initializers, so Center overrides the Far
			// default given in the field declaration.
			m_enumAlign = Alignment.Center;
		}
		#endregion

		#region Fields & init.
		//! Alignment.
		internal Alignment m_enumAlign = Alignment.Far;

		//! Distance from the mini scale.
		internal int m_iDistance = 10;
		#endregion

		#region Properties
		/// <summary>
		/// Is title visible or not.
		/// </summary>
		[Description("Is title visible or not.")]
		new bool Visible
		{
			// This member has no access modifier, so it is private; outside code still reaches the
			// public Visible inherited from TitleBase.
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

		/// <summary>
		/// Alignment.
		/// </summary>
		[Description("Alignment.")]
		public Alignment Align
		{
			get
			{
				return m_enumAlign;
			}
			set
			{
				m_enumAlign = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}

		/// <summary>
		/// Distance from the mini scale.
		/// </summary>
		[Description("Label distance from dimension line.")]
		public int Distance
		{
			get
			{
				return m_iDistance;
			}
			set
			{
				m_iDistance = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}
		#endregion
	}
}
