/*
 * Draws the chart's text decorations through the renderer m_rd: the main chart title, the titles
 * of series and constant lines, and overlay labels, each with an optional fill, border and shadow.
 * DrawRectFillRotatedBordered is the shared background painter. It draws a rotated rectangle with
 * a solid or gradient fill and a border, then optionally layers a bitmap texture or an animated
 * smoke effect on top. Every method that narrows the renderer's clip rectangle, to the graph area
 * or to a label's bounds, saves the previous clip first and restores it afterwards, so later
 * drawing is not affected. SaveToFile passes image capture straight to the renderer.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using SlimDX;
using System.Collections.Generic;

using Arction.Licensing;
using Arction.LightningChartBasic.SlimDx;
using Arction.LightningChartBasic.Axes;
using Arction.LightningChartBasic.Titles;
using Arction.LightningChartBasic.Series;


namespace Arction.LightningChartBasic
{
	#region LightningChartBasic

	/// <summary>
	/// Chart control.
	/// </summary>
	#region decl

	public partial class LightningChartBasic : UserControl, IChildPropertyChangedListener
	#endregion
	{
		#region methods

		/// <summary>
		/// Paints one background rectangle of the given size. The anchor is a fraction of the size
		/// that marks which point of the rectangle sits at location, so the top-left corner is
		/// location minus anchor times size; for example size 100x40, anchor (0.5, 0.5) and
		/// location (200, 100) put the corner at (150, 80). When limitToGraph is set, every layer
		/// is clipped to m_drawRoundGraphRect.
		/// </summary>
		private void DrawRectFillRotatedBordered(SizeInt size, Fill fill, bool limitToGraph, double angle, BorderType borderType, float borderWidth, Color colorBorderStart, Color colorBorderStop, PointFloat anchor, PointInt location)
		{
			// get settings
			if (m_rd == null) return;
			// Nothing to draw when there is no fill style and the border is absent or has zero
			// width.
			if ((fill.m_enumStyle == RectFillStyle.None) && (borderType == BorderType.None || borderWidth <= 0)) return;

			// The old clip is kept only when it is about to be replaced; it is restored right
			// after the base rectangle.
			Rectangle rectClip_old = Rectangle.Empty;
			if (limitToGraph)
			{
				rectClip_old = m_rd.GetClipRect();
				m_rd.SetClipRect(m_drawRoundGraphRect);
			}



			// draw
			Color col = fill.m_color;
			Color col2 = fill.m_colorGradient;
			Direction enumDir = fill.m_enumGradientDirection;
			// With no fill style only the border remains visible, so the fill becomes transparent
			// and the gradient is turned off.
			if (fill.m_enumStyle == RectFillStyle.None)
			{
				col = Color.Transparent;
				enumDir = Direction.None;
			}
			// The base colour or gradient fill and the border are drawn first; the bitmap and
			// smoke layers below are painted over them.
			m_rd.DrawRotatedRectBordered(anchor, location, size, col, col2, enumDir, angle, borderType, borderWidth, colorBorderStart, colorBorderStop);


			// The clip is restored here because the bitmap branch saves and sets it again on its
			// own.
			if (limitToGraph) m_rd.SetClipRect(rectClip_old);

			if (fill.m_enumStyle == RectFillStyle.Bitmap)
			{
				Rectangle rect_clip_save = Rectangle.Empty;
				if (limitToGraph)
				{
					rect_clip_save = m_rd.GetClipRect();
					m_rd.SetClipRect(m_drawRoundGraphRect);
				}


				// The texture is built lazily from the bitmap fill's image and alpha and cached on
				// the fill; it is rebuilt when missing or when the renderer reports it disposed.
				if (fill.m_bitmapFill.m_texture == null || m_rd.IsTextureDisposed(fill.m_bitmapFill.m_texture))
					fill.m_bitmapFill.m_texture = m_rd.CreateTexture(fill.m_bitmapFill.m_image, fill.m_bitmapFill.m_btImageAlpha);

				float add_to_dest_rect_border = 0;

				// With an inner border the texture is inset by the border width on each side so it
				// does not cover the border.
				if (borderType == BorderType.Inner) add_to_dest_rect_border = borderWidth;

				m_rd.DrawRotatedTexturedRect(anchor, location, size, fill.m_bitmapFill.m_texture, fill.m_bitmapFill.m_enumLayout, fill.m_bitmapFill.m_iImageWidth, fill.m_bitmapFill.m_iImageHeight, fill.m_bitmapFill.m_imageTintColor, angle, add_to_dest_rect_border);

				if (limitToGraph) m_rd.SetClipRect(rect_clip_save);
			}
			else if (fill.m_enumStyle == RectFillStyle.SmokeEffect && angle == 0)
			{
				// This layer is reached only for unrotated rectangles; at any other angle the
				// smoke effect is not drawn at all.
				float add_to_dest_rect_border = 0;
				if (borderType == BorderType.Inner) add_to_dest_rect_border = borderWidth;

				// Destination rectangle, unrotated and inset by any inner border. With location
				// (200, 100), anchor (0.5, 0.5), size 100x40 and an inner border of 2 this gives X
				// 152, Y 82, width 96 and height 36.
				RectangleF rect = new RectangleF(location.X - anchor.X * size.Width + add_to_dest_rect_border, location.Y - anchor.Y * size.Height + add_to_dest_rect_border, size.Width - 2f * add_to_dest_rect_border, size.Height - 2f * add_to_dest_rect_border);

				// calc particles on specific time
				if (fill.m_smokeEffect.m_fAnimRate > 0) m_iActiveEffectCount++;

				// draw all particles together - this will clip to particle structure
				fill.m_smokeEffect.UpdateParticles(rect, m_effectStopWatch.ElapsedMilliseconds);

				// Particles are first advanced to the stopwatch time inside rect, then converted
				// into renderer draw data that is stored on the effect and drawn below.
				fill.m_smokeEffect.m_ddParticles = m_rd.MakeSmokeParticleDrawData(fill.m_smokeEffect.Particles, true);


				// Saved unconditionally but restored only when edge cutting changed the clip.
				Rectangle rectClip_old_tmp = m_rd.GetClipRect();
				
				// Edge cutting clips the particles to rect. When the drawing is also limited to
				// the graph, rect is first trimmed to the graph area here, separately on each
				// axis, so the clip stays within both.
				if (fill.m_smokeEffect.m_bCutOnEdges)
				{
					if (limitToGraph)
					{
						// The rectangle copy is compared against the graph area.
						Rectangle rect_clip = m_drawRoundGraphRect;

						// X

						if (rect.X < rect_clip.X && rect.X + rect.Width > rect_clip.X + rect_clip.Width)
						{
							// Overhanging the graph on both sides: the graph's horizontal extent
							// is taken whole.
							rect.X = rect_clip.X;
							rect.Width = rect_clip.Width;
						}
						else
						{
							// Sticking out on the left: the overhang is removed from the width and
							// X moves to the graph edge, so X 30, width 100 and graph X 50 become
							// X 50 and width 80.
							if (rect.X < rect_clip.X)
							{
								// clip to left
								rect.Width = rect.Width - (rect_clip.X - rect.X);
								rect.X = rect_clip.X;
							}
							else if (rect.X + rect.Width > rect_clip.X + rect_clip.Width)
							{
								// clip to right
								rect.Width = rect_clip.X + rect_clip.Width - rect.X;
							}
						}

						// Y

						if (rect.Y < rect_clip.Y && rect.Y + rect.Height > rect_clip.Y + rect_clip.Height)
						{
							// Overhanging the graph at both top and bottom: the graph's vertical
							// extent is taken whole.
							rect.Y = rect_clip.Y;
							rect.Height = rect_clip.Height;
						}
						else
						{
							// Top overhang is trimmed the same way as the left one.
							if (rect.Y < rect_clip.Y)
							{
								rect.Height = rect.Height - (rect_clip.Y - rect.Y);
								rect.Y = rect_clip.Y;
							}
							else if (rect.Y + rect.Height > rect_clip.Y + rect_clip.Height)
							{
								// Bottom overhang: height is cut so the bottom edge meets the
								// graph's bottom.
								rect.Height = rect_clip.Y + rect_clip.Height - rect.Y;
							}
						}
					}



					// The float rectangle is rounded to whole pixels because the renderer clip is
					// an integer Rectangle.
					m_rd.SetClipRect(new Rectangle(ChartTools.RoundToInt(rect.X), ChartTools.RoundToInt(rect.Y), ChartTools.RoundToInt(rect.Width), ChartTools.RoundToInt(rect.Height)));
				}


				

				// Particles are drawn under whichever clip is active, the cut rectangle or the
				// caller's.
				m_rd.DrawWithDrawData(fill.m_smokeEffect.m_ddParticles);

				if (fill.m_smokeEffect.m_bCutOnEdges)
				{
					// The clip saved before edge cutting is restored.
					m_rd.SetClipRect(rectClip_old_tmp);
				}

			}
		}
		#region SaveToFile
		/// <summary>
		/// Saves graphics to file on disk using common image encoders (Bmp, Jpg, Gif, Tiff, Png is supported).
		/// </summary>
		/// <param name="fileName">
		/// Filename including full filepath that defines the filename to be written.<BR/>
		/// Format of the image file is determined by the file extension. (i.e. .bmp, .jpg, .gif, .tiff, .png).<BR/>
		/// If filename already exists, method will succeed only if you have given permission to overwrite files.
		/// </param>
		/// <returns>
		/// True for success, false for error.
		/// </returns>
		public bool SaveToFile(string fileName)
		{
			// Without a renderer nothing can be captured and false is returned; otherwise the
			// renderer's result is passed on, with null antialias options.
			if (m_rd != null)
				// save to file
				return m_rd.CaptureToFile(fileName, null);
			else return false;
		}

		/// <summary>
		/// Saves graphics to file on disk using common image encoders (Bmp, Jpg, Gif, Tiff, Png is supported).
		/// </summary>
		/// <param name="fileName">
		/// Filename including full filepath that defines the filename to be written.<BR/>
		/// Format of the image file is determined by the file extension. (i.e. .bmp, .jpg, .gif, .tiff, .png).<BR/>
		/// If filename already exists, method will succeed only if you have given permission to overwrite files.
		/// </param>
		/// <param name="antialiasOptions">
		/// Defines in advanced detail the antialias settings.
		/// </param>
		/// <returns>
		/// True for success, false for error.
		/// </returns>
		public bool SaveToFile(string fileName, BitmapAntialiasOptions antialiasOptions)
		{
			// Same as the other overload, but the caller's antialias options go to the capture.
			if (m_rd != null)
				// save to file
				return m_rd.CaptureToFile(fileName, antialiasOptions);
			else return false;
		}
		#endregion
		/// <summary>
		/// Each Y axis owns one vertical segment. The first starts at FirstSegmentTop and each
		/// later one is lower by SegmentShift. Title backgrounds are drawn at once while the texts
		/// are collected and drawn in batches at the end, so every title text lands above every
		/// title background.
		/// </summary>
		private void DrawSeriesTitles()
		{
			// The segment layout of the current draw round is read once for all axes.
			GraphSegmentInfo gsdi = m_drawRoundGsdi;
			int y = gsdi.FirstSegmentTop;

			int text_loc_x, text_loc_y;
			// Declared outside the loops. The shadow location keeps an earlier series' value when
			// a shadow is hidden, but it is read only for visible shadows.
			Alignment text_align_horiz = Alignment.Center, text_align_vert = Alignment.Center;
			PointInt text_shadow_loc = new PointInt(0, 0), text_loc = new PointInt(0, 0);
			// Two batches are kept: titles drawn under the normal clip, and titles that must be
			// clipped to the graph area.
			List<BatchTextDrawItem> listBatchTextDraw_InsideGraph_default = new List<BatchTextDrawItem>(), listBatchTextDraw_InsideGraph_limitInsideGraphMargins = new List<BatchTextDrawItem>();
			// Reassigned for each series to the batch that matches its title's graph-margin
			// setting.
			List<BatchTextDrawItem> listBatchTextDraw = listBatchTextDraw_InsideGraph_default;


			// for all AxesY
			foreach (AxisY axisY in m_listYAxes)
			{
				// get series attached to this axis
				List<SeriesBase> seriesListForY = GetSeriesOfAxisY(axisY);


				// for all series of this segment
				foreach (SeriesBase series in seriesListForY)
				{
					// A title is drawn only when both the series and its title are visible.
					if (series.m_bVisible && series.m_title.m_bVisible)
					{
                        listBatchTextDraw = series.m_title.m_bLimitInsideGraphMargins ? listBatchTextDraw_InsideGraph_limitInsideGraphMargins : listBatchTextDraw_InsideGraph_default;

						#region align

						// Set for series types whose titles are not supported, currently Band, so
						// the drawing step below is skipped.
						bool bPastSegment = false;

						// serie
						if (series is PointLineSeriesBase || series is BarSeries)
						{
							// horizontal
							if (series.m_title.m_enumHorizAlign == AlignmentHorizontal.Left)
							{
								// Left: the text is placed at the left graph margin with Far
								// alignment.
								text_loc_x = m_iGraphMarginLeft;
								text_align_horiz = Alignment.Far;
							}
							else if (series.m_title.m_enumHorizAlign == AlignmentHorizontal.Center)
							{
								// Center of the graph width: with left margin 50, client width 800
								// and right margin 30 this is (50 + 770) / 2 = 410.
								text_loc_x = (m_iGraphMarginLeft + m_iClientSizeW - m_iGraphMarginRight) / 2;
								text_align_horiz = Alignment.Center;
							}
							else
							{
								// Right: the text is placed at the right graph margin with Near
								// alignment.
								text_loc_x = m_iClientSizeW - m_iGraphMarginRight;
								text_align_horiz = Alignment.Near;
							}

							// vertical
							if (series.m_title.m_enumVertAlign == AlignmentVertical.Top)
							{
								// Top of the current axis segment.
								text_loc_y = y;
								text_align_vert = Alignment.Far;
							}
							else if (series.m_title.m_enumVertAlign == AlignmentVertical.Center)
							{
								// Middle of the segment: y 20 and height 200 give (20 + 20 + 200)
								// / 2 = 120.
								text_loc_y = (y + y + gsdi.SegmentHeight) / 2;
								text_align_vert = Alignment.Center;
							}
							else
							{
								// Bottom of the current axis segment.
								text_loc_y = y + gsdi.SegmentHeight;
								text_align_vert = Alignment.Near;
							}

							// The user offset is applied after alignment, and the shadow offset
							// below is added on top of it.
							text_loc_x += series.m_title.m_offset.X;
							text_loc_y += series.m_title.m_offset.Y;

							// shadow offset
							if (series.m_title.m_shadow.m_bVisible)
							{
								text_shadow_loc = new PointInt(text_loc_x + series.m_title.m_shadow.m_offset.X, text_loc_y + series.m_title.m_shadow.m_offset.Y);
							}

							// normal
							text_loc = new PointInt(text_loc_x, text_loc_y);
						}
						else if (series is ConstantLine)
						{
							// A constant line places its title at the line's value rather than at
							// the segment edges.
							ConstantLine line = series as ConstantLine;

							// horizontal
							if (line.m_title.m_enumHorizAlign == AlignmentHorizontal.Left)
							{
								text_loc_x = m_iGraphMarginLeft;
								text_align_horiz = Alignment.Far;
							}
							else if (line.m_title.m_enumHorizAlign == AlignmentHorizontal.Center)
							{
								text_loc_x = (m_iGraphMarginLeft + m_iClientSizeW - m_iGraphMarginRight) / 2;
								text_align_horiz = Alignment.Center;
							}
							else
							{
								text_loc_x = m_iClientSizeW - m_iGraphMarginRight;
								text_align_horiz = Alignment.Near;
							}

							// vertical
							text_loc_y = ChartTools.RoundToInt(ValueToCoord(0, line.m_dValue, y, gsdi.SegmentHeight, 0, 1, line.m_axisY).Y);

							// The y position is the line's value mapped onto its own Y axis within
							// this segment. Alignment then chooses which side of the line the text
							// sits on, with Top giving Near, the reverse of the series branch.
							if (line.m_title.m_enumVertAlign == AlignmentVertical.Top) text_align_vert = Alignment.Near;
							else if (line.m_title.m_enumVertAlign == AlignmentVertical.Center) text_align_vert = Alignment.Center;
							else text_align_vert = Alignment.Far;


							// The user offset shifts the title away from the mapped line position.
							text_loc_x += line.m_title.m_offset.X;
							text_loc_y += line.m_title.m_offset.Y;

							// shadow offset
							if (line.m_title.m_shadow.m_bVisible)
							{
								text_shadow_loc = new PointInt(text_loc_x + line.m_title.m_shadow.m_offset.X, text_loc_y + line.m_title.m_shadow.m_offset.Y);
							}

							// normal
							text_loc = new PointInt(text_loc_x, text_loc_y);
						}
						else if (series is Band)
						{
							// not supported
							bPastSegment = true;
						}
						#endregion align

						// skip series whose title is not supported
						if (!bPastSegment)
						{
							// get measured text-size if not done yet
							if (series.m_title.m_rectTextMeasured == Rectangle.Empty) series.m_title.m_rectTextMeasured = m_rd.MeasureString(series.m_title.m_strTitleText, series.m_title.m_font);


							// add optional text-border shadow draw item
							if (series.m_title.m_shadow.m_bVisible)
							{
								// The shadow item is queued ahead of the main text in the same
								// batch, sharing its cached measured rectangle.
								listBatchTextDraw.Add(new BatchTextDrawItem(series.m_title.m_strTitleText, text_shadow_loc, series.m_title.m_font, series.m_title.m_shadow.m_color, text_align_horiz, text_align_vert, series.m_title.m_dAngle, ref series.m_title.m_rectTextMeasured));
							}

							// add text draw item
							BatchTextDrawItem btdi = new BatchTextDrawItem(series.m_title.m_strTitleText, text_loc, series.m_title.m_font, series.m_title.m_color, text_align_horiz, text_align_vert, series.m_title.m_dAngle, ref series.m_title.m_rectTextMeasured);
							// The centre of the queued text item, computed next, becomes the
							// centre of the background rectangle, which uses anchor (0.5, 0.5) and
							// the title's clip setting.
							listBatchTextDraw.Add(btdi);


							// calc center point
							PointInt pntCenter = m_rd.CalcCenterPointOfBatchTextDrawItem(btdi);


							// draw border and fill
							DrawRectFillRotatedBordered(new SizeInt(series.m_title.m_rectTextMeasured.Width, series.m_title.m_rectTextMeasured.Height), series.m_title.m_fill, series.m_title.m_bLimitInsideGraphMargins, series.m_title.m_dAngle, series.m_title.m_border.m_style, series.m_title.m_border.m_fWidth, series.m_title.m_border.m_color1, series.m_title.m_border.m_color2, new PointFloat(0.5f, 0.5f), pntCenter);
						}
					}
				}



				// move segment
				y += gsdi.SegmentShift;
			}


			// draw
			if (listBatchTextDraw_InsideGraph_default.Count > 0) m_rd.DrawRotatedStringBatch(listBatchTextDraw_InsideGraph_default);

			// Titles limited to the graph margins are drawn under the graph clip, which is then
			// put back.
			if (listBatchTextDraw_InsideGraph_limitInsideGraphMargins.Count > 0)
			{
				Rectangle rectClip_old = m_rd.GetClipRect();
				m_rd.SetClipRect(m_drawRoundGraphRect);
				m_rd.DrawRotatedStringBatch(listBatchTextDraw_InsideGraph_limitInsideGraphMargins);
				m_rd.SetClipRect(rectClip_old);
			}
		}


		/// <summary>
		/// Maps text alignment to an anchor fraction: Near gives 1, Far gives 0 and any other value
		/// gives 0.5, separately for each axis.
		/// </summary>
		private PointFloat ConvertTextAlignmentToAnchor(Alignment textAlignHoriz, Alignment textAlignVert)
		{
			PointFloat p = new PointFloat();

			if (textAlignHoriz == Alignment.Near) p.X = 1;
			else if (textAlignHoriz == Alignment.Far) p.X = 0;
			else p.X = 0.5f;

			if (textAlignVert == Alignment.Near) p.Y = 1;
			else if (textAlignVert == Alignment.Far) p.Y = 0;
			else p.Y = 0.5f;

			return p;
		}
		/// <summary>
		/// The title position is computed once and cached in m_titlePosition, and the text size is
		/// measured once and cached on the title. The background is drawn first, then the shadow,
		/// then the text.
		/// </summary>
		private void DrawTitle()
		{
			if (m_title.m_bVisible)
			{
				// check if there is position defined
				if (m_titlePosition == null) m_titlePosition = CalculateTitlePosition();

				// get measured text-size if not done yet
				if (m_title.m_rectTextMeasured == Rectangle.Empty) m_title.m_rectTextMeasured = m_rd.MeasureString(m_title.m_strTitleText, m_title.m_font);


				// calc center point of text with its translation
				BatchTextDrawItem btdi = new BatchTextDrawItem(m_title.m_strTitleText, m_titlePosition.Location, m_title.m_font, Color.Black, m_titlePosition.TextHorizAlign, m_titlePosition.TextVertAlign, m_title.m_dAngle, ref m_title.m_rectTextMeasured);

				// The item is used only to get the rotated text's centre, so its colour is
				// irrelevant; the background is then centred on that point.
				PointInt pntCenter = m_rd.CalcCenterPointOfBatchTextDrawItem(btdi);


				// draw fill
				DrawRectFillRotatedBordered(new SizeInt(m_title.m_rectTextMeasured.Width, m_title.m_rectTextMeasured.Height), m_title.m_fill, false, m_title.m_dAngle, m_title.m_border.m_style, m_title.m_border.m_fWidth, m_title.m_border.m_color1, m_title.m_border.m_color2, new PointFloat(0.5f, 0.5f), pntCenter);



				// draw text shadow
				if (m_title.m_shadow.m_bVisible)
				{
					// The shadow is the title location moved by the shadow offset and drawn before
					// the text, so the text covers it.
					PointInt shadow_loc = new PointInt(m_titlePosition.Location.X + m_title.m_shadow.m_offset.X, m_titlePosition.Location.Y + m_title.m_shadow.m_offset.Y);

					m_rd.DrawRotatedString(m_title.m_strTitleText, shadow_loc, m_title.m_font, m_title.m_shadow.m_color, m_titlePosition.TextHorizAlign, m_titlePosition.TextVertAlign, m_title.m_dAngle, ref m_title.m_rectTextMeasured);
				}


				// draw actual text
				m_rd.DrawRotatedString(m_title.m_strTitleText, m_titlePosition.Location, m_title.m_font, m_title.m_color, m_titlePosition.TextHorizAlign, m_titlePosition.TextVertAlign, m_title.m_dAngle, ref m_title.m_rectTextMeasured);
			}
		}

		#region calcs

		/// <summary>
		/// For rectangles that are rotated. 
		/// In case of distanceToRectBorder, its outwards border, in other words, outside the rectangle.
		/// </summary>
		private void CalcLabelTextLocationForRotatedRect(SizeInt size, PointInt location, PointFloat anchor, AlignmentHorizontal horizAlign, AlignmentVertical vertAlign, double angle, int distanceToRectBorder, out PointInt textLocation, out PointFloat textAnchor)
		{
			// use local variables for speed
			float w = size.Width, h = size.Height;
			// Degrees are turned to radians and negated; for example 90 degrees becomes -π/2 for
			// the rotation below.
			float _angleRad = -(float)(Math.PI / 180.0 * angle);
			SlimDX.Vector2 v2LocPnt = new SlimDX.Vector2(location.X, location.Y);
			SlimDX.Vector2 v2_RelativeTextTranslation = new SlimDX.Vector2();


			// calc relative point

			if (horizAlign == AlignmentHorizontal.Left)
			{
				// Each axis gives an offset from the rectangle's anchor point to the aligned edge,
				// moved inward by the distance. With w 100, anchor 0.5 and distance 5, Left gives
				// -50 + 5 = -45 and Right gives 50 - 5 = 45.
				textAnchor.X = 0;
				v2_RelativeTextTranslation.X = -anchor.X * w + distanceToRectBorder;
			}
			else if (horizAlign == AlignmentHorizontal.Center)
			{
				textAnchor.X = 0.5f;
				v2_RelativeTextTranslation.X = -anchor.X * w + w / 2f;
			}
			else
			{
				textAnchor.X = 1f;
				v2_RelativeTextTranslation.X = (1f - anchor.X) * w - distanceToRectBorder;

			}


			if (vertAlign == AlignmentVertical.Top)
			{
				textAnchor.Y = 0;
				v2_RelativeTextTranslation.Y = -anchor.Y * h + distanceToRectBorder;
			}
			else if (vertAlign == AlignmentVertical.Center)
			{
				textAnchor.Y = 0.5f;
				v2_RelativeTextTranslation.Y = -anchor.Y * h + h / 2f;
			}
			else
			{
				textAnchor.Y = 1f;
				v2_RelativeTextTranslation.Y = (1f - anchor.Y) * h - distanceToRectBorder;
			}


			// calc rotated position
			// rotate relative translation back to original position
			Matrix mRot = SlimDX.Matrix.RotationZ(_angleRad) * SlimDX.Matrix.Translation(v2LocPnt.X, v2LocPnt.Y, 0);
			// The offset is rotated around the anchor point and then moved to the location, giving
			// absolute coordinates that follow the rectangle's rotation.
			v2_RelativeTextTranslation = SlimDX.Vector2.TransformCoordinate(v2_RelativeTextTranslation, mRot);


			// set abs position
			textLocation = new PointInt(ChartTools.RoundToInt(v2_RelativeTextTranslation.X), ChartTools.RoundToInt(v2_RelativeTextTranslation.Y));
		}
		#endregion calcs

		#region draw

		/// <summary>
		/// Draws one overlay label in this order: an optional box shadow, the fill and border, then
		/// the optional text shadow and the text. The text is positioned inside the rotated box by
		/// CalcLabelTextLocationForRotatedRect.
		/// </summary>
		private void DrawOverlayLabel(Arction.LightningChartBasic.OverlayElements.OverlayLabel label)
		{
			if (label.m_bVisible)
			{
				int x = label.m_pnLocation.X;
				int w = label.m_size.Width;
				int y = label.m_pnLocation.Y;
				int h = label.m_size.Height;


				// The clip is saved every time because either the graph limit or text edge cutting
				// may change it.
				Rectangle rectClip_old = m_rd.GetClipRect();
				if (label.m_bLimitInsideGraphMargins)
				{
					m_rd.SetClipRect(m_drawRoundGraphRect);
				}


				// draw shadow
				if (label.m_shadow.m_bVisible)
				{
					// The box shadow is a solid rectangle in the shadow colour, border included,
					// offset from the label and drawn before the fill so the label covers it.
					m_rd.DrawRotatedRectBordered(new PointFloat(label.m_fAnchorPointX, label.m_fAnchorPointY), new PointInt(label.m_pnLocation.X + label.m_shadow.m_offset.X, label.m_pnLocation.Y + label.m_shadow.m_offset.Y), label.m_size, label.m_shadow.m_color, label.m_shadow.m_color, Direction.None, label.m_dAngle, label.m_border.m_style, label.m_border.m_fWidth, label.m_shadow.m_color, label.m_shadow.m_color);
				}


				// draw fill and border
				PointFloat anchor = new PointFloat(label.m_fAnchorPointX, label.m_fAnchorPointY);
				// The same anchor and location are passed to the text placement so the text
				// follows the box.
				DrawRectFillRotatedBordered(new SizeInt(w, h), label.m_fill, label.m_bLimitInsideGraphMargins, label.m_dAngle, label.m_border.m_style, label.m_border.m_fWidth, label.m_border.m_color1, label.m_border.m_color2, anchor, label.m_pnLocation);


				// draw text
				PointInt textLocation; PointFloat textAnchor;
				// The text location and its anchor are derived from the label's alignment and
				// inward distance.
				CalcLabelTextLocationForRotatedRect(label.m_size, label.m_pnLocation, anchor, label.m_textStyle.m_enumHorizAlign, label.m_textStyle.m_enumVertAlign, label.m_dAngle, label.m_textStyle.m_iDistance, out textLocation, out textAnchor);



				// check if clip cutting enabled
				bool bClipCut = label.m_textStyle.m_bCutOnEdges && label.m_dAngle % 90 == 0;

				// Text cutting is allowed only at multiples of 90 degrees, where the axis-aligned
				// bounds of the box match the box itself.
				if (label.m_textStyle.m_bVisible)
				{
					// align and do clipping here, its more efficient in this case
					if (bClipCut)
					{
						// calc clip
						Rectangle rectClip = m_rd.CalcRotatedRectBoundsRect(new SizeInt(w, h), label.m_dAngle, anchor, label.m_pnLocation);
						// When already clipped to the graph, the text clip is the overlap of the
						// graph clip and the label bounds.
						if (label.m_bLimitInsideGraphMargins) m_rd.SetClipRect(Rectangle.Intersect(m_rd.GetClipRect(), rectClip));
						else m_rd.SetClipRect(rectClip);
					}

					// draw shadow
					if (label.m_textStyle.m_shadow.m_bVisible)
					{
						// The shadow is measured into a scratch rectangle, while the main text
						// keeps its measurement cached on the text style.
						Rectangle rect_tmp = Rectangle.Empty;
						PointInt pntShadow = new PointInt(textLocation.X + label.m_textStyle.m_offset.X + label.m_textStyle.m_shadow.m_offset.X, textLocation.Y + label.m_textStyle.m_offset.Y + label.m_textStyle.m_shadow.m_offset.Y);
						// The text angle is the text style's own angle added to the label's angle.
						m_rd.DrawRotatedString(label.m_strText, pntShadow, textAnchor, label.m_textStyle.m_font, label.m_textStyle.m_shadow.m_color, label.m_textStyle.m_dAngle + label.m_dAngle, ref rect_tmp);
					}

					// draw normal text
					m_rd.DrawRotatedString(label.m_strText, new PointInt(textLocation.X + label.m_textStyle.m_offset.X, textLocation.Y + label.m_textStyle.m_offset.Y), textAnchor, label.m_textStyle.m_font, label.m_textStyle.m_color, label.m_textStyle.m_dAngle + label.m_dAngle, ref label.m_textStyle.m_rectTextMeasured);
				}



				// return old clip
				if (label.m_bLimitInsideGraphMargins || bClipCut) m_rd.SetClipRect(rectClip_old);
			}
		}
		#endregion draw
		#endregion methods
	}
	#endregion LightningChartBasic
}
