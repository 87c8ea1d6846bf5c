using System;
using System.Collections.Generic;
using System.Drawing;
using SlimDX;
using SlimDX.Direct3D9;

namespace Arction.LightningChartBasic.SlimDx
{
    /// <summary>
    /// Helps with efficient drawing directly to the target device.
    /// </summary>
#if !DEMO
    internal partial class RenderDeviceSlimDx
    {
        #region IsTextureDisposed

        /// <summary>
        /// Checks whether the specified texture has been released or not.
        /// </summary>
        /// <param name="texture">Texture to check.</param>
        /// <returns>True if disposed, false otherwise.</returns>
        public bool IsTextureDisposed(Texture texture)
        {
            return (texture == null || texture.Disposed);
        }



        #endregion IsTextureDisposed

        #region CreateTexture

        /// <summary>
        /// Creates a new texture from file.
        /// </summary>
        /// <param name="fileName">Texture image filename.</param>
        /// <param name="alphaLevel">New alphaLevel</param>
        /// <returns>New Texture. NULL if unable to create.</returns>
        public Texture CreateTexture(string fileName, byte alphaLevel)
        {
            try
            {
                Texture texture = SlimDX.Direct3D9.Texture.FromFile(m_dxDevice, fileName, 0, 0, 0, Usage.WriteOnly, Format.Unknown, Pool.Managed, Filter.None, Filter.None, 0);

                if (alphaLevel != 255)
                {
                    SetTextureAlpha(texture, alphaLevel);
                }

                return texture;
            }
            catch
            {
                if (RenderDeviceError != null)
                    RenderDeviceError(ErrorType.TextureCreateError, ChartTools.ErrorTypeToString(ErrorType.TextureCreateError), "Unable to create texture. Bitmap file missing?", this, null, DateTime.Now);

                return null;
            }
        }



        #endregion CreateTexture

        #region DrawRotatedTexturedRect

        /// <summary>
        /// Draws the specified texture as a rotated rectangle.
        /// </summary>
        /// <param name="anchor">Anchorpoint of the bitmap to be rotated around (0-1).</param>
        /// <param name="location">Center position for the rotated bitmap.</param>
        /// <param name="size">Target Size of the rectangle.</param>
        /// <param name="texture">Texture image (cannot be TextureBrush or its derivatives).</param>
        /// <param name="layout"></param>
        /// <param name="srcImageWidth"></param>
        /// <param name="srcImageHeight"></param>
        /// <param name="bitmapTintColor"></param>
        /// <param name="angle">Angle in degrees.</param>
        /// <param name="borderInset"></param>
        public void DrawRotatedTexturedRect(PointFloat anchor, PointInt location, SizeInt size, Texture texture, BitmapFillLayout layout, int srcImageWidth, int srcImageHeight, System.Drawing.Color bitmapTintColor, double angle, float borderInset)
        {
            if (texture == null || m_dxDevice == null)
                return;

            //Draw with transparency
            m_dxDevice.SetRenderState(RenderState.AlphaBlendEnable, true);

            float wd = size.Width;
            float ht = size.Height;
            float ang = -(float)((Math.PI / 180) * angle);

            Vector2 c = new Vector2(location.X, location.Y);

            Result res = m_dxDevice.SetTexture(0, texture);

            m_dxDevice.VertexFormat = VertexFormat.PositionRhw | VertexFormat.Diffuse | VertexFormat.Texture1;

            TransformedColoredTextured[] vertsTexturedColored = null;
            float srcWd = srcImageWidth;
            float srcHt = srcImageHeight;
            int primCountTriStrip = 0;

            int argb = bitmapTintColor.ToArgb();

            if (borderInset < 0)
                borderInset = 0;

            //Draw bitmap.
            if (layout == BitmapFillLayout.Center)
            {
                // Draws the bitmap image always in original size (pixel by pixel).
                // The bitmap image is placed to the center defined by the rectangle.

                float wdUsed = System.Math.Min(srcWd, wd);
                float htUsed = System.Math.Min(srcHt, ht);

                int vc1 = 4;
                Vector2[] verts1 = new Vector2[vc1];
                verts1[0].X = -anchor.X * wdUsed + borderInset;
                verts1[0].Y = -anchor.Y * htUsed + borderInset;
                verts1[1].X = (1 - anchor.X) * wdUsed - borderInset;
                verts1[1].Y = -anchor.Y * htUsed + borderInset;
                verts1[2].X = (1 - anchor.X) * wdUsed - borderInset;
                verts1[2].Y = (1 - anchor.Y) * htUsed - borderInset;
                verts1[3].X = -anchor.X * wdUsed + borderInset;
                verts1[3].Y = (1 - anchor.Y) * htUsed - borderInset;

                //Rotate.
                Matrix trans = Matrix.RotationZ(ang) * Matrix.Translation(c.X, c.Y, 0);
                verts1 = Vector2.TransformCoordinate(verts1, ref trans);

                //Get bitmap coordinates.
                float texLeft = 0.0f;
                float texRight = 1.0f;
                float texTop = 0.0f;
                float texBottom = 1.0f;

                if (wd < srcWd)
                {
                    texLeft = (srcWd - wd) / (2 * srcWd);
                    texRight = 1.0f - texLeft;
                }
                if (ht < srcHt)
                {
                    texTop = (srcHt - ht) / (2 * srcHt);
                    texBottom = 1.0f - texTop;
                }

                primCountTriStrip = 2;
                vertsTexturedColored = new TransformedColoredTextured[vc1];

                // For strip.
                vertsTexturedColored[0] = new TransformedColoredTextured(verts1[0].X, verts1[0].Y, 0.0f, 1, argb, texLeft, texTop);
                vertsTexturedColored[2] = new TransformedColoredTextured(verts1[3].X, verts1[3].Y, 0.0f, 1, argb, texLeft, texBottom);
                vertsTexturedColored[1] = new TransformedColoredTextured(verts1[1].X, verts1[1].Y, 0.0f, 1, argb, texRight, texTop);
                vertsTexturedColored[3] = new TransformedColoredTextured(verts1[2].X, verts1[2].Y, 0.0f, 1, argb, texRight, texBottom);
                // Draw custom primitive begins here.
                m_dxDevice.DrawUserPrimitives<TransformedColoredTextured>(PrimitiveType.TriangleStrip, primCountTriStrip, vertsTexturedColored);
            }
            else if (layout == BitmapFillLayout.Stretch)
            {
                // Bitmap is "stretched" to full rectangle size.

                int vc1 = 4;
                Vector2[] verts1 = new Vector2[vc1];
                verts1[0].X = -anchor.X * wd;
                verts1[0].Y = -anchor.Y * ht;
                verts1[1].X = (1 - anchor.X) * wd;
                verts1[1].Y = -anchor.Y * ht;
                verts1[2].X = (1 - anchor.X) * wd;
                verts1[2].Y = (1 - anchor.Y) * ht;
                verts1[3].X = -anchor.X * wd;
                verts1[3].Y = (1 - anchor.Y) * ht;

                //Rotate.
                Matrix trans = Matrix.RotationZ(ang) * Matrix.Translation(c.X, c.Y, 0);
                verts1 = Vector2.TransformCoordinate(verts1, ref trans);

                primCountTriStrip = 2;
                vertsTexturedColored = new TransformedColoredTextured[vc1];

                // for strip. 
                vertsTexturedColored[0] = new TransformedColoredTextured(verts1[0].X, verts1[0].Y, 0.0f, 1, argb, 0, 0);
                vertsTexturedColored[2] = new TransformedColoredTextured(verts1[3].X, verts1[3].Y, 0.0f, 1, argb, 0, 1);
                vertsTexturedColored[1] = new TransformedColoredTextured(verts1[1].X, verts1[1].Y, 0.0f, 1, argb, 1, 0);
                vertsTexturedColored[3] = new TransformedColoredTextured(verts1[2].X, verts1[2].Y, 0.0f, 1, argb, 1, 1);
                // Draw custom primitive begins here.
                m_dxDevice.DrawUserPrimitives<TransformedColoredTextured>(PrimitiveType.TriangleStrip, primCountTriStrip, vertsTexturedColored);
            }
            else if (layout == BitmapFillLayout.Tile)
            {
                // Bitmap is "tiled" to full rectangle size.

                int texCountX = 1;
                if (srcImageWidth > 0)
                    texCountX = (int)Math.Ceiling((double)wd / (double)srcImageWidth);

                int texCountY = 1;
                if (srcImageHeight > 0)
                    texCountY = (int)Math.Ceiling((double)ht / (double)srcImageHeight);

                // Two triangles per tile.
                primCountTriStrip = texCountY * texCountX * 2;

                int vertexCount = texCountX * texCountY;
                Vector2[] verts1 = new Vector2[4 * vertexCount];

                int pntIndex1 = 0;
                float left1 = -anchor.X * wd;
                float top1 = -anchor.Y * ht;

                if (primCountTriStrip > 0)
                {
                    vertsTexturedColored = new TransformedColoredTextured[primCountTriStrip * 3];
                    int indexFor2Ds = 0;

                    float texLeft, texRight, texTop, texBottom;
                    texTop = 0.0f;
                    texBottom = 1.0f;

                    for (int itx = 0; itx < texCountX; ++itx)
                        for (int ity = 0; ity < texCountY; ++ity)
                        {
                            float lft = left1 + srcWd * itx;
                            float top = top1 + srcHt * ity;

                            float rgt;
                            if (itx == texCountX - 1)
                            {
                                rgt = left1 + wd;
                                texRight = (rgt - lft) / srcWd;
                            }
                            else
                            {
                                rgt = lft + srcWd;
                                texRight = 1.0f;
                            }

                            float btm;
                            if (ity == texCountY - 1)
                            {
                                btm = top1 + ht;
                                texBottom = (btm - top) / srcHt;
                            }
                            else
                            {
                                btm = top + srcHt;
                                texBottom = 1.0f;
                            }

                            texLeft = 0.0f;
                            texTop = 0.0f;

                            // Direct3D uses clockwise triangles.
                            {
                                float tmp = top;
                                float tmp2 = lft;
                                float tmp3 = rgt;
                                float tmp4 = btm;

                                verts1[pntIndex1].X = lft;
                                verts1[pntIndex1++].Y = top;

                                verts1[pntIndex1].X = rgt;
                                verts1[pntIndex1++].Y = tmp;

                                verts1[pntIndex1].X = tmp3;
                                verts1[pntIndex1++].Y = tmp4;

                                verts1[pntIndex1].X = tmp2;
                                verts1[pntIndex1++].Y = btm;
                            }

                            // Two triangles per tile, positions are set after rotation.
                            vertsTexturedColored[indexFor2Ds++] = new TransformedColoredTextured(-1f, -1f, 0.0f, 1f, argb, texLeft, texTop);
                            vertsTexturedColored[indexFor2Ds++] = new TransformedColoredTextured(-1f, -1f, 0.0f, 1f, argb, texRight, texTop);
                            vertsTexturedColored[indexFor2Ds++] = new TransformedColoredTextured(-1f, -1f, 0.0f, 1f, argb, texLeft, texBottom);
                            vertsTexturedColored[indexFor2Ds++] = new TransformedColoredTextured(-1f, -1f, 0.0f, 1f, argb, texLeft, texBottom);
                            vertsTexturedColored[indexFor2Ds++] = new TransformedColoredTextured(-1f, -1f, 0.0f, 1f, argb, texRight, texTop);
                            vertsTexturedColored[indexFor2Ds++] = new TransformedColoredTextured(-1f, -1f, 0.0f, 1f, argb, texRight, texBottom);
                        }

                    //Rotate.
                    Matrix trans = Matrix.RotationZ(ang) * Matrix.Translation(c.X, c.Y, 0);
                    verts1 = Vector2.TransformCoordinate(verts1, ref trans);

                    int ind2D = 0;
                    for (int p = 0; p < vertexCount; p++)
                    {
                        vertsTexturedColored[ind2D].X = verts1[p * 4 + 0].X;
                        vertsTexturedColored[ind2D++].Y = verts1[p * 4 + 0].Y;

                        vertsTexturedColored[ind2D].X = verts1[p * 4 + 1].X;
                        vertsTexturedColored[ind2D++].Y = verts1[p * 4 + 1].Y;

                        vertsTexturedColored[ind2D].X = verts1[p * 4 + 3].X;
                        vertsTexturedColored[ind2D++].Y = verts1[p * 4 + 3].Y;

                        vertsTexturedColored[ind2D].X = verts1[p * 4 + 3].X;
                        vertsTexturedColored[ind2D++].Y = verts1[p * 4 + 3].Y;

                        vertsTexturedColored[ind2D].X = verts1[p * 4 + 1].X;
                        vertsTexturedColored[ind2D++].Y = verts1[p * 4 + 1].Y;

                        vertsTexturedColored[ind2D].X = verts1[p * 4 + 2].X;
                        vertsTexturedColored[ind2D++].Y = verts1[p * 4 + 2].Y;
                    }

                    // Draw custom primitive begins here.
                    m_dxDevice.DrawUserPrimitives<TransformedColoredTextured>(PrimitiveType.TriangleList, primCountTriStrip, vertsTexturedColored);
                }
            }

            m_dxDevice.VertexDeclaration = m_vdColored2DVertex;

            m_dxDevice.SetTexture(0, null);
        }



        /// <summary>
        /// Draws the specified texture as a rotated rectangle.
        /// </summary>
        /// <param name="rectTarget">Target rectangle.</param>
        /// <param name="texture">Texture image.</param>
        /// <param name="layout"></param>
        /// <param name="srcImageWidth"></param>
        /// <param name="srcImageHeight"></param>
        /// <param name="bitmapTintColor"></param>
        /// <param name="angle">Angle in degrees.</param>
        /// <param name="borderInset"></param>
        public void DrawRotatedTexturedRect(RectangleF rectTarget, Texture texture, BitmapFillLayout layout, int srcImageWidth, int srcImageHeight, System.Drawing.Color bitmapTintColor, double angle, float borderInset)
        {
            PointFloat anchor = new PointFloat(0.5f, 0.5f);
            PointInt location = new PointInt(ChartTools.RoundToInt(rectTarget.X + rectTarget.Width / 2f), ChartTools.RoundToInt(rectTarget.Y + rectTarget.Height / 2f));
            SizeInt size = new SizeInt(ChartTools.RoundToInt(rectTarget.Width), ChartTools.RoundToInt(rectTarget.Height));
            DrawRotatedTexturedRect(anchor, location, size, texture, layout, srcImageWidth, srcImageHeight, bitmapTintColor, angle, borderInset);
        }



        #endregion DrawRotatedTexturedRect

        #region DrawRectListFilled

        /// <summary>
        /// Draws a list of rectangle figures which are filled using gradient fill type.
        /// </summary>
        /// <param name="listRectangles">Rectangles to draw.</param>
        /// <param name="listFills">Fill pattern for each rectangle.</param>
        /// <param name="borderWidth">Width of the border.</param>
        /// <param name="borderColor">Border color.</param>
        /// <param name="effectElapsedMs">MS elapsed since last update from the start of visual effect.</param>
        /// <param name="limitToGraph"></param>
        /// <param name="rectGraphBounds"></param>
        public void DrawRectListFilled(List<RectangleF> listRectangles, List<Fill> listFills, float borderWidth, Color borderColor, int effectElapsedMs, bool limitToGraph, System.Drawing.Rectangle rectGraphBounds)
        {
            DrawDataType dtp = DrawDataType.TriangleListPrimitives;

            //Clipping.
            Rectangle rectClipBefore = GetClipRect();

            for (int r = 0; r < listRectangles.Count; r++)
            {
                // Without border is two triangles, i.e, 2 * 3 vertices. 8 vertices must be added, if border is drawn.
                FastColored2DVertexSlimDX[] vertices = null;
                DrawDataSlimDX drawData = new DrawDataSlimDX();
                drawData.LineStyle = null;
                drawData.Type = dtp;
                int triCount = 1;
                int vertCount = triCount * 2 * 3;
                bool drawBorder = false;
                if (borderWidth > 0)
                {
                    drawBorder = true;
                    vertCount += triCount * 4 * 2 * 3;
                }

                vertices = new FastColored2DVertexSlimDX[vertCount];

                int vi = 0;

                Fill fi = (Fill)listFills[r];
                int cl1 = fi.m_color.ToArgb();
                int cl2 = fi.m_colorGradient.ToArgb();

                if (fi.m_enumStyle == RectFillStyle.None)
                {
                    cl1 = System.Drawing.Color.Transparent.ToArgb();
                    cl2 = cl1;
                }

                if (fi.m_enumGradientDirection == Direction.None)
                {
                    cl2 = cl1;
                }

                int cl1n = cl1;
                int cl2n = cl2;

                int cl3n = cl1;
                int cl4n = cl2;

                if (fi.m_enumGradientDirection == Direction.Down || fi.m_enumGradientDirection == Direction.Vertical)
                {
                    cl1n = cl1;
                    cl2n = cl2;

                    cl3n = cl1;
                    cl4n = cl2;
                }
                else if (fi.m_enumGradientDirection == Direction.Up)
                {
                    cl1n = cl2;
                    cl2n = cl1;

                    cl3n = cl2;
                    cl4n = cl1;
                }
                else if (fi.m_enumGradientDirection == Direction.Right || fi.m_enumGradientDirection == Direction.Horizontal)
                {
                    cl1n = cl1;
                    cl2n = cl1;

                    cl3n = cl2;
                    cl4n = cl2;
                }
                else if (fi.m_enumGradientDirection == Direction.Left)
                {
                    cl1n = cl2;
                    cl2n = cl2;

                    cl3n = cl1;
                    cl4n = cl1;
                }

                RectangleF rct = (RectangleF)listRectangles[r];

                vertices[vi].X = rct.X;
                vertices[vi].Y = rct.Y;
                vertices[vi].Color = cl1n;
                vi++;
                vertices[vi].X = rct.X + rct.Width;
                vertices[vi].Y = rct.Y;
                vertices[vi].Color = cl3n;
                vi++;
                vertices[vi].X = rct.X;
                vertices[vi].Y = rct.Y + rct.Height;
                vertices[vi].Color = cl2n;
                vi++;
                vertices[vi].X = rct.X + rct.Width;
                vertices[vi].Y = rct.Y;
                vertices[vi].Color = cl3n;
                vi++;
                vertices[vi].X = rct.X + rct.Width;
                vertices[vi].Y = rct.Y + rct.Height;
                vertices[vi].Color = cl4n;
                vi++;
                vertices[vi].X = rct.X;
                vertices[vi].Y = rct.Y + rct.Height;
                vertices[vi].Color = cl2n;
                vi++;

                if (m_bFastVerticesSupported)
                    drawData.FastPrimitiveVertices = vertices;
                else
                    drawData.PrimitiveVertices = ConvertFastVerticesToVertices(vertices);

                if (limitToGraph)
                    SetClipRect(rectGraphBounds);

                DrawWithDrawData(drawData);

                // Texture filling techique.
                if (fi.m_enumStyle == RectFillStyle.Bitmap)
                {
                    if (fi.m_bitmapFill.m_texture == null || fi.m_bitmapFill.m_texture.Disposed)
                        fi.m_bitmapFill.m_texture = CreateTexture(fi.m_bitmapFill.m_image, fi.m_bitmapFill.m_btImageAlpha);

                    DrawRotatedTexturedRect(rct, fi.m_bitmapFill.m_texture,
                        fi.m_bitmapFill.m_enumLayout,
                        fi.m_bitmapFill.m_iImageWidth, fi.m_bitmapFill.m_iImageHeight,
                        fi.m_bitmapFill.m_imageTintColor, 0, 0);
                }
                else if (fi.m_enumStyle == RectFillStyle.SmokeEffect)
                {
                    bool createBackFaceAlso = true; // Direct3D culls primitives that are back faced.

                    fi.m_smokeEffect.UpdateParticles(rct, effectElapsedMs);

                    fi.m_smokeEffect.m_ddParticles = MakeSmokeParticleDrawData(fi.m_smokeEffect.Particles, createBackFaceAlso);

                    Rectangle clipCurrent = GetClipRect();

                    // Clipping is performed, if particles are cut on the edges.
                    if (fi.m_smokeEffect.m_bCutOnEdges)
                    {
                        if (limitToGraph)
                        {
                            Rectangle gb = rectGraphBounds;

                            //Limit effects visual rectangle to graph rectangle.
                            if (rct.X < gb.X && rct.X + rct.Width > gb.X + gb.Width)
                            {
                                rct.X = gb.X;
                                rct.Width = gb.Width;
                            }
                            else if (rct.X < gb.X)
                            {
                                rct.Width -= gb.X - rct.X;
                                rct.X = gb.X;
                            }
                            else if (rct.X + rct.Width > gb.X + gb.Width)
                            {
                                rct.Width = (gb.X + gb.Width) - rct.X;
                            }
                            if (rct.Y < gb.Y && rct.Y + rct.Height > gb.Y + gb.Height)
                            {
                                rct.Y = gb.Y;
                                rct.Height = gb.Height;
                            }
                            else if (rct.Y < gb.Y)
                            {
                                rct.Height -= gb.Y - rct.Y;
                                rct.Y = gb.Y;
                            }
                            else if (rct.Y + rct.Height > gb.Y + gb.Height)
                            {
                                rct.Height = (gb.Y + gb.Height) - rct.Y;
                            }
                        }


                        Rectangle r1 = new Rectangle(ChartTools.RoundToInt(rct.X), ChartTools.RoundToInt(rct.Y), ChartTools.RoundToInt(rct.Width), ChartTools.RoundToInt(rct.Height));
                        SetClipRect(r1);
                    }

                    Cull currCull = (Cull)m_dxDevice.GetRenderState(RenderState.CullMode);
                    if (!createBackFaceAlso)
                        m_dxDevice.SetRenderState(RenderState.CullMode, Cull.None);

                    DrawWithDrawData(fi.m_smokeEffect.m_ddParticles);

                    if (!createBackFaceAlso)
                        m_dxDevice.SetRenderState(RenderState.CullMode, currCull);

                    if (fi.m_smokeEffect.m_bCutOnEdges)
                    {
                        SetClipRect(clipCurrent);
                    }
                }

                // Draw border.
                {
                    // Border as rectangles.
                    if (drawBorder)
                    {
                        vertCount = 2 * 3 * 4;
                        vertices = new FastColored2DVertexSlimDX[vertCount];
                        vi = 0;

                        for (int p = 0; p < vertCount; p++)
                            vertices[p].Color = borderColor.ToArgb();

                        // Counter clockwise.

                        // Top
                        vertices[vi].X = rct.X; vertices[vi].Y = rct.Y; vi++;
                        vertices[vi].X = rct.X + rct.Width; vertices[vi].Y = rct.Y; vi++;
                        vertices[vi].X = rct.X; vertices[vi].Y = rct.Y + borderWidth; vi++;
                        vertices[vi].X = rct.X + rct.Width; vertices[vi].Y = rct.Y; vi++;
                        vertices[vi].X = rct.X + rct.Width; vertices[vi].Y = rct.Y + borderWidth; vi++;
                        vertices[vi].X = rct.X; vertices[vi].Y = rct.Y + borderWidth; vi++;

                        // Bottom
                        vertices[vi].X = rct.X; vertices[vi].Y = rct.Y + rct.Height - borderWidth; vi++;
                        vertices[vi].X = rct.X + rct.Width; vertices[vi].Y = rct.Y + rct.Height - borderWidth; vi++;
                        vertices[vi].X = rct.X; vertices[vi].Y = rct.Y + rct.Height; vi++;
                        vertices[vi].X = rct.X + rct.Width; vertices[vi].Y = rct.Y + rct.Height - borderWidth; vi++;
                        vertices[vi].X = rct.X + rct.Width; vertices[vi].Y = rct.Y + rct.Height; vi++;
                        vertices[vi].X = rct.X; vertices[vi].Y = rct.Y + rct.Height; vi++;

                        // Left
                        vertices[vi].X = rct.X; vertices[vi].Y = rct.Y + borderWidth; vi++;
                        vertices[vi].X = rct.X + borderWidth; vertices[vi].Y = rct.Y + borderWidth; vi++;
                        vertices[vi].X = rct.X; vertices[vi].Y = rct.Y + rct.Height - borderWidth; vi++;
                        vertices[vi].X = rct.X + borderWidth; vertices[vi].Y = rct.Y + borderWidth; vi++;
                        vertices[vi].X = rct.X + borderWidth; vertices[vi].Y = rct.Y + rct.Height - borderWidth; vi++;
                        vertices[vi].X = rct.X; vertices[vi].Y = rct.Y + rct.Height - borderWidth; vi++;

                        // Right
                        vertices[vi].X = rct.X + rct.Width - borderWidth; vertices[vi].Y = rct.Y + borderWidth; vi++;
                        vertices[vi].X = rct.X + rct.Width; vertices[vi].Y = rct.Y + borderWidth; vi++;
                        vertices[vi].X = rct.X + rct.Width - borderWidth; vertices[vi].Y = rct.Y + rct.Height - borderWidth; vi++;
                        vertices[vi].X = rct.X + rct.Width; vertices[vi].Y = rct.Y + borderWidth; vi++;
                        vertices[vi].X = rct.X + rct.Width; vertices[vi].Y = rct.Y + rct.Height - borderWidth; vi++;
                        vertices[vi].X = rct.X + rct.Width - borderWidth; vertices[vi].Y = rct.Y + rct.Height - borderWidth; vi++;

                        if (m_bFastVerticesSupported)
                            drawData.FastPrimitiveVertices = vertices;
                        else
                            drawData.PrimitiveVertices = ConvertFastVerticesToVertices(vertices);
                        DrawWithDrawData(drawData);
                    }
                }
            }

            //Clipping.
            SetClipRect(rectClipBefore);
        }



        #endregion DrawRectListFilled


        #region MakeRectListDrawData

        /// <summary>
        /// Compiles the specified filled gradient rectangle or rectangles to DrawData.
        /// </summary>
        /// <param name="rectangles"></param>
        /// <param name="color"></param>
        /// <param name="colorGradient"></param>
        /// <param name="gradientDirection"></param>
        /// <param name="borderWidth"></param>
        /// <param name="borderColor"></param>
        public DrawDataSlimDX MakeRectListDrawData(RectangleF[] rectangles, Color color, Color colorGradient, Direction gradientDirection, float borderWidth, Color borderColor)
        {
            DrawDataType dtp = DrawDataType.TriangleListPrimitives;

            // Without border is two triangles, i.e, 2 * 3 vertices. 8 vertices must be added, if border is drawn.
            FastColored2DVertexSlimDX[] vertices = null;
            DrawDataSlimDX ddNow = new DrawDataSlimDX();
            ddNow.LineStyle = null;
            ddNow.Type = dtp;
            int triCount = rectangles.Length;
            int vertCount = triCount * 2 * 3;
            bool drawBorder = false;
            if (borderWidth > 0)
            {
                drawBorder = true;
                vertCount += triCount * 4 * 2 * 3;
            }

            vertices = new FastColored2DVertexSlimDX[vertCount];

            int cl1 = color.ToArgb();
            int cl2 = colorGradient.ToArgb();

            if (gradientDirection == Direction.None)
            {
                cl2 = cl1;
            }

            int cl1n = cl1;
            int cl2n = cl2;

            int cl3n = cl1;
            int cl4n = cl2;

            if (gradientDirection == Direction.Down || gradientDirection == Direction.Vertical)
            {
                cl1n = cl1;
                cl2n = cl2;

                cl3n = cl1;
                cl4n = cl2;
            }
            else if (gradientDirection == Direction.Up)
            {
                cl1n = cl2;
                cl2n = cl1;

                cl3n = cl2;
                cl4n = cl1;
            }
            else if (gradientDirection == Direction.Right || gradientDirection == Direction.Horizontal)
            {
                cl1n = cl1;
                cl2n = cl1;

                cl3n = cl2;
                cl4n = cl2;
            }
            else if (gradientDirection == Direction.Left)
            {
                cl1n = cl2;
                cl2n = cl2;

                cl3n = cl1;
                cl4n = cl1;
            }

            int vi = 0;

            for (int t = 0; t < rectangles.Length; t++)
            {
                RectangleF rct = (RectangleF)rectangles[t];

                vertices[vi].X = rct.X;
                vertices[vi].Y = rct.Y;
                vertices[vi].Color = cl1n;
                vi++;
                vertices[vi].X = rct.X + rct.Width;
                vertices[vi].Y = rct.Y;
                vertices[vi].Color = cl3n;
                vi++;
                vertices[vi].X = rct.X;
                vertices[vi].Y = rct.Y + rct.Height;
                vertices[vi].Color = cl2n;
                vi++;
                vertices[vi].X = rct.X + rct.Width;
                vertices[vi].Y = rct.Y;
                vertices[vi].Color = cl3n;
                vi++;
                vertices[vi].X = rct.X + rct.Width;
                vertices[vi].Y = rct.Y + rct.Height;
                vertices[vi].Color = cl4n;
                vi++;
                vertices[vi].X = rct.X;
                vertices[vi].Y = rct.Y + rct.Height;
                vertices[vi].Color = cl2n;
                vi++;

                // Draw border.
                {
                    // Border as rectangles.
                    if (drawBorder)
                    {
                        int borderColorArgb = borderColor.ToArgb();
                        for (int cc = 0; cc < 4 * 2 * 3; cc++)
                            vertices[vi + cc].Color = borderColorArgb;

                        // Counter clockwise.

                        // Top

                        vertices[vi].X = rct.X; vertices[vi].Y = rct.Y;
                        vi++;
                        vertices[vi].X = rct.X + rct.Width; vertices[vi].Y = rct.Y;
                        vi++;
                        vertices[vi].X = rct.X; vertices[vi].Y = rct.Y + borderWidth;
                        vi++;
                        vertices[vi].X = rct.X + rct.Width; vertices[vi].Y = rct.Y;
                        vi++;
                        vertices[vi].X = rct.X + rct.Width; vertices[vi].Y = rct.Y + borderWidth;
                        vi++;
                        vertices[vi].X = rct.X; vertices[vi].Y = rct.Y + borderWidth;
                        vi++;

                        // Bottom

                        vertices[vi].X = rct.X; vertices[vi].Y = rct.Y + rct.Height - borderWidth;
                        vi++;
                        vertices[vi].X = rct.X + rct.Width; vertices[vi].Y = rct.Y + rct.Height - borderWidth;
                        vi++;
                        vertices[vi].X = rct.X; vertices[vi].Y = rct.Y + rct.Height;
                        vi++;
                        vertices[vi].X = rct.X + rct.Width; vertices[vi].Y = rct.Y + rct.Height - borderWidth;
                        vi++;
                        vertices[vi].X = rct.X + rct.Width; vertices[vi].Y = rct.Y + rct.Height;
                        vi++;
                        vertices[vi].X = rct.X; vertices[vi].Y = rct.Y + rct.Height;
                        vi++;

                        // Left

                        vertices[vi].X = rct.X; vertices[vi].Y = rct.Y + borderWidth;
                        vi++;
                        vertices[vi].X = rct.X + borderWidth; vertices[vi].Y = rct.Y + borderWidth;
                        vi++;
                        vertices[vi].X = rct.X; vertices[vi].Y = rct.Y + rct.Height - borderWidth;
                        vi++;
                        vertices[vi].X = rct.X + borderWidth; vertices[vi].Y = rct.Y + borderWidth;
                        vi++;
                        vertices[vi].X = rct.X + borderWidth; vertices[vi].Y = rct.Y + rct.Height - borderWidth;
                        vi++;
                        vertices[vi].X = rct.X; vertices[vi].Y = rct.Y + rct.Height - borderWidth;
                        vi++;

                        // Right

                        vertices[vi].X = rct.X + rct.Width - borderWidth; vertices[vi].Y = rct.Y + borderWidth;
                        vi++;
                        vertices[vi].X = rct.X + rct.Width; vertices[vi].Y = rct.Y + borderWidth;
                        vi++;
                        vertices[vi].X = rct.X + rct.Width - borderWidth; vertices[vi].Y = rct.Y + rct.Height - borderWidth;
                        vi++;
                        vertices[vi].X = rct.X + rct.Width; vertices[vi].Y = rct.Y + borderWidth;
                        vi++;
                        vertices[vi].X = rct.X + rct.Width; vertices[vi].Y = rct.Y + rct.Height - borderWidth;
                        vi++;
                        vertices[vi].X = rct.X + rct.Width - borderWidth; vertices[vi].Y = rct.Y + rct.Height - borderWidth;
                        vi++;
                    }
                }
            }


            if (m_bFastVerticesSupported)
                ddNow.FastPrimitiveVertices = vertices;
            else
                ddNow.PrimitiveVertices = ConvertFastVerticesToVertices(vertices);

            return ddNow;
        }

        #endregion MakeRectListDrawData


        #region MakeSmokeParticleDrawData

        public DrawDataSlimDX MakeSmokeParticleDrawData(SmokeParticle[] particles, bool makeBackfacingTrianglesAlso)
        {
            DrawDataType dtp = DrawDataType.TriangleListPrimitives;
            DrawDataSlimDX ddp = new DrawDataSlimDX();
            ddp.LineStyle = null;
            ddp.Type = dtp;

            FastColored2DVertexSlimDX[] vertices = null;
            int particleCount = particles.Length;

            int verticesCount = particleCount * 3;
            if (makeBackfacingTrianglesAlso)
                verticesCount *= 2;

            vertices = new FastColored2DVertexSlimDX[verticesCount];
            int vi = 0;
            for (int i = 0; i < particleCount; i++)
            {
                vertices[vi].X = particles[i].m_v1.X; vertices[vi].Y = particles[i].m_v1.Y;
                vertices[vi].Color = particles[i].m_iColor; vi++;
                vertices[vi].X = particles[i].m_v2.X; vertices[vi].Y = particles[i].m_v2.Y;
                vertices[vi].Color = particles[i].m_iColor; vi++;
                vertices[vi].X = particles[i].m_v3.X; vertices[vi].Y = particles[i].m_v3.Y;
                vertices[vi].Color = particles[i].m_iColor; vi++;

                if (makeBackfacingTrianglesAlso)
                {
                    vertices[vi].X = particles[i].m_v3.X; vertices[vi].Y = particles[i].m_v3.Y;
                    vertices[vi].Color = particles[i].m_iColor; vi++;
                    vertices[vi].X = particles[i].m_v2.X; vertices[vi].Y = particles[i].m_v2.Y;
                    vertices[vi].Color = particles[i].m_iColor; vi++;
                    vertices[vi].X = particles[i].m_v1.X; vertices[vi].Y = particles[i].m_v1.Y;
                    vertices[vi].Color = particles[i].m_iColor; vi++;
                }
            }

            if (m_bFastVerticesSupported)
                ddp.FastPrimitiveVertices = vertices;
            else
                ddp.PrimitiveVertices = ConvertFastVerticesToVertices(vertices);
            return ddp;
        }

        #endregion MakeSmokeParticleDrawData
    }
#endif
}
