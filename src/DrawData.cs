using SlimDX.Direct3D9;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;

using DrawingRectF = System.Drawing.RectangleF;

#pragma warning disable 1591	// Disable missing XML comment warnings

namespace Arction.LightningChartBasic
{
	#region DrawColumn
	/// <summary>
	/// Column hold vertices for one pixel value at X axis. If point spacing is bigger than one pixel,
	/// then there only few such columns and each of them hold many vertices. On the other hand if
	/// spacing is smaller than one pixel then there are many columns and each of them hold one or only
	/// few vertices.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct DrawColumn
	{
		/// <summary>
		/// X position.
		/// </summary>
		internal int iX;

		/// <summary>
		/// How many points are in the range of pixel values of this column? Usually more than one.
		/// </summary>
		internal int iPointsInColumn;

		/// <summary>
		/// Maximum Y value of this column after the conversion to screen coordinates.
		/// </summary>
		internal float fMaxY;

		/// <summary>
		/// Minimum Y value of this column after the conversion to screen coordinates.
		/// </summary>
		internal float fMinY;

		/// <summary>
		/// If there are more than one points in this column, then there is 
		/// a need to track first and last value to draw connection line strips.
		/// This is first value of the column.
		/// </summary>
		internal float fFirstY;

		/// <summary>
		/// Last value of the column to be used for connection line strips.
		/// </summary>
		internal float fLastY;
	}
	#endregion

	#region DrawDataType
	/// <summary>
	/// Draw data type.
	/// </summary>
	[ComVisible(true)]
	[Description("Draw data type.")]
	internal enum DrawDataType
	{
		/// <summary>
		/// The numbering starts at 1, so a zero value of this type is not a valid draw type.
		/// </summary>
		LineListPrimitives = 1,
		LineStripPrimitives = 2,
		LinesDxLine = 3,
		LineStripDxLine = 4,

		/// <summary>
		/// TexturedTriangleListPrimitives is likely the one used for bitmap fills, since those
		/// carry a texture.
		/// </summary>
		TriangleListPrimitives = 5,
		TexturedTriangleListPrimitives = 6,
	}
	#endregion



#pragma warning restore 1591
}
