/*
 * Draws parts of the chart control: one legend box entry per series, chart-level and series-level
 * event markers with their labels, and rectangle fills for the chart and graph backgrounds. All
 * drawing goes through the renderer m_rd. The legend and marker paths queue their texts as
 * BatchTextDrawItem entries in a list, and that list is drawn as one batch after the shapes. Icon
 * draw data, fill clones and textures are built lazily, stored on the series, marker or fill
 * object, and reused on later frames; textures are rebuilt when the renderer reports them
 * disposed. Clip rectangle changes are saved and restored around each drawing step, and smoke
 * fills and blinking markers add to m_iActiveEffectCount.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Permissions;
using System.Linq;
using Arction.LightningChartBasic;
using Arction.LightningChartBasic.SlimDx;
using Arction.LightningChartBasic.EventMarkers;
using Arction.LightningChartBasic.Series;
using Arction.Licensing;

#endregion


namespace Arction.LightningChartBasic
{
	#region class LightningChartBasic

	/// <summary>
	/// Main chart Control of LightningChartBasic charting library.
	/// </summary>
	public partial class LightningChartBasic : System.Windows.Forms.UserControl, IChildPropertyChangedListener
	{
		#region Series traceback


		/// <summary>
		/// Draws one legend entry. The icon depends on the series type, the text is queued rather
		/// than drawn, and the check box is drawn only on request. A series of any other type gets
		/// no icon but still gets its text. Icon draw data is built from iconX/iconY only on the
		/// first call and then cached on the series, so a moved legend keeps the old icon position
		/// until that cache is cleared.
		/// </summary>
		private void DrawLegendBoxSeriesItem(SeriesBase sb, string text, Color color, Font font, int checkBoxX, int checkBoxY, int checkBoxSize, int iconX, int iconY, int iconWidth, int iconHeight, int textX, int textY, bool drawCheckBox, ref List<BatchTextDrawItem> listBatchTexts)
		{
			// Draw icon.
			if (sb is PointLineSeriesBase) {
				PointLineSeriesBase pls = sb as PointLineSeriesBase;
				if (pls.m_bLineVisible == true) {
					if (pls.m_ddLegendIconLine == null) {
						// The joint setting is saved, forced to mitered only while the icon line
						// is built, and then restored. Without the restore, the series' own line
						// would keep the mitered joints.
						LineJointMitering enumJointMitering = pls.m_lineStyle.m_enumJointMitering;
						pls.m_lineStyle.m_enumJointMitering = LineJointMitering.Mitered;  // Not rounded in that situation
						pls.m_ddLegendIconLine = m_rd.MakeLineDrawData(new PointFloat[] { new PointFloat(iconX, iconY), new PointFloat(iconX + iconWidth, iconY) }, false, pls.m_lineStyle);
						pls.m_lineStyle.m_enumJointMitering = enumJointMitering;
					}
					m_rd.DrawWithDrawData(pls.m_ddLegendIconLine);
				}
				if (pls.m_bPointsVisible == true) {
					// Bitmap point shapes need a texture before the shape draw data is drawn. The
					// texture is created when it is null or has been disposed by the renderer.
					if (pls.m_pointStyle.m_enumShape == Shape.Bitmap) {
						// Create texture from image.
						if (pls.m_pointStyle.m_texture == null || m_rd.IsTextureDisposed(pls.m_pointStyle.m_texture) == true) {
							pls.m_pointStyle.m_texture = m_rd.CreateTexture(pls.m_pointStyle.m_bitmapImage, pls.m_pointStyle.m_btBitmapAlphaLevel);
						}
					}
					if (pls.m_ddLegendIconPoint == null) {
						// The point icon sits at the horizontal middle of the icon area, using
						// integer division: iconX 10 and iconWidth 30 give x = 25.
						pls.m_ddLegendIconPoint = m_rd.MakeShapeListDrawData(new PointFloat[] { new PointFloat(iconX + iconWidth / 2, iconY) }, pls.m_pointStyle);
					}
					m_rd.DrawWithDrawData(pls.m_ddLegendIconPoint);
				}
			} else if (sb is ConstantLine) {
				ConstantLine cl = sb as ConstantLine;

				if (cl.m_ddLegendIconLine == null) {
					LineJointMitering enumJointMitering = cl.m_lineStyle.m_enumJointMitering;
					cl.m_lineStyle.m_enumJointMitering = LineJointMitering.Mitered;  // Not rounded in that situation
					cl.m_ddLegendIconLine = m_rd.MakeLineDrawData(new PointFloat[] { new PointFloat(iconX, iconY), new PointFloat(iconX + iconWidth, iconY) }, false, cl.m_lineStyle);
					cl.m_lineStyle.m_enumJointMitering = enumJointMitering;
				}
				m_rd.DrawWithDrawData(cl.m_ddLegendIconLine);

			} else if (sb is BarSeries) {
				BarSeries bs = sb as BarSeries;
				if (bs.m_fillLegendIcon == null) {
					// The fill is cloned so the legend-only tweaks below never change the bar
					// series' own fill. The tweaks run only when the clone is first made.
					bs.m_fillLegendIcon = Fill.Clone(bs.m_fill, true);
					if (bs.m_fillLegendIcon.m_enumStyle == RectFillStyle.SmokeEffect) {
						// Use larger particles for better viewability.                        
						bs.m_fillLegendIcon.m_smokeEffect.m_fDensity = 0.01f;
						bs.m_fillLegendIcon.m_smokeEffect.m_bCutOnEdges = true;
						bs.m_fillLegendIcon.m_smokeEffect.m_fParticleSizeMax = 4;
					} else if (bs.m_fillLegendIcon.m_enumStyle == RectFillStyle.Bitmap) {
						// Stretch bitmap fill.
						bs.m_fillLegendIcon.m_bitmapFill.m_enumLayout = BitmapFillLayout.Stretch;
					}
				}
				// Draw rectangle.
				DrawRectFill(new Rectangle(iconX + 3, checkBoxY, iconWidth - 6, checkBoxSize), bs.m_fillLegendIcon, false);
				// A 2-pixel black strip runs along the bottom of the full icon width, while the
				// fill above is inset 3 px on each side. With iconX 10 and iconWidth 30, the fill
				// spans x 13 to 37 and the strip spans x 10 to 40.
				m_rd.DrawRect(new RectangleF(iconX, checkBoxY + checkBoxSize - 2, iconWidth, 2), Color.Black);
			} else if (sb is Band) {
				// Band uses the same cloned-fill icon as BarSeries but gets no bottom strip.
				Band bs = sb as Band;
				if (bs.m_fillLegendIcon == null) {
					bs.m_fillLegendIcon = Fill.Clone(bs.m_fill, true);
					if (bs.m_fillLegendIcon.Style == RectFillStyle.SmokeEffect) {
						// Use larger particles for better viewability.                        
						bs.m_fillLegendIcon.m_smokeEffect.m_fDensity = 0.01f;
						bs.m_fillLegendIcon.m_smokeEffect.m_bCutOnEdges = true;
						bs.m_fillLegendIcon.m_smokeEffect.m_fParticleSizeMax = 4;
					} else if (bs.m_fillLegendIcon.m_enumStyle == RectFillStyle.Bitmap) {
						// Stretch bitmap fill.
						bs.m_fillLegendIcon.m_bitmapFill.m_enumLayout = BitmapFillLayout.Stretch;
					}
				}
				// Draw rectangle.
				DrawRectFill(new Rectangle(iconX + 3, checkBoxY, iconWidth - 6, checkBoxSize), bs.m_fillLegendIcon, false);
			}

			// Text
			Rectangle rectEmpty = Rectangle.Empty;
			// The text is anchored at textX/textY with far alignment on both axes and only queued;
			// it is drawn when the list is batch drawn.
			listBatchTexts.Add(new BatchTextDrawItem(text, new PointInt(textX, textY), font, color, Alignment.Far, Alignment.Far, 0, ref rectEmpty));

			// Draw check box
			if (drawCheckBox == true) {
				// The box shows as checked when the series is visible. Its rectangle is stored on
				// the series only when the box is drawn, so with drawCheckBox false the previous
				// rectangle stays.
				m_rd.DrawCheckBox(checkBoxX, checkBoxY, checkBoxSize, 2, sb.m_bVisible, m_legendBox.m_colorCheckBox, m_legendBox.m_colorCheckMark);
				sb.m_rectLegendCheckBox = new Rectangle(checkBoxX, checkBoxY, checkBoxSize, checkBoxSize);
			}
		}

		#endregion


		#region Event markers

		/// <summary>
		/// For each visible chart marker, X comes from its X value when bound to the X axis and
		/// from 0 otherwise; Y comes from its vertical position. The marker offset is then added to
		/// both. All marker texts are collected and drawn in one batch after every symbol.
		/// </summary>
		private void DrawChartEventMarkers(double xAxisMin, double xAxisMax, int sweepPageIndex)
		{
			float xCoord;
			float yCoord;
			List<BatchTextDrawItem> listTexts = new List<BatchTextDrawItem>();
			foreach (ChartEventMarker marker in m_listChartEventMarkers) {
				if (marker.m_bVisible == false) continue;

				// X pos.
				if (marker.m_bBindToXAxis == true) {
					xCoord = XValueToCoord(marker.m_dXValue, xAxisMin, xAxisMax);
				} else {
					xCoord = 0;
				}

				// Y pos.
				yCoord = ChartEventMarkerYCoord(marker.m_enumVertPosition);

				xCoord += marker.m_offset.X;
				yCoord += marker.m_offset.Y;

				// The current clip is saved first. A marker not clipped to the X range is drawn
				// with clipping cleared, and the clip is restored right after so later markers are
				// unaffected.
				Rectangle clipRect = m_rd.GetClipRect();
				if (marker.m_bClipInsideXRange == false) {
					m_rd.SetClipRect(Rectangle.Empty);
				}
				DrawEventMarker(xCoord, yCoord, marker, sweepPageIndex, ref listTexts);
				if (marker.m_bClipInsideXRange == false) {
					m_rd.SetClipRect(clipRect);
				}
			}

			// Draw marker texts.
			if (listTexts.Count > 0)
				m_rd.DrawRotatedStringBatch(listTexts);
		}



		/// <summary>
		/// Y coordinate of a chart event marker's vertical position, before its offset is added.
		/// </summary>
		internal float ChartEventMarkerYCoord(ChartEventMarkerVerticalPosition verticalPosition)
		{
			// GraphCenter is the midpoint between the graph's top and bottom edges. For example,
			// height 400, top margin 20 and bottom margin 40 give (400 - 40 + 20) / 2 = 190,
			// halfway between 20 and 360. Any other value falls back to that center.
			switch (verticalPosition) {
				case ChartEventMarkerVerticalPosition.Top:
					return 0;
				case ChartEventMarkerVerticalPosition.GraphTop:
					return m_iGraphMarginTop;
				case ChartEventMarkerVerticalPosition.GraphCenter:
					return (m_iClientSizeH - m_iGraphMarginBottom + m_iGraphMarginTop) / 2f;
				case ChartEventMarkerVerticalPosition.GraphBottom:
					return m_iClientSizeH - m_iGraphMarginBottom;
				case ChartEventMarkerVerticalPosition.Bottom:
					return m_iClientSizeH;
				default:
					return (m_iClientSizeH - m_iGraphMarginBottom + m_iGraphMarginTop) / 2f;
			}
		}


		private void DrawSeriesEventMarkers(double xAxisMin, double xAxisMax, PointLineSeriesBase ls, GraphSegmentInfo gsdi, int graphSegmentIndex, int sweepPageIndex)
		{
			// Markers of a series without a Y axis are not drawn at all.
			if (ls.m_axisY == null) return;

			PointFloat pt = new PointFloat();

			// Segment info
			int segmentTop = gsdi.FirstSegmentTop + graphSegmentIndex * (gsdi.SegmentHeight + gsdi.GapHeight);
			int segmentHeight = gsdi.SegmentHeight;

			// Should the tracking resolver be updated as new data are addded.
			bool bUpdateTrackingResolver = false;
			bool bSeriesIsNotTrackable = false;

			List<BatchTextDrawItem> listTexts = new List<BatchTextDrawItem>();
			foreach (SeriesEventMarker marker in ls.m_listSeriesEventMarkers) {
				if (marker.m_bVisible == false) continue;

				switch (marker.m_enumVertPosition) {
					case SeriesEventMarkerVerticalPosition.TrackSeries:
						if (ls is ITrackable) {
							// Inside the X range, Y is solved at the rounded pixel X. On success,
							// X snaps to the nearest solved X, Y goes to the middle of the solved
							// span, and that Y is cached on the marker. When solving fails, or the
							// value is outside the range, the last cached Y is reused.
							if (marker.m_dXValue >= xAxisMin && marker.m_dXValue <= xAxisMax) {
								pt.X = XValueToCoord(marker.m_dXValue, xAxisMin, xAxisMax);
								LineSeriesSolveResult solveResult = ls.SolveYCoordAtXCoord(ChartTools.RoundToInt(pt.X), sweepPageIndex);
								if (solveResult.SolveStatus == LineSeriesSolveStatus.OK) {
									pt.X = solveResult.NearestX;
									pt.Y = (solveResult.CoordTop + solveResult.CoordBottom) / 2f;
									marker.m_fTrackYCoord = pt.Y;  // Need to update track yCoord.
								} else {
									pt.Y = marker.m_fTrackYCoord;
								}
							} else {
								pt.Y = marker.m_fTrackYCoord;
								pt.X = XValueToCoord(marker.m_dXValue, xAxisMin, xAxisMax);
							}

							// Resolver data gone stale because of newly added points is only
							// flagged here and reported once after the loop.
							if (ls.m_bPointsAddedSinceCursorResolverFullUpdate == true) {
								bUpdateTrackingResolver = true;
							}
						} else {
							// A marker on a non-trackable series is placed at 0,0 and the problem
							// is reported once after the loop.
							pt.Y = 0f;
							pt.X = 0f;
							bSeriesIsNotTrackable = true;
						}
						break;
					case SeriesEventMarkerVerticalPosition.AtYValue:
						// AtYValue and ZeroLevel map through the series' Y axis inside this
						// segment's top and height.
						pt = ValueToCoord(marker.m_dXValue, marker.m_dYValue, segmentTop, segmentHeight, xAxisMin, xAxisMax, ls.m_axisY);
						break;

					case SeriesEventMarkerVerticalPosition.ZeroLevel:
						pt = ValueToCoord(marker.m_dXValue, 0, segmentTop, segmentHeight, xAxisMin, xAxisMax, ls.m_axisY);
						break;
					case SeriesEventMarkerVerticalPosition.YAxisTop:
						pt.X = XValueToCoord(marker.m_dXValue, xAxisMin, xAxisMax);
						pt.Y = segmentTop;
						break;
					case SeriesEventMarkerVerticalPosition.YAxisCenter:
						pt.X = XValueToCoord(marker.m_dXValue, xAxisMin, xAxisMax);
						// Integer division applies, so a segment height of 101 puts the marker 50
						// px below the segment top.
						pt.Y = segmentTop + segmentHeight / 2;
						break;
					case SeriesEventMarkerVerticalPosition.YAxisBottom:
						pt.X = XValueToCoord(marker.m_dXValue, xAxisMin, xAxisMax);
						pt.Y = segmentTop + segmentHeight;
						break;
					default:
						pt.X = XValueToCoord(marker.m_dXValue, xAxisMin, xAxisMax);
						pt.Y = segmentTop + segmentHeight / 2;
						break;
				}

				// Add additional offset.
				pt.X = pt.X + marker.m_offset.X;
				pt.Y = pt.Y + marker.m_offset.Y;

				// Do only if it is possible to see even the smallest part of symbol.
				if (pt.X + marker.m_symbol.m_fWidth / 2 >= m_iGraphMarginLeft && pt.X - marker.m_symbol.m_fWidth / 2 <= m_iClientSizeW - m_iGraphMarginRight) {
					DrawEventMarker(pt.X, pt.Y, marker, sweepPageIndex, ref listTexts);
				}
			}

			// Draw marker labels.
			if (listTexts.Count > 0)
				m_rd.DrawRotatedStringBatch(listTexts);

			// Update tracking resolver.
			if (bUpdateTrackingResolver == true) {
				// Each error is reported at most once per call, however many markers triggered it.
				HandleError(ErrorType.InvalidSeriesResolverDataWithSeriesEventMarker,
					this,
					"One or more series event markers are set as TrackSeries.\nThe tracking solver data is has became invalid with current X-axis scroll mode.\nDefine event markers with AtYValue and convert them as TrackSeries\nWhen entering data review mode.",
					false);
			}
			if (bSeriesIsNotTrackable == true) {
				HandleError(ErrorType.SeriesIsNotTrackable,
					this,
					"Marker event's owner series is not trackable.",
					false);
			}

		}




        /// <summary>
        /// Draws the symbol when it is horizontally visible and always stores its hit rectangle for
        /// the given sweep page. When the label is visible, its texts are queued (shadow first) and
        /// its background box is drawn right away. That box therefore lands over the symbol and
        /// under the batched texts.
        /// </summary>
        private void DrawEventMarker(float xCoord, float yCoord, EventMarkerBase marker, int sweepPageIndex, ref List<BatchTextDrawItem> listBatchTexts)
		{
		    const float shadowOffset = 1;
            int iYOffsetVal;
		    int iXOffsetVal;
		    float borderWidth;


            // Symbol
		    if (xCoord + marker.m_symbol.m_fWidth / 2 >= m_iGraphMarginLeft && xCoord - marker.m_symbol.m_fWidth / 2 <= m_iClientSizeW - m_iGraphMarginRight)
		    {
		        // Bitmap symbols get their texture lazily, and it is rebuilt when disposed.
		        if (marker.m_symbol.m_enumShape == Shape.Bitmap)
		        {
		            // Create texture from image.
		            if (marker.m_symbol.m_texture == null ||
		                m_rd.IsTextureDisposed(marker.m_symbol.m_texture) == true)
		            {
		                marker.m_symbol.m_texture = m_rd.CreateTexture(marker.m_symbol.m_bitmapImage,
		                                                               marker.m_symbol.m_btBitmapAlphaLevel);
		            }
		        }


		        // Faking blinking with mouse over status underlay blinking effect high light.
		        if ((marker.m_bMouseIsOverSymbol || marker.m_bDragging) && marker.m_bAllowMouseMove == true)
		        {
		            Color color1 = marker.m_symbol.m_color1;
		            Color color2 = marker.m_symbol.m_color2;
		            Color color3 = marker.m_symbol.m_color3;
		            Color colorBorder = marker.m_symbol.m_colorBorder;
		            Color colorBitmapImageTint = marker.m_symbol.m_colorBitmapImageTint;

		            Color colorGradientUnderlay = DefaultColors.SimpleHighlightGradient;
		            if (marker.m_bBlinkOnMouseOver == true)
		            {
		                m_iActiveEffectCount++;
		                colorGradientUnderlay = m_colorBlinkGradient;
		            }

		            // Convert the colors to blinking color with mouse over highlight.
		            marker.m_symbol.m_color1 = ChartTools.CalcGradient(marker.m_symbol.m_color1, colorGradientUnderlay,
		                                                               50);
		            marker.m_symbol.m_color2 = ChartTools.CalcGradient(marker.m_symbol.m_color2, colorGradientUnderlay,
		                                                               50);
		            marker.m_symbol.m_color3 = ChartTools.CalcGradient(marker.m_symbol.m_color3, colorGradientUnderlay,
		                                                               50);
		            marker.m_symbol.m_colorBorder = ChartTools.CalcGradient(marker.m_symbol.m_colorBorder,
		                                                                    colorGradientUnderlay, 50);
		            marker.m_symbol.m_colorBitmapImageTint = ChartTools.CalcGradient(marker.m_symbol.m_colorBitmapImageTint,
		                                                                             colorGradientUnderlay, 50);

		            m_rd.DrawPointShape(marker.m_symbol, ChartTools.RoundToInt(xCoord), ChartTools.RoundToInt(yCoord));

		            // Change back colors
		            marker.m_symbol.m_color1 = color1;
		            marker.m_symbol.m_color2 = color2;
		            marker.m_symbol.m_color3 = color3;
		            marker.m_symbol.m_colorBorder = colorBorder;
		            marker.m_symbol.m_colorBitmapImageTint = colorBitmapImageTint;
		        }
		        else
		        {
		            m_rd.DrawPointShape(marker.m_symbol, ChartTools.RoundToInt(xCoord), ChartTools.RoundToInt(yCoord));
		        }
		    }

            // Some of the shapes do not have their origin at middle of shape; it is not for only marker even; 
            // It will affect the label calculations and other orientation..
		    iYOffsetVal = -(int)(marker.m_symbol.m_fHeight / 2f);
		    iXOffsetVal = (int)(marker.m_symbol.m_fWidth / 2 + shadowOffset / 2f);
		    borderWidth = marker.m_symbol.m_fBorderWidth;
            RectangleF rectSymbol;
            if (marker.m_symbol.m_enumShape == Shape.Flag || marker.m_symbol.m_enumShape == Shape.FlagLightning)
            {
                 rectSymbol = new RectangleF(xCoord + iXOffsetVal - marker.m_symbol.m_fWidth / 2f - borderWidth, yCoord + iYOffsetVal - marker.m_symbol.m_fHeight / 2f - borderWidth, marker.m_symbol.m_fWidth + 2f * borderWidth, marker.m_symbol.m_fHeight + 2f * borderWidth);   
            }
            else
            {
                 rectSymbol = new RectangleF(xCoord - marker.m_symbol.m_fWidth / 2 - borderWidth, yCoord - marker.m_symbol.m_fHeight / 2f - borderWidth, marker.m_symbol.m_fWidth + 2f * borderWidth, marker.m_symbol.m_fHeight + 2f * borderWidth);  
            }
		    
            // Sweep page 1 stores into the page 1 rectangle; every other index, including 0,
            // stores into page 0. The rectangle is stored even when the symbol was culled above.
            if (sweepPageIndex == 1)
		        marker.m_rectSymbolPage1 = rectSymbol;  // Rectangle area of symbol.
		    else
		        marker.m_rectSymbolPage0 = rectSymbol;

            


            // Label
            if (marker.m_label.m_bVisible == true)
            {
                // The label anchor starts at the symbol center. Bottom moves it down by half the
                // symbol height plus the distance, and Top moves it up by the same amount. With
                // height 16, distance 5 and Y 100, these give 113 and 87. Left and Right move it
                // by half the width plus the distance in the same way.
                Alignment alignVert = Alignment.Center;
                Alignment alignHoriz = Alignment.Near;
                int x = (int)xCoord;
                int y = (int)yCoord;
                float fDist = marker.m_label.m_iDistance;
                if (marker.m_label.m_enumVertAlign == AlignmentVertical.Bottom)
                {
                    alignVert = Alignment.Far;
                    y = (int)(yCoord + marker.m_symbol.m_fHeight / 2 + fDist);
                }
                else if (marker.m_label.m_enumVertAlign == AlignmentVertical.Center)
                {
                    alignVert = Alignment.Center;
                }
                else if (marker.m_label.m_enumVertAlign == AlignmentVertical.Top)
                {
                    alignVert = Alignment.Near;
                    y = (int)(yCoord - marker.m_symbol.m_fHeight / 2 - fDist);
                }

                if (marker.m_label.m_enumHorizAlign == AlignmentHorizontal.Left)
                {
                    alignHoriz = Alignment.Near;
                    x = (int)(xCoord - marker.m_symbol.m_fWidth / 2 - fDist);
                }
                else if (marker.m_label.m_enumHorizAlign == AlignmentHorizontal.Center)
                {
                    alignHoriz = Alignment.Center;
                }
                else if (marker.m_label.m_enumHorizAlign == AlignmentHorizontal.Right)
                {
                    alignHoriz = Alignment.Far;
                    x = (int)(xCoord + marker.m_symbol.m_fWidth / 2 +fDist);
                }

                // Flag labels get the same right and up shift as the flag's symbol rectangle.
                if (marker.m_symbol.m_enumShape == Shape.Flag || marker.m_symbol.m_enumShape == Shape.FlagLightning)
                {
                    iYOffsetVal = -(int)(marker.m_symbol.m_fHeight / 2f);
                    iXOffsetVal = (int)(marker.m_symbol.m_fWidth / 2 + shadowOffset / 2f);
                    y += iYOffsetVal;
                    x += iXOffsetVal;
                }



                // The shadow copy is queued before the main text, offset by the shadow offset, and
                // shares the same measured-rectangle reference.
                if (marker.m_label.m_shadow != null)
                {
                    if (marker.m_label.m_shadow.m_bVisible == true)
                    {
                        listBatchTexts.Add(new BatchTextDrawItem(marker.m_label.m_strTitleText, new PointInt(x + marker.m_label.m_shadow.m_offset.X, y + marker.m_label.m_shadow.m_offset.Y), marker.m_label.m_font, marker.m_label.m_shadow.m_color, alignHoriz, alignVert, marker.m_label.m_dAngle, ref marker.m_label.m_rectTextMeasured));
                    }
                }
				// The measured text rectangle is passed by reference. If it is still empty
				// afterwards, it is measured through the renderer here, because the background box
				// needs its size.
				BatchTextDrawItem drawItem = new BatchTextDrawItem(marker.m_label.m_strTitleText, new PointInt(x, y),
                                      marker.m_label.m_font, marker.m_label.m_color, alignHoriz, alignVert,
                                      marker.m_label.m_dAngle, ref marker.m_label.m_rectTextMeasured);
				listBatchTexts.Add(drawItem);

                // Measured size. Get the size so that there is relation from marker center point to label center point.
                if (marker.m_label.m_rectTextMeasured == Rectangle.Empty)
                    marker.m_label.m_rectTextMeasured = m_rd.MeasureString(marker.m_label.m_strTitleText, marker.m_label.m_font);

				// Calc text center
                PointInt ptCenter = m_rd.CalcCenterPointOfBatchTextDrawItem(drawItem);

                // The background box has the measured text size, is rotated by the label angle
                // about its own center (0.5, 0.5), and is placed at the text's computed center
                // point.
                DrawRectFillRotatedBordered(new SizeInt(marker.m_label.m_rectTextMeasured.Width, marker.m_label.m_rectTextMeasured.Height),
                                  marker.m_label.m_fill, false, marker.m_label.m_dAngle, marker.m_label.m_border.m_style, marker.m_label.m_border.m_fWidth, marker.m_label.m_border.m_color1, marker.m_label.m_border.m_color2, new PointFloat(0.5f, 0.5f), ptCenter);
			}
        }


		#endregion


		#region Helper drawing functions for testing

		/// <summary>
		/// Draws a fixed six-point polyline, 100 px wide and semi-transparent red, as a visual test
		/// of thick line joins. It does nothing without a renderer.
		/// </summary>
		private void DrawThickLineTestFigure()
		{
			PointFloat[] arrPtsFloat = new PointFloat[] { 
				new PointFloat(100,100), 
				new PointFloat(140,300), 
				new PointFloat(200,300), 
				new PointFloat(250,400),
				new PointFloat(450,200),
				new PointFloat(450,140)
			};
			LineStyle ls = new LineStyle(null);
			ls.m_color = Color.FromArgb(128, 255, 0, 0);
			ls.m_fWidth = 100;
			ls.m_enumPattern = LinePattern.Solid;
			if (m_rd != null) m_rd.DrawPolyLine(arrPtsFloat, ls);
		}

		#endregion


		#region Background drawing

		/// <summary>
		/// Draws background of this chart.
		/// </summary>
		private void DrawBackground() {
			// Covers the whole client area without graph clipping.
			DrawRectFill(this.ClientRectangle, m_fillBackground, false);
		}

		/// <summary>
		/// Draws background of the graph area.
		/// </summary>
		private void DrawGraphBackground() {
			// Uses the rounded graph rectangle and clips to it.
			DrawRectFill(new RectangleF(m_drawRoundGraphRect.X, m_drawRoundGraphRect.Y, m_drawRoundGraphRect.Width, m_drawRoundGraphRect.Height), m_fillGraph, true);
		}

		/// <summary>
		/// Draws and fills data rectangle.
		/// </summary>
		/// <param name="rect">Rectangle to fill.</param>
		/// <param name="fill">Fill settings.</param>
		/// <param name="limitToGraph">Limit drawing inside graph area.</param>
		private void DrawRectFill(RectangleF rect, Fill fill, bool limitToGraph)
		{
			// Nothing is drawn without a renderer or with style None. The base color or gradient
			// is drawn for every other style, and then a bitmap or smoke overlay is added. Graph
			// clipping is set and restored separately around each stage.
			if (m_rd == null) return;
			if (fill.m_enumStyle == RectFillStyle.None) return;

			// Set clipping to graph area if necessary.
            Rectangle rectClipOrig = Rectangle.Empty;
			if (limitToGraph == true) {
				rectClipOrig = m_rd.GetClipRect();
				m_rd.SetClipRect(m_drawRoundGraphRect);
			}

			// Background color.
			m_rd.DrawRect(rect, fill.m_color, fill.m_colorGradient, fill.m_enumGradientDirection);

			// Clear clipping to original state.
			if (limitToGraph == true)
				m_rd.SetClipRect(rectClipOrig);

            // Overlay bitmap.
            if ((fill.m_enumStyle == RectFillStyle.Bitmap)) {
				// Set clipping to graph area if necessary.
				Rectangle rectClipOrig2 = Rectangle.Empty;
				if (limitToGraph == true) {
					rectClipOrig2 = m_rd.GetClipRect();
					m_rd.SetClipRect(m_drawRoundGraphRect);
				}

				// Create texture from image.
                if (fill.m_bitmapFill.m_texture == null ||
                    m_rd.IsTextureDisposed(fill.m_bitmapFill.m_texture) == true) {
                    fill.m_bitmapFill.m_texture = m_rd.CreateTexture(fill.m_bitmapFill.m_image, fill.m_bitmapFill.m_btImageAlpha);
                }
				// Draw the actual rectangle.
                m_rd.DrawRotatedTexturedRect(rect, fill.m_bitmapFill.m_texture, fill.m_bitmapFill.m_enumLayout, fill.m_bitmapFill.m_iImageWidth, fill.m_bitmapFill.m_iImageHeight, fill.m_bitmapFill.m_imageTintColor, 0, 0);

				// Clear clipping to original state.
				if (limitToGraph == true)
					m_rd.SetClipRect(rectClipOrig2);

            } else if (fill.m_enumStyle == RectFillStyle.SmokeEffect) {
                    
                // A smoke fill with a positive animation rate counts as an active effect for this
                // frame.
                if (fill.m_smokeEffect.m_fAnimRate > 0) 
                        m_iActiveEffectCount++;

                // Particles advance to the stopwatch's elapsed time, and their draw data is
                // rebuilt on every call.
                fill.m_smokeEffect.UpdateParticles(rect, m_effectStopWatch.ElapsedMilliseconds);
                fill.m_smokeEffect.m_ddParticles = m_rd.MakeSmokeParticleDrawData(fill.m_smokeEffect.Particles, true);

                // Renderer's clip rect; Will set it to rectangle that matches smoke drawing area if requested.
                Rectangle origClipRect = m_rd.GetClipRect();
                // Cut-on-edges clips the smoke to the fill rectangle, first trimmed to the graph
                // rectangle when limitToGraph is set. With a graph at X 50 and width 300: a rect
                // at X 20 with width 100 becomes X 50 with width 70, and a rect at X 300 with
                // width 100 becomes width 50. Y is trimmed the same way.
                if (fill.m_smokeEffect.m_bCutOnEdges == true) {
					// Clip rectangle of smoke effect is limited inside graph area.
					if (limitToGraph == true) {
						Rectangle rectGraph = m_drawRoundGraphRect;
						if (rect.X < rectGraph.X && rect.X + rect.Width > rectGraph.X + rectGraph.Width) {
							rect.X = rectGraph.X;
							rect.Width = rectGraph.Width;
						} else if (rect.X < rectGraph.X) {
							rect.Width -= rectGraph.X - rect.X;
							rect.X = rectGraph.X;
						} else if (rect.X + rect.Width > rectGraph.X + rectGraph.Width) {
							rect.Width = rectGraph.X + rectGraph.Width - rect.X;
						}
						if (rect.Y < rectGraph.Y && rect.Y + rect.Height > rectGraph.Y + rectGraph.Height) {
							rect.Y = rectGraph.Y;
							rect.Height = rectGraph.Height;
						} else if (rect.Y < rectGraph.Y) {
							rect.Height -= rectGraph.Y - rect.Y;
							rect.Y = rectGraph.Y;
						} else if (rect.Y + rect.Height > rectGraph.Y + rectGraph.Height) {
							rect.Height = rectGraph.Y + rectGraph.Height - rect.Y;
						}
					}

                    // The clip rectangle is rounded to whole pixels.
                    Rectangle rectSmoke = new Rectangle(ChartTools.RoundToInt(rect.X), ChartTools.RoundToInt(rect.Y), ChartTools.RoundToInt(rect.Width), ChartTools.RoundToInt(rect.Height));
                    m_rd.SetClipRect(rectSmoke);
                }

                m_rd.DrawWithDrawData(fill.m_smokeEffect.m_ddParticles);
                if (fill.m_smokeEffect.m_bCutOnEdges == true) {
                    // The renderer's earlier clip is restored so later drawing is not cut to the
                    // smoke area.
                    m_rd.SetClipRect(origClipRect);
                }
            }					

		}



        #endregion
	}
	#endregion
}
