using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Arction.LightningChartBasic.EventMarkers;
using Arction.LightningChartBasic.Axes;
using Arction.LightningChartBasic.Series;
using Arction.LightningChartBasic.SlimDx;
using SlimDX.Direct3D9;
using SlimDX;
using System.Drawing.Drawing2D;
using Arction.Licensing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;


namespace Arction.LightningChartBasic
{
	/// <summary>
	/// Chart control.
	/// </summary>
	/// <remarks>
	/// <l>
	///		<li>The actual XML component declaration has been aliased for easier declaration:
	///		<code>&lt;LightningChart:Chart ...&gt;</code>
	///		would need to be declared as
	///		<code>&lt;LightningChartBasic ...&gt;</code></li>
	///		<li>Some parameters are declared as strings in order to maintain CLS compliance.</li>
	/// </l>
	/// </remarks>
	public partial class LightningChartBasic : UserControl
	{
		#region Zoom
		/// <summary>
		/// This method zooms the chart view.
		/// </summary>
		/// <remarks>
		/// <para>Point (startX, startY) is the new upper left corner and
		/// (stopX, stopY) is the lower right corner.</para>
		/// </remarks>
		/// <param name="startX">Upper left corner X coordinate for zoom window (pixels)</param>
		/// <param name="startY">Upper left corner Y coordinate for zoom window (pixels)</param>
		/// <param name="stopX">Lower right corner X coordinate for zoom window (pixels)</param>
		/// <param name="stopY">Lower right corner Y coordinate for zoom window (pixels)</param>
		/// <exception cref="System.Runtime.Serialization.SerializationException">
		/// The member and field numbers do not correspond to those in Control
		/// </exception>
		/// <exception cref="System.Security.SecurityException">Immediate caller does not have infrastructure permission</exception>
		/// <exception cref="ChartException">
		/// <list type="bullet">
		/// <item><description>Chart does not contain enough points.</description></item>
		/// <item><description>
		/// Post call listeners threw <see cref="System.Runtime.Serialization.SerializationException"/> or
		/// <see cref="System.Security.SecurityException" />.
		/// </description></item>
		/// </list>
		/// </exception>
		/// <exception cref="ArgumentException">Parameter value has been set to a bad value.</exception>
		/// <exception cref="ChartInternalError">
		/// <list type="bullet">
		/// <item><description>The series does not have points.</description></item>
		/// <item><description>
		/// Post call listeners threw <see cref="System.Runtime.Serialization.SerializationException" /> 
		/// or <see cref="System.Security.SecurityException" />.
		/// </description></item>
		/// <item><description>Unkown data type.</description></item>
		/// <item><description>Failed to create a DirectX object.</description></item>
		/// <item><description>Unsupported data format.</description></item>
		/// <item><description>The file does not match the given specified file version.</description></item>
		/// <item><description>The party who demanded permission for reading the file did not have it.</description></item>
		/// <item><description>Access to the file denied.</description></item>
		/// <item><description>The file does not have a valid format description.</description></item>
		/// <item><description>An error occurred reading the file.</description></item>
		/// <item><description>Incompatible version number between exported and imported chart settings file.</description></item>
		/// <item><description>Chart does not enough sample to be drawn.</description></item>
		/// <item><description>Empty X axis title.</description></item>
		/// </list>
		/// </exception>
		public void Zoom(int startX, int startY, int stopX, int stopY)
		{
			m_ddZoomRect = null;
			// A drag to the left fits the view. A drag with equal X does nothing beyond clearing
			// the zoom rectangle, and does not redraw.
			if (stopX < startX)
			{
				// Left button drags to the left, fit view
				FitView();
				return;
			}
			if (stopX > startX)
			{
				// Left button drags to the right, zoom in
				GraphSegmentInfo gsdi = m_drawRoundGsdi;
				BeginUpdate();
				// Y ranges follow the drag only in the layered layout. In the stacked layouts a
				// drag changes X alone.
				if (m_YAxesLayout == YAxesLayout.LayeredCommonXAxis)
				{
					int iSegmentTop = gsdi.FirstSegmentTop;
					for (int i = 0; i < gsdi.SegmentCount; i++)
					{
						// The drag must fit vertically inside one segment. Otherwise Y stays
						// unchanged while X is still zoomed.
						if (startY >= iSegmentTop && stopY <= iSegmentTop + gsdi.SegmentHeight)
						{
							foreach (AxisY axisY in GetYAxesInSegment(i))
							{
								double dX1 = axisY.CoordToValue(startY, iSegmentTop, gsdi.SegmentHeight);
								double dX2 = axisY.CoordToValue(stopY, iSegmentTop, gsdi.SegmentHeight);
								// The maximum is written to the field before the Minimum property
								// is set, so the property already sees the new maximum. The same
								// order is kept wherever both edges change.
								axisY.m_dMaximum = Math.Max(dX1, dX2);
								axisY.Minimum = Math.Min(dX1, dX2);
							}
						}
						iSegmentTop += gsdi.SegmentShift;
					}
				}
				// Starting from the current range means an edge whose pixel cannot be converted
				// keeps its old value. The empty catches swallow every exception from the
				// conversion.
				double xValueMax = m_XAxis.m_dMaximum;
				double xValueMin = m_XAxis.m_dMinimum;
				try
				{
					xValueMax = this.CoordXToXValue(stopX);

				}
				catch
				{}
				try
				{
					xValueMin = this.CoordXToXValue(startX);
				}
				catch
				{}
				m_XAxis.m_dMaximum = xValueMax;
				m_XAxis.Minimum = xValueMin;
				// Draw data is freed before the redraw so it is rebuilt for the new range.
				FreeAllSeriesDrawData();
				FreeAxesDrawData();
				EndUpdate(false);
				InvalidateChart(this);
				return;
			}
		}
		/// <summary>
		/// This method zooms the chart view.
		/// </summary>
		/// <param name="zoomCenterCoord">Coordinates for zoom center (pixels)</param>
		/// <param name="zoomFactor">Zoom factor, values smaller than one will
		/// zoom in and larger values will zoom out.</param>
		/// <param name="zoomX">Zoom the X axis. The value which is zoomed depends
		/// on <see cref="LightningChartBasic.XAxis"/>.<see cref="Arction.LightningChartBasic.Axes.AxisX.Horizontal"/>.</param>
		/// <param name="zoomY">Zoom the Y axes. The total value range that is zoomed depends
		/// on <see cref="LightningChartBasic.YAxesLayout"/>.</param>
		/// <exception cref="System.Runtime.Serialization.SerializationException">
		/// The member and field numbers do not correspond to those in Control
		/// </exception>
		/// <exception cref="System.Security.SecurityException">Immediate caller does not have infrastructure permission</exception>
		/// <exception cref="ChartException">
		/// <list type="bullet">
		/// <item><description>Chart does not contain enough points.</description></item>
		/// <item><description>
		/// Post call listeners threw <see cref="System.Runtime.Serialization.SerializationException"/> or
		/// <see cref="System.Security.SecurityException" />.
		/// </description></item>
		/// </list>
		/// </exception>
		/// <exception cref="ArgumentException">Parameter value has been set to a bad value.</exception>
		/// <exception cref="ChartInternalError">
		/// <list type="bullet">
		/// <item><description>The series does not have points.</description></item>
		/// <item><description>
		/// Post call listeners threw <see cref="System.Runtime.Serialization.SerializationException" /> 
		/// or <see cref="System.Security.SecurityException" />.
		/// </description></item>
		/// <item><description>Unkown data type.</description></item>
		/// <item><description>Failed to create a DirectX object.</description></item>
		/// <item><description>Unsupported data format.</description></item>
		/// <item><description>The file does not match the given specified file version.</description></item>
		/// <item><description>The party who demanded permission for reading the file did not have it.</description></item>
		/// <item><description>Access to the file denied.</description></item>
		/// <item><description>The file does not have a valid format description.</description></item>
		/// <item><description>An error occurred reading the file.</description></item>
		/// <item><description>Incompatible version number between exported and imported chart settings file.</description></item>
		/// <item><description>Chart does not enough sample to be drawn.</description></item>
		/// <item><description>Empty X axis title.</description></item>
		/// </list>
		/// </exception>
		public void ZoomByFactor(Point zoomCenterCoord, double zoomFactor ,bool zoomX, bool zoomY)
		{
			// The center must lie strictly inside the plot area. Otherwise the call does nothing,
			// not even BeginUpdate.
			if (zoomCenterCoord.X > m_iGraphMarginLeft &&
				zoomCenterCoord.X < m_iClientSizeW - m_iGraphMarginRight &&
				zoomCenterCoord.Y > m_iGraphMarginTop &&
				zoomCenterCoord.Y < m_iClientSizeH - m_iGraphMarginBottom)
			{
				// The factor is floored at cdDIT before it is used as a divisor.
				if (zoomFactor < cdDIT) zoomFactor = cdDIT;
				BeginUpdate();

				// X-axis
				if (zoomX)
				{
					double dXValue = CoordXToXValue(zoomCenterCoord.X);
					double dXWidth = m_XAxis.m_dMaximum - m_XAxis.m_dMinimum;
					// The width is divided by the factor, so a factor of 2 halves the range. The
					// new range is split so that the value under the cursor stays at the same
					// pixel. Example: range 0..100, plot 500 px wide, cursor 100 px from the left
					// at value 20, factor 2. The width becomes 50 and the range becomes 20 -
					// 50*100/500 = 10 to 20 + 50*400/500 = 60.
					double newXWidth = 1 / zoomFactor * dXWidth;
					// Plot width in pixels between the margins. The guard above keeps it at 2 or
					// more, so the divisions below never divide by zero.
					int ClientLeft =  m_iClientSizeW- m_iGraphMarginRight - m_iGraphMarginLeft;
					int ClientLeftPix = zoomCenterCoord.X - m_iGraphMarginLeft;
					int ClientRight = m_iClientSizeW - m_iGraphMarginRight - zoomCenterCoord.X;
					m_XAxis.SetRange(dXValue - newXWidth * ClientLeftPix / ClientLeft, dXValue + newXWidth * ClientRight / ClientLeft);
				}
				// Y-axes
				if (zoomY)
				{
					// Without Alt, the stacked layouts scale every Y axis about zero rather than
					// about the cursor. Example: -10..30 with factor 2 becomes -5..15. With Alt
					// held, or in the layered layout, only the axes of the segment under the
					// cursor are zoomed.
					if ((Control.ModifierKeys & Keys.Alt) == 0 &&
						(m_YAxesLayout == YAxesLayout.StackedCommonXAxis ||
						m_YAxesLayout == YAxesLayout.StackedLocalXAxes))
					{
						foreach (AxisY axisY in m_listYAxes)
						{
							axisY.SetRange(
								axisY.m_dMinimum / zoomFactor,
								axisY.m_dMaximum / zoomFactor
								);
						}
					}
					else
					{
						GraphSegmentInfo gsdi = m_drawRoundGsdi;
						int iSegmentTop = gsdi.FirstSegmentTop;
						for (int i = 0; i < gsdi.SegmentCount; i++)
						{
							if (zoomCenterCoord.Y >= iSegmentTop &&
								zoomCenterCoord.Y <= iSegmentTop + gsdi.SegmentHeight)
							{
								foreach (AxisY axisY in GetYAxesInSegment(i))
								{
									double dYValue = axisY.CoordToValue(
										zoomCenterCoord.Y, iSegmentTop, gsdi.SegmentHeight);

									double dYHeight = axisY.m_dMaximum - axisY.m_dMinimum;
									double newYHeight = 1 / zoomFactor * dYHeight;
									int iLocalTop = zoomCenterCoord.Y - iSegmentTop;
									int iLocalBottom = iSegmentTop + gsdi.SegmentHeight - zoomCenterCoord.Y;
									if (!axisY.m_bReversed) {
										// An unreversed axis grows upward, so the pixels below the
										// cursor map to values below dYValue. Example: segment 200
										// px high, cursor 50 px from its top at value 75, range
										// 0..100, factor 2. The height becomes 50 and the range
										// becomes 75 - 50*150/200 = 37.5 to 75 + 50*50/200 = 87.5.
										axisY.SetRange(dYValue - newYHeight * iLocalBottom / gsdi.SegmentHeight, dYValue + newYHeight * iLocalTop / gsdi.SegmentHeight);
									} else {
										// A reversed axis grows downward, so the top and bottom
										// pixel shares swap.
										axisY.SetRange(dYValue - newYHeight * iLocalTop / gsdi.SegmentHeight, dYValue + newYHeight * iLocalBottom / gsdi.SegmentHeight);
									}
								}
							}
							iSegmentTop += gsdi.SegmentShift;
						}
					}
				}

				EndUpdate();
			}
		}
		/// <summary>
		/// This method changes view to show all samples in all series.
		/// </summary>
		/// <exception cref="System.Runtime.Serialization.SerializationException">
		/// The member and field numbers do not correspond to those in Control
		/// </exception>
		/// <exception cref="System.Security.SecurityException">Immediate caller does not have infrastructure permission</exception>
		/// <exception cref="ChartException">
		/// <list type="bullet">
		/// <item><description>Chart does not contain enough points.</description></item>
		/// <item><description>
		/// Post call listeners threw <see cref="System.Runtime.Serialization.SerializationException"/> or
		/// <see cref="System.Security.SecurityException" />.
		/// </description></item>
		/// </list>
		/// </exception>
		/// <exception cref="ArgumentException">Parameter value has been set to a bad value.</exception>
		/// <exception cref="ChartInternalError">
		/// <list type="bullet">
		/// <item><description>The series does not have points.</description></item>
		/// <item><description>
		/// Post call listeners threw <see cref="System.Runtime.Serialization.SerializationException" /> 
		/// or <see cref="System.Security.SecurityException" />.
		/// </description></item>
		/// <item><description>Unkown data type.</description></item>
		/// <item><description>Failed to create a DirectX object.</description></item>
		/// <item><description>Unsupported data format.</description></item>
		/// <item><description>The file does not match the given specified file version.</description></item>
		/// <item><description>The party who demanded permission for reading the file did not have it.</description></item>
		/// <item><description>Access to the file denied.</description></item>
		/// <item><description>The file does not have a valid format description.</description></item>
		/// <item><description>An error occurred reading the file.</description></item>
		/// <item><description>Incompatible version number between exported and imported chart settings file.</description></item>
		/// <item><description>Chart does not enough sample to be drawn.</description></item>
		/// <item><description>Empty X axis title.</description></item>
		/// </list>
		/// </exception>
		public void FitView()
		{
			bool bXRangeSet = false;
			// Sentinels that any series with a range replaces; the flags record whether any series
			// did.
			double xValueMin = Double.MaxValue;
			double xValueMax = Double.MinValue;

			List<PointLineSeriesBase> listSeries = GetAllLineSeries();
			foreach (PointLineSeriesBase pls in listSeries)
			{
				if (pls.m_bVisible)
				{
					// Cached statistics are used when they are valid. Otherwise the points are
					// scanned, and a series for which GetXMinMax returns false adds nothing.
					if (pls.m_stat.StatDataValid)
					{
						if (pls.m_stat.XMin < xValueMin) xValueMin = pls.m_stat.XMin;
						if (pls.m_stat.XMax > xValueMax) xValueMax = pls.m_stat.XMax;
						bXRangeSet = true;
					}
					else
					{
						double x1, x2;
						if (pls.GetXMinMax(out x1, out x2))
						{
							if (x1 < xValueMin) xValueMin = x1;
							if (x2 > xValueMax) xValueMax = x2;
							bXRangeSet = true;
						}
					}
				}
			}
			
			double barMin = double.MaxValue;
			double barMax = double.MinValue;
			bool bXRangeSet2 = false;
			// Every bar series contributes its values here whether or not it is visible.
			// Visibility matters only for the padding below.
			foreach (BarSeries bs in m_listBarSeries)
			{
				for (int i = 0; i < bs.m_aValues.Length; i++)
				{
					if (bs.m_aValues[i].X < barMin) barMin = bs.m_aValues[i].X;
					if (bs.m_aValues[i].X > barMax) barMax = bs.m_aValues[i].X;
					bXRangeSet2 = true;
				}
			}
			if(bXRangeSet2)
			{
				// add spare for the bars that stick out
				if (m_barViewOptions.m_enumGrouping == BarsGrouping.ByXValue)
				{
					int maxBarsLeft = 0;
					int maxBarsRight = 0;
					foreach (AxisY axisY in m_listYAxes)
					{
						bool seriesOnAxis = false;
						foreach (SeriesBase sb in GetSeriesOfAxisY(axisY))
						{
							if (sb is BarSeries && sb.m_bVisible)
							{
								seriesOnAxis = true;
								break;
							}
						}
						if (seriesOnAxis)
						{
							if (axisY.m_barGroupDataFirst != null)
							{
								// Side-by-side bars take their widths plus one spacing between
								// each pair. Stacked bars overlap, so only the width sum counts.
								// Example: three 10 px bars with 2 px spacing give 30 + 2 * 2 = 34
								// px.
								int n;
								if(m_barViewOptions.m_enumStacking == BarsStacking.None)
									n = axisY.m_barGroupDataFirst.m_iBarsWidthSum + ((axisY.m_barGroupDataFirst.m_listValues.Count - 1) * m_barViewOptions.m_iBarSpacing);
								else
									n = axisY.m_barGroupDataFirst.m_iBarsWidthSum;
								if (n > maxBarsLeft)
									maxBarsLeft = n;
							}
							if (axisY.m_barGroupDataLast != null)
							{
								int n;
								if(m_barViewOptions.m_enumStacking == BarsStacking.None)
									n = axisY.m_barGroupDataLast.m_iBarsWidthSum + ((axisY.m_barGroupDataLast.m_listValues.Count - 1) * m_barViewOptions.m_iBarSpacing);
								else
									n = axisY.m_barGroupDataLast.m_iBarsWidthSum;
								if (n > maxBarsRight)
									maxBarsRight = n;
							}
						}
					}
					AxisX ax = new AxisX(null);
					ax.m_dMinimum = barMin;	// this is here to avoid log values
					ax.m_dMaximum = barMax;
					// Half of the widest first or last group sticks out past its X value, so that
					// many pixels are converted to X units and added as padding. Integer halving
					// drops an odd pixel. The conversion uses a temporary axis spanning the bar
					// values, not the chart axis.
					barMin -= PixelRangeToValueRange(ax, maxBarsLeft / 2, 0);
					barMax += PixelRangeToValueRange(ax, maxBarsRight / 2, 0);
				}
			}

			// The X range is the union of the line and bar ranges. With neither, the X axis is
			// left unchanged, but the Y axes are still fitted.
			if (bXRangeSet && bXRangeSet2)
			{
				m_XAxis.m_dMaximum = Math.Max(xValueMax, barMax);
				m_XAxis.Minimum = Math.Min(xValueMin, barMin);
			}
			else if (bXRangeSet)
			{
				m_XAxis.m_dMaximum = xValueMax;
				m_XAxis.Minimum = xValueMin;
			}
			else if (bXRangeSet2)
			{
				m_XAxis.m_dMaximum = barMax;
				m_XAxis.Minimum = barMin;
			}
			
			BeginUpdate();
			bool bAnyfitted;
			foreach (AxisY axisY in m_listYAxes)
			{
				axisY.Fit(0.00, out bAnyfitted, false);
			}

			EndUpdate(false);
			InvalidateChart(this);
		}
		#endregion
		#region Get list of axis series
		/// <summary>
		/// Returns a list of the series on the given Y axis.
		/// </summary>
		/// <param name="axisY">Pointer to Y axis</param>
		public List<SeriesBase> GetSeriesOfAxisY(AxisY axisY)
		{
			// Collects series by reference match on m_axisY, in a fixed type order. An axis with
			// no series gives an empty list.
			List<SeriesBase> series = new List<SeriesBase>();

			// Freeform Point Line Series
			foreach (FreeformPointLineSeries fpls in m_listFreeformPointLineSeries)
			{
				if (fpls.m_axisY == axisY) series.Add(fpls);
			}
			// Point Line Series
			foreach (PointLineSeries pls in m_listPointLineSeries)
			{
				if (pls.m_axisY == axisY) series.Add(pls);
			}
			// SampleDataSeries
			foreach (SampleDataSeries sds in m_listSampleDataSeries)
			{
				if (sds.m_axisY == axisY) series.Add(sds);
			}
			// ConstantLineSeries
			foreach (ConstantLine cl in m_listConstantLineSeries)
			{
				if (cl.m_axisY == axisY) series.Add(cl);
			}
			// BarSeries
			foreach (BarSeries bs in m_listBarSeries)
			{
				if (bs.m_axisY == axisY) series.Add(bs);
			}
			// Bands
			foreach(Band b in m_listBands)
			{
				if (b.m_axisY == axisY) series.Add(b);
			}

			return series;

		}
		#endregion
		#region Get Y axis segment
		/// <summary>
		/// Used internally.
		/// </summary>
		/// <param name="segmentIndex">Zero based segment index</param>
		/// <returns>List containing the Y axis/axes for the segment</returns>
		private List<AxisY> GetYAxesInSegment(int segmentIndex)
		{
			List<AxisY> listYAxes;
			if (m_YAxesLayout == YAxesLayout.LayeredCommonXAxis)
			{
				// Returns the chart's own list, not a copy, so callers must not change it.
				return m_listYAxes;
			}
			else
			{
				// Other layouts have one axis per segment, matched by index. An index out of range
				// gives an empty list.
				listYAxes = new List<AxisY>();
				if (segmentIndex >= 0 && segmentIndex < m_listYAxes.Count)
					listYAxes.Add(m_listYAxes[segmentIndex]);
				return listYAxes;
			}
		}
		#endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            // The chart leaves its manager before its render resources are disposed. Fields are
            // nulled so that a repeated Dispose skips them.
            if (m_chartManager != null)
            {
                m_chartManager.RemoveChart(this);
            }
			foreach (Band band in m_listBands)
			{
				band.Dispose();
			}
			if (m_rd != null)
			{
				m_rd.Dispose();
				m_rd = null;
			}
			if (m_fillBackground != null)
			{
				m_fillBackground.Dispose();
				m_fillBackground = null;
			}
			if (m_fillGraph != null)
			{
				m_fillGraph.Dispose();
				m_fillGraph = null;
			}
			if (m_flashEffect != null)
			{
				m_flashEffect.Dispose();
				m_flashEffect = null;
			}
			if (m_license != null)
			{
				m_license.Dispose();
				m_license = null;
			}
            base.Dispose(disposing);
        }
		/// <summary>
		/// Called when resized.
		/// </summary>
		protected override void OnResize(EventArgs eventArgs)
		{
			base.OnResize(eventArgs);
			// A zero width or height leaves the render size unchanged, but the repaint still runs.
			if (Size.Width != 0 && Size.Height != 0)
			{
				if (m_rd != null)
				{
					m_rd.SetSize(this.Width, this.Height);
				}
			}
			FullRepaint();
		}
		/// <summary>
		/// Repaints all static and dynamic data.
		/// </summary>
		/// <exception cref="System.Runtime.Serialization.SerializationException">
		/// The member and field numbers do not correspond to those in Control
		/// </exception>
		/// <exception cref="System.Security.SecurityException">Immediate caller does not have infrastructure permission</exception>
		/// <exception cref="ChartException">
		/// <list type="bullet">
		/// <item><description>Chart does not contain enough points.</description></item>
		/// <item><description>
		/// Post call listeners threw <see cref="System.Runtime.Serialization.SerializationException"/> or
		/// <see cref="System.Security.SecurityException" />.
		/// </description></item>
		/// </list>
		/// </exception>
		/// <exception cref="ArgumentException">Parameter value has been set to a bad value.</exception>
		/// <exception cref="ChartInternalError">
		/// <list type="bullet">
		/// <item><description>The series does not have points.</description></item>
		/// <item><description>
		/// Post call listeners threw <see cref="System.Runtime.Serialization.SerializationException" /> 
		/// or <see cref="System.Security.SecurityException" />.
		/// </description></item>
		/// <item><description>Unkown data type.</description></item>
		/// <item><description>Failed to create a DirectX object.</description></item>
		/// <item><description>Unsupported data format.</description></item>
		/// <item><description>The file does not match the given specified file version.</description></item>
		/// <item><description>The party who demanded permission for reading the file did not have it.</description></item>
		/// <item><description>Access to the file denied.</description></item>
		/// <item><description>The file does not have a valid format description.</description></item>
		/// <item><description>An error occurred reading the file.</description></item>
		/// <item><description>Incompatible version number between exported and imported chart settings file.</description></item>
		/// <item><description>Chart does not enough sample to be drawn.</description></item>
		/// <item><description>Empty X axis title.</description></item>
		/// </list>
		/// </exception>
		public void FullRepaint()
		{
			// The client size is cached first because the zoom and layout math read these fields.
			m_iClientSizeW = this.ClientSize.Width;
			m_iClientSizeH = this.ClientSize.Height;
			FreeAxesDrawData();
			FreeStaticXGridDrawData();
			FreeAllSeriesDrawData();
			FreeAllLegendBoxIconData();
			FreeScrollBarDrawData();

			// Clearing the title position makes the next draw place the title again.
			m_titlePosition = null;
			DoDrawChart();

		}
		private void FreeScrollBarDrawData()
		{
			//Free ScrollBar DrawData
			foreach (ScrollBar bar in m_listScrollBars)
			{
				bar.FreeDrawData();
			}
			
		}
		/// <summary>
		/// Used internally.
		/// </summary>
		private void FreeStaticXGridDrawData()
		{
			if (m_XAxis != null && m_XAxis.m_triggering != null)
			{
				m_XAxis.m_triggering.m_ddMajorGrid = null;
				m_XAxis.m_triggering.m_ddMinorGrid = null;
			}
		}
		private void FreeAllLegendBoxIconData()
		{
			List<SeriesBase> listSeries = GetAllSeries();
			foreach (SeriesBase seriesBase in listSeries)
			{
				seriesBase.FreeLegendBoxIconData();
			}
		}
		/// <summary>
		/// Called once after chart has been loaded.
		/// </summary>
		protected override void OnLoad(EventArgs eventArgs)
		{
			base.OnLoad(eventArgs);
			foreach (AxisY axisY in m_listYAxes)
			{
				// Gives each Y axis a link back to this chart once loading is done.
				axisY.OwnerChart = this;
			}
			
		}
		/// <summary>
		/// Repaints the chart.
		/// </summary>
		/// <exception cref="System.Runtime.Serialization.SerializationException">
		/// The member and field numbers do not correspond to those in Control
		/// </exception>
		/// <exception cref="System.Security.SecurityException">Immediate caller does not have infrastructure permission</exception>
		/// <exception cref="ChartException">
		/// <list type="bullet">
		/// <item><description>Chart does not contain enough points.</description></item>
		/// <item><description>
		/// Post call listeners threw <see cref="System.Runtime.Serialization.SerializationException"/> or
		/// <see cref="System.Security.SecurityException" />.
		/// </description></item>
		/// </list>
		/// </exception>
		/// <exception cref="ArgumentException">Parameter value has been set to a bad value.</exception>
		/// <exception cref="ChartInternalError">
		/// <list type="bullet">
		/// <item><description>The series does not have points.</description></item>
		/// <item><description>
		/// Post call listeners threw <see cref="System.Runtime.Serialization.SerializationException" /> 
		/// or <see cref="System.Security.SecurityException" />.
		/// </description></item>
		/// <item><description>Unkown data type.</description></item>
		/// <item><description>Failed to create a DirectX object.</description></item>
		/// <item><description>Unsupported data format.</description></item>
		/// <item><description>The file does not match the given specified file version.</description></item>
		/// <item><description>The party who demanded permission for reading the file did not have it.</description></item>
		/// <item><description>Access to the file denied.</description></item>
		/// <item><description>The file does not have a valid format description.</description></item>
		/// <item><description>An error occurred reading the file.</description></item>
		/// <item><description>Incompatible version number between exported and imported chart settings file.</description></item>
		/// <item><description>Chart does not enough sample to be drawn.</description></item>
		/// <item><description>Empty X axis title.</description></item>
		/// </list>
		/// </exception>
		public override void Refresh()
		{
			DoDrawChart();
		}
		/// <summary>
		/// Invalidates a part of the chart.
		/// </summary>
		/// <exception cref="System.Runtime.Serialization.SerializationException">
		/// The member and field numbers do not correspond to those in Control
		/// </exception>
		/// <exception cref="System.Security.SecurityException">Immediate caller does not have infrastructure permission</exception>
		/// <exception cref="ChartException">
		/// <list type="bullet">
		/// <item><description>Chart does not contain enough points.</description></item>
		/// <item><description>
		/// Post call listeners threw <see cref="System.Runtime.Serialization.SerializationException"/> or
		/// <see cref="System.Security.SecurityException" />.
		/// </description></item>
		/// </list>
		/// </exception>
		/// <exception cref="ArgumentException">Parameter value has been set to a bad value.</exception>
		/// <exception cref="ChartInternalError">
		/// <list type="bullet">
		/// <item><description>The series does not have points.</description></item>
		/// <item><description>
		/// Post call listeners threw <see cref="System.Runtime.Serialization.SerializationException" /> 
		/// or <see cref="System.Security.SecurityException" />.
		/// </description></item>
		/// <item><description>Unkown data type.</description></item>
		/// <item><description>Failed to create a DirectX object.</description></item>
		/// <item><description>Unsupported data format.</description></item>
		/// <item><description>The file does not match the given specified file version.</description></item>
		/// <item><description>The party who demanded permission for reading the file did not have it.</description></item>
		/// <item><description>Access to the file denied.</description></item>
		/// <item><description>The file does not have a valid format description.</description></item>
		/// <item><description>An error occurred reading the file.</description></item>
		/// <item><description>Incompatible version number between exported and imported chart settings file.</description></item>
		/// <item><description>Chart does not enough sample to be drawn.</description></item>
		/// <item><description>Empty X axis title.</description></item>
		/// </list>
		/// </exception>
		private void InvalidateChart(Object sender)
		{
			if (sender is AxisY)
			{
				// Cached tick and grid data is cleared only while the render device exists.
				if (m_rd != null)
				{
					((AxisY)sender).m_ddMajorTicks = null;
					((AxisY)sender).m_ddMajorGrid = null;
					((AxisY)sender).m_ddMinorTicks = null;
					((AxisY)sender).m_ddMinorGrid = null;

				}
				// In this layout a Y axis change also clears the X axis ticks and grid, so they
				// are rebuilt along with it.
				if (m_YAxesLayout == YAxesLayout.StackedLocalXAxes)
				{
					if (m_rd != null)
					{
						m_XAxis.m_ddMajorTicksList.Clear();
						m_XAxis.m_ddMajorGrid = null;
						m_XAxis.m_ddMinorTicksList.Clear();
						m_XAxis.m_ddMinorGrid = null;
					}
				}
			}
			else if (sender is AxisX)
			{
				if (m_rd != null)
				{
					((AxisX)sender).m_ddMajorTicksList.Clear();
					((AxisX)sender).m_ddMajorGrid = null;
					((AxisX)sender).m_ddMinorTicksList.Clear();
					((AxisX)sender).m_ddMinorGrid = null;
				}
			}
			DoDrawChart();
		}
		internal void DropOldData()
		{
			// Returns early only when neither drop option is set and the axis is not scrolling.
			// Scrolling alone still frees the draw data of lagging series without deleting any
			// points.
			if (!m_bDropOldSeriesData && !m_bDropOldEventMarkers &&
				m_XAxis.m_enumScrollMode != XAxisScrollMode.Scrolling) return;

			bool bDropped = false;
			List<PointLineSeriesBase> listSeries = GetAllLineSeries();
			double dXMin = this.m_XAxis.m_dMinimum;
			foreach (PointLineSeriesBase series in listSeries)
			{
				// Outside scrolling mode every line series counts as dropped on each call, with no
				// threshold check.
				bool bDrop = true;
				if (m_XAxis.m_enumScrollMode == XAxisScrollMode.Scrolling)
				{
					bDrop = false;
					// Check if drop is necessary
					if (series is PointLineSeries)
					{
						PointLineSeries pls = series as PointLineSeries;
						if (pls.Points.Length > 0)
						{
							// In scrolling mode a series is trimmed only when its first point lies
							// more than keep-level tenths of the view width left of the minimum.
							// Example: with a view of 100..200 and a keep level of 5, the
							// threshold is 100 - 100 * 0.5 = 50, so a first point at 40 triggers
							// the trim. Dividing by 10.0 keeps the result in floating point.
							if (pls.Points[0].X < m_XAxis.m_dMinimum - (m_XAxis.m_dMaximum - m_XAxis.m_dMinimum) * (pls.m_btScrollModePointsKeepLevel / 10.0))
							{
								bDrop = true;
							}
						}
					}
					else if (series is SampleDataSeries)
					{
						SampleDataSeries sds = series as SampleDataSeries;

						if (sds.m_dFirstSampleTimeStamp < m_XAxis.m_dMinimum - (m_XAxis.m_dMaximum - m_XAxis.m_dMinimum) * (sds.m_btScrollModePointsKeepLevel / 10.0))
						{
							bDrop = true;
						}
					}
					if (bDrop)
					{
						// Free chart memory. When the graph is redrawn, only those necessary points are picked into the new draw data array
						series.FreeDrawData();
					}
				}
				if (bDrop)
				{
					bDropped = true;
					// Deletion cuts at the view minimum, not at the threshold. Once a trim is
					// triggered, everything left of the view goes, and the next trim waits until
					// the data has fallen behind by the keep level again.
					if (m_bDropOldSeriesData)
					{
						if (series is PointLineSeries)
							((PointLineSeries)series).DeletePointsBeforeX(dXMin);
						else if (series is SampleDataSeries)
							((SampleDataSeries)series).DeleteSamplesBeforeX(dXMin);
					}
					if(m_bDropOldEventMarkers)
					{
						// Walks backwards so that RemoveAt does not shift entries that have not
						// been visited yet.
						for (int i = series.m_listSeriesEventMarkers.Count - 1; i >= 0; i--)
						{
							if (series.m_listSeriesEventMarkers[i].m_dXValue < dXMin)
							{
								series.m_listSeriesEventMarkers[i].Dispose();
								series.m_listSeriesEventMarkers.RemoveAt(i);
							}
						}
					}
				}
			}
			// Chart-level markers are pruned only in a call where at least one line series was
			// dropped. With no line series they are never removed here.
			if (bDropped)
			{
				//delete old event markers
				if (m_bDropOldEventMarkers)
				{
					for (int i = m_listChartEventMarkers.Count - 1; i >= 0; i--)
					{
						if (m_listChartEventMarkers[i].m_dXValue < dXMin)
							m_listChartEventMarkers.RemoveAt(i);
					}
				}
			}

			foreach (BarSeries bs in this.m_listBarSeries)
			{
				// Bars are trimmed only when they are grouped by X value and old series data
				// dropping is on. The marker option has no effect on bars.
				if (m_bDropOldSeriesData && m_barViewOptions.m_enumGrouping == BarsGrouping.ByXValue)
				{
					bool bDrop = true;
					if (m_XAxis.m_enumScrollMode == XAxisScrollMode.Scrolling)
					{
						bDrop = false;
						// Check if drop is necessary
						if (bs.Values.Length > 0)
						{
							// Bar series use a fixed threshold of one third of the view width.
							// Example: a view of 100..200 gives 100 - 100 / 3 ≈ 66.7.
							if (bs.Values[0].X < m_XAxis.m_dMinimum - (m_XAxis.m_dMaximum - m_XAxis.m_dMinimum) / 3)
							{
								bDrop = true;
								
							}
						}
					}
					if (bDrop)
					{
						bs.DeleteValuesBeforeX(dXMin);
					}
				}

			}

		}
		#region ChartDrawn

		/// <summary>
		/// Chart has been drawn.
		/// </summary>
		[Category("Chart")]
		[System.ComponentModel.Description("Chart has been drawn.")]
		public event ChartDrawnHandler ChartDrawn
		{
			add { m_chartDrawnHandler += value; }
			remove { m_chartDrawnHandler -= value; }
		}
		#endregion
		#region ChartError
		/// <summary>
		/// Error has occurred.
		/// </summary>
		[Category("Chart")]
		[System.ComponentModel.Description("Error has occurred.")]
		public event ChartErrorHandler ChartError
		{
			add { m_chartErrorHandler += value; }
			remove { m_chartErrorHandler -= value; }
		}
		internal void HandleError(ErrorType errorType, Object source, String details, bool forceThrow)
		{
			// Listeners are told first. If a listener throws, the ChartException below is not
			// raised.
			if (m_chartErrorHandler != null) m_chartErrorHandler(errorType, ChartTools.ErrorTypeToString(errorType), details, this, source, System.DateTime.Now);
			// Without throw-on-error only listeners see the error, and with no listeners it goes
			// unreported. OperationCanceled never throws unless forced. The times passed to
			// listeners and to the exception are read separately.
			if ((m_bThrowOnError && errorType != ErrorType.OperationCanceled) || forceThrow)
			{
				throw new ChartException(errorType, details, System.DateTime.Now);
			}
		}
		#endregion
	}
}
