/*
 * Draws the chart's legend box. It first measures legend texts to size a grid of rows and columns
 * for the chosen layout, then anchors the box to the client area by position and offset. It paints
 * shadow, fill and border, then builds a list of category headers and series entries and draws
 * them cell by cell inside a clip rectangle. Header strings carry a leading underscore in the
 * shared string list, and series entries are matched to a parallel series list by a separate
 * counter. All cell text is collected into one batch and drawn in a single call, and the clip is
 * cleared before returning.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace Arction.LightningChartBasic
{
	/// <summary>
	/// Chart control.
	/// </summary>
	public partial class LightningChartBasic : UserControl, IChildPropertyChangedListener
	{
		/// <summary>
		/// Works in three phases that must run in order: size the box, place and paint its frame,
		/// then fill the grid. The frame and grid both read iLayoutW/iLayoutH and the row and
		/// column counts set by the sizing phase.
		/// </summary>
		private void DrawLegendBox()
		{
			// Nothing is drawn and m_borderRect is left unchanged when the legend is hidden or no
			// renderer exists.
			if(!m_legendBox.m_bVisible)return;
			if(m_rd == null)return;
			// This combined list drives item counting and widths in both layouts, and it is also
			// the item source when categorization is None.
			List<Series.SeriesBase> listSeries = GetAllSeries();

			// These header texts are measured with the category font and later stored with a '_'
			// prefix so the drawing loops can recognise them as headers.
			string strFreeformPointLineSeriesTitle = "Freeform lines";
			string strPointLineSeriesTitle = "Point lines";
			string strSampleDataSeriesTitle = "Sample data";
			string strConstantLineSeriesTitle = "Constant lines";
			string strBarSeriesTitle = "Bars";
			string strBandsTitle = "Bands";

			int iTitleY = 0;
			int iLayoutW = 0;
			int iLayoutH = 0;

			int iLayoutColumns = 1;
			int iLayoutRows = 1;

			// Measuring a fixed sample string gives the line height of each font; the widths are
			// not used here.
			int iItemHeight = m_rd.MeasureString("Test", m_legendBox.m_fontItem).Height;
			int iCategoryHeight = m_rd.MeasureString("Test", m_legendBox.m_fontCategory).Height;
			int iSeriesOrYAxisHeight = iItemHeight;

			// With categorization on, headers and items share one row pitch, so the row height is
			// the taller of the two fonts. iTitleY then adds 10 px to the horizontal padding.
			if(m_legendBox.m_enumCategorization != LegendBoxCategorization.None)
			{
				iSeriesOrYAxisHeight = Math.Max(iItemHeight, iCategoryHeight);
				iTitleY = 10;
			}

			// This is the space between a cell's left edge and its text, reserved for the marker
			// and, if shown, the checkbox. For example, categorized with checkboxes it is 24 + 10
			// + 19 = 53 px.
			int iLegendBoxHorPadding = 24 + iTitleY;
			if(m_legendBox.m_bShowCheckboxes)
			{
				iLegendBoxHorPadding += 19;
			}

			// Starts at 0 so a legend with no visible titles still gets a sane column width.
			int iTextMaxWidth = 0;
			// Starting at Int32.MinValue means that when no header is measured, the Math.Max in
			// the width rule always picks the text width plus padding.
			int iShortLineMaxWidth = Int32.MinValue;
			int iTotalItemCount = 0;

			// These two end up holding the box's pixel height and width, including a 10 px margin,
			// not item counts; positioning and frame drawing use them as such.
			int iItemsPerLayoutColumn = 1;
			int iItemsPerLayoutRow = 1;
			int iColumnWidth = 1;

			// Each flag is set only when its type list has at least one series shown in the
			// legend, and it later decides whether that type's header row is added.
			bool bDoesFreeformPointLineSeriesExist = false;
			bool bDoesPointLinesSeriesExist = false;
			bool bDoesSampleDataSeriesExist = false;
			bool bDoesConstantLinesSeriesExist = false;
			bool bDoesBarSeriesExist = false;
			bool bDoesBandsExist = false;


			// Horizontal layouts count cells: every shown series and every header is one cell of
			// equal width.
			if(m_legendBox.m_enumLayout == LegendBoxLayout.Horizontal || m_legendBox.m_enumLayout == LegendBoxLayout.HorizontalRowSpan)
			{
				//Calculate LegendBox width and height based on text width and layout.
				#region LegendBox width and height calculation (calculate the maximum text width)
				iTotalItemCount = 0;
				// Counts the shown series and keeps the widest title in the item font.
				foreach(Series.SeriesBase seriesBase in listSeries)
				{
					if(seriesBase.m_title.m_bShowInLegendBox)
					{
						iTotalItemCount++;

						Rectangle rect = m_rd.MeasureString(seriesBase.m_title.m_strTitleText, m_legendBox.m_fontItem);

						if(rect.Width>iTextMaxWidth)iTextMaxWidth = rect.Width;
					}
				}
				// Each type contributes at most one header cell. The loop breaks at the first
				// shown series, so a type with no shown series gets no header and no flag.
				if(m_legendBox.m_enumCategorization == LegendBoxCategorization.SeriesType)
				{
					foreach(Series.SeriesBase seriesBase in m_listFreeformPointLineSeries)
					{
						if(seriesBase.m_title.m_bShowInLegendBox)
						{
							iTotalItemCount++;

							Rectangle rect = m_rd.MeasureString(strFreeformPointLineSeriesTitle, m_legendBox.m_fontCategory);

							if(rect.Width>iShortLineMaxWidth)iShortLineMaxWidth = rect.Width;

							bDoesFreeformPointLineSeriesExist = true;

							break;
						}
					}
					foreach(Series.SeriesBase seriesBase in m_listPointLineSeries)
					{
						if(seriesBase.m_title.m_bShowInLegendBox)
						{
							iTotalItemCount++;

							Rectangle rect = m_rd.MeasureString(strPointLineSeriesTitle, m_legendBox.m_fontCategory);

							if(rect.Width>iShortLineMaxWidth)iShortLineMaxWidth = rect.Width;

							bDoesPointLinesSeriesExist = true;

							break;
						}
					}
					foreach(Series.SeriesBase seriesBase in m_listSampleDataSeries)
					{
						if(seriesBase.m_title.m_bShowInLegendBox)
						{
							iTotalItemCount++;

							Rectangle rect = m_rd.MeasureString(strSampleDataSeriesTitle, m_legendBox.m_fontCategory);

							if(rect.Width>iShortLineMaxWidth)iShortLineMaxWidth = rect.Width;

							bDoesSampleDataSeriesExist = true;

							break;
						}
					}
					foreach(Series.SeriesBase seriesBase in m_listConstantLineSeries)
					{
						if(seriesBase.m_title.m_bShowInLegendBox)
						{
							iTotalItemCount++;

							Rectangle rect = m_rd.MeasureString(strConstantLineSeriesTitle, m_legendBox.m_fontCategory);

							if(rect.Width>iShortLineMaxWidth)iShortLineMaxWidth = rect.Width;

							bDoesConstantLinesSeriesExist = true;

							break;
						}
					}
					foreach(Series.SeriesBase seriesBase in m_listBarSeries)
					{
						if(seriesBase.m_title.m_bShowInLegendBox)
						{
							iTotalItemCount++;

							Rectangle rect = m_rd.MeasureString(strBarSeriesTitle, m_legendBox.m_fontCategory);

							if(rect.Width>iShortLineMaxWidth)iShortLineMaxWidth = rect.Width;

							bDoesBarSeriesExist = true;

							break;
						}
					}
					foreach(Series.Band band in m_listBands)
					{
						if(band.m_title.m_bShowInLegendBox)
						{
							iTotalItemCount++;

							Rectangle rect = m_rd.MeasureString(strBandsTitle, m_legendBox.m_fontCategory);

							if(rect.Width>iShortLineMaxWidth)iShortLineMaxWidth = rect.Width;

							bDoesBandsExist = true;

							break;
						}
					}
				}
				else if(m_legendBox.m_enumCategorization == LegendBoxCategorization.YAxes)
				{
					// Every Y axis adds a header cell, whether or not any of its series are shown.
					iTotalItemCount += m_listYAxes.Count;

					foreach(Axes.AxisY axes in m_listYAxes)
					{
						Rectangle rect = m_rd.MeasureString(axes.m_title.m_strTitleText, m_legendBox.m_fontCategory);
						if(rect.Width>iShortLineMaxWidth)iShortLineMaxWidth = rect.Width;
					}
				}

				// One width serves all columns, wide enough for the longest item plus padding or
				// for the longest header. For example, text 80 with padding 24 gives 104, but a
				// 120 px header makes it 120.
				iColumnWidth = Math.Max(iTextMaxWidth + iLegendBoxHorPadding, iShortLineMaxWidth);

				//Calculate the Legend contents height / width
				iLayoutColumns = iTotalItemCount;
				iLayoutRows = 1;
				// Row span triggers only when one row would be wider than the client. Example:
				// width 100, 10 cells, client 450 gives rows = ceil(1000/450) = 3 and columns =
				// floor(10/3) = 3. Since 3*3 < 10, the loop raises rows to 4 so the grid holds
				// every cell.
				if(iColumnWidth*iTotalItemCount>m_iClientSizeW && m_legendBox.m_enumLayout == LegendBoxLayout.HorizontalRowSpan)
				{
					iLayoutRows = (int)Math.Ceiling(((float)iColumnWidth*(float)iTotalItemCount)/m_iClientSizeW);
					// Capping rows at the item count keeps the column count at least 1 for a
					// non-empty legend.
					if(iLayoutRows > iTotalItemCount)iLayoutRows = iTotalItemCount;
					iLayoutColumns = (int)Math.Floor(((float)iTotalItemCount)/(iLayoutRows));

					// The columns > 0 guard stops the loop when the column count is zero.
					while(iLayoutColumns > 0 && iLayoutColumns*iLayoutRows < iTotalItemCount)
					{
						iLayoutRows++;
					}
				}

				// Cells start 5 px inside the box, so the extra 10 px leaves a 5 px margin on each
				// side.
				iItemsPerLayoutRow = (iLayoutRows*iSeriesOrYAxisHeight)+10;
				iItemsPerLayoutColumn = (iLayoutColumns*iColumnWidth)+10;

				#endregion
			}
			else if(m_legendBox.m_enumLayout == LegendBoxLayout.Vertical || m_legendBox.m_enumLayout == LegendBoxLayout.VerticalColumnSpan)
			{
				#region LegendBox width and height calculation
				// Vertical layouts work in pixel height first and convert it to a row count
				// afterwards.
				int iTotalHeightSeries = 0;
				//Calculate Legend height based on all series\band
				
				foreach(Series.SeriesBase seriesBase in listSeries)
				{
					if(seriesBase.m_title.m_bShowInLegendBox)
					{
						Rectangle rect = m_rd.MeasureString(seriesBase.m_title.m_strTitleText, m_legendBox.m_fontItem);
						// Each shown series adds one row of the shared row height, and the widest
						// title is tracked for the column width.
						iTotalHeightSeries += iSeriesOrYAxisHeight;
						if(rect.Width>iTextMaxWidth)iTextMaxWidth = rect.Width;
					}
				}

				//Calculate Legend height for categories
				int iTotalHeightCategories = 0;
				// Headers are measured here only for width; their height is added below per type.
				if(m_legendBox.m_enumCategorization == LegendBoxCategorization.SeriesType)
				{
					foreach(Series.SeriesBase seriesBase in m_listFreeformPointLineSeries)
					{
						if(seriesBase.m_title.m_bShowInLegendBox)
						{
							Rectangle rect = m_rd.MeasureString(strFreeformPointLineSeriesTitle, m_legendBox.m_fontCategory);
							if(rect.Width>iShortLineMaxWidth)iShortLineMaxWidth = rect.Width;
							bDoesFreeformPointLineSeriesExist = true;
							break;
						}
					}
					foreach(Series.SeriesBase seriesBase in m_listPointLineSeries)
					{
						if(seriesBase.m_title.m_bShowInLegendBox)
						{
							Rectangle rect = m_rd.MeasureString(strPointLineSeriesTitle, m_legendBox.m_fontCategory);
							if(rect.Width>iShortLineMaxWidth)iShortLineMaxWidth = rect.Width;
							bDoesPointLinesSeriesExist = true;
							break;
						}
					}
					foreach(Series.SeriesBase seriesBase in m_listSampleDataSeries)
					{
						if(seriesBase.m_title.m_bShowInLegendBox)
						{
							Rectangle rect = m_rd.MeasureString(strSampleDataSeriesTitle, m_legendBox.m_fontCategory);
							if(rect.Width>iShortLineMaxWidth)iShortLineMaxWidth = rect.Width;
							bDoesSampleDataSeriesExist = true;
							break;
						}
					}
					foreach(Series.SeriesBase seriesBase in m_listConstantLineSeries)
					{
						if(seriesBase.m_title.m_bShowInLegendBox)
						{
							Rectangle rect = m_rd.MeasureString(strConstantLineSeriesTitle, m_legendBox.m_fontCategory);
							if(rect.Width>iShortLineMaxWidth)iShortLineMaxWidth = rect.Width;
							bDoesConstantLinesSeriesExist = true;
							break;
						}
					}
					foreach(Series.SeriesBase seriesBase in m_listBarSeries)
					{
						if(seriesBase.m_title.m_bShowInLegendBox)
						{
							Rectangle rect = m_rd.MeasureString(strBarSeriesTitle, m_legendBox.m_fontCategory);
							if(rect.Width>iShortLineMaxWidth)iShortLineMaxWidth = rect.Width;
							bDoesBarSeriesExist = true;
							break;
						}
					}
					foreach(Series.Band band in m_listBands)
					{
						if(band.m_title.m_bShowInLegendBox)
						{
							Rectangle rect = m_rd.MeasureString(strBandsTitle, m_legendBox.m_fontCategory);
							if(rect.Width>iShortLineMaxWidth)iShortLineMaxWidth = rect.Width;
							bDoesBandsExist = true;
							break;
						}
					}
					//if series for type exist, increase the Legend size
					if(m_listPointLineSeries.Count>0)iTotalHeightCategories += iSeriesOrYAxisHeight;
					if(m_listFreeformPointLineSeries.Count>0)iTotalHeightCategories += iSeriesOrYAxisHeight;
					if(m_listSampleDataSeries.Count>0)iTotalHeightCategories += iSeriesOrYAxisHeight;
					if(m_listConstantLineSeries.Count>0)iTotalHeightCategories += iSeriesOrYAxisHeight;
					if(m_listBands.Count>0)iTotalHeightCategories += iSeriesOrYAxisHeight;
					if(m_listBarSeries.Count>0)iTotalHeightCategories += iSeriesOrYAxisHeight;
				}
				else if(m_legendBox.m_enumCategorization == LegendBoxCategorization.YAxes)
				{
					foreach(Axes.AxisY axes in m_listYAxes)
					{
						Rectangle rect = m_rd.MeasureString(axes.m_title.m_strTitleText, m_legendBox.m_fontCategory);
						if(rect.Width>iShortLineMaxWidth)iShortLineMaxWidth = rect.Width;
					}
					// Each Y axis adds one header row.
					iTotalHeightCategories += m_listYAxes.Count * iSeriesOrYAxisHeight;
				}

				//Total Legend height
				int iTotalHeight = iTotalHeightSeries + iTotalHeightCategories;

				// Same width rule as the horizontal layouts: the longer of item text plus padding
				// and header text.
				iColumnWidth = Math.Max(iTextMaxWidth + iLegendBoxHorPadding, iShortLineMaxWidth);

				// Converts the total height back into a line count, so a single column holds every
				// line.
				iLayoutRows = (int)((float)iTotalHeight/iSeriesOrYAxisHeight);
				// Column span triggers only when the single column is taller than the client.
				// Example: 25 lines of 20 px give 500 px; with client height 220, columns =
				// ceil(500/220) = 3 and rows = (int)(500/3/20) = 8. Since 3*8 < 25, the loop
				// raises columns to 4.
				if(iTotalHeight>m_iClientSizeH && m_legendBox.m_enumLayout == LegendBoxLayout.VerticalColumnSpan)
				{
					iLayoutColumns = (int)Math.Ceiling(((float)iTotalHeight)/m_iClientSizeH);
					iLayoutRows = (int)((float)iTotalHeight/iLayoutColumns/iSeriesOrYAxisHeight);
					while(iLayoutRows > 0 && iLayoutColumns * iLayoutRows < iTotalHeight/iSeriesOrYAxisHeight)
					{
						iLayoutColumns++;
					}
				}
				// Same 5 px margin on each side as the horizontal layouts.
				iItemsPerLayoutRow = (iLayoutRows*iSeriesOrYAxisHeight)+10;
				iItemsPerLayoutColumn = (iLayoutColumns*iColumnWidth)+10;

				#endregion
			}


			

			// iLayoutW and iLayoutH become the left and top of the box interior. The border is
			// drawn outside the interior, so edge positions are inset by the border width.
			// Centered positions subtract half the box size from half the client size.
			if(m_legendBox.m_enumPosition == LegendBoxPosition.TopLeft)
			{
				iLayoutW = m_legendBox.m_iBorderWidth;
				iLayoutH = m_legendBox.m_iBorderWidth;
			}
			else if(m_legendBox.m_enumPosition == LegendBoxPosition.TopCenter)
			{
				iLayoutW = m_iClientSizeW/2-iItemsPerLayoutColumn/2;
				iLayoutH = m_legendBox.m_iBorderWidth;
			}
			else if(m_legendBox.m_enumPosition == LegendBoxPosition.TopRight)
			{
				iLayoutW = m_iClientSizeW-iItemsPerLayoutColumn-m_legendBox.m_iBorderWidth;
				iLayoutH = m_legendBox.m_iBorderWidth;
			}
			else if(m_legendBox.m_enumPosition == LegendBoxPosition.BottomLeft)
			{
				iLayoutW = m_legendBox.m_iBorderWidth;
				iLayoutH = m_iClientSizeH-iItemsPerLayoutRow-m_legendBox.m_iBorderWidth;
			}
			else if(m_legendBox.m_enumPosition == LegendBoxPosition.BottomCenter)
			{
				iLayoutW = m_iClientSizeW/2-iItemsPerLayoutColumn/2;
				iLayoutH = m_iClientSizeH-iItemsPerLayoutRow-m_legendBox.m_iBorderWidth;
			}
			else if(m_legendBox.m_enumPosition == LegendBoxPosition.BottomRight)
			{
				iLayoutW = m_iClientSizeW-iItemsPerLayoutColumn-m_legendBox.m_iBorderWidth;
				iLayoutH = m_iClientSizeH-iItemsPerLayoutRow-m_legendBox.m_iBorderWidth;
			}
			else if(m_legendBox.m_enumPosition == LegendBoxPosition.LeftCenter)
			{
				iLayoutW = m_legendBox.m_iBorderWidth;
				iLayoutH = m_iClientSizeH/2-iItemsPerLayoutRow/2;
			}
			else if(m_legendBox.m_enumPosition == LegendBoxPosition.RightCenter)
			{
				iLayoutW = m_iClientSizeW-iItemsPerLayoutColumn-m_legendBox.m_iBorderWidth;
				iLayoutH = m_iClientSizeH/2-iItemsPerLayoutRow/2;
			}



			// The user offset is applied after anchoring, so it shifts the box relative to
			// whichever position was chosen.
			iLayoutW += m_legendBox.m_offset.X;
			iLayoutH += m_legendBox.m_offset.Y;

			#region Draw LegendBox
			// The shadow has the bordered box's outer size, shifted by the shadow offset. It is
			// painted first so the fill and border cover it.
			if(m_legendBox.m_shadow.m_bVisible)m_rd.DrawRect(
				new System.Drawing.RectangleF(
				iLayoutW + m_legendBox.m_shadow.m_offset.X - m_legendBox.m_iBorderWidth, 
				iLayoutH + m_legendBox.m_shadow.m_offset.Y - m_legendBox.m_iBorderWidth, 
				iItemsPerLayoutColumn + 2*m_legendBox.m_iBorderWidth, 
				iItemsPerLayoutRow + 2*m_legendBox.m_iBorderWidth), m_legendBox.m_shadow.m_color);

			// The fill covers only the interior; the border sits around it.
			DrawRectFill(new System.Drawing.RectangleF(
				iLayoutW, iLayoutH, 
				iItemsPerLayoutColumn, 
				iItemsPerLayoutRow), m_legendBox.m_fill, false);

			// The border is drawn as four bands outside the interior. The top and bottom bands
			// span the full width including corners, and the side bands span only the interior
			// height.
			if(m_legendBox.m_iBorderWidth>0)
			{
				m_rd.DrawRect(new System.Drawing.RectangleF(
					iLayoutW - m_legendBox.m_iBorderWidth, 
					iLayoutH - m_legendBox.m_iBorderWidth, 
					iItemsPerLayoutColumn + 2*m_legendBox.m_iBorderWidth,
					m_legendBox.m_iBorderWidth), m_legendBox.m_colorBorder);

				m_rd.DrawRect(new System.Drawing.RectangleF(
					iLayoutW - m_legendBox.m_iBorderWidth, 
					iLayoutH + iItemsPerLayoutRow, 
					iItemsPerLayoutColumn + 2*m_legendBox.m_iBorderWidth, 
					m_legendBox.m_iBorderWidth), m_legendBox.m_colorBorder);

				m_rd.DrawRect(new System.Drawing.RectangleF(
					iLayoutW - m_legendBox.m_iBorderWidth, 
					iLayoutH, 
					m_legendBox.m_iBorderWidth, 
					iItemsPerLayoutRow), m_legendBox.m_colorBorder);

				m_rd.DrawRect(new System.Drawing.RectangleF(
					iLayoutW+iItemsPerLayoutColumn, 
					iLayoutH, 
					m_legendBox.m_iBorderWidth, 
					iItemsPerLayoutRow), m_legendBox.m_colorBorder);
			}
			// The stored interior rectangle is also the clip used for the text and markers, so
			// nothing drawn for the grid spills into the border.
			m_legendBox.m_borderRect = new Rectangle(iLayoutW, iLayoutH, iItemsPerLayoutColumn, iItemsPerLayoutRow);
			#endregion

			//set clip rect limit
			m_rd.SetClipRect(m_legendBox.m_borderRect);

			//variable to states that particular legend item is Series
			int iLegendSeriesOnlyCount = 0;

			//legend categories and items
			List<TextWithDimensions> listStringsToDraw = new List<TextWithDimensions>();
			// This list holds one series per non-header string, in the same order. The n-th
			// non-underscore entry in listStringsToDraw belongs to listSeriesToDraw[n].
			List<Series.SeriesBase> listSeriesToDraw = new List<Series.SeriesBase>();
			//calculate category and item texts
			int iCount = 0;
			// With no series at all, the frame is still drawn but no grid content is, not even
			// Y-axis headers.
			if(listSeries.Count>0)
			{
				// Groups are emitted in a fixed type order, each preceded by its header when its
				// flag is set.
				if(m_legendBox.m_enumCategorization == LegendBoxCategorization.SeriesType)
				{
					if(bDoesFreeformPointLineSeriesExist)listStringsToDraw.Add(new TextWithDimensions("_"+strFreeformPointLineSeriesTitle, Rectangle.Empty));
					foreach(Series.SeriesBase seriesBase in m_listFreeformPointLineSeries)
					{
						if(seriesBase.m_title.m_bShowInLegendBox)
						{
							listStringsToDraw.Add(
								new TextWithDimensions(seriesBase.m_title.m_strTitleText, Rectangle.Empty));
							listSeriesToDraw.Add((Series.SeriesBase)seriesBase);
						}
					}
					if(bDoesPointLinesSeriesExist)listStringsToDraw.Add(new TextWithDimensions("_"+strPointLineSeriesTitle, Rectangle.Empty));
					foreach(Series.SeriesBase seriesBase in m_listPointLineSeries)
					{
						if(seriesBase.m_title.m_bShowInLegendBox)
						{
							listStringsToDraw.Add(
								new TextWithDimensions(seriesBase.m_title.m_strTitleText, Rectangle.Empty));
							listSeriesToDraw.Add((Series.SeriesBase)seriesBase);
						}
					}
					if(bDoesSampleDataSeriesExist)listStringsToDraw.Add(new TextWithDimensions("_"+strSampleDataSeriesTitle, Rectangle.Empty));
					foreach(Series.SeriesBase seriesBase in m_listSampleDataSeries)
					{
						if(seriesBase.m_title.m_bShowInLegendBox)
						{
							listStringsToDraw.Add(
								new TextWithDimensions(seriesBase.m_title.m_strTitleText, Rectangle.Empty));
							listSeriesToDraw.Add((Series.SeriesBase)seriesBase);
						}
					}
					if(bDoesConstantLinesSeriesExist)listStringsToDraw.Add(new TextWithDimensions("_"+strConstantLineSeriesTitle, Rectangle.Empty));
					foreach(Series.SeriesBase seriesBase in m_listConstantLineSeries)
					{
						if(seriesBase.m_title.m_bShowInLegendBox)
						{
							listStringsToDraw.Add(
								new TextWithDimensions(seriesBase.m_title.m_strTitleText, Rectangle.Empty));
							listSeriesToDraw.Add((Series.SeriesBase)seriesBase);
						}
					}
					if(bDoesBarSeriesExist)listStringsToDraw.Add(new TextWithDimensions("_"+strBarSeriesTitle, Rectangle.Empty));
					foreach(Series.SeriesBase seriesBase in m_listBarSeries)
					{
						if(seriesBase.m_title.m_bShowInLegendBox)
						{
							listStringsToDraw.Add(
								new TextWithDimensions(seriesBase.m_title.m_strTitleText, Rectangle.Empty));
							listSeriesToDraw.Add((Series.SeriesBase)seriesBase);
						}
					}
					if(bDoesBandsExist)listStringsToDraw.Add(new TextWithDimensions("_"+strBandsTitle, Rectangle.Empty));
					foreach(Series.Band band in m_listBands)
					{
						if(band.m_title.m_bShowInLegendBox)
						{
							listStringsToDraw.Add(
								new TextWithDimensions(band.m_title.m_strTitleText, Rectangle.Empty));
							listSeriesToDraw.Add((Series.SeriesBase)band);
						}
					}
				}
				else if(m_legendBox.m_enumCategorization == LegendBoxCategorization.YAxes)
				{
					// Each axis header is added even when none of its series are shown, matching
					// the cell count used for sizing.
					foreach(Axes.AxisY axisY in m_listYAxes)
					{
						listStringsToDraw.Add(new TextWithDimensions("_"+axisY.m_title.m_strTitleText, Rectangle.Empty));

						List<Series.SeriesBase> listSeriesOfYAxis = GetSeriesOfAxisY(axisY);
						
						foreach(Series.SeriesBase seriesBase in listSeriesOfYAxis)
						{
							if(seriesBase.m_title.m_bShowInLegendBox)
							{
								listStringsToDraw.Add(
									new TextWithDimensions(seriesBase.m_title.m_strTitleText, Rectangle.Empty));
								listSeriesToDraw.Add((Series.SeriesBase)seriesBase);
							}
						}
					}
				}
				else
				{
					// Without categorization, the legend is a flat list in the order GetAllSeries
					// returns.
					foreach(Series.SeriesBase seriesBase in listSeries)
					{
						if(seriesBase.m_title.m_bShowInLegendBox)
						{
							listStringsToDraw.Add(new TextWithDimensions(seriesBase.m_title.m_strTitleText, Rectangle.Empty));
							listSeriesToDraw.Add(seriesBase);
						}
					}
				}

				// Horizontal layouts fill the grid row by row.
				if(m_legendBox.m_enumLayout == LegendBoxLayout.HorizontalRowSpan || 
					m_legendBox.m_enumLayout == LegendBoxLayout.Horizontal)
				{
					List<BatchTextDrawItem> batchTextDrawItems = new List<BatchTextDrawItem>();

					// iCount walks listStringsToDraw across the whole grid. Once it runs out, the
					// inner loop breaks and each later row breaks at once.
					for(int iRowStore = 0; iRowStore < iLayoutRows; iRowStore++)
					{
						for(int iColumnStore = 0; iColumnStore < iLayoutColumns; iColumnStore++)
						{
							if(iCount>=listStringsToDraw.Count)break;
							bool bDrawMarker;
							// A leading '_' marks a header. The prefix is stripped and the text is
							// placed at the cell's top-left plus 5 px in the category font and
							// colour, with no marker.
							if(listStringsToDraw[iCount].m_strText.Length>0 && listStringsToDraw[iCount].m_strText[0]=='_')
							{
								bDrawMarker = false;
								string strText = listStringsToDraw[iCount].m_strText.Substring(1, listStringsToDraw[iCount].m_strText.Length-1);	

								batchTextDrawItems.Add(new BatchTextDrawItem(
									strText,
									new PointInt(
									5+iColumnStore*iColumnWidth+iLayoutW, 
									5+iRowStore*iSeriesOrYAxisHeight+iLayoutH
									),
									m_legendBox.m_fontCategory,
									m_legendBox.m_colorCategory,
									Alignment.Far, Alignment.Far, 
									0, ref listStringsToDraw[iCount].m_rectTextMeasured
									));
							}
							else
							{
								bDrawMarker = true;

								// The item colour comes from the legend settings unless series
								// title colours are requested, in which case the matching series
								// supplies it.
								Color color = m_legendBox.m_colorItem;
								if(m_legendBox.m_bUseSeriesTitlesColors)color = listSeriesToDraw[iLegendSeriesOnlyCount].m_title.m_color;

								// The checkbox is vertically centred on the row with a 7 px
								// offset. ciCheckBoxWidthTotal is the x where the item text
								// starts. The marker area is the 20 px ending 4 px before the
								// text, and the checkbox sits a further 4 px left of that.
								// Example: with padding 24, text starts at cell + 29 and the
								// marker at cell + 5.
								int iCheckBoxY = 5+ iRowStore*iSeriesOrYAxisHeight +iLayoutH+iSeriesOrYAxisHeight/2-7;
								int ciCheckBoxWidthTotal = 5+iColumnStore*iColumnWidth+iLegendBoxHorPadding+iLayoutW;
								int ciCheckBoxRectX = ciCheckBoxWidthTotal-20-4-ciLegendBoxCheckBoxSize-4;

								// Centres the item text in the row, which can be taller than the
								// item font when headers use a larger font.
								int ciStringY = 5+iRowStore*iSeriesOrYAxisHeight+iLayoutH+iSeriesOrYAxisHeight/2-iItemHeight/2;

								// Passes the series, its text and the precomputed checkbox, marker
								// and text positions, with the marker area sized 20 px by the row
								// height. The shared batch list is handed over by reference.
								DrawLegendBoxSeriesItem(
									listSeriesToDraw[iLegendSeriesOnlyCount],
									listStringsToDraw[iCount].m_strText,
									color,
									m_legendBox.m_fontItem,
									ciCheckBoxRectX,
									iCheckBoxY,
									ciLegendBoxCheckBoxSize,
									ciCheckBoxWidthTotal-20-4,
									5+iRowStore*iSeriesOrYAxisHeight+iSeriesOrYAxisHeight/2+iLayoutH,
									20,
									iSeriesOrYAxisHeight,
									ciCheckBoxWidthTotal,
									ciStringY,
									m_legendBox.m_bShowCheckboxes,
									ref batchTextDrawItems);
							}
							// Only series entries advance this counter, which keeps it aligned
							// with listSeriesToDraw while headers are skipped.
							if(bDrawMarker)iLegendSeriesOnlyCount++;
							iCount++;
						}
					}

					// All collected text is drawn in one call after the grid is laid out.
					m_rd.DrawRotatedStringBatch(batchTextDrawItems);
				}
				else if(m_legendBox.m_enumLayout == LegendBoxLayout.Vertical ||
					m_legendBox.m_enumLayout == LegendBoxLayout.VerticalColumnSpan)
				{
					List<BatchTextDrawItem> batchTextDrawItems = new List<BatchTextDrawItem>();

					// Vertical layouts fill the grid column by column, so entries run top to
					// bottom and then continue in the next column.
					for(int iColumnStore = 0; iColumnStore < iLayoutColumns; iColumnStore++)
					{
						for(int iRowStore = 0; iRowStore < iLayoutRows; iRowStore++)
						{
							if(iCount>=listStringsToDraw.Count)break;
							bool bDrawMarker;
							// Same header detection and drawing as in the horizontal branch.
							if(listStringsToDraw[iCount].m_strText.Length>0 && listStringsToDraw[iCount].m_strText[0]=='_')
							{	
								bDrawMarker = false;
								string strText = listStringsToDraw[iCount].m_strText.Substring(1, listStringsToDraw[iCount].m_strText.Length-1);	

								batchTextDrawItems.Add(new BatchTextDrawItem(
									strText,
									new PointInt(
									5+iColumnStore*iColumnWidth+iLayoutW, 
									5+iRowStore*iSeriesOrYAxisHeight+iLayoutH
									),
									m_legendBox.m_fontCategory,
									m_legendBox.m_colorCategory,
									Alignment.Far, Alignment.Far, 
									0, ref listStringsToDraw[iCount].m_rectTextMeasured
									));
							}
							else
							{
								bDrawMarker = true;								
								Color color = m_legendBox.m_colorItem;
								if(m_legendBox.m_bUseSeriesTitlesColors)color = listSeriesToDraw[iLegendSeriesOnlyCount].m_title.m_color;

								// Same cell geometry as the horizontal branch: centred checkbox,
								// text x after the padding, and marker and checkbox placed left of
								// the text.
								int iCheckBoxY = 5+ iRowStore*iSeriesOrYAxisHeight +iLayoutH+iSeriesOrYAxisHeight/2-7;
								int ciCheckBoxWidthTotal = 5+iColumnStore*iColumnWidth+iLegendBoxHorPadding+iLayoutW;
								int ciStringY = 5+iRowStore*iSeriesOrYAxisHeight+iLayoutH+iSeriesOrYAxisHeight/2-iItemHeight/2;
								int ciCheckBoxRectX = ciCheckBoxWidthTotal-20-4-ciLegendBoxCheckBoxSize-4;

								DrawLegendBoxSeriesItem(
									listSeriesToDraw[iLegendSeriesOnlyCount],
									listStringsToDraw[iCount].m_strText,
									color,
									m_legendBox.m_fontItem,
									ciCheckBoxRectX,
									iCheckBoxY,
									ciLegendBoxCheckBoxSize,
									ciCheckBoxWidthTotal-20-4,
									5+iRowStore*iSeriesOrYAxisHeight+iSeriesOrYAxisHeight/2+iLayoutH,
									20,
									iSeriesOrYAxisHeight,
									ciCheckBoxWidthTotal,
									ciStringY,
									m_legendBox.m_bShowCheckboxes,
									ref batchTextDrawItems);
							}
							// Advances only for series entries, keeping the parallel lists
							// aligned.
							if(bDrawMarker)iLegendSeriesOnlyCount++;
							iCount++;
						}
					}

					// Draws the batched text once for the whole vertical grid.
					m_rd.DrawRotatedStringBatch(batchTextDrawItems);
				}
			}

			// Clears the clip so later chart drawing is not confined to the legend area.
			m_rd.SetClipRect(Rectangle.Empty);
		}
	}
}
