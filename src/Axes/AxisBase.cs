/*
 * Holds the range, division, label, title, tick, grid and mouse-interaction state shared by the
 * chart's X and Y axes, and turns every setting change into change flags for the owner chart.
 * Property setters write their backing field, adjust dependent values such as division magnitude
 * or count, and then call ChildPropertyChanged, which adds a layout flag for tick-style sources
 * and forwards to the owner when one is set. MouseStateChanged is called per mouse event: a left
 * press over a scale nib or the axis line records start positions and a value-per-pixel ratio,
 * later moves set Minimum or Maximum from those, and an event with no button ends the drag.
 * CalculateUserFriendlyScaleRange is a static helper that snaps a span to a 1, 2 or 5 step of a
 * power of ten and builds a matching numeric format string.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using Arction.LightningChartBasic.Titles;
using Arction.LightningChartBasic.SlimDx;

namespace Arction.LightningChartBasic.Axes
{
	/// <summary>
	/// Represents a base class for chart axes.
	/// </summary>
	[Serializable]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.ComponentModel.Description("Base class for X and Y axes.")]
	public class AxisBase : IChildPropertyChangedListener
	{
		#region Serializationevents

		/// <summary>
		/// Runs after the serializer has rebuilt the axis; only the children listed here get their
		/// owner link restored, while this axis's own m_owner is non-serialized and stays null
		/// until OwnerChart is assigned.
		/// </summary>
		[System.Runtime.Serialization.OnDeserialized]
		protected void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			//To ensure correct reference back to this objects after serializing, we need to do it manually
			this.m_majorTickStyle.m_owner = this;
			this.m_minorTickStyle.m_owner = this;
			this.m_title.m_owner = this;
			this.m_title.m_shadow.m_owner = m_title;
			this.m_units.m_owner = this;
			this.m_units.m_shadow.m_owner = m_units;
			this.m_majorGrid.m_owner = this;
			this.m_minorGrid.m_owner = this;
			this.m_scaleNib.m_owner = this;
		}

		#endregion Serialization events

		#region Fields

		/// <summary>
		/// Sample text measured with the labels font to obtain m_iLabelsDimensionsHeight; see
		/// LabelsFont and NotifyRendererChanged.
		/// </summary>
		internal const string csLabelsTestString = "paTu";
		/// <summary>
		/// Starts at 10 and is replaced by a measured height only when a renderer is available.
		/// </summary>
		internal int m_iLabelsDimensionsHeight = 10;

		internal Rectangle m_rectTitleDimensions = new Rectangle();
		internal Rectangle m_rectUnitsDimensions = new Rectangle();

		/// <summary>
		/// Draw data buffers are excluded from serialization, so they are null after deserializing.
		/// </summary>
		[NonSerialized]
		internal DrawDataSlimDX m_ddMinorGrid = null;
		[NonSerialized]
		internal DrawDataSlimDX m_ddMajorGrid = null;
		[NonSerialized]
		internal DrawDataSlimDX m_ddMinorTicks = null;
		[NonSerialized]
		internal DrawDataSlimDX m_ddMajorTicks = null;

		/// <summary>
		/// The setters keep Maximum at least cdMinRange above Minimum, so the default range 0..10
		/// with 5 major divisions gives a magnitude of 2.
		/// </summary>
		internal double m_dMinimum = 0;
		internal double m_dMaximum = 10;

		/// <summary>
		/// Non-serialized, so every use of the owner must tolerate null until OwnerChart is set;
		/// the mouse handler does not check it.
		/// </summary>
		[NonSerialized]
		internal LightningChartBasic m_owner = null;
		internal bool m_bVisible = true;
		internal bool m_bAutoDivSpacing = true;
		internal bool m_bDivisionReduction = true;
		internal double m_dAutoDivSpacePercent = 50;
		internal bool m_bAutoFormatLabels = true;
		internal Color m_axisColor = Color.Black;
		internal int m_iAxisThickness = 3;
		internal int m_iLabelTickGap = 5;
		internal bool m_bLabelsVisible = true;
		internal bool m_bAllowMouseScaling = true;
		internal bool m_bAllowMouseScrolling = true;
		/// <summary>
		/// Set to true, this forces KeepDivCountOnRangeChange to false, and the reverse also holds,
		/// so at most one of the two stays enabled.
		/// </summary>
		internal bool m_bMouseDragSnapToDiv = false;
		internal double m_dMajorDivMagnitude = 1;
		internal int m_iMajorDivCount = 5;
		internal int m_iMinorDivCount = 5;
		/// <summary>
		/// When true, range changes recompute m_dMajorDivMagnitude from the count; when false, they
		/// recompute m_iMajorDivCount from the magnitude.
		/// </summary>
		internal bool m_bKeepDivCount = true;
		internal Font m_labelsFont = new Font(FontFamily.GenericSansSerif, 9);
		internal Color m_labelsFontColor = DefaultColors.AxisLabels;
		internal RectangleF m_rectAxisLine = new RectangleF();
		internal bool m_bMouseIsOverAxisLineRect = false;

		/// <summary>
		/// True from a left press on the axis line until an event arrives with no mouse button.
		/// </summary>
		internal bool m_bScrollingAxis = false;

		/// <summary>
		/// Hit rectangles for the two scale nibs; MouseStateChanged tests the mouse position
		/// against them with no extra margin.
		/// </summary>
		internal RectangleF m_rectScaleNibMin = new RectangleF();
		internal bool m_bMouseIsOverScaleNibMin = false;
		internal bool m_bDraggingScaleNibMin = false;

		internal RectangleF m_rectScaleNibMax = new RectangleF();
		internal bool m_bMouseIsOverScaleNibMax = false;
		internal bool m_bDraggingScaleNibMax = false;

		/// <summary>
		/// Title and units are separate AxisTitle objects owned by this axis; OnDeserialized
		/// relinks them and their shadows.
		/// </summary>
		internal AxisTitle m_title;
		internal AxisTitle m_units;
		internal AxisDragNib m_scaleNib;

		internal AxisTickStyle m_majorTickStyle;
		internal AxisTickStyle m_minorTickStyle;

		internal GridOptions m_majorGrid;
		internal GridOptions m_minorGrid;

		/// <summary>
		/// Cursors shown while dragging a nib or scrolling; Cursors.SizeNS suits a vertical axis,
		/// and a derived class may replace it.
		/// </summary>
		protected Cursor m_cursorNibScaleDrag = Cursors.SizeNS;
		protected Cursor m_cursorAxisScroll = Cursors.Hand;

		#endregion Fields

		#region Private and internal fields

		//Axis scaling with mouse drag
		private int m_iNibDragStartX = 0;
		private int m_iNibDragStartY = 0;

		/// <summary>
		/// Mouse position at the press that started a scroll; later moves are measured against it
		/// rather than against the previous event.
		/// </summary>
		private int m_iScrollStartX = 0;
		private int m_iScrollStartY = 0;

		//Axis scaling with mouse drag
		private double m_dDragValueRatio = 0;
		/// <summary>
		/// Value units per pixel, taken at press time as the value span of 100 pixels divided by
		/// 100, so deltas stay linear for the whole drag.
		/// </summary>
		private double m_dScrollValueRatio = 0;

		//Axis scaling with mouse drag
		private double m_dDragStartMin = 0;
		/// <summary>
		/// Range captured at press time; each move sets the new limit as start value plus total
		/// delta, which avoids accumulating rounding over many events.
		/// </summary>
		private double m_dDragStartMax = 0;

		private double m_dScrollStartMin = 0;
		private double m_dScrollStartMax = 0;

		internal bool m_bAllowSeriesDragDrop = true;

		#endregion Private and internal fields
		/// <summary>
		/// Initializes basic settings of the axis.
		/// </summary>
		protected AxisBase()
		{
			//Init titles
			this.m_title = new AxisTitle(this);
			// Field defaults are written directly instead of through properties, so no change
			// notifications are sent during construction.
			this.m_title.m_strTitleText = "Axis title";
			this.m_title.m_dAngle = 0;
			this.m_title.m_font = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold);
			this.m_title.m_color = DefaultColors.AxisTitle;
			// The shadow color is derived from the title color, so the title color must be set
			// first.
			this.m_title.m_shadow.m_color = ChartTools.CalcGradient(m_title.m_color, Color.FromArgb(200, 0, 0, 0), 50);
			this.m_title.m_shadow.m_bVisible = true;
			this.m_title.m_shadow.m_offset.X = 1;
			this.m_title.m_shadow.m_offset.Y = 1;
			this.m_title.m_enumHorizAlign = AlignmentHorizontal.Center;
			this.m_title.m_enumVertAlign = AlignmentVertical.Bottom;

            this.m_units = new AxisTitle(this);
			m_units.m_strTitleText = "Units";
			m_units.m_dAngle = 0;
			m_units.m_font = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
			m_units.m_color = DefaultColors.AxisUnits;
			m_units.m_shadow.m_bVisible = false;
			m_units.m_enumHorizAlign = AlignmentHorizontal.Right;
			m_units.m_enumVertAlign = AlignmentVertical.Bottom;

			//Ticks
			this.m_majorTickStyle = new AxisTickStyle(this);
			this.m_majorTickStyle.LineLength = 8;
			this.m_majorTickStyle.Color = Color.Black;
			this.m_majorTickStyle.Alignment = Alignment.Near;

			this.m_minorTickStyle = new AxisTickStyle(this);
			this.m_minorTickStyle.LineLength = 6;
			// Minor ticks reuse the major tick color at half its alpha; for black (alpha 255)
			// integer division gives 127.
			this.m_minorTickStyle.Color = Color.FromArgb(m_majorTickStyle.Color.A / 2, m_majorTickStyle.Color.R, m_majorTickStyle.Color.G, m_majorTickStyle.Color.B);
			this.m_minorTickStyle.Alignment = Alignment.Near;

			this.m_scaleNib = new AxisDragNib(this);

			this.m_majorGrid = new GridOptions(this);
			// Grid colors derive from tick colors, so the tick styles must be configured before
			// this point; the major grid gets half the major tick alpha.
			this.m_majorGrid.m_color = Color.FromArgb(m_majorTickStyle.Color.A / 2, m_majorTickStyle.Color.R, m_majorTickStyle.Color.G, m_majorTickStyle.Color.B);
			this.m_majorGrid.m_enumPattern = LinePattern.Dot;
			this.m_majorGrid.m_iPatternScale = 2;
			this.m_majorGrid.m_bVisible = true;

			this.m_minorGrid = new GridOptions(this);
			// The minor grid takes a quarter of the minor tick alpha; with the default black ticks
			// that is 127 / 4 = 31.
			this.m_minorGrid.m_color = Color.FromArgb(m_minorTickStyle.Color.A / 4, m_minorTickStyle.Color.R, m_minorTickStyle.Color.G, m_minorTickStyle.Color.B);
			this.m_minorGrid.m_enumPattern = LinePattern.Dot;
			this.m_minorGrid.m_iPatternScale = 1;
			this.m_minorGrid.m_bVisible = true;
		}
		#region Properties

		[System.ComponentModel.Description("Minimum axis value.")]
		public double Minimum
		{
			get { return this.m_dMinimum; }
			set
			{
				double dOldMinimum = this.m_dMinimum;
				// Clamps against the current maximum: with maximum 10, setting 12 stores 10 -
				// 0.000001 instead.
				if (value <= this.m_dMaximum - cdMinRange)
					this.m_dMinimum = value;
				else
					m_dMinimum = this.m_dMaximum - cdMinRange;
				// With the default 5 divisions and range 0..10 the magnitude becomes 2; otherwise
				// the count is truncated, so range 9 with magnitude 2 gives 4 divisions.
				if (this.m_bKeepDivCount)
				{
					this.m_dMajorDivMagnitude = (this.m_dMaximum - this.m_dMinimum) / (double)(this.m_iMajorDivCount);
				}
				else
				{
					this.m_iMajorDivCount = (int)((this.m_dMaximum - this.m_dMinimum) / this.m_dMajorDivMagnitude);
				}
				// RangeChanged is raised through the owner, so without an owner no listener hears
				// the change.
				if (m_owner != null)
				{
					m_owner.RaiseEvent(RangeChanged, new object[] { m_dMinimum, m_dMaximum, this });
				}

				// On an X axis with an owner chart, old data is dropped whenever the stored
				// minimum rises above its previous value.
				if (this is AxisX)
				{
					// An X axis requests a recalculation that also affects the parent, while a Y
					// axis only flags cleanup; other subclasses send no change flags from here.
					this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.REQ_RECALC | (uint)ChartTools.ChangeFlags.PARENT_AFFECTED, "");
					// dOldMinimum was captured before clamping, so the old-data drop compares the
					// stored value before and after this call.
					if (m_dMinimum > dOldMinimum && m_owner != null)
					{
						m_owner.DropOldData();
					}
				}
				else if (this is AxisY)
					this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.CLEANUP_AFFECTED, "");
			}
		}

		[System.ComponentModel.Description("Maximum axis value.")]
		public double Maximum
		{
			get { return this.m_dMaximum; }
			set
			{
				// Mirror of the Minimum clamp: a value closer than cdMinRange above the minimum
				// stores minimum + 0.000001.
				if (value >= m_dMinimum + cdMinRange)
					this.m_dMaximum = value;
				else
					m_dMaximum = m_dMinimum + cdMinRange;
				if (this.m_bKeepDivCount)
				{
					this.m_dMajorDivMagnitude = (m_dMaximum - m_dMinimum) / (double)(this.m_iMajorDivCount);
				}
				else
				{
					this.m_iMajorDivCount = (int)((this.m_dMaximum - this.m_dMinimum) / this.m_dMajorDivMagnitude);
				}
				if (m_owner != null)
				{
					m_owner.RaiseEvent(RangeChanged, new object[] { m_dMinimum, m_dMaximum, this });
				}

				if (this is AxisX)
					this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.REQ_RECALC | (uint)ChartTools.ChangeFlags.PARENT_AFFECTED, "");
				else if (this is AxisY)
					this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.CLEANUP_AFFECTED, "");
			}
		}
		/// <summary>
		/// Arguments are the stored, already clamped minimum and maximum plus the axis that
		/// changed.
		/// </summary>
		public delegate void RangeChangedHandler(double newMin, double newMax, AxisBase axis);

		[field: NonSerialized()]
		[System.ComponentModel.Description("Range has changed.")]
		public event RangeChangedHandler RangeChanged = null;

		public void SetRange(double minimum, double maximum)
		{
			// Reversed arguments are swapped, so SetRange(10, 0) behaves like SetRange(0, 10).
			double min = minimum, max = maximum;
			if (minimum > maximum)
			{
				min = maximum;
				max = minimum;
			}
			// Writing the field skips Minimum's clamp, event and old-data drop; the Maximum setter
			// then clamps against this new minimum and raises the range event and change flags
			// once for both limits.
			this.m_dMinimum = min;
			this.Maximum = max;
		}

		[System.ComponentModel.Browsable(false)]
		public LightningChartBasic OwnerChart
		{
			get { return this.m_owner; }
			set
			{
				// The notification goes out through the new owner, because ChildPropertyChanged
				// reads m_owner after it is assigned.
				this.m_owner = value;
				this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.REQ_RECALC, "");
			}
		}

		[System.ComponentModel.Description("Is axis visible or not.")]
		public bool Visible
		{
			get { return this.m_bVisible; }
			set { this.m_bVisible = value; this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.LAYOUT_CHANGE, ""); }
		}

		[System.ComponentModel.Description("Automatic division spacing.")]
		public bool AutoDivSpacing
		{
			get { return this.m_bAutoDivSpacing; }
			set { this.m_bAutoDivSpacing = value; this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.REQ_RECALC, ""); }
		}

		[System.ComponentModel.Description("Division reduction. Reduce divisions when Automatic division spacing is not set, and divisions get too close to each other.")]
		public bool DivisionReduction
		{
			get { return this.m_bDivisionReduction; }
			set { this.m_bDivisionReduction = value; this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.REQ_RECALC, ""); }
		}

		[System.ComponentModel.Description("Labels gap in percents of their height when AutoDivSpacing is enabled.")]
		public double AutoDivSeparationPercent
		{
			get { return this.m_dAutoDivSpacePercent; }
			set { this.m_dAutoDivSpacePercent = value; this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.REQ_RECALC, ""); }
		}

		[System.ComponentModel.Description("Automatically determines number of decimals or time format.")]
		public bool AutoFormatLabels
		{
			get { return this.m_bAutoFormatLabels; }
			set { this.m_bAutoFormatLabels = value; this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.REQ_RECALC, ""); }
		}

		[System.ComponentModel.Description("Axis title.")]
		public AxisTitle Title
		{
			get { return this.m_title; }
			set { this.m_title = value; this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.REQ_RECALC, ""); }
		}

		[System.ComponentModel.Description("Axis units.")]
		public AxisTitle Units
		{
			get { return this.m_units; }
			set { this.m_units = value; this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.REQ_RECALC, ""); }
		}

		[System.ComponentModel.Description("Axis line color.")]
		public Color AxisColor
		{
			get { return this.m_axisColor; }
			set { this.m_axisColor = value; this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.REQ_RECALC, ""); }
		}

		[System.ComponentModel.Description("Thickness of the axis line.")]
		public int AxisThickness
		{
			get { return this.m_iAxisThickness; }
			set
			{
				// Negative thickness is stored as 0 and a layout change is requested because the
				// axis size affects chart layout.
				if (value < 0)
					value = 0;
				this.m_iAxisThickness = value;
				this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.LAYOUT_CHANGE, "");
			}
		}

		[System.ComponentModel.Description("Gap between labels and ticks.")]
		public int LabelTicksGap
		{
			get { return this.m_iLabelTickGap; }
			set
			{
				if (value >= 0)
					this.m_iLabelTickGap = value;
				else
					this.m_iLabelTickGap = 0;
				this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.LAYOUT_CHANGE, "");
			}
		}

		[System.ComponentModel.Description("Are labels visible or not.")]
		public bool LabelsVisible
		{
			get { return this.m_bLabelsVisible; }
			set { this.m_bLabelsVisible = value; this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.REQ_RECALC, ""); }
		}

		[System.ComponentModel.Description("Enable axis min and max values adjustment by mouse.")]
		public bool MouseScaling
		{
			get { return this.m_bAllowMouseScaling; }
			set { this.m_bAllowMouseScaling = value; this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.REQ_RECALC, ""); }
		}

		[System.ComponentModel.Description("Enable axis scrolling with mouse by mouse.")]
		public bool MouseScrolling
		{
			get { return this.m_bAllowMouseScrolling; }
			set { this.m_bAllowMouseScrolling = value; this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.REQ_RECALC, ""); }
		}

		[System.ComponentModel.Description("Enable axis scrolling or scaling with mouse snaps to divisions.")]
		public bool MouseDragSnapToDiv
		{
			get { return this.m_bMouseDragSnapToDiv; }
			set
			{
				this.m_bMouseDragSnapToDiv = value;
				// Turning snapping on disables KeepDivCountOnRangeChange; turning it off leaves
				// that setting unchanged, which ends the mutual calls between the two setters.
				if (m_bMouseDragSnapToDiv == true)
				{
					this.KeepDivCountOnRangeChange = false;
				}
				this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.REQ_RECALC, "");
			}
		}


		[System.ComponentModel.Description("Scale nib appearance.")]
		public AxisDragNib ScaleNibs
		{
			get { return this.m_scaleNib; }
			set { this.m_scaleNib = value; this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.REQ_RECALC, ""); }
		}

		[System.ComponentModel.Description("Major division ticks style.")]
		public AxisTickStyle MajorDivTickStyle
		{
			get { return this.m_majorTickStyle; }
			set { this.m_majorTickStyle = value; this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.LAYOUT_CHANGE, ""); }
		}

		[System.ComponentModel.Description("Minor division ticks style.")]
		public AxisTickStyle MinorDivTickStyle
		{
			get { return this.m_minorTickStyle; }
			set { this.m_minorTickStyle = value; this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.REQ_RECALC, ""); }
		}

		[System.ComponentModel.Description("Major tick interval (units / div).")]
		public double MajorDiv
		{
			get { return this.m_dMajorDivMagnitude; }
			set
			{
				double dOldMagnitude;
				// Zero or negative magnitudes become 0.0001 so later divisions by the magnitude
				// never divide by zero or flip sign.
				if (value <= 0.0)
					value = 0.0001;
				dOldMagnitude = this.m_dMajorDivMagnitude;
				this.m_dMajorDivMagnitude = value;
				// With a fixed count both limits are scaled by new/old magnitude: range 0..10 with
				// magnitude 2 set to 4 gives maximum 20, and the Minimum setter then recomputes
				// magnitude as 20 / 5 = 4.
				if (this.m_bKeepDivCount)
				{
					// Maximum is written to the field first so the Minimum setter clamps and
					// notifies using the already scaled maximum.
					this.m_dMaximum = this.m_dMajorDivMagnitude / dOldMagnitude * this.m_dMaximum;
					this.Minimum = this.m_dMajorDivMagnitude / dOldMagnitude * this.m_dMinimum;
				}
				else
				{
					// Without a fixed count the range stays and the count is truncated, so range
					// 10 with magnitude 3 gives 3 divisions.
					this.m_iMajorDivCount = (int)((this.m_dMaximum - this.m_dMinimum) / this.m_dMajorDivMagnitude);
					this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.REQ_RECALC, "");
				}
			}
		}

		[System.ComponentModel.Description("Major division count. May adjust MajorTickInterval.")]
		public int MajorDivCount
		{
			get { return this.m_iMajorDivCount; }
			set
			{
				// Zero or negative counts are ignored; a valid count fixes the magnitude from the
				// current range, for example 10 / 4 = 2.5.
				if (value > 0)
				{
					this.m_iMajorDivCount = value;
					this.m_dMajorDivMagnitude = (this.m_dMaximum - this.m_dMinimum) / (double)value;
					this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.REQ_RECALC, "");
				}
			}
		}

		[System.ComponentModel.Description("Minor division count.")]
		public int MinorDivCount
		{
			get { return this.m_iMinorDivCount; }
			set
			{
				if (value > 0)
				{
					this.m_iMinorDivCount = value;
					this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.REQ_RECALC, "");
				}
			}
		}

		[System.ComponentModel.Description("Keeps division count instead of division magnitude, when axis min or max is changed.")]
		public bool KeepDivCountOnRangeChange
		{
			get { return this.m_bKeepDivCount; }
			set
			{
				this.m_bKeepDivCount = value;
				// Setting true forces MouseDragSnapToDiv off; the recursive call cannot loop
				// because that setter only reacts to true.
				if (m_bKeepDivCount == true)
				{
					this.MouseDragSnapToDiv = false;
				}
				this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.REQ_RECALC, "");
			}
		}

		[System.ComponentModel.Description("Grid at major divisions.")]
		public GridOptions MajorGrid
		{
			get { return this.m_majorGrid; }
			set { this.m_majorGrid = value; this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.REQ_RECALC, ""); }
		}

		[System.ComponentModel.Description("Grid at minor divisions.")]
		public GridOptions MinorGrid
		{
			get { return this.m_minorGrid; }
			set { this.m_minorGrid = value; this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.REQ_RECALC, ""); }
		}


		[System.ComponentModel.Description("Labels font.")]
		public Font LabelsFont
		{
			get { return this.m_labelsFont; }
			set
			{
				this.m_labelsFont = value;
				// Label height is measured only when a renderer exists; otherwise the previous
				// height is kept until NotifyRendererChanged runs.
				if (this.m_owner != null && this.m_owner.m_rd != null)
					this.m_iLabelsDimensionsHeight = this.m_owner.m_rd.MeasureString(csLabelsTestString, this.m_labelsFont).Height;
				this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.LAYOUT_CHANGE, "");
			}
		}
		[System.ComponentModel.Description("Labels color.")]
		public Color LabelsColor
		{
			get { return this.m_labelsFontColor; }
			set { this.m_labelsFontColor = value; this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.REQ_RECALC, ""); }
		}
		#endregion Properties

		#region Callbacks from children

		public void ChildPropertyChanged(object relayer, object source, uint flags, string param)
		{
			// Any change coming from a tick style also forces a layout pass, since tick length and
			// alignment change the space the axis needs.
			if (source is AxisTickStyle)
				flags |= (uint)ChartTools.ChangeFlags.LAYOUT_CHANGE;
			// This axis is passed as relayer so the owner can tell which axis forwarded a child's
			// change; with no owner the change is dropped.
			if (this.m_owner != null)
				this.m_owner.ChildPropertyChanged(this, source, flags, param);
		}

		#endregion Callbacks from children

		#region Event handlers

		internal void NotifyRendererChanged()
		{
			// Assumes both the owner and its renderer are set, unlike the LabelsFont setter which
			// checks them.
			this.m_iLabelsDimensionsHeight = this.m_owner.m_rd.MeasureString(csLabelsTestString, this.m_labelsFont).Height;
		}

		internal bool IsCoordOverAxis(int x, int y)
		{
			// Hit test with a one-pixel margin on every side, inclusive at both edges.
			if (x >= this.m_rectAxisLine.X - 1 && x <= this.m_rectAxisLine.Right + 1 &&
				y >= this.m_rectAxisLine.Y - 1 && y <= this.m_rectAxisLine.Bottom + 1)
			{
				return true;
			}
			return false;
		}

		internal void MouseStateChanged(MouseEventArgs eventArgs, MouseEventType eventType)
		{
			if (!m_bVisible)
				return;
			// Zero margin means the nib and axis-line tests accept only positions inside or on the
			// rectangle edges.
			int iHandlingWidth = 0;
			bool bOldMouseIsOverScaleNibMin,
				bOldMouseIsOverScaleNibMax,
				bOldMouseIsOverAxisLineRect,
				bHandled;

			#region Detect and handle scale nib min events
			bOldMouseIsOverScaleNibMin = this.m_bMouseIsOverScaleNibMin;
			// Hover state is updated on every event; a left press here starts a minimum drag and
			// records the press position, value-per-pixel ratio and starting minimum.
			if (eventArgs.X >= this.m_rectScaleNibMin.X - iHandlingWidth &&
				eventArgs.X <= this.m_rectScaleNibMin.Right + iHandlingWidth &&
				eventArgs.Y >= this.m_rectScaleNibMin.Y - iHandlingWidth &&
				eventArgs.Y <= this.m_rectScaleNibMin.Bottom + iHandlingWidth)
			{
				this.m_bMouseIsOverScaleNibMin = true;
				if (eventType == MouseEventType.Down &&
				   eventArgs.Button == MouseButtons.Left)
				{
					this.m_bDraggingScaleNibMin = true;
					Cursor.Current = this.m_cursorNibScaleDrag;
					this.m_iNibDragStartX = eventArgs.X;
					this.m_iNibDragStartY = eventArgs.Y;
					// Assumes an owner is set; the ratio converts later pixel deltas into value
					// deltas.
					this.m_dDragValueRatio = this.m_owner.PixelRangeToValueRange(this, 100, 100) / 100.0;
					this.m_dDragStartMin = this.m_dMinimum;
				}
			}
			else
			{
				this.m_bMouseIsOverScaleNibMin = false;
			}
			#endregion Dectect and handle scale nib min events

			#region Detect and handle scale nib max events
			bOldMouseIsOverScaleNibMax = this.m_bMouseIsOverScaleNibMax;
			if (eventArgs.X >= this.m_rectScaleNibMax.X - iHandlingWidth &&
				eventArgs.X <= this.m_rectScaleNibMax.Right + iHandlingWidth &&
				eventArgs.Y >= this.m_rectScaleNibMax.Y - iHandlingWidth &&
				eventArgs.Y <= this.m_rectScaleNibMax.Bottom + iHandlingWidth)
			{
				this.m_bMouseIsOverScaleNibMax = true;
				if (eventType == MouseEventType.Down &&
					eventArgs.Button == MouseButtons.Left)
				{
					this.m_bDraggingScaleNibMax = true;
					Cursor.Current = this.m_cursorNibScaleDrag;
					this.m_iNibDragStartX = eventArgs.X;
					this.m_iNibDragStartY = eventArgs.Y;
					this.m_dDragValueRatio = this.m_owner.PixelRangeToValueRange(this, 100, 100) / 100.0;
					this.m_dDragStartMax = this.m_dMaximum;
				}
			}
			else
			{
				this.m_bMouseIsOverScaleNibMax = false;
			}
			#endregion Dectect and handle scale nib max events

			#region Handle scaling by mouse move offset
			// Runs on the press event too, where the deltas are zero, so the first call re-sets
			// the unchanged limit.
			if (this.m_bDraggingScaleNibMin || this.m_bDraggingScaleNibMax)
			{
				// Deltas are start minus current position, so moving up or left gives positive
				// values.
				int iDeltaX = this.m_iNibDragStartX - eventArgs.X;
				int iDeltaY = this.m_iNibDragStartY - eventArgs.Y;

				double dDeltaValue = 0;

				// On a Y axis dragging upward raises the limit; on an X axis dragging right raises
				// it because the X delta is negated.
				if (this is AxisY)
				{
					dDeltaValue = this.m_dDragValueRatio * iDeltaY;
				}
				else if (this is AxisX)
				{
					dDeltaValue = -this.m_dDragValueRatio * iDeltaX;
				}

				// With snapping, a 1.3 division-unit result and magnitude 1 is passed to
				// RoundToNearestInterval before being stored.
				if (this.m_bMouseDragSnapToDiv)
				{
					if (this.m_bDraggingScaleNibMin)
						this.Minimum = ChartTools.RoundToNearestInterval(this.m_dDragStartMin + dDeltaValue, this.m_dMajorDivMagnitude);
					else if (this.m_bDraggingScaleNibMax)
						this.Maximum = ChartTools.RoundToNearestInterval(this.m_dDragStartMax + dDeltaValue, this.m_dMajorDivMagnitude);
				}
				else
				{
					if (this.m_bDraggingScaleNibMin)
						this.Minimum = this.m_dDragStartMin + dDeltaValue;
					else if (this.m_bDraggingScaleNibMax)
						this.Maximum = this.m_dDragStartMax + dDeltaValue;
				}
			}
			#endregion Handle scaling by mouse move offset

			// Hovering or dragging a nib blocks axis scrolling, so nibs take priority over the
			// axis line beneath them.
			bool bAllowScrolling = !(this.m_bDraggingScaleNibMin || this.m_bDraggingScaleNibMax || this.m_bMouseIsOverScaleNibMax || this.m_bMouseIsOverScaleNibMin);

			#region Detect and handle axis scrolling mouse events
			bOldMouseIsOverAxisLineRect = this.m_bMouseIsOverAxisLineRect;

			// The axis line counts as hovered only when scrolling is both possible now and enabled
			// by MouseScrolling.
			if (eventArgs.X >= this.m_rectAxisLine.X - iHandlingWidth &&
				eventArgs.X <= this.m_rectAxisLine.Right + iHandlingWidth &&
				eventArgs.Y >= this.m_rectAxisLine.Y - iHandlingWidth &&
				eventArgs.Y <= this.m_rectAxisLine.Bottom + iHandlingWidth &&
				bAllowScrolling &&
				this.m_bAllowMouseScrolling)
			{
				this.m_bMouseIsOverAxisLineRect = true;
				if (eventType == MouseEventType.Down &&
				   eventArgs.Button == MouseButtons.Left)
				{
					this.m_bScrollingAxis = true;
					Cursor.Current = this.m_cursorAxisScroll;
					this.m_iScrollStartX = eventArgs.X;
					this.m_iScrollStartY = eventArgs.Y;
					this.m_dScrollValueRatio = this.m_owner.PixelRangeToValueRange(this, 100, 100) / 100.0;
					this.m_dScrollStartMin = this.m_dMinimum;
					this.m_dScrollStartMax = this.m_dMaximum;
				}
			}
			else
			{
				this.m_bMouseIsOverAxisLineRect = false;
			}
			#endregion Detect and handle axis scrolling mouse events

			#region Handle axis scrolling by mouse move offset
			// Both limits move by the same delta, so the span stays the same; the signs are the
			// reverse of nib scaling, so the scale follows the pointer.
			if (this.m_bScrollingAxis)
			{
				int iDeltaX = this.m_iScrollStartX - eventArgs.X;
				int iDeltaY = this.m_iScrollStartY - eventArgs.Y;

				double dDeltaValue = 0;

				// On a Y axis dragging down 10 pixels at 0.5 units per pixel adds 5 to both
				// limits.
				if (this is AxisY)
				{
					dDeltaValue = -this.m_dScrollValueRatio * iDeltaY;
				}
				else if (this is AxisX)
				{
					dDeltaValue = this.m_dScrollValueRatio * iDeltaX;
				}

				// Minimum is set before Maximum, so on an X axis the old-data drop in the Minimum
				// setter runs on every forward scroll step.
				this.Minimum = this.m_dScrollStartMin + dDeltaValue;
				this.Maximum = this.m_dScrollStartMax + dDeltaValue;
			}
			#endregion Handle axis scrolling by mouse move offset

			#region Check if we need to redraw screen
			bHandled = false;

			// If mouse button UP - clear dragging state
			if (eventArgs.Button == MouseButtons.None)
			{
				// An event with no button ends any drag or scroll; the cursor is reset and a
				// redraw is requested only if one was active.
				if (this.m_bDraggingScaleNibMin ||
					this.m_bDraggingScaleNibMax ||
					this.m_bScrollingAxis)
				{
					Cursor.Current = Cursors.Default;
					bHandled = true;
				}

				this.m_bDraggingScaleNibMin = false;
				this.m_bDraggingScaleNibMax = false;
				this.m_bScrollingAxis = false;
			}

			// Entering or leaving a nib or the axis line also requests a redraw so hover
			// highlighting can update.
			if (bOldMouseIsOverScaleNibMin != this.m_bMouseIsOverScaleNibMin ||
				bOldMouseIsOverScaleNibMax != this.m_bMouseIsOverScaleNibMax ||
				bOldMouseIsOverAxisLineRect != this.m_bMouseIsOverAxisLineRect)
				bHandled = true;

			// Raised on every event while the pointer is over the axis line, not only on entry,
			// and assumes an owner is set.
			if (this.m_bMouseIsOverAxisLineRect == true)
			{
				this.m_owner.RaiseEvent(OnMouseOver, new object[] { this, eventArgs });
			}
			if (bHandled == true)
				this.ChildPropertyChanged(this, this, (uint)ChartTools.ChangeFlags.REQ_RECALC, "");


			#endregion Check if we need to redraw screen

		}

		[System.ComponentModel.Description("Mouse is moved over the axis line.")]
		[field: NonSerialized]
		public event MouseEventHandler OnMouseOver = null;

		#endregion Event handlers
		#region Serialization properties


		[System.ComponentModel.Description("Allow series to be moved to this axis.")]
		public bool AllowSeriesDragDrop
		{
			get { return this.m_bAllowSeriesDragDrop; }
			set { this.m_bAllowSeriesDragDrop = value; }
		}
		#endregion Serialization properties



		#region Constants

		/// <summary>
		/// Smallest allowed gap between Minimum and Maximum, kept by both range setters.
		/// </summary>
		protected const double cdMinRange = 0.000001;
		protected const double m_cdDIT = 1.0E-10;	// Double inequality test


		#endregion Constants

		/// <summary>
		/// Walks powers of ten upward from 1e-7 until one exceeds range, then picks 0.1, 0.2, 0.5
		/// or 1 of that decade, as allowed by flags. NearestBigger returns that step;
		/// NearestSmaller returns the next lower allowed step; Nearest returns whichever of the two
		/// is closer. valueFormat gets one decimal place per decade below 10.
		/// </summary>
		public static double CalculateUserFriendlyScaleRange(double range, out string valueFormat, UserFriendlyScaleCalcCondition condition, ScaleMultipleFlags flags)
		{
			// decimals starts at 8 and drops by one per decade passed, so a decade of 1 leaves one
			// decimal and a decade of 10 leaves none.
			double result = 1.0, range_decade = 1.0E-7;
			int decimals = 8;
			valueFormat = "0";
			int counter = 0;

			double mul = 0.5;
			// The loop runs until range falls below range_decade; for range 3 that happens at
			// range_decade 10 after 8 decades, leaving decimals at 0.
			while (true)
			{
				range_decade = System.Math.Pow(10, counter) * 1.0E-7;
				if (range < range_decade)
				{
					// Earlier iterations already proved range is at least a tenth of this decade,
					// so this branch can only match on the first pass, when range is below 1e-8.
					if (range < range_decade * 0.1)
					{
						result = range_decade * 0.1;
						mul = 0.05;
					}
					else if (range < range_decade * 0.2 && (flags & (ScaleMultipleFlags.Allow2)) == ScaleMultipleFlags.Allow2)
					{
						result = range_decade * 0.2;
						mul = 0.1;
					}
					else if (range < range_decade * 0.5 && (flags & (ScaleMultipleFlags.Allow5)) == ScaleMultipleFlags.Allow5)
					{
						result = range_decade * 0.5;
						mul = 0.2;
					}
					else if (range < range_decade * 1.0)
					{
						// A step of the full decade also removes a decimal: range 7 with
						// range_decade 10 gives result 10 and decimals -1, so the format stays
						// "0".
						result = range_decade * 1.0;
						decimals--;
						mul = 0.5;
					}
					break;
				}

				// Each decade passed removes one decimal place from the format.
				decimals--;

				counter++;
			}

			// Negative or zero decimals leave the format as "0"; range 0.3 ends at range_decade 1
			// with one decimal, giving "0.0" and result 0.5.
			if (decimals > 0)
			{
				valueFormat += ".";
				for (int x = 0; x < decimals; x++)
				{
					valueFormat += "0";
				}
			}


			// For range 3 with both 2 and 5 allowed, this returns 5.
			if (condition == UserFriendlyScaleCalcCondition.NearestBigger)
				return result;

			// mul is the next smaller step as a fraction of range_decade; fallbacks go 0.5 to 0.2
			// to 0.1 and 0.05 to 0.02 to 0.01 when a multiple is not allowed.
			if (mul == 0.5 && (flags & ScaleMultipleFlags.Allow5) != ScaleMultipleFlags.Allow5)
				mul = 0.2;

			if (mul == 0.2 && (flags & ScaleMultipleFlags.Allow2) != ScaleMultipleFlags.Allow2)
				mul = 0.1;

			if (mul == 0.05 && (flags & ScaleMultipleFlags.Allow5) != ScaleMultipleFlags.Allow5)
				mul = 0.02;

			if (mul == 0.02 && (flags & ScaleMultipleFlags.Allow2) != ScaleMultipleFlags.Allow2)
				mul = 0.01;

			// For range 3, mul stays 0.2 and this returns 0.2 × 10 = 2 with format "0".
			if (condition == UserFriendlyScaleCalcCondition.NearestSmaller)
			{
				// A half-decade step at range_decade 1 or below needs one extra decimal, so 0.5 ×
				// 1 formats as "0.0" rather than "0".
				if (mul == 0.5 && range_decade <= 1.0)
				{
					if (valueFormat.Length == 1) valueFormat += ".";
					valueFormat += "0";
				}
				return mul * range_decade;
			}

			if (condition == UserFriendlyScaleCalcCondition.Nearest)
			{
				// Distances from range to the smaller and bigger steps; for range 3 they are 3 - 2
				// = 1 and 5 - 3 = 2, so 2 is returned.
				double smaller = range - mul * range_decade;
				double bigger = result - range;

				// A tie goes to the bigger step because the comparison is strict.
				if (smaller < bigger)
				{
					if (mul == 0.5 && range_decade <= 1.0)
					{
						if (valueFormat.Length == 1) valueFormat += ".";
						valueFormat += "0";
					}
					return mul * range_decade;
				}
				else return result;
			}

			return result;
		}
	}
}
