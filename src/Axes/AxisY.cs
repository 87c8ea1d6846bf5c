using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Arction.LightningChartBasic.Series;

namespace Arction.LightningChartBasic.Axes
{
	/// <summary>
	/// Y axis class.
	/// </summary>
	[System.Serializable()]
	[ComVisible(true)]
	[TypeConverter(typeof(TypeConverters.GeneralTypeConverter))]
	[Description("Y axis class.")]
	public class AxisY : AxisBase
	{
		static private int m_iInstanceCounter = 0;

		internal bool m_bAllowAutoYFit = true;
		internal string m_strLabelsFormat = "0.0";
		internal bool m_bReversed = false;
		internal double m_dPositionInPercents = 0;
		internal int m_iPositionOffset = 0;
		internal AlignmentHorizontal m_enumAlignment = AlignmentHorizontal.Left;
		internal MiniScale m_miniScale = null;

		internal BarGroupData m_barGroupDataFirst = null;
		internal BarGroupData m_barGroupDataLast = null;
		internal List<BarGroupData> m_listBarGroupData = null;

		#region Constructors
		/// <summary>
		/// Internal use only.
		/// </summary>
		internal AxisY()
			: base()
		{
			m_owner = null;
			Construct();
		}

		/// <summary>
		/// Creator.
		/// </summary>
		/// <param name="chart">Owner chart.</param>
		public AxisY(LightningChartBasic chart)
			: base()
		{
			m_owner = chart;
			Construct();
		}

		/// <summary>
		/// Creator.
		/// </summary>
		/// <param name="chart">Owner chart.</param>
		/// <param name="attachToChart">Attach new X axis to chart.</param>
		public AxisY(LightningChartBasic chart, bool attachToChart)
			: base()
		{
			m_owner = chart;
			Construct();

			if (attachToChart)
				m_owner.YAxes.Add(this);
		}

		private void Construct()
		{
			m_axisColor = DefaultColors.YAxis;

			m_scaleNib.m_size.Height	= 8;
			m_scaleNib.m_size.Width		= 3;

			m_title.m_strTitleText		= "Y axis title";
			m_title.m_dAngle			= 90.0;
			m_title.m_enumHorizAlign	= AlignmentHorizontal.Left;
			m_title.m_enumVertAlign		= AlignmentVertical.Center;
			
			m_units.m_dAngle			= 0.0;
			m_units.m_enumHorizAlign	= AlignmentHorizontal.Left;
			m_units.m_enumVertAlign     = AlignmentVertical.Top;
			m_units.m_color				= DefaultColors.AxisUnits;

			m_miniScale = new MiniScale(this);
			m_miniScale.Visible = false;

			m_iInstanceCounter++;
		}

		[OnDeserialized()]
		private void OnDeserialized(StreamingContext context)
		{
			base.OnDeserialized(context);

			m_miniScale.m_owner = this;
			m_miniScale.m_labelX.m_owner = m_miniScale;
			m_miniScale.m_labelY.m_owner = m_miniScale;
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Allow automatic Y fitting.
		/// </summary>
		[Description("Allow automatic Y fitting.")]
		public bool AllowAutoYFit
		{
			get	{ return m_bAllowAutoYFit; }
			set	{ m_bAllowAutoYFit = value; }
		}

		/// <summary>
		/// Labels format (next to ticks).
		/// </summary>
		[Description("Labels format (next to ticks).")]
		public string LabelsFormat
		{
			get	{ return m_strLabelsFormat; }
			set	
			{
				m_strLabelsFormat = value;
				ChildPropertyChanged(this, this, 0, String.Empty);
			}
		}

		/// <summary>
		/// Set true if you want to have low values higher and vice versa.
		/// </summary>
		[Description("Set true if you want to have low values higher and vice versa.")]
		public bool Reversed
		{
			get	{ return m_bReversed; }
			set	
			{
				m_bReversed = value;
				ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeAllSeriesDrawDataOfYAxis, String.Empty);
			}
		}

		/// <summary>
		/// Y Axis placement as percents of the graph width.
		/// </summary>
		[Description("Y Axis placement as percents of the graph width.")]
		public double Position
		{
			get	{ return m_dPositionInPercents; }
			set
			{
				if (value < 0) value = 0;
				if (value > 100) value = 100;

				m_dPositionInPercents = value; 
				ChildPropertyChanged(this, this, 0, String.Empty);
			}
		}

		/// <summary>
		/// Position offset shifts the axis by pixel count set.
		/// </summary>
		[Description("Position offset shifts the axis by pixel count set.")]
		public int PositionOffset
		{
			get	{ return m_iPositionOffset; }
			set	
			{
				m_iPositionOffset = value;
				ChildPropertyChanged(this, this, 0, String.Empty);
			}
		}

		/// <summary>
		/// Axis alignment from its calculated position.
		/// </summary>
		[Description("Axis alignment from its calculated position.")]
		public AlignmentHorizontal Alignment
		{
			get	{ return m_enumAlignment; }
			set	
			{
				m_enumAlignment = value;
				ChildPropertyChanged(this, this, 0, String.Empty);
			}
		}

		/// <summary>
		/// Miniatyre scale symbol.
		/// </summary>
		[Description("Miniatyre scale symbol.")]
		public MiniScale MiniScale
		{
			get	{ return m_miniScale; }
			set	
			{
				m_miniScale = value;
				ChildPropertyChanged(this, this, 0, String.Empty);
			}
		}

		#endregion

		#region Internal metgods
		/// <summary>
		/// Calculates auto ticks.
		/// </summary>
		/// <param name="graphSegmentHeight">Graph segment height.</param>
		/// <param name="autoLabelsFormat">Suggestion for label format.</param>
		/// <returns>An array containing ticks.</returns>
		internal double[] CalculateAutoTicks(int graphSegmentHeight, out string autoLabelsFormat)
		{
			int axisTickCount = 1;
			double axisTickInterval = CalculateAutoTickInterval(graphSegmentHeight, out axisTickCount);

			double newMagnitude = 1;
			double m_dAutoDivMagnitude_exp = 0.0000001;
			int decimalCount = 8;

			autoLabelsFormat = "0";

			int i = 0;
			while (true)
			{
				// Thresholds go up by tens from 1E-7. Each threshold the interval is not below
				// removes one decimal from the label format.
				m_dAutoDivMagnitude_exp = Math.Pow(10, i) * 0.0000001;
				if (axisTickInterval < m_dAutoDivMagnitude_exp)
				{
					// Rounds the interval up to a 1, 2 or 5 step just under the threshold.
					// Example: interval 0.3 at threshold 1 gives step 0.5 and one decimal ("0.0").
					// Interval 0.7 gives step 1 and drops that decimal ("0").
					if (axisTickInterval < m_dAutoDivMagnitude_exp * 0.1)
						newMagnitude = m_dAutoDivMagnitude_exp * 0.1;
					else if (axisTickInterval < m_dAutoDivMagnitude_exp * 0.2)
						newMagnitude = m_dAutoDivMagnitude_exp * 0.2;
					else if (axisTickInterval < m_dAutoDivMagnitude_exp * 0.5)
						newMagnitude = m_dAutoDivMagnitude_exp * 0.5;
					else if (axisTickInterval < m_dAutoDivMagnitude_exp * 1.0)
					{
						newMagnitude = m_dAutoDivMagnitude_exp * 1;
						decimalCount--;
					}
					break;
				}
				else
					decimalCount--;

				i++;
			}

			if (decimalCount > 0)
			{
				autoLabelsFormat += ".";
				for (int digit = 0; digit < decimalCount; digit++)				
					autoLabelsFormat += "0";
			}

            int tickCount = (int)((m_dMaximum - m_dMinimum)/newMagnitude) + 1;

			double firstTickToPaint = 0;
			if (m_dMinimum >= 0)			
				firstTickToPaint = m_dMinimum + newMagnitude - (m_dMinimum + newMagnitude) % newMagnitude;			
			else			
				firstTickToPaint = m_dMinimum + newMagnitude - (m_dMinimum - newMagnitude) % newMagnitude;

			if (m_dMinimum < 0)
				firstTickToPaint -= newMagnitude;

			// The formula above would give one step for a zero minimum, which would skip the tick
			// at 0.
			if (m_dMinimum == 0)
				firstTickToPaint = 0;

			// Drops the last tick when it would land more than m_cdDIT past the maximum.
			if (firstTickToPaint + (tickCount - 1) * newMagnitude > m_dMaximum + m_cdDIT)
				tickCount --;

			double[] ret = new double[tickCount];
			for (int i2 = 0; i2 < tickCount; i2++)			
				ret[i2] = firstTickToPaint + i2 * newMagnitude;

			return ret;
		}

		/// <summary>
		/// Calculates auto tick intervall.
		/// </summary>
		/// <param name="graphSegmentHeight">Graph segment height.</param>
		/// <param name="tickCount">Tick count.</param>
		/// <returns>Auto tick intervall.</returns>
		internal double CalculateAutoTickInterval(int graphSegmentHeight, out int tickCount)
		{			
			// The room per label is its height plus the spacing percent. Example: height 300,
			// label 20 and spacing 50 give 300 / 30 = 10 ticks.
			int maxTickCount = (int)(graphSegmentHeight / (m_iLabelsDimensionsHeight * (100 + m_dAutoDivSpacePercent) / 100));
			double tickInterval = (maxTickCount > 1) ? (m_dMaximum - m_dMinimum) / (double)maxTickCount : m_dMaximum - m_dMinimum;			
			// The 1E-8 floor keeps the interval positive when the range is zero or reversed.
			tickInterval = Math.Max(Math.Abs(tickInterval), 1E-8);

			tickCount = maxTickCount;
			// Adds one tick when the maximum falls on a multiple of the interval, so the range end
			// gets a tick of its own.
			if ((m_dMaximum%tickInterval) < m_cdDIT) //start_barely_sees_tick
				tickCount ++;

			return tickInterval;
		}

		/// <summary>
		/// Calculates ticks.
		/// </summary>
		/// <param name="graphSegmentHeight">Pixel height to get auto tick count for.</param>
		/// <returns>Calculated ticks.</returns>
		internal double[] CalculateTicks(int graphSegmentHeight)
		{
			int tickCount = 1;
			double tickSpace = CalculateTickSpace(graphSegmentHeight, out tickCount);

			double firstTickToPaint = 0;
			// Uses the same first-tick rules as CalculateAutoTicks, with the tick space as the
			// step.
			if (m_dMinimum >= 0)			
				firstTickToPaint = m_dMinimum + tickSpace - (m_dMinimum + tickSpace) % tickSpace;			
			else			
				firstTickToPaint = m_dMinimum + tickSpace - (m_dMinimum - tickSpace) % tickSpace;

			if (m_dMinimum < 0)
				firstTickToPaint -= tickSpace;

			if (m_dMinimum == 0)
				firstTickToPaint = 0;

			//redisegment array to avoid additional ticks being over the range end.
			double[] ret = new double[tickCount];
			int endBoundTicks = 0;
			for (int i = 0; i < tickCount; i++)
			{
				ret[i] = firstTickToPaint + i * tickSpace;
				// Ticks that start from the rounded-up first tick can pass the maximum. Only those
				// at or below it are kept.
				if (ret[i] <= m_dMaximum)
					endBoundTicks ++;
			}

			if (tickCount != endBoundTicks)
				Array.Resize<double>(ref ret, endBoundTicks);

			return ret; 
		}

		/// <summary>
		/// Converts coordinate to value. Only use inside library.
		/// Warning: not thread safe method!
		/// </summary>
		/// <param name="coordY">Coordinate to convert.</param>
		/// <param name="value">Value.</param>
		/// <returns>Returns true if conversion is successful.</returns>
		public bool CoordToValue(int coordY, out double value)
		{
			if (m_owner != null)
			{
				// Uses the segment layout of the chart's last drawing, so results follow that draw
				// and not later resizes.
				GraphSegmentInfo gsdi = m_owner.m_drawRoundGsdi;

				int index = m_owner.m_listYAxes.IndexOf(this);
				if (index >= 0)
				{
					int firstSegmentTop;
					firstSegmentTop = gsdi.FirstSegmentTop;
					// With several segments, each Y axis sits in its own segment. The axis index
					// times the shift gives its top.
					if (gsdi.SegmentCount > 1)
						firstSegmentTop += index * gsdi.SegmentShift;

					// Fails with value 0 when there is no owner or the axis is not in the chart's
					// list.
					value = CoordToValue(coordY, firstSegmentTop, gsdi.SegmentHeight);
					return true;
				}
			}

			value = 0;
			return false;
		}

		/// <summary>
		/// Fits the axis according to visible series.
		/// </summary>
		public void Fit(double marginPercents, out bool scaleChanged, bool thorough)
		{
			scaleChanged = false;

			if (m_owner == null)
				return;

			double maxOld = m_dMaximum;
			double minOld = m_dMinimum;

			List<SeriesBase> series = m_owner.GetSeriesOfAxisY(this);

			double min1 = double.MaxValue;
			double max1 = double.MinValue;
			bool lineSeries = false;
			bool barSeries = false;
			foreach (SeriesBase serie in series)
			{
				if ((serie is PointLineSeriesBase) && serie.m_bVisible)
				{
					PointLineSeriesBase ser = (PointLineSeriesBase)serie;

					// Line series are scanned over the current X range when a thorough fit is
					// asked for or their cached statistics are stale. Otherwise the cached visible
					// min and max are used.
					if (thorough || !ser.m_stat.StatDataValid)
					{
						double serMin;
						double serMax;
						double Xmax = m_owner.m_XAxis.m_dMaximum;
						if (ser.GetMinMaxFromXRange(out serMin, out serMax, m_owner.m_XAxis.m_dMinimum, Xmax))
						{
							if (serMax > max1)
								max1 = serMax;
							if (serMin < min1)
								min1 = serMin;

							lineSeries = true;
						}
					}
					else if (ser.m_stat.StatDataValid)
					{
						if (ser.m_stat.VisibleYMax > max1)
							max1 = ser.m_stat.VisibleYMax;
						if (ser.m_stat.VisibleYMin < min1)
							min1 = ser.m_stat.VisibleYMin;

						lineSeries = true;
					}
				}
			}

			double min2 = 0.0;
			double max2 = 0.0;

			// min2 and max2 start at 0, so the fitted range always includes zero when bars are
			// present.
			if ((m_listBarGroupData != null) && (m_listBarGroupData.Count > 0))
			{
				// Stretched stacks always run from 0 to the configured stack sum.
				if (m_owner.m_barViewOptions.m_enumStacking == BarsStacking.StackStretchToSum)
				{
					min2 = 0.0;
					max2 = m_owner.m_barViewOptions.m_dStackSum;
				}
				else
				{
					foreach (BarGroupData barGroup in m_listBarGroupData)
					{
						if (m_owner.m_barViewOptions.m_enumStacking == BarsStacking.None)
						{
							foreach (BarSeriesValue barValue in barGroup.m_listValues)
								if (barValue.Y > max2)
									max2 = barValue.Y;

							foreach (BarSeriesValue barValue in barGroup.m_listValues)
								if (barValue.Y < min2)
									min2 = barValue.Y;
						}
						else if (m_owner.m_barViewOptions.m_enumStacking == BarsStacking.Stack)
						{
							// Stacked bars only raise the top, to the sum of absolute values in a
							// group.
							if (barGroup.m_dYAbsValuesSum > max2)
								max2 = barGroup.m_dYAbsValuesSum;
						}
					}
				}

				barSeries = true;
			}

			double min = 0.0;
			double max = 0.0;

			if (lineSeries && barSeries)
			{
				min = Math.Min(min2, min1);
				max = Math.Max(max2, max1);
			}
			else if (barSeries) //only bar series. line series dont exist
			{
				min = min2;
				max = max2;
			}
			else if (lineSeries) //only line series. bar series dont exist
			{
				min = min1;
				max = max1;
			}

			// With no visible series or bars the range is left as it was, and scaleChanged stays
			// false.
			if (lineSeries || barSeries)
			{
				// The margin is a percent of the span on each side. Example: 0..100 with 10 gives
				// -10..110.
				double offset = marginPercents * (max - min) / 100;

				m_dMaximum = max + offset;
				Minimum = min - offset;

				// Changes within m_cdDIT of the old limits do not count as a scale change.
				if (!((maxOld - m_cdDIT < m_dMaximum && m_dMaximum < maxOld + m_cdDIT) && 
					(minOld - m_cdDIT < m_dMinimum && m_dMinimum < minOld + m_cdDIT)))
				{
					scaleChanged = true;
				}
			}
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Converts coordinate to value.
		/// </summary>
		/// <param name="coordY">Coordinate to convert.</param>
		/// <param name="segmentTop">Segment top coordinate.</param>
		/// <param name="segmentHeight">Segment height.</param>
		/// <returns>Value in axis units.</returns>
		internal double CoordToValue(int coordY, int segmentTop, int segmentHeight)
		{
			double valEntToPix = 0;	//Length of a axis value / length of a pixel.
			// A one-pixel segment gives a zero scale, so every coordinate maps to the minimum (or
			// the maximum when reversed).
			if ((segmentHeight - 1) != 0)
				valEntToPix = (m_dMaximum - m_dMinimum) / (segmentHeight - 1);

			// Pixels are counted up from the segment's bottom row, as ValueToCoord draws them.
			// Example: 0..100 over 101 pixels with top 0 maps y=100 to 0 and y=0 to 100.
			if (!m_bReversed)
				return m_dMinimum + ((segmentTop + segmentHeight - 1) - coordY) * valEntToPix;
			else
				return m_dMaximum + ((segmentTop + segmentHeight - 1) - coordY) * -valEntToPix; 
		}
		
		/// <summary>
		/// Calculates tick space.
		/// </summary>
		/// <param name="graphSegmentHeight">Graph segment height.</param>
		/// <param name="tickCount">Tick count.</param>
		/// <returns>Tick space.</returns>
		internal double CalculateTickSpace(int graphSegmentHeight, out int tickCount)
		{
			int maxTickCount = (int)(graphSegmentHeight / (double)m_iLabelsDimensionsHeight);
			int potentialTickCount = (int)((m_dMaximum - m_dMinimum) / m_dMajorDivMagnitude) + 1;
            double tickSpace = 0;

			if (maxTickCount < 2)			
				tickSpace = m_dMaximum - m_dMinimum;			
			else if (maxTickCount >= potentialTickCount)			
				tickSpace = m_dMajorDivMagnitude;
			else
			{
				if (m_bDivisionReduction)
				{
					double coef = (m_dMaximum - m_dMinimum) / maxTickCount;

					// Rounds the per-tick span up to the next multiple of the major division.
					// Example: range 100, 8 ticks and division 5 give 12.5 - 2.5 + 5 = 15.
					tickSpace = coef - (coef % m_dMajorDivMagnitude) + m_dMajorDivMagnitude;
				}
				else
				{
					tickSpace = m_dMajorDivMagnitude;
					// Without reduction every major division is kept, even if labels exceed the
					// room.
					maxTickCount = potentialTickCount;
				}
			}

			// The 0.002 floor keeps the space positive for a zero or reversed range.
			tickSpace = Math.Max(Math.Abs(tickSpace), 0.002);
			tickCount = Math.Min(potentialTickCount, maxTickCount);

			// Adds a tick when the maximum falls on a multiple of the tick space.
			if ((m_dMaximum%tickSpace) < m_cdDIT) //start_barely_sees_tick
				tickCount ++;

			return tickSpace;
		}
		#endregion
	}
}
