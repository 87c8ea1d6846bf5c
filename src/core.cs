using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SlimDX;
using Arction.Licensing;

namespace Arction.LightningChartBasic
{
	[Description("Point, float format.")]
	[Serializable]
	public struct PointFloat
	{
		public float X, Y;
		public PointFloat(float x, float y)
		{
			X = x; Y = y;
		}

		/// <summary>
		/// Takes only X and Y from the SlimDX vector, with no conversion.
		/// </summary>
		public PointFloat(Vector2 vector)
		{
			X = vector.X; Y = vector.Y;
		}
	}

	[Description("Point, double format.")]
	[Serializable]
	public struct PointDouble
	{
		public double X, Y;
		public PointDouble(double x, double y)
		{
			X = x; Y = y;
		}
	}

	[Description("Point, int format.")]
	[Serializable]
	public struct PointInt
	{
		public int X, Y;
		public PointInt(int x, int y)
		{
			X = x; Y = y;
		}
	}

	[Description("Size, int format.")]
	[Serializable]
	public struct SizeInt
	{
		public int Width;	//! Width in pixels.
		public int Height;	//! Height in pixels.
		public SizeInt(int width, int height)
		{
			Width = width; Height = height;
		}
	}

	//! Internal class.
	internal class DelegateListEntry
	{
		/// <summary>
		/// The delegate and its arguments are kept together so the call can be made later with
		/// exactly these parameters.
		/// </summary>
		internal Delegate m_deleg;
		internal object[] m_aParams;
		internal DelegateListEntry(Delegate entryDelegate, object[] paramsArray)
		{
			m_deleg = entryDelegate;
			m_aParams = paramsArray;
		}
	}

	//! Internal class.
	internal class TextWithDimensions
	{
		internal string m_strText;
		/// <summary>
		/// Keeps the measurement next to the string so the text does not have to be measured again.
		/// </summary>
		internal Rectangle m_rectTextMeasured;
		internal TextWithDimensions(string text, Rectangle rectTextMeasured)
		{
			m_strText = text;
			m_rectTextMeasured = rectTextMeasured;
		}
	}

	[ComVisible(true)]
	[Description("Bitmap anti-aliasing options.")]
	public class BitmapAntialiasOptions
	{
		[Description("Use 1 to get high blur effect")]
		public int ActualPixelWeight;
		[Description("Use resolutionDivider to divide the output bitmap size.")]
		public int ResolutionDivider;
		[Description("Use blur radius >= 1. With 1, blur takes current pixel and one pixel from all directions.")]
		public int BlurRadius;
		[Description("Original keeps the source size; Divided divides it by ResolutionDivider.")]
		public BitmapAntialiasResolutions Resolution;
	}

	[ComVisible(true)]
	public enum BitmapAntialiasResolutions
	{
		Divided = 0,
		Original = 1,
	}

	//! Internal class.
	internal class BatchTextDrawItem
	{
		internal string m_strText;
		internal PointInt m_pnLocation;
		internal Font m_font;
		internal Color m_color;
		internal Alignment m_enumHorizontalAlign;
		internal Alignment m_enumVerticalAlign;
		internal double m_dAngle;
		internal Rectangle m_rectTextMeasured;
		/// <summary>
		/// The measured rectangle is passed by ref but only its value is stored, so later changes
		/// to the caller's rectangle do not reach this item.
		/// </summary>
		internal BatchTextDrawItem(string text, PointInt location, Font font, Color color,
			Alignment horizontalAlign, Alignment verticalAlign, double angle, ref Rectangle rectTextMeasured)
		{
			m_strText = text;
			m_pnLocation = location;
			m_font = font;
			m_color = color;
			m_enumHorizontalAlign = horizontalAlign;
			m_enumVerticalAlign = verticalAlign;
			m_dAngle = angle;
			m_rectTextMeasured = rectTextMeasured;
		}
	}

	/// <summary>
	/// All fields are plain ints filled in by layout code, and nothing here checks that they agree
	/// with each other.
	/// </summary>
	[Description("Graph segment info. Needed when showing multiple Y axes stacked.")]
	[ComVisible(true)]
	[Serializable]
	public class GraphSegmentInfo
	{
		[Description("Graph height.")]
		public int GraphHeight;
		[Description("Segment count.")]
		public int SegmentCount;
		[Description("Segment height.")]
		public int SegmentHeight;
		[Description("First segment top.")]
		public int FirstSegmentTop;
		[Description("Segment shift.")]
		public int SegmentShift;
		[Description("Gap count.")]
		public int GapCount;
		[Description("Gap space in total.")]
		public int GapsTotal;
		[Description("One gap height.")]
		public int GapHeight;
	}

	//! Internal class.
	[Serializable]
	internal class BarGroupData
	{
		/// <summary>
		/// Bars in one group share this X value; their Y values are collected in m_listValues.
		/// </summary>
		internal double m_dX = 0.0;
		//! If group of bars have all the same X coord and different Y coords, this list should contain all the bar values.
		internal List<BarSeriesValue> m_listValues = new List<BarSeriesValue>();
		internal List<Arction.LightningChartBasic.Series.BarSeries> m_listBarSeries = new List<Arction.LightningChartBasic.Series.BarSeries>();
		//! Calculated when rendering, these are absolute screen bounds of the bar group.
		internal int m_iCenterXCoord = 0;
		internal int m_iBarsWidthSum = 0;
		//! Calculated when rendering, this is sum of the Y values of every bar.
		internal double m_dYAbsValuesSum = 0.0;
	}

	//! Internal class.
	[Serializable]
	internal class ChartTitlePosition
	{
		internal Alignment TextVertAlign;
		internal Alignment TextHorizAlign;
		internal PointInt Location;
	}

	[Description("Render device info structure.")]
	[ComVisible(true)]
	public struct RenderDeviceInfo
	{
		/// <summary>
		/// When Created is false the other flags carry no meaning, even though ToString still
		/// prints them.
		/// </summary>
		[Description("Is the device created. If false, the other fields of this structure are not valid.")]
		public bool Created;
		[Description("True if optimal pure device mode is supported.")]
		public bool PureDevice;
		[Description("True if your graphics adapter supports fast vertex format.")]
		public bool FastVertexFormat;
		[Description("True if your graphics adapter supports vertex processing in hardware (GPU).")]
		public bool HardwareVertexProcessing;
		[Description("True if anti-aliasing is supported.")]
		public bool AntiAliasingSupported;

		public override string ToString()
		{
			// Lines are joined with "\n" only, not Environment.NewLine, so each flag lands on its
			// own line in the returned text.
			string strRet = "";
			if(Created) strRet += "Render device created: Yes";
			else strRet += "Render device created: No";
			if(PureDevice) strRet += "\nPure device: Yes";
			else strRet += "\nPure device: No";
			if(FastVertexFormat) strRet += "\nFast vertex format: Yes";
			else strRet += "\nFast vertex format: No";
			if(HardwareVertexProcessing) strRet += "\nHardware vertex processing: Yes";
			else strRet += "\nHardware vertex processing: No";
			if(AntiAliasingSupported) strRet += "\nAnti-aliasing: Yes";
			else strRet += "\nAnti-aliasing: No";
			return strRet;
		}
	}
}
