// Stand-in for the SlimDX DirectX wrapper, written from the chart's calls; it draws nothing.
// This file holds the Direct3D 9 enumerations, with only the values the chart names. The numbers
// are those of the Direct3D 9 / D3DX / Win32 headers, since the chart casts some of them to and
// from int (DrawTextFormat flags are added together, Cull is read back from GetRenderState).
using System;

namespace SlimDX.Direct3D9
{
    public enum Format
    {
        Unknown = 0,
        A8R8G8B8 = 21,
        X8R8G8B8 = 22,
        D16 = 80,
    }

    /// <summary>The chart casts its antialias factor (0, 2, 4, ...) to this type.</summary>
    public enum MultisampleType
    {
        None = 0,
    }

    public enum PrimitiveType
    {
        PointList = 1,
        LineList = 2,
        LineStrip = 3,
        TriangleList = 4,
        TriangleStrip = 5,
        TriangleFan = 6,
    }

    public enum RenderState
    {
        FillMode = 8,
        SourceBlend = 19,
        DestinationBlend = 20,
        CullMode = 22,
        AlphaBlendEnable = 27,
        MultisampleAntialias = 161,
        BlendOperation = 171,
        ScissorTestEnable = 174,
    }

    [Flags]
    public enum DrawTextFormat
    {
        Top = 0x0,
        Left = 0x0,
        Center = 0x1,
        Right = 0x2,
        VerticalCenter = 0x4,
        Bottom = 0x8,
        NoClip = 0x100,
    }

    public enum ImageFileFormat
    {
        Bmp = 0,
        Jpg = 1,
        Png = 3,
    }

    [Flags]
    public enum VertexFormat
    {
        PositionRhw = 0x4,
        Diffuse = 0x40,
        Texture1 = 0x100,
    }

    [Flags]
    public enum Usage
    {
        None = 0x0,
        WriteOnly = 0x8,
        Dynamic = 0x200,
    }

    public enum Pool
    {
        Default = 0,
        Managed = 1,
    }

    public enum DeviceType
    {
        Hardware = 1,
    }

    [Flags]
    public enum CreateFlags
    {
        None = 0x0,
        PureDevice = 0x10,
        SoftwareVertexProcessing = 0x20,
        HardwareVertexProcessing = 0x40,
    }

    [Flags]
    public enum DeviceCaps
    {
        HWTransformAndLight = 0x10000,
        PureDevice = 0x100000,
    }

    [Flags]
    public enum DeclarationTypeCaps
    {
        Dec3N = 0x80,
    }

    [Flags]
    public enum LockFlags
    {
        None = 0x0,
    }

    [Flags]
    public enum Filter
    {
        None = 0x1,
    }

    public enum Cull
    {
        None = 1,
        Counterclockwise = 3,
    }

    public enum Blend
    {
        SourceAlpha = 5,
        BothSourceAlpha = 12,
    }

    public enum BlendOperation
    {
        Add = 1,
    }

    public enum TransformState
    {
        World = 256,
    }

    public enum SwapEffect
    {
        Discard = 1,
    }

    public enum PresentInterval
    {
        One = 1,
    }

    [Flags]
    public enum PresentFlags
    {
        None = 0x0,
    }

    public enum FillMode
    {
        Solid = 3,
    }

    [Flags]
    public enum ClearFlags
    {
        Target = 0x1,
    }

    [Flags]
    public enum SpriteFlags
    {
        AlphaBlend = 0x10,
    }

    public enum DeclarationType
    {
        Float2 = 1,
        Float4 = 3,
        Color = 4,
    }

    public enum DeclarationMethod
    {
        Default = 0,
    }

    public enum DeclarationUsage
    {
        PositionTransformed = 9,
        Color = 10,
    }
}
