using System;
using System.Collections.Generic;

using SlimDX.Direct3D9;

using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime;
using Arction.LightningChartBasic;
using Arction.LightningChartBasic.Axes;
using Arction.LightningChartBasic.Series;

using DrawingRectF = System.Drawing.RectangleF;


#pragma warning disable 1591	// Disable missing XML comment warnings
namespace Arction.LightningChartBasic
{
	#region MouseEventType
#if false // MouseEventType.cs holds the copy that is built
	/// <summary>
	/// Band.MouseStateChanged compares against Down and Up. All other events are treated as moves.
	/// </summary>
	internal enum MouseEventType
	{
		Down = 0,
		Up = 1,
		Move = 2,
	}
#endif
	#endregion

	#region KeyEventType
	/// <summary>
	/// Keyboard event types.
	/// </summary>
	[Description("Keyboard event types.")]
	[ComVisible(true)]
	internal enum KeyEventType
	{
		/// <summary>
		/// Key down event.
		/// </summary>
		Down = 0,

		/// <summary>
		/// Key up event.
		/// </summary>
		Up = 1,

		/// <summary>
		/// Key press event. Raised only for character keys.
		/// </summary>
		Press = 2,
	}
	#endregion
	#region ImageDrawnHandler
	/// <summary>
	/// Called when the image has been drawn.
	/// </summary>
	internal delegate void ImageDrawnHandler();
	#endregion

	#region Enums

	#region Direction
	/// <summary>
	/// Directions.
	/// </summary>
	[ComVisible(true)]
	[Description("Directions.")]
	public enum Direction 
	{
		/// <summary>
		/// No direction.
		/// </summary>
		None,

		/// <summary>
		/// Right.
		/// </summary>
		Right,
				
		/// <summary>
		/// Up.
		/// </summary>
		Up,
				
		/// <summary>
		/// Left.
		/// </summary>
		Left,
				
		/// <summary>
		/// Down.
		/// </summary>
		Down,

		/// <summary>
		/// Vertical.
		/// </summary>
		Vertical,

		/// <summary>
		/// Horizontal.
		/// </summary>
		Horizontal
	};
	#endregion // Direction

	#region ChildPropertyChangedFlags
	/// <summary>
	/// ChildPropertyChanged flags.
	/// </summary>
	[Description("ChildPropertyChanged flags.")]
	public enum ChildPropertyChangedFlags
	{
		/// <summary>
		/// Free draw data of all series.
		/// </summary>
		FreeAllSeriesDrawData = 1,
		
		/// <summary>
		/// These values are bit flags and can be combined with OR. For example, 96 is
		/// FreeSeriesDrawData plus FreeSeriesLegendIcon. Every value is a distinct power of two,
		/// and 0 means no flag.
		/// </summary>
		UpdateChartTitle = 2,
		DisableZoom = 4,
		DoAutoYFit = 8,

		/// <summary>
		/// Free legend icon data of all series.
		/// </summary>
		FreeAllSeriesLegendIcons = 16,

		/// <summary>
		/// Free drawdata of specified series and mark then graph area range to be recalculated.
		/// </summary>
		FreeSeriesDrawData = 32,

		/// <summary>
		/// Free legend icon data of specified series.
		/// </summary>
		FreeSeriesLegendIcon = 64,
		
		/// <summary>
		/// Free drawdata of all series that are bound to certain Y axis. Mark then graph area range to be recalculated.
		/// </summary>
		FreeAllSeriesDrawDataOfYAxis = 128,
		
		/// <summary>
		/// Clear all data that has been set to synchronize with other objects.
		/// </summary>
		FreeCertainDrawDataSynchronized = 256,
		
		/// <summary>
		/// Clears ScrollBar Draw Data.
		/// </summary>
		FreeScrollBarDrawData = 512
	};

	// The senders' names for bits of ChildPropertyChangedFlags, the one flag scheme the chart reads.
	internal enum DataChangedFlags : uint
	{
		LineColorOrMethodChanged = (uint)(ChildPropertyChangedFlags.FreeSeriesDrawData | ChildPropertyChangedFlags.FreeSeriesLegendIcon),
		TitlesChanged = (uint)ChildPropertyChangedFlags.UpdateChartTitle,
		BackgroundChanged = 0,
		DataChanged = 0,
	}

	internal enum UpdateFlags : uint
	{
		None = 0,
		FullUpdate = (uint)(ChildPropertyChangedFlags.FreeSeriesDrawData | ChildPropertyChangedFlags.FreeSeriesLegendIcon),
		GraphArea = (uint)ChildPropertyChangedFlags.FreeSeriesDrawData,
	}

	internal enum Messages : uint
	{
		NA = 0,
		DataChanged = (uint)ChildPropertyChangedFlags.FreeSeriesDrawData,
	}

	internal static class ChartEditorProperty
	{
		internal const uint None = 0;
		internal const uint Data = (uint)ChildPropertyChangedFlags.FreeSeriesDrawData;
	}

	#endregion

	#region IChildPropertyChangedListener interface
	/// <summary>
	/// Interface for updating the object when it's child objects property has changed.
	/// </summary>
	[Description("Interface for updating the object when its child objects property has changed.")]
	[ComVisible(true)]
	public interface IChildPropertyChangedListener
	{
		/// <summary>
		/// Called when child's property has changed.
		/// </summary>
		/// <param name="relayer"></param>
		/// <param name="source"></param>
		/// <param name="flags"></param>
		/// <param name="param"></param>
		void ChildPropertyChanged(object relayer, object source, uint flags, string param);
	};
	#endregion

	#region Alignment
	/// <summary>
	/// General alignment.
	/// </summary>
	[ComVisible(true)]
	[Description("General alignment.")]
	public enum Alignment
	{
		/// <summary>
		/// First or top.
		/// </summary>
		Near = 1,

		/// <summary>
		/// Center.
		/// </summary>
		Center = 2,

		/// <summary>
		/// Second or bottom.
		/// </summary>
		Far = 3
	};
	#endregion // Alignment

	#region AlignmentVertical
	/// <summary>
	/// Vertical alignment.
	/// </summary>
	[ComVisible(true)]
	[Description("Vertical alignment.")]
	public enum AlignmentVertical
	{
		/// <summary>
		/// Top.
		/// </summary>
		Top = 0,

		/// <summary>
		/// Center.
		/// </summary>
		Center = 1,
		
		/// <summary>
		/// Bottom.
		/// </summary>
		Bottom = 2,
	};
	#endregion // AlignmentVertical

	#region AlignmentHorizontal
	/// <summary>
	/// Horizontal alignment.
	/// </summary>
	[Description("Horizontal alignment.")]
	[ComVisible(true)]
	public enum AlignmentHorizontal
	{
		/// <summary>
		/// Left.
		/// </summary>
		Left = 0,

		/// <summary>
		/// Center.
		/// </summary>
		Center = 1,

		/// <summary>
		/// Right.
		/// </summary>
		Right = 2,
	};
	#endregion // AlignmentHorizontal

	#region AxisBinding
	/// <summary>
	/// Axis binding.
	/// </summary>
	[ComVisible(true)]
	[Description("Axis binding.")]
	public enum AxisBinding
	{
		/// <summary>
		/// Bound to X axis.
		/// </summary>
		XAxis = 0,

		/// <summary>
		/// Bound to Y axis.
		/// </summary>
		YAxis = 1,
	};
	#endregion // AxisBinding

	#region ErrorType
	/// <summary>
	/// Error types for OnError
	/// </summary>
	[Description("Error types for OnError.")]
	[ComVisible(true)]
	public enum ErrorType
	{
		/// <summary>
		/// Information.
		/// </summary>
		Information = 0,

		/// <summary>
		/// Warning.
		/// </summary>
		Warning = 1,

		/// <summary>
		/// Unspecified.
		/// </summary>
		Unspecified = 2,

		/// <summary>
		/// Memory allocation.
		/// </summary>
		MemoryAllocationError = 3,

		/// <summary>
		/// Invalid property setting.
		/// </summary>
		InvalidPropertySetting = 4,

		/// <summary>
		/// Render device not accessible.
		/// </summary>
		RenderDeviceIsLost = 5,

		/// <summary>
		/// Direct3D render went terribly wrong.
		/// </summary>
		RenderInvalidCall = 6,

		/// <summary>
		/// Render device surface has wrong size.
		/// </summary>
		RenderDeviceSurfaceHasWrongSize = 7,

		/// <summary>
		/// Series event marker needs to be Single type point values.
		/// </summary>
		InvalidSeriesResolverDataWithSeriesEventMarker = 8,

		/// <summary>
		/// Series cannot be tracked in this mode.
		/// </summary>
		SeriesIsNotTrackable = 9,

		/// <summary>
		/// Texture for Direct3D rendering cannot be created, because graphics card has ran out of memory.
		/// </summary>
		TextureCreateError = 10,

		/// <summary>
		/// Value mismatch with device caps.
		/// </summary>
		SampleFormatMismatch = 11,

		/// <summary>
		/// Fast vertex format does not support LineStyle.
		/// </summary>
		FastVertexFormatIsNotSupported = 12,

		/// <summary>
		/// Maximum size restricted in evaluation version.
		/// </summary>
		LiteVersionRestriction = 13,

		/// <summary>
		/// Operation was canceled.
		/// </summary>
		OperationCanceled = 14,

		
	};
	#endregion

	#region MouseState struct
	/// <summary>
	/// Holds one mouse event's location, buttons, click count and wheel delta.
	/// </summary>
	internal struct MouseState
	{
		internal System.Drawing.Point location;
		internal MouseButtons button;
		internal int clicks;
		internal int delta;
	}
	#endregion
	
	#region CursorStyle
	/// <summary>
	/// Cursor styles.
	/// </summary>
	[Description("Cursor styles.")]
	[ComVisible(true)]
	public enum CursorStyle:int
	{
		/// <summary>
		/// Vertical tracking done by a vertical line without any tracking markings in graph area.
		/// </summary>
		VerticalNoTracking = 0,

		/// <summary>
		/// Vertical and horizontal tracking marks in the middle of vertical and horizontal range of the graph area.
		/// </summary>
		HairCrossTracking = 1,

		/// <summary>
		/// Tracking symbol is displayed on closest point of the closest series in the graph area.
		/// </summary>
		PointTracking = 2
	}
	#endregion // CursorStyle

	#region GradientFill
	/// <summary>
	/// Gradient fill type.
	/// </summary>
	[Description("Gradient fill type.")]
	[ComVisible(true)]
	public enum GradientFill
	{
		/// <summary>
		/// No gradient. Only top color is used.
		/// </summary>
		Solid = 0,

		/// <summary>
		/// Linear Gradient to the bottom.
		/// </summary>
		Linear = 1,

		/// <summary>
		/// Gradient to the edge darkened.
		/// </summary>
		Edge = 2,

		/// <summary>
		/// Gradient from the centre to the edge.
		/// </summary>
		Radial = 3,
	}
	#endregion

	#region Bar series

	#region BarsGrouping
	/// <summary>
	/// Bars grouping.
	/// </summary>
	[Description("Bars grouping.")]
	[ComVisible(true)]
	public enum BarsGrouping
	{
		/// <summary>
		/// Bars are plotted so that each point is on the middle of the bar and between each point there is exactly one bar width of space.
		/// </summary>
		ByIndex = 0,

		/// <summary>
		/// Bars are plotted so that each point is on the middle of the bar. The width of the bar is adjusted automatically so that 
		/// there is no unneccessary space between bars and the space is divided evenly between bars.
		/// </summary>
		ByIndexFitWidth = 1,

		/// <summary>
		/// Bars are places by their X value. Begin and end of the bar is placed at the middle of the interval between two consecutive bars. No automatic width adjustment is performed.
		/// </summary>
		ByXValue = 2
	}
	#endregion


	#region BarsStacking
	/// <summary>
	/// Bars stacking.
	/// </summary>
	[Description("Bars stacking.")]
	[ComVisible(true)]
	public enum BarsStacking
	{
		/// <summary>
		/// Bars are plotted as a group. One group of bars has as many bars as there are series of this type.
		/// </summary>
		None = 0,

		/// <summary>
		/// Bars are stacked on top of each other. The bar is stacked to the value that is the absolute sum of series values.
		/// </summary>
		Stack = 1,

		/// <summary>
		/// Bars are stacked on top of each other. The bar is stacked to the value that is a sum of series value, but it is automatically stretched so that all bars reach the bottom and top of the graph area.
		/// </summary>
		StackStretchToSum = 2
	}
	#endregion
	#region BarsTitleHorizontalAlign
	/// <summary>
	/// Bar labels horizontal alignment.
	/// </summary>
	[Description("Bar labels horizontal alignment.")]
	[ComVisible(true)]
	public enum BarsTitleHorizontalAlign
	{
		/// <summary>
		/// Left.
		/// </summary>
		BarLeft = 0,

		/// <summary>
		/// Center.
		/// </summary>
		BarCenter = 1,

		/// <summary>
		/// Right.
		/// </summary>
		BarRight = 2
	}
	#endregion // BarsTitleHorizontalAlign

	#region BarsTitleVerticalAlign
	/// <summary>
	/// Bar labels vertical alignment.
	/// </summary>
	[Description("Bar labels vertical alignment.")]
	[ComVisible(true)]
	public enum BarsTitleVerticalAlign
	{
		/// <summary>
		/// Top
		/// </summary>
		BarTop = 0,

		/// <summary>
		/// Center.
		/// </summary>
		BarCenter = 1,

		/// <summary>
		/// Bottom.
		/// </summary>
		BarBottom = 2,
		
		/// <summary>
		/// Top of the stacked segment.
		/// </summary>
		StackSegmentTop = 3,

		/// <summary>
		/// Bottom of the stacked segment.
		/// </summary>
		StackSegmentBottom = 4,
	}
	#endregion
	#endregion // Bar series
	#region Chart title
	/// <summary>
	/// Chart title align.
	/// </summary>
	[Description("Chart title align.")]
	[ComVisible(true)]
	public enum ChartTitleAlignment
	{
		/// <summary>
		/// TopLeft.
		/// </summary>
		TopLeft = 0,
		
		/// <summary>
		/// TopLeftMargin.
		/// </summary>
		TopLeftMargin = 1,

		/// <summary>
		/// TopCenter.
		/// </summary>
		TopCenter = 2,

		/// <summary>
		/// TopRightMargin.
		/// </summary>
		TopRightMargin = 3,

		/// <summary>
		/// TopRight.
		/// </summary>
		TopRight = 4,

		/// <summary>
		/// LeftCenter.
		/// </summary>
		LeftCenter = 5,

		/// <summary>
		/// RightCenter.
		/// </summary>
		RightCenter = 6,

		/// <summary>
		/// BottomLeft.
		/// </summary>
		BottomLeft = 7,

		/// <summary>
		/// BottomLeftMargin.
		/// </summary>
		BottomLeftMargin = 8,

		/// <summary>
		/// BottomCenter.
		/// </summary>
		BottomCenter = 9,

		/// <summary>
		/// BottomRightMargin.
		/// </summary>
		BottomRightMargin = 10,

		/// <summary>
		/// BottomRight.
		/// </summary>
		BottomRight = 11,
	}
	#endregion

	#region Legend box
	/// <summary>
	/// Legend box position.
	/// </summary>
	[Description("Legend box position.")]
	[ComVisible(true)]
	public enum LegendBoxPosition
	{
		/// <summary>
		/// Top left corner of the graph area.
		/// </summary>
		TopLeft = 0,

		/// <summary>
		/// Top border of the graph area.
		/// </summary>
		TopCenter = 1,

		/// <summary>
		/// Top right corner of the graph area.
		/// </summary>
		TopRight = 2,

		/// <summary>
		/// Left border of the graph area.
		/// </summary>
		LeftCenter = 3,

		/// <summary>
		/// Right border of the graph area.
		/// </summary>
		RightCenter = 4,
		
		/// <summary>
		/// Legend box is in the left bottom corner of the graph area.
		/// </summary>
		BottomLeft = 5,
		
		/// <summary>
		/// Legend box is in the bottom border of the graph area.
		/// </summary>
		BottomCenter = 6,
		
		/// <summary>
		/// Legend box is in the right bottom corner of the graph area.
		/// </summary>
		BottomRight = 7
	}
	#endregion
	#region ChartEventMarkerVerticalPosition
	/// <summary>
	/// Chart event marker vertical position.
	/// </summary>
	[Description("Chart event marker vertical position.")]
	[ComVisible(true)]
	public enum ChartEventMarkerVerticalPosition
	{
		/// <summary>
		/// Chart event marker is drawn at the top from the graph area.
		/// </summary>
		Top = 0,

		/// <summary>
		/// Chart event marker is drawn at the top of the graph area.
		/// </summary>
		GraphTop = 1,

		/// <summary>
		/// Chart event marker is drawn at the center of the graph area.
		/// </summary>
		GraphCenter = 2,

		/// <summary>
		/// Chart event marker is drawn at the bottom of the graph area.
		/// </summary>
		GraphBottom = 3,

		/// <summary>
		/// Chart event marker is drawn at the bottom from the graph area.
		/// </summary>
		Bottom = 4
	}
	#endregion
	#region LegendBoxLayout
	/// <summary>
	/// Legend box layout.
	/// </summary>
	[Description("Legend box layout.")]
	[ComVisible(true)]
	public enum LegendBoxLayout
	{
		/// <summary>
		/// All items are in the same row.
		/// </summary>
		Horizontal = 0,

		/// <summary>
		/// All items are in the same row and row count is set to one.
		/// </summary>
		HorizontalRowSpan = 1,

		/// <summary>
		/// All items are in the same column.
		/// </summary>
		Vertical = 2,

		/// <summary>
		/// All items are in the same column and column count is set to one.
		/// </summary>
		VerticalColumnSpan = 3,
	}
	#endregion

	#region LegendBoxCategorization
	/// <summary>
	/// Legend box items categorization.
	/// </summary>
	[Description("Legend box items categorization.")]
	[ComVisible(true)]
	public enum LegendBoxCategorization
	{
		/// <summary>
		/// All enabled series and bands are listed in the legend box.
		/// </summary>
		None = 0,

		/// <summary>
		/// All enabled series and bands are listed categorized under their Y axes.
		/// </summary>
		YAxes = 1,

		/// <summary>
		/// All enabled series and bands are listed categorized under their series type.
		/// </summary>
		SeriesType = 2,
	}
	#endregion

	#region BorderType
	/// <summary>
	/// Border type.
	/// </summary>
	[Description("Border type.")]
	[ComVisible(true)]
	public enum BorderType
	{
		/// <summary>
		/// No axis line is drawn at all.
		/// </summary>
		None = 0,

		/// <summary>
		/// Axis line is drawn inside of the graph area.
		/// </summary>
		Inner = 1,

		/// <summary>
		/// Axis line is drawn outside of the graph area.
		/// </summary>
		Outer = 2
	}
	#endregion

	#region LineAntialias
	/// <summary>
	/// Line anti-aliasing.
	/// </summary>
	[Description("Line anti-aliasing.")]
	[ComVisible(true)]
	public enum LineAntialias
	{
		/// <summary>
		/// No line anti-aliasing.
		/// </summary>
		None = 0,

		/// <summary>
		/// Line anti-aliasing.
		/// </summary>
		Normal = 1
	}
	#endregion
	#region LineJointMitering
	/// <summary>
	/// Polyline joints drawing style.
	/// </summary>
	[Description("Polyline joints drawing style.")]
	[ComVisible(true)]
	public enum LineJointMitering
	{
		/// <summary>
		/// Rounded polylines.
		/// </summary>
		Rounded = 0,

		/// <summary>
		/// Mitered polylines.
		/// </summary>
		Mitered = 1
	}
	#endregion
	#region LinePattern
	/// <summary>
	/// Line patterns.
	/// </summary>
	[Description("Line patterns.")]
	[ComVisible(true)]
	public enum LinePattern
	{
		/// <summary>
		/// Solid line.
		/// </summary>
		Solid = (~0),

		/// <summary>
		/// Dot line.
		/// </summary>
		Dot = 252645135,

		/// <summary>
		/// Dash line.
		/// </summary>
		Dash = 16777215 >> 8,

		/// <summary>
		/// Dash dot line.
		/// </summary>
		DashDot = 7400
	}
	#endregion
	#region LineSeriesSolveStatus
	/// <summary>
	/// Line series value solver status.
	/// </summary>
	[Description("Line series value solver status.")]
	[ComVisible(true)]
	public enum LineSeriesSolveStatus
	{
		/// <summary>
		/// Series has one or more points in the selected X axis range.
		/// </summary>
		OK = 0,

		/// <summary>
		/// Series may be otherwise visible, but has no points within the selected X axis range.
		/// </summary>
		NoPointsFound = 1,
	}
	#endregion
	#region LineSeriesSolveResult
	/// <summary>
	/// Line series value solver result.
	/// </summary>
	[Description("Line series value solver result.")]
	[ComVisible(true)]
	public struct LineSeriesSolveResult
	{
		/// <summary>
		/// Top Y coordinate at cursor position.
		/// </summary>
		[Description("Top Y coordinate at cursor position.")]
		public float CoordTop;

		/// <summary>
		/// Bottom Y coordinate at cursor position.
		/// </summary>
		[Description("Bottom Y coordinate at cursor position.")]
		public float CoordBottom;

		/// <summary>
		/// Nearest X value.
		/// </summary>
		[Description("Nearest X value.")]
		public int NearestX;

		/// <summary>
		/// Solve status. Use values only if SolveStatus is OK.
		/// </summary>
		[Description("Solve status. Use values only if SolveStatus is OK.")]
		public LineSeriesSolveStatus SolveStatus;
	}
	#endregion
	#region BarSeriesValue
	/// <summary>
	/// Bar series value.
	/// </summary>
	[Description("Bar series value.")]
	[Serializable]
	public struct BarSeriesValue
	{
		/// <summary>
		/// X value.
		/// </summary>
		public double X;

		/// <summary>
		/// Y value.
		/// </summary>
		public double Y;

		/// <summary>
		/// Text.
		/// </summary>
		public String Text;
	}
	#endregion

	#region EventMarkerSymbol
	/// <summary>
	/// Event marker symbol.
	/// </summary>
	[Description("Event marker symbol.")]
	[ComVisible(true)]
	public enum EventMarkerSymbol
	{
		/// <summary>
		/// Flag.
		/// </summary>
		Flag,

		/// <summary>
		/// Flag lightning.
		/// </summary>
		FlagLightning,

		/// <summary>
		/// Rectangle.
		/// </summary>
		Rectangle,

		/// <summary>
		/// Circle.
		/// </summary>
		Circle,

		/// <summary>
		/// Triangle.
		/// </summary>
		Triangle,
	}
	#endregion
#pragma warning restore 1591
	#endregion
}
