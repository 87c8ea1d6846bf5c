/*
 * Base for line series that draw a line and optional points on two sweep pages (0 and 1). Each
 * page has its own draw-data lists and cursor-resolver columns, and the series also holds event
 * markers and statistics. FreeDrawData resets the draw data, the incremental-update bookmarks and
 * the statistics to their empty values. SolveYCoordAtXCoord first picks the page whose column
 * range covers x, then finds the nearest non-empty column under m_lockCursorResolverData.
 * IsMouseOver hit-tests every draw-data item through the owner's m_rd. MouseStateChanged uses
 * IsMouseOver to track hover and drag state and raise OnMouseDown/OnMouseUp. The coordinate and
 * min/max methods here return null or false with zeros.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Arction.LightningChartBasic.EventMarkers;

namespace Arction.LightningChartBasic.Series
{
	#region class PointLineSeriesBase
	[Serializable]
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]
	[System.ComponentModel.DescriptionAttribute("This is base class for all sorts of point line series.")]
	public class PointLineSeriesBase	: SeriesBase
	{
		#region protected

		// Serializable members.
		#region
		internal LineStyle						m_lineStyle;
		/// <summary>
		/// Disposed and set to null by Dispose.
		/// </summary>
		internal PointShapeStyle				m_pointStyle;
		internal bool							m_bPointsVisible									= false;
		/// <summary>
		/// Seek start indexes per page; FreeDrawData resets them to 0.
		/// </summary>
		internal int							m_iPointsLastRangeSeekStartPointIndex0				= 0;	// For optimizing point range seek
		internal int							m_iPointsLastRangeSeekStartPointIndex1				= 0;	// For optimizing point range seek
		/// <summary>
		/// Starts at 0.0 but is reset to double.MinValue by FreeDrawData.
		/// </summary>
		internal double							m_dPointsPreviousUpdateLastPointX					= 0.0;	// For optimizing
		/// <summary>
		/// -1 marks that no sample has been processed; FreeDrawData restores it.
		/// </summary>
		internal int							m_iLinePreviousUpdateLastSampleIndex				= -1;	// For optimizing
		internal int							m_iPointsPreviousUpdateLastSampleIndex				= -1;	// For optimizing
		internal bool							m_bLineVisible										= true;
		/// <summary>
		/// Exposed as PointCount and copied into the statistics by FreeDrawData.
		/// </summary>
		internal int							m_iPointsInArray									= 0;
		/// <summary>
		/// Serialized with the series; OnDeserialized points each marker's owner back at this
		/// series.
		/// </summary>
		internal List<SeriesEventMarker> m_listSeriesEventMarkers = new List<SeriesEventMarker>();
		#endregion


		#region
		/// <summary>
		/// Per-page arrays of screen columns read by SolveYCoordAtXCoord under
		/// m_lockCursorResolverData. Null means no points found, and FreeDrawData sets both to
		/// null.
		/// </summary>
		[System.NonSerialized]
		internal DrawColumn[]				m_aCursorResolverDataPage0							= null;
		[System.NonSerialized]
		internal DrawColumn[]				m_aCursorResolverDataPage1							= null;
		/// <summary>
		/// NonSerialized, so after deserialization these lists are null until OnDeserialized
		/// recreates them.
		/// </summary>
		[System.NonSerialized]
		internal List<Arction.LightningChartBasic.SlimDx.DrawDataSlimDX> m_ddLineList0 = new List<Arction.LightningChartBasic.SlimDx.DrawDataSlimDX>();
		[System.NonSerialized]
		internal List<Arction.LightningChartBasic.SlimDx.DrawDataSlimDX> m_ddLineList1 = new List<Arction.LightningChartBasic.SlimDx.DrawDataSlimDX>();
		[System.NonSerialized]
		internal Arction.LightningChartBasic.SlimDx.DrawDataSlimDX m_ddLegendIconLine = null;

		[System.NonSerialized]
		internal List<Arction.LightningChartBasic.SlimDx.DrawDataSlimDX> m_ddPointsList0 = new List<Arction.LightningChartBasic.SlimDx.DrawDataSlimDX>();
		[System.NonSerialized]
		internal List<Arction.LightningChartBasic.SlimDx.DrawDataSlimDX> m_ddPointsList1 = new List<Arction.LightningChartBasic.SlimDx.DrawDataSlimDX>();
		[System.NonSerialized]
		internal Arction.LightningChartBasic.SlimDx.DrawDataSlimDX m_ddLegendIconPoint = null;


		/// <summary>
		/// FreeDrawData resets this to double.MinValue.
		/// </summary>
		internal double						m_dLinePreviousUpdateLastPointX						= 0.0;
		internal bool						m_bPointsAddedSinceCursorResolverFullUpdate			= false;
		/// <summary>
		/// FreeDrawData disposes it and sets it to null.
		/// </summary>
		[System.NonSerialized]
		internal SlimDX.Direct3D9.VertexBuffer	m_vbPage0											= null;
		#endregion

		protected int						m_iLineLastRangeSeekStartPointIndex0				= 0;	// For optimizing point range seek
		protected int						m_iLineLastRangeSeekStartPointIndex1				= 0;	// For optimizing point range seek
		protected object					m_lockDataPoints									= new object();
		/// <summary>
		/// Guards both cursor-resolver arrays in both SolveYCoordAtXCoord overloads.
		/// </summary>
		protected object					m_lockCursorResolverData							= new object();
		internal bool						m_bPointsCreatedByDesignerRandomizer				= false;
		#endregion

		internal LineSeriesStat				m_stat												= new LineSeriesStat();

		/// <summary>
		/// One flag per sweep page; FreeDrawData sets both to true.
		/// </summary>
		internal bool[]						m_aHasPointsChangedSinceLastDrawdataUpdate			= new bool[2];


		/// <summary>
		/// Defaults: a 2-pixel line with normal antialiasing, and 10×10 red circle points without a
		/// gradient.
		/// </summary>
		public PointLineSeriesBase()
		{
			m_lineStyle									= new LineStyle(this);
			m_lineStyle.m_fWidth						= 2;
			m_lineStyle.AntiAliasing					= LineAntialias.Normal;
			m_pointStyle								= new PointShapeStyle(this);
			m_pointStyle.m_color1						= System.Drawing.Color.Red;
			m_pointStyle.m_color2						= System.Drawing.Color.Black;
			m_pointStyle.m_enumLinearGradientDirection	= Direction.None;
			m_pointStyle.m_enumShape					= Shape.Circle;
			m_pointStyle.m_fHeight						= 10;
			m_pointStyle.m_fWidth						= 10;
		}


		/// <summary>
		/// Dispose nulls the point style after disposing it, so a repeated call from here skips it.
		/// </summary>
		~PointLineSeriesBase()
		{
			Dispose();
		}


		#region IDisposable Members

		/// <summary>
		/// Only the point style is disposed here beyond what the base does.
		/// </summary>
		public override void Dispose()
		{
			base.Dispose ();

			if( m_pointStyle != null )
			{
				m_pointStyle.Dispose();
				m_pointStyle = null;
			}
		}

		#endregion


		/// <summary>
		/// Deserilization callback function
		/// </summary>
		[System.Runtime.Serialization.OnDeserialized]
		protected void OnDeserialized( System.Runtime.Serialization.StreamingContext context )
		{
			// Base state is restored before this series re-links its own children.
			base.OnDeserialized( context );
			foreach( SeriesEventMarker marker in m_listSeriesEventMarkers )
				marker.m_owner = this;
			m_lineStyle.m_owner							= this;
			m_pointStyle.m_owner						= this;
			// Deserialization runs neither field initializers nor constructors, so the
			// NonSerialized lists arrive null and must be recreated before FreeDrawData or
			// IsMouseOver use them.
			if( m_ddLineList0 == null )
				m_ddLineList0 = new List<Arction.LightningChartBasic.SlimDx.DrawDataSlimDX>();
			if( m_ddLineList1 == null )
				m_ddLineList1 = new List<Arction.LightningChartBasic.SlimDx.DrawDataSlimDX>();
			if( m_ddPointsList0 == null )
				m_ddPointsList0 = new List<Arction.LightningChartBasic.SlimDx.DrawDataSlimDX>();
			if( m_ddPointsList1 == null )
				m_ddPointsList1 = new List<Arction.LightningChartBasic.SlimDx.DrawDataSlimDX>();
		}


		/// <summary>
	    /// Line style.
		/// </summary>
		[System.ComponentModel.DescriptionAttribute("Line style.")]
		public LineStyle LineStyle
		{
			get
			{
				return m_lineStyle;
			}
			set
			{
				m_lineStyle				= value;
				// A line style change requests FullUpdate, while the point and visibility setters
				// request only GraphArea.
				ChildPropertyChanged( this, this, (uint) UpdateFlags.FullUpdate, "" );
			}
		}


		[System.ComponentModel.DescriptionAttribute("Are points visible or not.")]
		public bool PointsVisible
		{
			get
			{
				return m_bPointsVisible;
			}
			set
			{
				m_bPointsVisible		= value;
				ChildPropertyChanged( this, this, (uint) UpdateFlags.GraphArea, "" );
			}
		}


		[System.ComponentModel.DescriptionAttribute("Point style.")]
		public PointShapeStyle PointStyle
		{
			get
			{
				return m_pointStyle;
			}
			set
			{
				m_pointStyle			= value;
				ChildPropertyChanged( this, this, (uint) UpdateFlags.GraphArea, "" );
			}
		}


		[System.ComponentModel.DescriptionAttribute("Is line visible or not.")]
		public bool LineVisible
		{
			get
			{
				return m_bLineVisible;
			}
			set
			{
				m_bLineVisible			= value;
				ChildPropertyChanged( this, this, (uint) UpdateFlags.GraphArea, "" );
			}
		}


		/// <summary>
		/// Point count stored in the Points array.
		/// </summary>
		[System.ComponentModel.DescriptionAttribute("Point count stored in the Points array.")]
		public int PointCount
		{
			get
			{
				return m_iPointsInArray;
			}
		}


		[System.ComponentModel.DescriptionAttribute("Series event markers.")]
		public List<SeriesEventMarker> SeriesEventMarkers
		{
			get
			{
				return m_listSeriesEventMarkers;
			}
			set
			{
				m_listSeriesEventMarkers= value;
				ChildPropertyChanged( this, this, (uint) UpdateFlags.None, "" );
			}
		}


		/// <summary>
		/// Statistics of the series.
		/// </summary>
		[System.ComponentModel.DescriptionAttribute("Statistics of the series.")]
		public LineSeriesStat Statistics
		{
			get
			{
				return m_stat;
			}
		}


		/// <summary>
		/// Clears draw data for both pages and restores each bookmark to its empty value: X to
		/// double.MinValue, sample indexes to -1, seek starts to 0. Both changed-since-update flags
		/// are set to true.
		/// </summary>
		internal override void FreeDrawData()
		{
			m_ddLineList0.Clear();
			m_ddLineList1.Clear();
			m_dLinePreviousUpdateLastPointX								= double.MinValue;
			m_aHasPointsChangedSinceLastDrawdataUpdate[ 0 ] = true;
			m_aHasPointsChangedSinceLastDrawdataUpdate[ 1 ] = true;
			m_iLineLastRangeSeekStartPointIndex0						= 0;
			m_iLineLastRangeSeekStartPointIndex1						= 0;
			m_dPointsPreviousUpdateLastPointX							= double.MinValue;
			m_iPointsLastRangeSeekStartPointIndex0						= 0;
			m_iPointsLastRangeSeekStartPointIndex1						= 0;
			m_iLinePreviousUpdateLastSampleIndex						= -1;
			m_iPointsPreviousUpdateLastSampleIndex						= -1;
			m_ddPointsList0.Clear();
			m_ddPointsList1.Clear();
			if( m_vbPage0 != null )
			{
				m_vbPage0.Dispose();
				m_vbPage0 = null;
			}

			m_aCursorResolverDataPage0								= null;
			m_aCursorResolverDataPage1								= null;

			// Min starts at MaxValue and max at MinValue, so the first visible value replaces
			// both; StatDataValid stays false until the statistics are filled again.
			m_stat.PointCount							= m_iPointsInArray;
			m_stat.VisiblePointCount					= 0;
			m_stat.VisibleXMax							= double.MinValue;
			m_stat.VisibleXMin							= double.MaxValue;
			m_stat.VisibleYMax							= double.MinValue;
			m_stat.VisibleYMin							= double.MaxValue;
			m_stat.StatDataValid						= false;
		}


		/// <summary>
		/// Returns null here; both coordinate methods take the sweep page index and margins for the
		/// range to convert.
		/// </summary>
		internal virtual PointFloat[] LinePointsToCoords( GraphSegmentInfo gsdi, int iYAxisSegmentIndex, double xAxisMin, double xAxisMax, int iChartWidth, int iGraphMarginLeft, int iGraphMarginRight, int iSweepPageIndex, double dFirstValueToDraw, int iSeekStartPointsRewind )
		{
			return null;
		}


		internal virtual PointFloat[] PointsToCoords( GraphSegmentInfo gsdi, int iYAxisSegmentIndex, double xAxisMin, double xAxisMax, int iChartWidth, int iGraphMarginLeft, int iGraphMarginRight, int iSweepPageIndex, double dFirstValueToDraw, int iSeekStartPointsRewind )
		{
			return null;
		}


		/// <summary>
		/// Get min/max from specific range.
		/// </summary>
		/// <param name="yMin">Y minimum.</param>
		/// <param name="yMax">Y maximum.</param>
		/// <param name="xRangeMin">X range mimum.</param>
		/// <param name="xRangeMax">X range maximum.</param>
		public virtual bool GetMinMaxFromXRange( out double yMin, out double yMax, double xRangeMin, double xRangeMax )
		{
			// Returns false with both outputs at zero.
			yMin					= 0f;
			yMax					= 0f;

			return false;
		}


		/// <summary>
		/// Get min/max from X values of the series.
		/// </summary>
		public virtual bool GetXMinMax( out double xMin, out double xMax )
		{
			// Same default: false with zeros.
			xMin					= 0f;
			xMax					= 0f;

			return false;
		}


		/// <summary>
		/// Drops only the legend icon draw data; the series draw data is kept.
		/// </summary>
		internal override void FreeLegendBoxIconData()
		{
			m_ddLegendIconLine				= null;
			m_ddLegendIconPoint				= null;
		}


		public override void Clear()
		{
		}


		/// <summary>
		/// Page 1 is checked first, and x must lie between its first and last column iX, inclusive.
		/// For example, with page 1 spanning 100–300 and page 0 spanning 0–500, x = 200 selects
		/// page 1. The lock is released before the overload locks again, so the arrays can change
		/// in between.
		/// </summary>
		public LineSeriesSolveResult SolveYCoordAtXCoord( int x )
		{
			int							iPageFound				= -1;
			lock( m_lockCursorResolverData )
			{
				if( m_aCursorResolverDataPage1 != null )
				{
					if( m_aCursorResolverDataPage1.Length > 0 )
					{
						if( m_aCursorResolverDataPage1[ 0 ].iX <= x && x <= m_aCursorResolverDataPage1[ m_aCursorResolverDataPage1.Length - 1 ].iX )
						{
							iPageFound		= 1;
						}
					}
				}
				if( iPageFound == -1 )
				{
					if( m_aCursorResolverDataPage0 != null )
					{
						if( m_aCursorResolverDataPage0.Length > 0 )
						{
							if( m_aCursorResolverDataPage0[ 0 ].iX <= x && x <= m_aCursorResolverDataPage0[ m_aCursorResolverDataPage0.Length - 1 ].iX )
							{
								iPageFound		= 0;
							}
						}
					}
				}
			}

			if( iPageFound == -1 )
				return new LineSeriesSolveResult() { SolveStatus = LineSeriesSolveStatus.NoPointsFound };

			return SolveYCoordAtXCoord( x, iPageFound );
		}


		/// <summary>
		/// Returns the nearest non-empty column by absolute pixel distance: CoordTop gets fMinY,
		/// CoordBottom gets fMaxY, and NearestX gets the column X.
		/// </summary>
		internal LineSeriesSolveResult SolveYCoordAtXCoord( int x, int sweepPageIndex )
		{
			LineSeriesSolveResult	hit					= new LineSeriesSolveResult();
			hit.CoordTop								= 0;
			hit.CoordBottom								= 0;
			hit.NearestX								= 0;

			// Locked
			lock( m_lockCursorResolverData )
			{
				int			iDistTemp;
				int			iMinimumDistAbs				= int.MaxValue;
				int			iMinTargetY					= int.MaxValue;

				DrawColumn[]			aCursorResolverData;

				if( sweepPageIndex == 1 )
					aCursorResolverData			= m_aCursorResolverDataPage1;
				else
					aCursorResolverData			= m_aCursorResolverDataPage0;

				if( aCursorResolverData != null )
				{
					foreach( DrawColumn column in aCursorResolverData )
					{
						// Empty columns are skipped and do not update the distance used for the
						// early stop.
						if( column.iPointsInColumn <= 0 )
							continue;

						if( column.iX < x )
							iDistTemp				= x - column.iX;
						else
							iDistTemp				= column.iX - x;

						if( iDistTemp < iMinimumDistAbs )
						{
							iMinimumDistAbs				= iDistTemp;
							hit.NearestX				= column.iX;
							hit.CoordTop				= column.fMinY;
							hit.CoordBottom				= column.fMaxY;
						}

						// Stops once the distance grows past the previous one, which relies on
						// columns in ascending iX. For x = 105 with columns at 100, 104 and 110,
						// the distances are 5, 1 and 5; the scan stops at 110 with 104 kept.
						if( iDistTemp > iMinTargetY )
							break;

						iMinTargetY						= iDistTemp;
					}
				}
				else
					hit.SolveStatus				= LineSeriesSolveStatus.NoPointsFound;
			}
			return hit;
		}


		/// <summary>
		/// Verifies if mouse position is over point.
		/// </summary>
		public bool IsMouseOver( int x, int y )
		{
			// Without an owner renderer nothing can be hit-tested, so the answer is false.
			if( m_owner == null || m_owner.m_rd == null )
				return false;

			// Line lists for pages 0 and 1 are checked before the point lists, and the first hit
			// returns.
			foreach( Arction.LightningChartBasic.SlimDx.DrawDataSlimDX dd in m_ddLineList0 )
			{
				if( this.m_owner.m_rd.IsMouseOverDrawData( dd, x, y ) )
					return true;
			}
			foreach( Arction.LightningChartBasic.SlimDx.DrawDataSlimDX dd in m_ddLineList1 )
			{
				if( this.m_owner.m_rd.IsMouseOverDrawData( dd, x, y ) )
					return true;
			}

			foreach( Arction.LightningChartBasic.SlimDx.DrawDataSlimDX dd in m_ddPointsList0 )
			{
				if( this.m_owner.m_rd.IsMouseOverDrawData( dd, x, y ) )
					return true;
			}
			foreach( Arction.LightningChartBasic.SlimDx.DrawDataSlimDX dd in m_ddPointsList1 )
			{
				if( this.m_owner.m_rd.IsMouseOverDrawData( dd, x, y ) )
					return true;
			}

			return false;
		}


		internal override void MouseStateChanged( MouseEventArgs eventArgs, MouseEventType eventType, bool bDontAllowMouseCursorChange, bool bIsOutsideGraphArea )
		{
			// With interaction off, hover and drag are cleared and no repaint or event follows.
			if( m_bMouseInteraction == false )
			{
				m_bMouseIsOver				= false;
				m_bDragging					= false;
				return;
			}

			bool						bMouseIsOverOld;
			bool						bSendEventDown					= false;
			bool						bSendEventUp					= false;

			bMouseIsOverOld				= m_bMouseIsOver;

			// These early returns happen after bMouseIsOverOld is read but before any state change
			// or event.
			if( m_owner == null )
				return;
			if( m_owner.m_rd == null )
				return;

			// A pointer outside the graph area never counts as over the series.
			m_bMouseIsOver				= this.IsMouseOver( eventArgs.X, eventArgs.Y ) && !bIsOutsideGraphArea;

			if( m_bMouseIsOver )
			{
				// Drag started
				if( eventType == MouseEventType.Down && eventArgs.Button == System.Windows.Forms.MouseButtons.Left )
				{
					// The cursor is changed only when the caller allows it.
					m_bDragging		= true;
					if( !bDontAllowMouseCursorChange )
						Cursor.Current	= Cursors.No;
				}

				bSendEventDown		= ( eventType == MouseEventType.Down );
				bSendEventUp		= ( eventType == MouseEventType.Up );
			}

			// The drag ends only on an event with no button held; an Up event that still reports a
			// button leaves m_bDragging set.
			if( eventArgs.Button == System.Windows.Forms.MouseButtons.None )
			{
				if( m_bDragging )
				{
					if( !bDontAllowMouseCursorChange )
						Cursor.Current = Cursors.Default;
				}
				m_bDragging				= false;
			}


			// Only a hover change requests a repaint, with GraphArea.
			if( bMouseIsOverOld != m_bMouseIsOver )
				ChildPropertyChanged( this, this, (uint) UpdateFlags.GraphArea, "" );

			// Event handler.
			if( bSendEventDown )
			{
				// Handlers are invoked directly on this thread, not through the chart.
				if( OnMouseDown != null )
					OnMouseDown( this, eventArgs );
			}

			if( bSendEventUp )
			{
				if( OnMouseUp != null )
					OnMouseUp( this, eventArgs );
			}
		}


		/// <summary>
		/// Delegate for mouse button events.
		/// </summary>
		[System.ComponentModel.DescriptionAttribute("Mouse button has been pressed.")]
		public virtual event System.Windows.Forms.MouseEventHandler OnMouseDown;

		/// <summary>
		/// Delegate for mouse button events.
		/// </summary>
		[System.ComponentModel.DescriptionAttribute("Mouse button has been released.")]
		public virtual event System.Windows.Forms.MouseEventHandler OnMouseUp;
	}
	#endregion
}
