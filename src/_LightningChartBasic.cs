/*
 * Lays out and draws a scroll bar, places the chart title, and converts between axis values and
 * pixel coordinates using the graph margins and client size held on the control. DrawScrollBar
 * works out the bar, button and scroll box rectangles and stores them on the scroll bar. It builds
 * each cached draw data object only when that field is null, then draws through m_rd with clipping
 * switched off until it returns. Every horizontal conversion uses one scale: plot width (client
 * width minus 1 minus both margins) over the axis range, and a zero range gives scale 0.
 * GetGraphSegmentInfo splits the graph height into one segment per Y axis when the layout is
 * stacked.
 */
namespace Arction.LightningChartBasic {
    using System.Drawing;
    using Arction.LightningChartBasic.Axes;

    /// <summary>
    /// Chart control.
    /// </summary>
    public partial class LightningChartBasic : global::System.Windows.Forms.UserControl, IChildPropertyChangedListener {
        /// <summary>
        /// Returns at once when the bar is hidden, so the stored rectangles keep their last values.
        /// Rectangles are rewritten on every visible draw, but the m_dd fields are built only when
        /// null, so new geometry or pressed state shows only after those fields are cleared.
        /// </summary>
        void DrawScrollBar(ScrollBar scrollBar) {
            bool bDraw = scrollBar.m_bVisible;
            if (!bDraw)
                return;

            // Calculate scroll bar placement using scroll bar alignment property.
            int iBarX = scrollBar.m_offset.X;
            // With an alignment other than the three below, offset and size are used as absolute
            // placement; the aligned cases treat the offset as relative to the graph and stretch
            // the width to the graph width, ignoring m_size.Width.
            int iBarWidth = scrollBar.m_size.Width;
            int iBarY = scrollBar.m_offset.Y;
            int iBarHeight = scrollBar.m_size.Height;

            switch (scrollBar.m_alignment) {
                case ScrollBarAlignment.AboveGraph:
                    iBarX += m_iGraphMarginLeft;
                    iBarWidth = m_iClientSizeW - m_iGraphMarginLeft - m_iGraphMarginRight;
                    // The bar's bottom edge sits on the graph's top margin: top margin 40 and
                    // height 16 give y = 24 plus the Y offset.
                    iBarY += m_iGraphMarginTop - scrollBar.m_size.Height;
                    break;
                case ScrollBarAlignment.BelowGraph:
                    iBarX += m_iGraphMarginLeft;
                    iBarWidth = m_iClientSizeW - m_iGraphMarginLeft - m_iGraphMarginRight;
                    // The bar's top edge sits where the bottom margin begins, so it lies just
                    // under the graph.
                    iBarY += m_iClientSizeH - m_iGraphMarginBottom;
                    break;
                case ScrollBarAlignment.GraphCenter:
                    iBarX += m_iGraphMarginLeft;
                    iBarWidth = m_iClientSizeW - m_iGraphMarginLeft - m_iGraphMarginRight;
                    // Centred between graph top and graph bottom: top 40, client height 400,
                    // bottom 60 give (40 + 340) / 2 - 8 = 182 for a 16 pixel bar.
                    iBarY += (m_iGraphMarginTop + (m_iClientSizeH - m_iGraphMarginBottom)) / 2 - scrollBar.m_size.Height / 2;
                    break;
            }

            // Draw buttons

            bool bDrawScrollBox = true;
            int iScrollBoxX = 0;
            int iScrollBoxY = 0;
            int iScrollBoxWidth = 0;
            int iScrollBoxHeight = 0;

            int iScrollAreaWidth = 0;

            int iButtonWidth = scrollBar.m_buttonOptions.m_iWidth;
            int iButtonHeight = scrollBar.m_buttonOptions.m_iHeight;
            // Buttons are centred vertically in the bar; an odd height difference loses its half
            // pixel to integer division.
            int iButtonY = iBarY + (iBarHeight - iButtonHeight) / 2;

            bool bFillButtonWidthAndHeight = scrollBar.m_buttonOptions.m_bAutoSize;

            // Auto size makes each button a square as tall as the bar and aligned to its top.
            if (bFillButtonWidthAndHeight) {
                iButtonWidth = iBarHeight;
                iButtonHeight = iButtonWidth;
                iButtonY = iBarY;
            }

            // The shape is the button less the border on both sides, truncated after doubling:
            // button 16 with border 1.5 gives 16 - 3 = 13.
            scrollBar.m_buttonOptions.m_buttonShape.m_fWidth = iButtonWidth - (int)(2 * scrollBar.m_buttonOptions.m_buttonShape.m_fBorderWidth);
            scrollBar.m_buttonOptions.m_buttonShape.m_fHeight = iButtonHeight - (int)(2 * scrollBar.m_buttonOptions.m_buttonShape.m_fBorderWidth);

            // scroll box draw data might not be needed if the scroll box size would be too small
            // so we will calculate things now
            iScrollAreaWidth = iBarWidth - iButtonWidth * 2;

            // A large change wider than the value range would need a box wider than the track, so
            // no box is drawn or stored.
            if (scrollBar.m_ulLargeChange > scrollBar.m_ulMaximum - scrollBar.m_ulMinimum) {
                // the scroll box would be too large - skip it
                bDrawScrollBox = false;
            } else {
                // measure scroll box width
                iScrollBoxWidth = (int)((ulong)(iScrollAreaWidth * (long)scrollBar.m_ulLargeChange) / (scrollBar.m_ulMaximum - scrollBar.m_ulMinimum));
                // The box width is the track width scaled by large change over range: track 200,
                // change 10, range 100 give 20. It is then raised to at least 10 pixels.
                if (iScrollBoxWidth < 1)
                    iScrollBoxWidth = 1;

                // set min scroll box width
                iScrollBoxWidth = iScrollBoxWidth >= 10 ? iScrollBoxWidth : 10;

                // measure scroll box position

                int iScrollBoxOffset = (int)scrollBar.m_scrollBoxOptions.m_buttonShape.m_fBorderWidth;

                // Position is the track width scaled by (value - minimum) over range: value 50 of
                // 0..100 on a 200 pixel track gives 100. The next line caps it so the box's right
                // edge stays in the track, so a 20 pixel box stops at 180.
                int iScrollBoxPosToX = (int)((ulong)((long)(scrollBar.m_ulValue - scrollBar.m_ulMinimum) * iScrollAreaWidth) / (scrollBar.m_ulMaximum - scrollBar.m_ulMinimum));
                iScrollBoxPosToX = iScrollBoxPosToX <= iScrollAreaWidth - iScrollBoxWidth ? iScrollBoxPosToX : iScrollAreaWidth - iScrollBoxWidth;

                // Track positions start after the first button, so the box never covers it.
                iScrollBoxX = iBarX + iButtonWidth + iScrollBoxPosToX;

                iScrollBoxHeight = scrollBar.m_scrollBoxOptions.m_iHeight;
                // Auto size makes the box as tall as the bar, otherwise its configured height is
                // used.
                if (scrollBar.m_scrollBoxOptions.m_bAutoSize)
                    iScrollBoxHeight = iBarHeight;

                // The box shape is inset by the box border width, truncated to whole pixels, on
                // every side.
                scrollBar.m_scrollBoxOptions.m_buttonShape.m_fWidth = iScrollBoxWidth - 2 * iScrollBoxOffset;
                scrollBar.m_scrollBoxOptions.m_buttonShape.m_fHeight = iScrollBoxHeight - 2 * iScrollBoxOffset;

                iScrollBoxY = iBarY + (iBarHeight - iScrollBoxHeight) / 2;
            }

            // reset so we can draw buttons that might lierally stick out of chart control client area
            // for example if buttons is drawn on graph segment and scrollbar gets moved over the yaxis
            Rectangle rectClipOld = m_rd.GetClipRect();
            // Clipping is cleared so buttons that stick out of the client area still draw; the old
            // clip is saved here and must be restored at the end.
            m_rd.SetClipRect(Rectangle.Empty);

            // all button drawing is done relative top-left corner of scrollbar
            PointFloat ptZero = new PointFloat(0, 0);
            // The background at the end is drawn at ptZero shifted by this offset, i.e. at the
            // bar's top-left corner.
            PointInt ptCoordOffset = new PointInt(iBarX, iBarY);

            // store scrollbar rect
            scrollBar.m_rectBar = new Rectangle(iBarX, iBarY, iBarWidth, iBarHeight);
            // and the button and scroll box rects, which the bar hit-tests its input against
            scrollBar.m_rectButton1 = new Rectangle(iBarX, iButtonY, iButtonWidth, iButtonHeight);
            // The second button sits flush with the bar's right end.
            scrollBar.m_rectButton2 = new Rectangle(iBarX + iBarWidth - iButtonWidth, iButtonY, iButtonWidth, iButtonHeight);
            // When no box is drawn the stored box rectangle is empty, so it holds no points.
            scrollBar.m_rectScrollBox = bDrawScrollBox ? new Rectangle(iScrollBoxX, iScrollBoxY, iScrollBoxWidth, iScrollBoxHeight) : Rectangle.Empty;

            // build focus rect
            if (scrollBar.m_bFocused && scrollBar.m_ddFocusRect == null) {
                // Half the line width moves the focus line outward so its stroke lies outside the
                // bar: line width 2 starts it 1 pixel up and left and makes it 2 pixels larger.
                float fFocusRectOffset = scrollBar.m_lineStyle.m_fWidth / 2.0f;
                float fOffset = 0.0f;
                if (scrollBar.m_border.m_style == BorderType.Outer) {
                    // put the focus rect outside the scrollbar
                    fFocusRectOffset += scrollBar.m_border.m_fWidth;
                    fOffset = scrollBar.m_border.m_fWidth;
                }
                scrollBar.m_ddFocusRect = m_rd.MakeBorderRectDrawData(new RectangleF(iBarX - fFocusRectOffset, iBarY - fFocusRectOffset,
                                                            iBarWidth + 2.0f * fOffset + scrollBar.m_lineStyle.m_fWidth, iBarHeight + 2.0f * fOffset + scrollBar.m_lineStyle.m_fWidth), scrollBar.m_lineStyle);
            }

            // build button draw data
            if (scrollBar.m_ddButton1 == null || scrollBar.m_ddButton2 == null) {
                // will need to swap colors for buttons
                Color colorSave1 = scrollBar.m_buttonOptions.m_buttonShape.m_color1;
                // Both buttons share one shape object, so its colors are swapped for a pressed
                // button and put back after each build, leaving the options unchanged.
                Color colorSave2 = scrollBar.m_buttonOptions.m_buttonShape.m_color2;

                if (scrollBar.m_bButton1Down) {
                    scrollBar.m_buttonOptions.m_buttonShape.m_color1 = colorSave2;
                    scrollBar.m_buttonOptions.m_buttonShape.m_color2 = colorSave1;
                }
                // Each button is a shape list of one point placed at the button centre.
                scrollBar.m_ddButton1 = m_rd.MakeShapeListDrawData(new PointFloat[1] { new PointFloat(iBarX + iButtonWidth / 2, iButtonY + iButtonHeight / 2) },
                    scrollBar.m_buttonOptions.m_buttonShape);
                // swap colors back
                scrollBar.m_buttonOptions.m_buttonShape.m_color1 = colorSave1;
                scrollBar.m_buttonOptions.m_buttonShape.m_color2 = colorSave2;

                // The second button gets the same swap only when it is pressed itself.
                if (scrollBar.m_bButton2Down) {
                    scrollBar.m_buttonOptions.m_buttonShape.m_color1 = colorSave2;
                    scrollBar.m_buttonOptions.m_buttonShape.m_color2 = colorSave1;
                }
                scrollBar.m_ddButton2 = m_rd.MakeShapeListDrawData(new PointFloat[1] { new PointFloat(iBarX + iBarWidth - iButtonWidth / 2, iButtonY + iButtonHeight / 2) },
                    scrollBar.m_buttonOptions.m_buttonShape);
                // swap colors back
                scrollBar.m_buttonOptions.m_buttonShape.m_color1 = colorSave1;
                scrollBar.m_buttonOptions.m_buttonShape.m_color2 = colorSave2;
            }

            // build button icon data
            if (scrollBar.m_ddButton1Icon == null || scrollBar.m_ddButton2Icon == null) {
                // will need to rotate the button symbol
                float fAngleSave = scrollBar.m_buttonOptions.m_symbol.m_fAngle;
                // The first icon is drawn turned by 180 degrees and the angle is put back before
                // the second, so the two icons point in opposite directions.
                scrollBar.m_buttonOptions.m_symbol.m_fAngle += 180;

                // when button is pressed the icon should 1 pixel in horiz and vert dir
                int iOffsetX = 0;
                int iOffsetY = 0;
                if (scrollBar.m_bButton1Down) {
                    // A pressed button shows its icon one pixel right and down.
                    iOffsetX = 1;
                    iOffsetY = 1;
                }

                if (scrollBar.m_buttonOptions.m_symbol.m_enumShape == Shape.Bitmap) {
                    // A bitmap symbol needs a live texture before its draw data is made, so a
                    // missing or disposed texture is created again from the bitmap and alpha
                    // level.
                    if (scrollBar.m_buttonOptions.m_symbol.m_texture == null || m_rd.IsTextureDisposed(scrollBar.m_buttonOptions.m_symbol.m_texture))
                        scrollBar.m_buttonOptions.m_symbol.m_texture = m_rd.CreateTexture(scrollBar.m_buttonOptions.m_symbol.m_bitmapImage,
                            scrollBar.m_buttonOptions.m_symbol.m_btBitmapAlphaLevel);
                }

                scrollBar.m_ddButton1Icon = m_rd.MakeShapeListDrawData(new PointFloat[1] { new PointFloat(iBarX + iButtonWidth / 2 + iOffsetX,
                                                                        iButtonY + iButtonHeight / 2 + iOffsetY) }, scrollBar.m_buttonOptions.m_symbol);

                scrollBar.m_buttonOptions.m_symbol.m_fAngle = fAngleSave;

                iOffsetX = 0;
                iOffsetY = 0;
                // The offset is reset so the second icon moves only when the second button is
                // pressed.
                if (scrollBar.m_bButton2Down) {
                    iOffsetX = 1;
                    iOffsetY = 1;
                }
                scrollBar.m_ddButton2Icon = m_rd.MakeShapeListDrawData(new PointFloat[1] { new PointFloat(iBarX + iBarWidth - iButtonWidth / 2 + iOffsetX,
                                                            iButtonY + iButtonHeight / 2 + iOffsetY) }, scrollBar.m_buttonOptions.m_symbol);
            }


            // build scroll box draw data
            if (scrollBar.m_ddScrollBox == null) {
                // While the box is being dragged its colors are swapped to look pressed, and
                // restored after the draw data is built.
                Color colorSave1 = scrollBar.m_scrollBoxOptions.m_buttonShape.m_color1;
                Color colorSave2 = scrollBar.m_scrollBoxOptions.m_buttonShape.m_color2;

                if (scrollBar.m_bDraggingScrollBox) {
                    scrollBar.m_scrollBoxOptions.m_buttonShape.m_color1 = colorSave2;
                    scrollBar.m_scrollBoxOptions.m_buttonShape.m_color2 = colorSave1;
                }
                scrollBar.m_ddScrollBox = m_rd.MakeShapeListDrawData(new PointFloat[1] { new PointFloat(iScrollBoxX + iScrollBoxWidth / 2, iScrollBoxY + iScrollBoxHeight / 2) },
                    scrollBar.m_scrollBoxOptions.m_buttonShape);

                if (scrollBar.m_bDraggingScrollBox) {
                    scrollBar.m_scrollBoxOptions.m_buttonShape.m_color1 = colorSave1;
                    scrollBar.m_scrollBoxOptions.m_buttonShape.m_color2 = colorSave2;
                }
            }

            // The focus rect is drawn first, before the bar's background and border.
            if (scrollBar.m_bFocused)
                m_rd.DrawWithDrawData(scrollBar.m_ddFocusRect);

            // Fills the bar and draws its border from the bar's own border style, width and
            // colors.
            DrawRectFillRotatedBordered(new SizeInt(iBarWidth, iBarHeight), scrollBar.m_backgroundFill,
                false, 0, scrollBar.m_border.m_style, scrollBar.m_border.m_fWidth, scrollBar.m_border.m_color1,
                    scrollBar.m_border.m_color2, ptZero, ptCoordOffset);


            bool bAntialias = false;
            // Button shapes are antialiased only in the oval style.
            if (scrollBar.m_buttonOptions.m_style == ScrollButtonStyle.Oval)
                bAntialias = true;

            if (bAntialias) m_rd.EnableAntiAlias(true);
            m_rd.DrawWithDrawData(scrollBar.m_ddButton1);
            m_rd.DrawWithDrawData(scrollBar.m_ddButton2);
            // Icons are always drawn antialiased: this turns antialiasing on when the buttons did
            // not need it, and the next state change turns it off for the calls that follow.
            if (!bAntialias) m_rd.EnableAntiAlias(true);
            m_rd.DrawWithDrawData(scrollBar.m_ddButton1Icon);
            m_rd.DrawWithDrawData(scrollBar.m_ddButton2Icon);
            m_rd.EnableAntiAlias(false);

            if (bDrawScrollBox) {
                // The box gets antialiasing only in the oval style, and it is switched off again
                // right after.
                if (scrollBar.m_scrollBoxOptions.m_style == ScrollButtonStyle.Oval)
                    m_rd.EnableAntiAlias(true);
                m_rd.DrawWithDrawData(scrollBar.m_ddScrollBox);
                if (scrollBar.m_scrollBoxOptions.m_style == ScrollButtonStyle.Oval)
                    m_rd.EnableAntiAlias(false);
            }

            // restore the clip rect
            m_rd.SetClipRect(rectClipOld);
        }

        /// <summary>
        /// The vertical group is picked from enum ranges, so it depends on all top alignments lying
        /// between TopLeft and TopLeftMargin and all bottom ones between BottomLeft and
        /// BottomLeftMargin; other values go to the middle.
        /// </summary>
        ChartTitlePosition CalculateTitlePosition() {
            ChartTitlePosition p = new ChartTitlePosition();

            p.TextVertAlign = Alignment.Center;

            int iY = 0;
            int iOffsetTop = 0;
            int iOffsetbotttom = 0;

            // calculate title Y position
            if (m_title.m_enumAlign >= ChartTitleAlignment.TopLeft && m_title.m_enumAlign <= ChartTitleAlignment.TopLeftMargin) {
                // draw on top of the graph
                if (m_XAxis.m_bVisible && m_XAxis.m_dPositionInPercents == 0) {
                    iOffsetTop += m_XAxis.m_iAxisThickness;

                    if (m_XAxis.m_majorTickStyle.m_bVisible && m_XAxis.m_majorTickStyle.m_enumAlignment == Alignment.Near)
                        iOffsetTop += m_XAxis.m_majorTickStyle.m_iLineLength;
                    else if (m_XAxis.m_majorTickStyle.m_bVisible && m_XAxis.m_majorTickStyle.m_enumAlignment == Alignment.Center)
                        iOffsetTop += m_XAxis.m_majorTickStyle.m_iLineLength;

                    // The tick extent is kept so labels centred on the axis add only what sticks
                    // out past the ticks: tick extent 8 and label height 20 add 20 / 2 - 8 = 2.
                    iOffsetbotttom = iOffsetTop;

                    if (m_XAxis.m_enumLabelsPos == Alignment.Near) {
                        iOffsetTop += m_XAxis.m_iLabelTickGap + m_XAxis.m_iLabelsDimensionsHeight;
                    } else if (m_XAxis.m_enumLabelsPos == Alignment.Center) {
                        if (m_XAxis.m_iLabelsDimensionsHeight / 2 > iOffsetbotttom)
                            iOffsetTop += (m_XAxis.m_iLabelsDimensionsHeight / 2 - iOffsetbotttom);
                    }
                }

                // The title is centred in what is left of the top margin: margin 50 with 10 taken
                // gives y = 20.
                iY = (m_iGraphMarginTop - iOffsetTop) / 2;
            } else if (m_title.m_enumAlign >= ChartTitleAlignment.BottomLeft && m_title.m_enumAlign <= ChartTitleAlignment.BottomLeftMargin) {
                // draw below the graph
                if (m_XAxis.m_bVisible && m_XAxis.m_dPositionInPercents == 100) {
                    iOffsetbotttom += m_XAxis.m_iAxisThickness;

                    if (m_XAxis.m_majorTickStyle.m_bVisible && m_XAxis.m_majorTickStyle.m_enumAlignment == Alignment.Far)
                        iOffsetbotttom += m_XAxis.m_majorTickStyle.m_iLineLength;
                    else if (m_XAxis.m_majorTickStyle.m_bVisible && m_XAxis.m_majorTickStyle.m_enumAlignment == Alignment.Center)
                        iOffsetbotttom += m_XAxis.m_majorTickStyle.m_iLineLength;

                    iOffsetTop = iOffsetbotttom;

                    if (m_XAxis.m_enumLabelsPos == Alignment.Far) {
                        iOffsetbotttom += m_XAxis.m_iLabelTickGap + m_XAxis.m_iLabelsDimensionsHeight;
                    } else if (m_XAxis.m_enumLabelsPos == Alignment.Center) {
                        if (m_XAxis.m_iLabelsDimensionsHeight / 2 > iOffsetTop)
                            iOffsetbotttom += (m_XAxis.m_iLabelsDimensionsHeight / 2 - iOffsetTop);
                    }
                }

                // Equal to client height minus half the free bottom margin: height 400, margin 60,
                // offset 10 give (800 - 50) / 2 = 375.
                iY = (2 * m_iClientSizeH - (m_iGraphMarginBottom - iOffsetbotttom)) / 2;
            } else {
                // draw in the middle of the graph
                iY = m_iClientSizeH / 2;
            }

            // calculate title X position
            if (m_title.m_enumAlign == ChartTitleAlignment.TopLeft || m_title.m_enumAlign == ChartTitleAlignment.BottomLeft) {
                // Left alignments place the anchor at the control's left edge with Far text
                // alignment; the margin variants below anchor at the graph's left edge instead.
                p.Location = new PointInt(m_title.m_offset.X, iY + m_title.m_offset.Y);
                p.TextHorizAlign = Alignment.Far;
            } else if (m_title.m_enumAlign == ChartTitleAlignment.TopLeftMargin || m_title.m_enumAlign == ChartTitleAlignment.BottomLeftMargin) {
                p.Location = new PointInt(m_iGraphMarginLeft + m_title.m_offset.X, iY + m_title.m_offset.Y);
                p.TextHorizAlign = Alignment.Far;
            } else if (m_title.m_enumAlign == ChartTitleAlignment.TopCenter || m_title.m_enumAlign == ChartTitleAlignment.BottomCenter) {
                p.Location = new PointInt(m_iClientSizeW / 2 + m_title.m_offset.X, iY + m_title.m_offset.Y);
                p.TextHorizAlign = Alignment.Center;
            } else if (m_title.m_enumAlign == ChartTitleAlignment.TopRightMargin || m_title.m_enumAlign == ChartTitleAlignment.BottomRightMargin) {
                p.Location = new PointInt(m_iClientSizeW - m_iGraphMarginRight + m_title.m_offset.X, iY + m_title.m_offset.Y);
                p.TextHorizAlign = Alignment.Near;
            } else if (m_title.m_enumAlign == ChartTitleAlignment.TopRight || m_title.m_enumAlign == ChartTitleAlignment.BottomRight) {
                p.Location = new PointInt(m_iClientSizeW + m_title.m_offset.X, iY + m_title.m_offset.Y);
                p.TextHorizAlign = Alignment.Near;
            } else if (m_title.m_enumAlign == ChartTitleAlignment.LeftCenter) {
                // The anchor is the middle of the left margin.
                p.Location = new PointInt(m_iGraphMarginLeft / 2 + m_title.m_offset.X, iY + m_title.m_offset.Y);
                p.TextHorizAlign = Alignment.Center;
            } else if (m_title.m_enumAlign == ChartTitleAlignment.RightCenter) {
                // The anchor is the middle of the right margin: width 600 and right margin 80 give
                // 560.
                p.Location = new PointInt((m_iClientSizeW + m_iClientSizeW - m_iGraphMarginRight) / 2 + m_title.m_offset.X, iY + m_title.m_offset.Y);
                p.TextHorizAlign = Alignment.Center;
            }

            // If no branch matches, Location keeps its default value.
            return p;
        }

        /// <summary>
        /// Calculates coordinates from values.
        /// </summary>
        /// <param name="xValue"></param>
        /// <param name="yValue"></param>
        /// <param name="graphSegmentTop"></param>
        /// <param name="graphSegmentHeight"></param>
        /// <param name="xAxisMin"></param>
        /// <param name="xAxisMax"></param>
        /// <param name="yAxis"></param>
        /// <returns></returns>
        public PointFloat ValueToCoord(double xValue, double yValue, int graphSegmentTop, int graphSegmentHeight, double xAxisMin, double xAxisMax, AxisY yAxis) {
            // X uses the caller's axis range while Y uses the given segment; a zero range gives
            // scale 0, so every value lands on the left edge or on the segment's bottom (or top
            // when reversed).
            PointFloat p = new PointFloat();

            // measure scale
            double dXScale = 0;
            double dYScale = 0;

            if (xAxisMax - xAxisMin != 0)
                dXScale = (m_iClientSizeW - 1 - m_iGraphMarginLeft - m_iGraphMarginRight) / (xAxisMax - xAxisMin);

            if (yAxis.m_dMaximum - yAxis.m_dMinimum != 0)
                dYScale = (graphSegmentHeight - 1) / (yAxis.m_dMaximum - yAxis.m_dMinimum);

            // Client width 501, margins 50 and 50, range 0..100 give 4 pixels per unit, so x = 25
            // maps to 150.
            p.X = (int)m_iGraphMarginLeft + (float)((xValue - xAxisMin) * dXScale);

            // Reversed axes grow downward from the segment top; normal ones grow upward from its
            // last pixel row. Top 20, height 101, range 0..100 and value 25 give 95 normally and
            // 45 reversed.
            if (yAxis.m_bReversed)
                p.Y = (int)graphSegmentTop - (float)((yValue - yAxis.m_dMinimum) * -dYScale);
            else
                p.Y = (float)((int)graphSegmentTop + graphSegmentHeight - 1) - (float)((yValue - yAxis.m_dMinimum) * dYScale);
            return p;
        }

        /// <summary>
        /// Calculates the x coordinate corresponding to the given value.
        /// </summary>
        /// <param name="xValue"></param>
        /// <returns></returns>
        public float XValueToCoord(double xValue) {
            double dXScale = 0;
            // Same mapping as in ValueToCoord, using the X axis's own minimum and maximum.
            double dDiff = m_XAxis.m_dMaximum - m_XAxis.m_dMinimum;

            if (dDiff != 0)
                dXScale = (m_iClientSizeW - 1 - m_iGraphMarginLeft - m_iGraphMarginRight) / dDiff;

            return (int)m_iGraphMarginLeft + (float)((xValue - m_XAxis.m_dMinimum) * dXScale);
        }

        float XValueToCoord(double xValue, double xAxisMin, double xAxisMax) {
            double dXScale = 0;
            // Same mapping with a range given by the caller in place of the X axis range.
            double dDiff = xAxisMax - xAxisMin;

            if (dDiff != 0)
                dXScale = (m_iClientSizeW - 1 - m_iGraphMarginLeft - m_iGraphMarginRight) / dDiff;

            return (int)m_iGraphMarginLeft + (float)((xValue - xAxisMin) * dXScale);
        }

        /// <summary>
        /// Returns the x value corresponding to the given coordinate.
        /// </summary>
        /// <param name="x">Coordinate to convert.</param>
        /// <returns>Value corresponding to the coordinate.</returns>
        public double CoordXToXValue(int x) {
            // Coordinates outside the plot's horizontal span throw instead of being extrapolated.
            if (x < m_iGraphMarginLeft || x > m_iClientSizeW - m_iGraphMarginRight)
                throw new global::System.Exception("X coordinate is not over graph area");

            double dXAxisMax = m_XAxis.m_dMaximum;
            double dXAxisMin = m_XAxis.m_dMinimum;

            // The first sweep page uses the axis range as it is; the second maps one span further,
            // so axis 0..10 reads 10..20 there. Coordinates on neither page throw.
            if (x >= m_rectClipSweepPage0.X && x <= m_rectClipSweepPage0.Right) {
                // no op
            } else if (x >= m_rectClipSweepPage1.X && x <= m_rectClipSweepPage1.Right) {
                double dDiff = m_XAxis.m_dMaximum - m_XAxis.m_dMinimum;
                dXAxisMax = m_XAxis.m_dMaximum + dDiff;
                dXAxisMin = m_XAxis.m_dMinimum + dDiff;
            } else
                throw new global::System.Exception("X coordinate is not over valid data area");

            double dXScale = 0;
            // Inverse of XValueToCoord: plot width 400 over range 0..100 gives 0.25 per pixel, so
            // x = 150 with left margin 50 gives 25.
            double dDenominator = m_iClientSizeW - 1 - m_iGraphMarginLeft - m_iGraphMarginRight;
            if (dDenominator != 0)
                dXScale = (dXAxisMax - dXAxisMin) / dDenominator;
            return dXAxisMin + (x - m_iGraphMarginLeft) * dXScale;
        }

        /// <summary>
        /// Turns a pixel distance into a value distance with no offset. Y axes use the current
        /// segment height: height 101, range 0..100, 5 pixels give 5, or -5 when reversed. X axes
        /// use the plot width, and any other axis type gives 0.
        /// </summary>
        internal double PixelRangeToValueRange(Arction.LightningChartBasic.Axes.AxisBase axis, int rangeX, int rangeY) {
            double dRing = 0;
            if (axis is Arction.LightningChartBasic.Axes.AxisY) {
                double dYScale = 0;
                var gsdi = m_drawRoundGsdi;
                double dYSegmentHeightM1 = gsdi.SegmentHeight - 1;
                if (dYSegmentHeightM1 != 0)
                    dYScale = (axis.m_dMaximum - axis.m_dMinimum) / dYSegmentHeightM1;
                dRing = rangeY * dYScale;
                if (((Arction.LightningChartBasic.Axes.AxisY)axis).m_bReversed)
                    dRing = -dRing;
            } else {
                if (axis is Arction.LightningChartBasic.Axes.AxisX) {
                    double dXScale = 0;

                    double dDiff = m_iClientSizeW - 1 - m_iGraphMarginLeft - m_iGraphMarginRight;
                    if (dDiff != 0)
                        dXScale = (m_XAxis.m_dMaximum - m_XAxis.m_dMinimum) / dDiff;

                    dRing = rangeX * dXScale;
                }
            }
            return dRing;
        }

        /// <summary>
        /// Gets the layout geomtery information.
        /// </summary>
        /// <returns>Layout geometry information.</returns>
        public GraphSegmentInfo GetGraphSegmentInfo() {
            // Starts as one segment filling the whole graph height with no gaps, which is the
            // result for non-stacked layouts.
            var structril = new GraphSegmentInfo();
            structril.GraphHeight = m_drawRoundGraphRect.Height;
            structril.SegmentHeight = structril.GraphHeight;
            structril.GapHeight = m_iStackedYAxesGap;
            structril.FirstSegmentTop = this.m_iGraphMarginTop;
            structril.SegmentShift = 0;
            structril.GapCount = 0;
            structril.GapsTotal = 0;
            int iAxisCount = m_listYAxes.Count;

            structril.SegmentCount = 1;
            if (m_YAxesLayout == YAxesLayout.StackedLocalXAxes || m_YAxesLayout == YAxesLayout.StackedCommonXAxis) {
                structril.GapsTotal = 0;
                if (iAxisCount > 1) {
                    structril.GapsTotal = (iAxisCount - 1) * m_iStackedYAxesGap;
                    structril.GapCount = iAxisCount - 1;
                    // Height 300, three axes and gap 10 give gaps of 20 and segments of (300 - 20)
                    // / 3 = 93.
                    structril.SegmentHeight = (structril.SegmentHeight - structril.GapsTotal) / iAxisCount;
                    // Gaps are tried from one pixel smaller down to zero and the first that leaves
                    // segments taller than 1 pixel is kept; if none does, the earlier values stay.
                    // Height 10, four axes, gap 5: gaps 4, 3, 2 and 1 give at most 1, gap 0 gives
                    // 2.
                    if (structril.SegmentHeight <= 1 && m_bAutoShrinkYAxesGap) {
                        // try and reduce gaps so that at least one pixel tall segment still fits
                        for (int red = m_iStackedYAxesGap - 1; red >= 0; --red) {
                            int gapsTotal = (iAxisCount - 1) * red;
                            int testSegmentHeight = (structril.GraphHeight - gapsTotal) / iAxisCount;
                            if (testSegmentHeight > 1) {
                                structril.GapsTotal = gapsTotal;
                                structril.SegmentHeight = testSegmentHeight;
                                structril.GapHeight = red;
                                break;
                            }
                        }
                    }
                }

                // With no Y axes the segment height is zero and the count set below is zero.
                if (iAxisCount == 0)
                    structril.SegmentHeight = 0;

                // The shift is the distance between the tops of neighbouring segments: 93 + 10 =
                // 103.
                structril.SegmentShift = structril.SegmentHeight + structril.GapHeight;
                structril.SegmentCount = iAxisCount;
            }
            return structril;
        }
    }
}
