using System;
using System.Collections.Generic;
using System. Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System. Collections;
using System.Drawing.Imaging;

namespace Arction.LightningChartBasic {
	
	
	[ComVisible(true)]
	[Description("Chart tools provides versatile static methods.")]
	public class ChartTools
	{	
		// The axes' names for bits of ChildPropertyChangedFlags.
		internal enum ChangeFlags : uint
		{
			REQ_RECALC = 0,
			PARENT_AFFECTED = (uint)ChildPropertyChangedFlags.FreeAllSeriesDrawData,
			CLEANUP_AFFECTED = (uint)ChildPropertyChangedFlags.FreeAllSeriesDrawDataOfYAxis,
			LAYOUT_CHANGE = (uint)ChildPropertyChangedFlags.UpdateChartTitle,
		}

		//=====(When performance critical)=================
		#region RoundToInt, RoundToIntError,
		/// <summary>
		/// Round double to integer.
		/// </summary>
		/// <param name="x">Double precision floating point issue to be rounded.</param>
		public static int RoundToInt(double x)
		{
			if(x> 2147483647.0) return Int32.MaxValue;			//===INT_MAX
			else if(x<-2147483648.0) return Int32.MinValue;		//===INT_MIN
			else if(x<0) return ((int)(x-0.5));
			return ((int)(x+0.5));
		}
		
		/// <summary>
		/// Round float to integer.
		/// </summary>
		/// <param name="x">Floating point number to be rounded.</param>
		public static int RoundToInt(float x)
		{
			if(x> 2147483647.0f) return Int32.MaxValue;			//===INT_MAX
			else if(x<-2147483648.0f) return Int32.MinValue;	//===INT_MIN
			else if(x<0) return ((int)(x-0.5));
			return ((int)(x+0.5));
		}
		#endregion

		//============(ConvertImageToFormat32bppArgb),
		/// <summary>
		/// Converts given image to 32 bits per pixel argb image.
		/// </summary>
		/// <param name="sourceImage">Image to be converted.</param>
		/// <returns>Image that is converted from of source image to 32 bits per pixel argb image.</returns>
		public static Image ConvertImageToFormat32bppArgb(Image sourceImage)
		{
			Image newImage = new Bitmap(sourceImage.Width, sourceImage.Height, PixelFormat.Format32bppArgb);
			Graphics graph = Graphics.FromImage(newImage);
			// Destination and source rectangles are both in pixels, so the copy keeps the pixel
			// size whatever the source DPI is.
			graph.DrawImage(sourceImage, new Rectangle(0, 0, newImage.Width, newImage.Height), 0, 0, sourceImage.Width, sourceImage.Height, GraphicsUnit.Pixel);
			graph.Dispose();
			return newImage;
		}

		//============(ImageFromResource),
		/// <summary>
		/// Gets embedded resource from an assembly file.
		/// </summary>
		/// <param name="resourceName">Name of resource.</param>
		/// <param name="resourceAssembly">Assembly object which includes the embedded resource.</param>
		/// <returns>Image which is gained from the embedded resource.</returns>
		public static Image ImageFromResource(string resourceName, System.Reflection.Assembly resourceAssembly)
		{
			// The manifest name is the assembly's simple name, a dot, then resourceName. A missing
			// resource returns null.
			string assemblyName = resourceAssembly.GetName().Name + "." + resourceName;
			// The stream stays open because the image reads from it for its whole life.
			System. IO.Stream stream = resourceAssembly.GetManifestResourceStream(assemblyName);

				if(stream != null) return Image.FromStream(stream); 
			return null;
		}

		/// <summary>
		/// Antialiasing (smoothing) method with bitmaps module.
		/// </summary>
		/// <param name="bitmapIn">Original bitmap to be smoothened.</param>
		/// <param name="options">Options that configures the smoothening.</param>
		/// <returns>Smoothened (antialiased) bitmap.</returns>
		public unsafe static Bitmap AntiAliasBitmap(Bitmap bitmapIn, BitmapAntialiasOptions options)
		{
			if(bitmapIn == null) return null;
			int pixelWeight = options.ActualPixelWeight, resolutionDivider = options.ResolutionDivider, blurRadius = options.BlurRadius;
			int a=0, c=0, g=0, b=0;
			int w = bitmapIn.Width, h = bitmapIn.Height;
			// Original resolution forces divider 1, so every pixel is sampled and the output keeps
			// the input size. Other modes need a positive divider, or null is returned.
			if(options.Resolution == BitmapAntialiasResolutions.Original) {
				resolutionDivider = 1;
			} else if(resolutionDivider <= 0) return null;
			if(w==0 || h==0) return null;
			if(pixelWeight<=0) return null;

			//Get the bitmap data
			System.Drawing.Imaging.BitmapData sourceData = bitmapIn.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			Bitmap actualAntialiasBitmap = new Bitmap(w / resolutionDivider, h / resolutionDivider, PixelFormat.Format32bppArgb);  
			System.Drawing.Imaging.BitmapData bitmapData = actualAntialiasBitmap.LockBits(new Rectangle(0, 0, w / resolutionDivider, h / resolutionDivider), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);  

			//Actual antialiasing process
			int antialiasLocY = 0; 
			try {

				// Rows are addressed by Stride, not w*4, because locked rows may be padded.
				byte * pSourcePixel = (byte *)sourceData.Scan0; 
				byte * pAntialiasPixel = (byte *)bitmapData.Scan0; 
				int s = sourceData.Stride; 
				int d = bitmapData.Stride; 

				for(int locy=0; locy<h; locy++) {
					int antiaCounter = 0; 
					for(int locx=0; locx<w; locx++) {
						
						//Calc final pixel's color value from a group of pixels...
						a = c = g = b = 0; 
						int pixelCount = 0; 
						// Only every resolutionDivider-th column and row produces an output pixel.
						// The Width and Height bounds drop the extra samples when w or h is not a
						// multiple of the divider. Example: w=10 and divider 3 give 3 output
						// columns, from source columns 0, 3 and 6; column 9 is dropped.
						if(locx%resolutionDivider == 0 && locy%resolutionDivider == 0 && antiaCounter < bitmapData.Width && antialiasLocY < bitmapData.Height) {
							for(int y=locy-blurRadius; y<=locy+blurRadius; y++)
							for(int x=locx-blurRadius; x<=locx+blurRadius; x++) {
								//check the bounds...
								if(x<0 || x>w-1 || y<0 || y>h-1) continue;

								//if weight > 1 we're dealing with the actual pixel
								int W = 1; 
								if(x==locx && y==locy) {
									W = pixelWeight;
								}
								// This is a weighted box average over a (2*blurRadius+1) square.
								// The center counts pixelWeight and each neighbour counts 1.
								// Neighbours outside the bitmap are skipped, so edge pixels
								// average fewer samples. Example: radius 1 and weight 4 give
								// divisor 12 inside and 7 at a corner. Bytes lie as B, G, R, A in
								// memory for Format32bppArgb.
								b += W * (*(pSourcePixel+y*s+x*4)); 
								g += W * (*(pSourcePixel+y*s+x*4+1)); 
								c += W * (*(pSourcePixel+y*s+x*4+2)); 
								a += W * (*(pSourcePixel+y*s+x*4+3)); 
								pixelCount += W; 
							} 
							// A negative blurRadius leaves the window empty, so the source pixel
							// is copied unchanged.
							if(pixelCount == 0) {
								*(uint *)(pAntialiasPixel+antialiasLocY*d+antiaCounter*4) = *(uint *)(pSourcePixel+locy*s+locx*4);
							}
							else {
								*(pAntialiasPixel+antialiasLocY*d+antiaCounter*4)   = (byte)(b/pixelCount); 
								*(pAntialiasPixel+antialiasLocY*d+antiaCounter*4+1) = (byte)(g/pixelCount); 
								*(pAntialiasPixel+antialiasLocY*d+antiaCounter*4+2) = (byte)(c/pixelCount); 
								*(pAntialiasPixel+antialiasLocY*d+antiaCounter*4+3) = (byte)(a/pixelCount); 
							}
						
							if(locx%resolutionDivider==0) antiaCounter++; 
						}
					} 
					// Advances once per sampled source row, in step with antiaCounter, which
					// restarts for each row.
					if(locy%resolutionDivider==0) antialiasLocY++; 
				} 
			}
			catch {
				return null;
			}

			bitmapIn.UnlockBits(sourceData); 
			actualAntialiasBitmap.UnlockBits(bitmapData); 
			return actualAntialiasBitmap;

		}


		/// <summary>
		/// Formats a time value to a string according to time format.
		/// </summary>
		/// <param name="timeFormat">Time format. A negative time is formatted as positive and prefixed with a MINUS sign.</param>
		/// <param name="timeValueS">Time value in seconds.</param>
		public static string TimeString(string timeFormat, double timeValueS)
		{
			string retString = "";

			int formatIndex = timeFormat.IndexOf("ffff");
			// The sign is removed first because DateTime cannot be built from negative ticks.
			bool isNegative = timeValueS<0;
			if(isNegative) 
				timeValueS = -timeValueS;	//Make negative time positive for same functionality. When negative prepend string with MINUS sign.

			// A format containing "ffff" has its fraction formatted separately as a number.
			// Example: "mm:ss.ffff" with 75.12345 gives mainTimeFormat "mm:ss.", whole part
			// "01:15." and fraction "0.1235" trimmed to "1235", so the result is "01:15.1235".
			if(formatIndex > 0) {
				int lastIndex = timeFormat.LastIndexOf('f');
				// Counts digits from the first "ffff" to the last 'f' anywhere in the format.
				int decimalCount = lastIndex - formatIndex  + 1;
				string mainTimeFormat = timeFormat.Substring(0, formatIndex);
				string numFormat = "0.";
				for(int i=0; i<decimalCount; i++) {
					numFormat += "0";
				}
				// A fraction that rounds up to a whole second is carried into the seconds.
				if((timeValueS % 1).ToString(numFormat)[0] == '1')
					timeValueS = Math.Ceiling(timeValueS);
				int wholeSeconds = (int)timeValueS;
				TimeSpan span = TimeSpan.FromSeconds(wholeSeconds);
				// The time is shown as an offset from DateTime.MinValue, so values of a day or
				// more move into the day fields.
				DateTime dt = new DateTime(span.Ticks);
				retString = dt.ToString(mainTimeFormat);

				double decimals = timeValueS % 1;
				retString += decimals.ToString(numFormat).Substring(2, decimalCount);
			}
			else {
				TimeSpan span = TimeSpan.FromSeconds(timeValueS);
				DateTime dt = new DateTime(span.Ticks);
				retString = dt.ToString(timeFormat);
			}

			if(isNegative) return "-" + retString;
			return retString;
		}

		/// <summary>
		/// Round the given value to nearest interval point.
		/// </summary>
		/// <returns>Value rounded to nearest interval point.</returns>
		public static double RoundToNearestInterval(double value, double interval)
		{
			double remainder = value % interval;
			if(remainder * interval < 0) remainder += interval;
			double lower = value - remainder;
			double upper = lower + interval;
			// Ties go to upper. Example: value 7 and interval 5 give lower 5 and upper 10, so the
			// result is 5; value 7.5 gives 10.
			if((value - lower) < (upper - value)) return lower;
			return upper;
		}


		/// <summary>
		/// Gets list of all child controls of a control and optionally all their descendants.
		/// </summary>
		/// <param name="control">Root control.</param>
		/// <param name="getSubControls">Shall subcontrols be included in output list.</param>
		public static List<Control> GetAllControls(Control control, bool getSubControls) {
			List<Control> retList = new List<Control>();

			// Depth-first order: each child is followed by all its descendants before the next
			// sibling.
			foreach(Control ctr in control.Controls) {
				retList.Add(ctr);
				if(getSubControls) {
					List<Control> temp = GetAllControls(ctr, getSubControls);
					retList.AddRange(temp);
				}
			}

			return retList;
		}


		/// <summary>
		/// Calculates a color corresponding to position of a gradient move between two colors.
		/// </summary>
		/// <param name="colorFrom">First color.</param>
		/// <param name="colorTo">End color.</param>
		/// <param name="positionPercents">Position a gradient move between colorFrom colorTo colors.</param>
		/// <returns>Color that is gained from position of a gradient move between two given colors.</returns>
		public static Color CalcGradient(Color colorFrom, Color colorTo, double positionPercents) {
			if(positionPercents<=0) return colorFrom;
			if(positionPercents>=100) return colorTo;
			// Each channel is interpolated linearly over percent 0..100 and truncated toward zero.
			// Example: A from 0 to 200 at 25 gives 0 + (int)(25*200/100) = 50.
			return Color.FromArgb( (byte)(colorFrom.A + (int)((positionPercents*(colorTo.A - colorFrom.A))/100))
				, (byte)(colorFrom.R + (int)((positionPercents*(colorTo.R - colorFrom.R))/100))
				, (byte)(colorFrom.G + (int)((positionPercents*(colorTo.G - colorFrom.G))/100))
				, (byte)(colorFrom.B + (int)((positionPercents*(colorTo.B - colorFrom.B))/100)));
		}


		/// <summary>
		/// Calculate intersection of two lines, each specified by two points.
		/// </summary>
		/// <param name="a1">First line endpoint 1.</param>
		/// <param name="a2">First line endpoint 2.</param>
		/// <param name="b1">Second line endpoint 1.</param>
		/// <param name="b2">Second line endpoint 2.</param>
		/// <param name="intersection">Output variable that contains values of intersection.</param>
		/// <returns>True if calculation were successful.</returns>
		public static bool CalcTwoLinesIntersection(PointFloat a1, PointFloat a2, PointFloat b1, PointFloat b2, out PointFloat intersection)
		{
			// Lines are treated as infinite, so the result may lie outside both segments;
			// CheckIntersectionIsWithinEndPoints tests that. On false, intersection keeps this
			// float.MinValue marker.
			intersection = new PointFloat(float.MinValue, float.MinValue);

			try {
				//Both lines vertical: no intersection
				if(a2.X-a1.X==0 && b2.X-b1.X==0) return false;

				if(a2.X-a1.X==0) {
					//Equation for line a1-a2 changes into: x=a1.X==a2.X
					intersection.X = a2.X;			//Since a1.X==a2.X
					float b1slope_m = (b2.Y-b1.Y)/(b2.X-b1.X);
					intersection.Y = b1slope_m*(intersection.X-b1.X) + b1.Y;
				}
				else if(b2.X-b1.X==0) {
					//Equation for line b1-b2 changes into: x=b1.X==b2.X
					intersection.X = b2.X;			//Since b1.X==b2.X
					float a1slope_m = (a2.Y-a1.Y)/(a2.X-a1.X);
					intersection.Y = a1slope_m*(intersection.X-a1.X) + a1.Y;
				}
				else {
					//Known: a1, a2, b1, b2
					//Calculate: intersection
					//Line a slope
					float a1slope_m = (a2.Y-a1.Y) / (a2.X-a1.X);
					//Line b slope
					float b1slope_m = (b2.Y-b1.Y) / (b2.X-b1.X);
					//Parallel lines: no intersection
					if(a1slope_m == b1slope_m) return false;
						// Comes from setting both line equations equal: ma(x-a1.X)+a1.Y =
						// mb(x-b1.X)+b1.Y. Example: a (0,0)-(2,2) and b (0,2)-(2,0) have slopes 1
						// and -1, so x = (2+0)/2 = 1 and y = 1.
						intersection.X = (b1.Y - b1slope_m*b1.X + a1slope_m*a1.X - a1.Y) / (a1slope_m-b1slope_m);
						intersection.Y = a1slope_m*(intersection.X-a1.X) + a1.Y;
				}

			}
			catch {
				return false;
			}

			return true;
		}

		/// <summary>
		/// Calculate the distance of a two points.
		/// </summary>
		public static float DistanceOfPoints(PointFloat point1, PointFloat point2) {
			return (float) Math.Sqrt( (point2.X-point1.X)*(point2.X-point1.X) + (point2.Y-point1.Y)*(point2.Y-point1.Y) );
		}


		/// <summary>
		/// pi/2, pi and 2*pi rounded to float.
		/// </summary>
		const float cfPI_Per2 = 1.5707964f, cfPI = 3.1415927f, cf2PI = 6.2831855f;
		/// <summary>
		/// Function calculates angle value which is direction of line vector from point from to point to, vector's angle from 2D coordinate system X axle, with floating point precision.
		/// </summary>
		/// <param name="pointFrom">pointFrom.</param>
		/// <param name="pointTo">pointTo.</param>
		public static float CalcAngleOfLineVectorFloat(PointFloat pointFrom, PointFloat pointTo) {
			// The result is in radians, measured toward increasing Y. A vertical vector gives
			// +pi/2 if Y grows and -pi/2 otherwise, including for equal points. Every other
			// direction falls in [0, 2*pi). Example: (0,0) to (-1,-1) gives pi + atan(1) = 5*pi/4,
			// and (0,0) to (1,-1) gives 2*pi - pi/4 = 7*pi/4.
			float retRad;
			float pToPxDiff = pointTo.X - pointFrom.X, pToPyDiff = pointTo.Y - pointFrom.Y;
			if(pToPxDiff == 0) {
				if(pointTo.Y > pointFrom.Y) retRad = cfPI_Per2;
				else retRad = -cfPI_Per2;
			}
			else if(pToPyDiff >= 0) {
				if(pToPxDiff > 0) retRad = (float) Math.Atan((pToPyDiff)/(pToPxDiff));
				else retRad = cfPI + (float) Math.Atan((pToPyDiff)/(pToPxDiff));
			}
			else {
				if(pToPxDiff < 0) retRad = cfPI + (float) Math.Atan((pToPyDiff)/(pToPxDiff));
				else retRad = cf2PI + (float) Math.Atan((pToPyDiff)/(pToPxDiff));
			}
			return retRad;

		}

		const double cdPI_Per2 = 1.5707963267948966, cdPI = 3.141592653589793, cdPI_x2 = 6.283185307179586;
		/// <summary>
		/// Function calculates angle value which is direction of line vector from point from to point to, vector's angle from 2D coordinate system X axle, with double precision.
		/// </summary>
		/// <param name="pointFrom">pointFrom.</param>
		/// <param name="pointTo">pointTo.</param>
		public static double CalcAngleOfLineVectorDouble(PointFloat pointFrom, PointFloat pointTo) {
			// Same quadrant rules as CalcAngleOfLineVectorFloat, computed in double.
			double retRad;
			double pToPxDiff = pointTo.X - pointFrom.X, pToPyDiff = pointTo.Y - pointFrom.Y;
			if(pToPxDiff == 0) {
				if(pointTo.Y > pointFrom.Y) retRad = cdPI_Per2;
				else retRad = -cdPI_Per2;
			}
			else if(pToPyDiff >= 0) {
				if(pToPxDiff > 0) retRad = Math.Atan((pToPyDiff)/(pToPxDiff));
				else retRad = cdPI + Math.Atan((pToPyDiff)/(pToPxDiff));
			}
			else {
				if(pToPxDiff < 0) retRad = cdPI + Math.Atan((pToPyDiff)/(pToPxDiff));
				else retRad = cdPI_x2 + Math.Atan((pToPyDiff)/(pToPxDiff));
			}
			return retRad;

		}


		//Function returns true if intersection is between points a1-a2 and b1-b2
		internal static bool CheckIntersectionIsWithinEndPoints(PointFloat a1, PointFloat a2, PointFloat b1, PointFloat b2, PointFloat intersection) {
			// Bounding-box test with a 1-unit margin, so float rounding and the zero-width boxes
			// of horizontal or vertical segments still accept a point on the segment. Testing the
			// boxes is enough because the point already lies on both lines.
			double threshold = 1.0;

			//Intersection.X between a1-a2?
			bool temp1 = System.Math.Min(a1.X, a2.X)-threshold <= intersection.X && intersection.X <= System.Math.Max(a1.X, a2.X)+threshold;
			if(!temp1) return false;
			//Intersection.Y between a1-a2?
			temp1 = System.Math.Min(a1.Y, a2.Y)-threshold <= intersection.Y && intersection.Y <= System.Math.Max(a1.Y, a2.Y)+threshold;
			if(!temp1) return false;
			//Intersection.X between b1-b2?
			temp1 = System.Math.Min(b1.X, b2.X)-threshold <= intersection.X && intersection.X <= System.Math.Max(b1.X, b2.X)+threshold;
			if(!temp1) return false;
			//Intersection.Y between b1-b2?
			temp1 = System.Math.Min(b1.Y, b2.Y)-threshold <= intersection.Y && intersection.Y <= System.Math.Max(b1.Y, b2.Y)+threshold;
			if(!temp1) return false;

			return true;
		}




		/// <summary>
		/// Function converts the ErrorType enumerator value to string.
		/// </summary>
		public static string ErrorTypeToString(ErrorType errorType) {
			switch (errorType) {
				case ErrorType.MemoryAllocationError: return "Memory allocation failed";
				case ErrorType.InvalidPropertySetting: return "Invalid property setting";
				case ErrorType.RenderDeviceIsLost: return "Render device is lost";
				case ErrorType.InvalidSeriesResolverDataWithSeriesEventMarker: return "Invalid resolver data";
				case ErrorType.SeriesIsNotTrackable: return "Series is not trackable";
				case ErrorType.RenderInvalidCall: return "Render device invalid call";
				// Information maps to an empty text, and values not listed give "Unspecified
				// error".
				case ErrorType.Information: return "";
				case ErrorType.Warning: return "Warning";
				case ErrorType.RenderDeviceSurfaceHasWrongSize: return "The renderer created a drawing surface whose size does not match the parent control's client size.";
				case ErrorType.SampleFormatMismatch: return "Samples use different data format than you try to use";
				case ErrorType.TextureCreateError: return "Texture creation failure";
				case ErrorType.FastVertexFormatIsNotSupported: return "Fast vertexes are not supported by your GPU";
				case ErrorType.LiteVersionRestriction: return "Lite version of the control resticts operation";
				default: return "Unspecified error";
			}
		}

	}
}
