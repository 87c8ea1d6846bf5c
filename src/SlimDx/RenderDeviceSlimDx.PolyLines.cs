/*
 * Builds and draws line geometry on a SlimDX Direct3D9 device. TriangulatePolyLineRounded and
 * TriangulatePolyLineThin turn a polyline into a triangle list: two triangles per segment, plus a
 * circular fan at each segment end in the rounded variant. Each variant skips points that repeat
 * the last kept point. DrawPolyLine draws a one-pixel line strip directly.
 * StoreVertexBufferDataFromVertices copies draw data into a vertex buffer and records the vertex
 * count in its Tag. DrawWithVertexBufferData later reads that Tag to size the draw call, and both
 * must run under the same vertex mode. The capture methods save the back buffer, optionally
 * antialiased. CalcPolyLineStyleDrawDataInfo reports per-segment and per-joint counts that mirror
 * the triangulation.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using SlimDX;
using SlimDX.Direct3D9;

namespace Arction.LightningChartBasic.SlimDx
{
    //renders with slimdx dynamically calculated (momentary) draw data
    internal partial class RenderDeviceSlimDx
    {
        #region private methods

        /// <summary>
        /// Returns a triangle list of colored vertices, or null when fewer than two points are
        /// given.
        /// </summary>
        private FastColored2DVertexSlimDX[] TriangulatePolyLineRounded(PointFloat[] polyLinePoints, LineStyle lineStyle)
        {
            float fThicknessRadiusPixels = lineStyle.m_fWidth / 2;
            int iCount = polyLinePoints.Length;
            if (iCount < 2) return null;

            // The joint smoothness grows with width. For width 8, sqrt(16) is 4, giving 4 + 2 * 4
            // = 12 fan triangles per joint; for width 2, the count is 8.
            int iJointRounding = 4 + 2 * (int)Math.Sqrt(lineStyle.m_fWidth + lineStyle.m_fWidth);

            // Precomputes iJointRounding offsets on a circle whose radius is half the line width.
            Vector2 vbasePoint = new Vector2(1, 0);
            Matrix mout = Matrix.Scaling(fThicknessRadiusPixels, fThicknessRadiusPixels, 0);
            Matrix mrot = Matrix.Identity;
            Vector2[] jointPoints = new Vector2[iJointRounding];
            for (int i = 0; i < iJointRounding; i++)
            {
                jointPoints[i] = vbasePoint;
                jointPoints[i] = Vector2.TransformCoordinate(jointPoints[i], mrot * mout);
                // The rotation is applied on the next pass, so point 0 lies at angle 0 and point i
                // at i * 2π / iJointRounding.
                mrot = Matrix.RotationZ((i + 1) * 2 * (float)Math.PI / iJointRounding);
            }

            //line will be (potentially) drawn with minimum two triangles + a joint between them
            int iLineNum = iCount - 1;
            // Capacity assumes no point is skipped. For 3 points at width 8: 2 segments × (2 + 12)
            // triangles = 28 triangles, which is 84 vertices.
            int iNumTr = iLineNum * 2 + iLineNum * iJointRounding;
            int iNumVertices = iNumTr * 3;
            FastColored2DVertexSlimDX[] lineVertices = new FastColored2DVertexSlimDX[iNumVertices];

            //four points per line
            PointFloat ptA = new PointFloat();
            PointFloat ptA1 = new PointFloat();
            PointFloat ptA2 = new PointFloat();

            PointFloat ptB = new PointFloat();
            PointFloat ptB1 = new PointFloat();
            PointFloat ptB2 = new PointFloat();

            PointFloat ptC = new PointFloat();
            PointFloat ptC1 = new PointFloat();
            PointFloat ptC2 = new PointFloat();

            PointFloat ptD = new PointFloat();
            PointFloat ptD1 = new PointFloat();
            PointFloat ptD2 = new PointFloat();

            float fAngle=0, fAnglePrev=0;
            bool bLastLine = false;
            bool bPointSkipped = false;
            float dx, dy;

            //iterate
            int ind = 0;
            int iLineColor = lineStyle.m_color.ToArgb();

            PointFloat ptDuplicateTest = new PointFloat();
            
            for (int i = 0; i < iLineNum; i++)
            {
                //remove duplicate points
                if (i == 0)
                {
                    // The reference is seeded with the second point, so the first segment is never
                    // skipped.
                    ptDuplicateTest = polyLinePoints[1];
                }
                else
                {
                    // Points are compared with the last kept endpoint, not the immediate
                    // predecessor. A run of identical points is therefore skipped as a whole.
                    if (polyLinePoints[i + 1].X == ptDuplicateTest.X && polyLinePoints[i + 1].Y == ptDuplicateTest.Y)
                    //remove duplicates
                    {
                        bPointSkipped = true;
                        continue;
                    }
                    else
                    {
                        ptDuplicateTest = polyLinePoints[i + 1];
                    }
                }

                bLastLine = (i == iLineNum - 1);

                // The first segment, and a segment following a skipped point, computes its own end
                // points starting from the end of the last drawn segment; every other one reuses the
                // C/D points from the previous pass. This relies on segment i + 1 having been
                // prepared while segment i was handled.
                if (i == 0 || bPointSkipped)
                {
                    bPointSkipped = false;
                    ptA = (i == 0) ? polyLinePoints[i] : ptB;
                    ptB = polyLinePoints[i + 1];
                    // When the two ends coincide, the angle keeps its previous value (0 before any
                    // segment has been measured).
                    if (ptA.X != ptB.X || ptA.Y != ptB.Y)
                    {
                        //line angle
                        fAngle = ChartTools.CalcAngleOfLineVectorFloat(ptA, ptB);
                    }


                    //plus minus 90 degrees to line angle
                    dx = fThicknessRadiusPixels * (float)Math.Cos(fAngle - (float)Math.PI / 2);
                    // These offsets are perpendicular to the segment. For angle 0 and radius 4, dx
                    // is 0 and dy is -4, so A1 = A + (0, -4); the opposite offset gives A2 = A +
                    // (0, 4).
                    dy = fThicknessRadiusPixels * (float)Math.Sin(fAngle - (float)Math.PI / 2);

                    //two perpendicular points
                    ptA1.X = ptA.X + dx;
                    ptA1.Y = ptA.Y + dy;
                    ptB1.X = ptB.X + dx;
                    ptB1.Y = ptB.Y + dy;

                    dx = fThicknessRadiusPixels * (float)Math.Cos(fAngle + (float)Math.PI / 2);
                    dy = fThicknessRadiusPixels * (float)Math.Sin(fAngle + (float)Math.PI / 2);

                    ptA2.X = ptA.X + dx;
                    ptA2.Y = ptA.Y + dy;
                    ptB2.X = ptB.X + dx;
                    ptB2.Y = ptB.Y + dy;
                }
                else
                {
                    //reuse the line angle and end points calculated on previous round, so the joint can be calculated
                    fAngle = fAnglePrev;
                    ptA = ptC;
                    ptB = ptD;

                    ptA1 = ptC1;
                    ptB1 = ptD1;

                    ptA2 = ptC2;
                    ptB2 = ptD2;
                }

                // Unless this is the last segment, the offset points of the following segment are
                // prepared now, so the next pass can reuse them.
                if (!bLastLine)
                {
                    ptC = ptB;
                    ptD = polyLinePoints[i + 2];

                    // Same rule as above: a zero-length next segment keeps the prior angle.
                    if (ptC.X != ptD.X || ptC.Y != ptD.Y)
                    {
                        //2 points on next line
                        fAnglePrev = ChartTools.CalcAngleOfLineVectorFloat(ptC, ptD);
                    }

                    //plus minus 90 degrees to line angle
                    dx = fThicknessRadiusPixels * (float)Math.Cos(fAnglePrev - (float)Math.PI / 2);
                    dy = fThicknessRadiusPixels * (float)Math.Sin(fAnglePrev - (float)Math.PI / 2);

                    //two perpendicular points
                    ptC1.X = ptC.X + dx;
                    ptC1.Y = ptC.Y + dy;
                    ptD1.X = ptD.X + dx;
                    ptD1.Y = ptD.Y + dy;

                    dx = fThicknessRadiusPixels * (float)Math.Cos(fAnglePrev + (float)Math.PI / 2);
                    dy = fThicknessRadiusPixels * (float)Math.Sin(fAnglePrev + (float)Math.PI / 2);

                    ptC2.X = ptC.X + dx;
                    ptC2.Y = ptC.Y + dy;
                    ptD2.X = ptD.X + dx;
                    ptD2.Y = ptD.Y + dy;
                }

                //first line of fan
                lineVertices[ind].X = ptA1.X;
                lineVertices[ind].Y = ptA1.Y;
                lineVertices[ind].Color = iLineColor;
                ind++;
                lineVertices[ind].X = ptB2.X;
                lineVertices[ind].Y = ptB2.Y;
                lineVertices[ind].Color = iLineColor;
                ind++;
                lineVertices[ind].X = ptA2.X;
                lineVertices[ind].Y = ptA2.Y;
                lineVertices[ind].Color = iLineColor;
                ind++;

                //second line of fan
                lineVertices[ind].X = ptA1.X;
                lineVertices[ind].Y = ptA1.Y;
                lineVertices[ind].Color = iLineColor;
                ind++;
                lineVertices[ind].X = ptB1.X;
                lineVertices[ind].Y = ptB1.Y;
                lineVertices[ind].Color = iLineColor;
                ind++;
                lineVertices[ind].X = ptB2.X;
                lineVertices[ind].Y = ptB2.Y;
                lineVertices[ind].Color = iLineColor;
                ind++;

                //joint
                for (int j = 0; j < iJointRounding; j++)
                {
                    lineVertices[ind].X = ptB.X;
                    lineVertices[ind].Y = ptB.Y;
                    lineVertices[ind].Color = iLineColor;
                    ind++;

                    lineVertices[ind].X = ptB.X + jointPoints[j].X;
                    lineVertices[ind].Y = ptB.Y + jointPoints[j].Y;
                    lineVertices[ind].Color = iLineColor;
                    ind++;

                    int jNext = j + 1;
                    // The last fan triangle wraps back to the first circle point, closing the
                    // disc.
                    if (j == iJointRounding - 1) jNext = 0;

                    lineVertices[ind].X = ptB.X + jointPoints[jNext].X;
                    lineVertices[ind].Y = ptB.Y + jointPoints[jNext].Y;
                    lineVertices[ind].Color = iLineColor;
                    ind++;
                }
            }

            //resize, some of the vertices were ignored (small lines)
            Array.Resize(ref lineVertices, ind);

            return lineVertices;
        }

        /// <summary>
        /// Same segment quads as the rounded variant, but with no joint fans. It returns null for
        /// fewer than two points.
        /// </summary>
        private FastColored2DVertexSlimDX[] TriangulatePolyLineThin(PointFloat[] polyLinePoints, LineStyle lineStyle)
        {
            int iCount = polyLinePoints.Length;
            if (iCount < 2) return null;

            //line will be (potentially) drawn with minimum two triangles
            int iLineNum = iCount - 1;
            int iNumTr = iLineNum * 2;
            int iNumVertices = iNumTr * 3;
            FastColored2DVertexSlimDX[] lineVertices = new FastColored2DVertexSlimDX[iNumVertices];

            //four points per line
            PointFloat ptA = new PointFloat();
            PointFloat ptA1 = new PointFloat();
            PointFloat ptA2 = new PointFloat();

            PointFloat ptB = new PointFloat();
            PointFloat ptB1 = new PointFloat();
            PointFloat ptB2 = new PointFloat();

            PointFloat ptC = new PointFloat();
            PointFloat ptC1 = new PointFloat();
            PointFloat ptC2 = new PointFloat();

            PointFloat ptD = new PointFloat();
            PointFloat ptD1 = new PointFloat();
            PointFloat ptD2 = new PointFloat();

            float fAngle = 0, fAnglePrev = 0;
            float fThicknessRadiusPixels = lineStyle.m_fWidth / 2; //lineStyle.m_fWidth is diameter
            bool bLastLine = false;
            bool bPointSkipped = false;
            float dx, dy;

            //iterate
            int ind = 0;
            int iLineColor = lineStyle.m_color.ToArgb();

            PointFloat ptDuplicateTest = new PointFloat();
            // A point counts as a duplicate when it lies within ±1 on both axes of the last kept
            // point. With the last kept point at (10, 10), a point at (10.5, 11) is skipped, while
            // (11.5, 10) is kept.
            float fDuplicateLimit=1f;
            
            for (int i = 0; i < iLineNum; i++)
            {
                //remove duplicate points
                if (i == 0)
                {
                    ptDuplicateTest = polyLinePoints[1];
                }
                else
                {
                    // After a skip, the next drawn segment starts from the last kept point, so
                    // that segment spans past the skipped points.
                    if(polyLinePoints[i + 1].X>=ptDuplicateTest.X-fDuplicateLimit && polyLinePoints[i + 1].X<=ptDuplicateTest.X+fDuplicateLimit &&
                        polyLinePoints[i + 1].Y>=ptDuplicateTest.Y-fDuplicateLimit && polyLinePoints[i + 1].Y<=ptDuplicateTest.Y+fDuplicateLimit)
                        //remove duplicates
                        {
                            bPointSkipped = true;
                            continue;
                        }
                        else
                        {
                            ptDuplicateTest = polyLinePoints[i + 1];
                        }
                }

                bLastLine = (i == iLineNum - 1);

                if (i == 0 || bPointSkipped)
                {
                    bPointSkipped = false;
                    ptA = (i == 0) ? polyLinePoints[i] : ptB;
                    ptB = polyLinePoints[i + 1];
                    if (ptA.X != ptB.X || ptA.Y != ptB.Y)
                    {
                        //line angle
                        fAngle = ChartTools.CalcAngleOfLineVectorFloat(ptA, ptB);
                    }

                    //plus minus 90 degrees to line angle
                    dx = fThicknessRadiusPixels * (float)Math.Cos(fAngle - (float)Math.PI / 2);
                    dy = fThicknessRadiusPixels * (float)Math.Sin(fAngle - (float)Math.PI / 2);

                    //two perpendicular points
                    ptA1.X = ptA.X + dx;
                    ptA1.Y = ptA.Y + dy;
                    ptB1.X = ptB.X + dx;
                    ptB1.Y = ptB.Y + dy;

                    dx = fThicknessRadiusPixels * (float)Math.Cos(fAngle + (float)Math.PI / 2);
                    dy = fThicknessRadiusPixels * (float)Math.Sin(fAngle + (float)Math.PI / 2);

                    ptA2.X = ptA.X + dx;
                    ptA2.Y = ptA.Y + dy;
                    ptB2.X = ptB.X + dx;
                    ptB2.Y = ptB.Y + dy;
                }
                else
                {
                    //reuse the line angle and end points calculated on previous round
                    fAngle = fAnglePrev;

                    ptA = ptC;
                    ptB = ptD;

                    ptA1 = ptC1;
                    ptB1 = ptD1;

                    ptA2 = ptC2;
                    ptB2 = ptD2;


                }

                if (!bLastLine)
                {
                    ptC = ptB;
                    ptD = polyLinePoints[i + 2];

                    if (ptC.X != ptD.X || ptC.Y != ptD.Y)
                    {
                        //2 points on next line
                        fAnglePrev = ChartTools.CalcAngleOfLineVectorFloat(ptC, ptD);
                    }

                    //plus minus 90 degrees to line angle
                    dx = fThicknessRadiusPixels * (float)Math.Cos(fAnglePrev - (float)Math.PI / 2);
                    dy = fThicknessRadiusPixels * (float)Math.Sin(fAnglePrev - (float)Math.PI / 2);

                    //two perpendicular points
                    ptC1.X = ptC.X + dx;
                    ptC1.Y = ptC.Y + dy;
                    ptD1.X = ptD.X + dx;
                    ptD1.Y = ptD.Y + dy;

                    dx = fThicknessRadiusPixels * (float)Math.Cos(fAnglePrev + (float)Math.PI / 2);
                    dy = fThicknessRadiusPixels * (float)Math.Sin(fAnglePrev + (float)Math.PI / 2);

                    ptC2.X = ptC.X + dx;
                    ptC2.Y = ptC.Y + dy;
                    ptD2.X = ptD.X + dx;
                    ptD2.Y = ptD.Y + dy;
                }

                //line
                lineVertices[ind].X = ptA1.X;
                lineVertices[ind].Y = ptA1.Y;
                lineVertices[ind].Color = iLineColor;
                ind++;
                lineVertices[ind].X = ptB2.X;
                lineVertices[ind].Y = ptB2.Y;
                lineVertices[ind].Color = iLineColor;
                ind++;
                lineVertices[ind].X = ptA2.X;
                lineVertices[ind].Y = ptA2.Y;
                lineVertices[ind].Color = iLineColor;
                ind++;

                lineVertices[ind].X = ptA1.X;
                lineVertices[ind].Y = ptA1.Y;
                lineVertices[ind].Color = iLineColor;
                ind++;
                lineVertices[ind].X = ptB1.X;
                lineVertices[ind].Y = ptB1.Y;
                lineVertices[ind].Color = iLineColor;
                ind++;
                lineVertices[ind].X = ptB2.X;
                lineVertices[ind].Y = ptB2.Y;
                lineVertices[ind].Color = iLineColor;
                ind++;
            }

            //resize, some of the vertices were ignored (small lines)
            Array.Resize(ref lineVertices, ind);

            return lineVertices;
        }

        #endregion private methods

        #region internal methods

        //polyline as a line strip
        public void DrawPolyLine(PointFloat[] polyLinePoints, LineStyle lineStyle)
        {
            // Without a device, nothing is drawn.
            if (this.m_dxDevice == null) return;

            //line
            FastColored2DVertexSlimDX[] lineVertices = new FastColored2DVertexSlimDX[polyLinePoints.Length];
            int iCount = polyLinePoints.Length;
            int iLineColor = lineStyle.m_color.ToArgb();
            for (int i = 0; i < iCount; i++)
            {
                lineVertices[i].X = polyLinePoints[i].X;
                lineVertices[i].Y = polyLinePoints[i].Y;
                lineVertices[i].Color = iLineColor;
            }

            // Without fast vertex support, the vertices are converted to the full vertex format
            // before drawing.
            if (this.m_bFastVerticesSupported)
                this.SlicingDrawPrimitives(PrimitiveType.LineStrip, lineVertices);
            else
                this.SlicingDrawPrimitives(PrimitiveType.LineStrip, ConvertFastVerticesToVertices(lineVertices));

        }

        #region draw data to video memory and draw from there

        /// <summary>
        /// Checks only the vertex array that matches the current vertex mode. Null draw data counts
        /// as not too big.
        /// </summary>
        public bool IsDrawDataTooBigForVertexBuffer(DrawDataSlimDX drawData)
        {
            if (drawData == null) return false;

            if (this.m_bFastVerticesSupported)
            {
                if (drawData.FastPrimitiveVertices != null)
                    if (drawData.FastPrimitiveVertices.Length > m_iMaxVertexBufferPrimitiveCount) return true;
            }
            else
            {
                if (drawData.PrimitiveVertices != null)
                    if (drawData.PrimitiveVertices.Length > m_iMaxVertexBufferPrimitiveCount) return true;
            }

            return false;
        }

        /// <summary>
        /// Stores draw data to video memory. Returns the given vertex buffer, or a new one if it was null or too small.
        /// Returns null when no buffer was given and there are no vertices to store.
        /// </summary>
        public VertexBuffer StoreVertexBufferDataFromVertices(VertexBuffer vertexBuffer, DrawDataSlimDX drawData, bool isDynamic)
        {
            // Null draw data yields null, and any given buffer is left untouched.
            if (drawData == null) return null;
            int iByteSize = 0;
            DrawDataSlimDX vd = drawData;
            VertexBuffer vb = vertexBuffer;
            VertexFormat vf;
            if (this.m_bFastVerticesSupported)
            {
                vf = FastColored2DVertexSlimDX.Format;
                // The byte size is the vertex count times the stride: 12 for fast vertices, 20 for
                // full vertices. For example, 84 fast vertices need 1008 bytes.
                if (vd.FastPrimitiveVertices != null) iByteSize = vd.FastPrimitiveVertices.Length * 12;
            }
            else
            {
                vf = Colored2DVertexSlimDX.Format;
                if (vd.PrimitiveVertices != null) iByteSize = vd.PrimitiveVertices.Length * 20;
            }

            bool bCreate = false;
            if (vb != null)
            {
                // A buffer at least as large as needed is reused as it is; a smaller one is
                // disposed and replaced.
                if ((int)vb.Description.SizeInBytes < iByteSize)
                {
                    vb.Dispose();
                    vb = null;
                    bCreate = true;
                }
            }
            else
            {
                // With no buffer given, one is created only if the current mode has vertices to
                // store.
                if (this.m_bFastVerticesSupported)
                {
                    if (vd.FastPrimitiveVertices != null) bCreate = true;
                }
                else
                {
                    if (vd.PrimitiveVertices != null) bCreate = true;
                }
            }

            if (bCreate)
            {
                // Dynamic buffers use the default pool. Direct3D9 does not restore that pool after
                // a device reset, whereas managed-pool buffers are restored by the runtime.
                if (isDynamic)
                    vb = new VertexBuffer(this.m_dxDevice, iByteSize, Usage.WriteOnly | Usage.Dynamic, vf, Pool.Default);
                else
                    vb = new VertexBuffer(this.m_dxDevice, iByteSize, Usage.WriteOnly, vf, Pool.Managed);
            }

            // Reached when no buffer was given and there are no vertices to store.
            if (vb == null) return null;

            //store length of vertices to tag
            vb.Tag = 0;

            if (this.m_bFastVerticesSupported)
            {
                //FAST VERTICES
                if (vd.FastPrimitiveVertices != null)
                {
                    // Locks the whole buffer and writes the vertex array from its start.
                    using (DataStream vbuffer = vb.Lock(0, vb.Description.SizeInBytes, LockFlags.None))
                    {
                        vbuffer.WriteRange(vd.FastPrimitiveVertices);
                        vb.Unlock();
                    }
                    // The vertex count kept here is what DrawWithVertexBufferData reads as its
                    // primitive source.
                    vb.Tag = vd.FastPrimitiveVertices.Length;
                }
            }
            else
            {
                //FULL VERTICES
                if (vd.PrimitiveVertices != null)
                {
                    using (DataStream vbuffer = vb.Lock(0, vb.Description.SizeInBytes, LockFlags.None))
                    {
                        vbuffer.WriteRange(vd.PrimitiveVertices);
                        vb.Unlock();
                    }
                    vb.Tag = vd.PrimitiveVertices.Length;
                }
            }


            return vb;
        }

        public bool DrawWithVertexBufferData(VertexBuffer vertexBuffer, DrawDataSlimDX drawDataContainingType)
        {
            // drawDataContainingType must not be null, because its Type is read before the buffer
            // is checked.
            DrawDataType primitiveType = drawDataContainingType.Type;
            if (vertexBuffer == null) return false;

            int iSize = 0;
            // The stride must match the vertex mode the buffer was stored with.
            if (this.m_bFastVerticesSupported)
                iSize = 12;
            else
                iSize = 20;

            this.m_dxDevice.SetStreamSource(0, vertexBuffer, 0, iSize);
            // The Tag holds a vertex count. A triangle list of 84 vertices draws 28 triangles; a
            // line list draws count / 2 lines; a strip draws count - 1 lines.
            int iPrimitiveCount = (int)vertexBuffer.Tag;
            if (primitiveType == DrawDataType.TriangleListPrimitives)
                this.m_dxDevice.DrawPrimitives(PrimitiveType.TriangleList, 0, iPrimitiveCount / 3);
            else if (primitiveType == DrawDataType.LineListPrimitives)
                this.m_dxDevice.DrawPrimitives(PrimitiveType.LineList, 0, iPrimitiveCount / 2);
            else if (primitiveType == DrawDataType.LineStripPrimitives)
                this.m_dxDevice.DrawPrimitives(PrimitiveType.LineStrip, 0, iPrimitiveCount - 1);

            // For any other draw data type nothing is drawn, yet the method still returns true.
            return true;
        }
        #endregion draw data to video memory and draw from there

        #region capture

        public bool CaptureToFile(string fileName)
        {
            return this.CaptureToFile(fileName, null);
        }

        /// <summary>
        /// Only the .png, .bmp and .jpg extensions are accepted, compared case-insensitively. Any
        /// other extension, including ".jpeg", writes nothing and returns false.
        /// </summary>
        public bool CaptureToFile(string fileName, BitmapAntialiasOptions antialiasOptions)
        {
            bool bRet = false;
            Surface s = this.m_dxDevice.GetBackBuffer(0, 0);
            String sExt = Path.GetExtension(fileName).ToLower();
            bool bFormatOk = false;
            ImageFileFormat dxImf = ImageFileFormat.Png;
            ImageFormat imf = ImageFormat.Png;
            if (sExt == ".png")
            {
                dxImf = ImageFileFormat.Png;
                imf = ImageFormat.Png;
                bFormatOk = true;
            }
            else if (sExt == ".bmp")
            {
                dxImf = ImageFileFormat.Bmp;
                imf = ImageFormat.Bmp;
                bFormatOk = true;
            }
            else if (sExt == ".jpg")
            {
                dxImf = ImageFileFormat.Jpg;
                imf = ImageFormat.Jpeg;
                bFormatOk = true;
            }
            if (bFormatOk)
            {
                // Without antialias options, the back buffer is written directly by Direct3D.
                // Success means the file exists afterwards.
                if (antialiasOptions == null)
                {
                    Surface.ToFile(s, fileName, dxImf);
                    if (File.Exists(fileName)) bRet = true;
                }
                else
                {
                    //antialiased capture
                    SlimDX.DataStream ds = Surface.ToStream(s, ImageFileFormat.Bmp);
                    Bitmap bmp = (Bitmap)Image.FromStream(ds);
                    Bitmap bmpFiltered = ChartTools.AntiAliasBitmap(bmp, antialiasOptions);

                    if (bmpFiltered != null)
                    {
                        bmpFiltered.Save(fileName, imf);
                        if (File.Exists(fileName)) bRet = true;
                        bmpFiltered.Dispose();
                    }
                    bmp.Dispose();
                }
            }

            // The back buffer surface is released on every path, including when the extension is
            // rejected.
            s.Dispose();

            return bRet;
        }

        public Bitmap CaptureToBitmap(BitmapAntialiasOptions antialiasOptions)
        {
            // Returns the back buffer as a bitmap, filtered by ChartTools.AntiAliasBitmap when
            // options are given. The caller owns the result.
            Surface s = this.m_dxDevice.GetBackBuffer(0, 0);
            Bitmap bRet = null;
            if (antialiasOptions == null)
            {
                //non antialiased capture
                bRet = (Bitmap)Image.FromStream(Surface.ToStream(s, ImageFileFormat.Bmp));
            }
            else
            {
                //antialiased capture
                SlimDX.DataStream ds = Surface.ToStream(s, ImageFileFormat.Bmp);
                bRet = ChartTools.AntiAliasBitmap((Bitmap)Image.FromStream(ds), antialiasOptions);
            }

            s.Dispose();

            return bRet;
        }

        #endregion capture

        #region draw data

        //Calculates how many primitives are needed to draw a polyline with lineStyle and sets them to returned object.
        internal static LineStyleDrawDataInfo CalcPolyLineStyleDrawDataInfo(LineStyle lineStyle)
        {
            // The counts returned here equal the vertices each triangulation writes: 6 per
            // segment, and iJointRounding × 3 per rounded joint.
            LineStyleDrawDataInfo lsDDI = new LineStyleDrawDataInfo();

            // A solid line one pixel wide is drawn as a plain strip, so it needs one per segment
            // and no joints.
            if (lineStyle.Width == 1 && lineStyle.m_enumPattern == LinePattern.Solid)
            {
                //single pixel width 1 is fastest way to draw
                lsDDI.PrimitiveCountForLine = 1;
                lsDDI.PrimitiveCountForJoint = 0;
            }
            else if (lineStyle.m_enumPattern == LinePattern.Solid)
            {
                lsDDI.PrimitiveCountForLine = 6;

                if (lineStyle.m_enumJointMitering == LineJointMitering.Rounded)
                {
                    int iJointRounding = 4 + 2 * (int)Math.Sqrt(lineStyle.m_fWidth + lineStyle.m_fWidth);
                    // Uses the same formula as TriangulatePolyLineRounded, so the two must stay in
                    // step. For width 8 this gives 12 × 3 = 36.
                    lsDDI.PrimitiveCountForJoint = iJointRounding * 3;
                }
                else if (lineStyle.m_enumJointMitering == LineJointMitering.Mitered)
                {
                    // Joint settings other than Rounded and Mitered leave PrimitiveCountForJoint
                    // unassigned here.
                    lsDDI.PrimitiveCountForJoint = 3;
                }
            }
            else
            {
                //dashed or dotted style line
                lsDDI.PrimitiveCountForLine = 1;
                lsDDI.PrimitiveCountForJoint = 0;
            }

            return lsDDI;
        }

        #endregion draw data
        #endregion internal methods

    }
}
