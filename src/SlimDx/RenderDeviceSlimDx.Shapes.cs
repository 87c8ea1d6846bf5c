/*
 * Builds triangle-list vertex data for chart point markers. Each marker shape becomes triangles
 * with X, Y and a packed ARGB color, repeated at every center point. MakeShapeListDrawData picks
 * the triangulation routine from the style's shape. It puts any outer border triangles before the
 * fill triangles, and stores the result either as fast vertices or, when m_bFastVerticesSupported
 * is false, as vertices converted by ConvertFastVerticesToVertices. Each private routine works out
 * one marker's offsets from the origin, applies the style's angle once, then adds those offsets to
 * every center point in turn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;


using SlimDX.Direct3D9;
using SlimDX;
using Font = System.Drawing.Font;
using System.Windows.Forms;

namespace Arction.LightningChartBasic.SlimDx
{
  partial class RenderDeviceSlimDx
  {
    /// <summary>
    /// Adds shapes on given center points
    /// </summary>
    /// <param name="centerPoints">Center point where to put the shape</param>
    /// <param name="pointShapeStyle">Style of the shape</param>
    public DrawDataSlimDX MakeShapeListDrawData(
      PointFloat[] centerPoints, PointShapeStyle pointShapeStyle)
    {
      // Both branches below assign a new DrawDataSlimDX, so each call returns a fresh object.
      // Bitmap styles become textured quads from TriangulateTexturedRectList, with the style's own
      // texture. All other shapes become colored triangle lists.
      DrawDataSlimDX drawData = null;
      if (pointShapeStyle.m_enumShape == Shape.Bitmap)
      {
        drawData = new DrawDataSlimDX();
        drawData.Type = DrawDataType.TexturedTriangleListPrimitives;
        // Bitmap markers get no border or color handling; only the texture and the quads set here
        // are used.
        drawData.TextureVertices = TriangulateTexturedRectList(centerPoints, pointShapeStyle);
        drawData.Texture = pointShapeStyle.m_texture;
      }
      else
      {
        // Every non-bitmap shape ends up as a plain triangle list, whichever routine builds its
        // vertices.
        DrawDataType drawDataType = DrawDataType.TriangleListPrimitives;
        FastColored2DVertexSlimDX[] borderFastVertices = null;
        FastColored2DVertexSlimDX[] vertices = null;
        PointShapeStyle borderPointShapeStyle = null;
        // A positive border width is drawn for Rectangle, Circle and Triangle as a second, larger
        // solid shape under the fill. Each dimension grows by twice the border width, so a 10 x 6
        // marker with border 2 gives a 14 x 10 border shape that shares the fill's angle.
        if (pointShapeStyle.m_fBorderWidth > 0)
        {
          borderPointShapeStyle = new PointShapeStyle(null);
          borderPointShapeStyle.m_fHeight = pointShapeStyle.m_fHeight + 2 * pointShapeStyle.m_fBorderWidth;
          borderPointShapeStyle.m_fWidth = pointShapeStyle.m_fWidth + 2 * pointShapeStyle.m_fBorderWidth;
          // Solid makes TriangulateCircleList give center and rim vertices the same m_color1,
          // which here holds the border color.
          borderPointShapeStyle.m_enumGradientFill = GradientFill.Solid;
          borderPointShapeStyle.m_color1 = pointShapeStyle.m_colorBorder;
          borderPointShapeStyle.m_fAngle = pointShapeStyle.m_fAngle;
        }
        drawData = new DrawDataSlimDX();
        drawData.LineStyle = null;
        drawData.Type = drawDataType;

        // Cross, CrossAim and both flag shapes never get borderFastVertices. Their routines read
        // m_fBorderWidth themselves and emit their own border triangles.
        if (pointShapeStyle.m_enumShape == Shape.Rectangle)
        {
          if (borderPointShapeStyle != null)
            borderFastVertices = TriangulateRectList(centerPoints, borderPointShapeStyle);
          vertices = TriangulateRectList(centerPoints, pointShapeStyle);
        }
        else if (pointShapeStyle.m_enumShape == Shape.Circle)
        {
          if (borderPointShapeStyle != null)
            borderFastVertices = TriangulateCircleList(centerPoints, borderPointShapeStyle);
          vertices = TriangulateCircleList(centerPoints, pointShapeStyle);
        }
        else if (pointShapeStyle.m_enumShape == Shape.Cross)
        {
          vertices = TriangulateCrossList(centerPoints, pointShapeStyle);
        }
        else if (pointShapeStyle.m_enumShape == Shape.CrossAim)
        {
          vertices = TriangulateCrossAimList(centerPoints, pointShapeStyle);
        }
        else if (pointShapeStyle.m_enumShape == Shape.Triangle)
        {
          if (borderPointShapeStyle != null)
            borderFastVertices = TriangulateTriangleList(centerPoints, borderPointShapeStyle);
          vertices = TriangulateTriangleList(centerPoints, pointShapeStyle);
        }
        else if (pointShapeStyle.m_enumShape == Shape.Flag)
        {
          vertices = TriangulateFlagList(centerPoints, pointShapeStyle);
        }
        else if (pointShapeStyle.m_enumShape == Shape.FlagLightning)
        {
          // FlagLightning shares TriangulateFlagList with Flag. That routine checks m_enumShape
          // again to decide whether to add the lightning triangles.
          vertices = TriangulateFlagList(centerPoints, pointShapeStyle);
        }

        // Border triangles are copied first and fill triangles after them. When the list is
        // rendered in order, the fill lands on top and the border shows only around it. The
        // combined length is the sum of both arrays.
        if (borderFastVertices != null)
        {
          if (m_bFastVerticesSupported)
          {
            drawData.FastPrimitiveVertices =
              new FastColored2DVertexSlimDX[borderFastVertices.Length + vertices.Length];
            borderFastVertices.CopyTo(drawData.FastPrimitiveVertices, 0);
            vertices.CopyTo(drawData.FastPrimitiveVertices, borderFastVertices.Length);
          }
          else
          {
            // Without fast vertex support each part is converted on its own and copied to the same
            // offsets the fast path uses.
            drawData.PrimitiveVertices =
              new Colored2DVertexSlimDX[borderFastVertices.Length + vertices.Length];
            ConvertFastVerticesToVertices(borderFastVertices).CopyTo(drawData.PrimitiveVertices, 0);
            ConvertFastVerticesToVertices(vertices).CopyTo(drawData.PrimitiveVertices, borderFastVertices.Length);
          }
        }
        else
        {
          // With no border, the fill array is used as returned on the fast path, with no extra
          // copy.
          if (m_bFastVerticesSupported)
            drawData.FastPrimitiveVertices = vertices;
          else
            drawData.PrimitiveVertices = ConvertFastVerticesToVertices(vertices);
        }
      }

      return drawData;
    }

    /// <summary>
    /// Builds a flag marker. A pole of width flagWidth stands on the negative Y side of the center
    /// point, from Y = -m_fHeight to 0, and a rectangle is attached to the pole's top right side.
    /// The rectangle is m_fWidth - flagWidth wide and half the height tall. Example: width 11,
    /// height 20 gives a pole from X -0.5 to 0.5 and a flag from X 0.5 to 10.5, Y -20 to -10.
    /// Colors: m_color1 flag, m_color2 pole, m_color3 lightning, m_colorBorder borders.
    /// </summary>
    private FastColored2DVertexSlimDX[] TriangulateFlagList(
      PointFloat[] centerPoints, PointShapeStyle pointShapeStyle)
    {
      float flagWidth = 1;
      // Counts triangles, not vertices. Flag and pole are two triangles each, borders add four and
      // the lightning two, and the buffer later holds three vertices per triangle.
      int flagVerticesCount = 4;
      bool bGeometryExist3 = false, bGeometryBorders = false;


      // final vertices triagles list
      Vector2 vLightning1 = new Vector2(0, 0);
      Vector2 vLightning1_1 = new Vector2(0, 0);
      Vector2 vLightning1_2 = new Vector2(0, 0);
      Vector2 vLightning2 = new Vector2(0, 0);
      Vector2 vLightning2_1 = new Vector2(0, 0);
      Vector2 vLightning2_2 = new Vector2(0, 0);

      Vector2 vHPoleTlBase = new Vector2(0, 0);
      Vector2 vHPoleBlBase = new Vector2(0, 0);
      Vector2 vHPoleBrBase = new Vector2(0, 0);
      Vector2 vHPoleTrBase = new Vector2(0, 0);
      Vector2 vHFlagTl = new Vector2(0, 0);
      Vector2 vHFlagTr = new Vector2(0, 0);
      Vector2 vHFlagBl = new Vector2(0, 0);
      Vector2 vHFlagBr = new Vector2(0, 0);

      Vector2 vHPoleTlBase_Border = new Vector2(0, 0);
      Vector2 vHPoleTrBase_Border = new Vector2(0, 0);
      Vector2 vHPoleBrBase_Border = new Vector2(0, 0);
      Vector2 vHPoleBlBase_Border = new Vector2(0, 0);
      Vector2 vHFlagTl_Border = new Vector2(0, 0);
      Vector2 vHFlagTr_Border = new Vector2(0, 0);
      Vector2 vHFlagBr_Border = new Vector2(0, 0);
      Vector2 vHFlagBl_Border = new Vector2(0, 0);

      // Degrees are negated and turned into radians. The rotation is about the marker's origin,
      // that is the center point, and is applied further down only when the angle is nonzero.
      Matrix rotation = Matrix.RotationZ(-pointShapeStyle.m_fAngle * (float)Math.PI / 180);

      // h-pole geometry
      float flagPoleWidth = pointShapeStyle.m_fWidth - flagWidth;
      float flagPoleHeight = pointShapeStyle.m_fHeight / 2;

      vHPoleTlBase = new Vector2(-flagWidth / 2, -pointShapeStyle.m_fHeight);
      vHPoleTrBase = new Vector2(flagWidth / 2, -pointShapeStyle.m_fHeight);
      vHPoleBrBase = new Vector2(flagWidth / 2, 0);
      vHPoleBlBase = new Vector2(-flagWidth / 2, 0);

      // The flag's top left corner is the pole's top right corner, so flag and pole share an edge.
      vHFlagTl = vHPoleTrBase;
      vHFlagTr = new Vector2(vHFlagTl.X + flagPoleWidth, vHFlagTl.Y);
      vHFlagBr = new Vector2(vHFlagTr.X, vHFlagTl.Y + flagPoleHeight);
      vHFlagBl = new Vector2(vHFlagTl.X, vHFlagTl.Y + flagPoleHeight);

      // borders
      if (pointShapeStyle.m_fBorderWidth > 0)
      {
        // Each border is its own rectangle, grown by the border width on every side and later
        // filled with the border color. The flag border's left edge is the pole border's right
        // edge, and its bottom is the flag bottom plus the border width.
        flagVerticesCount += 4;
        bGeometryBorders = true;


        float fBorderWidth = pointShapeStyle.m_fBorderWidth;
        vHPoleTlBase_Border = new Vector2(vHPoleTlBase.X - fBorderWidth, vHPoleTlBase.Y - fBorderWidth);
        vHPoleTrBase_Border = new Vector2(vHPoleTrBase.X + fBorderWidth, vHPoleTrBase.Y - fBorderWidth);
        vHPoleBrBase_Border = new Vector2(vHPoleBrBase.X + fBorderWidth, vHPoleBrBase.Y + fBorderWidth);
        vHPoleBlBase_Border = new Vector2(vHPoleBlBase.X - fBorderWidth, vHPoleBlBase.Y + fBorderWidth);
        vHFlagTl_Border = vHPoleTrBase_Border;
        vHFlagTr_Border = new Vector2(vHFlagTr.X + fBorderWidth, vHFlagTr.Y - fBorderWidth);
        vHFlagBr_Border = new Vector2(vHFlagTr_Border.X, vHFlagBr.Y + fBorderWidth);
        vHFlagBl_Border = new Vector2(vHFlagTl_Border.X, vHFlagBr_Border.Y);

        // The flag fill then moves right by the border width so it starts where the pole border
        // ends, leaving a border-colored strip between pole and flag. Example: pole half width 0.5
        // and border 2 put the flag fill's left edge at X 2.5.
        vHFlagTl.X = vHFlagTl.X + fBorderWidth; // flagTl == PoleTrBase
        vHFlagBl.X = vHFlagBl.X + fBorderWidth;
      }

      // Lightning 
      if (pointShapeStyle.m_enumShape == Shape.FlagLightning && flagPoleWidth > 0 && flagPoleHeight > 0)
      {
        flagVerticesCount += 2;
        bGeometryExist3 = true;

        // Lightning dimension
        float fDxTotal = 18;
        // The bolt keeps an 18:28 width-to-height ratio. It first takes the full flag height, and
        // if that makes it wider than the flag it takes the full flag width instead. Example: a
        // flag 10 wide and 10 tall gives width 10 * 18 / 28, about 6.43, which fits; a flag 5 wide
        // and 10 tall clamps the width to 5.
        float fDyTotal = 28;
        float fAspectRatio = fDxTotal / fDyTotal;
        float fHeight = flagPoleHeight;
        float fWidth = fHeight * fAspectRatio;
        if (fWidth > flagPoleWidth)
        {
          fWidth = flagPoleWidth;
          fHeight = fWidth / fAspectRatio;
        }

        // Lightning position
        Vector2 vPos = new Vector2((vHFlagTl.X + vHFlagTr.X) / 2, (vHFlagTl.Y + vHFlagBl.Y) / 2);


        // Lightning geometry
        float fRectKoeff = fWidth / fDxTotal;
        vLightning1 = new Vector2(-0.25f * fRectKoeff, 1f * fRectKoeff) + vPos;
        vLightning1_1 = new Vector2(-8f * fRectKoeff, 3f * fRectKoeff) + vPos;
        vLightning1_2 = new Vector2(2f * fRectKoeff, -11f * fRectKoeff) + vPos;

        vLightning2 = new Vector2(0.25f * fRectKoeff, -1f * fRectKoeff) + vPos;
        vLightning2_1 = new Vector2(8f * fRectKoeff, -3 * fRectKoeff) + vPos;
        vLightning2_2 = new Vector2(-2f * fRectKoeff, 11f * fRectKoeff) + vPos;
      }


      // Colors
      int colorFlag = pointShapeStyle.m_color1.ToArgb();
      int colorPole = pointShapeStyle.m_color2.ToArgb();
      int colorLightning = pointShapeStyle.m_color3.ToArgb();
      int colorBorder = pointShapeStyle.m_colorBorder.ToArgb();

      // Final vertices
      int centersCount = centerPoints.Length;
      // Example: 5 points with both border and lightning give 5 * 10 * 3 = 150 vertices.
      FastColored2DVertexSlimDX[] vertices =
        new FastColored2DVertexSlimDX[centersCount * flagVerticesCount * 3];


      // At angle 0 the transform is skipped and the corners stay as built. Either way the corner
      // offsets are computed once and shared by all points.
      if (pointShapeStyle.m_fAngle != 0)
      {
        // rotate rectangles
        vHPoleTlBase = Vector2.TransformCoordinate(vHPoleTlBase, rotation);
        vHPoleTrBase = Vector2.TransformCoordinate(vHPoleTrBase, rotation);
        vHPoleBrBase = Vector2.TransformCoordinate(vHPoleBrBase, rotation);
        vHPoleBlBase = Vector2.TransformCoordinate(vHPoleBlBase, rotation);

        vHFlagTl = Vector2.TransformCoordinate(vHFlagTl, rotation);
        vHFlagTr = Vector2.TransformCoordinate(vHFlagTr, rotation);
        vHFlagBr = Vector2.TransformCoordinate(vHFlagBr, rotation);
        vHFlagBl = Vector2.TransformCoordinate(vHFlagBl, rotation);


        // borders
        if (bGeometryBorders)
        {
          vHPoleTlBase_Border = Vector2.TransformCoordinate(vHPoleTlBase_Border, rotation);
          vHPoleTrBase_Border = Vector2.TransformCoordinate(vHPoleTrBase_Border, rotation);
          vHPoleBrBase_Border = Vector2.TransformCoordinate(vHPoleBrBase_Border, rotation);
          vHPoleBlBase_Border = Vector2.TransformCoordinate(vHPoleBlBase_Border, rotation);

          vHFlagTl_Border = Vector2.TransformCoordinate(vHFlagTl_Border, rotation);
          vHFlagTr_Border = Vector2.TransformCoordinate(vHFlagTr_Border, rotation);
          vHFlagBr_Border = Vector2.TransformCoordinate(vHFlagBr_Border, rotation);
          vHFlagBl_Border = Vector2.TransformCoordinate(vHFlagBl_Border, rotation);
        }

        // lightning
        if (bGeometryExist3)
        {
          vLightning1 = Vector2.TransformCoordinate(vLightning1, rotation);
          vLightning1_1 = Vector2.TransformCoordinate(vLightning1_1, rotation);
          vLightning1_2 = Vector2.TransformCoordinate(vLightning1_2, rotation);

          vLightning2 = Vector2.TransformCoordinate(vLightning2, rotation);
          vLightning2_1 = Vector2.TransformCoordinate(vLightning2_1, rotation);
          vLightning2_2 = Vector2.TransformCoordinate(vLightning2_2, rotation);
        }
      }

      // Running write index. Each block below first sets the colors of its next six slots, then
      // fills their positions while advancing the index.
      int iResultVertex = 0;

      // Repeat all of the above for every point
      for (int i = 0; i < centersCount; i++)
      {
        // Each point only translates the marker: every precomputed corner offset is added to the
        // point's coordinates.
        PointFloat pos;
        pos.X = centerPoints[i].X;
        pos.Y = centerPoints[i].Y;

        // Border
        if (bGeometryBorders)
        {
          // Pole border then flag border, each written as two triangles (Tl, Tr, Br) and (Br, Bl,
          // Tl). Writing them before the fills puts them underneath in draw order.
          for (int vertexIndex = 0; vertexIndex < 6; vertexIndex++)
            vertices[iResultVertex + vertexIndex].Color = colorBorder;

          vertices[iResultVertex].X = pos.X + vHPoleTlBase_Border.X;
          vertices[iResultVertex].Y = pos.Y + vHPoleTlBase_Border.Y;
          iResultVertex++;
          vertices[iResultVertex].X = pos.X + vHPoleTrBase_Border.X;
          vertices[iResultVertex].Y = pos.Y + vHPoleTrBase_Border.Y;
          iResultVertex++;
          vertices[iResultVertex].X = pos.X + vHPoleBrBase_Border.X;
          vertices[iResultVertex].Y = pos.Y + vHPoleBrBase_Border.Y;
          iResultVertex++;
          vertices[iResultVertex].X = pos.X + vHPoleBrBase_Border.X;
          vertices[iResultVertex].Y = pos.Y + vHPoleBrBase_Border.Y;
          iResultVertex++;
          vertices[iResultVertex].X = pos.X + vHPoleBlBase_Border.X;
          vertices[iResultVertex].Y = pos.Y + vHPoleBlBase_Border.Y;
          iResultVertex++;
          vertices[iResultVertex].X = pos.X + vHPoleTlBase_Border.X;
          vertices[iResultVertex].Y = pos.Y + vHPoleTlBase_Border.Y;
          iResultVertex++;

          for (int vertexIndex = 0; vertexIndex < 6; vertexIndex++)
            vertices[iResultVertex + vertexIndex].Color = colorBorder;

          vertices[iResultVertex].X = pos.X + vHFlagTl_Border.X;
          vertices[iResultVertex].Y = pos.Y + vHFlagTl_Border.Y;
          iResultVertex++;
          vertices[iResultVertex].X = pos.X + vHFlagTr_Border.X;
          vertices[iResultVertex].Y = pos.Y + vHFlagTr_Border.Y;
          iResultVertex++;
          vertices[iResultVertex].X = pos.X + vHFlagBr_Border.X;
          vertices[iResultVertex].Y = pos.Y + vHFlagBr_Border.Y;
          iResultVertex++;
          vertices[iResultVertex].X = pos.X + vHFlagBr_Border.X;
          vertices[iResultVertex].Y = pos.Y + vHFlagBr_Border.Y;
          iResultVertex++;
          vertices[iResultVertex].X = pos.X + vHFlagBl_Border.X;
          vertices[iResultVertex].Y = pos.Y + vHFlagBl_Border.Y;
          iResultVertex++;
          vertices[iResultVertex].X = pos.X + vHFlagTl_Border.X;
          vertices[iResultVertex].Y = pos.Y + vHFlagTl_Border.Y;
          iResultVertex++;
        }

        // Flag
        for (int vertexIndex = 0; vertexIndex < 6; vertexIndex++)
          vertices[iResultVertex + vertexIndex].Color = colorFlag;

        // The flag fill uses the same two-triangle split and comes after the borders, so they show
        // only around its edges.
        vertices[iResultVertex].X = pos.X + vHFlagTl.X;
        vertices[iResultVertex].Y = pos.Y + vHFlagTl.Y;
        iResultVertex++;
        vertices[iResultVertex].X = pos.X + vHFlagTr.X;
        vertices[iResultVertex].Y = pos.Y + vHFlagTr.Y;
        iResultVertex++;
        vertices[iResultVertex].X = pos.X + vHFlagBr.X;
        vertices[iResultVertex].Y = pos.Y + vHFlagBr.Y;
        iResultVertex++;
        vertices[iResultVertex].X = pos.X + vHFlagBr.X;
        vertices[iResultVertex].Y = pos.Y + vHFlagBr.Y;
        iResultVertex++;
        vertices[iResultVertex].X = pos.X + vHFlagBl.X;
        vertices[iResultVertex].Y = pos.Y + vHFlagBl.Y;
        iResultVertex++;
        vertices[iResultVertex].X = pos.X + vHFlagTl.X;
        vertices[iResultVertex].Y = pos.Y + vHFlagTl.Y;
        iResultVertex++;

        // Pole
        for (int vertexIndex = 0; vertexIndex < 6; vertexIndex++)
          vertices[iResultVertex + vertexIndex].Color = colorPole;

        // The pole fill is written after the flag fill and both borders.
        vertices[iResultVertex].X = pos.X + vHPoleTlBase.X;
        vertices[iResultVertex].Y = pos.Y + vHPoleTlBase.Y;
        iResultVertex++;
        vertices[iResultVertex].X = pos.X + vHPoleTrBase.X;
        vertices[iResultVertex].Y = pos.Y + vHPoleTrBase.Y;
        iResultVertex++;
        vertices[iResultVertex].X = pos.X + vHPoleBrBase.X;
        vertices[iResultVertex].Y = pos.Y + vHPoleBrBase.Y;
        iResultVertex++;
        vertices[iResultVertex].X = pos.X + vHPoleBrBase.X;
        vertices[iResultVertex].Y = pos.Y + vHPoleBrBase.Y;
        iResultVertex++;
        vertices[iResultVertex].X = pos.X + vHPoleBlBase.X;
        vertices[iResultVertex].Y = pos.Y + vHPoleBlBase.Y;
        iResultVertex++;
        vertices[iResultVertex].X = pos.X + vHPoleTlBase.X;
        vertices[iResultVertex].Y = pos.Y + vHPoleTlBase.Y;
        iResultVertex++;

        // Lightning
        if (bGeometryExist3)
        {
          // The bolt is written last so it lies over the flag fill. Its six vertices are two
          // separate triangles, not a quad.
          for (int vertexIndex = 0; vertexIndex < 6; vertexIndex++)
            vertices[iResultVertex + vertexIndex].Color = colorLightning;

          vertices[iResultVertex].X = pos.X + vLightning1.X;
          vertices[iResultVertex].Y = pos.Y + vLightning1.Y;
          iResultVertex++;
          vertices[iResultVertex].X = pos.X + vLightning1_1.X;
          vertices[iResultVertex].Y = pos.Y + vLightning1_1.Y;
          iResultVertex++;
          vertices[iResultVertex].X = pos.X + vLightning1_2.X;
          vertices[iResultVertex].Y = pos.Y + vLightning1_2.Y;
          iResultVertex++;
          vertices[iResultVertex].X = pos.X + vLightning2.X;
          vertices[iResultVertex].Y = pos.Y + vLightning2.Y;
          iResultVertex++;
          vertices[iResultVertex].X = pos.X + vLightning2_1.X;
          vertices[iResultVertex].Y = pos.Y + vLightning2_1.Y;
          iResultVertex++;
          vertices[iResultVertex].X = pos.X + vLightning2_2.X;
          vertices[iResultVertex].Y = pos.Y + vLightning2_2.Y;
          iResultVertex++;
        }
      }

      // Every slot is filled: the counts added to flagVerticesCount match exactly the blocks
      // written per point.
      return vertices;
    }

    /// <summary>
    /// creates a circle triangle list around given point center pointf coordinates
    /// </summary>
    /// <param name="centerPoints">center point x y line points</param>
    /// <returns></returns>
    private FastColored2DVertexSlimDX[] TriangulateCircleList(
      PointFloat[] centerPoints, PointShapeStyle pointShapeStyle)
    {
      // 4 is the minimum vertex count for circle creation
      int verticesCount = 4 +
        2 * (int)(Math.Sqrt(pointShapeStyle.m_fHeight + pointShapeStyle.m_fWidth)); // draw more vertices for big circles

      // Convert the color
      int colorCenter = pointShapeStyle.m_color1.ToArgb();
      // With Solid fill the rim takes the center color. Otherwise center vertices carry m_color1
      // and rim vertices m_color2.
      int colorTriangles = pointShapeStyle.m_color2.ToArgb();

      // Make color coefficients:
      if (pointShapeStyle.m_enumGradientFill == GradientFill.Solid)
        colorTriangles = colorCenter;

      int centersCount = centerPoints.Length;
      FastColored2DVertexSlimDX[] circleVertices = null;

      // Each rim point is the unit vector (1, 0) passed through translate * scale * rotation.
      // Under SlimDX's row-vector convention it is first turned by the segment angle, then
      // stretched to half width by half height, then turned by the style angle. The segment count
      // is 4 + 2 * floor(sqrt(height + width)), so an 8 by 8 circle gets 4 + 2 * 4 = 12 rim
      // points.
      Vector2 pos2 = new Vector2(1, 0);
      Matrix scale =
        Matrix.Scaling(pointShapeStyle.m_fWidth / 2, pointShapeStyle.m_fHeight / 2, 0);
      Matrix translate = Matrix.Identity;
      Matrix rotation = Matrix.RotationZ(-pointShapeStyle.m_fAngle * (float)Math.PI / 180);
      // calculate radius vertices
      Vector2[] normVertices = new Vector2[verticesCount];
      for (int j = 0; j < verticesCount; ++j)
      {
        // Transform to pixels
        normVertices[j] = Vector2.TransformCoordinate
          (
            pos2,
            translate * scale * rotation
          );

        // translate is rebuilt as the absolute angle for the next rim point, (j + 1) * 360 /
        // verticesCount degrees, rather than multiplied onto the previous one.
        translate = Matrix.RotationZ(
          (float)((j + 1) * 2 * Math.PI / verticesCount));
      }


      // Create a series vertices buffer of correct size
      circleVertices = new FastColored2DVertexSlimDX[
        centersCount * verticesCount * 3];

      // Each point becomes a fan of verticesCount separate triangles (center, rim j, rim j + 1).
      // At three vertices each, they fill the centersCount * verticesCount * 3 buffer exactly.
      int ci = 0, j2;
      // Repeat the circle creation process for every point we need to show
      for (int i = 0; i < centersCount; i++)
      {
        for (int j = 0; j < verticesCount; ++j)
        {
          circleVertices[ci].X = centerPoints[i].X;
          circleVertices[ci].Y = centerPoints[i].Y;
          circleVertices[ci++].Color = colorCenter;
          circleVertices[ci].X = centerPoints[i].X + normVertices[j].X;
          circleVertices[ci].Y = centerPoints[i].Y + normVertices[j].Y;
          circleVertices[ci++].Color = colorTriangles;

          // The last segment wraps back to rim point 0, so the fan closes the ring.
          j2 = j + 1;
          if (j == verticesCount - 1)
            j2 = 0;

          circleVertices[ci].X = centerPoints[i].X + normVertices[j2].X;
          circleVertices[ci].Y = centerPoints[i].Y + normVertices[j2].Y;
          circleVertices[ci++].Color = colorTriangles;
        }
      }

      return circleVertices;
    }
    
    /// <summary>
    /// creates a plus sign triangle list around given point center pointf coordinates
    /// </summary>
    /// <param name="centerPoints">center point x y line points</param>
    /// <returns></returns>
    private FastColored2DVertexSlimDX[] TriangulateCrossList(PointFloat[] centerPoints,
      PointShapeStyle pointShapeStyle)
    {
      // Half thickness of each arm in pixels. It does not scale with the marker, so arms are 3
      // pixels wide before any border while their lengths follow width and height.
      float adjust = 1.5f;
      float halfHeight = pointShapeStyle.m_fHeight/2;
      float halfWidth = pointShapeStyle.m_fWidth/2;
      int colorCenter = pointShapeStyle.m_color1.ToArgb();
      int colorTriangles = pointShapeStyle.m_color2.ToArgb();

      // Make color coefficients:
      if (pointShapeStyle.m_enumGradientFill == GradientFill.Solid)
        colorTriangles = colorCenter;

      bool drawBorder = (pointShapeStyle.m_fBorderWidth > 0);
      int colorBorder = pointShapeStyle.m_colorBorder.ToArgb();
      float borderWidth = pointShapeStyle.m_fBorderWidth;

      int seriesPointsCount = centerPoints.Length;
      FastColored2DVertexSlimDX[] plusVertices = null;

      // define normalized geometry
      int vertexCount = 12;
      // The twelve points trace the plus sign's outline in order around the arms: negative Y arm,
      // positive X arm, positive Y arm, negative X arm. The outline is filled as a fan from the
      // center, which works because every outline edge of a plus sign is visible from its center.
      Vector2[] normVertices = new Vector2[vertexCount];
      normVertices[0].X = -adjust; normVertices[0].Y = -adjust;
      normVertices[1].X = -adjust; normVertices[1].Y = -halfHeight;
      normVertices[2].X = adjust; normVertices[2].Y = -halfHeight;
      normVertices[3].X = adjust; normVertices[3].Y = -adjust;
      normVertices[4].X = halfWidth; normVertices[4].Y = -adjust;
      normVertices[5].X = halfWidth; normVertices[5].Y = adjust;
      normVertices[6].X = adjust; normVertices[6].Y = adjust;
      normVertices[7].X = adjust; normVertices[7].Y = halfHeight;
      normVertices[8].X = -adjust; normVertices[8].Y = halfHeight;
      normVertices[9].X = -adjust; normVertices[9].Y = adjust;
      normVertices[10].X = -halfWidth; normVertices[10].Y = adjust;
      normVertices[11].X = -halfWidth; normVertices[11].Y = -adjust;
      // Outline points are rotated once about the center; the per-point loop below only translates
      // them.
      Matrix rotation = Matrix.RotationZ(-pointShapeStyle.m_fAngle * (float)Math.PI / 180);

      // calculate vertices
      for (int i = 0; i < vertexCount; ++i)
        normVertices[i] = Vector2.TransformCoordinate(normVertices[i], rotation);


      // border vertices:
      Vector2[] normBorderVertices = null;
      // The border outline is the same twelve-point shape with every coordinate pushed out by the
      // border width, including the arm half thickness. Example: width and height 10 with border 1
      // give arms reaching 6 and a half thickness of 2.5.
      int normBorderVertexCount = vertexCount;
      if (drawBorder)
      {
        float shift = adjust + borderWidth;
        float shift2 = halfWidth + borderWidth;
        float shift3 = halfHeight + borderWidth;

        normBorderVertices = new Vector2[normBorderVertexCount];
        normBorderVertices[0].X = -shift; normBorderVertices[0].Y = -shift;
        normBorderVertices[1].X = -shift; normBorderVertices[1].Y = -shift3;
        normBorderVertices[2].X = shift; normBorderVertices[2].Y = -shift3;
        normBorderVertices[3].X = shift; normBorderVertices[3].Y = -shift;
        normBorderVertices[4].X = shift2; normBorderVertices[4].Y = -shift;
        normBorderVertices[5].X = shift2; normBorderVertices[5].Y = shift;
        normBorderVertices[6].X = shift; normBorderVertices[6].Y = shift;
        normBorderVertices[7].X = shift; normBorderVertices[7].Y = shift3;
        normBorderVertices[8].X = -shift; normBorderVertices[8].Y = shift3;
        normBorderVertices[9].X = -shift; normBorderVertices[9].Y = shift;
        normBorderVertices[10].X = -shift2; normBorderVertices[10].Y = shift;
        normBorderVertices[11].X = -shift2; normBorderVertices[11].Y = -shift;

        // calculate border vertices
        for (int i = 0; i < normBorderVertexCount; ++i)
          normBorderVertices[i] = Vector2.TransformCoordinate
            (normBorderVertices[i], rotation);
      }


      // calculate total triangles count
      int totalVertexCount = vertexCount;
      // Counts fan triangles per point: 12 without a border, 24 with one. The buffer holds three
      // vertices per triangle.
      if (drawBorder)
        totalVertexCount += normBorderVertexCount; // add border

      // Create a series vertices buffer of correct size
      plusVertices = new FastColored2DVertexSlimDX[seriesPointsCount * totalVertexCount * 3];

      int ci = 0;
      // Repeat the circle creation process for every point we need to show
      for (int i = 0; i < seriesPointsCount; ++i)
      {
        // border:
        if (drawBorder)
        {
          // The border fan is written before the fill fan for each point, so the fill covers it
          // except for a margin one border width wide.
          for (int j = 0; j < normBorderVertexCount; ++j)
          {
            plusVertices[ci].X = centerPoints[i].X;
            plusVertices[ci].Y = centerPoints[i].Y;
            plusVertices[ci++].Color = colorBorder;

            plusVertices[ci].X = centerPoints[i].X + normBorderVertices[j].X;
            plusVertices[ci].Y = centerPoints[i].Y + normBorderVertices[j].Y;
            plusVertices[ci++].Color = colorBorder;

            int j2 = j + 1;
            if (j == normBorderVertexCount - 1)
              j2 = 0;

            plusVertices[ci].X = centerPoints[i].X + normBorderVertices[j2].X;
            plusVertices[ci].Y = centerPoints[i].Y + normBorderVertices[j2].Y;
            plusVertices[ci++].Color = colorBorder;
          }
        }

        // geometry:
        for (int j = 0; j < vertexCount; ++j)
        {
          // Fill fan: the center vertex takes m_color1, and outline vertices take m_color2 unless
          // the fill is Solid.
          plusVertices[ci].X = centerPoints[i].X;
          plusVertices[ci].Y = centerPoints[i].Y;
          plusVertices[ci++].Color = colorCenter;

          plusVertices[ci].X = centerPoints[i].X + normVertices[j].X;
          plusVertices[ci].Y = centerPoints[i].Y + normVertices[j].Y;
          plusVertices[ci++].Color = colorTriangles;

          // The last triangle wraps back to outline point 0, closing the shape.
          int j2 = j + 1;
          if (j == vertexCount - 1)
            j2 = 0;

          plusVertices[ci].X = centerPoints[i].X + normVertices[j2].X;
          plusVertices[ci].Y = centerPoints[i].Y + normVertices[j2].Y;
          plusVertices[ci++].Color = colorTriangles;
        }
      }

      return plusVertices;
    }    
    
    /// <summary>
    /// creates a cross aim triangle list around given point center pointf coordinates
    /// </summary>
    /// <param name="centerPoints">center point x y line points</param>
    /// <returns></returns>
    private FastColored2DVertexSlimDX[] TriangulateCrossAimList(PointFloat[] centerPoints,
            PointShapeStyle pointShapeStyle)
    {
      // Convert the color
      int colorCenter = pointShapeStyle.m_color1.ToArgb();
      // Center and base corners get different colors unless the fill is Solid; border cones use
      // m_colorBorder throughout.
      int colorTriangles = pointShapeStyle.m_color2.ToArgb();
      int colorBorder = pointShapeStyle.m_colorBorder.ToArgb();

      // Make color coefficients:
      if (pointShapeStyle.m_enumGradientFill == GradientFill.Solid)
        colorTriangles = colorCenter;

      int seriesPointsCount = centerPoints.Length;
      // vertexCount here counts the four cones, and coneVertexCount the three corners of each.
      int vertexCount = 4;
      int coneVertexCount = 3;
      FastColored2DVertexSlimDX[] aimVertices = null;

      // define normalized geometry
      Vector2[] normVertices = new Vector2[coneVertexCount];
      // One cone in unit space: the tip is at the origin (the center point) and a base 0.7 wide
      // sits at Y = -1, so the tip points inward.
      normVertices[0].X = 0; normVertices[0].Y = 0;
      normVertices[1].X = -0.35F; normVertices[1].Y = -1.0F;
      normVertices[2].X = 0.35F; normVertices[2].Y = -1.0F;
      Matrix scale =
        Matrix.Scaling(pointShapeStyle.m_fWidth / 2, pointShapeStyle.m_fHeight / 2, 0);
      Matrix translate = Matrix.Identity;
      Matrix rotation = Matrix.RotationZ(-pointShapeStyle.m_fAngle * (float)Math.PI / 180);

      // calculate vertices
      Vector2[] vertices = new Vector2[vertexCount * coneVertexCount];
      // Each cone is the unit triangle passed through translate * scale * rotation: a quarter-turn
      // step, then stretching to half width by half height, then the style angle. Cones along Y
      // reach m_fHeight / 2 from the center, and cones turned onto X reach m_fWidth / 2.
      for (int i = 0; i < vertexCount; ++i)
      {
        vertices[i * coneVertexCount] = normVertices[0]; // coordinates are the same for all vertexCount
        vertices[i * coneVertexCount + 1] = normVertices[1];
        vertices[i * coneVertexCount + 2] = normVertices[2];

        vertices[i * coneVertexCount] = Vector2.TransformCoordinate
          (vertices[i * coneVertexCount], translate * scale * rotation);
        vertices[i * coneVertexCount + 1] = Vector2.TransformCoordinate
          (vertices[i * coneVertexCount + 1], translate * scale * rotation);
        vertices[i * coneVertexCount + 2] = Vector2.TransformCoordinate
          (vertices[i * coneVertexCount + 2], translate * scale * rotation);

        // translate is multiplied onto itself, so after the steps it holds 90, 270 and 540
        // degrees. The four cones therefore point at 0, 90, 270 and 180 degrees, covering each
        // direction once.
        translate *= Matrix.RotationZ(
          (float)((i + 1) * 2 * Math.PI / vertexCount));
      }


      // border vertices:
      Vector2[] aimBorderVertices = null;
      bool drawBorder = (pointShapeStyle.m_fBorderWidth > 0);
      if (drawBorder)
      {
        // BORDER
        float fCoef = 1 +
          pointShapeStyle.m_fBorderWidth / pointShapeStyle.m_fHeight * 2;
        Matrix borderScale =
          Matrix.Scaling(pointShapeStyle.m_fWidth / 2 * fCoef,
            pointShapeStyle.m_fHeight / 2 * fCoef, 0);

        aimBorderVertices = new Vector2[vertexCount * coneVertexCount];
        // translate is reset so the border cones get the same angle sequence as the fill cones.
        translate = Matrix.Identity;
        for (int i = 0; i < vertexCount; ++i)
        {
          aimBorderVertices[i * coneVertexCount] = normVertices[0]; // coordinates are the same for all vertexCount
          aimBorderVertices[i * coneVertexCount + 1] = normVertices[1];
          aimBorderVertices[i * coneVertexCount + 2] = normVertices[2];

          aimBorderVertices[i * coneVertexCount] = Vector2.TransformCoordinate
            (aimBorderVertices[i * coneVertexCount], translate * borderScale * rotation);
          aimBorderVertices[i * coneVertexCount + 1] = Vector2.TransformCoordinate
            (aimBorderVertices[i * coneVertexCount + 1], translate * borderScale * rotation);
          aimBorderVertices[i * coneVertexCount + 2] = Vector2.TransformCoordinate
            (aimBorderVertices[i * coneVertexCount + 2], translate * borderScale * rotation);

          translate *= Matrix.RotationZ(
            (float)((i + 1) * 2 * Math.PI / vertexCount));
        }
      }


      // calculate total triangles count
      int atvcount = seriesPointsCount * vertexCount * 3;
      // Four triangles per point, doubled to eight when a border is drawn.
      if (drawBorder)
        atvcount *= 2; // add border

      // Create a series vertices buffer of correct size
      aimVertices = new FastColored2DVertexSlimDX[atvcount];

      int ci = 0;
      // Repeat the circle creation process for every point we need to show
      for (int i = 0; i < seriesPointsCount; ++i)
      {
        // border:
        if (drawBorder)
        {
          // Border cones are written before the fill cones for each point so the fill lies over
          // them, leaving a border-colored margin along each cone's outer edges.
          for (int j = 0; j < vertexCount; ++j)
          {
            aimVertices[ci].X = centerPoints[i].X + aimBorderVertices[j * coneVertexCount].X;
            aimVertices[ci].Y = centerPoints[i].Y + aimBorderVertices[j * coneVertexCount].Y;
            aimVertices[ci++].Color = colorBorder;

            aimVertices[ci].X = centerPoints[i].X + aimBorderVertices[j * coneVertexCount + 1].X;
            aimVertices[ci].Y = centerPoints[i].Y + aimBorderVertices[j * coneVertexCount + 1].Y;
            aimVertices[ci++].Color = colorBorder;

            aimVertices[ci].X = centerPoints[i].X + aimBorderVertices[j * coneVertexCount + 2].X;
            aimVertices[ci].Y = centerPoints[i].Y + aimBorderVertices[j * coneVertexCount + 2].Y;
            aimVertices[ci++].Color = colorBorder;
          }
        }

        // geometry:
        for (int j = 0; j < vertexCount; ++j)
        {
          // Fill cones: the tip at the center takes m_color1, and both base corners take m_color2,
          // or m_color1 when the fill is Solid.
          aimVertices[ci].X = centerPoints[i].X + vertices[j * coneVertexCount].X;
          aimVertices[ci].Y = centerPoints[i].Y + vertices[j * coneVertexCount].Y;
          aimVertices[ci++].Color = colorCenter;

          aimVertices[ci].X = centerPoints[i].X + vertices[j * coneVertexCount + 1].X;
          aimVertices[ci].Y = centerPoints[i].Y + vertices[j * coneVertexCount + 1].Y;
          aimVertices[ci++].Color = colorTriangles;

          aimVertices[ci].X = centerPoints[i].X + vertices[j * coneVertexCount + 2].X;
          aimVertices[ci].Y = centerPoints[i].Y + vertices[j * coneVertexCount + 2].Y;
          aimVertices[ci++].Color = colorTriangles;
        }
      }

      return aimVertices;
    }
  }
}
