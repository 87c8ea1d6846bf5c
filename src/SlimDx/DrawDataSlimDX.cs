/*
 * Holds drawing data for SlimDX Direct3D9 rendering. DrawDataSlimDX is a plain container: a draw
 * type, arrays for either vertex layout, line vertices with a line style, and textured vertices
 * with their texture. The two vertex structs pin their fields to explicit byte offsets, so their
 * memory matches the VertexElements declarations beside them: 12 bytes per fast vertex and 20
 * bytes per full vertex.
 */
using System.Runtime.InteropServices;

namespace Arction.LightningChartBasic.SlimDx
{
  internal class DrawDataSlimDX
  {
    internal DrawDataType Type;
    internal Colored2DVertexSlimDX[] PrimitiveVertices;
    internal FastColored2DVertexSlimDX[] FastPrimitiveVertices;
    internal SlimDX.Vector2[] DxLineVertices;
    internal LineStyle LineStyle;
    internal TransformedColoredTextured[] TextureVertices;
    internal SlimDX.Direct3D9.Texture Texture;
    public DrawDataSlimDX()
    {
    }
  }

  [StructLayout(LayoutKind.Explicit, Pack = 1, Size = StrideSize)]
  internal struct FastColored2DVertexSlimDX
  {
    /// <summary>
    /// StrideSize also sets the struct's Size attribute, so any field change must update it and the
    /// element offsets together: 3 fields × 4 bytes = 12.
    /// </summary>
    public const int StrideSize = 3 * 4; //3 variables, 4 bytes each
    [FieldOffset(0)]
    public float X;
    [FieldOffset(4)]
    public float Y;
    [FieldOffset(8)]
    public int Color;

    public FastColored2DVertexSlimDX(float x, float y, int color)
    {
      this.X = x;
      this.Y = y;
      this.Color = color;
    }

    /// <summary>
    /// Format is zero, so this layout is described only through VertexElements, where Color starts
    /// at byte 8, right after the two floats.
    /// </summary>
    public static SlimDX.Direct3D9.VertexFormat Format = 0;
    public static SlimDX.Direct3D9.VertexElement[] VertexElements = new[]
				{
					new SlimDX.Direct3D9.VertexElement(0, 0, SlimDX.Direct3D9.DeclarationType.Float2, SlimDX.Direct3D9.DeclarationMethod.Default, SlimDX.Direct3D9.DeclarationUsage.PositionTransformed, 0),
					new SlimDX.Direct3D9.VertexElement(0, (2*4), SlimDX.Direct3D9.DeclarationType.Color, SlimDX.Direct3D9.DeclarationMethod.Default, SlimDX.Direct3D9.DeclarationUsage.Color, 0),
					SlimDX.Direct3D9.VertexElement.VertexDeclarationEnd
				};
  }

  [StructLayout(LayoutKind.Explicit, Pack = 1, Size = StrideSize)]
  internal struct Colored2DVertexSlimDX
  {
    public const int StrideSize = 5 * 4; //5 variables, 4 bytes each
    [FieldOffset(0)]
    public float X;
    [FieldOffset(4)]
    public float Y;
    [FieldOffset(8)]
    public float Z;
    [FieldOffset(12)]
    public float RHW;
    [FieldOffset(16)]
    public int Color;

    public Colored2DVertexSlimDX(float x, float y, int color)
    {
      this.X = x;
      this.Y = y;
      this.Z = 0;
      // Z 0 and RHW 1 fill the Float4 position element at offset 0, which puts Color at byte 16 (4
      // × 4), matching its FieldOffset.
      this.RHW = 1.0f;
      this.Color = color;
    }

    /// <summary>
    /// These PositionRhw and Diffuse flags describe the same X, Y, Z, RHW plus color layout as
    /// VertexElements.
    /// </summary>
    public static SlimDX.Direct3D9.VertexFormat Format =
      SlimDX.Direct3D9.VertexFormat.PositionRhw |
      SlimDX.Direct3D9.VertexFormat.Diffuse;
    public static SlimDX.Direct3D9.VertexElement[] VertexElements = new[]
			  {
				new SlimDX.Direct3D9.VertexElement(0, 0, SlimDX.Direct3D9.DeclarationType.Float4, SlimDX.Direct3D9.DeclarationMethod.Default, SlimDX.Direct3D9.DeclarationUsage.PositionTransformed, 0),
				new SlimDX.Direct3D9.VertexElement(0, (4 * 4), SlimDX.Direct3D9.DeclarationType.Color, SlimDX.Direct3D9.DeclarationMethod.Default, SlimDX.Direct3D9.DeclarationUsage.Color, 0),
				SlimDX.Direct3D9.VertexElement.VertexDeclarationEnd
			  };
  }
}
