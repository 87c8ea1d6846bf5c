/*
 * Builds colored 2D vertex arrays for filled shapes and hands them to the SlimDX device.
 * DrawRotatedRectBordered places a rectangle's corners around a fractional anchor and can add an
 * inset or outset border ring. It then rotates and translates all corners with one matrix, colors
 * each corner for the gradient and emits a triangle list. CalcRotatedRectBoundsRect repeats only
 * that geometry to return the rotated rectangle's axis-aligned bounds, and DrawRect emits an
 * unrotated four-vertex triangle strip. The draws in these methods go through
 * SlicingDrawPrimitives, which picks the vertex declaration from the element type and splits long
 * arrays across several DrawUserPrimitives calls. RemoveSubsequentDuplicatePoints thins a point
 * sequence, and TriangulatePolyLineMitered turns points into a thick line of triangles with filled
 * joints.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

using SlimDX;
using SlimDX.Direct3D9;

namespace Arction.LightningChartBasic.SlimDx
{
    /// <summary>
    /// Responsible of managing SlimDX Device and provides drawing means using SlimDX
    /// </summary>
    internal partial class RenderDeviceSlimDx
    {
        #region DrawRotatedRectBordered and CalcRotatedRectBoundsRect

        /// <summary>
        /// Draws rectangle with SlimDX
        /// </summary>
        /// <param name="anchor">Rotation anchor.</param>
        /// <param name="location">Location.</param>
        /// <param name="size">Size.</param>
        /// <param name="colorStart">Rect color start.</param>
        /// <param name="colorStop">Rect color stop.</param>
        /// <param name="fillDirection">If gradient is set to Direction.None then use colorStart.</param>
        /// <param name="angle">Rotation angle.</param>
        /// <param name="borderStyle">Border style.</param>
        /// <param name="borderW">Border width.</param>
        /// <param name="colorBorderStart">Border color start.</param>
        /// <param name="colorBorderStop">Border color stop.</param>
        /// <returns>Rotated rect bounds.</returns>
        public Rectangle DrawRotatedRectBordered(PointFloat anchor,
            PointInt location,
            SizeInt size,
            Color colorStart,
            Color colorStop,
            Direction fillDirection,
            double angle,
            BorderType borderStyle,
            float borderW,
            Color colorBorderStart,
            Color colorBorderStop)
        {
            // Without a device nothing is drawn and Rectangle.Empty is returned.
            Rectangle rcReturn = Rectangle.Empty;
            if (null == m_dxDevice) return rcReturn;

            #region Calc Vertices

            float w = size.Width;
            float h = size.Height;
            // Degrees become radians with the sign flipped, e.g. angle 90 gives rot ≈ -1.5708.
            float rot = (float)(-(Math.PI / 180.0) * (angle));// rotate counter clockwise
            Vector2 vPos = new Vector2((float)location.X, (float)location.Y);

            int iVertexCount = 4;
            Vector2[] vertices = new Vector2[iVertexCount];
            // The anchor is a fraction of the size and becomes the local origin that the rotation
            // pivots on. Corners run min-x/min-y, max-x/min-y, max-x/max-y, min-x/max-y for
            // anchors between 0 and 1. E.g. anchor (0.5,0.5) with size 100x40 gives (-50,-20),
            // (50,-20), (50,20), (-50,20). Anchor (0,0) makes location the first corner.
            vertices[0].X = -anchor.X * w;
            vertices[0].Y = -anchor.Y * h;
            vertices[1].X = (1-anchor.X) * w;
            vertices[1].Y = -anchor.Y * h;
            vertices[2].X = (1-anchor.X) * w;
            vertices[2].Y = (1-anchor.Y) * h;
            vertices[3].X = -anchor.X * w;
            vertices[3].Y = (1-anchor.Y) * h;

            #endregion

            #region Calc Border Vertices

            Vector2[] borderVerticesO = null;
            Vector2[] borderVerticesI = null;

            // The ring is built in the unrotated local frame, so after rotation it stays borderW
            // thick along the rectangle's own axes. Inner moves each corner borderW toward the
            // centre, e.g. (-50,-20) becomes (-48,-18) for borderW 2. The fill then shrinks, and
            // the original corners become the ring's outer edge.
            if (borderStyle == BorderType.Inner && borderW > 0)
            {
                borderVerticesI = new Vector2[iVertexCount];
                borderVerticesI[0].X = vertices[0].X + borderW;
                borderVerticesI[0].Y = vertices[0].Y + borderW;
                borderVerticesI[1].X = vertices[1].X - borderW;
                borderVerticesI[1].Y = vertices[1].Y + borderW;
                borderVerticesI[2].X = vertices[2].X - borderW;
                borderVerticesI[2].Y = vertices[2].Y - borderW;
                borderVerticesI[3].X = vertices[3].X + borderW;
                borderVerticesI[3].Y = vertices[3].Y - borderW;
            }
            else if (borderStyle == BorderType.Outer && borderW > 0)
            {
                // Outer moves each corner borderW away from the centre, so the fill keeps its full
                // size and the ring lies outside it. A zero or negative width leaves both border
                // arrays null.
                borderVerticesO = new Vector2[iVertexCount];
                borderVerticesO[0].X = vertices[0].X - borderW;
                borderVerticesO[0].Y = vertices[0].Y - borderW;
                borderVerticesO[1].X = vertices[1].X + borderW;
                borderVerticesO[1].Y = vertices[1].Y - borderW;
                borderVerticesO[2].X = vertices[2].X + borderW;
                borderVerticesO[2].Y = vertices[2].Y + borderW;
                borderVerticesO[3].X = vertices[3].X - borderW;
                borderVerticesO[3].Y = vertices[3].Y + borderW;
            }

            #endregion

            #region Rotate Vertices

            // With row vectors this rotates about the local origin (the anchor) first and then
            // translates, so the anchor lands on location. With rot = -π/2, local (50,-20) becomes
            // (-20,-50) before location is added.
            Matrix mRot = Matrix.RotationZ(rot) *
                            Matrix.Translation(vPos.X, vPos.Y, 0.0f);

            vertices = Vector2.TransformCoordinate(vertices, ref mRot);
            if (borderVerticesO != null) borderVerticesO = Vector2.TransformCoordinate(borderVerticesO, ref mRot);
            if (borderVerticesI != null) borderVerticesI = Vector2.TransformCoordinate(borderVerticesI, ref mRot);

            #endregion


            // This counts triangles: 2 for the fill plus 8 for a ring (two per side). Times 3
            // gives the array length, 30 with a ring and 6 without.
            int iTotalVertices = 2;
            if (borderVerticesO != null) iTotalVertices += 8;
            if (borderVerticesI != null) iTotalVertices += 8;
            int iArrSz = iTotalVertices * 3;
            FastColored2DVertexSlimDX[] MaskOut = new FastColored2DVertexSlimDX[iArrSz];


            #region Set Fill Colors

            int colorStartArgb = colorStart.ToArgb();
            int colorStopArgb = colorStop.ToArgb();


            // With no gradient both ends are colorStart, so every corner gets the same color
            // whatever the branches below assign.
            if (fillDirection == Direction.None)
                colorStopArgb = colorStartArgb;

            // Start1, Start2, Stop2 and Stop1 go to corners 0, 1, 2 and 3, so the gradient turns
            // with the rectangle. The initial values already give a gradient from the min-y edge
            // to the max-y edge, which any Direction not handled below keeps.
            int colorVertexStart1 = colorStartArgb;
            int colorVertexStop1 = colorStopArgb;

            int colorVertexStart2 = colorStartArgb;
            int colorVertexStop2 = colorStopArgb;


            if (fillDirection == Direction.Down || fillDirection == Direction.Vertical)
            {
                colorVertexStart1 =
                    colorVertexStart2 = colorStartArgb;

                colorVertexStop1 = colorVertexStop2 = colorStopArgb;
            }
            else if (fillDirection == Direction.Up)
            {
                // Up swaps the ends so colorStop sits on the min-y edge.
                colorVertexStart1 =
                    colorVertexStart2 = colorStopArgb;

                colorVertexStop1 = colorVertexStop2 = colorStartArgb;
            }
            else if (fillDirection == Direction.Right || fillDirection == Direction.Horizontal)
            {
                // Right and Horizontal give the min-x corners colorStart and the max-x corners
                // colorStop; Left swaps them.
                colorVertexStart1 =
                    colorVertexStop1 = colorStartArgb;

                colorVertexStart2 = colorStopArgb;
                colorVertexStop2 = colorStopArgb;
            }
            else if (fillDirection == Direction.Left)
            {
                colorVertexStart1 =
                    colorVertexStop1 = colorStopArgb;

                colorVertexStart2 = colorVertexStop2 = colorStartArgb;
            }

            #endregion


            int iIndex = 0;
            Vector2[] vFillVertices = null;
            Vector2[] vOutLineVertices = null;

            // Chooses which quad is filled and which forms the ring's outer edge. Inner fills the
            // inset quad and rings it with the original corners. Outer fills the original corners
            // and rings them with the outset quad. Any other style fills only.
            if (borderStyle == BorderType.Inner && borderW > 0)
            {
                vFillVertices = borderVerticesI;
                vOutLineVertices = vertices;
            }
            else if (borderStyle == BorderType.Outer)
            {
                vFillVertices = vertices;
                vOutLineVertices = borderVerticesO;
            }
            else
            {
                vFillVertices = vertices;
            }

            // The bounds cover only the filled quad, so an Outer ring reaches past the returned
            // rectangle and an Inner ring is left out of it. E.g. 100x40 at 90° gives a box about
            // 40 wide and 100 tall before the int casts truncate toward zero.
            float xMin = float.MaxValue;
            float xMax = float.MinValue;
            float yMin = float.MaxValue;
            float yMax = float.MinValue;

            for (int i = 0; i < iVertexCount; ++i)
            {
                if (vFillVertices[i].X < xMin) xMin = vFillVertices[i].X;
                if (vFillVertices[i].X > xMax) xMax = vFillVertices[i].X;
                if (vFillVertices[i].Y < yMin) yMin = vFillVertices[i].Y;
                if (vFillVertices[i].Y > yMax) yMax = vFillVertices[i].Y;
            }

            rcReturn = new Rectangle((int)xMin, (int)yMin, (int)(xMax - xMin), (int)(yMax - yMin));

            // Two triangles, corners 0-1-2 and 2-3-0, cover the fill quad.
            MaskOut[iIndex].Color = colorVertexStart1;
            MaskOut[iIndex].X = vFillVertices[0].X;
            MaskOut[iIndex++].Y = vFillVertices[0].Y;
            MaskOut[iIndex].Color = colorVertexStart2;
            MaskOut[iIndex].X = vFillVertices[1].X;
            MaskOut[iIndex++].Y = vFillVertices[1].Y;
            MaskOut[iIndex].Color = colorVertexStop2;
            MaskOut[iIndex].X = vFillVertices[2].X;
            MaskOut[iIndex++].Y = vFillVertices[2].Y;

            MaskOut[iIndex].Color = colorVertexStop2;
            MaskOut[iIndex].X = vFillVertices[2].X;
            MaskOut[iIndex++].Y = vFillVertices[2].Y;
            MaskOut[iIndex].Color = colorVertexStop1;
            MaskOut[iIndex].X = vFillVertices[3].X;
            MaskOut[iIndex++].Y = vFillVertices[3].Y;
            MaskOut[iIndex].Color = colorVertexStart1;
            MaskOut[iIndex].X = vFillVertices[0].X;
            MaskOut[iIndex++].Y = vFillVertices[0].Y;


            // Assign border vertices
            if (vOutLineVertices != null)
            {
                // Each side of the ring is the quad between an outline edge and the matching fill
                // edge, split into two triangles, which uses the 24 vertices reserved above.
                // Vertex colors mix the two border colors per vertex, and fillDirection plays no
                // part in them.
                int colorBorderV1 = colorBorderStart.ToArgb();
                int colorBorderV2 = colorBorderStop.ToArgb();

                // Outline Triangle 0
                MaskOut[iIndex].Color = colorBorderV1;
                MaskOut[iIndex].X = vOutLineVertices[0].X;
                MaskOut[iIndex++].Y = vOutLineVertices[0].Y;
                MaskOut[iIndex].Color = colorBorderV2;
                MaskOut[iIndex].X = vFillVertices[1].X;
                MaskOut[iIndex++].Y = vFillVertices[1].Y;
                MaskOut[iIndex].Color = colorBorderV2;
                MaskOut[iIndex].X = vFillVertices[0].X;
                MaskOut[iIndex++].Y = vFillVertices[0].Y;

                MaskOut[iIndex].Color = colorBorderV1;
                MaskOut[iIndex].X = vOutLineVertices[0].X;
                MaskOut[iIndex++].Y = vOutLineVertices[0].Y;
                MaskOut[iIndex].Color = colorBorderV1;
                MaskOut[iIndex].X = vOutLineVertices[1].X;
                MaskOut[iIndex++].Y = vOutLineVertices[1].Y;
                MaskOut[iIndex].Color = colorBorderV2;
                MaskOut[iIndex].X = vFillVertices[1].X;
                MaskOut[iIndex++].Y = vFillVertices[1].Y;

                // Outline Triangle 1
                MaskOut[iIndex].Color = colorBorderV1;
                MaskOut[iIndex].X = vFillVertices[1].X;
                MaskOut[iIndex++].Y = vFillVertices[1].Y;
                MaskOut[iIndex].Color = colorBorderV2;
                MaskOut[iIndex].X = vOutLineVertices[1].X;
                MaskOut[iIndex++].Y = vOutLineVertices[1].Y;
                MaskOut[iIndex].Color = colorBorderV1;
                MaskOut[iIndex].X = vFillVertices[2].X;
                MaskOut[iIndex++].Y = vFillVertices[2].Y;

                MaskOut[iIndex].Color = colorBorderV2;
                MaskOut[iIndex].X = vOutLineVertices[1].X;
                MaskOut[iIndex++].Y = vOutLineVertices[1].Y;
                MaskOut[iIndex].Color = colorBorderV2;
                MaskOut[iIndex].X = vOutLineVertices[2].X;
                MaskOut[iIndex++].Y = vOutLineVertices[2].Y;
                MaskOut[iIndex].Color = colorBorderV1;
                MaskOut[iIndex].X = vFillVertices[2].X;
                MaskOut[iIndex++].Y = vFillVertices[2].Y;

                // Outline Triangle 2
                MaskOut[iIndex].Color = colorBorderV2;
                MaskOut[iIndex].X = vOutLineVertices[2].X;
                MaskOut[iIndex++].Y = vOutLineVertices[2].Y;
                MaskOut[iIndex].Color = colorBorderV1;
                MaskOut[iIndex].X = vFillVertices[3].X;
                MaskOut[iIndex++].Y = vFillVertices[3].Y;
                MaskOut[iIndex].Color = colorBorderV1;
                MaskOut[iIndex].X = vFillVertices[2].X;
                MaskOut[iIndex++].Y = vFillVertices[2].Y;

                MaskOut[iIndex].Color = colorBorderV2;
                MaskOut[iIndex].X = vOutLineVertices[2].X;
                MaskOut[iIndex++].Y = vOutLineVertices[2].Y;
                MaskOut[iIndex].Color = colorBorderV2;
                MaskOut[iIndex].X = vOutLineVertices[3].X;
                MaskOut[iIndex++].Y = vOutLineVertices[3].Y;
                MaskOut[iIndex].Color = colorBorderV1;
                MaskOut[iIndex].X = vFillVertices[3].X;
                MaskOut[iIndex++].Y = vFillVertices[3].Y;

                // Outline Triangle 3
                MaskOut[iIndex].Color = colorBorderV1;
                // The fourth side joins corner 3 back to corner 0 and closes the ring.
                MaskOut[iIndex].X = vOutLineVertices[0].X;
                MaskOut[iIndex++].Y = vOutLineVertices[0].Y;
                MaskOut[iIndex].Color = colorBorderV2;
                MaskOut[iIndex].X = vFillVertices[0].X;
                MaskOut[iIndex++].Y = vFillVertices[0].Y;
                MaskOut[iIndex].Color = colorBorderV1;
                MaskOut[iIndex].X = vOutLineVertices[3].X;
                MaskOut[iIndex++].Y = vOutLineVertices[3].Y;

                MaskOut[iIndex].Color = colorBorderV2;
                MaskOut[iIndex].X = vFillVertices[0].X;
                MaskOut[iIndex++].Y = vFillVertices[0].Y;
                MaskOut[iIndex].Color = colorBorderV2;
                MaskOut[iIndex].X = vFillVertices[3].X;
                MaskOut[iIndex++].Y = vFillVertices[3].Y;
                MaskOut[iIndex].Color = colorBorderV1;
                MaskOut[iIndex].X = vOutLineVertices[3].X;
                MaskOut[iIndex++].Y = vOutLineVertices[3].Y;
            }


            // Eliminate aliasing during shape rotations
            if (angle % 90 != 0.0)
                this.EnableAntiAlias(true);

            // When fast vertices are supported the array is drawn as is. Otherwise it passes
            // through ConvertFastVerticesToVertices and is drawn as Colored2DVertexSlimDX.
            if (m_bFastVerticesSupported)
                this.SlicingDrawPrimitives<FastColored2DVertexSlimDX>(PrimitiveType.TriangleList, MaskOut);
            else
                this.SlicingDrawPrimitives<Colored2DVertexSlimDX>(PrimitiveType.TriangleList, ConvertFastVerticesToVertices(MaskOut));
         
            // Anti-aliasing is switched only around this draw. For angle 45 it is enabled and then
            // disabled, while 0, 90, 180 or -90 give a zero remainder and leave it unchanged.
            if (angle % 90 != 0.0)
                this.EnableAntiAlias(false);


            return rcReturn;
        }

        /// <summary>
        /// Runs the corner and rotation steps of DrawRotatedRectBordered without a border or any
        /// drawing. It returns the axis-aligned bounds of the rotated rectangle, the same value
        /// that method returns unless an Inner border shrinks the fill. Without a device it returns
        /// Rectangle.Empty.
        /// </summary>
        public Rectangle CalcRotatedRectBoundsRect(SizeInt size, double angle, PointFloat anchor, PointInt location)
        {
            Rectangle rcReturn = Rectangle.Empty;
            if (null == m_dxDevice) return rcReturn;

            #region Calc Vertices

            float w = size.Width;
            float h = size.Height;
            float rot = (float)(-(Math.PI / 180.0) * (angle)); 
            Vector2 vPos = new Vector2((float)location.X, (float)location.Y);

            int iVertexCount = 4;
            Vector2[] vertices = new Vector2[iVertexCount];
            vertices[0].X = -anchor.X * w;
            vertices[0].Y = -anchor.Y * h;
            vertices[1].X = (1 - anchor.X) * w;
            vertices[1].Y = -anchor.Y * h;
            vertices[2].X = (1 - anchor.X) * w;
            vertices[2].Y = (1 - anchor.Y) * h;
            vertices[3].X = -anchor.X * w;
            vertices[3].Y = (1 - anchor.Y) * h;

            #endregion

            #region Rotate Vertices

            Matrix mRot = Matrix.RotationZ(rot) *
                            Matrix.Translation(vPos.X, vPos.Y, 0.0f);

            vertices = Vector2.TransformCoordinate(vertices, ref mRot);

            #endregion

            float xMin = float.MaxValue;
            float xMax = float.MinValue;
            float yMin = float.MaxValue;
            float yMax = float.MinValue;

            for (int i = 0; i < iVertexCount; ++i)
            {
                if (vertices[i].X < xMin) xMin = vertices[i].X;
                if (vertices[i].X > xMax) xMax = vertices[i].X;
                if (vertices[i].Y < yMin) yMin = vertices[i].Y;
                if (vertices[i].Y > yMax) yMax = vertices[i].Y;
            }

            rcReturn = new Rectangle((int)xMin, (int)yMin, (int)(xMax - xMin), (int)(yMax - yMin));

            return rcReturn;
        }

        /// <summary>
        /// Draws rectangle with SlimDX
        /// </summary>
        /// <param name="rectangle">Rectangle area.</param>
        /// <param name="colorStart">Rect fill start color.</param>
        /// <param name="colorStop">Rect fill stop color.</param>
        /// <param name="gradientDirection">Gradient direction. If Direction.NONE then colorStart is used.</param>
        public void DrawRect(
            RectangleF rectangle,
            Color colorStart,
            Color colorStop,
            Direction gradientDirection)
        {
            if (null == m_dxDevice) return;

            // Each component is rounded separately by adding 0.5 and truncating, e.g. X 10.4 gives
            // 10 and 10.6 gives 11. Truncation goes toward zero, so a negative -0.7 becomes 0.
            RectangleF rcPaint = new RectangleF((int)(rectangle.X + 0.5f), (int)(rectangle.Y + 0.5f), (int)(rectangle.Width + 0.5f), (int)(rectangle.Height + 0.5f));

            FastColored2DVertexSlimDX[] MaskOut = new FastColored2DVertexSlimDX[4];

            int colorStartArgb = colorStart.ToArgb();
            int colorStopArgb = colorStop.ToArgb();

            if (gradientDirection == Direction.None)
                colorStopArgb = colorStartArgb;

            // Start1 is top-left, Start2 top-right, Stop1 bottom-left and Stop2 bottom-right. The
            // initial values give a top-to-bottom gradient, which any Direction not listed keeps.
            int colorVertexStart1 = colorStartArgb;
            int colorVertexStop1 = colorStopArgb;

            int colorVertexStart2 = colorStartArgb;
            int colorVertexStop2 = colorStopArgb;

            if (gradientDirection == Direction.Down || gradientDirection == Direction.Vertical)
            {
                colorVertexStart1 =
                colorVertexStart2 = colorStartArgb;

                colorVertexStop1 =
                colorVertexStop2 = colorStopArgb;
            }
            else if (gradientDirection == Direction.Up)
            {
                colorVertexStart1 =
                colorVertexStart2 = colorStopArgb;

                colorVertexStop1 =
                colorVertexStop2 = colorStartArgb;
            }
            else if (gradientDirection == Direction.Right || gradientDirection == Direction.Horizontal)
            {
                colorVertexStart1 =
                colorVertexStop1 = colorStartArgb;

                colorVertexStart2 = colorStopArgb;
                colorVertexStop2 = colorStopArgb;
            }
            else if (gradientDirection == Direction.Left)
            {
                colorVertexStart1 =
                colorVertexStop1 = colorStopArgb;

                colorVertexStart2 =
                colorVertexStop2 = colorStartArgb;
            }

            // The strip order top-left, top-right, bottom-left, bottom-right forms triangles 0-1-2
            // and 1-2-3 covering the rectangle. That is why the slots are filled out of index
            // order.
            MaskOut[0] = new FastColored2DVertexSlimDX(rcPaint.X, rcPaint.Y, colorVertexStart1);
            MaskOut[2] = new FastColored2DVertexSlimDX(rcPaint.X, rcPaint.Bottom, colorVertexStop1);
            MaskOut[1] = new FastColored2DVertexSlimDX(rcPaint.Right, rcPaint.Y, colorVertexStart2);
            MaskOut[3] = new FastColored2DVertexSlimDX(rcPaint.Right, rcPaint.Bottom, colorVertexStop2);

            if (m_bFastVerticesSupported)
                this.SlicingDrawPrimitives<FastColored2DVertexSlimDX>(PrimitiveType.TriangleStrip, MaskOut);
            else
                this.SlicingDrawPrimitives<Colored2DVertexSlimDX>(PrimitiveType.TriangleStrip, ConvertFastVerticesToVertices(MaskOut));
        }

        #endregion

        #region SlicingDrawPrimitives

        /// <summary>
        /// Same as DrawUserPrimitives<T>(PrimitiveType primitiveType, T[] vertices) but slices the to give number of primitivies as needed
        /// to avoid SlimDx failing due very large IndexCount values.
        /// </summary>
        /// <param name="primitiveType">Primitive type.</param>
        /// <param name="vertices">Vertices.</param>
        private void SlicingDrawPrimitives<T>(PrimitiveType primitiveType, T[] vertices) where T : struct
        {
            #region Check given vertics

            // At least one element is required, since the first vertex's runtime type picks the
            // declaration.
            if (null == vertices) return;

            // The declaration must match T before DrawUserPrimitives so the device reads the array
            // with the right layout.
            if (vertices[0] is Colored2DVertexSlimDX)
                m_dxDevice.VertexDeclaration = m_vdColored2DVertex;
            else
            {
                if (m_bFastVerticesSupported == false)
                {
                    // Any type other than Colored2DVertexSlimDX is treated as the fast format.
                    // Without support, the error is reported through RenderDeviceError and nothing
                    // is drawn.
                    RenderDeviceError(ErrorType.FastVertexFormatIsNotSupported, ChartTools.ErrorTypeToString(ErrorType.FastVertexFormatIsNotSupported),
                        "Can't draw with vertices", this, this, DateTime.Now);
                    return;
                }

                m_dxDevice.VertexDeclaration = m_vdFastColored2DVertex;
            }

            #endregion

            if (primitiveType == PrimitiveType.TriangleList)
            {
                int iVertexCount = vertices.Length;
                int iNrOfVerticesInPrimitive = 3;

                // The limit is compared with the vertex count, not the number of triangles.
                if (iVertexCount > m_iMaxVertexBufferPrimitiveCount)
                {
                    int iIndexOffset = 0;
                    int iF = 0;
                    // Each chunk takes at most the limit, rounded down to whole triangles. E.g.
                    // 9000 vertices with limit 4000 gives chunks of 3999, 3999 and 1002 vertices
                    // at offsets 0, 3999 and 7998, which is 1333, 1333 and 334 triangles.
                    for (iF = 0; iIndexOffset < iVertexCount; iIndexOffset += iF)
                    {
                        iF = iVertexCount - iIndexOffset;
                        if (iF > m_iMaxVertexBufferPrimitiveCount) iF = m_iMaxVertexBufferPrimitiveCount;
                        iF -= iF % iNrOfVerticesInPrimitive; // Validate and get only multiples of three
                        m_dxDevice.DrawUserPrimitives<T>(primitiveType, iIndexOffset,
                            iF / iNrOfVerticesInPrimitive, vertices);
                    }
                }
                else
                {
                    // One call draws all whole triangles; integer division drops any vertices past
                    // a multiple of three.
                    m_dxDevice.DrawUserPrimitives<T>(primitiveType,
                        iVertexCount / iNrOfVerticesInPrimitive, vertices);
                }
            }
            else if (primitiveType == PrimitiveType.TriangleStrip)
            {
                // Strips are drawn in a single unsliced call with length - 2 triangles, e.g. 4
                // vertices give 2 triangles.
                int iVertexCount = vertices.Length - 2;

                m_dxDevice.DrawUserPrimitives<T>(primitiveType, iVertexCount, vertices);
            }
            else if (primitiveType == PrimitiveType.TriangleFan)
            {
                // Fans are not drawn. Primitive types not listed here also fall through without
                // drawing, after the declaration has been set.
                return;
            }
            else if (primitiveType == PrimitiveType.LineList)
            {
                int iVertexCount = vertices.Length;
                int iNrOfVerticesInPrimitive = 2;

                if (iVertexCount > m_iMaxVertexBufferPrimitiveCount)
                {
                    int iIndexOffset = 0;
                    int iF = 0;
                    // Works like the triangle list but with pairs. E.g. 10 vertices with limit 5
                    // gives chunks of 4, 4 and 2 vertices, which is 2, 2 and 1 lines.
                    for (iF = 0; iIndexOffset < iVertexCount; iIndexOffset += iF)
                    {
                        iF = iVertexCount - iIndexOffset;
                        if (iF > m_iMaxVertexBufferPrimitiveCount) iF = m_iMaxVertexBufferPrimitiveCount;
                        iF -= iF % iNrOfVerticesInPrimitive; // Validate and get only multiples of two
                        m_dxDevice.DrawUserPrimitives<T>(primitiveType, iIndexOffset,
                            iF / iNrOfVerticesInPrimitive, vertices);
                    }
                }
                else
                {
                    m_dxDevice.DrawUserPrimitives<T>(primitiveType,
                        iVertexCount / iNrOfVerticesInPrimitive, vertices);
                }
            }
            else if (primitiveType == PrimitiveType.LineStrip)
            {
                int iVertexCount = vertices.Length;

                if (iVertexCount > m_iMaxVertexBufferPrimitiveCount)
                {
                    int iIndexOffset = 0;
                    int iF = 0;
                    // Consecutive chunks share one vertex so the strip stays connected. E.g. 10
                    // vertices with limit 4 draw v0–v3, v3–v6 and v6–v9, three lines each, and
                    // stop once the offset reaches 9.
                    for (iF = 0; iIndexOffset < iVertexCount - 1; iIndexOffset += iF - 1)
                    {
                        iF = iVertexCount - iIndexOffset;
                        if (iF > m_iMaxVertexBufferPrimitiveCount) iF = m_iMaxVertexBufferPrimitiveCount;
                        m_dxDevice.DrawUserPrimitives<T>(primitiveType, iIndexOffset, iF - 1, vertices);
                    }
                }
                else
                {
                    // A strip of n vertices has n - 1 lines.
                    m_dxDevice.DrawUserPrimitives<T>(primitiveType, iVertexCount - 1, vertices);
                }
            }
            else if (primitiveType == PrimitiveType.PointList)
            {
                int iVertexCount = vertices.Length;

                if (iVertexCount > m_iMaxVertexBufferPrimitiveCount)
                {
                    int iIndexOffset = 0;
                    int iF = 0;
                    // Points need no grouping, so chunks simply take up to the limit, e.g. 7
                    // points with limit 3 gives 3, 3 and 1.
                    for (iF = 0; iIndexOffset < iVertexCount; iIndexOffset += iF)
                    {
                        iF = iVertexCount - iIndexOffset;
                        if (iF > m_iMaxVertexBufferPrimitiveCount) iF = m_iMaxVertexBufferPrimitiveCount;
                        m_dxDevice.DrawUserPrimitives<T>(primitiveType, iIndexOffset, iF, vertices);
                    }
                }
                else
                {
                    m_dxDevice.DrawUserPrimitives<T>(primitiveType, iVertexCount, vertices);
                }
            }
        }

        #endregion

        #region RemoveSubsequentDuplicatePoints, TriangulatePolyLineMitered

        /// <summary>
        /// Keeps the first point and then each point that is at least one unit away in X or in Y
        /// from the last kept point, not from its input neighbour. E.g. (0,0), (0.5,0.2),
        /// (0.9,0.9), (1,0) keeps (0,0) and (1,0). An empty array gives an empty result, and a null
        /// array throws on Length.
        /// </summary>
        private PointFloat[] RemoveSubsequentDuplicatePoints(PointFloat[] points)
        {
           List<PointFloat> ptLs = new List<PointFloat>();

            int iCount = points.Length;
            PointFloat pTemp = new PointFloat();
            float _fUnit = 1;

            for (int i = 0; i < iCount; ++i)
            {
                if (i == 0)
                {
                    pTemp = points[i];
                    ptLs.Add(pTemp);
                }
                else
                {
                    // The bounds are inclusive, so a change of exactly 1 in either axis is enough
                    // to keep the point.
                    if (points[i].X <= pTemp.X - _fUnit || points[i].X >= pTemp.X + _fUnit ||
                        points[i].Y <= pTemp.Y - _fUnit || points[i].Y >= pTemp.Y + _fUnit)
                    {
                        pTemp = points[i];
                        ptLs.Add(pTemp);
                    }
                }
            }
            
            return ptLs.ToArray();
        }

        /// <summary>
        /// Each segment becomes a quad of two triangles offset half the line width to both sides.
        /// Each bend between segments also gets two joint triangles. The next segment's offsets are
        /// computed one round early and reused as the current ones, and joint triangles are written
        /// at the start of the following round. The result is a triangle list in the line color, or
        /// null for fewer than two points.
        /// </summary>
        private FastColored2DVertexSlimDX[] TriangulatePolyLineMitered(PointFloat[] polyLinePoints, LineStyle lineStyle)
        {
            int iPolyLinePointCount = polyLinePoints.Length;
            if (iPolyLinePointCount < 2) return null;

            int iPolyLineSegmentCount = iPolyLinePointCount - 1;
            // This reserves room for two body triangles per segment plus two joint triangles per
            // bend, with one slot to spare. E.g. 3 points give 2 segments and 7 slots (21
            // vertices), of which 6 triangles (18 vertices) are used; Array.Resize at the end
            // trims the rest.
            int iQuadCount = iPolyLineSegmentCount * 4 - 1;
            int iNewVertexCount = iQuadCount * 3;

            FastColored2DVertexSlimDX[] vertices = new FastColored2DVertexSlimDX[iNewVertexCount];

            #region Calc border x and y

            // Current line segment start and end, and their offset points on both sides
            PointFloat PL0 = new PointFloat();
            PointFloat PL0P2 = new PointFloat();
            PointFloat PL0P1 = new PointFloat();
            PointFloat PLN1 = new PointFloat();
            PointFloat PLN1P2 = new PointFloat();
            PointFloat PLN1P1 = new PointFloat();

            // Next line segment start and end, and their offset points on both sides
            PointFloat PNL0 = new PointFloat();
            PointFloat PNL0P2 = new PointFloat();
            PointFloat PNL0P1 = new PointFloat();
            PointFloat PNLN1 = new PointFloat();
            PointFloat PNLN1P2 = new PointFloat();
            PointFloat PNLN1P1 = new PointFloat();

            // Joint triangles between current and next line segment
            PointFloat PJ0 = new PointFloat();
            PointFloat PJ1 = new PointFloat();
            PointFloat PJ2 = new PointFloat();
            PointFloat PJ3 = new PointFloat();
            PointFloat PJ4 = new PointFloat();
            PointFloat PJ5 = new PointFloat();

            float aN = 0; // Corresponds to angle of current line segment
            float aN1 = 0; // Corresponds to angle of next line segment

            // E.g. width 4 gives offsets of 2 on each side of the centre line.
            float fH = lineStyle.m_fWidth / 2; // Half of line width
            float fHalfPi = (float)(Math.PI / 2);

            float fYOffset = 0;
            float fXOffset = 0;

            bool bL = false; // Is last segment

            int iNextTriCoords = 0; // triangle coordinate corners index
            bool bAddSideTri = false; // Are joint triangles pending
            // All four color variables start from the same line color, so body and joint triangles
            // share it.
            int colPP0 = lineStyle.m_color.ToArgb();
            int colPP0H = colPP0;
            int colPP0Side = colPP0;
            int colPP0H20 = colPP0;

            #endregion

            PointFloat PC = new PointFloat();
            for (int i = 0; i < iPolyLineSegmentCount; ++i)
            {
                if (i == 0)
                    PC = polyLinePoints[i];
                else
                {
                    // A segment is skipped when its start equals the start of the last processed
                    // segment, compared exactly. PC tracks that start, not the previous segment's
                    // end.
                    if (polyLinePoints[i].X == PC.X && polyLinePoints[i].Y == PC.Y) continue;
                    else
                        PC = polyLinePoints[i];
                }

                bL = (i == iPolyLineSegmentCount - 1);

                #region Sider Triangles

                // Joint triangles computed in the previous processed round are written first, so
                // they precede this segment's quad in the array.
                if (bAddSideTri == true)
                {
                    vertices[iNextTriCoords].X = PJ0.X;
                    vertices[iNextTriCoords].Y = PJ0.Y;
                    vertices[iNextTriCoords].Color = colPP0Side;
                    iNextTriCoords++;
                    vertices[iNextTriCoords].X = PJ1.X;
                    vertices[iNextTriCoords].Y = PJ1.Y;
                    vertices[iNextTriCoords].Color = colPP0Side;
                    iNextTriCoords++;
                    vertices[iNextTriCoords].X = PJ2.X;
                    vertices[iNextTriCoords].Y = PJ2.Y;
                    vertices[iNextTriCoords].Color = colPP0Side;
                    iNextTriCoords++;

                    vertices[iNextTriCoords].X = PJ3.X;
                    vertices[iNextTriCoords].Y = PJ3.Y;
                    vertices[iNextTriCoords].Color = colPP0H20;
                    iNextTriCoords++;
                    vertices[iNextTriCoords].X = PJ4.X;
                    vertices[iNextTriCoords].Y = PJ4.Y;
                    vertices[iNextTriCoords].Color = colPP0H20;
                    iNextTriCoords++;
                    vertices[iNextTriCoords].X = PJ5.X;
                    vertices[iNextTriCoords].Y = PJ5.Y;
                    vertices[iNextTriCoords].Color = colPP0H20;
                    iNextTriCoords++;

                    bAddSideTri = false;
                }

                #endregion

                #region Calc angle, offset

                if (i == 0)
                {
                    PL0 = polyLinePoints[i];
                    PLN1 = polyLinePoints[i + 1];

                    // If both points coincide, aN keeps its previous value (0 in the first round),
                    // because the angle is only recomputed for distinct points.
                    if (PL0.X != PLN1.X || PL0.Y != PLN1.Y)
                        aN = ChartTools.CalcAngleOfLineVectorFloat(PL0, PLN1);

                    // The angle is treated as radians. Offsetting at aN - π/2 gives the P2 side
                    // and aN + π/2 the P1 side. E.g. aN 0 and fH 2 give offsets (0,-2) and (0,2).
                    fXOffset = fH * (float)Math.Cos((double)(aN - fHalfPi));
                    fYOffset = fH * (float)Math.Sin((double)(aN - fHalfPi));

                    PL0P2.X = PL0.X + fXOffset;
                    PL0P2.Y = PL0.Y + fYOffset;
                    PLN1P2.X = PLN1.X + fXOffset;
                    PLN1P2.Y = PLN1.Y + fYOffset;

                    fXOffset = fH * (float)Math.Cos((double)(aN + fHalfPi));
                    fYOffset = fH * (float)Math.Sin((double)(aN + fHalfPi));

                    PL0P1.X = PL0.X + fXOffset;
                    PL0P1.Y = PL0.Y + fYOffset;
                    PLN1P1.X = PLN1.X + fXOffset;
                    PLN1P1.Y = PLN1.Y + fYOffset;
                }
                else
                {
                    // Calculated as next segment in previous round
                    aN = aN1;

                    PL0 = PNL0;
                    PLN1 = PNLN1;
                    PL0P2 = PNL0P2;
                    PLN1P2 = PNLN1P2;
                    PL0P1 = PNL0P1;
                    PLN1P1 = PNLN1P1;
                }


                // The last segment has no successor, so no joint is prepared after it.
                if (bL == false)
                {
                    PNL0 = PLN1;
                    PNLN1 = polyLinePoints[i + 2];

                    if (PNL0.X != PNLN1.X || PNL0.Y != PNLN1.Y)
                        aN1 = ChartTools.CalcAngleOfLineVectorFloat(PNL0, PNLN1);

                    fXOffset = fH * (float)Math.Cos((double)(aN1 - fHalfPi));
                    fYOffset = fH * (float)Math.Sin((double)(aN1 - fHalfPi));

                    PNL0P2.X = PNL0.X + fXOffset;
                    PNL0P2.Y = PNL0.Y + fYOffset;
                    PNLN1P2.X = PNLN1.X + fXOffset;
                    PNLN1P2.Y = PNLN1.Y + fYOffset;

                    fXOffset = fH * (float)Math.Cos((double)(aN1 + fHalfPi));
                    fYOffset = fH * (float)Math.Sin((double)(aN1 + fHalfPi));

                    PNL0P1.X = PNL0.X + fXOffset;
                    PNL0P1.Y = PNL0.Y + fYOffset;
                    PNLN1P1.X = PNLN1.X + fXOffset;
                    PNLN1P1.Y = PNLN1.Y + fYOffset;

                    // One wedge on each side of the joint connects the current segment's end
                    // offset to the next segment's start offset through the joint point. Whichever
                    // side is outside the turn closes the gap there, and the other overlaps the
                    // bodies.
                    PJ0 = PLN1P2;
                    PJ1 = PNL0P2;
                    PJ2 = PLN1;
                    PJ3 = PLN1;
                    PJ4 = PNL0P1;
                    PJ5 = PLN1P1;

                    bAddSideTri = true;
                }

                #endregion

                #region Filled Triangle Coords

                // Triangles (start P2, end P1, start P1) and (start P2, end P2, end P1) cover the
                // segment's quad.
                vertices[iNextTriCoords].X = PL0P2.X;
                vertices[iNextTriCoords].Y = PL0P2.Y;
                vertices[iNextTriCoords].Color = colPP0;
                iNextTriCoords++;
                vertices[iNextTriCoords].X = PLN1P1.X;
                vertices[iNextTriCoords].Y = PLN1P1.Y;
                vertices[iNextTriCoords].Color = colPP0;
                iNextTriCoords++;
                vertices[iNextTriCoords].X = PL0P1.X;
                vertices[iNextTriCoords].Y = PL0P1.Y;
                vertices[iNextTriCoords].Color = colPP0;
                iNextTriCoords++;

                vertices[iNextTriCoords].X = PL0P2.X;
                vertices[iNextTriCoords].Y = PL0P2.Y;
                vertices[iNextTriCoords].Color = colPP0H;
                iNextTriCoords++;
                vertices[iNextTriCoords].X = PLN1P2.X;
                vertices[iNextTriCoords].Y = PLN1P2.Y;
                vertices[iNextTriCoords].Color = colPP0H;
                iNextTriCoords++;
                vertices[iNextTriCoords].X = PLN1P1.X;
                vertices[iNextTriCoords].Y = PLN1P1.Y;
                vertices[iNextTriCoords].Color = colPP0H;
                iNextTriCoords++;

                #endregion
            }

            // Trims the array to the vertices actually written; skipped segments and the spare
            // slot leave it shorter than the reserved size.
            Array.Resize<FastColored2DVertexSlimDX>(ref vertices, iNextTriCoords);

            return vertices;
        }

        #endregion
    }
}
