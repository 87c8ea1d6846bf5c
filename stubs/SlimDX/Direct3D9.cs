// Stand-in for the SlimDX DirectX wrapper, written from the chart's calls; it draws nothing.
// This file holds the Direct3D 9 objects. They report a hardware device, hand back buffers of
// the sizes asked, measure text with System.Drawing and encode blank images of the surface
// size, but every draw call does nothing and returns success.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace SlimDX.Direct3D9
{
    public static class ResultCode
    {
        public static Result Success
        {
            get { return new Result(0, "S_OK"); }
        }

        public static Result DeviceLost
        {
            get { return new Result(unchecked((int)0x88760868), "D3DERR_DEVICELOST"); }
        }

        public static Result DeviceNotReset
        {
            get { return new Result(unchecked((int)0x88760869), "D3DERR_DEVICENOTRESET"); }
        }
    }

    public class Direct3D9Exception : Exception
    {
        internal Direct3D9Exception(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    public class AdapterInformation
    {
        internal AdapterInformation(int adapter)
        {
            Adapter = adapter;
        }

        public int Adapter { get; private set; }
    }

    public class AdapterCollection
    {
        internal AdapterCollection()
        {
        }

        public AdapterInformation DefaultAdapter
        {
            get { return new AdapterInformation(0); }
        }
    }

    public class Capabilities
    {
        internal Capabilities()
        {
            DeviceCaps = DeviceCaps.HWTransformAndLight | DeviceCaps.PureDevice;
            DeclarationTypes = DeclarationTypeCaps.Dec3N;
            MaxPrimitiveCount = 0xFFFFF;
        }

        public DeviceCaps DeviceCaps { get; private set; }

        public DeclarationTypeCaps DeclarationTypes { get; private set; }

        public int MaxPrimitiveCount { get; private set; }
    }

    /// <summary>Reports one hardware adapter that accepts every multisample type.</summary>
    public class Direct3D : ComObject
    {
        public Direct3D()
        {
        }

        public AdapterCollection Adapters
        {
            get { return new AdapterCollection(); }
        }

        public bool CheckDeviceMultisampleType(int adapter, DeviceType deviceType, Format surfaceFormat, bool windowed,
            MultisampleType multisampleType, out int qualityLevels, out Result result)
        {
            qualityLevels = 4;
            result = ResultCode.Success;
            return true;
        }

        public Capabilities GetDeviceCaps(int adapter, DeviceType deviceType)
        {
            return new Capabilities();
        }
    }

    public class PresentParameters
    {
        public bool Windowed { get; set; }
        public MultisampleType Multisample { get; set; }
        public int MultisampleQuality { get; set; }
        public PresentInterval PresentationInterval { get; set; }
        public PresentFlags PresentFlags { get; set; }
        public int BackBufferWidth { get; set; }
        public int BackBufferHeight { get; set; }
        public Format BackBufferFormat { get; set; }
        public Format AutoDepthStencilFormat { get; set; }
        public SwapEffect SwapEffect { get; set; }
    }

    public struct Material
    {
        public Color4 Diffuse { get; set; }
        public Color4 Ambient { get; set; }
    }

    public struct VertexElement
    {
        public static readonly VertexElement VertexDeclarationEnd = new VertexElement();

        public VertexElement(short stream, short offset, DeclarationType type, DeclarationMethod method,
            DeclarationUsage usage, byte usageIndex)
        {
        }
    }

    public class VertexDeclaration : ComObject
    {
        public VertexDeclaration(Device device, VertexElement[] elements)
        {
        }
    }

    public struct VertexBufferDescription
    {
        internal VertexBufferDescription(int sizeInBytes)
        {
            SizeInBytes = sizeInBytes;
        }

        public int SizeInBytes { get; private set; }
    }

    public class VertexBuffer : ComObject
    {
        private readonly byte[] m_data;

        public VertexBuffer(Device device, int sizeInBytes, Usage usage, VertexFormat format, Pool pool)
        {
            m_data = new byte[sizeInBytes];
        }

        public VertexBufferDescription Description
        {
            get { return new VertexBufferDescription(m_data.Length); }
        }

        /// <summary>A stream over the bytes asked; sizeToLock 0 means up to the end of the buffer.</summary>
        public DataStream Lock(int offset, int sizeToLock, LockFlags flags)
        {
            int size = sizeToLock == 0 ? m_data.Length - offset : sizeToLock;
            return new DataStream(m_data, offset, size);
        }

        public Result Unlock()
        {
            return ResultCode.Success;
        }
    }

    /// <summary>A render target or back buffer: only its size is kept.</summary>
    public class Surface : ComObject
    {
        private readonly int m_width;
        private readonly int m_height;

        internal Surface(int width, int height)
        {
            m_width = width;
            m_height = height;
        }

        public static Surface CreateRenderTarget(Device device, int width, int height, Format format,
            MultisampleType multisampleType, int multisampleQuality, bool lockable)
        {
            return new Surface(width, height);
        }

        /// <summary>A blank image of the surface size, encoded in the format asked, positioned at 0.</summary>
        public static DataStream ToStream(Surface surface, ImageFileFormat format)
        {
            byte[] bytes = Encode(surface, format);
            return new DataStream(bytes, 0, bytes.Length);
        }

        public static Result ToFile(Surface surface, string fileName, ImageFileFormat format)
        {
            File.WriteAllBytes(fileName, Encode(surface, format));
            return ResultCode.Success;
        }

        private static byte[] Encode(Surface surface, ImageFileFormat format)
        {
            ImageFormat imageFormat = format == ImageFileFormat.Bmp ? ImageFormat.Bmp
                : format == ImageFileFormat.Jpg ? ImageFormat.Jpeg : ImageFormat.Png;
            using (Bitmap bitmap = new Bitmap(Math.Max(1, surface.m_width), Math.Max(1, surface.m_height)))
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, imageFormat);
                return stream.ToArray();
            }
        }
    }

    public abstract class BaseTexture : ComObject
    {
    }

    /// <summary>A texture of 4 bytes per pixel; its size comes from the image or from the sizes asked.</summary>
    public class Texture : BaseTexture
    {
        private readonly byte[] m_data;

        private Texture(int width, int height)
        {
            m_data = new byte[Math.Max(1, width) * Math.Max(1, height) * 4];
        }

        public static Texture FromFile(Device device, string fileName, int width, int height, int mipLevels,
            Usage usage, Format format, Pool pool, Filter filter, Filter mipFilter, int colorKey)
        {
            Size size;
            try
            {
                using (FileStream stream = File.OpenRead(fileName))
                    size = ImageSize(stream);
            }
            catch (Direct3D9Exception)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new Direct3D9Exception("D3DXERR_INVALIDDATA: cannot load the texture file.", e);
            }
            return new Texture(width > 0 ? width : size.Width, height > 0 ? height : size.Height);
        }

        public static Texture FromStream(Device device, Stream stream, int width, int height, int mipLevels,
            Usage usage, Format format, Pool pool, Filter filter, Filter mipFilter, int colorKey)
        {
            Size size = ImageSize(stream);
            return new Texture(width > 0 ? width : size.Width, height > 0 ? height : size.Height);
        }

        public static Texture FromStream(Device device, Stream stream, Usage usage, Pool pool)
        {
            Size size = ImageSize(stream);
            return new Texture(size.Width, size.Height);
        }

        /// <summary>The whole level as a stream of width * height * 4 bytes; writes go to the texture.</summary>
        public DataRectangle LockRectangle(int level, LockFlags flags)
        {
            return new DataRectangle(new DataStream(m_data, 0, m_data.Length));
        }

        public Result UnlockRectangle(int level)
        {
            return ResultCode.Success;
        }

        private static Size ImageSize(Stream stream)
        {
            try
            {
                using (Image image = Image.FromStream(stream))
                    return image.Size;
            }
            catch (Exception e)
            {
                throw new Direct3D9Exception("D3DXERR_INVALIDDATA: the stream holds no readable image.", e);
            }
        }
    }

    public abstract class BaseMesh : ComObject
    {
        public Result DrawSubset(int subset)
        {
            return ResultCode.Success;
        }
    }

    public class Mesh : BaseMesh
    {
        private Mesh()
        {
        }

        public static Mesh CreateText(Device device, System.Drawing.Font font, string text, float deviation, float extrusion)
        {
            return new Mesh();
        }
    }

    public class Sprite : ComObject
    {
        public Sprite(Device device)
        {
        }

        public Matrix Transform { get; set; }

        public Result Begin(SpriteFlags flags)
        {
            return ResultCode.Success;
        }

        public Result End()
        {
            return ResultCode.Success;
        }

        public Result Flush()
        {
            return ResultCode.Success;
        }
    }

    public class Line : ComObject
    {
        public Line(Device device)
        {
            Width = 1f;
            PatternScale = 1f;
            Pattern = -1;
        }

        public bool Antialias { get; set; }
        public int Pattern { get; set; }
        public float PatternScale { get; set; }
        public float Width { get; set; }

        public Result Begin()
        {
            return ResultCode.Success;
        }

        public Result End()
        {
            return ResultCode.Success;
        }

        public Result Draw(Vector2[] vertices, Color4 color)
        {
            return ResultCode.Success;
        }
    }

    /// <summary>Text font: measures with System.Drawing, draws nothing.</summary>
    public class Font : ComObject
    {
        private static readonly object s_lock = new object();
        private static Bitmap s_bitmap;
        private static Graphics s_graphics;
        private static StringFormat s_format;

        private readonly System.Drawing.Font m_font;

        public Font(Device device, System.Drawing.Font font)
        {
            if (font == null) throw new ArgumentNullException(nameof(font));
            // A copy, as Direct3D keeps the font description, not the caller's GDI+ font.
            m_font = (System.Drawing.Font)font.Clone();
        }

        /// <summary>The size of the text's box, at 0, 0.</summary>
        public Rectangle MeasureString(Sprite sprite, string text, DrawTextFormat format)
        {
            if (string.IsNullOrEmpty(text)) return Rectangle.Empty;
            SizeF size;
            lock (s_lock)
            {
                if (s_graphics == null)
                {
                    s_bitmap = new Bitmap(1, 1);
                    s_graphics = Graphics.FromImage(s_bitmap);
                    s_format = (StringFormat)StringFormat.GenericTypographic.Clone();
                    s_format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
                }
                size = s_graphics.MeasureString(text, m_font, PointF.Empty, s_format);
            }
            return new Rectangle(0, 0, (int)Math.Ceiling(size.Width), (int)Math.Ceiling(size.Height));
        }

        /// <summary>Draws nothing; returns the height of the text.</summary>
        public int DrawString(Sprite sprite, string text, Rectangle rect, DrawTextFormat format, Color4 color)
        {
            return MeasureString(sprite, text, format).Height;
        }

        /// <summary>Draws nothing; returns the height of the text.</summary>
        public int DrawString(Sprite sprite, string text, int x, int y, Color4 color)
        {
            return MeasureString(sprite, text, DrawTextFormat.Left).Height;
        }
    }

    /// <summary>
    /// The device: keeps its present parameters, render states and scissor rectangle; draws nothing.
    /// </summary>
    public class Device : ComObject
    {
        private readonly PresentParameters m_presentParameters;
        private readonly Dictionary<RenderState, int> m_renderStates = new Dictionary<RenderState, int>();

        public Device(Direct3D direct3D, int adapter, DeviceType deviceType, IntPtr controlHandle,
            CreateFlags createFlags, params PresentParameters[] presentParameters)
        {
            if (presentParameters == null || presentParameters.Length == 0 || presentParameters[0] == null)
                throw new ArgumentNullException(nameof(presentParameters));
            m_presentParameters = presentParameters[0];

            // As Direct3D does, a 0 x 0 back buffer takes the size of the window's client area.
            if (m_presentParameters.BackBufferWidth == 0 || m_presentParameters.BackBufferHeight == 0)
            {
                System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle(controlHandle);
                if (control != null)
                {
                    if (m_presentParameters.BackBufferWidth == 0)
                        m_presentParameters.BackBufferWidth = control.ClientSize.Width;
                    if (m_presentParameters.BackBufferHeight == 0)
                        m_presentParameters.BackBufferHeight = control.ClientSize.Height;
                }
            }
            ScissorRect = new Rectangle(0, 0, m_presentParameters.BackBufferWidth, m_presentParameters.BackBufferHeight);
        }

        public VertexDeclaration VertexDeclaration { get; set; }
        public VertexFormat VertexFormat { get; set; }
        public Material Material { get; set; }
        public Rectangle ScissorRect { get; set; }

        public Result BeginScene()
        {
            return ResultCode.Success;
        }

        public Result EndScene()
        {
            return ResultCode.Success;
        }

        public Result Present()
        {
            return ResultCode.Success;
        }

        public Result TestCooperativeLevel()
        {
            return ResultCode.Success;
        }

        public Result Clear(ClearFlags clearFlags, int color, float zdepth, int stencil)
        {
            return ResultCode.Success;
        }

        public Result Clear(ClearFlags clearFlags, Color4 color, float zdepth, int stencil)
        {
            return ResultCode.Success;
        }

        public Result DrawPrimitives(PrimitiveType primitiveType, int startIndex, int primitiveCount)
        {
            return ResultCode.Success;
        }

        public Result DrawUserPrimitives<T>(PrimitiveType primitiveType, int primitiveCount, T[] data) where T : struct
        {
            return ResultCode.Success;
        }

        public Result DrawUserPrimitives<T>(PrimitiveType primitiveType, int startIndex, int primitiveCount, T[] data) where T : struct
        {
            return ResultCode.Success;
        }

        /// <summary>A new handle on the back buffer, of the size in the present parameters.</summary>
        public Surface GetBackBuffer(int swapChain, int backBuffer)
        {
            return new Surface(m_presentParameters.BackBufferWidth, m_presentParameters.BackBufferHeight);
        }

        /// <summary>The value last set for the state, 0 if never set.</summary>
        public int GetRenderState(RenderState state)
        {
            int value;
            return m_renderStates.TryGetValue(state, out value) ? value : 0;
        }

        public Result SetRenderState(RenderState state, bool value)
        {
            m_renderStates[state] = value ? 1 : 0;
            return ResultCode.Success;
        }

        public Result SetRenderState(RenderState state, int value)
        {
            m_renderStates[state] = value;
            return ResultCode.Success;
        }

        public Result SetRenderState<T>(RenderState state, T value) where T : struct
        {
            m_renderStates[state] = Convert.ToInt32(value);
            return ResultCode.Success;
        }

        public Result SetRenderTarget(int targetIndex, Surface target)
        {
            return ResultCode.Success;
        }

        public Result SetStreamSource(int stream, VertexBuffer streamData, int offsetInBytes, int stride)
        {
            return ResultCode.Success;
        }

        public Result SetTexture(int sampler, BaseTexture texture)
        {
            return ResultCode.Success;
        }

        public Result SetTransform(TransformState state, Matrix value)
        {
            return ResultCode.Success;
        }
    }
}
