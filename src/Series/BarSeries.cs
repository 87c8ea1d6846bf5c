using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using Arction.LightningChartBasic.Axes;
using Arction.LightningChartBasic.SlimDx;
using Arction.LightningChartBasic.Titles;
using System.Windows.Forms;

namespace Arction.LightningChartBasic.Series
{
	/// <summary>
	/// Bar series presents data as vertical bar(s).
	/// </summary>
	[Serializable, Description("Bars series present the data as vertical column(s).")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class BarSeries : SeriesBase
	{
		#region Variables.

		/// <summary>
		/// Static and shared by all bar series; each construction increments it.
		/// </summary>
		private					static int							m_iInstanceCounter						= 0;

		/// <summary>
		/// Guards reads and replacements of m_aValues between the edit methods.
		/// </summary>
		protected				object								m_lockValues							= new object();
		// Bar series very sophisticated optimisation mechanisms require ability to calculate shadow data per single bar.
		[NonSerialized]
		internal				DrawDataSlimDX						m_ddBarShadows							= null;
		[NonSerialized]
		internal				DrawDataSlimDX						m_ddLegendIcon							= null;
		

		internal				Fill								m_fill									= null;
		internal				Fill								m_fillLegendIcon						= null;
		internal				BarLabelsStyle						m_labelStyle							= null;
		internal				float								m_fBorderWidth							= 1;
		internal				Color								m_colorBorder							= Color.FromArgb(128, Color.Black);
		internal				Shadow								m_shadow								= null;
		/// <summary>
		/// BarSeriesValue is a value type, so elements are edited in place through the array index.
		/// </summary>
		internal				BarSeriesValue[]					m_aValues								= new BarSeriesValue[0];
		internal				int									m_iBarWidth								= 40;
		internal				List<RectangleF>					m_listBarRects							= new List<RectangleF>();
		// Hold gradient info.
		internal				List<Fill>							m_listFills								= new List<Fill>();
		internal				bool								m_bValuesCreatedByDesignerRandomizer	= false;
		/// <summary>
		/// Starting capacity constant; the array starts empty.
		/// </summary>
		private					const int							ciValuesInitialSize						= 0;

		#endregion


		#region Constructor and destructor.
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		internal BarSeries()
		{
			Construct();
		}//BarSeries().

		
		/// <summary>
		/// Contructor.
		/// </summary>
		/// <param name="chart">Parent chart.</param>
		public BarSeries(LightningChartBasic chart, AxisY axisY)
		{
			m_owner									= chart;
			m_axisY									= axisY;
			// A null or foreign axis gives -1, which means unassigned.
			m_iAssignYAxisIndex						= m_owner.m_listYAxes.IndexOf(axisY);
			
			Construct();
		}//BarSeries().


		private void Construct()
		{
			// Not thread-safe; concurrent constructions may lose counts.
			m_iInstanceCounter						+= 1;
			
			m_shadow								= new Shadow(this);
			m_fill									= new Fill(this);
			m_fill.m_color							= DefaultColors.Bars;
			m_fill.m_colorGradient					= DefaultColors.BarsGradient;
			m_labelStyle							= new BarLabelsStyle(this);
		}//Construct().


		/// <summary>
		/// Destructor.
		/// </summary>
		~BarSeries()
		{
			Dispose();
		}//Destructor().

		
		/// <summary>
		/// Dispose the data.
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();

			// Only the main fill and the legend icon fill are disposed here; per-bar fills are
			// released by FreeDrawData.
			if(m_fill != null)
			{
				m_fill.Dispose();
				m_fill							= null;
			}//if().

			if(m_fillLegendIcon != null)
			{
				m_fillLegendIcon.Dispose();
				m_fillLegendIcon				= null;
			}//if().
		}//Dispose().
		
		
		
		/// <summary>
		/// Restores the back-references of child styles, which the serializer does not set.
		/// </summary>
		[System.Runtime.Serialization.OnDeserialized]
		private void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			m_shadow.m_owner							= this;
			// Without this back-reference, changes to a deserialized fill would not reach this
			// series.
			m_fill.m_owner								= this;
			m_labelStyle.m_owner						= this;
		}//OnDeserialized().

		#endregion


		#region Public properties.

		/// <summary>
		/// The fill.
		/// </summary>
		[Description("Fill.")]
		public Fill Fill
		{
			get { return m_fill; }
			set
			{
				m_fill = value;
				ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeSeriesLegendIcon | (uint)ChildPropertyChangedFlags.FreeSeriesDrawData, "");
			}//set.
		}//Fill.
		

		/// <summary>
		/// Bar labels style.
		/// </summary>
		[Description("Bar labels style.")]
		public BarLabelsStyle LabelStyle
		{
			get { return m_labelStyle; }
			set
			{
				m_labelStyle = value;
				ChildPropertyChanged(this, this, 0, "");
			}//set.
		}//LabelStyle.
		

		/// <summary>
		/// Border width of bar.
		/// </summary>
		[Description("Border width.")]
		public float BorderWidth
		{
			get { return m_fBorderWidth; }
			set
			{
				// Validate the value.
				if(value < 0f) value				= 0f;

				m_fBorderWidth						= value;
				ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeSeriesLegendIcon | (uint)ChildPropertyChangedFlags.FreeSeriesDrawData, "");
			}//set.
		}//BorderWidth.


		/// <summary>
		/// Border color.
		/// </summary>
		[Description("Border color.")]
		public Color BorderColor
		{
			get { return m_colorBorder; }
			set
			{
				m_colorBorder						= value;
				ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeSeriesLegendIcon | (uint)ChildPropertyChangedFlags.FreeSeriesDrawData, "");
			}//set.
		}//BorderColor.
		

		/// <summary>
		/// Shadow style below bar.
		/// </summary>
		[Description("Shadow below the bar.")]
		public Shadow Shadow
		{
			get { return m_shadow; }
			set
			{
				m_shadow = value;
				ChildPropertyChanged(this, this, 0, "");
			}//set.
		}//Shadow.

		
		/// <summary>
		/// Bar values.
		/// </summary>
		[Description("Series values.")]
		public BarSeriesValue[] Values
		{
			get { return m_aValues; }
			set
			{
				// Set the results safely.
				lock(m_lockValues)
				{
					// The caller's array is stored as is, so later edits through SetValue change
					// the caller's array too.
					m_aValues = value;
				}

				// Any assigned values count as user data from now on.
				m_bValuesCreatedByDesignerRandomizer	= false;
				ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeSeriesDrawData, "");
			}//set.
		}//Values.
		

		/// <summary>
		/// Bar width in pixels. The actual bar width is not constant but pixel based in order to avoid overlapping bars.
		/// </summary>
		[Description("Bar width in pixels.")]
		public int BarWidth
		{
			get { return m_iBarWidth; }
			set
			{
				// Validate.
				if(value < 1) value = 1;

				m_iBarWidth = value;
				ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeSeriesDrawData, "");
			}//set.
		}//BarWidth.
		
		
		/// <summary>
		/// Count of the values in Values array.
		/// </summary>
		[Description("Values count stored in the Values array.")]
		public int ValuesCount
		{
			get { return m_aValues.Length; }
		}//ValueCount.
		#endregion


		#region Public methods.

		/// <summary>
		/// Add value.
		/// </summary>
		/// <param name="xValue">X value.</param>
		/// <param name="yValue">Y value.</param>
		/// <param name="text">Text for bar.</param>
		/// <param name="invalidateChart">If true, chart is invalidated for visual update.</param>
		/// <returns>Index of added value.</returns>
		public int			AddValue									(double xValue, double yValue, string text, bool invalidateChart)
		{
			int					iValueCount			= 0;

			// Append to data.
			lock(m_lockValues)
			{
				// Calculate the result.
				iValueCount			= m_aValues.Length + 1;
				// The array grows by exactly one element per add, so adding n values copies O(n
				// squared) elements in total.
				BarSeriesValue[]	aValuesNew = new BarSeriesValue[iValueCount];
				Array.Copy(m_aValues, aValuesNew, m_aValues.Length);
				aValuesNew[iValueCount-1].X				= xValue;
				aValuesNew[iValueCount-1].Y				= yValue;
				aValuesNew[iValueCount-1].Text			= text;
				m_aValues = aValuesNew;
			}

			if(invalidateChart) ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeSeriesDrawData, "");
			// Reads the length outside the lock, so a concurrent edit can change the returned
			// index.
			return			m_aValues.Length-1;
		}//AddValue().


		/// <summary>
		/// Set the value at given index.
		/// </summary>
		/// <param name="valueIndex">Index of value to set.</param>
		/// <param name="xValue">X value.</param>
		/// <param name="yValue">Y value.</param>
		/// <param name="text">Text for bar.</param>
		/// <param name="invalidateChart">If true, chart is invalidated for visual update.</param>
		/// <returns>True if the index was valid and value update was done.</returns>
		public bool			SetValue									(int valueIndex, double xValue, double yValue, string text, bool invalidateChart)
		{
			bool				bOperationSuccesful		= false;

			// Append to data.
			lock(m_lockValues)
			{
				// Check if index is in range.
				if(valueIndex >= 0 && valueIndex < m_aValues.Length)
				{
					m_aValues[valueIndex].X			= xValue;
					m_aValues[valueIndex].Y			= yValue;
					m_aValues[valueIndex].Text		= text;
					bOperationSuccesful				= true;
				}
			}

			// The chart is invalidated on request even when the index was out of range.
			if(invalidateChart) ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeSeriesDrawData, "");
			return			bOperationSuccesful;
		}//SetValue().


		/// <summary>
		/// Delete value from the set.
		/// </summary>
		/// <param name="valueIndex">Index of value to set.</param>
		/// <param name="invalidateChart">If true, chart is invalidated for visual update.</param>
		/// <returns>True if the index was valid and value deletion was done.</returns>
		public bool			DeleteValue									(int valueIndex, bool invalidateChart)
		{
			bool				bOperationSuccesful		= false;

			// Append to data.
			lock(m_lockValues)
			{
				// Check if index is in range.
				if(valueIndex >= 0 && valueIndex < m_aValues.Length)
				{
					int					iValueCount		= (m_aValues.Length-1);
					BarSeriesValue[]	aValuesNew		= new BarSeriesValue[iValueCount];
					// Copies the elements before the index, then the tail after it. For example,
					// length 5 and index 2 copy 2 elements and then 2 more, starting at index 3.
					Array.Copy(m_aValues, aValuesNew, valueIndex);
					Array.Copy(m_aValues, valueIndex+1, aValuesNew, valueIndex, iValueCount-valueIndex);
					m_aValues							= aValuesNew;
					bOperationSuccesful					= true;
				}
			}

			if(invalidateChart) ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeSeriesDrawData, "");
			return			bOperationSuccesful;
		}//DeleteValue().


		/// <summary>
		/// Delete values from Values array, which X value is smaller than xValue.
		/// </summary>
		/// <param name="xValue">Position below which values will be deleted.</param>
		public void			DeleteValuesBeforeX					(double xValue)
		{
			// Process.
			lock(m_lockValues)
			{
				// Calculate the new contents.
				int					iCount				= m_aValues.Length;
				int					iValuesBeforeX		= 0;
				int					i					= 0;
				for(i = 0; i < iCount; i++)
				{
					// Counting stops at the first value not below xValue, so the values must be
					// sorted by X ascending for every earlier value to be removed.
					if(m_aValues[i].X < xValue) iValuesBeforeX++; else break;
				}//for().
				int					iCountNew			= iCount - iValuesBeforeX;

				// Reallocate if needed.
				BarSeriesValue[]	aDataValuesAfterX	= new BarSeriesValue[iCountNew];
				// When no value is before xValue, a full copy of the same length is still made. No
				// redraw is triggered here.
				Array.Copy(m_aValues, iValuesBeforeX, aDataValuesAfterX, 0, iCount-iValuesBeforeX);
				m_aValues = aDataValuesAfterX;
			}
		}//DeleteValuesBeforeX().


		/// <summary>
		/// Clear all values.
		/// </summary>
		public override void		Clear										()
		{
			lock(m_lockValues)
			{
				m_aValues							= new BarSeriesValue[0];
			}

			ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeSeriesDrawData, "");
		}//Clear().
		#endregion


		#region Mouse interaction.

		/// <summary>
		/// Mouse button pressed.
		/// </summary>
		[field: NonSerialized]
		[Description("Mouse button has been pressed.")]
		public virtual event		MouseEventHandler			MouseDown								= null;
		/// <summary>
		/// Mouse button released.
		/// </summary>
		[field: NonSerialized]
		[Description("Mouse button has been released.")]
		public virtual event		MouseEventHandler			MouseUp									= null;

		internal override void		MouseStateChanged										(System.Windows.Forms.MouseEventArgs eventArgs, MouseEventType eventType, bool dontAllowMouseCursorChange, bool isOutsideGraphArea)
		{
			// This method is called when the mouse has changed state over the chart.
			

			if(m_bMouseInteraction == false)
			{
				// With interaction off, the hover and drag state is reset and no events are
				// raised.
				m_bMouseIsOver						= false;
				m_bDragging							= false;
			}//if().
			else
			{
				// Save mouse state for repainting triggering.
				bool		bMouseOverPrev			= m_bMouseIsOver;

				// For checking mouse up and down events.
				bool		bMouseDown				= false;
				bool		bMouseUp				= false;
				

				// Check hit-tests.
				#region Check mouse hit-tests.
				if (m_owner == null) 
					return;
				// m_rd is required for the bar rectangles to be meaningful; without it the method
				// returns and the hover state is kept.
				if (m_owner.m_rd == null)
					return;

				m_bMouseIsOver						= false;
				foreach(RectangleF recti in m_listBarRects)
				{
					if((eventArgs.X >= recti.X && eventArgs.X <= recti.Right) &&
						(eventArgs.Y >= recti.Y && eventArgs.Y <= recti.Bottom))
					{
						// A hit outside the graph area does not count as hovering, even when the
						// point lies inside a bar rectangle.
						m_bMouseIsOver				= true && (!isOutsideGraphArea);
						break;
					}
				}// foreach().


				// Cursor.
				if(m_bMouseIsOver == true)
				{
					// Handle interaction dragging.
					if(eventType == MouseEventType.Down && eventArgs.Button == MouseButtons.Left)
					{
						m_bDragging					= true;
						// Make sure changed mouse cursor remains. Allow not touching the cursor so that we can make some other effect work.
						if(dontAllowMouseCursorChange == false) Cursor.Current = Cursors.No;
					}		
					
					// Mouse down or up?
					bMouseDown						= (eventType == MouseEventType.Down)	? true : false;
					bMouseUp						= (eventType == MouseEventType.Up)		? true : false;
				}

				#endregion


				// Check mouse button release.
				if(eventArgs.Button == MouseButtons.None)
				{
					if(m_bDragging == true)
					{
						// Make sure changed mouse cursor remains. Allow not touching the cursor so that we can make some other effect work.
						if(dontAllowMouseCursorChange == false) Cursor.Current = Cursors.Default;
					}//if().
					m_bDragging						= false;
				}


				// Update result.
				if(bMouseOverPrev != m_bMouseIsOver)
				{
					ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeSeriesDrawData, "");
				}

				// Raise the public events.
				if(bMouseDown == true)	{ if(MouseDown != null) MouseDown(this, eventArgs); }
				// Handlers are called directly on the calling thread, unlike the cursor, which
				// raises its events through the owner.
				if(bMouseUp == true)	{ if(MouseUp != null) MouseUp(this, eventArgs); }
			}//else.
		}//MouseStateChanged().


		#endregion


		#region Cleaning-up.

		internal					override void				FreeDrawData								()
		{
			// Clears the bar rectangles, so hit-tests find nothing until the next draw rebuilds
			// them.
			m_listBarRects.Clear();
			foreach(Fill fillCur in m_listFills) fillCur.Dispose();
			m_listFills.Clear();
		}//FreeDrawData().

		
		internal					override void				FreeLegendBoxIconData						()
		{
			m_ddLegendIcon						= null;		
			m_fillLegendIcon					= null;
		}//FreeLegendBoxIconData().


		internal					void						RemoveFills									(int startIndex, int count)
		{
			// Only the count is clamped, not the start index; startIndex plus count must stay
			// within the list or the loops throw.
			int					iRemoveCount		= Math.Min(count, m_listFills.Count);

			// Release the smoke effect particles of the removed fills.
			for(int i = startIndex; i < startIndex + iRemoveCount; i++)
			{
				// Particle data is released before Dispose for each removed fill.
				m_listFills[i].m_smokeEffect.m_ddParticles	= null;
			}

			// Dispose the removed fills.
			for(int i = startIndex; i < startIndex + iRemoveCount; i++)
			{
				m_listFills[i].Dispose();
			}

			m_listFills.RemoveRange(startIndex, iRemoveCount);
		}//RemoveFills().
		#endregion
	}//End of BarSeries.
}//End of namespace Arction.LightningChartBasic.Series.
