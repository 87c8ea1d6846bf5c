/*
 * Merges per-batch vertex draw data into a single batch, submits draw data to a Direct3D 9 device
 * through SlimDX, and draws plain and rotated text with cached Direct3D fonts. The two
 * CombineDrawData overloads size a new array from the non-null batches and copy them end to end.
 * The second overload can also offset X on every batch but the last. DrawWithDrawData picks the
 * vertex array and primitive type from the batch's Type. Frame calls are meant to be bracketed by
 * StartDrawingFrame and EndDrawingFrame. MeasureString, DrawString and DrawRotatedString share the
 * m_fontBuffers dictionary and the m_spriteText sprite, creating a Direct3D font the first time a
 * given Font is seen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using SlimDX.Direct3D9;

namespace Arction.LightningChartBasic.SlimDx
{
    internal partial class RenderDeviceSlimDx
    {
        /// <summary>
        /// Concatenates a list of batches into one batch of the first batch's Type and LineStyle.
        /// Only the vertex array that belongs to that Type is filled. Later batches are read
        /// through the same arrays, whatever their own Type. Empty input and a null first entry
        /// give null. A single entry is returned as it is, not copied, so the caller then shares
        /// that object.
        /// </summary>
        public DrawDataSlimDX CombineDrawData(List<DrawDataSlimDX> listDD)
        {
            // The count is read straight away, so a null list throws here rather than returning
            // null as the other overload does.
            if (listDD.Count == 0)
                return null;
            if (listDD[0] == null)
                return null;
            // With one batch there is nothing to merge, and the caller gets the same instance
            // back.
            if (listDD.Count == 1)
                return listDD[0];

            DrawDataSlimDX ddTemp = new DrawDataSlimDX();
            DrawDataSlimDX ddFirst = listDD[0];
            // Type and LineStyle come only from the first batch, so the whole merged batch is
            // drawn with the first batch's line style.
            ddTemp.Type = ddFirst.Type;
            ddTemp.LineStyle = ddFirst.LineStyle;

            // Untextured primitives keep their vertices in one of two arrays, picked by
            // m_bFastVerticesSupported. The same flag decides which array is counted, allocated
            // and copied, so all three steps stay in step.
            if (ddFirst.Type == DrawDataType.LineListPrimitives ||
                ddFirst.Type == DrawDataType.LineStripPrimitives ||
                ddFirst.Type == DrawDataType.TriangleListPrimitives)
            {
                // First pass: sum the lengths of the non-null arrays so the target can be
                // allocated once. For example, batches of 4, null and 6 vertices give iTotal 10.
                int iTotal = 0;

                foreach (DrawDataSlimDX ddd in listDD)
                {
                    if (ddd != null)
                    {
                        // Only the array that matches the device's vertex mode is counted. A batch
                        // that filled the other array adds nothing.
                        if (m_bFastVerticesSupported)
                        {
                            if (ddd.FastPrimitiveVertices != null)
                                iTotal += ddd.FastPrimitiveVertices.Length;
                        }
                        else
                        {
                            if (ddd.PrimitiveVertices != null)
                                iTotal += ddd.PrimitiveVertices.Length;
                        }
                    }
                }

                // If the allocation fails, a full collection is forced and the allocation is tried
                // once more. Only a second failure is reported through RenderDeviceError, and then null is
                // returned instead of a partial batch.
                try
                {
                    if (m_bFastVerticesSupported)
                        ddTemp.FastPrimitiveVertices = new FastColored2DVertexSlimDX[iTotal];
                    else
                        ddTemp.PrimitiveVertices = new Colored2DVertexSlimDX[iTotal];
                }
                catch (OutOfMemoryException)
                {
                    GC.Collect();

                    try
                    {
                        if (m_bFastVerticesSupported)
                            ddTemp.FastPrimitiveVertices = new FastColored2DVertexSlimDX[iTotal];
                        else
                            ddTemp.PrimitiveVertices = new Colored2DVertexSlimDX[iTotal];
                    }
                    catch (OutOfMemoryException)
                    {
                        if (RenderDeviceError != null)
                        {
                            RenderDeviceError(
                                ErrorType.MemoryAllocationError,
                                ChartTools.ErrorTypeToString(ErrorType.MemoryAllocationError),
                                "Unable to combine vertex draw data.",
                                this,
                                ddTemp,
                                DateTime.Now);
                        }
                        return null;
                    }
                }

                // Second pass: ii is the write offset into the merged array. With the 4, null, 6
                // example the copies land at offsets 0 and 4, and ii ends at 10, which equals
                // iTotal.
                int ii = 0;
                foreach (DrawDataSlimDX ddd in listDD)
                {
                    if (ddd != null)
                    {
                        if (m_bFastVerticesSupported)
                        {
                            if (ddd.FastPrimitiveVertices != null)
                            {
                                int iLen = ddd.FastPrimitiveVertices.Length;
                                // The offset grows by exactly the length counted in the first
                                // pass, so the copies fill the target with no gaps and no overlap.
                                System.Array.Copy(ddd.FastPrimitiveVertices, 0, ddTemp.FastPrimitiveVertices, ii, iLen);
                                ii += iLen;
                            }
                        }
                        else
                        {
                            if (ddd.PrimitiveVertices != null)
                            {
                                int iLen = ddd.PrimitiveVertices.Length;
                                System.Array.Copy(ddd.PrimitiveVertices, 0, ddTemp.PrimitiveVertices, ii, iLen);
                                ii += iLen;
                            }
                        }
                    }
                }
            }
            else if (ddFirst.Type == DrawDataType.LinesDxLine ||
                     ddFirst.Type == DrawDataType.LineStripDxLine)
            {
                // Screen-space line points for the DirectX line path are summed the same way. Null
                // batches and null arrays add nothing.
                int iTotal = 0;

                foreach (DrawDataSlimDX ddd in listDD)
                {
                    if (ddd != null)
                    {
                        if (ddd.DxLineVertices != null)
                            iTotal += ddd.DxLineVertices.Length;
                    }
                }

                ddTemp.DxLineVertices = new SlimDX.Vector2[iTotal];

                // Same allocate, collect, retry and report sequence as the primitive branch. On a
                // second OutOfMemoryException, null is returned.
                try
                {
                    ddTemp.DxLineVertices = new SlimDX.Vector2[iTotal];
                }
                catch (OutOfMemoryException)
                {
                    GC.Collect();

                    try
                    {
                        ddTemp.DxLineVertices = new SlimDX.Vector2[iTotal];
                    }
                    catch (OutOfMemoryException)
                    {
                        if (RenderDeviceError != null)
                        {
                            RenderDeviceError(
                                ErrorType.MemoryAllocationError,
                                ChartTools.ErrorTypeToString(ErrorType.MemoryAllocationError),
                                "Unable to combine DirectX line draw data.",
                                this,
                                ddTemp,
                                DateTime.Now);
                        }
                        return null;
                    }
                }

                // Batches are copied in list order, so each batch's points stay contiguous in the
                // merged point list.
                int ii = 0;
                foreach (DrawDataSlimDX ddd in listDD)
                {
                    if (ddd != null && ddd.DxLineVertices != null)
                    {
                        int iLen = ddd.DxLineVertices.Length;
                        System.Array.Copy(ddd.DxLineVertices, 0, ddTemp.DxLineVertices, ii, iLen);
                        ii += iLen;
                    }
                }
            }
            else if (ddFirst.Type == DrawDataType.TexturedTriangleListPrimitives)
            {
                // Only the first batch's texture is kept. Every merged textured triangle is later
                // drawn with that one texture bound.
                ddTemp.Texture = ddFirst.Texture;

                // Textured vertex counts are summed over the non-null arrays. A batch whose
                // TextureVertices is null adds nothing.
                int iTotal = 0;

                foreach (DrawDataSlimDX ddd in listDD)
                {
                    if (ddd != null)
                    {
                        if (ddd.TextureVertices != null)
                            iTotal += ddd.TextureVertices.Length;
                    }
                }

                try
                {
                    ddTemp.TextureVertices = new TransformedColoredTextured[iTotal];
                }
                catch (OutOfMemoryException)
                {
                    GC.Collect();

                    try
                    {
                        ddTemp.TextureVertices = new TransformedColoredTextured[iTotal];
                    }
                    catch (OutOfMemoryException)
                    {
                        if (RenderDeviceError != null)
                        {
                            RenderDeviceError(
                                ErrorType.MemoryAllocationError,
                                ChartTools.ErrorTypeToString(ErrorType.MemoryAllocationError),
                                "Unable to combine vertex draw data.",
                                this,
                                ddTemp,
                                DateTime.Now);
                        }
                        return null;
                    }
                }

                // Copies each non-null textured array after the previous one. The offsets add up
                // to iTotal, so the merged array is filled exactly.
                int ii = 0;
                foreach (DrawDataSlimDX ddd in listDD)
                {
                    if (ddd != null)
                    {
                        if (ddd.TextureVertices != null)
                        {
                            int iLen = ddd.TextureVertices.Length;
                            System.Array.Copy(ddd.TextureVertices, 0, ddTemp.TextureVertices, ii, iLen);
                            ii += iLen;
                        }
                    }
                }
            }

            // If the first batch's Type matches none of the branches, the new batch holds only
            // Type and LineStyle, with no vertex array set.
            return ddTemp;
        }

        /// <summary>
        /// Same merge as the overload above, except that when oldShiftX is not zero, oldShiftX is
        /// added to X on every batch but the last. Unlike the other overload, a null list returns
        /// null, and Texture is copied from the first batch whatever the Type.
        /// </summary>
        public DrawDataSlimDX CombineDrawData(List<DrawDataSlimDX> listDD, float oldShiftX)
        {
            if (listDD == null || listDD.Count == 0)
                return null;
            if (listDD[0] == null)
                return null;
            // count is read once here, and the copy loops index by it so they can tell the last
            // batch apart from the others.
            int count = listDD.Count;
            if (count == 1)
                return listDD[0];

            DrawDataSlimDX ddTemp = new DrawDataSlimDX();
            DrawDataSlimDX ddFirst = listDD[0];
            ddTemp.Type = ddFirst.Type;
            ddTemp.LineStyle = ddFirst.LineStyle;
            // Texture is set before the Type branches, so it is carried over even for untextured
            // batches.
            ddTemp.Texture = ddFirst.Texture;

            if (ddFirst.Type == DrawDataType.LineListPrimitives ||
                ddFirst.Type == DrawDataType.LineStripPrimitives ||
                ddFirst.Type == DrawDataType.TriangleListPrimitives)
            {
                // Counting works as in the first overload. The shift changes only X values and
                // never the number of vertices.
                int iTotal = 0;

                foreach (DrawDataSlimDX ddd in listDD)
                {
                    if (ddd != null)
                    {
                        if (m_bFastVerticesSupported)
                        {
                            if (ddd.FastPrimitiveVertices != null)
                                iTotal += ddd.FastPrimitiveVertices.Length;
                        }
                        else
                        {
                            if (ddd.PrimitiveVertices != null)
                                iTotal += ddd.PrimitiveVertices.Length;
                        }
                    }
                }

                try
                {
                    if (m_bFastVerticesSupported)
                        ddTemp.FastPrimitiveVertices = new FastColored2DVertexSlimDX[iTotal];
                    else
                        ddTemp.PrimitiveVertices = new Colored2DVertexSlimDX[iTotal];
                }
                catch (OutOfMemoryException)
                {
                    System.GC.Collect();

                    try
                    {
                        if (m_bFastVerticesSupported)
                            ddTemp.FastPrimitiveVertices = new FastColored2DVertexSlimDX[iTotal];
                        else
                            ddTemp.PrimitiveVertices = new Colored2DVertexSlimDX[iTotal];
                    }
                    catch (OutOfMemoryException)
                    {
                        if (RenderDeviceError != null)
                        {
                            RenderDeviceError(
                                ErrorType.MemoryAllocationError,
                                ChartTools.ErrorTypeToString(ErrorType.MemoryAllocationError),
                                "Unable to combine vertex draw data.",
                                this,
                                ddTemp,
                                DateTime.Now);
                        }
                        return null;
                    }
                }
                
                //combine them
                int ii = 0;
                // The loop is indexed rather than foreach because i must be compared with count -
                // 1. For example, with count 3 and oldShiftX 5, batches 0 and 1 get X + 5 and
                // batch 2 is copied as is. A null last batch means no batch is copied unshifted.
                for (int i = 0; i < count; i++)
                {
                    DrawDataSlimDX ddd = listDD[i];

                    if (ddd != null)
                    {
                        if (m_bFastVerticesSupported)
                        {                            
                            if (ddd.FastPrimitiveVertices != null)
                            {
                                int iLen = ddd.FastPrimitiveVertices.Length;

                                //shift only if not the last one
                                if (i < count - 1 && oldShiftX != 0)
                                {
                                    for (int j = 0; j < iLen; j++)
                                    {
                                        // The vertex is first copied whole into the target slot,
                                        // and then only that slot's X is changed, so the source
                                        // batch keeps its own coordinates.
                                        ddTemp.FastPrimitiveVertices[ii] = ddd.FastPrimitiveVertices[j];
                                        ddTemp.FastPrimitiveVertices[ii].X += oldShiftX;
                                        ii++;
                                    }    
                                }
                                else
                                {
                                    // Unshifted batches, and every batch when oldShiftX is 0, take
                                    // the bulk copy, which gives the same result as the element
                                    // loop with a zero offset.
                                    System.Array.Copy(ddd.FastPrimitiveVertices, 0, ddTemp.FastPrimitiveVertices, ii, iLen);
                                    ii += iLen;
                                }
                                
                            }
                        }
                        else
                        {                            
                            if (ddd.PrimitiveVertices != null)
                            {
                            
                                int iLen = ddd.PrimitiveVertices.Length;

                                //shift only if not the last one
                                if (i < count - 1 && oldShiftX != 0)
                                {
                                    for (int j = 0; j < iLen; j++)
                                    {
                                        // Same per-vertex copy then shift for the standard vertex
                                        // array, used when fast vertices are not supported.
                                        ddTemp.PrimitiveVertices[ii] = ddd.PrimitiveVertices[j];
                                        ddTemp.PrimitiveVertices[ii].X += oldShiftX;
                                        ii++;
                                    }
                                }
                                else
                                {
                                    System.Array.Copy(ddd.PrimitiveVertices, 0, ddTemp.PrimitiveVertices, ii, iLen);
                                    ii += iLen;
                                }
                            }
                        }
                    }
                }
                
            }
            else if (ddFirst.Type == DrawDataType.LinesDxLine ||
                     ddFirst.Type == DrawDataType.LineStripDxLine)
            {
                int iTotal = 0;

                foreach (DrawDataSlimDX ddd in listDD)
                {
                    if (ddd != null)
                    {
                        if (ddd.DxLineVertices != null)
                            iTotal += ddd.DxLineVertices.Length;
                    }
                }

                ddTemp.DxLineVertices = new SlimDX.Vector2[iTotal];

                try
                {
                    ddTemp.DxLineVertices = new SlimDX.Vector2[iTotal];
                }
                catch (OutOfMemoryException)
                {
                    System.GC.Collect();

                    try
                    {
                        ddTemp.DxLineVertices = new SlimDX.Vector2[iTotal];
                    }
                    catch (OutOfMemoryException)
                    {
                        if (RenderDeviceError != null)
                        {
                            RenderDeviceError(
                                ErrorType.MemoryAllocationError,
                                ChartTools.ErrorTypeToString(ErrorType.MemoryAllocationError),
                                "Unable to combine DirectX line draw data.",
                                this,
                                ddTemp,
                                DateTime.Now);
                        }
                        return null;
                    }
                }


                //combine them
                int ii = 0;
                // Line points get the same rule as vertices: every batch but the last has X moved
                // by oldShiftX.
                for (int i = 0; i < count; i++)
                {
                    DrawDataSlimDX ddd = listDD[i];

                    if (ddd != null)
                    {
                        if (ddd.DxLineVertices != null)
                        {
                            int iLen = ddd.DxLineVertices.Length;

                            //shift only if not the last one
                            if (i < count - 1 && oldShiftX != 0)
                            {
                                // Each Vector2 is copied into the merged array and then its X is
                                // shifted there, leaving Y unchanged.
                                for (int j = 0; j < iLen; j++)
                                {
                                    ddTemp.DxLineVertices[ii] = ddd.DxLineVertices[j];
                                    ddTemp.DxLineVertices[ii].X += oldShiftX;
                                    ii++;
                                }
                            }
                            else
                            {
                                System.Array.Copy(ddd.DxLineVertices, 0, ddTemp.DxLineVertices, ii, iLen);
                                ii += iLen;
                            }
                        }
                    }
                }

            }
            else if (ddFirst.Type == DrawDataType.TexturedTriangleListPrimitives)
            {
                // Textured vertex totals are counted before allocation, as in the other branches.
                int iTotal = 0;

                foreach (DrawDataSlimDX ddd in listDD)
                {
                    if (ddd != null)
                    {
                        if (ddd.TextureVertices != null)
                            iTotal += ddd.TextureVertices.Length;
                    }
                }

                try
                {
                    ddTemp.TextureVertices = new TransformedColoredTextured[iTotal];
                }
                catch (OutOfMemoryException)
                {
                    System.GC.Collect();

                    try
                    {
                        ddTemp.TextureVertices = new TransformedColoredTextured[iTotal];
                    }
                    catch (OutOfMemoryException)
                    {
                        if (RenderDeviceError != null)
                        {
                            RenderDeviceError(
                                ErrorType.MemoryAllocationError,
                                ChartTools.ErrorTypeToString(ErrorType.MemoryAllocationError),
                                "Unable to combine vertex draw data.",
                                this,
                                ddTemp,
                                DateTime.Now);
                        }
                        return null;
                    }
                }

                //combine them
                int ii = 0;
                // Textured vertices are shifted on X only. Texture coordinates and colour are
                // copied unchanged.
                for (int i = 0; i < count; i++)
                {
                    DrawDataSlimDX ddd = listDD[i];

                    if (ddd != null)
                    {
                        if (ddd.TextureVertices != null)
                        {
                            int iLen = ddd.TextureVertices.Length;
                            //shift only if not the last one
                            if (i < count - 1 && oldShiftX != 0)
                            {
                                for (int j = 0; j < iLen; j++)
                                {
                                    ddTemp.TextureVertices[ii] = ddd.TextureVertices[j];
                                    ddTemp.TextureVertices[ii].X += oldShiftX;
                                    ii++;
                                }
                            }
                            else
                            {
                                System.Array.Copy(ddd.TextureVertices, 0, ddTemp.TextureVertices, ii, iLen);
                                ii += iLen;
                            }
                        }
                    }
                }
            }

            // Returns the merged batch, or one that holds only Type, LineStyle and Texture when
            // the Type has no branch here.
            return ddTemp;
        }

        /// <summary>
        /// Draws a single batch on the current device according to its Type. Batches with too few
        /// vertices for one primitive are skipped without error, and so are a null batch and a
        /// missing device.
        /// </summary>
        public void DrawWithDrawData(DrawDataSlimDX drawData)
        {
            // Without a device nothing can be drawn, so the call does nothing.
            if (m_dxDevice == null)
                return;

            if (drawData != null)
            {
                DrawDataSlimDX dd = drawData;

                switch (dd.Type)
                {
                    case DrawDataType.LineListPrimitives:
                        {
                            // The array chosen must match the mode used when the batch was built
                            // or combined. Otherwise the other array is null and nothing is drawn.
                            if (m_bFastVerticesSupported)
                            {
                                // At least two vertices are needed for one line segment. Slicing
                                // of large arrays is left to SlicingDrawPrimitives.
                                if (dd.FastPrimitiveVertices != null &&
                                    dd.FastPrimitiveVertices.Length > 1)
                                {
                                    SlicingDrawPrimitives(
                                        PrimitiveType.LineList, dd.FastPrimitiveVertices);
                                }
                            }
                            else
                            {
                                if (dd.PrimitiveVertices != null &&
                                    dd.PrimitiveVertices.Length > 1)
                                {
                                    SlicingDrawPrimitives(
                                        PrimitiveType.LineList, dd.PrimitiveVertices);
                                }
                            }

                            break;
                        }
                    case DrawDataType.LineStripPrimitives:
                        {
                            if (m_bFastVerticesSupported)
                            {
                                if (dd.FastPrimitiveVertices != null &&
                                    dd.FastPrimitiveVertices.Length > 1)
                                    SlicingDrawPrimitives(
                                        PrimitiveType.LineStrip, dd.FastPrimitiveVertices);
                            }
                            else
                            {
                                if (dd.PrimitiveVertices != null &&
                                    dd.PrimitiveVertices.Length > 1)
                                    SlicingDrawPrimitives(
                                        PrimitiveType.LineStrip, dd.PrimitiveVertices);
                            }

                            break;
                        }
                    // Pairs of points are drawn as separate two-point lines, because one Line.Draw
                    // call joins consecutive points into a connected polyline.
                    case DrawDataType.LinesDxLine:
                        {
                            if (dd.DxLineVertices != null)
                            {
                                int iLen = dd.DxLineVertices.Length;

                                // The Direct3D line object is shared, so its width, pattern,
                                // pattern scale and antialiasing are set from this batch's
                                // LineStyle before every use.
                                m_dxLine.Width = dd.LineStyle.m_fWidth;
                                m_dxLine.Pattern = (int)dd.LineStyle.m_enumPattern;
                                m_dxLine.PatternScale = dd.LineStyle.m_iPatternScale;
                                // Any antialiasing setting other than None turns the line object's
                                // antialiasing on.
                                m_dxLine.Antialias = (dd.LineStyle.m_enumAntiAliasing == LineAntialias.None) ? false : true;
                                System.Drawing.Color color = dd.LineStyle.m_color;

                                // One two-element buffer is reused for every segment instead of
                                // allocating an array per pair.
                                SlimDX.Vector2[] drawLine = new SlimDX.Vector2[2];

                                m_dxLine.Begin();
                                // The bound i + 1 < iLen drops an unpaired last point. For
                                // example, 5 points give segments (0,1) and (2,3), and point 4 is
                                // not drawn.
                                for (int i = 0; i + 1 < iLen; i += 2)
                                {
                                    drawLine[0] = dd.DxLineVertices[i];
                                    drawLine[1] = dd.DxLineVertices[i + 1];
                                    m_dxLine.Draw(drawLine, color);
                                }
                                m_dxLine.End();
                            }

                            break;
                        }
                    case DrawDataType.LineStripDxLine:
                        {
                            // A strip is drawn as one connected polyline, so it needs at least two
                            // points, and the whole array is passed in one Draw call.
                            if (dd.DxLineVertices != null && dd.DxLineVertices.Length > 1)
                            {
                                int iLen = dd.DxLineVertices.Length;

                                m_dxLine.Width = dd.LineStyle.m_fWidth;
                                m_dxLine.Pattern = (int)dd.LineStyle.m_enumPattern;
                                m_dxLine.PatternScale = dd.LineStyle.m_iPatternScale;
                                m_dxLine.Antialias = (dd.LineStyle.m_enumAntiAliasing == LineAntialias.None) ? false : true;

                                m_dxLine.Begin();
                                m_dxLine.Draw(dd.DxLineVertices, dd.LineStyle.m_color);
                                m_dxLine.End();
                            }

                            break;
                        }
                    case DrawDataType.TriangleListPrimitives:
                        {
                            if (m_bFastVerticesSupported)
                            {
                                // A triangle list needs at least three vertices.
                                if (dd.FastPrimitiveVertices != null &&
                                    dd.FastPrimitiveVertices.Length >= 3)
                                {
                                    SlicingDrawPrimitives(
                                        PrimitiveType.TriangleList, dd.FastPrimitiveVertices);
                                }
                            }
                            else
                            {
                                if (dd.PrimitiveVertices != null &&
                                    dd.PrimitiveVertices.Length >= 3)
                                {
                                    SlicingDrawPrimitives(
                                        PrimitiveType.TriangleList, dd.PrimitiveVertices);
                                }
                            }

                            break;
                        }
                    case DrawDataType.TexturedTriangleListPrimitives:
                        {
                            // Texture must be present and not disposed, because binding a disposed
                            // texture would fail. Without one the batch is skipped.
                            if (dd.TextureVertices != null && dd.TextureVertices.Length >= 3
                                && (dd.Texture != null && !dd.Texture.Disposed))
                            {
                                m_dxDevice.SetTexture(0, dd.Texture);
                                // Pre-transformed position with RHW, a diffuse colour and one
                                // texture coordinate set, matching the TransformedColoredTextured
                                // vertices passed below.
                                m_dxDevice.VertexFormat = SlimDX.Direct3D9.VertexFormat.PositionRhw
                                    | SlimDX.Direct3D9.VertexFormat.Diffuse
                                    | SlimDX.Direct3D9.VertexFormat.Texture1;
                                // The primitive count is Length / 3 with integer division. For
                                // example, 7 vertices draw 2 triangles, and the 7th vertex is
                                // ignored.
                                m_dxDevice.DrawUserPrimitives<TransformedColoredTextured>(
                                    PrimitiveType.TriangleList, dd.TextureVertices.Length / 3, dd.TextureVertices);
                                // Afterwards the vertex declaration is set back to
                                // m_vdColored2DVertex and stage 0 is unbound, so a later
                                // untextured draw does not sample this texture.
                                m_dxDevice.VertexDeclaration = m_vdColored2DVertex;
                                m_dxDevice.SetTexture(0, null);
                            }

                            break;
                        }
                }
            }
        }



        /// <summary>
        /// Method, which is called to notify, that chart canvas has been resized.
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void SetSize(int width, int height)
        {
            // The width and height arguments are not used. The device is rebuilt for the parent
            // control, which supplies the new size.
            CreateGraphicsDevice(m_parentControl);
        }

        /// <summary>
        /// Clears the current device frame.
        /// </summary>
        /// <param name="color"></param>
        public void Clear(int color)
        {
            // Clears only the render target. The 1.0 depth and 0 stencil values are passed but not
            // applied, since their flags are not set.
            if (m_dxDevice != null)
                m_dxDevice.Clear(SlimDX.Direct3D9.ClearFlags.Target, color, 1.0f, 0);
        }

        /// <summary>
        /// Opens the scene for a frame. Draw calls and EndDrawingFrame are expected to follow it.
        /// </summary>
        public void StartDrawingFrame()
        {

            if (m_dxDevice != null)
            {
                try
                {
                    // A failed BeginScene is reported through RenderDeviceError rather than thrown, so the caller
                    // still goes on to draw and end the frame.
                    m_dxDevice.BeginScene();
                }
                catch (Direct3D9Exception)
                {
                    if (RenderDeviceError != null)
                    {
                        RenderDeviceError(
                            ErrorType.RenderInvalidCall,
                            ChartTools.ErrorTypeToString(ErrorType.RenderInvalidCall),
                            "BeginScene call failed.\nAre you drawing from a thread without synchronizing it with main program thread?\nUse Invoke or BeginInvoke method.",
                            this,
                            this,
                            DateTime.Now);
                    }
                }
            }
        }

        /// <summary>
        /// Resolves, if the frame succeedingly drawed on the device.
        /// </summary>
        /// <returns></returns>
        public EnumEndDrawingFrameResult EndDrawingFrame()
        {
            // hrRes is filled only on the failure path, from the device's cooperative level.
            SlimDX.Result hrRes;
            if (m_dxDevice != null)
            {
                // EndScene runs outside the try, so only a failing Present is turned into a result
                // code.
                m_dxDevice.EndScene();

                try
                {
                    // Present throws on failure, so reaching the next line means the frame was
                    // shown.
                    m_dxDevice.Present();
                    return EnumEndDrawingFrameResult.OK;
                }
                catch 
                {
                    // After a failed Present, the cooperative level tells apart a device that is
                    // ready to be reset, a device that is still lost, and other errors.
                    hrRes = m_dxDevice.TestCooperativeLevel();
                    // DeviceNotReset is returned without raising RenderDeviceError, so the caller
                    // sees only the result code.
                    if (hrRes == SlimDX.Direct3D9.ResultCode.DeviceNotReset)
                    {
                        return EnumEndDrawingFrameResult.DeviceNotReset;
                    }
                    else if (hrRes == SlimDX.Direct3D9.ResultCode.DeviceLost)
                    {
                        // A lost device is reported through RenderDeviceError before returning
                        // DeviceLost.
                        if (RenderDeviceError != null)
                        {
                            RenderDeviceError(
                                ErrorType.RenderDeviceIsLost,
                                ChartTools.ErrorTypeToString(ErrorType.RenderDeviceIsLost),
                                "Unable to present DirectX scene",
                                this,
                                this,
                                DateTime.Now);
                        }

                        return EnumEndDrawingFrameResult.DeviceLost;
                    }
                    else
                    {
                        // Any other failing result is shown to the user in a message box. The
                        // method then falls through to OtherError.
                        if(hrRes.IsFailure)
                            MessageBox.Show("DX error :" + hrRes.Description + ", code " + hrRes.Code);
                    }
                }
            }

            // Reached when there is no device or when Present failed for a reason other than
            // DeviceNotReset or DeviceLost.
            return EnumEndDrawingFrameResult.OtherError;


        }

        /// <summary>
        /// Returns the size of text as drawn with NoClip by the cached Direct3D font for font.
        /// Gives Rectangle.Empty without a device, and an empty rectangle if no Direct3D font is
        /// available.
        /// </summary>
        public System.Drawing.Rectangle MeasureString(string text, System.Drawing.Font font)
        {
            if (m_dxDevice == null)
                return Rectangle.Empty;

            // m_fontBuffers maps each System.Drawing.Font to the Direct3D font made from it.
            // MeasureString, DrawString and DrawRotatedString all fill and reuse the same
            // dictionary.
            SlimDxFontBuffers fb = m_fontBuffers;
            SlimDX.Direct3D9.Font dxFont;

            // A Font seen for the first time gets a Direct3D font, which is stored, so later calls
            // with the same Font key reuse it.
            if (!fb.FontBuffers.ContainsKey(font))
            {
                dxFont = CreateDxFont(m_dxDevice, font);
                fb.FontBuffers.Add(font, dxFont);
            }
            else
                dxFont = fb.FontBuffers[font];

            // Stays empty when no Direct3D font is available, so the caller gets a zero size.
            System.Drawing.Rectangle rectTemp = new Rectangle();
            
            if (dxFont != null)
            {
                // Measuring goes through the text sprite, so the sprite is opened and closed
                // around the call.
                m_spriteText.Begin(SlimDX.Direct3D9.SpriteFlags.AlphaBlend);
                rectTemp = dxFont.MeasureString(m_spriteText, text, SlimDX.Direct3D9.DrawTextFormat.NoClip);
                m_spriteText.End();
            }

            return rectTemp;

        }

        /// <summary>
        /// Builds a Direct3D font for font on the dxDevice argument. It returns null only when the
        /// field m_dxDevice is null.
        /// </summary>
        public SlimDX.Direct3D9.Font CreateDxFont(SlimDX.Direct3D9.Device dxDevice, System.Drawing.Font font)
        {
            if (m_dxDevice == null)
                return null;
            
            SlimDX.Direct3D9.Font dxFont = new SlimDX.Direct3D9.Font(dxDevice, font);          

            return dxFont;
        }

        /// <summary>
        /// Draws text at location with NoClip, using a zero-size rectangle and DrawTextFormat flags
        /// taken from the two Alignment values.
        /// </summary>
        public void DrawString(string text, PointInt location, System.Drawing.Font font, System.Drawing.Color color, Alignment horizontalAlign, Alignment verticalAlign)
        {
            if (m_dxDevice == null)
                return;

            SlimDxFontBuffers fb = m_fontBuffers;
            SlimDX.Direct3D9.Font dxFont;
          
            // Font lookup and creation work as in MeasureString, through the shared dictionary.
            if (!fb.FontBuffers.ContainsKey(font))
            {
                dxFont = CreateDxFont(m_dxDevice, font);
                fb.FontBuffers.Add(font, dxFont);
            }
            else
                dxFont = fb.FontBuffers[font];

            // The rectangle has no size, so with NoClip the alignment flags place the text in
            // relation to this point.
            Rectangle rectText = new Rectangle(new Point(location.X, location.Y), Size.Empty);
            // Flags are added as integers onto NoClip. Each alignment adds at most one flag, so
            // every distinct flag value is added at most once.
            int iFlags = (int)SlimDX.Direct3D9.DrawTextFormat.NoClip;

            // Near adds Right and Far adds Left horizontally. Vertically, Near adds Bottom and Far
            // adds Top.
            if (horizontalAlign == Alignment.Near)
                iFlags += (int)SlimDX.Direct3D9.DrawTextFormat.Right;
            else if (horizontalAlign == Alignment.Center)
                iFlags += (int)SlimDX.Direct3D9.DrawTextFormat.Center;
            else if (horizontalAlign == Alignment.Far)
                iFlags += (int)SlimDX.Direct3D9.DrawTextFormat.Left;

            if (verticalAlign == Alignment.Near)
                iFlags += (int)SlimDX.Direct3D9.DrawTextFormat.Bottom;
            else if (verticalAlign == Alignment.Center)
                iFlags += (int)SlimDX.Direct3D9.DrawTextFormat.VerticalCenter;
            else if (verticalAlign == Alignment.Far)
                iFlags += (int)SlimDX.Direct3D9.DrawTextFormat.Top;

            // A null cached font leaves the text undrawn without raising an error.
            if (dxFont != null)
            {
                m_spriteText.Begin(SlimDX.Direct3D9.SpriteFlags.AlphaBlend);
                dxFont.DrawString(m_spriteText, text, rectText, (SlimDX.Direct3D9.DrawTextFormat)iFlags, color);
                // Flush submits the queued text before End closes the sprite batch.
                m_spriteText.Flush();
                m_spriteText.End();
            }
        }

        /// <summary>
        /// Draws text rotated by angle degrees about location, with anchor giving the pivot as a
        /// fraction of the text size. rectTextMeasured works both ways: if it is empty it is filled
        /// with the measured size, which the caller can pass back next time.
        /// </summary>
        public void DrawRotatedString(string text, PointInt location, PointFloat anchor, 
            System.Drawing.Font font, System.Drawing.Color color, double angle,
            ref System.Drawing.Rectangle rectTextMeasured)
        {
            // A newline anywhere makes the text multi-line, which rules out the unrotated fast
            // path below.
            string[] lines = text.Split('\n');
            int iLines = lines.Length;
            
            // With no rotation, a known size and one line, the text is drawn centred by DrawString
            // instead of going through a sprite transform.
            if (angle == 0 && rectTextMeasured != Rectangle.Empty && iLines == 1)
            {
                // Moves the point from the anchor to the text centre. For example, a width of 100
                // with anchor.X 0 moves X by round(100 * 0.5) = 50.
                PointInt locationCenter = new PointInt(
                    location.X + ChartTools.RoundToInt(rectTextMeasured.Width * (0.5f - anchor.X)),
                    location.Y + ChartTools.RoundToInt(rectTextMeasured.Height * (0.5f - anchor.Y)));

                DrawString(text, locationCenter, font, color, Alignment.Center, Alignment.Center);
            }
            else
            {
                // The device check comes only on this path. The fast path relies on DrawString's
                // own check.
                if (m_dxDevice == null)
                    return;

                // The shared text sprite is created on demand if it does not exist yet.
                if (m_spriteText == null)
                    m_spriteText = new Sprite(m_dxDevice);

                SlimDxFontBuffers fb = m_fontBuffers;
                SlimDX.Direct3D9.Font dxFont;

                if (!fb.FontBuffers.ContainsKey(font))
                {
                    dxFont = CreateDxFont(m_dxDevice, font);
                    fb.FontBuffers.Add(font, dxFont);
                }
                else
                    dxFont = fb.FontBuffers[font];

                // Measuring only when no size was given lets a caller that keeps rectTextMeasured
                // skip measuring on later calls.
                if (rectTextMeasured == Rectangle.Empty)
                    rectTextMeasured = MeasureString(text, font);

                int iWidth = rectTextMeasured.Width;
                int iHeight = rectTextMeasured.Height;

                // Degrees are turned into radians with the sign reversed. For example, an angle of
                // 90 gives -pi/2.
                float rot = -(float)(Math.PI / 180.0 * angle);

                SlimDX.Vector2 center = new SlimDX.Vector2(location.X, location.Y);

                // With Direct3D's row-vector matrices, this rotates about the origin first and
                // then moves the origin to location, so the text turns about that point.
                SlimDX.Matrix matrix = SlimDX.Matrix.RotationZ(rot) 
                    * SlimDX.Matrix.Translation(center.X, center.Y, 0.0f);
                m_spriteText.Begin(SlimDX.Direct3D9.SpriteFlags.AlphaBlend);

                // The transform is set after Begin, so it applies to the text drawn in this batch.
                m_spriteText.Transform = matrix;

                if (dxFont != null)
                {
                    // The rectangle is placed so the anchor sits at the origin. For example,
                    // anchor (0.5, 0.5) with size 100 by 20 gives a rectangle at (-50, -10).
                    Rectangle rectText = new Rectangle(
                        ChartTools.RoundToInt(-anchor.X * iWidth), ChartTools.RoundToInt(-anchor.Y * iHeight),
                        iWidth, iHeight);
                    int iFlags =
                        (int)SlimDX.Direct3D9.DrawTextFormat.NoClip;
                    dxFont.DrawString(m_spriteText, text, rectText, (SlimDX.Direct3D9.DrawTextFormat)iFlags, color);
                }

                // The queued text is flushed and the batch is closed before the transform is
                // reset.
                m_spriteText.Flush();
                m_spriteText.End();

                // Resetting to identity stops the rotation from carrying over into later text
                // drawn with the shared sprite.
                m_spriteText.Transform = SlimDX.Matrix.Identity;
            }
        }
    }
}
