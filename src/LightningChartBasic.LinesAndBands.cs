/*
 * Builds grid line geometry and draws line and point series, constant lines and bands for one
 * render pass, through the renderer in m_rd. Grid lines come from tick coordinates, which are
 * expanded into endpoint pairs across the plot area and split into pieces for dashed patterns. For
 * each series, new draw data is made only when the series flags the current sweep page (0 or 1) as
 * changed. That data is appended to the series' per-page lists, merged into one entry and drawn;
 * in scrolling mode the merge shifts it by a pixel offset. Constant lines cache their draw data
 * until it is set to null, while bands tint their own fill for hover and restore it after drawing.
 * All methods share the margins, client size and m_drawRoundGsdi, and they increment
 * m_iActiveEffectCount whenever a blinking or animated effect is drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Arction.LightningChartBasic.Axes;
using Arction.LightningChartBasic.Series;
using Arction.LightningChartBasic.SlimDx;

namespace Arction.LightningChartBasic
{
	#region Main

	/// <summary>
	/// Chart control.
	/// </summary>
	public partial class LightningChartBasic : UserControl, IChildPropertyChangedListener
	{
		#region Methods

		/// <summary>
		/// Makes grid lines specifically to ticks provided in array
		/// </summary>
		private PointFloat[] MakeGridLinesFromTickCoords(PointFloat[] tickPoints, bool isXAxis, GridOptions gridOptions)
		{
			// A null tick array gives null geometry.
			if (tickPoints == null)
				return null;

			// Only even-indexed ticks produce a line, so ticks are consumed in pairs.
			int tickCount = tickPoints.Length;

			float startPt = 0;
			float endPt = 0;

			// An X-axis tick gives a vertical line from the top margin to the bottom margin; a
			// Y-axis tick gives a horizontal line between the left and right margins. startPt and
			// endPt are that pixel span.
			if (isXAxis)
			{
				startPt = m_iGraphMarginTop;
				endPt = m_iClientSizeH - m_iGraphMarginBottom;
			}
			else
			{
				startPt = m_iGraphMarginLeft;
				endPt = m_iClientSizeW - m_iGraphMarginRight;
			}

			// segmentLength is the pixel period of one pattern repeat, and segmentOffsets holds
			// start/end pairs of visible pieces within one period.
			int segmentCount = 1;
			int segmentLength = 5;
			int repeatCount = 1;
			float[] segmentOffsets;

			// Dash uses a period of 5 pixels times the pattern scale, with the dash covering the
			// first half. With scale 2 over a 300 pixel span, the period is 10, the dash runs
			// 0..5, and there are 30 repeats.
			if (gridOptions.m_enumPattern == LinePattern.Dash)
			{
				segmentCount = 1;
				segmentLength *= gridOptions.m_iPatternScale;
				repeatCount = (int)Math.Ceiling((endPt - startPt) / segmentLength);
				segmentOffsets = new float[segmentCount * 2];
				segmentOffsets[0] = 0f;
				segmentOffsets[1] = 0.5f * segmentLength;
			}
			else if (gridOptions.m_enumPattern == LinePattern.Dot)
			{
				segmentCount = 1;
				segmentLength = 4;
				segmentLength *= gridOptions.m_iPatternScale;
				repeatCount = (int)Math.Ceiling((endPt - startPt) / segmentLength);
				segmentOffsets = new float[segmentCount * 2];
				segmentOffsets[0] = 0f;
				segmentOffsets[1] = 0.2f * segmentLength;
			}
			else if (gridOptions.m_enumPattern == LinePattern.DashDot)
			{
				segmentCount = 2;
				segmentLength *= gridOptions.m_iPatternScale;
				repeatCount = (int)Math.Ceiling((endPt - startPt) / segmentLength);
				segmentOffsets = new float[segmentCount * 2];
				segmentOffsets[0] = 0f;
				segmentOffsets[1] = 0.4f * segmentLength;
				segmentOffsets[2] = 0.65f * segmentLength;
				segmentOffsets[3] = 0.75f * segmentLength;
			}
			else // make a solid (this part of if block is also a fallback)
			{
				segmentCount = 1;
				repeatCount = 1;
				segmentOffsets = new float[segmentCount * 2];
				segmentOffsets[0] = 0f;
				segmentOffsets[1] = endPt - startPt;
			}

			// Every piece contributes two points, so each line needs repeatCount * segmentCount *
			// 2 entries.
			int totalRepeatCount = repeatCount * segmentCount;
			int tickPairCount = tickCount / 2;

			PointFloat[] points = null;
			// Fewer than two ticks gives a null result.
			if (tickPairCount > 0)
			{
				points = new PointFloat[tickPairCount * totalRepeatCount * 2];

				int iIndex = 0;
				for (int tickNb = 0; tickNb < tickCount; tickNb += 2)
				{
					for (int gapNb = 0; gapNb < repeatCount; gapNb++)
					{
						for (int offsetNb = 0; offsetNb < segmentCount * 2; offsetNb++)
						{
							if (isXAxis)
							{
								points[iIndex].X = tickPoints[tickNb].X;
								// Position = period start + offset. Because repeatCount is rounded
								// up, the last piece can reach up to one period past endPt; for
								// example, a 292 pixel span with period 10 ends with a dash at
								// 290..295.
								points[iIndex++].Y = startPt + gapNb * segmentLength + segmentOffsets[offsetNb];
							}
							else
							{
								points[iIndex].X = startPt + gapNb * segmentLength + segmentOffsets[offsetNb];
								points[iIndex++].Y = tickPoints[tickNb].Y;
							}
						}
					}
				}
			}

			return points;
		}

		/// <summary>
		/// Draw line series.
		/// </summary>
		private void DrawLineSeries(double xAxisMin, double xAxisMax, int sweepPageIndex, double firstValueToDraw, int pageCount)
		{
			// Each series keeps exactly two sets of page lists, so only sweep pages 0 and 1 are
			// handled.
			if (m_rd == null) return;
			if (sweepPageIndex < 0 || sweepPageIndex > 1) return;

			bool firstPageNewLinesAdded = false;
			GraphSegmentInfo drawRoundGsdi = m_drawRoundGsdi;

			List<PointLineSeriesBase> lineSeriesPointsList = GetAllLineSeries();
			foreach (PointLineSeriesBase serie in lineSeriesPointsList)
			{
				// Antialiasing is turned on only for Normal antialiasing with a width of at least
				// 2, and this is set per series before anything is drawn.
				m_rd.EnableAntiAlias(serie.m_lineStyle.m_enumAntiAliasing == LineAntialias.Normal && serie.m_lineStyle.m_fWidth >= 2); // (Search: antialiasprofiling)
				bool drawPts0 = false;
				bool drawPts1 = false;
				// The per-page changed flag decides whether new geometry is built on this call. It
				// is cleared before the visibility test, so it is consumed even for a hidden
				// series.
				if (serie.m_aHasPointsChangedSinceLastDrawdataUpdate[sweepPageIndex])
				{
					if (sweepPageIndex == 0)
					{
						drawPts0 = true;
					}
					else
					{
						drawPts1 = true;
					}
					serie.m_aHasPointsChangedSinceLastDrawdataUpdate[sweepPageIndex] = false;
				}

				if (serie.m_bVisible == false)
					continue;

				#region Get y axis index.

				// IndexOf returns -1 for an axis that is not in the list, and that later skips
				// generation. In the LayeredCommonXAxis layout every series maps to axis 0.
				int iyAxisIndex = m_listYAxes.IndexOf(serie.m_axisY);
				if (m_YAxesLayout == YAxesLayout.LayeredCommonXAxis)
				{
					iyAxisIndex = 0; // In the case series is bound to XAxisScrollType.ConstantXAxis, the yIndex must be 0.
				}

				#endregion

				// The X value of the last point before recalculation, used to measure how far the
				// view scrolled.
				double preScrollXValue = serie.m_dLinePreviousUpdateLastPointX;

				#region Line drawdata calculation.

				float xScrollOffsetInPixels = 0;
				if (serie.m_bLineVisible)
				{
					// New draw data is built only when this page was flagged. Otherwise the merged
					// data already stored in the list is redrawn.
					if ((sweepPageIndex == 0 && drawPts0) || (sweepPageIndex == 1 && drawPts1))
					{
						if (serie.m_iPointsInArray > 0)
						{
							// continue skips all remaining drawing for this series, including its
							// stored data and event markers.
							if (iyAxisIndex < 0)
								continue;

							GraphSegmentInfo segmentInfo = m_drawRoundGsdi;

							// The mode passed to LinePointsToCoords depends on whether this page's
							// list is empty: 1 for page 0 and 2 for page 1, otherwise 0.
							int getPointsMethod = 0;
							if (sweepPageIndex == 0)
							{
								if (serie.m_ddLineList0.Count == 0)
									getPointsMethod = 1;
							}
							else
							{
								if (serie.m_ddLineList1.Count == 0)
									getPointsMethod = 2;
							}

							PointFloat[] all_pts = serie.LinePointsToCoords(segmentInfo, iyAxisIndex, xAxisMin, xAxisMax, m_iClientSizeW, m_iGraphMarginLeft, m_iGraphMarginRight, sweepPageIndex, firstValueToDraw, getPointsMethod);

							// Calculate offset for the new X value comparable to the existing scroll position
							double postScrollXValue = serie.m_dLinePreviousUpdateLastPointX;
							// This is read after LinePointsToCoords, so it reflects the last X
							// after the update. The pixel difference shifts the merged data; for
							// example, 100 px before and 130 px after gives an offset of -30.
							if (m_XAxis.m_bScrollingNow == true)
							{
								xScrollOffsetInPixels = XValueToCoord(preScrollXValue) - XValueToCoord(postScrollXValue);
							}

							// A hovered series is drawn with a fresh style that is 2 pixels wider,
							// with its colour blended 50 toward the blink or simple highlight
							// colour. Only blinking counts as an active effect.
							if (all_pts != null)
								if (serie.m_bMouseIsOver)
								{
									LineStyle lineStyle = new LineStyle(null);
									lineStyle.m_fWidth = serie.m_lineStyle.m_fWidth + 2;
									lineStyle.m_enumPattern = serie.m_lineStyle.m_enumPattern;
									lineStyle.m_iPatternScale = serie.m_lineStyle.m_iPatternScale;
									lineStyle.m_enumJointMitering = serie.m_lineStyle.m_enumJointMitering;
									if (serie.m_bBlinkOnMouseOver)
									{
										m_iActiveEffectCount++;
										lineStyle.m_color = ChartTools.CalcGradient(serie.m_lineStyle.m_color, m_colorBlinkGradient, 50);
									}
									else
									{
										lineStyle.m_color = ChartTools.CalcGradient(serie.m_lineStyle.m_color, DefaultColors.SimpleHighlightGradient, 50);
									}
									lineStyle.m_enumAntiAliasing = serie.m_lineStyle.m_enumAntiAliasing;
									if (sweepPageIndex == 0)
									{
										serie.m_ddLineList0.Add(m_rd.MakeLineDrawData(all_pts, false, lineStyle));
									}
									else
									{
										serie.m_ddLineList1.Add(m_rd.MakeLineDrawData(all_pts, false, lineStyle));
									}
								}
								else
								{
									if (sweepPageIndex == 0)
									{
										DrawDataSlimDX drawdata = m_rd.MakeLineDrawData(all_pts, false, serie.m_lineStyle);
										serie.m_ddLineList0.Add(drawdata);
									}
									else
									{
										serie.m_ddLineList1.Add(m_rd.MakeLineDrawData(all_pts, false, serie.m_lineStyle));
									}
								}
						}
					}

					// On page 0, the draw data accumulated in the list is merged into one object
					// so it can be drawn in one call.
					if (sweepPageIndex == 0)
					{
						DrawDataSlimDX drawDataToDraw = null;
						// Merge the draw data objects into 1 to optimize drawing speed
						if (m_XAxis.m_enumScrollMode == XAxisScrollMode.Scrolling)
						{
							// When in scrolling mode we must keep the list size 1 to make offsetting work
							drawDataToDraw = m_rd.CombineDrawData(serie.m_ddLineList0, xScrollOffsetInPixels);

							// The list is cleared and refilled with the merged result, so it holds
							// at most one entry. Later offsets then apply to a single object.
							serie.m_ddLineList0.Clear();
							if (drawDataToDraw != null)
							{
								serie.m_ddLineList0.Add(drawDataToDraw);
								m_rd.DrawWithDrawData(drawDataToDraw);
							}
						}
						else
						{
							// The vertex buffer path requires a solid pattern, more than one page,
							// and firstPageNewLinesAdded.
							bool storeInVertexBuffer = serie.m_lineStyle.m_enumPattern == LinePattern.Solid && firstPageNewLinesAdded && pageCount > 1;

							drawDataToDraw = null;
							// Merge the draw data objects into 1 to optimize drawing speed
							if (serie.m_ddLineList0.Count > 1)
							{
								// Merging happens only with two or more entries; a single entry is
								// drawn as it is.
								drawDataToDraw = m_rd.CombineDrawData(serie.m_ddLineList0);

								serie.m_ddLineList0.Clear();
								if (drawDataToDraw != null)
								{
									serie.m_ddLineList0.Add(drawDataToDraw);
								}
							}
							if (serie.m_ddLineList0.Count > 0)
							{
								drawDataToDraw = serie.m_ddLineList0[0];
							}

							// When the data exceeds the vertex buffer limit, the buffer path is
							// dropped and any existing page-0 buffer is disposed and cleared.
							if (storeInVertexBuffer)
							{
								// Check if draw data has too many vertices, if so there will be native dll buffer allocation exception if attempt to call DrawWithVertexBufferData
								if (m_rd.IsDrawDataTooBigForVertexBuffer(drawDataToDraw))
								{
									storeInVertexBuffer = false;
									if (serie.m_vbPage0 != null)
									{
										serie.m_vbPage0.Dispose();
										serie.m_vbPage0 = null;
									}
								}
							}
							if (storeInVertexBuffer)
							{
								// Store to vertex buffer when inactive pages are displayed
								if (serie.m_ddLineList0.Count > 0)
								{
									// The existing buffer is passed in so the renderer can refill
									// it rather than start from nothing.
									serie.m_vbPage0 = m_rd.StoreVertexBufferDataFromVertices(serie.m_vbPage0, drawDataToDraw, true);
								}
							}

							if (drawDataToDraw != null)
							{
								if (storeInVertexBuffer)
								{
									m_rd.DrawWithVertexBufferData(serie.m_vbPage0, drawDataToDraw);
								}
								else
								{
									m_rd.DrawWithDrawData(drawDataToDraw);
								}
							}
						}
					}
					else
					{
						// Page 1 always goes through CombineDrawData, even with one entry, and is
						// never stored in a vertex buffer.
						DrawDataSlimDX combined_dd = null;
						if (m_XAxis.m_enumScrollMode == XAxisScrollMode.Scrolling)
						{ combined_dd = m_rd.CombineDrawData(serie.m_ddLineList1, xScrollOffsetInPixels); }
						else
						{ combined_dd = m_rd.CombineDrawData(serie.m_ddLineList1); }

						serie.m_ddLineList1.Clear();
						if (combined_dd != null)
						{
							serie.m_ddLineList1.Add(combined_dd);
							m_rd.DrawWithDrawData(combined_dd);
						}
					}

				}
				#endregion

				#region Draw points into array of artefacts

				//Draw points
				if (serie.m_bPointsVisible)
				{
					if ((sweepPageIndex == 0 && drawPts0) || (sweepPageIndex == 1 && drawPts1))
					{
						if (serie.PointCount > 0)
						{
							if (iyAxisIndex < 0)
								continue;

							// Points track their own previous last X, separate from the line part,
							// so the scroll offset is measured again for them.
							preScrollXValue = serie.m_dPointsPreviousUpdateLastPointX;

							GraphSegmentInfo segmentInfo = m_drawRoundGsdi;

							int getPointsMethod = 0;
							if (sweepPageIndex == 0)
							{
								if (serie.m_ddPointsList0.Count == 0)
									getPointsMethod = 1;
							}
							else
							{
								// Points use mode 3, not 2, for an empty page-1 list.
								if (serie.m_ddPointsList1.Count == 0)
									getPointsMethod = 3;
							}

							PointFloat[] pts = serie.PointsToCoords(segmentInfo, iyAxisIndex, xAxisMin, xAxisMax, m_iClientSizeW, m_iGraphMarginLeft, m_iGraphMarginRight, sweepPageIndex, firstValueToDraw, getPointsMethod);

							double postScrollXValue = serie.m_dPointsPreviousUpdateLastPointX;
							if (m_XAxis.m_bScrollingNow == true)
							{
								xScrollOffsetInPixels = XValueToCoord(preScrollXValue) - XValueToCoord(postScrollXValue);
							}

							if (pts != null)
							{
								// Bitmap shapes need a renderer texture, which is created from the
								// bitmap and alpha level when it is missing or the renderer
								// reports it disposed.
								if (serie.m_pointStyle.m_enumShape == Shape.Bitmap)
								{
									bool createNewTexture = true;
									if (serie.m_pointStyle.m_texture != null)
									{
										if (!m_rd.IsTextureDisposed(serie.m_pointStyle.m_texture))
										{
											createNewTexture = false;
										}
									}
									if (createNewTexture)
									{
										serie.m_pointStyle.m_texture = m_rd.CreateTexture(serie.m_pointStyle.m_bitmapImage, serie.m_pointStyle.m_btBitmapAlphaLevel);
									}
								}

								// The hover style copies the point style with width and height
								// enlarged by 2 and fill and tint colours blended 50 toward the
								// highlight; the border colour is kept. It reuses the series
								// texture.
								if (serie.m_bMouseIsOver)
								{
									Color highlightGradient = DefaultColors.SimpleHighlightGradient;
									if (serie.m_bBlinkOnMouseOver)
									{
										m_iActiveEffectCount++;
										highlightGradient = m_colorBlinkGradient;
									}
									PointShapeStyle pss = new PointShapeStyle(null, serie.m_pointStyle.m_enumShape,
										ChartTools.CalcGradient(serie.m_pointStyle.m_color1, highlightGradient, 50),
										ChartTools.CalcGradient(serie.m_pointStyle.m_color2, highlightGradient, 50),
										ChartTools.CalcGradient(serie.m_pointStyle.m_color3, highlightGradient, 50),
										serie.m_pointStyle.m_colorBorder,
										serie.m_pointStyle.m_fWidth + 2,
										serie.m_pointStyle.m_fHeight + 2,
										serie.m_pointStyle.m_fBorderWidth,
										serie.m_pointStyle.m_fAngle,
										serie.m_pointStyle.m_enumGradientFill,
										serie.m_pointStyle.m_enumLinearGradientDirection,
										null);
									// The highlight style shares the series texture and is marked
									// as not allowed to dispose it.
									pss.m_bAllowTextureDispose = false;
									pss.m_bitmapImage = serie.m_pointStyle.m_bitmapImage;
									pss.m_iBitmapImageWidth = serie.m_pointStyle.m_iBitmapImageWidth;
									pss.m_iBitmapImageHeight = serie.m_pointStyle.m_iBitmapImageHeight;
									pss.m_texture = serie.m_pointStyle.m_texture;
									pss.m_colorBitmapImageTint = ChartTools.CalcGradient(serie.m_pointStyle.m_colorBitmapImageTint, highlightGradient, 50);

									if (sweepPageIndex == 0)
									{
										serie.m_ddPointsList0.Add(m_rd.MakeShapeListDrawData(pts, pss));
									}
									else
									{
										serie.m_ddPointsList1.Add(m_rd.MakeShapeListDrawData(pts, pss));
									}
								}
								else
								{
									if (sweepPageIndex == 0)
									{
										serie.m_ddPointsList0.Add(m_rd.MakeShapeListDrawData(pts, serie.m_pointStyle));
									}
									else
									{
										serie.m_ddPointsList1.Add(m_rd.MakeShapeListDrawData(pts, serie.m_pointStyle));
									}
								}
							}
						}
					}

					// The points path repeats the merge-and-keep-one-entry scheme, with the scroll
					// offset applied only in Scrolling mode.
					if (sweepPageIndex == 0)
					{
						DrawDataSlimDX combined_dd = null;
						if (m_XAxis.m_enumScrollMode == XAxisScrollMode.Scrolling)
						{ combined_dd = m_rd.CombineDrawData(serie.m_ddPointsList0, xScrollOffsetInPixels); }
						else
						{ combined_dd = m_rd.CombineDrawData(serie.m_ddPointsList0); }

						serie.m_ddPointsList0.Clear();
						if (combined_dd != null)
						{
							serie.m_ddPointsList0.Add(combined_dd);
						}
						m_rd.DrawWithDrawData(combined_dd);
					}
					else
					{
						DrawDataSlimDX combined_dd = null;
						if (m_XAxis.m_enumScrollMode == XAxisScrollMode.Scrolling)
							combined_dd = m_rd.CombineDrawData(serie.m_ddPointsList1, xScrollOffsetInPixels);
						else
							combined_dd = m_rd.CombineDrawData(serie.m_ddPointsList1);

						serie.m_ddPointsList1.Clear();

						if (combined_dd != null)
						{
							serie.m_ddPointsList1.Add(combined_dd);
						}
						m_rd.DrawWithDrawData(combined_dd);
					}
				}
				#endregion

				// Event markers are drawn for every visible series that was not skipped above,
				// after its lines and points.
				DrawSeriesEventMarkers(xAxisMin, xAxisMax, serie, drawRoundGsdi, iyAxisIndex, sweepPageIndex);
			}

			// Antialiasing is reset so later drawing does not inherit the last series' setting.
			m_rd.EnableAntiAlias(false);
		}

		/// <summary>
		/// Method to draw constant line on top of actual chart view.
		/// </summary>
		private void DrawConstantLines(SeriesDrawingOrderFilter seriesDrawingOrderFilter)
		{
			// top starts at the first segment and moves down by SegmentShift for each Y axis in
			// stacked layouts.
			GraphSegmentInfo segmentInfo = m_drawRoundGsdi;

			int top = segmentInfo.FirstSegmentTop;

			foreach (AxisY axisY in m_listYAxes)
			{
				// Lines are grouped under their Y axis, so a line whose axis is not in m_listYAxes
				// is never drawn.
				foreach (ConstantLine constantLine in m_listConstantLineSeries)
				{
					if (constantLine.m_axisY == axisY)
					{
						bool pass = false;
						// Lines marked as behind are drawn only in the Behind pass, and all others
						// only in the OnFront pass.
						if (constantLine.m_bIsBehind == true && seriesDrawingOrderFilter == SeriesDrawingOrderFilter.Behind)
							pass = true;
						else if (constantLine.m_bIsBehind == false && seriesDrawingOrderFilter == SeriesDrawingOrderFilter.OnFront)
							pass = true;

						if (pass)
						{
							if (constantLine.m_bVisible)
							{
								// While a blinking line is hovered or dragged, its cached geometry
								// is dropped so the highlight is rebuilt on every frame.
								if ((constantLine.m_bMouseIsOver || constantLine.m_bDragging) && constantLine.m_bBlinkOnMouseOver)
									constantLine.m_ddLine = null;

								m_rd.EnableAntiAlias(constantLine.m_lineStyle.m_enumAntiAliasing == LineAntialias.Normal && constantLine.m_lineStyle.m_fWidth >= 2); // (Search: antialiasprofiling)
								if (constantLine.m_ddLine == null)
								{
									// Only pt.Y is used; the X value 0 is irrelevant here.
									PointFloat pt = ValueToCoord(0, constantLine.m_dValue, top, segmentInfo.SegmentHeight, m_XAxis.m_dMinimum, m_XAxis.m_dMaximum, axisY);
									if (constantLine.m_bMouseIsOver || constantLine.m_bDragging)
									{
										Color highlightGradient = DefaultColors.SimpleHighlightGradient;
										if (constantLine.m_bBlinkOnMouseOver)
										{
											highlightGradient = m_colorBlinkGradient;
											m_iActiveEffectCount++;
										}

										LineStyle lineStyle = new LineStyle(null);
										lineStyle.m_fWidth = constantLine.m_lineStyle.m_fWidth + 2;
										lineStyle.m_enumPattern = constantLine.m_lineStyle.m_enumPattern;
										lineStyle.m_iPatternScale = constantLine.m_lineStyle.m_iPatternScale;
										lineStyle.m_enumJointMitering = constantLine.m_lineStyle.m_enumJointMitering;
										lineStyle.m_color = ChartTools.CalcGradient(constantLine.m_lineStyle.m_color, highlightGradient, 50);
										lineStyle.m_enumAntiAliasing = constantLine.m_lineStyle.m_enumAntiAliasing;
										// The line runs from -width to client width + width,
										// spanning the whole control with its caps beyond the
										// edges. For width 2 and a client width of 800, it runs
										// from -2 to 802.
										constantLine.m_ddLine = m_rd.MakeLineDrawData(
											new PointFloat[] {
                                        new PointFloat(-constantLine.m_lineStyle.m_fWidth, pt.Y),
                                        new PointFloat(m_iClientSizeW + constantLine.m_lineStyle.m_fWidth, pt.Y), },
											false,
											lineStyle);
									}
									else
									{
										constantLine.m_ddLine = m_rd.MakeLineDrawData(
											new PointFloat[] {
                                        new PointFloat(-constantLine.m_lineStyle.m_fWidth, pt.Y),
                                        new PointFloat(m_iClientSizeW + constantLine.m_lineStyle.m_fWidth, pt.Y), },
											false,
											constantLine.m_lineStyle);
									}
								}

								m_rd.DrawWithDrawData(constantLine.m_ddLine);
							}
						}
					}
				}

				// Stacked layouts give each Y axis its own segment, so the next axis starts lower.
				if (m_YAxesLayout == YAxesLayout.StackedCommonXAxis || m_YAxesLayout == YAxesLayout.StackedLocalXAxes)
					top += segmentInfo.SegmentShift;
			}

			m_rd.EnableAntiAlias(false);
		}

		/// <summary>
		/// Method to draw bands on top of actual chart view.
		/// </summary>
		private void DrawBands(SeriesDrawingOrderFilter seriesDrawingOrderFilter, double xAxisMin, double xAxisMax, int sweepPageIndex, Rectangle rectClip)
		{
			GraphSegmentInfo segmentInfo = m_drawRoundGsdi;
			int top = segmentInfo.FirstSegmentTop;

			foreach (AxisY axisY in m_listYAxes)
			{
				foreach (Band band in m_listBands)
				{
					// The clip rectangle is set again for every band.
					m_rd.SetClipRect(rectClip);

					// The original colours are saved because the highlight changes the band's fill
					// in place; they are restored at the end of the loop.
					Color color = band.m_fill.m_color;
					Color colorGradient = band.m_fill.m_colorGradient;
					Color colorImageTint = band.m_fill.m_bitmapFill.m_imageTintColor;
					// Hover or drag blends the fill, gradient and tint 40 toward the blink or
					// simple highlight colour.
					if (band.m_bMouseIsOver || band.m_bDragging)
					{
						if (band.m_bBlinkOnMouseOver)
						{
							band.m_fill.m_color = ChartTools.CalcGradient(band.m_fill.m_color, m_colorBlinkGradient, 40);
							band.m_fill.m_colorGradient = ChartTools.CalcGradient(band.m_fill.m_colorGradient, m_colorBlinkGradient, 40);
							band.m_fill.m_bitmapFill.m_imageTintColor = ChartTools.CalcGradient(band.m_fill.m_bitmapFill.m_imageTintColor, m_colorBlinkGradient, 40);
							m_iActiveEffectCount++;
						}
						else
						{
							band.m_fill.m_color = ChartTools.CalcGradient(band.m_fill.m_color, DefaultColors.SimpleHighlightGradient, 40);
							band.m_fill.m_colorGradient = ChartTools.CalcGradient(band.m_fill.m_colorGradient, DefaultColors.SimpleHighlightGradient, 40);
							band.m_fill.m_bitmapFill.m_imageTintColor = ChartTools.CalcGradient(band.m_fill.m_bitmapFill.m_imageTintColor, DefaultColors.SimpleHighlightGradient, 40);
						}
					}

					#region Draw y axis bands.

					// Y-bound bands are drawn only under the Y axis they belong to, using that
					// axis' segment top.
					if (band.m_axisY == axisY && band.m_enumBinding == AxisBinding.YAxis)
					{
						bool pass = false;
						if (band.m_bIsBehind == true && seriesDrawingOrderFilter == SeriesDrawingOrderFilter.Behind)
							pass = true;
						else if (band.m_bIsBehind == false && seriesDrawingOrderFilter == SeriesDrawingOrderFilter.OnFront)
							pass = true;

						if (pass)
						{
							if (band.m_bVisible)
							{
								// The band edges are converted with ValueToCoord and sorted, so
								// Begin and End may be given in either order.
								float y1 = ValueToCoord(0, band.m_dValueBegin, top, segmentInfo.SegmentHeight, xAxisMin, xAxisMax, axisY).Y;
								float y2 = ValueToCoord(0, band.m_dValueEnd, top, segmentInfo.SegmentHeight, xAxisMin, xAxisMax, axisY).Y;
								float miny;
								float maxy;
								if (y1 > y2)
								{
									maxy = y1;
									miny = y2;
								}
								else
								{
									miny = y1;
									maxy = y2;
								}

								#region Draw y-axis band with border width.

								// The rectangle is widened by the border width truncated plus 1 on
								// each side. With margins of 50 and 20, a client width of 800 and
								// border 1.5, iBorderW is 2, giving x 48 and width 734.
								int iBorderW = (int)band.m_fBorderWidth + 1;
								RectangleF rect = new RectangleF(
									(m_iGraphMarginLeft - iBorderW),
									miny,
									(m_iClientSizeW - m_iGraphMarginRight - m_iGraphMarginLeft + 2 * iBorderW),
									maxy - miny);

								// The border rectangle is kept per sweep page.
								if (sweepPageIndex == 0)
									band.m_rectBorderPage0 = rect;
								else
									band.m_rectBorderPage1 = rect;

								List<RectangleF> rects = new List<RectangleF>();
								rects.Add(rect);

								List<Fill> fills = new List<Fill>();
								fills.Add(band.m_fill);

								// A smoke fill with a positive animation rate counts as an active
								// effect, and the stopwatch time drives its animation.
								if (band.m_fill.m_enumStyle == RectFillStyle.SmokeEffect)
								{
									if (band.m_fill.m_smokeEffect.m_fAnimRate > 0)
										m_iActiveEffectCount++;
								}
								// Y-bound bands are clipped to the graph rectangle, while X-bound
								// bands use rectClip.
								m_rd.DrawRectListFilled(rects, fills, band.m_fBorderWidth, band.m_colorBorder, (int)m_effectStopWatch.ElapsedMilliseconds, true, m_drawRoundGraphRect);

								#endregion

								if (band.m_title.m_bVisible)
									DrawBandTitle(band, sweepPageIndex, rectClip);
							}
						}
					}

					#endregion

					#region Draw x axis bands.

					// X-bound bands do not compare against axisY, so this block runs on each pass
					// of the outer Y-axis loop.
					if (band.m_enumBinding == AxisBinding.XAxis)
					{
						bool pass = false;
						if (band.m_bIsBehind == true && seriesDrawingOrderFilter == SeriesDrawingOrderFilter.Behind)
							pass = true;
						else if (band.m_bIsBehind == false && seriesDrawingOrderFilter == SeriesDrawingOrderFilter.OnFront)
							pass = true;
						if (pass)
						{
							if (band.m_bVisible)
							{
								// The X edges are sorted so that the width is never negative.
								float x1 = XValueToCoord(band.m_dValueBegin, xAxisMin, xAxisMax);
								float x2 = XValueToCoord(band.m_dValueEnd, xAxisMin, xAxisMax);
								float minx;
								float maxx;
								if (x2 > x1)
								{
									maxx = x2;
									minx = x1;
								}
								else
								{
									minx = x2;
									maxx = x1;
								}

								int iBorderW = (int)band.m_fBorderWidth + 1;
								// The band spans the full plot height plus the border allowance
								// above and below.
								RectangleF rect = new RectangleF(
									minx,
									m_iGraphMarginTop - iBorderW,
									maxx - minx,
									m_iClientSizeH - m_iGraphMarginTop - m_iGraphMarginBottom + 2 * iBorderW);

								if (sweepPageIndex == 0)
									band.m_rectBorderPage0 = rect;
								else
									band.m_rectBorderPage1 = rect;

								List<RectangleF> rects = new List<RectangleF>();
								rects.Add(rect);
								List<Fill> fills = new List<Fill>();
								fills.Add(band.m_fill);

								if (band.m_fill.m_enumStyle == RectFillStyle.SmokeEffect)
								{
									if (band.m_fill.m_smokeEffect.m_fAnimRate > 0)
										m_iActiveEffectCount++;
								}
								m_rd.DrawRectListFilled(rects, fills, band.m_fBorderWidth, band.m_colorBorder, (int)m_effectStopWatch.ElapsedMilliseconds, true, rectClip);

								if (band.m_title.m_bVisible)
									DrawBandTitle(band, sweepPageIndex, rectClip);
							}
						}
					}

					#endregion

					// The saved colours are restored so the highlight tint does not build up
					// across frames.
					if (band.m_bMouseIsOver || band.m_bDragging)
					{
						band.m_fill.m_color = color;
						band.m_fill.m_colorGradient = colorGradient;
						band.m_fill.m_bitmapFill.m_imageTintColor = colorImageTint;
					}
				}

				// In stacked layouts the segment top advances for the next Y axis.
				if (m_YAxesLayout == YAxesLayout.StackedCommonXAxis || m_YAxesLayout == YAxesLayout.StackedLocalXAxes)
					top += segmentInfo.SegmentShift;
			}
		}

		#endregion
	}

	#endregion

}
