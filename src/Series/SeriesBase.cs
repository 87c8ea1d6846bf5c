using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using Arction.LightningChartBasic.Axes;
using Arction.LightningChartBasic.SlimDx;
using Arction.LightningChartBasic.Titles;
using System.Windows.Forms;

namespace Arction.LightningChartBasic.Series
{
	/// <summary>
	/// Base class for all series.
	/// </summary>
    [Serializable]
    [Description("Event marker X or Y value has been changed.")]
	[System.Runtime.InteropServices.ComVisible(true)]
    public abstract class SeriesBase : IChildPropertyChangedListener, IDisposable
    {		
		#region Variables.

		/// <summary>
		/// The axis itself is not serialized; after loading, only m_iAssignYAxisIndex remains.
		/// </summary>
		[NonSerialized]
		internal Axes.AxisY							m_axisY						= null;
		/// <summary>
		/// Used as the index when there is no owner yet, and as the stored value across
		/// serialization.
		/// </summary>
		internal int								m_iAssignYAxisIndex			= 0;
		internal SeriesTitle						m_title						= null;
		[NonSerialized]
		internal LightningChartBasic				m_owner						= null;
		internal bool								m_bMouseInteraction			= true;
		internal bool								m_bBlinkOnMouseOver			= false;
		internal bool								m_bVisible					= true;
		// Position of legend box check rectangle in bitmap coordinate system.
		internal Rectangle							m_rectLegendCheckBox		= Rectangle.Empty;

		// Mouse interaction control variables.
		internal bool								m_bDragging					= false;
		internal bool								m_bMouseIsOver				= false;
		
		#endregion
		
		
		#region Constructor and destructor.
		/// <summary>
		/// Default constructor.
		/// </summary>
		protected SeriesBase()
		{
			// Series title.
			m_title									= new SeriesTitle(this);
			// Set again after deserializing because the back-reference is not restored by the
			// constructor then.
			m_title.m_shadow.m_owner				= m_title; 
			m_title.m_bVisible						= false;
			m_title.m_strTitleText				= "Series title";
			m_title.m_dAngle						= 0;
			m_title.m_font						= new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold);
			m_title.m_color						= Color.Red;
			m_title.m_shadow.m_color				= Color.FromArgb(200, Color.Black);
			m_title.m_shadow.m_bVisible				= true;
			m_title.m_shadow.m_offset.X			= 1;
			m_title.m_shadow.m_offset.Y			= 1;
			m_title.m_enumHorizAlign				= AlignmentHorizontal.Left;
			m_title.m_enumVertAlign				= AlignmentVertical.Center;
		}

		
		/// <summary>
		/// Destructor.
		/// </summary>
		~SeriesBase()
		{
			Dispose();
		}//Destructor().

		
		/// <summary>
		/// Dispose the data.
		/// </summary>
		public virtual void Dispose()
		{

		}//Dispose().


		/// <summary>
		/// When a series is added to chart, system marks series to hold draw data later on for needed drawing optimisations.
		/// If you update the series definition (values, color, style, whatever - you name it), call InvalidateData() to clear the draw data memory and force redraw cycle,
		/// so that you can see the result in the chart.
		/// </summary>
		public virtual void InvalidateData()
		{
			// Flag 32 asks the chart to drop cached draw data; other setters combine it with 64.
			ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeSeriesDrawData, "");
		}//InvalidateData().
		
		
		[System.Runtime.Serialization.OnDeserialized]
		protected void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			m_title.m_owner							= this;
			m_title.m_shadow.m_owner				= m_title;
		}//OnDeserialized().

		#endregion

		
		#region Public properties.

		/// <summary>
		/// Index of Y axis assigned to this series.
		/// </summary>
		[Description("Index of Y axis assigned to this series.")]
		public int AssignYAxisIndex
		{
			get
			{
				// While attached to a chart, the index is looked up from the live axis, so it
				// stays right if axes are reordered; with no axis assigned it falls back to the
				// stored index.
				if(m_owner != null) { if(m_axisY != null) return m_owner.YAxes.IndexOf(m_axisY); }

				return m_iAssignYAxisIndex;
			}//get.
			
			set
			{
				if(m_owner != null)
				{
					AxisY	axisYPrev				= m_axisY;
					// If value is -1, Y axis assignment is removed.
					if(value == -1)
					{
						m_axisY						= null;
					}
					else
					{
						// Any negative value except -1 throws, as does an index at or past the
						// axis count.
						if(value < 0 || value >= m_owner.YAxes.Count) throw new System.Exception("Invalid Y axis index");
						m_axisY						= m_owner.YAxes[value];
					}

					// Trigger change.
					if(m_axisY != axisYPrev)
					{
						// Both flags are raised only when the axis actually changes.
						ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeSeriesLegendIcon | (uint)ChildPropertyChangedFlags.FreeSeriesDrawData, "");
					}
				}
				// Stored even without an owner, and without validation in that case.
				m_iAssignYAxisIndex					= value;
			}//set.
		}//AssignYAxisIndex.
		 
		
		public void		ChildPropertyChanged										(object relayer, object source, uint flags, string param)
		{
			if(m_owner != null)
			{
				// Check if drop of the drawing data is needed.
				if(source is PointShapeStyle)
				{
					// A change to a point style or line style forces the same data drop as a
					// geometry change, FreeSeriesDrawData and FreeSeriesLegendIcon.
					flags							|= (uint)(ChildPropertyChangedFlags.FreeSeriesDrawData | ChildPropertyChangedFlags.FreeSeriesLegendIcon);
				}//if().
				else if(source is LineStyle)
				{
					flags							|= (uint)(ChildPropertyChangedFlags.FreeSeriesDrawData | ChildPropertyChangedFlags.FreeSeriesLegendIcon);

					// Line series.
					if(this is FreeformPointLineSeries)
					{
						((FreeformPointLineSeries)this).CalcPolyLineStyleDrawDataInfo();
					}
				}//if().


				// BarSeries, Fill changed?
				if(this is BarSeries)
				{
					BarSeries	series				= ((BarSeries)this);
					if(relayer == series.m_fill)
					{
						// Every per-bar fill is rebuilt from the series fill, so the old copies
						// are disposed first. The count of per-bar fills does not change.
						foreach(Fill fillCur in series.m_listFills) fillCur.Dispose();
						for(int i = 0; i < series.m_listFills.Count; i++)
						{
							series.m_listFills[i]	= new Fill(series.m_fill);
						}

						flags							|= (uint)(ChildPropertyChangedFlags.FreeSeriesDrawData | ChildPropertyChangedFlags.FreeSeriesLegendIcon);
					}
				}
				else if(this is Band)
				{
					Band						band	= ((Band)this);					
					if(relayer == band.m_fill)
					{
						flags							|= (uint)(ChildPropertyChangedFlags.FreeSeriesDrawData | ChildPropertyChangedFlags.FreeSeriesLegendIcon);
					}
				}


				// Force updating model.
				m_owner.ChildPropertyChanged(this, source, flags, param);
			}//if().
		}//ChildPropertyChanged().

		
		/// <summary>
		/// The list of Y axes that can be assigned to this series.
		/// </summary>
		[Description("List of assignable Y axes.")]
		public string[]			AssignableYAxes
		{
			get
			{										
				// Returns null, not an empty array, when the series is not attached to a chart.
				if(m_owner == null) return null;

				int			iYCount					= m_owner.YAxes.Count;
				string[]	aComboBoxItems			= new string[iYCount];				
				for(int i = 0; i < iYCount; i++)
				{
					// Each entry is formatted as "axis title, units title", and position i matches
					// the Y axis index.
					aComboBoxItems[i]			= m_owner.YAxes[i].m_title.m_strTitleText + ", " + m_owner.YAxes[i].m_units.m_strTitleText;
				}

				return aComboBoxItems;
			}//get.
		}//AssignableYAxes.


		/// <summary>
		/// Title of the series.
		/// </summary>
		[Description("Series title.")]
		public SeriesTitle Title
		{
			get { return m_title; }
			set
			{
				m_title = value;
				ChildPropertyChanged(this, this, 0, "");
			}//set.
		}//Title.
		

		/// <summary>
		/// The owner - chart.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public LightningChartBasic OwnerChart
		{
			get { return m_owner; }
			set
			{
				m_owner = value;
				ChildPropertyChanged(this, this, 0, "");
			}//set.
		}//OwnerChart.
		
		
		/// <summary>
		/// Series mouse interaction.
		/// </summary>
		[Description("Allow series reacting to mouse movement.")]
		public bool MouseInteraction
		{
			get { return m_bMouseInteraction; }
			set
			{
				// Check if value has changed.
				bool		bChanged			= m_bMouseInteraction;
				m_bMouseInteraction				= value;

				if(m_bMouseInteraction != bChanged)
				{
					ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeSeriesDrawData, "");
				}
				else
				{
					ChildPropertyChanged(this, this, 0, "");
				}
			}
		}//MouseInteraction.
		

		/// <summary>
		/// Blink the series color when mouse is over it.
		/// </summary>
		[Description("Blinks the series color when mouse is over it.")]
		public bool BlinkOnMouseOver
		{
			get { return m_bBlinkOnMouseOver; }
			set
			{
				m_bBlinkOnMouseOver				= value;
				ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.FreeSeriesDrawData, "");
			}
		}//BlinkOnMouseOver.
		
		
		/// <summary>
		/// Series visibility.
		/// </summary>
		[Description("Is the series visible.")]
		public bool Visible
		{
			get { return m_bVisible; }
			set
			{
				m_bVisible = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}//Visible.
		
		#endregion

		
		#region Public methods.
		/// <summary>
		/// Clear the series contents.
		/// </summary>
		public abstract void		Clear										();
		#endregion


		#region Mouse interaction.
				
		/// <summary>
		/// Process the MouseStateChanged() call from the parent chart.
		/// </summary>
		/// <param name="eventArgs">Mouse event arguments.</param>
		/// <param name="eventType">The mouse event type.</param>
		/// <param name="dontAllowMouseCursorChange">True if the mouse should not be able change the cursor.</param>
		/// <param name="isOutsideGraphArea">True if the mouse is outside the graph area so that we must let the shine effects know so.</param>
		internal virtual void		MouseStateChanged							(MouseEventArgs eventArgs, MouseEventType eventType, bool dontAllowMouseCursorChange, bool isOutsideGraphArea)
		{
		}//MouseStateChanged().
		#endregion


		#region Cleaning-up.

		// These are overridden in specific series classes.
		internal abstract void		FreeDrawData								();

		
		/// <summary>
		/// Subclasses release the cached legend icon here.
		/// </summary>
		internal abstract void		FreeLegendBoxIconData						();
		#endregion
	}//End of SeriesBase.
}//End of namespace Arction.LightningChartBasic.Series.
