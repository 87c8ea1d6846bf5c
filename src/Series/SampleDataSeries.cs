/*
 * Holds an evenly sampled signal as a flat array of double or single values, and never stores X
 * positions: sample i sits at the first time stamp plus i divided by the sampling frequency.
 * SampleFormat picks which of the two arrays is live, and the setters and AddSamples reject data
 * of the other format. Writers take m_lockDataPoints and keep m_iPointsInArray and the statistics
 * in m_stat in step with the array. The drawing methods read under the same lock and turn samples
 * into screen coordinates. Each drawing method remembers the last sample index it reached, so the
 * next call can resume there instead of seeking again from the start.
 */
using System;
using System.ComponentModel;

namespace Arction.LightningChartBasic.Series
{
	/// <summary>
	/// Sample data series class.
	/// </summary>
	/// <remarks>
	/// <para>Use low level sample data for displaying data.</para>
	/// <para>This series type is optimized for displaying large amount of data.</para>
	/// <para>Scientific oscilloscopes etc can use this data type to draw sampled data.</para>
	/// </remarks>
	[Serializable()]
	[System.Runtime.InteropServices.ComVisible(true)]
	[Description("Sample data series class.")]
	public class SampleDataSeries : PointLineSeriesBase, ITrackable, ILevelTriggable
	{
		protected const int ciSamplesInitialSize = 0;
		/// <summary>
		/// Default samples per second, which makes consecutive samples one X unit apart until
		/// SamplingFrequency is set.
		/// </summary>
		private const double cdSamplingFreq = 1.0; //sp/s

		/// <summary>
		/// Leaves the owner and Y axis unset; both drawing methods return null while m_axisY is
		/// null.
		/// </summary>
		internal SampleDataSeries()
		{
			Construct();
		}

		/// <summary>
		/// Stores the owning chart and axis, then records the axis position in the chart's Y axis
		/// list before the shared initialisation runs.
		/// </summary>
		public SampleDataSeries(LightningChartBasic chart, Axes.AxisY axisY)
		{
			m_owner = chart;
			m_axisY = axisY;
			m_iAssignYAxisIndex = m_owner.m_listYAxes.IndexOf(axisY);
			Construct();
		}
		
		/// <summary>
		/// Finalizer that disposes m_vbPage0 only if it is still held, and nulls it so it is not
		/// disposed twice.
		/// </summary>
		~SampleDataSeries()
		{
			if (m_vbPage0 != null)
			{
				m_vbPage0.Dispose();
				m_vbPage0 = null;
			}
		}

		/// <summary>
		/// Shared by both constructors. It starts both arrays empty rather than null, so the Length
		/// checks in AddSamples and the copies in DeleteSamplesBeforeX work on a fresh series.
		/// </summary>
		private void Construct()
		{
			m_iInstanceCounter++;

			m_aSamplesSingle = new float[0];
			m_aSamplesDouble = new double[0];
			m_iPointsInArray = 0;
		}


		/// <summary>
		/// Selects which of m_aSamplesDouble and m_aSamplesSingle the series reads and writes;
		/// DoubleFloat by default.
		/// </summary>
		internal SampleFormat m_enumSampleFormat = SampleFormat.DoubleFloat;

		[Description("Sample format.")]
		public SampleFormat SampleFormat
		{
			get
			{
				return m_enumSampleFormat;
			}
			set
			{
				// Existing samples are not converted; after a switch, readers index the array of
				// the new format.
				m_enumSampleFormat = value;
				ChildPropertyChanged(this, this, (uint)Messages.DataChanged, "");
			}
		}

		/// <summary>
		/// Samples per second. The spacing between samples in X is 1 divided by this value, so 1000
		/// puts samples 0.001 apart.
		/// </summary>
		internal double m_dSamplingFrequency = cdSamplingFreq;

		[Description("Sampling frequency in Hz.")]
		public double SamplingFrequency
		{
			get
			{
				return m_dSamplingFrequency;
			}
			set
			{
				// X values are derived from this field whenever they are needed, so a change
				// shifts the X of every stored sample at once.
				m_dSamplingFrequency = value;
				ChildPropertyChanged(this, this, (uint)Messages.DataChanged, "");
			}
		}

		/// <summary>
		/// X of sample 0. DeleteSamplesBeforeX advances it by the dropped count over the frequency
		/// so the remaining samples keep their X positions.
		/// </summary>
		internal double m_dFirstSampleTimeStamp = 1.0;

		[Description("First sample time stamp.")]
		public double FirstSampleTimeStamp
		{
			get
			{
				return m_dFirstSampleTimeStamp;
			}
			set
			{
				m_dFirstSampleTimeStamp = value;
				ChildPropertyChanged(this, this, (uint)Messages.DataChanged, "");
			}
		}

		internal double[] m_aSamplesDouble;

		[Description("Series samples, Double format.")]
		public double[] SamplesDouble
		{
			get
			{
				// Returns the internal array itself. After AddSamples it can be longer than the
				// sample count because it grows with spare room, so only the first
				// m_iPointsInArray entries are samples.
				return m_aSamplesDouble;
			}
			set
			{
				// The format check runs before the lock is taken, so a mismatch throws and leaves
				// the data unchanged.
				if (m_enumSampleFormat != SampleFormat.DoubleFloat)
					throw new ChartException(ErrorType.SampleFormatMismatch, "SampleFormat mismatch", DateTime.Now);

				lock(m_lockDataPoints)
				{
					// The caller's array is kept by reference, so later writes to it by the caller
					// change the series data.
					m_aSamplesDouble = value;
					if (m_aSamplesDouble != null) 
						m_iPointsInArray = m_aSamplesDouble.Length; 
					else
					{
						// Null is stored as an empty array, which keeps the non-null rule the
						// other methods depend on.
						m_aSamplesDouble = new double[0];
						m_iPointsInArray = 0;
					}
					// The stored array is replaced, so the range-seek start indexes of both pages
					// go back to the beginning.
					m_iLineLastRangeSeekStartPointIndex0 = 0;
					m_iLineLastRangeSeekStartPointIndex1 = 0;
					m_bPointsCreatedByDesignerRandomizer = false;

					// XMax is the X of the last sample. For example, first stamp 1.0, 5 samples, 2
					// Hz gives 1.0 + 4/2 = 3.0. A non-positive frequency gets a tiny nonzero width
					// instead. With zero samples, XMin and XMax keep their previous values.
					m_stat.PointCount = m_iPointsInArray;
					if (m_iPointsInArray > 0)
					{
						m_stat.XMin = m_dFirstSampleTimeStamp;
						if (m_dSamplingFrequency > 0)
							m_stat.XMax = m_dFirstSampleTimeStamp + (m_iPointsInArray-1)/m_dSamplingFrequency;
						else
							m_stat.XMax = m_stat.XMin + 0.0001;
					}
				}

				ChildPropertyChanged(this, this, (uint)Messages.DataChanged, "");
			}
		}

		internal float[] m_aSamplesSingle;

		[Description("Series samples, Single format.")]
		public float[] SamplesSingle
		{
			get
			{
				return m_aSamplesSingle;
			}
			set
			{
				// Mirrors SamplesDouble for the single-precision array: it checks the format,
				// stores by reference, replaces null with an empty array and recomputes the count
				// and the X range.
				if (m_enumSampleFormat != SampleFormat.SingleFloat)
					throw new ChartException(ErrorType.SampleFormatMismatch, "SampleFormat mismatch", DateTime.Now);

				lock(m_lockDataPoints)
				{
					m_aSamplesSingle = value;
					if (m_aSamplesSingle != null) 
						m_iPointsInArray = m_aSamplesSingle.Length; 
					else
					{
						m_aSamplesSingle = new float[0];
						m_iPointsInArray = 0;
					}
					m_iLineLastRangeSeekStartPointIndex0 = 0;
					m_iLineLastRangeSeekStartPointIndex1 = 0;
					m_bPointsCreatedByDesignerRandomizer = false;

					m_stat.PointCount = m_iPointsInArray;
					if (m_iPointsInArray > 0)
					{
						m_stat.XMin = m_dFirstSampleTimeStamp;
						if (m_dSamplingFrequency > 0)
							m_stat.XMax = m_dFirstSampleTimeStamp + (m_iPointsInArray - 1)/m_dSamplingFrequency;
						else
							m_stat.XMax = m_stat.XMin + 0.0001;
					}
				}
				ChildPropertyChanged(this, this, (uint)Messages.DataChanged, "");
			}
		}


		/// <summary>
		/// Turns an X value into the index of the sample at or just before it. It returns -1 when
		/// the series is empty or the last sample lies before startXValue. Otherwise the index is
		/// truncated and clamped to 0..count-1. For example, stamp 1.0, 10 Hz, 20 samples and start
		/// 1.35 give (0.35*10)=3.5, truncated to 3, the sample at X 1.3. A start before the first
		/// sample gives 0.
		/// </summary>
		protected int SeekVisibleRangeStartPointIndex(double startXValue)
		{
			int iSampleIdx = 0;

			if (m_iPointsInArray == 0) return -1;
			if (m_dFirstSampleTimeStamp + (m_iPointsInArray - 1)/m_dSamplingFrequency < startXValue) 
				return -1;
			iSampleIdx = (int)((startXValue - m_dFirstSampleTimeStamp)*m_dSamplingFrequency);
			if (iSampleIdx < 0) return 0;
			if (iSampleIdx >= m_iPointsInArray-1) return m_iPointsInArray-1;
			return iSampleIdx;
		}


		/// <summary>
		/// Appends samples after the live ones and returns the new count. A null array, a format
		/// mismatch or a failed allocation leaves the data unchanged and returns the current count;
		/// the last two are reported through the owner's HandleError.
		/// </summary>
		public int AddSamples(double[] samples, bool invalidateChart)
		{
			int iWantedArrayLength = 0;
			double[] aNewArray;
			bool ok;

			if (samples == null) return m_iPointsInArray;

			if (m_enumSampleFormat != SampleFormat.DoubleFloat)
			{
				m_owner.HandleError(ErrorType.SampleFormatMismatch, this, "SampleFormat mismatch", false);
				return m_iPointsInArray;
			}

			lock(m_lockDataPoints)
			{
				// Grows only when the live count plus the new samples exceeds capacity. The new
				// capacity is 1.5 times the needed length: 100 stored and 20 added gives 6*120/4 =
				// 180, so later appends often need no copy.
				if (m_iPointsInArray + samples.Length > m_aSamplesDouble.Length)
				{
					iWantedArrayLength = 6 * (m_iPointsInArray + samples.Length) / 4;
					try
					{
						aNewArray = new double[iWantedArrayLength];
					}catch(OutOfMemoryException)
					{
						// On the first out-of-memory failure, a forced collection frees room and
						// the allocation is tried once more before giving up.
						GC.Collect();
						try
						{
							aNewArray = new double[iWantedArrayLength];
						}catch(OutOfMemoryException)
						{
							m_owner.HandleError(ErrorType.MemoryAllocationError, this, "Unable to add points", false);
							return m_iPointsInArray;
						}
					}
					// Only the live samples are copied; the spare tail of the old array is
					// dropped.
					Array.Copy(m_aSamplesDouble, aNewArray, m_iPointsInArray);
					m_aSamplesDouble = aNewArray;
				}

				Array.Copy(samples, 0, m_aSamplesDouble, m_iPointsInArray, samples.Length);
				m_iPointsInArray += samples.Length;
				m_stat.PointCount = m_iPointsInArray;
				if (m_iPointsInArray > 0)
				{
					m_stat.XMin = m_dFirstSampleTimeStamp;
					// Unlike the setters, this does not guard against a zero or negative
					// frequency.
					m_stat.XMax = m_dFirstSampleTimeStamp + (m_iPointsInArray - 1)/m_dSamplingFrequency;
				}
			}

			ok = false;
			// Both entries of the changed-points flag end up true, so draw data of both pages is
			// treated as stale.
			m_aHasPointsChangedSinceLastDrawdataUpdate[0] = !ok;
			m_aHasPointsChangedSinceLastDrawdataUpdate[1] = true;
			// LinePointsToCoords clears this flag again when a draw starts from sample 0.
			m_bPointsAddedSinceCursorResolverFullUpdate = true;

			// Passing false lets several batches be appended before the chart is notified once.
			if (invalidateChart)
				ChildPropertyChanged(this, this, (uint)Messages.NA, "");

			return m_iPointsInArray;
		}


		/// <summary>
		/// Single-precision twin of the double overload, with the same null, mismatch, growth and
		/// retry rules.
		/// </summary>
		public int AddSamples(float[] samples, bool invalidateChart)
		{
			int iWantedArrayLength = 0;
			float[] aNewArray;
			bool ok;

			if (samples == null) return m_iPointsInArray;

			if (m_enumSampleFormat != SampleFormat.SingleFloat)
			{
				m_owner.HandleError(ErrorType.SampleFormatMismatch, this, "SampleFormat mismatch", false);
				return m_iPointsInArray;
			}

			lock(m_lockDataPoints)
			{
				if (m_iPointsInArray + samples.Length > m_aSamplesSingle.Length)
				{
					iWantedArrayLength = 6 * (m_iPointsInArray + samples.Length) / 4;
					try
					{
						aNewArray = new float[iWantedArrayLength];
					}catch(OutOfMemoryException)
					{
						GC.Collect();
						try
						{
							aNewArray = new float[iWantedArrayLength];
						}catch(OutOfMemoryException)
						{
							m_owner.HandleError(ErrorType.MemoryAllocationError, this, "Unable to add points", false);
							return m_iPointsInArray;
						}
					}
					Array.Copy(m_aSamplesSingle, aNewArray, m_iPointsInArray);
					m_aSamplesSingle = aNewArray;
				}

				Array.Copy(samples, 0, m_aSamplesSingle, m_iPointsInArray, samples.Length);
				m_iPointsInArray += samples.Length;
				m_stat.PointCount = m_iPointsInArray;
				if (m_iPointsInArray > 0)
				{
					m_stat.XMin = m_dFirstSampleTimeStamp;
					m_stat.XMax = m_dFirstSampleTimeStamp + (m_iPointsInArray - 1)/m_dSamplingFrequency;
				}
			}

			ok = false;
			m_aHasPointsChangedSinceLastDrawdataUpdate[0] = !ok;
			m_aHasPointsChangedSinceLastDrawdataUpdate[1] = true;
			m_bPointsAddedSinceCursorResolverFullUpdate = true;

			if (invalidateChart)
				ChildPropertyChanged(this, this, (uint)Messages.NA, "");

			return m_iPointsInArray;
		}


		/// <summary>
		/// Scales only the live samples of the active format in place, then calls FreeDrawData
		/// after the lock is released.
		/// </summary>
		public void MultiplySamples(double factor)
		{
			int i;
			float f;

			lock(m_lockDataPoints)
			{
				if (m_enumSampleFormat == SampleFormat.DoubleFloat)
				{
					if (m_aSamplesDouble != null)
					{
						for(i=0; i<m_iPointsInArray; i++) m_aSamplesDouble[i] *= factor;
					}
				}
				else if (m_enumSampleFormat == SampleFormat.SingleFloat)
				{
					// The factor is cast to float once, so a factor beyond float precision is
					// rounded before scaling.
					f = (float)factor;
					if (m_aSamplesSingle != null)
					{
						for(i=0; i<m_iPointsInArray; i++) m_aSamplesSingle[i] *= f;
					}
				}
			}

			FreeDrawData();
		}


		/// <summary>
		/// Adds a constant to every live sample of the active format. The single path casts the
		/// offset to float once, like MultiplySamples.
		/// </summary>
		public void AddOffsetToSamples(double offset)
		{
			int i;
			float f;

			lock(m_lockDataPoints)
			{
				if (m_enumSampleFormat == SampleFormat.DoubleFloat)
				{
					if (m_aSamplesDouble != null)
					{
						for(i=0; i<m_iPointsInArray; i++) m_aSamplesDouble[i] += offset;
					}
				}
				else if (m_enumSampleFormat == SampleFormat.SingleFloat)
				{
					f = (float)offset;
					if (m_aSamplesSingle != null)
					{
						for(i=0; i<m_iPointsInArray; i++) m_aSamplesSingle[i] += f;
					}
				}
			}

			FreeDrawData();
		}


		/// <summary>
		/// Drops the samples whose truncated index lies below xValue and keeps the rest with their
		/// X positions. For example, stamp 0, 100 Hz, 500 samples and x 1.234 give index 123. The
		/// 377 remaining samples move into a 565-slot array, and the stamp becomes 1.23, the old X
		/// of sample 123.
		/// </summary>
		public void DeleteSamplesBeforeX(double xValue)
		{
			int iDeleteStartPointIndex, iWantedArrayLength;
			double[] aNewDoubleArray;
			float[] aNewSingleArray;

			lock(m_lockDataPoints)
			{
				iDeleteStartPointIndex = 0;
				// Nothing is deleted when xValue is at or before the first stamp or the series is
				// empty.
				if (m_dFirstSampleTimeStamp < xValue && m_iPointsInArray > 0)
				{
					iDeleteStartPointIndex = (int)((xValue - m_dFirstSampleTimeStamp)*m_dSamplingFrequency);
				}
				// A cut past the end is clamped, so every sample is dropped and the count becomes
				// 0.
				if (iDeleteStartPointIndex > m_iPointsInArray) iDeleteStartPointIndex = m_iPointsInArray;
				if (iDeleteStartPointIndex > 0)
				{
					if (m_enumSampleFormat == SampleFormat.DoubleFloat)
					{
						iWantedArrayLength = 6 * (m_iPointsInArray - iDeleteStartPointIndex) / 4;
						aNewDoubleArray = null;
						try
						{
							aNewDoubleArray = new double[iWantedArrayLength];
						}catch(OutOfMemoryException)
						{
							GC.Collect();
							try
							{
								aNewDoubleArray = new double[iWantedArrayLength];
							}catch(OutOfMemoryException)
							{
								m_owner.HandleError(ErrorType.MemoryAllocationError, this, "Unable to drop old data, new array create failed.", false);
								// On allocation failure the method returns before any field
								// changes, so the series stays intact.
								return;
							}
						}
						Array.Copy(m_aSamplesDouble, iDeleteStartPointIndex, aNewDoubleArray, 0, m_iPointsInArray - iDeleteStartPointIndex);
						m_aSamplesDouble = aNewDoubleArray;
					}
					else if (m_enumSampleFormat == SampleFormat.SingleFloat)
					{
						iWantedArrayLength = 6 * (m_iPointsInArray - iDeleteStartPointIndex) / 4;
						aNewSingleArray = null;
						try
						{
							aNewSingleArray = new float[iWantedArrayLength];
						}catch(OutOfMemoryException)
						{
							GC.Collect();
							try
							{
								aNewSingleArray = new float[iWantedArrayLength];
							}catch(OutOfMemoryException)
							{
								m_owner.HandleError(ErrorType.MemoryAllocationError, this, "Unable to drop old data, new array create failed.", false);
								return;
							}
						}
						Array.Copy(m_aSamplesSingle, iDeleteStartPointIndex, aNewSingleArray, 0, m_iPointsInArray - iDeleteStartPointIndex);
						m_aSamplesSingle = aNewSingleArray;
					}

					m_iPointsInArray -= iDeleteStartPointIndex;
					m_stat.PointCount = m_iPointsInArray;
					m_dFirstSampleTimeStamp += (iDeleteStartPointIndex)/m_dSamplingFrequency;
					if (m_iPointsInArray > 0)
					{
						m_stat.XMin = m_dFirstSampleTimeStamp;
						m_stat.XMax = m_dFirstSampleTimeStamp + (m_iPointsInArray - 1)/m_dSamplingFrequency;
					}
				}
			}
		}


		/// <summary>
		/// Finds the first crossing of trigLevel between consecutive samples inside [seekStartX,
		/// seekEndX] and reports the X of the sample after the crossing. For example, samples 0,
		/// 0.4, 0.8 at 1 Hz from stamp 0, level 0.5 and a rising edge give X 2. trigPosX stays 0
		/// when false is returned.
		/// </summary>
		public bool SeekTriggerPos(out double trigPosX, double trigLevel, double seekStartX, double seekEndX, TriggeringEdge edge)
		{
			trigPosX = 0.0;
			int iSeekStartPointIndex;
			double dPointX;
			int i;

			lock(m_lockDataPoints)
			{
				iSeekStartPointIndex = (int)((seekStartX - m_dFirstSampleTimeStamp)*m_dSamplingFrequency);
				// Truncation toward zero means the search fails here only when seekStartX lies at
				// least one sample period before the first sample.
				if (iSeekStartPointIndex < 0) return false;

				if (m_enumSampleFormat == SampleFormat.DoubleFloat)
				{
					// Starting at the start index plus one means each pair compares a sample with
					// its predecessor. Samples before seekStartX are skipped, and the scan stops
					// at the first sample past seekEndX.
					for(i=iSeekStartPointIndex+1; i<m_iPointsInArray; i++)
					{
						dPointX = m_dFirstSampleTimeStamp + i/m_dSamplingFrequency;
						if (dPointX >= seekStartX)
						{
							if (dPointX > seekEndX) break;
							if (edge == TriggeringEdge.Raising)
							{
								// Rising needs the previous sample below the level and the current
								// one at or above it; the falling test mirrors this with the
								// comparisons reversed.
								if (m_aSamplesDouble[i-1] < trigLevel && m_aSamplesDouble[i] >= trigLevel)
								{
									trigPosX = dPointX;
									return true;
								}
							}
							else
							{
								if (m_aSamplesDouble[i-1] > trigLevel && m_aSamplesDouble[i] <= trigLevel)
								{
									trigPosX = dPointX;
									return true;
								}
							}
						}
					} //for
				}
				else if (m_enumSampleFormat == SampleFormat.SingleFloat)
				{
					for(i=iSeekStartPointIndex+1; i<m_iPointsInArray; i++)
					{
						dPointX = m_dFirstSampleTimeStamp + i/m_dSamplingFrequency;
						if (dPointX >= seekStartX)
						{
							if (dPointX > seekEndX) break;
							if (edge == TriggeringEdge.Raising)
							{
								if (m_aSamplesSingle[i-1] < trigLevel && m_aSamplesSingle[i] >= trigLevel)
								{
									trigPosX = dPointX;
									return true;
								}
							}
							else
							{
								if (m_aSamplesSingle[i-1] > trigLevel && m_aSamplesSingle[i] <= trigLevel)
								{
									trigPosX = dPointX;
									return true;
								}
							}
						}
					} //for
				}
			}

			return false;
		}


		/// <summary>
		/// Empties both arrays and marks the statistics invalid. The draw lists and seek indexes
		/// are reset after the lock is released, and then the chart is notified.
		/// </summary>
		public override void Clear()
		{
			lock(m_lockDataPoints)
			{
				m_aSamplesSingle = new float[0];
				m_aSamplesDouble = new double[0];
				if (m_enumSampleFormat == SampleFormat.DoubleFloat)
					m_aSamplesDouble = new double[0];
				else if (m_enumSampleFormat == SampleFormat.SingleFloat)
					m_aSamplesSingle = new float[0];

				m_iPointsInArray = 0;
				m_stat.PointCount = m_iPointsInArray;
				m_stat.StatDataValid = false;
			}

			m_aHasPointsChangedSinceLastDrawdataUpdate[0] = true;
			m_aHasPointsChangedSinceLastDrawdataUpdate[1] = true;
			m_iPointsLastRangeSeekStartPointIndex0 = 0;
			m_iPointsLastRangeSeekStartPointIndex1 = 0;
			m_ddLineList0.Clear();
			m_ddLineList1.Clear();
			m_ddPointsList0.Clear();
			m_ddPointsList1.Clear();

			ChildPropertyChanged(this, this, (uint)Messages.NA, "");
		}


		/// <summary>
		/// Reduces the samples in view to a polyline with one column per rounded X pixel. Each
		/// column keeps the first, last, minimum and maximum Y, so dense data draws as vertical
		/// spans. The method resumes from the index stored by the previous call, or seeks from the
		/// visible start when that index is -1. It also stores the columns for cursor lookups.
		/// </summary>
		internal override PointFloat[] LinePointsToCoords(GraphSegmentInfo gsdi, int yAxisSegmentIndex, double xAxisMin, double xAxisMax, int chartWidth, int graphMarginLeft, int graphMarginRight, int sweepPageIndex, double firstValueToDraw, int seekStartPointsRewind)
		{
			if (m_axisY == null) return null;
			if (m_iPointsInArray == 0) return null;

			// Top pixel of this axis segment, for example FirstSegmentTop 20, segment index 2,
			// height 100 and gap 10 give 20 + 2*110 = 240.
			int segmentTop = gsdi.FirstSegmentTop + yAxisSegmentIndex * (gsdi.SegmentHeight + gsdi.GapHeight);
			double xScale=1, yScale=1;
			int segmentHeight = gsdi.SegmentHeight;
			double yAxisVisibleMinimum = m_axisY.m_dMinimum;
			double yAxisVisibleMaximum = m_axisY.m_dMaximum;
			double gMarginLeft = graphMarginLeft;
			double dSampleTimeInc = 1.0/m_dSamplingFrequency;

			// Pixels per X unit: width 1000, margins 50 and 30 and an axis of 0..10 give
			// (1000-1-80)/10 = 91.9. A zero-width axis keeps the scale at 1.
			if (xAxisMax-xAxisMin != 0) xScale = (chartWidth - 1 - graphMarginLeft - graphMarginRight) / (xAxisMax-xAxisMin);
			// Pixels per Y unit over the segment, for example height 101 and range -1..1 give
			// 100/2 = 50.
			if (yAxisVisibleMaximum - yAxisVisibleMinimum != 0) yScale = (segmentHeight-1) / (yAxisVisibleMaximum - yAxisVisibleMinimum);

			bool yAxisReversed = m_axisY.m_bReversed;
			int iDrawStartSamplePointIndex = -1;

			// Room for four output points per pixel of chart width, plus ten spare.
			int iDrawCoordsArrayPointsNumWanted = chartWidth*2*2+10;
			PointFloat[] aDrawCoords = null;
			try
			{
				aDrawCoords = new PointFloat[iDrawCoordsArrayPointsNumWanted];
			}catch(OutOfMemoryException)
			{
				GC.Collect();
				try
				{
					aDrawCoords = new PointFloat[iDrawCoordsArrayPointsNumWanted];
				}catch(OutOfMemoryException)
				{
					m_owner.HandleError(ErrorType.MemoryAllocationError, this, "Unable to convert line points to coordinates.", false);
					return null;
				}
			}

			// Column buffer of twice the plot width plus two: width 1000 with margins 50 and 30
			// gives (920+2)*2 = 1844.
			int iMaxCoordsPerPixel = (chartWidth-graphMarginLeft-graphMarginRight+2) * 2;
			DrawColumn[] aDrawColumns = new DrawColumn[iMaxCoordsPerPixel];

			double dYValue;
			float fYCoord = 0;
			// Sentinels, so the first Y written into a column replaces both its minimum and
			// maximum.
			float yMinValueSingle = Single.MaxValue;
			float yMaxValueSingle = Single.MinValue;
			double dPointX, dXCoord;
			int x, colIndex, i;
			bool stopDrawing;
			int pointsnum;

			lock(m_lockDataPoints)
			{
				// Drawing starts at the later of the axis minimum and firstValueToDraw, and
				// nothing is drawn if the last sample lies before that.
				double dDrawingSwitchOnX = Math.Max(xAxisMin, firstValueToDraw);
				if (m_dFirstSampleTimeStamp + (m_iPointsInArray - 1)/m_dSamplingFrequency < dDrawingSwitchOnX) return null;

				if (m_iLinePreviousUpdateLastSampleIndex == -1)
				{
					iDrawStartSamplePointIndex = SeekVisibleRangeStartPointIndex(dDrawingSwitchOnX);
					// A draw that starts from sample 0 covers every point, so the cursor-resolver
					// flag set by AddSamples is cleared.
					if (iDrawStartSamplePointIndex == 0) m_bPointsAddedSinceCursorResolverFullUpdate = false;
				}
				else
				{
					iDrawStartSamplePointIndex = m_iLinePreviousUpdateLastSampleIndex;
					if (iDrawStartSamplePointIndex > m_iPointsInArray-1) iDrawStartSamplePointIndex = m_iPointsInArray-1;
				}

				// Steps back a few samples so the new segment joins the old one. For example, a
				// previous index of 500 with a rewind of 3 gives 497, and a rewind larger than the
				// index stops at 0.
				iDrawStartSamplePointIndex -= Math.Min(seekStartPointsRewind, iDrawStartSamplePointIndex);
				if (iDrawStartSamplePointIndex < 0) return null;

				pointsnum = m_iPointsInArray;
				m_stat.PointCount = pointsnum;
				m_stat.VisibleXMin = m_dFirstSampleTimeStamp + iDrawStartSamplePointIndex/m_dSamplingFrequency;

				float fSegmentTop = segmentTop;
				float fSegmentHeight = segmentHeight;

				for(colIndex=0; colIndex<iMaxCoordsPerPixel; colIndex++)
				{
					aDrawColumns[colIndex].fFirstY = 0;
					aDrawColumns[colIndex].fLastY = 0;
					aDrawColumns[colIndex].fMaxY = yMaxValueSingle;
					aDrawColumns[colIndex].fMinY = yMinValueSingle;
					aDrawColumns[colIndex].iX = 0;
					aDrawColumns[colIndex].iPointsInColumn = 0;
				}
				colIndex = 0;

				if (pointsnum > 0) 
				{
					// Starts as the X of the last sample and is overwritten below when the loop
					// stops at the axis end.
					m_stat.VisibleXMax = m_dFirstSampleTimeStamp + (pointsnum-1)/m_dSamplingFrequency;
					m_stat.StatDataValid = true;
				}
				else m_stat.StatDataValid = false;
				double yMin = Double.MaxValue;
				double yMax = Double.MinValue;

				int pointsInCurrentColumn = 0;
				stopDrawing = false;
				for(i=iDrawStartSamplePointIndex; i<pointsnum; i++)
				{
					//get sample value
					if (m_enumSampleFormat == SampleFormat.DoubleFloat)
						dYValue = m_aSamplesDouble[i];
					else
						dYValue = m_aSamplesSingle[i];
					dPointX = m_dFirstSampleTimeStamp+i/m_dSamplingFrequency;

					// Counts every visited sample, including the one that ends the loop, and
					// becomes VisiblePointCount.
					pointsInCurrentColumn++;

					dXCoord = gMarginLeft + (dPointX-xAxisMin)*xScale;

					if (i>0)
					{
						// The loop keeps going up to the first sample more than one period past
						// the axis maximum. At 1 Hz with the axis ending at 10, the sample at 11
						// is drawn and the one at 12 stops the loop and is stored as the resume
						// index.
						if (dPointX-dSampleTimeInc > xAxisMax)
						{
							m_stat.VisibleXMax = dPointX;
							m_dLinePreviousUpdateLastPointX = dPointX;
							m_iLinePreviousUpdateLastSampleIndex = i;
							stopDrawing = true;
							break;
						}
					}

					// Rounds half away from zero, so 12.5 gives 13 and -2.5 gives -3.
					x = (int)(dXCoord + 0.5);
					if (dXCoord < 0) x = (int)(dXCoord - 0.5);

					// Maps the axis minimum to the top row when the axis is reversed. Otherwise
					// the minimum maps to the bottom row: with top 240, height 101, scale 50 and
					// minimum -1, value 1 maps to 240 and value -1 to 340.
					if (yAxisReversed)
						fYCoord = fSegmentTop - (float)((dYValue-yAxisVisibleMinimum)*-yScale);
					else
						fYCoord = fSegmentTop + fSegmentHeight - 1f - (float)((dYValue-yAxisVisibleMinimum)*yScale);

					// Rounded X does not decrease as i rises, so samples of one pixel arrive
					// together. A column opens on the first sample and whenever the pixel changes.
					if (i==iDrawStartSamplePointIndex)
					{
						colIndex = 0;
						aDrawColumns[colIndex].iX = x;
						aDrawColumns[colIndex].fFirstY = fYCoord;
					}
					else if (x!=aDrawColumns[colIndex].iX)
					{
						colIndex++;
						aDrawColumns[colIndex].iX = x;
						aDrawColumns[colIndex].fFirstY = fYCoord;
					}

					aDrawColumns[colIndex].iPointsInColumn++;
					aDrawColumns[colIndex].fLastY = fYCoord;

					// In screen coordinates fMinY is the visually highest point of the column.
					if (fYCoord < aDrawColumns[colIndex].fMinY)
						aDrawColumns[colIndex].fMinY = fYCoord;

					if (fYCoord > aDrawColumns[colIndex].fMaxY)
						aDrawColumns[colIndex].fMaxY = fYCoord;

					if (dYValue < yMin) yMin = dYValue;
					if (dYValue > yMax) yMax = dYValue;
				}

				if (m_iPointsInArray > 0)
				{
					// When the loop reaches the last sample, the next call resumes from it.
					if (!stopDrawing)
					{
						m_dLinePreviousUpdateLastPointX = m_dFirstSampleTimeStamp + (pointsnum-1)/m_dSamplingFrequency;
						m_iLinePreviousUpdateLastSampleIndex = pointsnum-1;
					}
				}

				m_stat.VisibleYMax = yMax;
				m_stat.VisibleYMin = yMin;
				m_stat.VisiblePointCount = pointsInCurrentColumn;

				int drawColumnsNum = colIndex+1;
				System.Array.Resize(ref aDrawColumns, drawColumnsNum);

				// For each column the method emits its minimum, then its maximum if different.
				// Before the next column it emits this column's last Y if that differs from the
				// maximum, and the next column's first Y if that differs from its minimum, so the
				// trace leaves one pixel where it ended and enters the next where it began.
				int aDrawCoordsIndex=0;
				for (colIndex=0; colIndex<drawColumnsNum; colIndex++)
				{
					//first
					aDrawCoords[aDrawCoordsIndex].X = aDrawColumns[colIndex].iX;
					aDrawCoords[aDrawCoordsIndex].Y = aDrawColumns[colIndex].fMinY;
					aDrawCoordsIndex++;
					if (aDrawColumns[colIndex].fMaxY != aDrawColumns[colIndex].fMinY)
					{
						aDrawCoords[aDrawCoordsIndex].X = aDrawColumns[colIndex].iX;
						aDrawCoords[aDrawCoordsIndex].Y = aDrawColumns[colIndex].fMaxY;
						aDrawCoordsIndex++;
					}
					//connect first column with next column first point (if such exists)
					if (colIndex < drawColumnsNum-1) 
					{
						if (aDrawColumns[colIndex].fLastY != aDrawColumns[colIndex].fMaxY)
						{
							aDrawCoords[aDrawCoordsIndex].X = aDrawColumns[colIndex].iX;
							aDrawCoords[aDrawCoordsIndex].Y = aDrawColumns[colIndex].fLastY;
							aDrawCoordsIndex++;
						}
						if (aDrawColumns[colIndex+1].fFirstY != aDrawColumns[colIndex+1].fMinY)
						{
							aDrawCoords[aDrawCoordsIndex].X = aDrawColumns[colIndex+1].iX;
							aDrawCoords[aDrawCoordsIndex].Y = aDrawColumns[colIndex+1].fFirstY;
							aDrawCoordsIndex++;
						}
					}
				}

				System.Array.Resize(ref aDrawCoords, aDrawCoordsIndex);

				// The columns are kept per sweep page under their own lock for cursor lookups.
				lock(m_lockCursorResolverData)
				{
					if (sweepPageIndex == 1)
						m_aCursorResolverDataPage1 = aDrawColumns;
					else
						m_aCursorResolverDataPage0 = aDrawColumns;
				}
			}
			// A two-point result with both X values at 0 is returned as null.
			if (aDrawCoords.Length == 2 && aDrawCoords[0].X==0 && aDrawCoords[1].X==0) return null;
			return aDrawCoords;
		}


		/// <summary>
		/// Emits one coordinate per sample with no pixel decimation. It uses its own resume fields
		/// and records the seek start index per sweep page.
		/// </summary>
		internal override PointFloat[] PointsToCoords(GraphSegmentInfo gsdi, int yAxisSegmentIndex, double xAxisMin, double xAxisMax, int chartWidth, int graphMarginLeft, int graphMarginRight, int sweepPageIndex, double firstValueToDraw, int seekStartPointsRewind)
		{
			if (m_axisY == null) return null;

			int segmentTop = gsdi.FirstSegmentTop + yAxisSegmentIndex * (gsdi.SegmentHeight + gsdi.GapHeight);
			double xScale=1, yScale=1;
			int segmentHeight = gsdi.SegmentHeight;
			double yAxisVisibleMinimum = m_axisY.m_dMinimum;
			double yAxisVisibleMaximum = m_axisY.m_dMaximum;
			bool yAxisReversed = m_axisY.m_bReversed;
			double dSampleTimeInc = 1.0/m_dSamplingFrequency;

			if (xAxisMax-xAxisMin != 0) xScale = (chartWidth - 1 - graphMarginLeft - graphMarginRight) / (xAxisMax-xAxisMin);
			if (yAxisVisibleMaximum - yAxisVisibleMinimum != 0) yScale = (segmentHeight-1) / (yAxisVisibleMaximum - yAxisVisibleMinimum);

			int iDrawStartSamplePointIndex = -1;
			PointFloat[] aDrawCoords = null;

			lock(m_lockDataPoints)
			{
				double dDrawingSwitchOnX = Math.Max(xAxisMin, firstValueToDraw);
				if (m_dFirstSampleTimeStamp + (m_iPointsInArray - 1)/m_dSamplingFrequency < dDrawingSwitchOnX) return null;

				if (m_iPointsPreviousUpdateLastSampleIndex == -1)
				{
					iDrawStartSamplePointIndex = SeekVisibleRangeStartPointIndex(dDrawingSwitchOnX);
				}
				else
				{
					// Unlike the line path, this resumes one past the previous last sample,
					// clamped to the last sample.
					iDrawStartSamplePointIndex = m_iPointsPreviousUpdateLastSampleIndex + 1;
					if (iDrawStartSamplePointIndex > m_iPointsInArray-1) iDrawStartSamplePointIndex = m_iPointsInArray-1;
				}

				iDrawStartSamplePointIndex -= Math.Min(iDrawStartSamplePointIndex, seekStartPointsRewind);
				if (iDrawStartSamplePointIndex < 0) return null;

				if (sweepPageIndex == 1)
					m_iPointsLastRangeSeekStartPointIndex1 = iDrawStartSamplePointIndex;
				else
					m_iPointsLastRangeSeekStartPointIndex0 = iDrawStartSamplePointIndex;

				m_stat.PointCount = m_iPointsInArray;
				m_stat.VisibleXMin = m_dFirstSampleTimeStamp + iDrawStartSamplePointIndex/m_dSamplingFrequency;

				// Sized for every sample from the start index to the end plus one; it is trimmed
				// to the points actually emitted.
				int iMaxCoordsPerPixel = (m_iPointsInArray-iDrawStartSamplePointIndex+1)* 1;
				aDrawCoords = new PointFloat[iMaxCoordsPerPixel];

				double x = graphMarginLeft;
				float y = segmentTop;
				float height = segmentHeight;

				int pointsnum = m_iPointsInArray;
				if (pointsnum > 0) 
				{
					m_stat.VisibleXMax = m_dFirstSampleTimeStamp + (pointsnum-1)/m_dSamplingFrequency;
					m_stat.StatDataValid = true;
				}
				else m_stat.StatDataValid = false;
				double yMin = Double.MaxValue;
				double yMax = Double.MinValue;

				int pointsInCurrentColumn = 0;
				double dYValue, dPointX;
				bool bDrawEnded = false;
				int studyPointIndex=iDrawStartSamplePointIndex;
				int drawnPointIndex=0;

				while(studyPointIndex < pointsnum)
				{
					pointsInCurrentColumn++;
					//get sample value
					if (m_enumSampleFormat == SampleFormat.DoubleFloat)
						dYValue = m_aSamplesDouble[studyPointIndex];
					else
						dYValue = m_aSamplesSingle[studyPointIndex];

					dPointX = m_dFirstSampleTimeStamp+studyPointIndex/m_dSamplingFrequency;

					if (studyPointIndex > 0)
					{
						if (dPointX-dSampleTimeInc > xAxisMax)
						{
							m_stat.VisibleXMax = dPointX;
							m_dPointsPreviousUpdateLastPointX = dPointX;
							m_iPointsPreviousUpdateLastSampleIndex = studyPointIndex;
							bDrawEnded = true;
							break;
						}
					}
				
					// X is kept as an unrounded float here, while the line path rounds to whole
					// pixels.
					aDrawCoords[drawnPointIndex].X = (float)(x + (dPointX-xAxisMin)*xScale);
					if (yAxisReversed)
						aDrawCoords[drawnPointIndex].Y = y - (float)((dYValue-yAxisVisibleMinimum)*-yScale);
					else
						aDrawCoords[drawnPointIndex].Y = y + height - 1f - (float)((dYValue-yAxisVisibleMinimum)*yScale);
					drawnPointIndex++;

					if (dYValue < yMin) yMin = dYValue;
					if (dYValue > yMax) yMax = dYValue;

					studyPointIndex++;
				}

				if (m_iPointsInArray > 0)
				{
					if (!bDrawEnded)
					{
						m_iPointsPreviousUpdateLastSampleIndex = m_iPointsInArray-1;
						m_dPointsPreviousUpdateLastPointX = m_dFirstSampleTimeStamp + (m_iPointsInArray-1)/m_dSamplingFrequency;
					}
				}

				m_stat.VisibleYMax = yMax;
				m_stat.VisibleYMin = yMin;
				m_stat.VisiblePointCount = pointsInCurrentColumn;
				Array.Resize(ref aDrawCoords, drawnPointIndex);
			}
			return aDrawCoords;
		}
		

		/// <summary>
		/// Reports Y min and max over the samples covering [xRangeMin, xRangeMax]. The end index is
		/// the last sample at or before xRangeMax, clamped to the last sample. Returns false when
		/// nothing is scanned, also when every sample lies before the range.
		/// </summary>
		public override bool GetMinMaxFromXRange(out double yMin, out double yMax, double xRangeMin, double xRangeMax)
		{
			lock(m_lockDataPoints)
			{
				int iStudyPointIndex = SeekVisibleRangeStartPointIndex(xRangeMin);
				// A start past the data becomes the count, so the loops below run zero times and
				// false is returned.
				if (iStudyPointIndex < 0) iStudyPointIndex = m_iPointsInArray;

				double dMinY = Double.MaxValue;
				double dMaxY = Double.MinValue;
				bool atLeastOnePointFound = false;

				// Truncated like the start index, for example stamp 0, 10 Hz and xRangeMax 0.57
				// give index 5, the sample at 0.5.
				int iEndIndex = (int)((xRangeMax - m_dFirstSampleTimeStamp)*m_dSamplingFrequency);
				if (m_iPointsInArray-1 < iEndIndex) iEndIndex = m_iPointsInArray-1;

				if (m_enumSampleFormat == SampleFormat.DoubleFloat)
				{
					double dYValue;
					for(int i=iStudyPointIndex; i<=iEndIndex; i++)
					{
						dYValue = m_aSamplesDouble[i];
						if (dYValue > dMaxY) dMaxY = dYValue;
						if (dYValue < dMinY) dMinY = dYValue;
						atLeastOnePointFound = true;
					}
				}
				else if (m_enumSampleFormat == SampleFormat.SingleFloat)
				{
					float dYValue;
					for(int i=iStudyPointIndex; i<=iEndIndex; i++)
					{
						dYValue = m_aSamplesSingle[i];
						if (dYValue > dMaxY) dMaxY = dYValue;
						if (dYValue < dMinY) dMinY = dYValue;
						atLeastOnePointFound = true;
					}
				}

				yMin = dMinY;
				yMax = dMaxY;
				return atLeastOnePointFound;
			}
		}


		/// <summary>
		/// Derives the X range from the stamp, the frequency and the count without taking the lock.
		/// For example, stamp 2.0, 4 Hz and 9 samples give 2.0 + 8/4 = 4.0. Returns false with
		/// zeros when empty.
		/// </summary>
		public override bool GetXMinMax(out double xMin, out double xMax)
		{
			xMin = 0;
			xMax = 0;
			if (m_iPointsInArray <= 0) return false;

			xMin = m_dFirstSampleTimeStamp;
			xMax = m_dFirstSampleTimeStamp + (m_iPointsInArray - 1)/m_dSamplingFrequency;

			return true;
		}


		internal byte m_btScrollModePointsKeepLevel = 5;

		[Description("Tells how often the draw data is cleared when using X axis scroll mode.")]
		public byte ScrollModePointsKeepLevel
		{
			get
			{
				return m_btScrollModePointsKeepLevel;
			}
			set
			{
				if (value > 100) value = 10;
				// A value of 0 is raised to 1.
				if (value < 1) value = 1;
				m_btScrollModePointsKeepLevel = value;
			}
		}


		/// <summary>
		/// Static, so one count is shared by every instance; Construct increments it.
		/// </summary>
		private static int m_iInstanceCounter = 0;
	}
}
