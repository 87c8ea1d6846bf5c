/*
 * Draws the chart's vertical axes, each in its own horizontal band (segment) that starts at the
 * first segment top and moves down by a fixed shift per axis. DrawYAxes walks the axis list once
 * and does grid work or tick, axis, title and mini-scale work according to its two flags. For each
 * axis it computes tick endpoints in pixels, draws lines from draw data cached on the axis, and
 * collects label, title and mini-scale texts into batches that are drawn together after the loop.
 * DrawMiniScale places a small ruler whose lengths are rounded to friendly values and adds its
 * texts to the caller's batch. DrawXGrid draws only the X grid by calling DrawXAxis with tick and
 * axis drawing turned off.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Arction.LightningChartBasic.SlimDx;

namespace Arction.LightningChartBasic
{
	public partial class LightningChartBasic : System.Windows.Forms.UserControl, IChildPropertyChangedListener
	{
		#region protected method

		void DrawYAxes(bool drawTicksAndAxis, bool drawGrid)
		{
			// Nothing can be drawn without the renderer, so the method returns quietly.
			if(m_rd == null) return;
			
			//find max and min visible Y
			int iAxisCount = this.m_listYAxes.Count;
			if(iAxisCount <= 0) return;
			
			//calc entire height and width
			int iEntireHeightWithoutMargins = m_iClientSizeH - m_iGraphMarginBottom - m_iGraphMarginTop;
			// Margins larger than the client height leave no room for axes, so nothing is drawn.
			if(iEntireHeightWithoutMargins < 0) return;

			// segmentTop is the top pixel of the current axis band; it is advanced by SegmentShift
			// at the end of each axis pass.
			GraphSegmentInfo gsdi = m_drawRoundGsdi;
			int segmentTop = gsdi.FirstSegmentTop;
			
			// Tick labels are drawn with the current clip rectangle, while titles and mini-scale
			// texts are drawn later with clipping removed, so they are kept in separate lists.
			List<BatchTextDrawItem> batchListLabelsRotated = new System.Collections.Generic.List<BatchTextDrawItem>();
			List<BatchTextDrawItem> batchListTitlesRotated = new System.Collections.Generic.List<BatchTextDrawItem>();
			
			List<BatchTextDrawItem> batchListMiniScales = new System.Collections.Generic.List<BatchTextDrawItem>();
									
			foreach(Axes.AxisY axisY in m_listYAxes)
			{
				if(axisY == null) continue;
				// In the grid pass an axis whose major grid is hidden is skipped entirely, minor
				// grid included, but segmentTop still moves on so later axes keep their bands.
				if(drawGrid && !axisY.m_majorGrid.m_bVisible) { segmentTop += gsdi.SegmentShift; continue; }
				
				string labelsFormat = axisY.LabelsFormat;
				int iMajorTickLength = axisY.m_majorTickStyle.m_iLineLength;
				int iMinorTickLength = axisY.m_minorTickStyle.m_iLineLength;
				
				//cache often used properties
				Color fontColor = axisY.m_labelsFontColor;
				double axisMin = axisY.m_dMinimum;
				double axisMax = axisY.m_dMaximum;
				Font font = axisY.m_labelsFont;
				
				PointInt posLabelInt = new PointInt();
				string label;
				
				//get x position of virticle axes when position is set to relative.
				int x = m_iGraphMarginLeft 
					+ ChartTools.RoundToInt(axisY.m_dPositionInPercents / 100.0 * (m_iClientSizeW - m_iGraphMarginRight - m_iGraphMarginLeft)) 
					+ axisY.m_iPositionOffset;
				
				// Left alignment moves x left by the axis thickness and Center by half of it, so
				// the axis line ends at, or straddles, the set position; e.g. client width 800,
				// margins 50 and 50, position 50% and offset 0 give x = 50 + round(0.5 * 700) =
				// 400, and Left with thickness 3 gives 397.
				if(axisY.m_enumAlignment == AlignmentHorizontal.Left) x -= axisY.m_iAxisThickness;
				else if(axisY.m_enumAlignment == AlignmentHorizontal.Center) x -= axisY.m_iAxisThickness / 2;

				int majorTickStartX, majorTickEndX, labelX;
				// Near puts the major tick to the left, ending at the axis line's right edge, with
				// the label left of it by the gap; Far starts the tick at x going right with the
				// label beyond it; any other value centers the tick on the axis line. With x 397,
				// thickness 3 and length 6, Near gives start 394 and end 400.
				if(axisY.m_majorTickStyle.m_enumAlignment == Alignment.Near)
				{
					majorTickStartX = x - iMajorTickLength + axisY.m_iAxisThickness;
					labelX = majorTickStartX - axisY.m_iLabelTickGap;
					majorTickEndX = majorTickStartX + iMajorTickLength;
				}
				else if(axisY.m_majorTickStyle.m_enumAlignment == Alignment.Far)
				{
					majorTickStartX = x;
					majorTickEndX = x + iMajorTickLength;
					labelX = majorTickEndX + axisY.m_iLabelTickGap;
				}
				else
				{
					majorTickStartX = x - iMajorTickLength / 2 + axisY.m_iAxisThickness / 2;
					majorTickEndX = majorTickStartX + iMajorTickLength;
					labelX = x;
				}
				posLabelInt.X = labelX;

				int minorTickStartX, minorTickEndX;
				// Minor ticks follow the same three placement rules with their own length; they
				// carry no labels.
				if(axisY.m_minorTickStyle.m_enumAlignment == Alignment.Near)
				{
					minorTickStartX = x - iMinorTickLength + axisY.m_iAxisThickness;
					minorTickEndX = minorTickStartX + iMinorTickLength;
				}
				else if(axisY.m_minorTickStyle.m_enumAlignment == Alignment.Far)
				{
					minorTickStartX = x;
					minorTickEndX = minorTickStartX + iMinorTickLength;
				}
				else
				{
					minorTickStartX = x - iMinorTickLength / 2 + axisY.m_iAxisThickness / 2;
					minorTickEndX = minorTickStartX + iMinorTickLength;
				}

				double[] valueTicksY;
				// Auto spacing picks tick values from the segment's pixel height and also returns
				// a format string, used only when automatic label formatting is on.
				if(axisY.m_bAutoDivSpacing)
				{
					valueTicksY = axisY.CalculateAutoTicks(gsdi.SegmentHeight, out string scaleLabelsFormatTemp);

					if(axisY.m_bAutoFormatLabels)
					{
						labelsFormat = scaleLabelsFormatTemp;
					}
				}
				else valueTicksY = axisY.CalculateTicks(gsdi.SegmentHeight);
				
				//calc the tick coords
				int majorTickCount = valueTicksY.Length;
				// Each major tick takes two points, its start and end, stored one after another,
				// so the array has twice as many entries as tick values.
				int valueTicksYCount = majorTickCount * 2;
				PointFloat[] majorTickCoords = new PointFloat[valueTicksYCount];
				
				int iTickCoordIter = 0;
				
				bool bLogicalConditionTrueOrFirstLabelMade = true;
				int iLabelBatchTop = 0, iLabelBatchBottom = 0;
				bool bFirstLabel = true;
				
				Rectangle clipRect = Rectangle.Empty;
				
				//calc the tick coordinates
				for(int i = 0; i < valueTicksY.Length; i++)
				{
					double tickVal = valueTicksY[i];
					
					//calc the tick Y coordinates
					majorTickCoords[iTickCoordIter] = ValueToCoord(0.0, tickVal, segmentTop, gsdi.SegmentHeight, m_XAxis.m_dMinimum, m_XAxis.m_dMaximum, axisY);
				
					//set the x part of tick coordinates
					majorTickCoords[iTickCoordIter].X = majorTickStartX;
					majorTickCoords[iTickCoordIter + 1].X = majorTickEndX;
					majorTickCoords[iTickCoordIter + 1].Y = majorTickCoords[iTickCoordIter].Y;
					
					if(drawTicksAndAxis && axisY.m_bVisible)
					{
						if(axisY.m_bLabelsVisible)
						{
							//create label
							label = tickVal.ToString(labelsFormat);

							posLabelInt.Y = ChartTools.RoundToInt(majorTickCoords[iTickCoordIter].Y);

							// The flag is reset for each label so the first label is always
							// accepted; later labels are tested against the last accepted one.
							bLogicalConditionTrueOrFirstLabelMade = true;
							
							//calc label top and bottom
							int labelTop = (int)(majorTickCoords[iTickCoordIter].Y) - axisY.m_iLabelsDimensionsHeight / 2;
							int labelBottom = labelTop + axisY.m_iLabelsDimensionsHeight;

							// The stored top and bottom are swapped copies of the last accepted
							// label, so a label is kept only if it lies wholly below it (top > its
							// bottom) or wholly above it (bottom < its top). With the last label
							// at 93 to 107, a tick at Y 110 (103 to 117) is dropped and one at Y
							// 120 (113 to 127) is kept.
							if(!bFirstLabel)
							{
								//check if the label overlaps the previously drawn one
								if(labelTop > iLabelBatchTop || labelBottom < iLabelBatchBottom) bLogicalConditionTrueOrFirstLabelMade = true;
								else bLogicalConditionTrueOrFirstLabelMade = false;
							}
							bFirstLabel = false;
							
							//create the tick label only if it doesn't overlap the previous one
							if(bLogicalConditionTrueOrFirstLabelMade)
							{
								// The label's horizontal alignment follows the major tick
								// alignment, so the text is anchored on the same side as its tick.
								batchListLabelsRotated.Add(new BatchTextDrawItem(label, posLabelInt, font, fontColor, axisY.m_majorTickStyle.m_enumAlignment, Alignment.Center, 0.0, ref clipRect));
								
								//bottom becomes top for next label
								iLabelBatchTop = labelBottom;
								iLabelBatchBottom = labelTop;
							}
						}
					}
						
					// Moves to the next start/end pair.
					iTickCoordIter += 2;
				}

				//calc minor ticks from the major ticks
				PointFloat[] minorTickCoords = null;
				// Minor tick points are built only when a minor grid or minor ticks will use them,
				// so minorTickCoords stays null otherwise; they are bounded by the segment and
				// respect the reversed flag.
				if(axisY.m_minorGrid.m_bVisible || axisY.m_minorTickStyle.m_bVisible)
				{
					minorTickCoords = MakeMinorTicksFromMajorTickCoords(majorTickCoords,
						false, axisY.m_iMinorDivCount, minorTickStartX, minorTickEndX,
						segmentTop, segmentTop + gsdi.SegmentHeight, axisY.m_bReversed);
				}

				//draw the grid
				if(drawGrid && axisY.m_bVisible)
				{
					if(axisY.m_minorGrid.m_bVisible)
					{
						// Grid line data is built once and kept on the axis; while it is non-null,
						// later calls redraw it as is and ignore the tick positions and colors
						// computed in this call.
						if(axisY.m_ddMinorGrid == null)
						{
							// Grid lines use a solid, one pixel, non-antialiased style; only the
							// color comes from the grid settings.
							LineStyle ls = new LineStyle(null);
							ls.m_enumAntiAliasing = LineAntialias.None;
							ls.m_color = axisY.m_minorGrid.m_color;
							ls.m_enumPattern = LinePattern.Solid;
							ls.m_iPatternScale = 1;
							ls.m_fWidth = 1.0f;

							axisY.m_ddMinorGrid = m_rd.MakeLineDrawData(
								MakeGridLinesFromTickCoords(minorTickCoords, false, axisY.m_minorGrid)
								, true, ls);
						}
						m_rd.DrawWithDrawData(axisY.m_ddMinorGrid);
					}
					
					if(axisY.m_majorGrid.m_bVisible)
					{
						// Same build-once caching as the minor grid, based on the major tick
						// endpoints.
						if(axisY.m_ddMajorGrid == null)
						{
							LineStyle ls = new LineStyle(null);
							ls.m_enumAntiAliasing = LineAntialias.None;
							ls.m_color = axisY.m_majorGrid.m_color;
							ls.m_enumPattern = LinePattern.Solid;
							ls.m_iPatternScale = 1;
							ls.m_fWidth = 1.0f;

							axisY.m_ddMajorGrid = m_rd.MakeLineDrawData(
								MakeGridLinesFromTickCoords(majorTickCoords, false,
								axisY.m_majorGrid), true, ls);
						}
						m_rd.DrawWithDrawData(axisY.m_ddMajorGrid);
					}
				}

				//draw ticks and axis
				if(drawTicksAndAxis && axisY.m_bVisible)
				{
					//get x position of virticle axes when position is set to relative.
					int xAxis = m_iGraphMarginLeft + ChartTools.RoundToInt(axisY.m_dPositionInPercents / 100.0
						* (m_iClientSizeW - m_iGraphMarginRight - m_iGraphMarginLeft)) + axisY.m_iPositionOffset;

					RectangleF rectAxisLine = new RectangleF();

					float scaleNibX = 0f;
					// Left puts the axis line's right edge on xAxis, Right its left edge, and any
					// other value centers it; the scale nibs follow the same rule with their own
					// width.
					if(axisY.m_enumAlignment == AlignmentHorizontal.Left)
					{
						rectAxisLine.X = xAxis - axisY.m_iAxisThickness;
						scaleNibX = xAxis - axisY.m_scaleNib.m_size.Width;
					}
					else if(axisY.m_enumAlignment == AlignmentHorizontal.Right)
					{
						rectAxisLine.X = xAxis;
						scaleNibX = xAxis;
					}
					else
					{
						rectAxisLine.X = xAxis - axisY.m_iAxisThickness / 2f;
						scaleNibX = xAxis - axisY.m_scaleNib.m_size.Width / 2f;
					}

					rectAxisLine.Width = axisY.m_iAxisThickness;
					rectAxisLine.Y = segmentTop;
					rectAxisLine.Height = gsdi.SegmentHeight;
					// The drawn axis line rectangle is stored on the axis along with the scale nib
					// rectangles below.
					axisY.m_rectAxisLine = rectAxisLine;

					//draw Y axis line
					m_rd.DrawRect(rectAxisLine, axisY.m_axisColor);

					//draw axis selectors' backgound
					if((axisY.m_bScrollingAxis || axisY.m_bMouseIsOverAxisLineRect)
						&& axisY.m_bAllowMouseScrolling)
					{
						m_rd.DrawRect(new RectangleF(
							rectAxisLine.X + 1.0f, rectAxisLine.Y + 1.0f,
							rectAxisLine.Width - 2.0f, rectAxisLine.Height - 2.0f),
							ChartTools.CalcGradient(axisY.m_axisColor,
							Color.White, 50.0));
					}

					//draw minor ticks
					if(minorTickCoords != null && minorTickCoords.Length > 0
						&& axisY.m_minorTickStyle.m_bVisible)
					{
						// Tick line data is cached on the axis the same way as the grid data and
						// reused while non-null.
						if(axisY.m_ddMinorTicks == null)
						{
							LineStyle ls = new LineStyle(null);
							ls.m_enumAntiAliasing = LineAntialias.None;
							ls.m_color = axisY.m_minorTickStyle.Color;
							ls.m_enumPattern = LinePattern.Solid;
							ls.m_iPatternScale = 1;
							ls.m_fWidth = 1.0f;
							axisY.m_ddMinorTicks = m_rd.MakeLineDrawData(minorTickCoords, true, ls);
						}
						m_rd.DrawWithDrawData(axisY.m_ddMinorTicks);
					}
					
					//draw major ticks
					if(majorTickCoords != null && majorTickCoords.Length > 0 && axisY.m_majorTickStyle.m_bVisible)
					{
						if(axisY.m_ddMajorTicks == null)
						{
							LineStyle ls = new LineStyle(null);
							ls.m_enumAntiAliasing = LineAntialias.None;
							ls.m_color = axisY.m_majorTickStyle.Color;
							ls.m_enumPattern = LinePattern.Solid;
							ls.m_iPatternScale = 1;
							ls.m_fWidth = 1.0f;
							axisY.m_ddMajorTicks = m_rd.MakeLineDrawData(majorTickCoords, true, ls);
						}
						m_rd.DrawWithDrawData(axisY.m_ddMajorTicks);
					}

					//draw scale stretch nibs
					if(axisY.m_bAllowMouseScaling)
					{
						// One nib sits at the top of the segment and one at the bottom; a reversed
						// axis swaps them so the maximum nib sits where the axis maximum is shown.
						RectangleF rectNibMax = new RectangleF(scaleNibX, segmentTop, axisY.m_scaleNib.m_size.Width, axisY.m_scaleNib.m_size.Height);
						RectangleF rectNibMin = new RectangleF(scaleNibX, segmentTop
							+ gsdi.SegmentHeight - axisY.m_scaleNib.m_size.Height, axisY.m_scaleNib.m_size.Width, axisY.m_scaleNib.m_size.Height);

						if(axisY.m_bReversed) axisY.m_rectScaleNibMax = rectNibMin;
						else axisY.m_rectScaleNibMax = rectNibMax;

						// Each nib is drawn as a frame in the nib color, then filled one pixel
						// inside with a lighter blend when dragged or hovered and a darker blend
						// otherwise.
						m_rd.DrawRect(axisY.m_rectScaleNibMax, axisY.m_scaleNib.Color);

						Color colorScaleNib;
						if(axisY.m_bDraggingScaleNibMax || axisY.m_bMouseIsOverScaleNibMax)
							colorScaleNib = ChartTools.CalcGradient(axisY.m_scaleNib.Color, Color.White, 50.0);
						else colorScaleNib = ChartTools.CalcGradient(axisY.m_scaleNib.Color, Color.Black, 50.0);

						m_rd.DrawRect(new RectangleF(axisY.m_rectScaleNibMax.X + 1.0f, axisY.m_rectScaleNibMax.Y + 1.0f,
							axisY.m_rectScaleNibMax.Width - 2.0f, axisY.m_rectScaleNibMax.Height - 2.0f), colorScaleNib);


						if(axisY.m_bReversed) axisY.m_rectScaleNibMin = rectNibMax;
						else axisY.m_rectScaleNibMin = rectNibMin;

						m_rd.DrawRect(axisY.m_rectScaleNibMin, axisY.m_scaleNib.Color);

						if(axisY.m_bDraggingScaleNibMin || axisY.m_bMouseIsOverScaleNibMin)
							colorScaleNib = ChartTools.CalcGradient(axisY.m_scaleNib.Color, Color.White, 50.0);
						else colorScaleNib = ChartTools.CalcGradient(axisY.m_scaleNib.Color, Color.Black, 50.0);

						m_rd.DrawRect(new RectangleF(axisY.m_rectScaleNibMin.X + 1.0f, axisY.m_rectScaleNibMin.Y + 1.0f,
							axisY.m_rectScaleNibMin.Width - 2.0f, axisY.m_rectScaleNibMin.Height - 2.0f), colorScaleNib);
					}
					
					//draw axis title
					if(axisY.m_title.m_bVisible)
					{
						// The title text goes into the title batch; its measured size, found once
						// and cached while the stored rectangle is empty, sizes the fill and
						// border box drawn around the text center.
						BatchTextDrawItem bdi = AddYAxisTitleToTextBatch(axisY.m_title, x, segmentTop, segmentTop + gsdi.SegmentHeight, ref batchListTitlesRotated);
						
						PointInt titlePosInt = m_rd.CalcCenterPointOfBatchTextDrawItem(bdi);
						
						if(axisY.m_title.m_rectTextMeasured == Rectangle.Empty) axisY.m_title.m_rectTextMeasured = m_rd.MeasureString(axisY.m_title.m_strTitleText, axisY.m_title.m_font);
						
						DrawRectFillRotatedBordered(new SizeInt(axisY.m_title.m_rectTextMeasured.Width, axisY.m_title.m_rectTextMeasured.Height),
							axisY.m_title.m_fill, false, axisY.m_title.m_dAngle,
							axisY.m_title.m_border.m_style, axisY.m_title.m_border.m_fWidth, axisY.m_title.m_border.m_color1, axisY.m_title.m_border.m_color2,
							new PointFloat(0.5f, 0.5f), titlePosInt);
					}
					
					//draw axis Units
					if(axisY.m_units.m_bVisible)
					{
						// Units are laid out exactly like the title and go into the same batch.
						BatchTextDrawItem bdi = AddYAxisTitleToTextBatch(axisY.m_units, x, segmentTop, segmentTop + gsdi.SegmentHeight, ref batchListTitlesRotated);
						
						PointInt titlePosInt = m_rd.CalcCenterPointOfBatchTextDrawItem(bdi);

						if(axisY.m_units.m_rectTextMeasured == Rectangle.Empty) axisY.m_units.m_rectTextMeasured = m_rd.MeasureString(axisY.m_units.m_strTitleText, axisY.m_units.m_font);
						
						DrawRectFillRotatedBordered(new SizeInt(axisY.m_units.m_rectTextMeasured.Width, axisY.m_units.m_rectTextMeasured.Height),
							axisY.m_units.m_fill, false, axisY.m_units.m_dAngle,
							axisY.m_units.m_border.m_style, axisY.m_units.m_border.m_fWidth, axisY.m_units.m_border.m_color1, axisY.m_units.m_border.m_color2,
							new PointFloat(0.5f, 0.5f), titlePosInt);
					}
				}
				
				//draw mini scale
				if(drawTicksAndAxis && axisY.m_miniScale.m_bVisible)
				{
					// The mini scale may lie outside the current clip area, so clipping is removed
					// for it and the saved rectangle is restored afterwards.
					Rectangle savedClipRect = m_rd.GetClipRect();
					m_rd.SetClipRect(Rectangle.Empty);
					
					//find how many same alignment mini scales there are
					int iSameMiniScaleAlignCount = 0;
					int iSameMiniScaleIndex = 0;
					// Only the layered layout stacks mini scales: it counts other axes whose mini
					// scale has the same horizontal and vertical alignment and records this axis's
					// index in the full axis list.
					if(m_YAxesLayout == YAxesLayout.LayeredCommonXAxis)
					{
						for(int mi = 0; mi < m_listYAxes.Count; mi++)
						{
							if(m_listYAxes[mi] != axisY)
							{
								if(m_listYAxes[mi].m_miniScale.m_enumHorizAlign == axisY.m_miniScale.m_enumHorizAlign
									&& m_listYAxes[mi].m_miniScale.m_enumVertAlign == axisY.m_miniScale.m_enumVertAlign)
								{
									iSameMiniScaleAlignCount++;
								}
							}
							else iSameMiniScaleIndex = mi;
						}
					}
					
					int sameMiniScaleAlignShiftX = 0; int sameMiniScaleAlignShiftY = 0;
					// Stacked mini scales are spread by twice the preferred width per axis index.
					// For Center with two other matches, width 40 and index 0, 1 or 2 the shift is
					// -120 + index * 80 + 40, i.e. -80, 0 or 80; Right with the same numbers gives
					// index * 80 - 160. The Y shift stays zero.
					if(iSameMiniScaleAlignCount > 0)
					{
						if(axisY.m_miniScale.m_enumHorizAlign == AlignmentHorizontal.Left)
						{
							sameMiniScaleAlignShiftX = iSameMiniScaleIndex * axisY.m_miniScale.m_preferredSize.Width * 2;
						}
						else if(axisY.m_miniScale.m_enumHorizAlign == AlignmentHorizontal.Center)
						{
							sameMiniScaleAlignShiftX = -(iSameMiniScaleAlignCount + 1) * axisY.m_miniScale.m_preferredSize.Width * 2 / 2
								+ iSameMiniScaleIndex * axisY.m_miniScale.m_preferredSize.Width * 2 + axisY.m_miniScale.m_preferredSize.Width;
						}
						else if(axisY.m_miniScale.m_enumHorizAlign == AlignmentHorizontal.Right)
						{
							sameMiniScaleAlignShiftX = iSameMiniScaleIndex * axisY.m_miniScale.m_preferredSize.Width * 2
								- (iSameMiniScaleAlignCount) * axisY.m_miniScale.m_preferredSize.Width * 2;
						}
					}
					
					DrawMiniScale(axisY, segmentTop, segmentTop + gsdi.SegmentHeight,
						sameMiniScaleAlignShiftX, sameMiniScaleAlignShiftY, ref batchListMiniScales);
					
					m_rd.SetClipRect(savedClipRect);
				}
				
				// Moves to the next axis band.
				segmentTop += gsdi.SegmentShift;
			}

			//draw all the labels inside one batch (optimization)
			m_rd.DrawRotatedStringBatch(batchListLabelsRotated);

			//draw all the titles inside one batch (optimization)
			Rectangle clipRectSaved = m_rd.GetClipRect();
			// Mini-scale and title texts are drawn with clipping removed; the previous clip
			// rectangle is restored after them.
			m_rd.SetClipRect(Rectangle.Empty);
			
			if(batchListMiniScales.Count > 0) m_rd.DrawRotatedStringBatch(batchListMiniScales);
			if(batchListTitlesRotated.Count > 0) m_rd.DrawRotatedStringBatch(batchListTitlesRotated);
			m_rd.SetClipRect(clipRectSaved);
		}

		void DrawMiniScale(Axes.AxisY axisY, int lineYStart, int lineYStop, int sameAlignShiftX, int sameAlignShiftY,
		                   ref List<BatchTextDrawItem> batchListLabels)
		{
			// The mini scale's preferred pixel size is converted into value spans on the X axis
			// and on this Y axis; the Y span is made positive because it may come back negative.
			double xValueRange = PixelRangeToValueRange(m_XAxis, axisY.m_miniScale.m_preferredSize.Width, 0);
			double yValueRange = PixelRangeToValueRange(axisY, 0, axisY.m_miniScale.m_preferredSize.Height);
			if(yValueRange < 0.0) yValueRange = -yValueRange;
			
			//calc user friendly scale amounts
			double deltaX = 1.0;
			double deltaY = 1.0;
			
			string xMsgValue, yMsgValue;
			// Each span is rounded to the nearest friendly value, with multiples of 5 allowed; the
			// matching number format is returned for the labels.
			deltaX = Axes.AxisBase.CalculateUserFriendlyScaleRange(xValueRange, out xMsgValue,
				UserFriendlyScaleCalcCondition.Nearest, ScaleMultipleFlags.Allow5);
			deltaY = Axes.AxisBase.CalculateUserFriendlyScaleRange(yValueRange, out yMsgValue,
				UserFriendlyScaleCalcCondition.Nearest, ScaleMultipleFlags.Allow5);
			
			// The rounded value is turned back into pixels by proportion; e.g. a 50 px preferred
			// width spanning 0.37 units, rounded to 0.5, gives round(0.5 / 0.37 * 50) = 68 px.
			int xMiniScalePixelWidthWhenRounded = (int)System.Math.Round(deltaX / xValueRange * axisY.m_miniScale.m_preferredSize.Width);
			int yMiniScalePixelHeightWhenRounded = (int)System.Math.Round(deltaY / yValueRange * axisY.m_miniScale.m_preferredSize.Height);
			
			//align mini scale
			int lineX = 0;
			int lineY = 0;
			// Horizontal placement is against the plot area between the left and right margins,
			// vertical placement against this axis's segment; Center and Right/Bottom subtract the
			// scale's own size so the whole scale lies inside the anchor.
			if(axisY.m_miniScale.m_enumHorizAlign == AlignmentHorizontal.Left)
			{
				lineX = m_iGraphMarginLeft + axisY.m_miniScale.m_offset.X;
			}
			else if(axisY.m_miniScale.m_enumHorizAlign == AlignmentHorizontal.Center)
			{
				lineX = (m_iGraphMarginLeft + m_iClientSizeW - m_iGraphMarginRight) / 2 + axisY.m_miniScale.m_offset.X - xMiniScalePixelWidthWhenRounded / 2;
			}
			else if(axisY.m_miniScale.m_enumHorizAlign == AlignmentHorizontal.Right)
			{
				lineX = m_iClientSizeW - m_iGraphMarginRight + axisY.m_miniScale.m_offset.X - xMiniScalePixelWidthWhenRounded;
			}
			
			if(axisY.m_miniScale.m_enumVertAlign == AlignmentVertical.Top)
			{
				lineY = lineYStart + axisY.m_miniScale.m_offset.Y;
			}
			else if(axisY.m_miniScale.m_enumVertAlign == AlignmentVertical.Center)
			{
				lineY = (lineYStart + lineYStop) / 2 + axisY.m_miniScale.m_offset.Y - yMiniScalePixelHeightWhenRounded / 2;
			}
			else if(axisY.m_miniScale.m_enumVertAlign == AlignmentVertical.Bottom)
			{
				lineY = lineYStop + axisY.m_miniScale.m_offset.Y - yMiniScalePixelHeightWhenRounded;
			}
			
			// The stacking shift from DrawYAxes is applied after alignment.
			lineX += sameAlignShiftX;
			lineY += sameAlignShiftY;
			
			//process mini scale
			int factor = 1;
			int smallStopOffset = 2;
			int smallStopLength = axisY.m_miniScale.m_iThickness + smallStopOffset * 2;
			
			//draw vertical line with small stops
			if(axisY.m_miniScale.m_bShowY)
			{
				// The vertical line starts one pixel below the top stop; Center direction removes
				// one more pixel from its length.
				int vertLineLength = yMiniScalePixelHeightWhenRounded - factor;
				if(axisY.m_miniScale.m_enumDirection == VerticalDirection.Center) vertLineLength -= factor;
				
				m_rd.DrawRect(new RectangleF(lineX, lineY + factor, axisY.m_miniScale.m_iThickness, vertLineLength), axisY.m_miniScale.m_color);
				
				//small stop at the top
				m_rd.DrawRect(new RectangleF(lineX - smallStopLength / 2 + axisY.m_miniScale.m_iThickness / 2, lineY, smallStopLength, factor), axisY.m_miniScale.m_color);
				
				// The bottom stop is only 2 px wide when the X bar is shown and not centered, with
				// the X bar joining there; otherwise it has full stop length.
				int smallStopBottomLength = smallStopOffset;
				if(!(axisY.m_miniScale.m_bShowX && axisY.m_miniScale.Direction != VerticalDirection.Center))
				{
					smallStopBottomLength = smallStopLength;
				}
				
				//small stop at the bottom
				m_rd.DrawRect(new RectangleF(lineX - smallStopLength / 2 + axisY.m_miniScale.m_iThickness / 2,
					lineY + yMiniScalePixelHeightWhenRounded - factor, smallStopBottomLength, factor), axisY.m_miniScale.m_color);
					
				if(axisY.m_miniScale.m_labelY.m_bVisible)
				{
					// The label shows the rounded value in its friendly format followed by this
					// axis's units text.
					string labelText = deltaY.ToString(yMsgValue) + " " + axisY.m_units.m_strTitleText;
					
					Alignment alignVertText = Alignment.Center; //text is placed above x or below y
					Alignment alignHorText = Alignment.Near;
					
					int labelTextX = lineX - axisY.m_miniScale.m_labelY.m_iDistance;
					int labelTextY = 0;
					
					// Near puts the label at the top of the vertical line, Center at its middle
					// and Far at its bottom; the text's own vertical alignment is the opposite
					// setting, so the text extends away from the anchor.
					if(axisY.m_miniScale.m_labelY.m_enumAlign == Alignment.Near)
					{
						alignVertText = Alignment.Far;
						
						labelTextY = lineY;
					}
					else if(axisY.m_miniScale.m_labelY.m_enumAlign == Alignment.Center)
					{
						alignVertText = Alignment.Center;
						
						labelTextY = lineY + yMiniScalePixelHeightWhenRounded / 2;
					}
					else if(axisY.m_miniScale.m_labelY.m_enumAlign == Alignment.Far)
					{
						alignVertText = Alignment.Near;
						
						labelTextY = lineY + yMiniScalePixelHeightWhenRounded;
					}
					
					// The shadow copy is added to the batch ahead of the label, offset by the
					// shadow offset.
					if(axisY.m_miniScale.m_labelY.m_shadow.m_bVisible)
					{
						batchListLabels.Add(new BatchTextDrawItem(labelText,
							new PointInt(labelTextX + axisY.m_miniScale.m_labelY.m_shadow.m_offset.X, labelTextY + axisY.m_miniScale.m_labelY.m_shadow.m_offset.Y),
							axisY.m_miniScale.m_labelY.m_font, axisY.m_miniScale.m_labelY.m_shadow.m_color, alignHorText, alignVertText,
							axisY.m_miniScale.m_labelY.m_dAngle, ref axisY.m_miniScale.m_labelY.m_rectTextMeasured));
					}
					
					BatchTextDrawItem bdi = new BatchTextDrawItem(labelText, new PointInt(labelTextX, labelTextY),
						axisY.m_miniScale.m_labelY.m_font, axisY.m_miniScale.m_labelY.m_color, alignHorText, alignVertText,
						axisY.m_miniScale.m_labelY.m_dAngle, ref axisY.m_miniScale.m_labelY.m_rectTextMeasured);
					
					batchListLabels.Add(bdi);
					
					// The label size is measured again each call and sizes the fill and border box
					// drawn around the text center.
					axisY.m_miniScale.m_labelY.m_rectTextMeasured = m_rd.MeasureString(labelText, axisY.m_miniScale.m_labelY.m_font);
					
					PointInt posMove = m_rd.CalcCenterPointOfBatchTextDrawItem(bdi);
					
					DrawRectFillRotatedBordered(new SizeInt(axisY.m_miniScale.m_labelY.m_rectTextMeasured.Width, axisY.m_miniScale.m_labelY.m_rectTextMeasured.Height),
						axisY.m_miniScale.m_labelY.m_fill, false, axisY.m_miniScale.m_labelY.m_dAngle,
						axisY.m_miniScale.m_labelY.m_border.m_style, axisY.m_miniScale.m_labelY.m_border.m_fWidth, axisY.m_miniScale.m_labelY.m_border.m_color1, axisY.m_miniScale.m_labelY.m_border.m_color2,
						new PointFloat(0.5f, 0.5f), posMove);
				}
			}
			
			//draw horizontal line with small stops
			if(axisY.m_miniScale.m_bShowX)
			{
				// The X bar defaults to the top of the scale; Center with the Y bar shown moves it
				// to the middle and drops its left stop, and Up moves it to the bottom.
				int yPos = lineY;
				bool shiftSmallStopTop = true;
				if((axisY.m_miniScale.m_enumDirection == VerticalDirection.Center && axisY.m_miniScale.m_bShowY))
				{
					yPos = lineY + yMiniScalePixelHeightWhenRounded / 2 - axisY.m_miniScale.m_iThickness / 2;
					shiftSmallStopTop = false;
				}
				else if(axisY.m_miniScale.m_enumDirection == VerticalDirection.Up)
				{
					yPos = lineY + yMiniScalePixelHeightWhenRounded - axisY.m_miniScale.m_iThickness;
				}
				
				// With the Y bar shown, the X bar starts just right of it and its left stop is a 2
				// px mark at the bottom of the Y span; without it, the bar is inset by one pixel
				// at each end and the left stop is full length, centered on the bar.
				int horLineLength = xMiniScalePixelWidthWhenRounded - axisY.m_miniScale.m_iThickness - factor;
				int xPos = lineX + axisY.m_miniScale.m_iThickness;
				int smallStopTopOffsetY = lineY + yMiniScalePixelHeightWhenRounded;
				int smallStopTopLength = smallStopOffset;
				if(!axisY.m_miniScale.m_bShowY)
				{
					xPos = lineX + factor;
					horLineLength = xMiniScalePixelWidthWhenRounded - 2 * factor;
					smallStopTopOffsetY = yPos - smallStopLength / 2 + axisY.m_miniScale.m_iThickness / 2;
					smallStopTopLength = smallStopLength;
				}
				
				m_rd.DrawRect(new RectangleF(xPos, yPos, horLineLength, axisY.m_miniScale.m_iThickness), axisY.m_miniScale.m_color);
				
				//small stop at the left
				if(shiftSmallStopTop)
				{
					m_rd.DrawRect(new RectangleF(lineX, smallStopTopOffsetY, factor, smallStopTopLength), axisY.m_miniScale.m_color);
				}
				
				//small stop at the right
				m_rd.DrawRect(new RectangleF(lineX + xMiniScalePixelWidthWhenRounded - factor,
					yPos - smallStopLength / 2 + axisY.m_miniScale.m_iThickness / 2, factor, smallStopLength), axisY.m_miniScale.m_color);
					
				if(axisY.m_miniScale.m_labelX.m_bVisible)
				{
					string labelText = deltaX.ToString(xMsgValue) + " " + m_XAxis.m_units.m_strTitleText;
					
					// The X label's vertical alignment setting also picks its position: Near above
					// the bar by the set distance, Center through its middle, Far below it by the
					// distance; it is centered horizontally on the bar.
					Alignment alignVertText = axisY.m_miniScale.m_labelX.m_enumAlign;
					Alignment alignHorText = Alignment.Center; //text is placed under/above x/y labels
					
					int labelTextX = lineX + xMiniScalePixelWidthWhenRounded / 2;
					int labelTextY = 0;
					
					if(axisY.m_miniScale.m_labelX.m_enumAlign == Alignment.Near)
					{
						labelTextY = yPos - axisY.m_miniScale.m_labelX.m_iDistance;
					}
					else if(axisY.m_miniScale.m_labelX.m_enumAlign == Alignment.Center)
					{
						labelTextY = yPos + axisY.m_miniScale.m_iThickness / 2;
					}
					else if(axisY.m_miniScale.m_labelX.m_enumAlign == Alignment.Far)
					{
						labelTextY = yPos + axisY.m_miniScale.m_iThickness + axisY.m_miniScale.m_labelX.m_iDistance;
					}
					
					// Shadow and label are added in the same order as for the Y label, and the box
					// is sized from a fresh measurement.
					if(axisY.m_miniScale.m_labelX.m_shadow.m_bVisible)
					{
						batchListLabels.Add(new BatchTextDrawItem(labelText,
							new PointInt(labelTextX + axisY.m_miniScale.m_labelX.m_shadow.m_offset.X, labelTextY + axisY.m_miniScale.m_labelX.m_shadow.m_offset.Y),
							axisY.m_miniScale.m_labelX.m_font, axisY.m_miniScale.m_labelX.m_shadow.m_color, alignHorText, alignVertText,
							axisY.m_miniScale.m_labelX.m_dAngle, ref axisY.m_miniScale.m_labelX.m_rectTextMeasured));
					}
					
					BatchTextDrawItem bdi = new BatchTextDrawItem(labelText, new PointInt(labelTextX, labelTextY),
						axisY.m_miniScale.m_labelX.m_font, axisY.m_miniScale.m_labelX.m_color, alignHorText, alignVertText,
						axisY.m_miniScale.m_labelX.m_dAngle, ref axisY.m_miniScale.m_labelX.m_rectTextMeasured);
					
					batchListLabels.Add(bdi);
					
					axisY.m_miniScale.m_labelX.m_rectTextMeasured = m_rd.MeasureString(labelText, axisY.m_miniScale.m_labelX.m_font);
					
					PointInt posMove = m_rd.CalcCenterPointOfBatchTextDrawItem(bdi);
					
					DrawRectFillRotatedBordered(new SizeInt(axisY.m_miniScale.m_labelX.m_rectTextMeasured.Width, axisY.m_miniScale.m_labelX.m_rectTextMeasured.Height),
						axisY.m_miniScale.m_labelX.m_fill, false,
						axisY.m_miniScale.m_labelX.m_dAngle, axisY.m_miniScale.m_labelX.m_border.m_style, axisY.m_miniScale.m_labelX.m_border.m_fWidth,
						axisY.m_miniScale.m_labelX.m_border.m_color1, axisY.m_miniScale.m_labelX.m_border.m_color2,
						new PointFloat(0.5f, 0.5f), posMove);
				}
			}
		}
		
		void DrawXGrid(double xAxisMin, double xAxisMax)
		{
			// The X grid is drawn only while its major grid is visible.
			if(!m_XAxis.m_majorGrid.m_bVisible) return;
			
			bool bDrawTicksAndAxis = false;
			bool bDrawTicksAndGrid = true;
			
			// A fresh options object carries the X axis visibility, label position, position and
			// tick styles into DrawXAxis.
			Axes.AxisXOptions optionsXAxis = new Axes.AxisXOptions(null);
			optionsXAxis.m_bVisible = m_XAxis.Visible;
			optionsXAxis.m_enumLabelsPos = m_XAxis.m_enumLabelsPos;
			optionsXAxis.m_dPositionInPercents = m_XAxis.m_dPositionInPercents;
			optionsXAxis.m_tickStyleMajor = m_XAxis.m_majorTickStyle;
			optionsXAxis.m_tickStyleMinor = m_XAxis.m_minorTickStyle;
			
			List<BatchTextDrawItem> batchListLabelsRotated = new List<BatchTextDrawItem>();
			List<BatchTextDrawItem> batchListTitlesRotated = new List<BatchTextDrawItem>();
			
			// Tick and axis drawing is off and grid drawing is on, spanning the graph area from
			// the top margin; the local label and title batches are not drawn here.
			DrawXAxis(optionsXAxis, m_iGraphMarginTop, m_drawRoundGraphRect.Height, 0,
				xAxisMin, xAxisMax, false, bDrawTicksAndAxis, bDrawTicksAndGrid, ref batchListLabelsRotated, ref batchListTitlesRotated);
		}
		
		#endregion protected method
	}
}
