/*
 * Builds the vertex arrays that draw point markers, hit-tests a mouse position against finished
 * draw data, and trims vertices off the front of draw data. The three triangulate methods work the
 * same way. Each builds a small template of corner offsets once per call, scaled by the style's
 * width and height and rotated by its angle, and then adds those offsets to every centre point.
 * IsMouseOverDrawData hit-tests line segments by turning the point into each segment's local
 * frame, and hit-tests triangles through CheckIfPointIsInsideTriangle. DropDrawDataFromFront
 * changes the draw data object it is given by replacing its vertex arrays with shorter copies.
 */
using System;
using SlimDX;
using SlimDX.Direct3D9;
using System.Drawing;

namespace Arction.LightningChartBasic.SlimDx
{
    #region CLASS RenderDeviceSlimDx
    internal partial class RenderDeviceSlimDx
    {
        /// <summary>
        /// Returns one triangle marker per centre point as a flat triangle list. A flat or linear
        /// fill uses 3 vertices per point, and a two-colour fill of another kind uses a 3-triangle
        /// fan with 9 vertices per point. A null centerPoints throws on the Length read, and an
        /// empty array gives an empty result.
        /// </summary>
        FastColored2DVertexSlimDX[] TriangulateTriangleList(PointFloat[] centerPoints, PointShapeStyle pointShapeStyle)
        {
            int triVertices = 3;
            int pointCount = centerPoints.Length;
            FastColored2DVertexSlimDX[] dxVertices = null;

            Vector2 startVector = new Vector2(0, -1);
            int vertexIndex = 0;

            // The template is scaled by the width and height times 2/π, so a width of 10 gives an
            // x scale of about 6.37.
            float a = (float)(2 / Math.PI);
            // With SlimDX row-vector matrices the left factor applies first, so vertices are
            // scaled and then rotated. The angle is in degrees, and it is negated and converted to
            // radians, so 90 becomes -π/2.
            Matrix mat = Matrix.Scaling(pointShapeStyle.m_fWidth * a, pointShapeStyle.m_fHeight * a, 0) *
                Matrix.RotationZ(-pointShapeStyle.m_fAngle * (float)Math.PI / 180f);

            Vector2[] vTriangleTemplate = new Vector2[triVertices];
            for (int t = 0; t < triVertices; t++)
            {
                // Rotating (0,-1) by (t+1)·120° puts the last vertex at a full turn, back at
                // (0,-1). The other two vertices land at y = 0.5 with x about ±0.866, so all three
                // sit on a unit circle around the centre.
                vTriangleTemplate[t] = Vector2.TransformCoordinate(startVector, Matrix.RotationZ((t + 1) * 2.0f * (float)Math.PI / triVertices));
                // Scaling and rotation happen after the circle placement, so a non-square width
                // and height stretch the triangle before it is turned.
                vTriangleTemplate[t] = Vector2.TransformCoordinate(vTriangleTemplate[t], mat);
            }

            // This branch runs for Linear fill, for Solid fill, or when both colours are equal.
            // Each point becomes one three-vertex triangle. Any other fill with two different
            // colours goes to the fan branch below.
            if (pointShapeStyle.m_enumGradientFill == GradientFill.Linear ||
                pointShapeStyle.m_enumGradientFill == GradientFill.Solid ||
                pointShapeStyle.m_color1 == pointShapeStyle.m_color2)
            {
                int color1Rgb = pointShapeStyle.m_color1.ToArgb();
                int color2Rgb = pointShapeStyle.m_color2.ToArgb();

                // This is true only for Solid fill, or for Linear fill with Direction.None. In
                // those cases both colour slots take colour 1, so whichever direction mapping
                // follows, every vertex gets the same colour.
                if (!((pointShapeStyle.m_enumGradientFill != GradientFill.Linear ||
                       pointShapeStyle.m_enumLinearGradientDirection != Direction.None) &&
                      pointShapeStyle.m_enumGradientFill != GradientFill.Solid)) //Single color fill
                {
                    color2Rgb = color1Rgb;
                }

                // The default is template vertex 0 in colour 1 and vertices 1 and 2 in colour 2.
                // Down, Vertical, None and any direction not tested below keep this mapping.
                int p1Rgb = color1Rgb;
                int p2Rgb = color2Rgb;
                int p3Rgb = color2Rgb;

                if (pointShapeStyle.m_enumLinearGradientDirection == Direction.Up)
                {
                    // Up is the default reversed: vertex 0 takes colour 2 and the other two take
                    // colour 1.
                    p1Rgb = color2Rgb;
                    p2Rgb = color1Rgb;
                    p3Rgb = color1Rgb;
                }
                else if (pointShapeStyle.m_enumLinearGradientDirection == Direction.Right ||
                         pointShapeStyle.m_enumLinearGradientDirection == Direction.Horizontal)
                {
                    // Right and Horizontal give colour 2 only to template vertex 1.
                    p1Rgb = color1Rgb;
                    p2Rgb = color2Rgb;
                    p3Rgb = color1Rgb;
                }
                else if (pointShapeStyle.m_enumLinearGradientDirection == Direction.Left)
                {
                    // Left gives colour 2 only to template vertex 2, the one at (0,-1) before
                    // scaling and rotation.
                    p1Rgb = color1Rgb;
                    p2Rgb = color1Rgb;
                    p3Rgb = color2Rgb;
                }

                // There are three vertices per point, so 4 points give 12 vertices. vertexIndex
                // runs across all points and ends at exactly the array length.
                dxVertices = new FastColored2DVertexSlimDX[pointCount * 3];
                for (int i = 0; i < pointCount; i++)
                {
                    dxVertices[vertexIndex].X = centerPoints[i].X + vTriangleTemplate[0].X;
                    dxVertices[vertexIndex].Y = centerPoints[i].Y + vTriangleTemplate[0].Y;
                    dxVertices[vertexIndex].Color = p1Rgb;
                    vertexIndex++;

                    dxVertices[vertexIndex].X = centerPoints[i].X + vTriangleTemplate[1].X;
                    dxVertices[vertexIndex].Y = centerPoints[i].Y + vTriangleTemplate[1].Y;
                    dxVertices[vertexIndex].Color = p2Rgb;
                    vertexIndex++;

                    dxVertices[vertexIndex].X = centerPoints[i].X + vTriangleTemplate[2].X;
                    dxVertices[vertexIndex].Y = centerPoints[i].Y + vTriangleTemplate[2].Y;
                    dxVertices[vertexIndex].Color = p3Rgb;
                    vertexIndex++;
                }
            }
            else //radial gradient color
            {
                // These colours are read straight from the style, so the single-colour override
                // used in the other branch does not apply here.
                int color1Rgb = pointShapeStyle.m_color1.ToArgb();
                int color2Rgb = pointShapeStyle.m_color2.ToArgb();

                // Three fan triangles of three vertices each give 9 vertices per point, so 2
                // points need 18.
                dxVertices = new FastColored2DVertexSlimDX[pointCount * triVertices * 3];
                for (int i = 0; i < pointCount; i++)
                {
                    for (int j = 0; j < triVertices; j++)
                    {
                        // Every fan triangle starts at the marker centre in colour 1, so colour 1
                        // blends outward to colour 2 at the edge vertices.
                        dxVertices[vertexIndex].X = centerPoints[i].X;
                        dxVertices[vertexIndex].Y = centerPoints[i].Y;
                        dxVertices[vertexIndex].Color = color1Rgb;
                        vertexIndex++;

                        dxVertices[vertexIndex].X = centerPoints[i].X + vTriangleTemplate[j].X;
                        dxVertices[vertexIndex].Y = centerPoints[i].Y + vTriangleTemplate[j].Y;
                        dxVertices[vertexIndex].Color = color2Rgb;
                        vertexIndex++;

                        // The edge index wraps so that the last fan triangle joins template vertex
                        // 2 back to vertex 0 and closes the outline. For example, j = 2 gives j2 =
                        // 0.
                        int j2 = j + 1;
                        if (j == triVertices - 1) j2 = 0;

                        dxVertices[vertexIndex].X = centerPoints[i].X + vTriangleTemplate[j2].X;
                        dxVertices[vertexIndex].Y = centerPoints[i].Y + vTriangleTemplate[j2].Y;
                        dxVertices[vertexIndex].Color = color2Rgb;
                        vertexIndex++;
                    }
                }
            }

            return dxVertices;
        }

        /// <summary>
        /// Returns one rectangle marker per centre point as a flat triangle list. A flat or linear
        /// fill uses two triangles, 6 vertices per point, and a two-colour fill of another kind
        /// uses a 4-triangle fan from the centre, 12 vertices per point.
        /// </summary>
        FastColored2DVertexSlimDX[] TriangulateRectList(PointFloat[] centerPoints, PointShapeStyle pointShapeStyle)
        {

            int color1Rgb = pointShapeStyle.m_color1.ToArgb();
            int color2Rgb = pointShapeStyle.m_color2.ToArgb();
            // This is the same rule as in the triangle marker: Solid, or Linear with
            // Direction.None, makes colour 2 equal to colour 1, so the linear branch draws one
            // flat colour.
            if (!((pointShapeStyle.m_enumGradientFill != GradientFill.Linear ||
                   pointShapeStyle.m_enumLinearGradientDirection != Direction.None) &&
                  pointShapeStyle.m_enumGradientFill != GradientFill.Solid))//Single color fill
            {
                color2Rgb = color1Rgb;
            }

            FastColored2DVertexSlimDX[] dxVertices = null;
            int pointCount = centerPoints.Length;
            int nrOfRenderVertices = 4;
            Vector2 startVector = new Vector2(1, -1);
            // Half the width and height are used because the template corners sit at ±1. With
            // width 8, height 4 and angle 0, the corners end up at (±4, ±2) from the centre.
            Matrix mat = Matrix.Scaling(pointShapeStyle.m_fWidth / 2f, pointShapeStyle.m_fHeight / 2f, 0) *
                         Matrix.RotationZ(-pointShapeStyle.m_fAngle * (float)Math.PI / 180f);

            Vector2[] v = new Vector2[nrOfRenderVertices];
            // The corners are listed as (1,-1), (1,1), (-1,1), (-1,-1). Every later index into v
            // depends on this order.
            v[0].X = 1f;
            v[0].Y = -1f;
            v[1].X = 1f;
            v[1].Y = 1f;
            v[2].X = -1f;
            v[2].Y = 1f;
            v[3].X = -1f;
            v[3].Y = -1f;

            for (int j = 0; j < nrOfRenderVertices; j++)
            {
                v[j] = Vector2.TransformCoordinate(v[j], mat);
            }

            // As in the triangle marker, Linear, Solid or equal colours give two triangles per
            // point. Other fills with differing colours use the centre fan.
            if (pointShapeStyle.m_enumGradientFill == GradientFill.Linear ||
                pointShapeStyle.m_enumGradientFill == GradientFill.Solid ||
                pointShapeStyle.m_color1 == pointShapeStyle.m_color2)
            {
                // The colour slots map to template corners as follows: p1 is (-1,-1), p5 is
                // (1,-1), p2 is (-1,1) and p6 is (1,1). So the defaults blend from the y = -1 edge
                // in colour 1 to the y = +1 edge in colour 2, in template space before rotation.
                int p1Rgb = color1Rgb;
                int p2Rgb = color2Rgb;
                int p5Rgb = color1Rgb;
                int p6Rgb = color2Rgb;

                if (pointShapeStyle.m_enumLinearGradientDirection == Direction.Down || 
                    pointShapeStyle.m_enumLinearGradientDirection == Direction.Vertical)
                {
                    // Down and Vertical set the same values as the defaults.
                    p1Rgb = color1Rgb;
                    p2Rgb = color2Rgb;
                    p5Rgb = color1Rgb;
                    p6Rgb = color2Rgb;
                }
                else if (pointShapeStyle.m_enumLinearGradientDirection == Direction.Up)
                {
                    // Up reverses the vertical blend, putting colour 2 on the y = -1 edge.
                    p1Rgb = color2Rgb;
                    p2Rgb = color1Rgb;
                    p5Rgb = color2Rgb;
                    p6Rgb = color1Rgb;
                }
                else if (pointShapeStyle.m_enumLinearGradientDirection == Direction.Right ||
                         pointShapeStyle.m_enumLinearGradientDirection == Direction.Horizontal)
                {
                    // Right and Horizontal switch to a blend across x, with colour 1 on the x = -1
                    // edge and colour 2 on the x = +1 edge.
                    p1Rgb = color1Rgb;
                    p2Rgb = color1Rgb;
                    p5Rgb = color2Rgb;
                    p6Rgb = color2Rgb;
                }
                else if (pointShapeStyle.m_enumLinearGradientDirection == Direction.Left)
                {
                    // Left is the x blend reversed.
                    p1Rgb = color2Rgb;
                    p2Rgb = color2Rgb;
                    p5Rgb = color1Rgb;
                    p6Rgb = color1Rgb;
                }

                // The quad is split along the diagonal from (1,-1) to (-1,1). The first triangle
                // is corners 3, 0, 2 and the second is corners 0, 1, 2.
                float v0x = v[3].X;
                float v1x = v[0].X;
                float v2x = v[2].X;
                float v0y = v[3].Y;
                float v1y = v[0].Y;
                float v2y = v[2].Y;
                float v3x = v[0].X;
                float v4x = v[1].X;
                float v5x = v[2].X;
                float v3y = v[0].Y;
                float v4y = v[1].Y;
                float v5y = v[2].Y;

                int nrOfTriVertices = 2;
                int nrOfFloatsPerVertex = 3;

                // The product is 2 × 3 = 6 vertices per point. For 3 points that is 18.
                dxVertices = new FastColored2DVertexSlimDX[centerPoints.Length * nrOfTriVertices * nrOfFloatsPerVertex];

                int n = 0;
                for (int i = 0; i < centerPoints.Length; i++)
                {
                    dxVertices[n].X = (centerPoints[i].X + v0x);
                    dxVertices[n].Y = (centerPoints[i].Y + v0y);
                    dxVertices[n].Color = p1Rgb;
                    n++;

                    // Corner 0 is written twice, here and as the fourth vertex, and both times it
                    // takes p5. Corner 2 takes p2 both times. Keeping the shared diagonal vertices
                    // the same colour makes the two triangles blend without a seam.
                    dxVertices[n].X = (centerPoints[i].X + v1x);
                    dxVertices[n].Y = (centerPoints[i].Y + v1y);
                    dxVertices[n].Color = p5Rgb;
                    n++;

                    dxVertices[n].X = (centerPoints[i].X + v2x);
                    dxVertices[n].Y = (centerPoints[i].Y + v2y);
                    dxVertices[n].Color = p2Rgb;
                    n++;

                    dxVertices[n].X = (centerPoints[i].X + v3x);
                    dxVertices[n].Y = (centerPoints[i].Y + v3y);
                    dxVertices[n].Color = p5Rgb;
                    n++;

                    dxVertices[n].X = (centerPoints[i].X + v4x);
                    dxVertices[n].Y = (centerPoints[i].Y + v4y);
                    dxVertices[n].Color = p6Rgb;
                    n++;

                    dxVertices[n].X = (centerPoints[i].X + v5x);
                    dxVertices[n].Y = (centerPoints[i].Y + v5y);
                    dxVertices[n].Color = p2Rgb;
                    n++;
                }
            }
            else //radial gradient color
            {
                // As in the triangle marker, the radial branch rereads the raw style colours, so
                // the centre is colour 1 and the corners are colour 2.
                int color1 = pointShapeStyle.m_color1.ToArgb();
                int color2 = pointShapeStyle.m_color2.ToArgb();
                int triVertices = 3;

                // Four edges times three vertices gives 12 vertices per point.
                dxVertices = new FastColored2DVertexSlimDX[pointCount * nrOfRenderVertices * triVertices];
                int n = 0;

                for (int i = 0; i < pointCount; i++)
                {
                    for (int j = 0; j < nrOfRenderVertices; j++)
                    {
                        dxVertices[n].X = (centerPoints[i].X);
                        dxVertices[n].Y = (centerPoints[i].Y);
                        dxVertices[n].Color = color1;
                        n++;


                        dxVertices[n].X = (centerPoints[i].X + v[j].X);
                        dxVertices[n].Y = (centerPoints[i].Y + v[j].Y);
                        dxVertices[n].Color = color2;
                        n++;

                        // The index wraps at the fourth corner, j = 3 to j2 = 0, so the last fan
                        // triangle closes the rectangle.
                        int j2 = j + 1;
                        if (j == nrOfRenderVertices - 1) j2 = 0;

                        dxVertices[n].X = (centerPoints[i].X + v[j2].X);
                        dxVertices[n].Y = (centerPoints[i].Y + v[j2].Y);
                        dxVertices[n].Color = color2;
                        n++;
                    }
                }
            }
            return dxVertices;
        }
        /// <summary>
        /// Returns one textured rectangle per centre point as two triangles, 6 vertices each. Every
        /// vertex carries the bitmap tint colour and texture coordinates spanning the full 0 to 1
        /// range.
        /// </summary>
        TransformedColoredTextured[] TriangulateTexturedRectList(PointFloat[] centerPoints, PointShapeStyle pointShapeStyle)
        {
            // The tint is the only colour used, and every vertex of every marker gets the same
            // value.
            int color1 = pointShapeStyle.m_colorBitmapImageTint.ToArgb();
            TransformedColoredTextured[] dxVertices = null;

            int pointCount = centerPoints.Length;
            Vector2 startVector = new Vector2(1, -1);

            // The scaling and rotation match TriangulateRectList, so a textured marker covers the
            // same area as an untextured rectangle of the same style.
            Matrix mat = Matrix.Scaling(pointShapeStyle.m_fWidth / 2f, pointShapeStyle.m_fHeight / 2f, 0) *
                         Matrix.RotationZ(-pointShapeStyle.m_fAngle * (float)Math.PI / 180f);

            Vector2[] vRectTemplate = new Vector2[4];
            vRectTemplate[0].X = 1f;
            vRectTemplate[0].Y = -1f;
            vRectTemplate[1].X = 1f;
            vRectTemplate[1].Y = 1f;
            vRectTemplate[2].X = -1f;
            vRectTemplate[2].Y = 1f;
            vRectTemplate[3].X = -1f;
            vRectTemplate[3].Y = -1f;

            for (int j = 0; j < 4; j++)
            {
                vRectTemplate[j] = Vector2.TransformCoordinate(vRectTemplate[j], mat);
            }

            // This uses the same diagonal split as TriangulateRectList: corners 3, 0, 2 and then
            // corners 0, 1, 2.
            float v0x = vRectTemplate[3].X;
            float v1x = vRectTemplate[0].X;
            float v2x = vRectTemplate[2].X;
            float v0y = vRectTemplate[3].Y;
            float v1y = vRectTemplate[0].Y;
            float v2y = vRectTemplate[2].Y;
            float v3x = vRectTemplate[0].X;
            float v4x = vRectTemplate[1].X;
            float v5x = vRectTemplate[2].X;
            float v3y = vRectTemplate[0].Y;
            float v4y = vRectTemplate[1].Y;
            float v5y = vRectTemplate[2].Y;

            int triVertices = 2;
            int vertexFloats = 3;

            // The product is 6 vertices per point, so 5 points give 30.
            dxVertices = new TransformedColoredTextured[centerPoints.Length * triVertices * vertexFloats];

            int n = 0;
            // Each vertex gets a corner of the full texture, with u and v running from 0 to 1.
            float u1 = 0, u2 = 1, v1 = 0, v2 = 1;
            for (int i = 0; i < centerPoints.Length; i++)
            {
                float cx = centerPoints[i].X;
                float cy = centerPoints[i].Y;

                // Template corner (-1,-1) takes texture coordinate (0,0), (1,-1) takes (1,0),
                // (-1,1) takes (0,1) and (1,1) takes (1,1). So u follows template x and v follows
                // template y, and the image turns with the marker. The third and fourth
                // constructor arguments are fixed at 0 and 1 for every vertex.
                dxVertices[n++] = new TransformedColoredTextured(cx + v0x, cy + v0y, 0, 1, color1, u1, v1);
                dxVertices[n++] = new TransformedColoredTextured(cx + v1x, cy + v1y, 0, 1, color1, u2, v1);
                dxVertices[n++] = new TransformedColoredTextured(cx + v2x, cy + v2y, 0, 1, color1, u1, v2);
                dxVertices[n++] = new TransformedColoredTextured(cx + v3x, cy + v3y, 0, 1, color1, u2, v1);
                dxVertices[n++] = new TransformedColoredTextured(cx + v4x, cy + v4y, 0, 1, color1, u2, v2);
                dxVertices[n++] = new TransformedColoredTextured(cx + v5x, cy + v5y, 0, 1, color1, u1, v2);
            }

            return dxVertices;
        }         

        /// <summary>
        /// Returns the unsigned angle between two vectors in radians, in the range 0 to π, taken
        /// from the arc cosine of the normalised dot product. For example, (1,0) and (0,1) give
        /// π/2.
        /// </summary>
        double CalcAngleBetweenVectors(Vector2 v1, Vector2 v2)
        {
            double radAngle = Math.Acos(Vector2.Dot(v1, v2) / (v1.Length() * v2.Length()));
            // NaN appears when either vector has zero length, since 0/0 is NaN. It also appears
            // when float rounding pushes the ratio just past ±1. In all these cases the method
            // returns 0.
            if (double.IsNaN(radAngle)) return 0;

            return radAngle;
        }

        /// <summary>
        /// Strict inside test for a triangle in the z = 0 plane, and it works for either winding.
        /// Points on an edge or vertex give a zero cross product and count as outside.
        /// </summary>
        bool CheckIfPointIsInsideTriangle(Vector3 t0, Vector3 t1, 
                                          Vector3 t2, Vector3 p)
        {
            // A NaN X coordinate counts as outside straight away.
            if (float.IsNaN(p.X)) return false;
            // With every z at 0, each cross product points only along z, and its sign tells which
            // side of that edge p lies on.
            Vector3 cp1 = Vector3.Cross(p - t0, t1 - t0);
            Vector3 cp2 = Vector3.Cross(p - t1, t2 - t1);
            Vector3 cp3 = Vector3.Cross(p - t2, t0 - t2);
            // Positive dot products mean all three signs agree, so p is on the inner side of every
            // edge. For example, the centroid of any non-degenerate triangle passes.
            return Vector3.Dot(cp1, cp2) > 0 && Vector3.Dot(cp1, cp3) > 0;
        }
        /// <summary>
        /// Returns true when (x, y) touches the geometry of dd: within the line width plus one unit
        /// of any segment for line types, or within a 2-by-2 box of any triangle for triangle
        /// types. Only the first branch whose type matches and whose array is populated is checked.
        /// If both PrimitiveVertices and FastPrimitiveVertices are filled, only PrimitiveVertices
        /// is tested.
        /// </summary>
        public bool IsMouseOverDrawData(DrawDataSlimDX dd,
                                        float x, float y)
        {
            // With no device the method reports no hit, even when dd holds geometry.
            if (m_dxDevice == null) return false;

            if (dd != null)
            {
                if (dd.Type == DrawDataType.LineListPrimitives &&
                    dd.PrimitiveVertices != null && dd.PrimitiveVertices.Length > 1)
                {
                    // Line lists use vertices in pairs (0,1), (2,3) and so on. With 5 vertices
                    // count is 2, and the unpaired last vertex is ignored.
                    int count = dd.PrimitiveVertices.Length / 2;
                    float halfWidth = dd.LineStyle.m_fWidth / 2f;

                    for (int i = 0; i < count * 2; i += 2)
                    {
                        Vector2 lineStart = new Vector2(dd.PrimitiveVertices[i].X, dd.PrimitiveVertices[i].Y);
                        Vector2 lineEnd = new Vector2(dd.PrimitiveVertices[i + 1].X, dd.PrimitiveVertices[i + 1].Y);
                        Vector2 pointM = new Vector2(x, y);

                        // The segment start becomes the origin, and the mouse point is rotated by
                        // the negated angle. The bounds below then treat the segment as lying
                        // along +x from 0 to its length.
                        float angle = ChartTools.CalcAngleOfLineVectorFloat(new PointFloat(lineStart), new PointFloat(lineEnd));
                        lineEnd -= lineStart;
                        pointM -= lineStart;
                        lineStart -= lineStart;

                        Matrix mat1 = Matrix.RotationZ(-angle);

                        pointM = Vector2.TransformCoordinate(pointM, mat1);
                        // The hit box is the segment extended by one unit at each end and by one
                        // unit beyond half the line width on each side. For example, a 10-long,
                        // 4-wide segment accepts local x from -1 to 11 and y from -3 to 3.
                        if (pointM.X >= -1 && pointM.X <= lineEnd.Length() + 1 && pointM.Y >= -halfWidth - 1 && pointM.Y <= halfWidth + 1)
                        {
                            return true;
                        }
                    }
                }
                else 
                if (dd.Type == DrawDataType.LineListPrimitives &&
                    dd.FastPrimitiveVertices != null && dd.FastPrimitiveVertices.Length>1)
                {
                    // This is the same pair-wise test run on the FastPrimitiveVertices array. It
                    // is reached only when PrimitiveVertices is null or has fewer than two
                    // vertices.
                    int count = dd.FastPrimitiveVertices.Length / 2;
                    float halfWidth = dd.LineStyle.m_fWidth / 2f;

                    for (int i = 0; i < count * 2; i += 2)
                    {
                        Vector2 lineStart = new Vector2(dd.FastPrimitiveVertices[i].X, dd.FastPrimitiveVertices[i].Y);
                        Vector2 lineEnd = new Vector2(dd.FastPrimitiveVertices[i + 1].X, dd.FastPrimitiveVertices[i + 1].Y);
                        Vector2 pointM = new Vector2(x, y);

                        float angle = ChartTools.CalcAngleOfLineVectorFloat(new PointFloat(lineStart), new PointFloat(lineEnd));
                        lineEnd -= lineStart;
                        pointM -= lineStart;
                        lineStart -= lineStart;

                        Matrix mat1 = Matrix.RotationZ(-angle);

                        pointM = Vector2.TransformCoordinate(pointM, mat1);
                        if (pointM.X >= -1 && pointM.X <= lineEnd.Length() + 1 && pointM.Y >= -halfWidth - 1 && pointM.Y <= halfWidth + 1)
                        {
                            return true;
                        }
                    }
                }
                else
                if (dd.Type == DrawDataType.LineStripPrimitives &&
                    dd.PrimitiveVertices != null && dd.PrimitiveVertices.Length > 1)
                {
                    // A strip links each vertex to the next, so n vertices give n-1 segments, each
                    // checked with the same local-frame box.
                    int count = dd.PrimitiveVertices.Length;
                    float halfWidth = dd.LineStyle.m_fWidth / 2f;

                    for (int i = 1; i < count; i++)
                    {
                        Vector2 lineStart = new Vector2(dd.PrimitiveVertices[i - 1].X, dd.PrimitiveVertices[i - 1].Y);
                        Vector2 lineEnd = new Vector2(dd.PrimitiveVertices[i].X, dd.PrimitiveVertices[i].Y);
                        Vector2 pointM = new Vector2(x, y);

                        float angle = ChartTools.CalcAngleOfLineVectorFloat(new PointFloat(lineStart), new PointFloat(lineEnd));
                        lineEnd -= lineStart;
                        pointM -= lineStart;
                        lineStart -= lineStart;

                        Matrix mat1 = Matrix.RotationZ(-angle);

                        pointM = Vector2.TransformCoordinate(pointM, mat1);
                        if (pointM.X >= -1 && pointM.X <= lineEnd.Length() + 1 && pointM.Y >= -halfWidth - 1 && pointM.Y <= halfWidth + 1)
                        {
                            return true;
                        }
                    }
                }
                else 
                if (dd.Type == DrawDataType.LineStripPrimitives &&
                    dd.FastPrimitiveVertices != null && dd.FastPrimitiveVertices.Length>1)
                {
                    int count = dd.FastPrimitiveVertices.Length;
                    float halfWidth = dd.LineStyle.m_fWidth / 2f;

                    for (int i = 1; i < count; i++)
                    {
                        Vector2 lineStart = new Vector2(dd.FastPrimitiveVertices[i - 1].X, dd.FastPrimitiveVertices[i - 1].Y);
                        Vector2 lineEnd = new Vector2(dd.FastPrimitiveVertices[i].X, dd.FastPrimitiveVertices[i].Y);
                        Vector2 pointM = new Vector2(x, y);

                        float angle = ChartTools.CalcAngleOfLineVectorFloat(new PointFloat(lineStart), new PointFloat(lineEnd));
                        lineEnd -= lineStart;
                        pointM -= lineStart;
                        lineStart -= lineStart;

                        Matrix mat1 = Matrix.RotationZ(-angle);

                        pointM = Vector2.TransformCoordinate(pointM, mat1);
                        if (pointM.X >= -1 && pointM.X <= lineEnd.Length() + 1 && pointM.Y >= -halfWidth - 1 && pointM.Y <= halfWidth + 1)
                        {
                            return true;
                        }
                    }
                }
                else
                if (dd.Type == DrawDataType.LinesDxLine &&
                    dd.DxLineVertices != null && dd.DxLineVertices.Length > 1)
                {
                    // These DxLine vertices are already Vector2, so they are used directly.
                    // LinesDxLine pairs them like a line list.
                    int count = dd.DxLineVertices.Length / 2;
                    float halfWidth = dd.LineStyle.m_fWidth / 2f;

                    for (int i = 0; i < count * 2; i += 2)
                    {
                        Vector2 lineStart = dd.DxLineVertices[i];
                        Vector2 lineEnd = dd.DxLineVertices[i + 1];
                        Vector2 pointM = new Vector2(x, y);

                        float angle = ChartTools.CalcAngleOfLineVectorFloat(new PointFloat(lineStart), new PointFloat(lineEnd));
                        lineEnd -= lineStart;
                        pointM -= lineStart;
                        lineStart -= lineStart;

                        Matrix mat1 = Matrix.RotationZ(-angle);

                        pointM = Vector2.TransformCoordinate(pointM, mat1);
                        if (pointM.X >= -1 && pointM.X <= lineEnd.Length() + 1 && pointM.Y >= -halfWidth - 1 && pointM.Y <= halfWidth + 1)
                        {
                            return true;
                        }
                    }
                }
                else
                if (dd.Type == DrawDataType.LineStripDxLine &&
                    dd.DxLineVertices != null && dd.DxLineVertices.Length > 1)
                {
                    // LineStripDxLine links consecutive vertices, in the same way as the primitive
                    // strip branch.
                    int count = dd.DxLineVertices.Length;
                    float halfWidth = dd.LineStyle.m_fWidth / 2f;

                    for (int i = 1; i < count; i++)
                    {
                        Vector2 lineStart = dd.DxLineVertices[i - 1];
                        Vector2 lineEnd = dd.DxLineVertices[i];
                        Vector2 pointM = new Vector2(x, y);

                        float angle = ChartTools.CalcAngleOfLineVectorFloat(new PointFloat(lineStart), new PointFloat(lineEnd));
                        lineEnd -= lineStart;
                        pointM -= lineStart;
                        lineStart -= lineStart;

                        Matrix mat1 = Matrix.RotationZ(-angle);

                        pointM = Vector2.TransformCoordinate(pointM, mat1);
                        if (pointM.X >= -1 && pointM.X <= lineEnd.Length() + 1 && pointM.Y >= -halfWidth - 1 && pointM.Y <= halfWidth + 1)
                        {
                            return true;
                        }
                    }
                }
                else if (dd.Type == DrawDataType.TriangleListPrimitives &&
                         dd.PrimitiveVertices != null && 
                         dd.PrimitiveVertices.Length >= 3)
                {
                    // The four corners of a 2-by-2 box centred on the mouse are tested, not the
                    // mouse point itself. Because the inside test is strict, this still catches a
                    // mouse point that lies exactly on a shared triangle edge.
                    Vector3 p1 = new Vector3(x - 1, y - 1, 0);
                    Vector3 p2 = new Vector3(x + 1, y - 1, 0);
                    Vector3 p3 = new Vector3(x + 1, y + 1, 0);
                    Vector3 p4 = new Vector3(x - 1, y + 1, 0);

                    int count = dd.PrimitiveVertices.Length;
                    // Vertices are read in threes, with each group of three forming one triangle.
                    for (int i = 0; i < count; i += 3)
                    {
                        Vector3 t0 = new Vector3(dd.PrimitiveVertices[i + 0].X, dd.PrimitiveVertices[i + 0].Y, 0);
                        Vector3 t1 = new Vector3(dd.PrimitiveVertices[i + 1].X, dd.PrimitiveVertices[i + 1].Y, 0);
                        Vector3 t2 = new Vector3(dd.PrimitiveVertices[i + 2].X, dd.PrimitiveVertices[i + 2].Y, 0);

                        // A single corner strictly inside any triangle ends the search with a hit.
                        if (CheckIfPointIsInsideTriangle(t0, t1, t2, p1) ||
                            CheckIfPointIsInsideTriangle(t0, t1, t2, p2) ||
                            CheckIfPointIsInsideTriangle(t0, t1, t2, p3) ||
                            CheckIfPointIsInsideTriangle(t0, t1, t2, p4)) return true;
                    }
                }
                else
                if (dd.Type == DrawDataType.TriangleListPrimitives &&
                    dd.FastPrimitiveVertices != null &&
                    dd.FastPrimitiveVertices.Length >= 3)
                {
                    // This is the same box-corner test run on FastPrimitiveVertices, reached only
                    // when PrimitiveVertices did not qualify.
                    Vector3 p1 = new Vector3(x - 1, y - 1, 0);
                    Vector3 p2 = new Vector3(x + 1, y - 1, 0);
                    Vector3 p3 = new Vector3(x + 1, y + 1, 0);
                    Vector3 p4 = new Vector3(x - 1, y + 1, 0);

                    int count = dd.FastPrimitiveVertices.Length;
                    for (int i = 0; i < count; i += 3)
                    {
                        Vector3 t0 = new Vector3(dd.FastPrimitiveVertices[i + 0].X, dd.FastPrimitiveVertices[i + 0].Y, 0);
                        Vector3 t1 = new Vector3(dd.FastPrimitiveVertices[i + 1].X, dd.FastPrimitiveVertices[i + 1].Y, 0);
                        Vector3 t2 = new Vector3(dd.FastPrimitiveVertices[i + 2].X, dd.FastPrimitiveVertices[i + 2].Y, 0);

                        if (CheckIfPointIsInsideTriangle(t0, t1, t2, p1) ||
                            CheckIfPointIsInsideTriangle(t0, t1, t2, p2) ||
                            CheckIfPointIsInsideTriangle(t0, t1, t2, p3) ||
                            CheckIfPointIsInsideTriangle(t0, t1, t2, p4)) return true;
                    }

                }
                else if (dd.Type == DrawDataType.TexturedTriangleListPrimitives &&
                         dd.TextureVertices != null && 
                         dd.TextureVertices.Length >= 3)
                {
                    // Textured triangles are tested with their X and Y only. The texture and its
                    // transparency play no part in the hit.
                    Vector3 p1 = new Vector3(x - 1, y - 1, 0);
                    Vector3 p2 = new Vector3(x + 1, y - 1, 0);
                    Vector3 p3 = new Vector3(x + 1, y + 1, 0);
                    Vector3 p4 = new Vector3(x - 1, y + 1, 0);

                    int count = dd.TextureVertices.Length;
                    for (int i = 0; i < count; i += 3)
                    {
                        Vector3 t0 = new Vector3(dd.TextureVertices[i + 0].X, dd.TextureVertices[i + 0].Y, 0);
                        Vector3 t1 = new Vector3(dd.TextureVertices[i + 1].X, dd.TextureVertices[i + 1].Y, 0);
                        Vector3 t2 = new Vector3(dd.TextureVertices[i + 2].X, dd.TextureVertices[i + 2].Y, 0);

                        if (CheckIfPointIsInsideTriangle(t0, t1, t2, p1) ||
                            CheckIfPointIsInsideTriangle(t0, t1, t2, p2) ||
                            CheckIfPointIsInsideTriangle(t0, t1, t2, p3) ||
                            CheckIfPointIsInsideTriangle(t0, t1, t2, p4)) return true;
                    }
                }
            }
            // A null dd, an unmatched type, or arrays too short for any branch all mean no hit.
            return false;
        }

        /// <summary>
        /// Removes the first dropPrimitiveCount elements from the vertex arrays of drawData and
        /// returns the same object. The count is subtracted straight from the array length, so it
        /// counts array elements. Each trimmed array is replaced by a new, shorter copy.
        /// </summary>
        public DrawDataSlimDX DropDrawDataFromFront(DrawDataSlimDX drawData, int dropPrimitiveCount)
        {
            // A null input is returned as null.
            if (drawData == null) return null;
            // A zero or negative count leaves drawData as it is.
            if (dropPrimitiveCount <= 0) return drawData;

            // For primitive types, both FastPrimitiveVertices and PrimitiveVertices are trimmed by
            // the same count if each one is populated.
            if (drawData.Type == DrawDataType.LineListPrimitives ||
                drawData.Type == DrawDataType.LineStripPrimitives ||
                drawData.Type == DrawDataType.TriangleListPrimitives)
            {
                if (drawData.FastPrimitiveVertices != null &&
                    drawData.FastPrimitiveVertices.Length > 0)
                {
                    int oldLength = drawData.FastPrimitiveVertices.Length;
                    // For example, 10 vertices with a count of 4 give a new array of 6 holding the
                    // old elements 4 to 9.
                    int newLength = oldLength - dropPrimitiveCount;
                    if (newLength <= 0)
                    {
                        // Dropping as many elements as the array holds, or more, leaves an empty
                        // array rather than null. This keeps later Length reads working.
                        drawData.FastPrimitiveVertices = new FastColored2DVertexSlimDX[0];
                    }
                    else
                    {
                        FastColored2DVertexSlimDX[] new_array = new FastColored2DVertexSlimDX[newLength];
                        // The copy goes into a fresh array, so code still holding the old array
                        // keeps seeing the untrimmed data.
                        Array.Copy(drawData.FastPrimitiveVertices, dropPrimitiveCount, new_array, 0, oldLength - dropPrimitiveCount);
                        drawData.FastPrimitiveVertices = new_array;
                    }
                }

                if (drawData.PrimitiveVertices != null &&
                    drawData.PrimitiveVertices.Length > 0)
                {
                    int oldLength = drawData.PrimitiveVertices.Length;
                    int newLength = oldLength - dropPrimitiveCount;
                    if (newLength <= 0)
                    {
                        drawData.PrimitiveVertices = new Colored2DVertexSlimDX[0];
                    }
                    else
                    {
                        Colored2DVertexSlimDX[] new_array = new Colored2DVertexSlimDX[newLength];
                        Array.Copy(drawData.PrimitiveVertices, dropPrimitiveCount, new_array, 0, oldLength - dropPrimitiveCount);
                        drawData.PrimitiveVertices = new_array;
                    }
                }
            }
            else
                if (drawData.Type == DrawDataType.LinesDxLine ||
                    drawData.Type == DrawDataType.LineStripDxLine)
                {
                    // DxLine types trim only DxLineVertices, following the same rules.
                    if (drawData.DxLineVertices != null &&
                        drawData.DxLineVertices.Length > 0)
                    {
                        int oldLength = drawData.DxLineVertices.Length;
                        int newLength = oldLength - dropPrimitiveCount;
                        if (newLength <= 0)
                        {
                            drawData.DxLineVertices = new Vector2[0];
                        }
                        else
                        {
                            Vector2[] new_array = new Vector2[newLength];
                            Array.Copy(drawData.DxLineVertices, dropPrimitiveCount, new_array, 0, oldLength - dropPrimitiveCount);
                            drawData.DxLineVertices = new_array;
                        }
                    }
                }
            else
                    if (drawData.Type == DrawDataType.TexturedTriangleListPrimitives)
                    {
                        // Textured triangle lists trim only TextureVertices. Any other type falls
                        // through unchanged.
                        if (drawData.TextureVertices != null &&
                            drawData.TextureVertices.Length > 0)
                        {
                            int oldLength = drawData.TextureVertices.Length;
                            int newLength = oldLength - dropPrimitiveCount;
                            if (newLength <= 0)
                            {
                                drawData.TextureVertices = new TransformedColoredTextured[0];
                            }
                            else
                            {
                                TransformedColoredTextured[] new_array = new TransformedColoredTextured[newLength];
                                Array.Copy(drawData.TextureVertices, dropPrimitiveCount, new_array, 0, oldLength - dropPrimitiveCount);
                                drawData.TextureVertices = new_array;
                            }
                        }
                    }
            // The same instance is returned whether or not any array was changed.
            return drawData;
        }
        
    }
    #endregion



}
