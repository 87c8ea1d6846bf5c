using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Forms;

using Arction.LightningChartBasic.SlimDx;

namespace Arction.LightningChartBasic.Axes
{
	/// <summary>
	/// X axis class.
	/// </summary>
	[System.Serializable()]
	[ComVisible(true)]
	[TypeConverter(typeof(TypeConverters.GeneralTypeConverter))]
	[Description("X axis class.")]
	public class AxisX : AxisBase
	{
		internal XAxisScrollMode m_enumScrollMode = XAxisScrollMode.None;
		internal double m_dScrollPos = 0;
		internal bool m_bScrollingNow = false;
		internal double m_dSweepingGapPercents = 2;
		internal double m_dScrollingGapPercents = 2;
		internal double m_dSteppingInterval = 1;
		internal double m_dPositionInPercents = 100;
		internal Alignment m_enumLabelsPos = Alignment.Far;
		internal string m_strLabelsNumberFormat = "0.0";
		internal string m_strLabelsTimeFormat = "HH:mm:ss";
		internal XAxisValueType m_valueType = XAxisValueType.Number;
		internal AlignmentVertical m_enumAlignment = AlignmentVertical.Bottom;
		internal Triggering m_triggering = null;

		/// <summary>
		/// Tick draw data, one slot per axis index (0 for the common X axis, 1..N for segment axes).
		/// </summary>
		[NonSerialized]
		internal List<DrawDataSlimDX> m_ddMajorTicksList = new List<DrawDataSlimDX>();
		[NonSerialized]
		internal List<DrawDataSlimDX> m_ddMinorTicksList = new List<DrawDataSlimDX>();

		#region Constructors
		/// <summary>
		/// Creator.
		/// </summary>
		/// <param name="chart">Owner chart. May be null.</param>
		public AxisX(LightningChartBasic chart)
			: base()
		{
			m_owner = chart;
			Construct();
		}

		private void Construct()
		{
			m_axisColor = DefaultColors.XAxis;
			m_cursorNibScaleDrag = Cursors.SizeWE;

			m_scaleNib.m_size.Width		= 8;
			m_scaleNib.m_size.Height	= 3;

			m_title.m_strTitleText		= "X axis title";

			m_triggering = new Triggering(this);
		}

		[OnDeserialized()]
		private void OnDeserialized(StreamingContext context)
		{
			base.OnDeserialized(context);

			// Draw data is not serialized, and the triggering's link back to its axis is not either.
			m_ddMajorTicksList = new List<DrawDataSlimDX>();
			m_ddMinorTicksList = new List<DrawDataSlimDX>();
			m_triggering.m_XAxis = this;
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Scroll mode.
		/// </summary>
		[Description("Scroll mode.")]
		public XAxisScrollMode ScrollMode
		{
			get	{ return m_enumScrollMode; }
			set
			{
				m_enumScrollMode = value;
				// Series draw data is combined differently in scrolling mode, so it is rebuilt.
				ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeAllSeriesDrawData, String.Empty);
			}
		}

		/// <summary>
		/// Scroll position: the X value of the newest data, set by the application as data
		/// arrives. In Scrolling mode the range follows it, keeping ScrollingGap percents free at
		/// the right end; in Stepping mode the range moves by whole SteppingIntervals once it passes
		/// the maximum. Level triggering searches for triggers up to it.
		/// </summary>
		[Description("Scroll position, the X value of the newest data.")]
		public double ScrollPosition
		{
			get	{ return m_dScrollPos; }
			set
			{
				m_dScrollPos = value;
				double dShift = 0;
				if (m_enumScrollMode == XAxisScrollMode.Scrolling)
				{
					double dEnd = m_dMaximum - (m_dMaximum - m_dMinimum) * m_dScrollingGapPercents / 100;
					if (value > dEnd)
						dShift = value - dEnd;
				}
				else if (m_enumScrollMode == XAxisScrollMode.Stepping && value > m_dMaximum)
					dShift = Math.Ceiling((value - m_dMaximum) / m_dSteppingInterval) * m_dSteppingInterval;
				m_bScrollingNow = dShift > 0;
				if (m_bScrollingNow)
				{
					SetRange(m_dMinimum + dShift, m_dMaximum + dShift);
					// Data scrolled out past the minimum is dropped, as when Minimum is raised.
					if (m_owner != null)
						m_owner.DropOldData();
				}
			}
		}

		/// <summary>
		/// Level triggering of the X axis.
		/// </summary>
		[Description("Level triggering of the X axis.")]
		public Triggering Triggering
		{
			get	{ return m_triggering; }
		}

		/// <summary>
		/// Sweeping gap as percents of the X range.
		/// </summary>
		[Description("Sweeping gap as percents of the X range.")]
		public double SweepingGap
		{
			get	{ return m_dSweepingGapPercents; }
			set
			{
				m_dSweepingGapPercents = value;
				ChildPropertyChanged(this, this, 0, String.Empty);
			}
		}

		/// <summary>
		/// Scrolling gap as percents of the X range.
		/// </summary>
		[Description("Scrolling gap as percents of the X range.")]
		public double ScrollingGap
		{
			get	{ return m_dScrollingGapPercents; }
			set
			{
				m_dScrollingGapPercents = value;
				ChildPropertyChanged(this, this, 0, String.Empty);
			}
		}

		/// <summary>
		/// Stepping interval in X axis units, for Stepping scroll mode.
		/// </summary>
		[Description("Stepping interval in X axis units, for Stepping scroll mode.")]
		public double SteppingInterval
		{
			get	{ return m_dSteppingInterval; }
			set
			{
				m_dSteppingInterval = value;
				ChildPropertyChanged(this, this, 0, String.Empty);
			}
		}

		/// <summary>
		/// X Axis placement as percents of the graph height.
		/// </summary>
		[Description("X Axis placement as percents of the graph height.")]
		public double Position
		{
			get	{ return m_dPositionInPercents; }
			set
			{
				if (value < 0) value = 0;
				if (value > 100) value = 100;

				m_dPositionInPercents = value;
				// The chart title is placed around an axis at the top or bottom edge.
				ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.UpdateChartTitle, String.Empty);
			}
		}

		/// <summary>
		/// Labels position.
		/// </summary>
		[Description("Labels position.")]
		public Alignment LabelsPosition
		{
			get	{ return m_enumLabelsPos; }
			set
			{
				m_enumLabelsPos = value;
				ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.UpdateChartTitle, String.Empty);
			}
		}

		/// <summary>
		/// Labels number format, when ValueType is Number.
		/// </summary>
		[Description("Labels number format, when ValueType is Number.")]
		public string LabelsNumberFormat
		{
			get	{ return m_strLabelsNumberFormat; }
			set
			{
				m_strLabelsNumberFormat = value;
				ChildPropertyChanged(this, this, 0, String.Empty);
			}
		}

		/// <summary>
		/// Labels time format, when ValueType is Time.
		/// </summary>
		[Description("Labels time format, when ValueType is Time.")]
		public string LabelsTimeFormat
		{
			get	{ return m_strLabelsTimeFormat; }
			set
			{
				m_strLabelsTimeFormat = value;
				ChildPropertyChanged(this, this, 0, String.Empty);
			}
		}

		/// <summary>
		/// Value type. Time values are seconds.
		/// </summary>
		[Description("Value type. Time values are seconds.")]
		public XAxisValueType ValueType
		{
			get	{ return m_valueType; }
			set
			{
				m_valueType = value;
				ChildPropertyChanged(this, this, 0, String.Empty);
			}
		}

		/// <summary>
		/// Axis line alignment from its calculated position.
		/// </summary>
		[Description("Axis line alignment from its calculated position.")]
		public AlignmentVertical VerticalAlign
		{
			get	{ return m_enumAlignment; }
			set
			{
				m_enumAlignment = value;
				ChildPropertyChanged(this, this, 0, String.Empty);
			}
		}
		#endregion

		#region Internal methods
		/// <summary>
		/// Calculates auto ticks.
		/// </summary>
		/// <param name="graphWidth">Graph width in pixels.</param>
		/// <param name="autoLabelsFormat">Suggestion for label format: a number format, or a time format when ValueType is Time.</param>
		/// <param name="min">Range minimum.</param>
		/// <param name="max">Range maximum.</param>
		/// <returns>An array containing ticks.</returns>
		internal double[] CalculateAutoTicks(int graphWidth, out string autoLabelsFormat, double min, double max)
		{
			string labelsFormat = (m_valueType == XAxisValueType.Time) ? m_strLabelsTimeFormat : m_strLabelsNumberFormat;
			double tickInterval = 1;
			autoLabelsFormat = labelsFormat;

			// The labels are measured in the format they will be drawn with. With auto formatting
			// that format follows the interval, so the interval is worked out again once with it.
			for (int pass = 0; pass < 2; pass++)
			{
				// The room per label is its width plus the spacing percent, as on the Y axis with
				// its height.
				int maxTickCount = (int)(graphWidth / (LabelsWidth(labelsFormat, min, max) * (100 + m_dAutoDivSpacePercent) / 100));
				tickInterval = (maxTickCount > 1) ? (max - min) / (double)maxTickCount : max - min;
				tickInterval = Math.Max(Math.Abs(tickInterval), 1E-8);

				string numberFormat;
				tickInterval = CalculateUserFriendlyScaleRange(tickInterval, out numberFormat, UserFriendlyScaleCalcCondition.NearestBigger, ScaleMultipleFlags.Allow2 | ScaleMultipleFlags.Allow5);
				autoLabelsFormat = (m_valueType == XAxisValueType.Time) ? TimeFormatFromNumberFormat(numberFormat) : numberFormat;

				if (!m_bAutoFormatLabels || autoLabelsFormat == labelsFormat)
					break;
				labelsFormat = autoLabelsFormat;
			}

			return TicksInRange(min, max, tickInterval);
		}

		/// <summary>
		/// Calculates ticks at major divisions, reduced when labels don't fit.
		/// </summary>
		/// <param name="graphWidth">Graph width in pixels.</param>
		/// <returns>Calculated ticks.</returns>
		internal double[] CalculateTicks(int graphWidth)
		{
			string labelsFormat = (m_valueType == XAxisValueType.Time) ? m_strLabelsTimeFormat : m_strLabelsNumberFormat;
			int maxTickCount = (int)(graphWidth / (double)LabelsWidth(labelsFormat, m_dMinimum, m_dMaximum));
			int potentialTickCount = (int)((m_dMaximum - m_dMinimum) / m_dMajorDivMagnitude) + 1;
			double tickSpace = m_dMajorDivMagnitude;

			// Same rules as the Y axis tick space.
			if (maxTickCount < 2)
				tickSpace = m_dMaximum - m_dMinimum;
			else if (maxTickCount < potentialTickCount && m_bDivisionReduction)
			{
				// Rounds the per-tick span up to the next multiple of the major division.
				double coef = (m_dMaximum - m_dMinimum) / maxTickCount;
				tickSpace = coef - (coef % m_dMajorDivMagnitude) + m_dMajorDivMagnitude;
			}
			tickSpace = Math.Max(Math.Abs(tickSpace), 1E-8);

			return TicksInRange(m_dMinimum, m_dMaximum, tickSpace);
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Multiples of the interval from min to max.
		/// </summary>
		private static double[] TicksInRange(double min, double max, double interval)
		{
			double firstMultiple = Math.Ceiling(min / interval);
			int tickCount = (int)(Math.Floor(max / interval) - firstMultiple) + 1;
			if (tickCount < 0)
				tickCount = 0;

			double[] ret = new double[tickCount];
			for (int i = 0; i < tickCount; i++)
				ret[i] = (firstMultiple + i) * interval;

			return ret;
		}

		/// <summary>
		/// Width in pixels of the wider of the min and max labels in the given format.
		/// </summary>
		private int LabelsWidth(string labelsFormat, double min, double max)
		{
			int width = 1;
			foreach (double value in new double[] { min, max })
			{
				string text;
				// A time format can throw, as in the chart's own label drawing.
				try
				{
					if (m_valueType == XAxisValueType.Time)
						text = ChartTools.TimeString(labelsFormat, value);
					else
						text = value.ToString(labelsFormat);
				}
				catch
				{
					text = String.Empty;
				}

				int textWidth = 0;
				if (m_owner != null && m_owner.m_rd != null)
					textWidth = m_owner.m_rd.MeasureString(text, m_labelsFont).Width;
				// Without a render device, a character is taken as half the label height wide.
				if (textWidth <= 0)
					textWidth = text.Length * m_iLabelsDimensionsHeight / 2;

				width = Math.Max(width, textWidth);
			}
			return width;
		}

		/// <summary>
		/// Time format with as many second decimals as the number format has decimals.
		/// </summary>
		private static string TimeFormatFromNumberFormat(string numberFormat)
		{
			int decimalPoint = numberFormat.IndexOf('.');
			if (decimalPoint < 0)
				return "HH:mm:ss";

			return "HH:mm:ss." + new string('f', numberFormat.Length - decimalPoint - 1);
		}
		#endregion
	}
}
