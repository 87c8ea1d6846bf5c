using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Arction.LightningChartBasic.SlimDx;

namespace Arction.LightningChartBasic
{
	#region ScrollBar

	/// <summary>
	/// Chart's own horizontal scroll bar: two step buttons, a scroll box and the bar between them.
	/// The chart draws it (DrawScrollBar) and passes mouse and key input to it.
	/// </summary>
	[Serializable()]
	[TypeConverter(typeof(TypeConverters.GeneralTypeConverter))]
	[ComVisible(true)]
	[Description("Chart scroll bar.")]
	public class ScrollBar : IChildPropertyChangedListener
	{
		#region Constructor

		/// <summary>
		/// Creates a visible, enabled scroll bar with range 0..100, a grey gradient background, an
		/// inner border, rectangle buttons with triangle icons and a dotted focus line.
		/// </summary>
		/// <param name="owner">Parent chart. May be null; the chart sets itself as owner later.</param>
		public ScrollBar(LightningChartBasic owner)
		{
			m_owner = owner;

			m_backgroundFill = new Fill(this);
			m_backgroundFill.m_color = Color.FromArgb(255, 230, 230, 230);
			m_backgroundFill.m_colorGradient = Color.FromArgb(255, 190, 190, 190);
			m_backgroundFill.m_enumGradientDirection = Direction.Down;

			m_border = new Border(this);
			m_border.m_fWidth = 1;

			m_lineStyle = new LineStyle(this);
			m_lineStyle.m_color = Color.Black;
			m_lineStyle.m_enumPattern = LinePattern.Dot;
			m_lineStyle.m_fWidth = 1;

			m_scrollBoxOptions = new ScrollBoxOptions(this);
			m_buttonOptions = new ScrollBarButtonOptions(this);
		}

		#endregion Constructor

		#region members

		/// <summary>
		/// Parent chart. Set by the chart when it finds a bar without an owner.
		/// </summary>
		[NonSerialized]
		internal LightningChartBasic m_owner = null;

		internal bool m_bVisible = true;
		internal bool m_bEnabled = true;
		internal bool m_bKeyControlEnabled = true;
		internal ScrollBarAlignment m_alignment = ScrollBarAlignment.BelowGraph;
		/// <summary>
		/// Added to the place the alignment gives.
		/// </summary>
		internal Point m_offset = new Point(0, 0);
		/// <summary>
		/// Only the height is used by the graph-wide alignments; TopLeft uses the width too.
		/// </summary>
		internal Size m_size = new Size(200, 16);

		internal ulong m_ulMinimum = 0;
		internal ulong m_ulMaximum = 100;
		internal ulong m_ulValue = 0;
		internal ulong m_ulSmallChange = 1;
		internal ulong m_ulLargeChange = 10;
		internal ulong m_ulMouseWheelChange = 1;
		internal int m_iRepeatIntervalMs = 50;

		internal Fill m_backgroundFill = null;
		internal Border m_border = null;
		/// <summary>
		/// Focus rectangle line, drawn while the bar has key focus.
		/// </summary>
		internal LineStyle m_lineStyle = null;
		internal ScrollBoxOptions m_scrollBoxOptions = null;
		internal ScrollBarButtonOptions m_buttonOptions = null;

		/// <summary>
		/// Bar rectangle of the last draw, in client coordinates. Hit tests use it; empty until
		/// the first draw.
		/// </summary>
		internal Rectangle m_rectBar = Rectangle.Empty;
		internal Rectangle m_rectButton1 = Rectangle.Empty;
		internal Rectangle m_rectButton2 = Rectangle.Empty;
		internal Rectangle m_rectScrollBox = Rectangle.Empty;

		// Input state.
		internal bool m_bFocused = false;
		internal bool m_bButton1Down = false;
		internal bool m_bButton2Down = false;
		internal bool m_bDraggingScrollBox = false;
		internal bool m_bMouseIsOverBar = false;
		internal bool m_bMouseIsOverButton1 = false;
		internal bool m_bMouseIsOverButton2 = false;
		internal bool m_bMouseIsOverScrollBox = false;
		/// <summary>
		/// Mouse X minus scroll box X at the start of a drag.
		/// </summary>
		private int m_iDragGrabOffsetX = 0;

		/// <summary>
		/// Repeats a held button's step. Created on a button press, disposed on release.
		/// </summary>
		[NonSerialized]
		private Timer m_timerRepeat = null;
		/// <summary>
		/// Delay before the first repeat, so a short click steps only once.
		/// </summary>
		private const int ciRepeatStartDelayMs = 300;

		// Draw data, built by the chart while null.
		[NonSerialized]
		internal DrawDataSlimDX m_ddFocusRect = null;
		[NonSerialized]
		internal DrawDataSlimDX m_ddButton1 = null;
		[NonSerialized]
		internal DrawDataSlimDX m_ddButton2 = null;
		[NonSerialized]
		internal DrawDataSlimDX m_ddButton1Icon = null;
		[NonSerialized]
		internal DrawDataSlimDX m_ddButton2Icon = null;
		[NonSerialized]
		internal DrawDataSlimDX m_ddScrollBox = null;

		#endregion members

		#region Properties

		/// <summary>
		/// Is scroll bar visible. A hidden bar ignores input.
		/// </summary>
		[Description("Is scroll bar visible.")]
		public bool Visible
		{
			get { return m_bVisible; }
			set
			{
				m_bVisible = value;
				if (!m_bVisible)
					ResetInputState();
				ChildPropertyChanged(this, this, 0, "");
			}
		}

		/// <summary>
		/// Does the scroll bar take mouse and key input.
		/// </summary>
		[Description("Does the scroll bar take mouse and key input.")]
		public bool Enabled
		{
			get { return m_bEnabled; }
			set
			{
				m_bEnabled = value;
				if (!m_bEnabled)
					ResetInputState();
				ChildPropertyChanged(this, this, 0, "");
			}
		}

		/// <summary>
		/// Can the bar be scrolled with arrow and page keys once clicked.
		/// </summary>
		[Description("Can the bar be scrolled with arrow and page keys once clicked.")]
		public bool KeyControlEnabled
		{
			get { return m_bKeyControlEnabled; }
			set
			{
				m_bKeyControlEnabled = value;
				if (!m_bKeyControlEnabled)
					m_bFocused = false;
				ChildPropertyChanged(this, this, 0, "");
			}
		}

		/// <summary>
		/// Line of the focus rectangle shown while key control is active.
		/// </summary>
		[Description("Line of the focus rectangle shown while key control is active.")]
		public LineStyle KeyControlFocus
		{
			get { return m_lineStyle; }
		}

		/// <summary>
		/// Scroll bar placement.
		/// </summary>
		[Description("Scroll bar placement.")]
		public ScrollBarAlignment Alignment
		{
			get { return m_alignment; }
			set
			{
				m_alignment = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}

		/// <summary>
		/// Offset from the place given by Alignment.
		/// </summary>
		[Description("Offset from the place given by Alignment.")]
		public Point Offset
		{
			get { return m_offset; }
			set
			{
				m_offset = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}

		/// <summary>
		/// Background fill.
		/// </summary>
		[Description("Background fill.")]
		public Fill BackgroundFill
		{
			get { return m_backgroundFill; }
		}

		/// <summary>
		/// Border.
		/// </summary>
		[Description("Border.")]
		public Border Border
		{
			get { return m_border; }
		}

		/// <summary>
		/// Step button options.
		/// </summary>
		[Description("Step button options.")]
		public ScrollBarButtonOptions ButtonOptions
		{
			get { return m_buttonOptions; }
		}

		/// <summary>
		/// Scroll box options.
		/// </summary>
		[Description("Scroll box options.")]
		public ScrollBoxOptions ScrollBoxOptions
		{
			get { return m_scrollBoxOptions; }
		}

		/// <summary>
		/// Minimum value.
		/// </summary>
		[Description("Minimum value.")]
		public ulong Minimum
		{
			get { return m_ulMinimum; }
			set
			{
				m_ulMinimum = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}

		/// <summary>
		/// Maximum value.
		/// </summary>
		[Description("Maximum value.")]
		public ulong Maximum
		{
			get { return m_ulMaximum; }
			set
			{
				m_ulMaximum = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}

		/// <summary>
		/// Scroll position. Stored as given; user scrolling keeps it within Minimum..Maximum.
		/// Setting it does not raise Scroll.
		/// </summary>
		[Description("Scroll position.")]
		public ulong Value
		{
			get { return m_ulValue; }
			set
			{
				m_ulValue = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}

		/// <summary>
		/// Step of the buttons and arrow keys.
		/// </summary>
		[Description("Step of the buttons and arrow keys.")]
		public ulong SmallChange
		{
			get { return m_ulSmallChange; }
			set
			{
				m_ulSmallChange = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}

		/// <summary>
		/// Page step of a bar click and page keys. Also the scroll box size relative to the range.
		/// </summary>
		[Description("Page step of a bar click and page keys.")]
		public ulong LargeChange
		{
			get { return m_ulLargeChange; }
			set
			{
				m_ulLargeChange = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}

		/// <summary>
		/// Step of one mouse wheel event.
		/// </summary>
		[Description("Step of one mouse wheel event.")]
		public ulong MouseWheelChange
		{
			get { return m_ulMouseWheelChange; }
			set
			{
				m_ulMouseWheelChange = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}

		/// <summary>
		/// Repeat interval of a held button, in milliseconds. Minimum 1.
		/// </summary>
		[Description("Repeat interval of a held button, in milliseconds.")]
		public int RepeatIntervalMs
		{
			get { return m_iRepeatIntervalMs; }
			set
			{
				// A timer interval must be at least 1.
				if (value < 1)
					value = 1;
				m_iRepeatIntervalMs = value;
			}
		}

		#endregion Properties

		#region Events

		/// <summary>
		/// Delegate for Scroll event.
		/// </summary>
		/// <param name="sender">Scroll bar.</param>
		/// <param name="type">Kind of scroll.</param>
		/// <param name="newValue">New Value.</param>
		public delegate void ScrollHandler(ScrollBar sender, ScrollBarScrollType type, ulong newValue);

		/// <summary>
		/// Raised when the user has changed Value with the mouse or keys.
		/// </summary>
		[field: NonSerialized]
		[Description("User has scrolled the bar.")]
		public event ScrollHandler Scroll = null;

		#endregion Events

		#region Methods

		/// <summary>
		/// Relays a child's change to the chart with this bar as relayer and the scroll bar flag
		/// added, so the chart frees this bar's draw data and redraws.
		/// </summary>
		public void ChildPropertyChanged(object relayer, object source, uint flags, string param)
		{
			if (null != m_owner)
				m_owner.ChildPropertyChanged(this, source, flags | (uint)ChildPropertyChangedFlags.FreeScrollBarDrawData, param);
		}

		/// <summary>
		/// Drops the cached draw data so the next draw builds it again.
		/// </summary>
		internal void FreeDrawData()
		{
			m_ddFocusRect = null;
			m_ddButton1 = null;
			m_ddButton2 = null;
			m_ddButton1Icon = null;
			m_ddButton2Icon = null;
			m_ddScrollBox = null;
		}

		/// <summary>
		/// Mouse input from the chart. Down: a button steps by SmallChange and repeats while held,
		/// the bar beside the box pages by LargeChange, the box starts a drag; any hit gives key
		/// focus and a miss takes it away. Moved: drags the box. Up: ends press and drag.
		/// WheelScrolled: steps by MouseWheelChange while the mouse is over the bar or it has
		/// focus; a forward turn decrements.
		/// </summary>
		internal void MouseStateChanged(MouseEventArgs eventArgs, MouseEventType eventType)
		{
			if (!m_bVisible || !m_bEnabled)
				return;

			// The rectangles of the last draw. Without a box (LargeChange over the range) its rect is empty.
			Rectangle rectButton1 = m_rectButton1, rectButton2 = m_rectButton2, rectScrollBox = m_rectScrollBox;
			bool bHasScrollBox = !rectScrollBox.IsEmpty;
			int iScrollAreaX = rectButton1.Right;
			int iScrollAreaWidth = rectButton2.X - rectButton1.Right;

			Point pt = new Point(eventArgs.X, eventArgs.Y);
			m_bMouseIsOverButton1 = rectButton1.Contains(pt);
			m_bMouseIsOverButton2 = rectButton2.Contains(pt);
			m_bMouseIsOverScrollBox = bHasScrollBox && rectScrollBox.Contains(pt);
			m_bMouseIsOverBar = m_rectBar.Contains(pt);
			bool bHit = m_bMouseIsOverButton1 || m_bMouseIsOverButton2 || m_bMouseIsOverScrollBox || m_bMouseIsOverBar;

			if (eventType == MouseEventType.Down)
			{
				if (eventArgs.Button != MouseButtons.Left)
					return;

				bool bChanged = false;
				bool bFocus = bHit && m_bKeyControlEnabled;
				if (m_bFocused != bFocus)
				{
					m_bFocused = bFocus;
					bChanged = true;
				}

				if (m_bMouseIsOverButton1 || m_bMouseIsOverButton2)
				{
					m_bButton1Down = m_bMouseIsOverButton1;
					m_bButton2Down = !m_bMouseIsOverButton1;
					StartRepeat();
					if (!StepButton())
						Redraw();
				}
				else if (m_bMouseIsOverScrollBox)
				{
					m_bDraggingScrollBox = true;
					m_iDragGrabOffsetX = eventArgs.X - rectScrollBox.X;
					Redraw();
				}
				else if (m_bMouseIsOverBar && eventArgs.X >= iScrollAreaX && eventArgs.X < iScrollAreaX + iScrollAreaWidth)
				{
					// Without a box, the half of the scroll area that was clicked decides.
					bool bPageBack = bHasScrollBox ? eventArgs.X < rectScrollBox.X : eventArgs.X < iScrollAreaX + iScrollAreaWidth / 2;
					bool bPageForward = bHasScrollBox ? eventArgs.X >= rectScrollBox.Right : !bPageBack;
					bool bScrolled = false;
					if (bPageBack)
						bScrolled = ScrollBy(m_ulLargeChange, false, ScrollBarScrollType.LargeDecrement);
					else if (bPageForward)
						bScrolled = ScrollBy(m_ulLargeChange, true, ScrollBarScrollType.LargeIncrement);
					if (!bScrolled && bChanged)
						Redraw();
				}
				else if (bChanged)
				{
					Redraw();
				}
			}
			else if (eventType == MouseEventType.Moved)
			{
				if (m_bDraggingScrollBox && bHasScrollBox && iScrollAreaWidth > 0)
				{
					// Inverse of the draw's box position, rounded up so the redrawn box lands on the
					// mouse.
					int iPos = eventArgs.X - m_iDragGrabOffsetX - iScrollAreaX;
					int iPosMax = iScrollAreaWidth - rectScrollBox.Width;
					if (iPos > iPosMax)
						iPos = iPosMax;
					if (iPos < 0)
						iPos = 0;

					decimal dRange = (decimal)(m_ulMaximum - m_ulMinimum);
					ulong ulNewValue = m_ulMinimum + (ulong)Math.Ceiling(iPos * dRange / iScrollAreaWidth);
					if (ulNewValue > m_ulMaximum)
						ulNewValue = m_ulMaximum;

					SetValueByUser(ulNewValue, ScrollBarScrollType.ScrollDrag);
				}
			}
			else if (eventType == MouseEventType.Up)
			{
				bool bChanged = m_bDraggingScrollBox || m_bButton1Down || m_bButton2Down;
				m_bDraggingScrollBox = false;
				m_bButton1Down = false;
				m_bButton2Down = false;
				StopRepeat();
				if (bChanged)
					Redraw();
			}
			else if (eventType == MouseEventType.WheelScrolled)
			{
				if ((bHit || m_bFocused) && eventArgs.Delta != 0)
				{
					if (eventArgs.Delta > 0)
						ScrollBy(m_ulMouseWheelChange, false, ScrollBarScrollType.MouseWheelDecrement);
					else
						ScrollBy(m_ulMouseWheelChange, true, ScrollBarScrollType.MouseWheelIncrement);
				}
			}
		}

		/// <summary>
		/// Key input from the chart, used only while the bar has focus and key control is on.
		/// Left/Up step back and Right/Down step forward by SmallChange; PageUp/PageDown page by
		/// LargeChange.
		/// </summary>
		internal void KeyStateChanged(Keys keyCode, Keys modifiers, KeyEventType eventType)
		{
			if (!m_bVisible || !m_bEnabled || !m_bKeyControlEnabled || !m_bFocused)
				return;
			if (eventType != KeyEventType.Down)
				return;

			switch (keyCode)
			{
				case Keys.Left:
				case Keys.Up:
					ScrollBy(m_ulSmallChange, false, ScrollBarScrollType.SmallDecrement);
					break;
				case Keys.Right:
				case Keys.Down:
					ScrollBy(m_ulSmallChange, true, ScrollBarScrollType.SmallIncrement);
					break;
				case Keys.PageUp:
					ScrollBy(m_ulLargeChange, false, ScrollBarScrollType.LargeDecrement);
					break;
				case Keys.PageDown:
					ScrollBy(m_ulLargeChange, true, ScrollBarScrollType.LargeIncrement);
					break;
			}
		}

		/// <summary>
		/// Moves Value by change toward Maximum (increment) or Minimum, stopping at the limit.
		/// Returns true if Value changed.
		/// </summary>
		private bool ScrollBy(ulong change, bool increment, ScrollBarScrollType type)
		{
			ulong ulNewValue;
			if (increment)
				ulNewValue = (m_ulValue >= m_ulMaximum || m_ulMaximum - m_ulValue < change) ? m_ulMaximum : m_ulValue + change;
			else
				ulNewValue = (m_ulValue <= m_ulMinimum || m_ulValue - m_ulMinimum < change) ? m_ulMinimum : m_ulValue - change;

			return SetValueByUser(ulNewValue, type);
		}

		/// <summary>
		/// Sets a Value coming from user input; on a change redraws and raises Scroll. Returns
		/// true if Value changed.
		/// </summary>
		private bool SetValueByUser(ulong value, ScrollBarScrollType type)
		{
			if (value == m_ulValue)
				return false;

			m_ulValue = value;
			Redraw();
			if (null != m_owner)
				m_owner.RaiseEvent(Scroll, new object[] { this, type, m_ulValue });
			return true;
		}

		/// <summary>
		/// Steps by SmallChange for the pressed button. Returns true if Value changed.
		/// </summary>
		private bool StepButton()
		{
			if (m_bButton1Down)
				return ScrollBy(m_ulSmallChange, false, ScrollBarScrollType.SmallDecrement);
			if (m_bButton2Down)
				return ScrollBy(m_ulSmallChange, true, ScrollBarScrollType.SmallIncrement);
			return false;
		}

		/// <summary>
		/// Frees this bar's draw data and asks the chart to redraw.
		/// </summary>
		private void Redraw()
		{
			ChildPropertyChanged(this, this, 0, "");
		}

		private void StartRepeat()
		{
			StopRepeat();
			m_timerRepeat = new Timer();
			m_timerRepeat.Interval = ciRepeatStartDelayMs > m_iRepeatIntervalMs ? ciRepeatStartDelayMs : m_iRepeatIntervalMs;
			m_timerRepeat.Tick += new EventHandler(m_timerRepeat_Tick);
			m_timerRepeat.Start();
		}

		private void StopRepeat()
		{
			if (null != m_timerRepeat)
			{
				m_timerRepeat.Stop();
				m_timerRepeat.Tick -= new EventHandler(m_timerRepeat_Tick);
				m_timerRepeat.Dispose();
				m_timerRepeat = null;
			}
		}

		private void m_timerRepeat_Tick(object sender, EventArgs e)
		{
			if (!m_bButton1Down && !m_bButton2Down)
			{
				StopRepeat();
				return;
			}
			m_timerRepeat.Interval = m_iRepeatIntervalMs;
			StepButton();
		}

		/// <summary>
		/// Ends presses and drag and clears hover and focus, for a bar that is hidden or disabled.
		/// </summary>
		private void ResetInputState()
		{
			StopRepeat();
			m_bButton1Down = false;
			m_bButton2Down = false;
			m_bDraggingScrollBox = false;
			m_bMouseIsOverBar = false;
			m_bMouseIsOverButton1 = false;
			m_bMouseIsOverButton2 = false;
			m_bMouseIsOverScrollBox = false;
			m_bFocused = false;
		}

		#endregion Methods
	}

	#endregion ScrollBar

	#region ScrollBarButtonOptions

	/// <summary>
	/// Scrollbar's step button options: the scroll box's options, with a width and an icon.
	/// </summary>
	[Serializable()]
	[TypeConverter(typeof(TypeConverters.GeneralTypeConverter))]
	[ComVisible(true)]
	public class ScrollBarButtonOptions : ScrollBoxOptions
	{
		/// <summary>
		/// Constructor. The default button is a 16 x 16 rectangle with a light-to-dark downward
		/// gradient; the icon is a dark triangle pointing right (the chart turns it left for the
		/// first button).
		/// </summary>
		/// <param name="owner">Parent (owner)</param>
		public ScrollBarButtonOptions(ScrollBar owner) : base(owner)
		{
			m_style = ScrollButtonStyle.Rectangle;
			m_iHeight = 16;
			m_buttonShape.m_fHeight = m_iHeight;
			m_buttonShape.m_fWidth = m_iWidth;

			m_symbol = new PointShapeStyle(this);
			m_symbol.m_enumShape = Shape.Triangle;
			m_symbol.m_color1 = Color.FromArgb(60, 60, 60);
			m_symbol.m_color2 = Color.FromArgb(60, 60, 60);
			m_symbol.m_enumGradientFill = GradientFill.Solid;
			m_symbol.m_fBorderWidth = 0;
			m_symbol.m_fWidth = 8;
			m_symbol.m_fHeight = 8;
			// 270 degrees turns the triangle's tip from up to right.
			m_symbol.m_fAngle = 270;
		}

		/// <summary>
		/// Button icon.
		/// </summary>
		internal PointShapeStyle m_symbol = null;
		/// <summary>
		/// Manual width, used while auto size is off.
		/// </summary>
		internal int m_iWidth = 16;

		/// <summary>
		/// Button icon style. Drawn as is on the second button and turned 180 degrees on the first.
		/// </summary>
		public PointShapeStyle Icon
		{
			get
			{
				return m_symbol;
			}
		}
	}
	#endregion ScrollBarButtonOptions
}
