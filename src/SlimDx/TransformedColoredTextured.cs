using System.Runtime.InteropServices;

namespace Arction.LightningChartBasic.SlimDx
{
  /// <summary>
  /// Pre-transformed, coloured and textured vertex: X, Y, Z and RHW, then the ARGB colour, then
  /// the texture coordinates U and V. Drawn with VertexFormat PositionRhw | Diffuse | Texture1.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  internal struct TransformedColoredTextured
  {
    public float X;
    public float Y;
    public float Z;
    public float Rhw;
    public int Color;
    public float U;
    public float V;

    public TransformedColoredTextured(float x, float y, float z, float rhw, int color, float u, float v)
    {
      X = x;
      Y = y;
      Z = z;
      Rhw = rhw;
      Color = color;
      U = u;
      V = v;
    }
  }
}
