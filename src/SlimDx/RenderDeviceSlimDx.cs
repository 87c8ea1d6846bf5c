/*
 * Creates a Direct3D9 device through SlimDX that renders into a Windows Forms control, and builds
 * vertex data for lines, border rectangles, point shapes and textures. The constructor stores the
 * control and the requested antialias factor, then CreateGraphicsDevice disposes earlier
 * resources, fills the present parameters, picks vertex processing flags from the adapter
 * capabilities, creates the device with a software-processing fallback, and sets render states,
 * vertex declarations, the line helper and the text sprite. The antialias factor is passed by ref
 * so callers get back the value actually applied, and SetAntiAliasFactor rebuilds the whole
 * device. Textures from CreateTexture are kept in a list so Dispose can release them with the
 * other device objects. Failures are reported through the RenderDeviceError event when a handler
 * is attached.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SlimDX.Direct3D9;
using SlimDX;


using System.IO;

namespace Arction.LightningChartBasic.SlimDx
{
    /// <summary>
    /// Direct3D9 render device
    /// </summary>
    internal partial class RenderDeviceSlimDx
    {
        //
        // Direct3D9 specific fields
        //


        /// <summary>
        /// Initializes common Direct3D9 parameters
        /// </summary>
        PresentParameters m_pp = null;
        /// <summary>
        /// Provides access to the Direct3D methods
        /// </summary>
        Direct3D m_D3D = null;
        /// <summary>
        /// Identifies whether this device is a Pure device. Only HAL devices can use Pure devices
        /// PureDevice is the fastest because uses runtime geometry processing AND driver caches 
        /// all state changes for API state management
        /// </summary>
        bool m_bIsPureDevice = false;
        /// <summary>
        /// Cleared only when device creation falls back to software vertex processing without
        /// multisampling; GetRenderDeviceInfo reports it.
        /// </summary>
        bool m_bIsAntiAliasSupported = true;
        /// <summary>
        /// Copied from the adapter caps' MaxPrimitiveCount each time the device is created.
        /// </summary>
        int m_iMaxVertexBufferPrimitiveCount = 0;
        /// <summary>
        /// Requested, then applied, multisample level, cast straight to MultisampleType; values 0
        /// and 1 leave the MultisampleAntialias render state off, and the fallback path resets it
        /// to 0.
        /// </summary>
        uint m_uiAntiAliasFactor = 0;
        /// <summary>
        /// Represents current DX device
        /// </summary>
        internal Device m_dxDevice = null;
        /// <summary>
        /// This structure is used to specify a dynamic line object that is created
        /// by using the D3DXCreateLine
        /// </summary>
        Line m_dxLine;

        /// <summary>
        /// Current parent Control used for render
        /// </summary>
        Control m_parentControl = null;

        /// <summary>
        /// Holds frame backbuffer width
        /// </summary>
        int m_iBackBufferW = 0;
        /// <summary>
        /// Holds frame backbuffer height
        /// </summary>
        int m_iBackBufferH = 0;

        /// <summary>
        /// Created anew with each device and released through DisposeAll in Dispose.
        /// </summary>
        SlimDxFontBuffers m_fontBuffers = null;


        /// <summary>
        /// Holds value indicating whether device supports FastColored2DVertex vertex format or not
        /// </summary>
        bool m_bFastVerticesSupported = true;

        /// <summary>
        /// Text sprite bound to the current device; replaced on every device creation and released
        /// in Dispose.
        /// </summary>
        Sprite m_spriteText = null;

        /// <summary>
        /// Holds value indicating whether hardware vertex processing or software vertex processing is used
        /// </summary>
        bool m_bHardwareVertexProcessing = false;

        /// <summary>
        /// Released in Dispose together with the other sprite.
        /// </summary>
        Sprite m_spriteTextBatch = null;

        /// <summary>
        /// Every texture returned by CreateTexture is added here so Dispose can release the ones
        /// not yet disposed; the list is cleared but kept, so it is reused after a rebuild.
        /// </summary>
        List<Texture> m_listDevicesTextures = new List<Texture>();
        /// <summary>
        /// Declaration for Colored2DVertexSlimDX, the format with an RHW field; it is the device's
        /// default declaration right after creation.
        /// </summary>
        VertexDeclaration m_vdColored2DVertex = null;
        /// <summary>
        /// Declaration for FastColored2DVertexSlimDX, which carries only X, Y and color; chosen
        /// when m_bFastVerticesSupported is true.
        /// </summary>
        VertexDeclaration m_vdFastColored2DVertex = null;

        /// <summary>
        /// Every raise checks for a null handler first, so with no subscriber errors and
        /// information messages are dropped silently.
        /// </summary>
        public event RenderDeviceErrorHandler RenderDeviceError;



        /// <summary>
        /// Creates a new rendering device
        /// </summary>
        /// <param name="parentControl">Handle to a control or window</param>
        /// <param name="antiAliasFactor">Multisampling antialias factor</param>
        public RenderDeviceSlimDx(System.Windows.Forms.Control parentControl, ref uint antiAliasFactor)
        {

            m_parentControl = parentControl;
            // Stored before device creation because CreateGraphicsDevice reads this field and may
            // lower it.
            m_uiAntiAliasFactor = antiAliasFactor;

            CreateGraphicsDevice(m_parentControl);
            // Hands the caller the factor the device really uses, e.g. 0 after the fallback that
            // drops multisampling.
            antiAliasFactor = m_uiAntiAliasFactor;
        }




        /// <summary>
        /// Created is always true here; the other flags mirror the outcome of the last
        /// CreateGraphicsDevice call.
        /// </summary>
        internal RenderDeviceInfo GetRenderDeviceInfo()
        {
            return new RenderDeviceInfo()
            {
                Created = true, // Created or Reset
                PureDevice = m_bIsPureDevice,
                FastVertexFormat = m_bFastVerticesSupported,
                HardwareVertexProcessing = m_bHardwareVertexProcessing,
                AntiAliasingSupported = m_bIsAntiAliasSupported
            };
        }

        

        /// <summary>
        /// Creates graphics card display device and render state parameters.
        /// </summary>
        void CreateGraphicsDevice(System.Windows.Forms.Control parentControl)
        {

            // Releases the previous device, textures, sprites, line and declarations so a rebuild
            // from SetAntiAliasFactor starts from nothing.
            Dispose();

            m_pp = new PresentParameters();
            m_pp.Windowed = true;

            // Assume multisampling works; only the fallback path below clears this flag.
            m_bIsAntiAliasSupported = true;
            m_uiAntiAliasFactor = GetCompatibleAntiAliasFactor(m_uiAntiAliasFactor);
            // The numbered MultisampleType members match sample counts, so a factor of 4 becomes
            // FourSamples.
            m_pp.Multisample = (MultisampleType)m_uiAntiAliasFactor;

            m_pp.MultisampleQuality = 0;
            // PresentInterval.One waits for the vertical retrace, so presents are capped at the
            // display refresh rate.
            m_pp.PresentationInterval = PresentInterval.One;
            m_pp.PresentFlags = PresentFlags.None;
			// Set both BackBufferHeight and BackBufferWidth = 0 to get the backbuffer immediately.
            m_pp.BackBufferHeight = 0;
            // In windowed mode Direct3D9 sizes a zero-width, zero-height backbuffer from the
            // window's client area.
            m_pp.BackBufferWidth = 0;
            // 32-bit color with an unused alpha channel and a 16-bit depth buffer; Discard is the
            // swap effect Direct3D9 requires when multisampling is on.
            m_pp.BackBufferFormat = Format.X8R8G8B8;
            m_pp.AutoDepthStencilFormat = Format.D16;
            m_pp.SwapEffect = SwapEffect.Discard;

            // Capability flags start false and are set only by the caps checks that follow.
            m_bHardwareVertexProcessing = false;
            m_bIsPureDevice = false;

            // A new Direct3D object is needed because Dispose released the previous one.
            m_D3D = new Direct3D();
            

            // Creation flags accumulate from the capability tests below.
            CreateFlags dxometFlags = CreateFlags.None;

            // Caps of adapter 0 as a hardware device, the same adapter and type used to create the
            // device.
            Capabilities dxDevicecaps = m_D3D.GetDeviceCaps(0, DeviceType.Hardware);
            m_bFastVerticesSupported = ((dxDevicecaps.DeclarationTypes & DeclarationTypeCaps.Dec3N) == DeclarationTypeCaps.Dec3N);

            m_bFastVerticesSupported = false;
            m_iMaxVertexBufferPrimitiveCount = dxDevicecaps.MaxPrimitiveCount;

            // Without hardware transform and lighting, vertices are processed in software;
            // otherwise hardware processing is used, adding a pure device only when the caps also
            // report it, since a pure device needs hardware vertex processing.
            if ((dxDevicecaps.DeviceCaps & DeviceCaps.HWTransformAndLight) != DeviceCaps.HWTransformAndLight)
            {
                dxometFlags |= CreateFlags.SoftwareVertexProcessing;
            }
            else
            {
                dxometFlags |= CreateFlags.HardwareVertexProcessing;
                m_bHardwareVertexProcessing = true;

                if ((dxDevicecaps.DeviceCaps & DeviceCaps.PureDevice) == DeviceCaps.PureDevice)
                {

                    dxometFlags |= CreateFlags.PureDevice;
                    m_bIsPureDevice = true;

                }
            }

            // First attempt uses the chosen flags and the multisample setting from the present
            // parameters.
            try
            {
                m_dxDevice = new Device(m_D3D, 0, DeviceType.Hardware,
                      parentControl.Handle, dxometFlags, m_pp);
            }
            catch
            {
                // The fallback drops hardware processing and multisampling together, so either one
                // causing the failure is removed; the cleared flags and the factor 0 then reach
                // GetRenderDeviceInfo and the constructor's caller.
                m_bHardwareVertexProcessing = false;
                m_bIsPureDevice = false;

                m_pp.Multisample = MultisampleType.None;
                m_bIsAntiAliasSupported = false;
                m_uiAntiAliasFactor = 0;

                try
                {
                    // Second attempt keeps the hardware device type but forces software vertex
                    // processing.
                    m_dxDevice = new Device(m_D3D, 0, DeviceType.Hardware,
                parentControl.Handle, CreateFlags.SoftwareVertexProcessing, m_pp);

                }
                catch (SlimDX.Direct3D9.Direct3D9Exception exd)
                {

                    // If the fallback also fails, a message box is shown, m_dxDevice stays null
                    // and the rest of the device setup is skipped.
                    MessageBox.Show(String.Format("Failed to create DirectX render device.\nGPU supports Hardware vertex processing: {0},\nIs pure device : {1}\nAnti-alias level: 0 \n\n{2}", m_bHardwareVertexProcessing, m_bIsPureDevice, exd.Message));
                    return;
                }
            }

            // A backbuffer size that differs from the control's client size is only reported
            // through the event; setup carries on.
            if (m_pp.BackBufferWidth != parentControl.ClientSize.Width || m_pp.BackBufferHeight != parentControl.ClientSize.Height)
            {
                if (RenderDeviceError != null)
                    RenderDeviceError(ErrorType.RenderDeviceSurfaceHasWrongSize, ChartTools.ErrorTypeToString(ErrorType.RenderDeviceSurfaceHasWrongSize), "Invalid surface size", this, null, DateTime.Now);
            }


            // These sizes bound the scissor rectangle in SetClipRect.
            m_iBackBufferW = m_pp.BackBufferWidth;
            m_iBackBufferH = m_pp.BackBufferHeight;

            // use the fill mode that was selected
            m_dxDevice.SetRenderState(RenderState.FillMode, FillMode.Solid);

            // we want back face culling
            m_dxDevice.SetRenderState(RenderState.CullMode, Cull.Counterclockwise);

            // The antialias render state follows the applied factor: 4 turns it on, while 0 or 1
            // keep it off.
            if (m_uiAntiAliasFactor > 1)
                m_dxDevice.SetRenderState(RenderState.MultisampleAntialias, true);
            else
                m_dxDevice.SetRenderState(RenderState.MultisampleAntialias, false);


            // Alpha blending stays enabled for every draw made on this device.
            m_dxDevice.SetRenderState(RenderState.AlphaBlendEnable, true);

            m_dxDevice.SetRenderState(RenderState.BlendOperation, BlendOperation.Add);
            // BothSourceAlpha as the source blend uses source alpha for the source and one minus
            // source alpha for the destination, and it overrides the destination blend set next,
            // giving ordinary alpha blending.
            int sourceAndDest = (int)Blend.BothSourceAlpha;
            m_dxDevice.SetRenderState(RenderState.SourceBlend, sourceAndDest);
            m_dxDevice.SetRenderState(RenderState.DestinationBlend, Blend.SourceAlpha);

            // Vertex declarations belong to one device, so any leftover ones are released before
            // new ones are built for this device.
            if (m_vdColored2DVertex != null)
            {
                m_vdColored2DVertex.Dispose();
                m_vdColored2DVertex = null;
            }

            m_vdColored2DVertex = new VertexDeclaration(m_dxDevice, Colored2DVertexSlimDX.VertexElements);

            if (m_vdFastColored2DVertex != null)
            {
                m_vdFastColored2DVertex.Dispose();
                m_vdFastColored2DVertex = null;
            }

            m_vdFastColored2DVertex = new VertexDeclaration(m_dxDevice, FastColored2DVertexSlimDX.VertexElements);

            // The RHW format is the starting declaration; DrawPointShape later switches between
            // the two.
            m_dxDevice.VertexDeclaration = m_vdColored2DVertex;

            m_fontBuffers = new SlimDxFontBuffers();

            // Line helper for patterned or wide lines: aliased, width 1, and pattern -1 sets every
            // stipple bit so the line is drawn solid.
            m_dxLine = new Line(m_dxDevice);
            m_dxLine.Antialias = false;
            m_dxLine.Pattern = -1;
            m_dxLine.PatternScale = 1.0f;
            m_dxLine.Width = 1;

            if (m_spriteText != null)
            {
                m_spriteText.Dispose();
                m_spriteText = null;
            }
            m_spriteText = new Sprite(m_dxDevice);

            // A first frame cleared with color 0 runs right after the device and its helpers
            // exist.
            StartDrawingFrame();
            Clear(0);

            if (m_bFastVerticesSupported)
            {
                // Some people were not able to draw vertices with the declaration
                // even though it supposedly has been supported. So here is a check to makes sure vertices can be rendered.
                try
                {
                    DrawRect(new RectangleF(0, 0, 1, 1), Color.Black);
                    EndDrawingFrame();
                }
                catch (Direct3D9Exception)	// unable to draw vertices with the new format
                {
                    // From here on MakeLineDrawData and DrawPointShape build Colored2DVertexSlimDX
                    // arrays instead of the fast format.
                    m_bFastVerticesSupported = false;
                }
            }
            else
                EndDrawingFrame();

        }



        /// <summary>
        /// Only toggles the render state; the backbuffer keeps the multisample type it was created
        /// with, so enabling has a visible effect only when the device was built with a factor
        /// above 1. Ignored when there is no device.
        /// </summary>
        public void EnableAntiAlias(bool enable)
        {

            if (m_dxDevice != null)
            {
                m_dxDevice.SetRenderState(RenderState.MultisampleAntialias, enable);

            }
        }




        /// <summary>
        /// Tells whether multisamping of type specified in multisamplingType is supported and
        /// returns quality levels.
        /// </summary>
        bool IsDeviceMultiSampleOK(Format depthFmt, Format backBufferFmt, MultisampleType multisampleType, out int qualityLevels)
        {
            // Checks run on the default adapter as a hardware device in windowed mode.
            AdapterInformation adapterInfo = m_D3D.Adapters.DefaultAdapter;
            qualityLevels = 1;
            Result result;

            // The multisample type must pass for both the backbuffer format and the depth format;
            // the second call overwrites qualityLevels, so the count returned belongs to the depth
            // format check.
            if (m_D3D.CheckDeviceMultisampleType(adapterInfo.Adapter, DeviceType.Hardware, backBufferFmt, true, multisampleType, out qualityLevels, out result))
            {
                if (m_D3D.CheckDeviceMultisampleType(adapterInfo.Adapter, DeviceType.Hardware, depthFmt, true, multisampleType, out qualityLevels, out result))
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Returns a safely supported antialias factor.
        /// </summary>
        uint GetCompatibleAntiAliasFactor(uint factor)
        {
            int qLevels = 1;
            uint presetFactor = 0;
            bool presetAlreadySet = false;



            // With no current device the requested factor is returned unchanged and no probing is
            // done.
            if (m_dxDevice != null)
            {
                Format depthFmt = Format.D16;
                // Probing uses A8R8G8B8 for the backbuffer and D16 for depth.
                Format displayFmt = Format.A8R8G8B8;


                // Factors 0 and 1 both mean no multisampling and map to 0.
                if (factor <= 1)
                {
                    presetFactor = 0;
                    presetAlreadySet = true;
                }
                else
                {
                    // Walks down from the request to 2 and takes the first supported type; e.g. a
                    // request of 8 on hardware that supports 4 fails at 8, 7, 6 and 5 and returns
                    // 4.
                    for (uint f = factor; f >= 2; f--)
                    {
                        if (IsDeviceMultiSampleOK(depthFmt, displayFmt, (MultisampleType)f, out qLevels))
                        {
                            presetFactor = f;
                            presetAlreadySet = true;

                            // More than one quality level is reported as an Information event
                            // only; the device still uses MultisampleQuality 0.
                            if (qLevels > 1)
                            {
                                if (RenderDeviceError != null)
                                    RenderDeviceError(ErrorType.Information, ChartTools.ErrorTypeToString(ErrorType.Information), string.Format("Multisampling quality levels available: {0}", qLevels), this, null, DateTime.Now);
                            }

                            break;
                        }
                    }
                }

                // If no type from the request down to 2 passed, multisampling is turned off with
                // 0.
                if (presetAlreadySet)
                {
                    return presetFactor;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return factor;
            }

        }




        /// <summary>
        /// The device is rebuilt from scratch, which disposes every texture in
        /// m_listDevicesTextures, so textures from CreateTexture do not survive this call.
        /// </summary>
        public void SetAntiAliasFactor(ref uint factor)
        {
            factor = GetCompatibleAntiAliasFactor(factor);
            m_uiAntiAliasFactor = factor;
            CreateGraphicsDevice(m_parentControl);
        }


        /// <summary>
        /// Disposes all objects created with DirectX9 API
        /// </summary>
        public void Dispose()
        {


            // Textures go first; null or already disposed entries are skipped, then the list is
            // emptied but kept for reuse.
            if (m_listDevicesTextures != null)
            {

                for (int i = 0; i < m_listDevicesTextures.Count; i++)
                {

                    if (m_listDevicesTextures[i] != null && !m_listDevicesTextures[i].Disposed)
                    {
                        m_listDevicesTextures[i].Dispose();
                    }


                }

                m_listDevicesTextures.Clear();
            }

            // Each release nulls its field, so repeating Dispose, as CreateGraphicsDevice does at
            // its start, skips objects already released.
            if (m_dxLine != null)
            {
                m_dxLine.Dispose();
                m_dxLine = null;
            }

            if (m_spriteText != null)
            {
                m_spriteText.Dispose();
                m_spriteText = null;
            }

            if (m_spriteTextBatch != null)
            {
                m_spriteTextBatch.Dispose();
                m_spriteTextBatch = null;
            }

            // Font buffers are disposed, their collection emptied, and the holder dropped.
            if (m_fontBuffers != null)
            {
                m_fontBuffers.DisposeAll();
                m_fontBuffers.FontBuffers.Clear();
                m_fontBuffers = null;
            }

            if (m_vdColored2DVertex != null)
            {
                m_vdColored2DVertex.Dispose();
                m_vdColored2DVertex = null;
            }

            if (m_vdFastColored2DVertex != null)
            {
                m_vdFastColored2DVertex.Dispose();
                m_vdFastColored2DVertex = null;
            }

            if (m_D3D != null)
            {
                m_D3D.Dispose();
                m_D3D = null;
            }

            if (m_dxDevice != null)
            {

                m_dxDevice.Dispose();
                m_dxDevice = null;
            }
        }

        /// <summary>
        /// Sets clip rectangle
        /// </summary>
        /// <param name="rect"></param>
        public void SetClipRect(Rectangle rect)
        {


            // Origin is clamped to 0 and the far edges to the backbuffer; e.g. with an 800x600
            // backbuffer, rect (-10, 50, 900, 700) becomes (0, 50, 800, 550). Width is not
            // shortened by a negative X.
            int rectX = rect.X;
            if (rectX < 0)
                rectX = 0;

            int rectY = rect.Y;
            if (rectY < 0)
                rectY = 0;

            int rectW = rect.Width;
            if (rectW + rectX > m_iBackBufferW)
                rectW = m_iBackBufferW - rectX;

            int rectH = rect.Height;
            if (rectH + rectY > m_iBackBufferH)
                rectH = m_iBackBufferH - rectY;

            if (m_dxDevice != null)
            {

                m_dxDevice.ScissorRect = new Rectangle(rectX, rectY, rectW, rectH);


                // Scissor testing turns off only when both the original width and height are zero
                // or negative, e.g. Rectangle.Empty disables clipping.
                if (rect.Width <= 0 && rect.Height <= 0)
                    m_dxDevice.SetRenderState(RenderState.ScissorTestEnable, false);
                else
                    m_dxDevice.SetRenderState(RenderState.ScissorTestEnable, true);
            }


        }


        /// <summary>
        /// Returns the device's scissor rectangle even when scissor testing is off, and
        /// Rectangle.Empty when there is no device.
        /// </summary>
        public Rectangle GetClipRect()
        {
            if (m_dxDevice != null)
            {
                return m_dxDevice.ScissorRect;
            }
            else
                return Rectangle.Empty;
        }

        /// <summary>
        /// Copies position and color into the RHW format with RHW 1, which marks the coordinates as
        /// already in screen space; null input gives an empty array.
        /// </summary>
        private Colored2DVertexSlimDX[] ConvertFastVerticesToVertices(FastColored2DVertexSlimDX[] fastVertices)
        {
            int iVertices;
            Colored2DVertexSlimDX[] vertices;

            if (fastVertices == null)
                return new Colored2DVertexSlimDX[0];

            iVertices = fastVertices.Length;
            vertices = new Colored2DVertexSlimDX[iVertices];

            for (int i = 0; i < iVertices; i++)
            {

                vertices[i].X = fastVertices[i].X;
                vertices[i].Y = fastVertices[i].Y;
                vertices[i].Color = fastVertices[i].Color;
                vertices[i].RHW = 1.0f;
            }

            return vertices;
        }

        /// <summary>
        /// Width 1 solid lines use line lists (separate) or line strips (connected); other separate
        /// lines use the Line helper; other connected lines become triangles when solid or Line
        /// helper strips when patterned. E.g. a connected solid width 3 line gives
        /// TriangleListPrimitives.
        /// </summary>
        public DrawDataSlimDX MakeLineDrawData(PointFloat[] points, bool separateLines, LineStyle lineStyle)
        {
            DrawDataType primitiveType = DrawDataType.LineStripPrimitives;
            if (separateLines == true)
            {
                if (lineStyle.Width == 1 && lineStyle.m_enumPattern == LinePattern.Solid)
                    primitiveType = DrawDataType.LineListPrimitives;
                else
                    primitiveType = DrawDataType.LinesDxLine;
            }
            else
            {
                if (lineStyle.Width == 1 && lineStyle.m_enumPattern == LinePattern.Solid)
                    primitiveType = DrawDataType.LineStripPrimitives;
                else
                {
                    if (lineStyle.m_enumPattern == LinePattern.Solid)
                        primitiveType = DrawDataType.TriangleListPrimitives;
                    else
                        primitiveType = DrawDataType.LineStripDxLine;
                }
            }

            // Packed ARGB color written into every vertex of the line primitives.
            int intColor = (int)lineStyle.m_color.ToArgb();

            DrawDataSlimDX drawData = new DrawDataSlimDX();
            drawData.LineStyle = lineStyle;

            drawData.Type = primitiveType;

            // Line primitives get one vertex per point; null points leave both vertex arrays null.
            if (primitiveType == DrawDataType.LineListPrimitives || primitiveType == DrawDataType.LineStripPrimitives)
            {
                if (points != null)
                {
                    FastColored2DVertexSlimDX[] fastPrimitiveVertices = new FastColored2DVertexSlimDX[points.Length];

                    int nPoints = points.Length;
                    for (int i1 = 0; i1 < nPoints; i1++)
                    {
                        fastPrimitiveVertices[i1].X = points[i1].X;
                        fastPrimitiveVertices[i1].Y = points[i1].Y;
                        fastPrimitiveVertices[i1].Color = intColor;
                    }
                    // Only one of the two arrays is filled, matching the vertex format the device
                    // uses.
                    if (m_bFastVerticesSupported)
                        drawData.FastPrimitiveVertices = fastPrimitiveVertices;
                    else
                        drawData.PrimitiveVertices = ConvertFastVerticesToVertices(fastPrimitiveVertices);

                }
                else
                {
                    drawData.FastPrimitiveVertices = null;
                    drawData.PrimitiveVertices = null;
                }
            }
            else if (primitiveType == DrawDataType.TriangleListPrimitives)
            {
                FastColored2DVertexSlimDX[] fastVertices1 = null;
                FastColored2DVertexSlimDX[] fastVertices2 = null;
                // Produce triangle list
                if (lineStyle.m_fWidth <= 1)
                {
                    fastVertices2 = TriangulatePolyLineThin(points, lineStyle);
                }
                else
                {

                    if (lineStyle.m_enumJointMitering == LineJointMitering.Rounded)
                    {
                        fastVertices2 = TriangulatePolyLineRounded(points, lineStyle);
                    }
                    else if (lineStyle.m_enumJointMitering == LineJointMitering.Mitered)
                    {
                        fastVertices2 = TriangulatePolyLineMitered(points, lineStyle);
                    }
                }

                if (fastVertices1 != null)
                {
                    if (m_bFastVerticesSupported)
                    {
                        drawData.FastPrimitiveVertices = new FastColored2DVertexSlimDX[fastVertices1.Length + fastVertices2.Length];
                        fastVertices1.CopyTo(drawData.FastPrimitiveVertices, 0);
                        fastVertices2.CopyTo(drawData.FastPrimitiveVertices, fastVertices1.Length);
                    }
                    else
                    {
                        drawData.PrimitiveVertices = new Colored2DVertexSlimDX[fastVertices1.Length + fastVertices2.Length];
                        this.ConvertFastVerticesToVertices(fastVertices1).CopyTo(drawData.PrimitiveVertices, 0);
                        this.ConvertFastVerticesToVertices(fastVertices2).CopyTo(drawData.PrimitiveVertices, fastVertices1.Length);
                    }
                }
                else
                {
                    // The triangulated vertices are stored in whichever vertex format the device
                    // uses.
                    if (m_bFastVerticesSupported)
                        drawData.FastPrimitiveVertices = fastVertices2;
                    else
                        drawData.PrimitiveVertices = ConvertFastVerticesToVertices(fastVertices2);

                }
            }
            else if (primitiveType == DrawDataType.LinesDxLine || primitiveType == DrawDataType.LineStripDxLine)
            {
                // Produce DxPointList
                Vector2[] fastPrimitiveFloatVertices = new Vector2[points.Length];
                int nPoints = points.Length;
                for (int i1 = 0; i1 < nPoints; i1++)
                {
                    fastPrimitiveFloatVertices[i1].X = points[i1].X;
                    fastPrimitiveFloatVertices[i1].Y = points[i1].Y;
                }
                // Only positions are stored; color, width and pattern come from
                // drawData.LineStyle.
                drawData.DxLineVertices = fastPrimitiveFloatVertices;
            }

            return drawData;
        }


        public void DrawPointShape(PointShapeStyle pointShape, int x, int y)
        {

            // Bitmap shapes draw a textured triangle list built from the single point, with
            // vertices.Length / 3 triangles.
            if (pointShape.m_enumShape == Shape.Bitmap)
            {
                // Draw texture
                PointFloat[] points = new PointFloat[1];
                points[0] = new PointFloat((float)x, (float)y);
                TransformedColoredTextured[] vertices = TriangulateTexturedRectList(points, pointShape);
                
           
                m_dxDevice.SetTexture(0, pointShape.m_texture);


                // Setting a flexible vertex format replaces the current vertex declaration, so the
                // matching declaration is restored after the draw.
                m_dxDevice.VertexFormat = VertexFormat.PositionRhw | VertexFormat.Diffuse | VertexFormat.Texture1;
                m_dxDevice.DrawUserPrimitives(PrimitiveType.TriangleList, vertices.Length / 3, vertices);

                
                if (m_bFastVerticesSupported)
                    m_dxDevice.VertexDeclaration = m_vdFastColored2DVertex;
                else
                    m_dxDevice.VertexDeclaration = m_vdColored2DVertex;
                

                // Unbinds the texture so later untextured draws are not sampled with it.
                m_dxDevice.SetTexture(0, null);
            }
            else
            {
                FastColored2DVertexSlimDX[] fastVertices = null;
                FastColored2DVertexSlimDX[] fastVerticesBorder = null;

                FastColored2DVertexSlimDX[] fastVerticesAll = null;

                PointShapeStyle pointShapeBorder = null;

                // The border is a second solid shape enlarged by twice the border width and
                // rotated by the same angle; e.g. a 10x10 shape with border 2 gets a 14x14 border
                // shape.
                if (pointShape.m_fBorderWidth > 0)
                {
                    pointShapeBorder = new PointShapeStyle(null);
                    pointShapeBorder.m_fHeight = pointShape.m_fHeight + pointShape.m_fBorderWidth * 2.0f;
                    pointShapeBorder.m_fWidth = pointShape.m_fWidth + pointShape.m_fBorderWidth * 2.0f;
                    pointShapeBorder.m_enumGradientFill = GradientFill.Solid;
                    pointShapeBorder.m_color1 = pointShape.m_colorBorder;
                    pointShapeBorder.m_fAngle = pointShape.m_fAngle;
                }


                // Only circles, rectangles and triangles get a border; crosses, aim crosses and
                // flags ignore it.
                if (pointShape.m_enumShape == Shape.Circle)
                {
                    PointFloat[] points = new PointFloat[1];
                    points[0] = new PointFloat((float)x, (float)y);

                    fastVertices = TriangulateCircleList(points, pointShape);

                    if (pointShapeBorder != null)
                    {
                        points = new PointFloat[1];
                        points[0] = new PointFloat((float)x, (float)y);
                        fastVerticesBorder = TriangulateCircleList(points, pointShapeBorder);
                    }
                }
                else if (pointShape.m_enumShape == Shape.Rectangle)
                {
                    PointFloat[] points = new PointFloat[1];
                    points[0] = new PointFloat((float)x, (float)y);

                    fastVertices = TriangulateRectList(points, pointShape);

                    if (pointShapeBorder != null)
                    {
                        points = new PointFloat[1];
                        points[0] = new PointFloat((float)x, (float)y);
                        fastVerticesBorder = TriangulateRectList(points, pointShapeBorder);
                    }

                }
                else if (pointShape.m_enumShape == Shape.Triangle)
                {

                    PointFloat[] points = new PointFloat[1];
                    points[0] = new PointFloat((float)x, (float)y);

                    fastVertices = TriangulateTriangleList(points, pointShape);

                    if (pointShapeBorder != null)
                    {
                        points = new PointFloat[1];
                        points[0] = new PointFloat((float)x, (float)y);
                        fastVerticesBorder = TriangulateTriangleList(points, pointShapeBorder);
                    }
                }
                else if (pointShape.m_enumShape == Shape.Cross)
                {
                    PointFloat[] points = new PointFloat[1];
                    points[0] = new PointFloat((float)x, (float)y);

                    fastVertices = TriangulateCrossList(points, pointShape);
                }
                else if (pointShape.m_enumShape == Shape.CrossAim)
                {

                    PointFloat[] points = new PointFloat[1];
                    points[0] = new PointFloat((float)x, (float)y);
                    
                    fastVertices = TriangulateCrossAimList(points, pointShape);
                }
                else if (pointShape.m_enumShape == Shape.Flag || pointShape.m_enumShape == Shape.FlagLightning)
                {
                    PointFloat[] points = new PointFloat[1];
                    points[0] = new PointFloat((float)x, (float)y);
                    
                    fastVertices = TriangulateFlagList(points, pointShape);
                }

                // Combine border and point shape arrays.

                if (fastVerticesBorder != null)
                {
                    // Border vertices come first so the shape's fill is drawn over it, leaving
                    // only the rim visible.
                    fastVerticesAll = new FastColored2DVertexSlimDX[fastVerticesBorder.Length + fastVertices.Length];
                    fastVerticesBorder.CopyTo(fastVerticesAll, 0);
                    fastVertices.CopyTo(fastVerticesAll, fastVerticesBorder.Length);
                }
                else
                {
                    fastVerticesAll = fastVertices;
                }


                // Shapes not handled above leave the array null and nothing is drawn.
                if (fastVerticesAll != null && fastVerticesAll.Length > 0)
                {
                    if (m_bFastVerticesSupported)
                        SlicingDrawPrimitives<FastColored2DVertexSlimDX>(PrimitiveType.TriangleList, fastVerticesAll);
                    else
                        SlicingDrawPrimitives<Colored2DVertexSlimDX>(PrimitiveType.TriangleList, ConvertFastVerticesToVertices(fastVerticesAll));

                }



            }
        }



        /// <summary>
        /// Builds 12 vertices for two quads of two triangles each: an outer quad in color2 and an
        /// inner quad inset by 1 pixel in color1, giving a 1-pixel rim. Centered on x, y with
        /// integer division; e.g. x 100 and width 10 give outer edges 95 to 105 and inner edges 96
        /// to 104.
        /// </summary>
        private FastColored2DVertexSlimDX[] MakeEventMarkerRectVertices(int x, int y, int symbolWidth, int symbolHeight, Color color1, Color color2)
        {

            x = x - symbolWidth / 2;
            y = y - symbolHeight / 2;

            int VERTICES = 3 * 2 * 2;

            FastColored2DVertexSlimDX[] fastVertices = new FastColored2DVertexSlimDX[VERTICES];
            int vIndex = 0;

            int color1Int = color1.ToArgb();
            int color2Int = color2.ToArgb();

            int borderRectWidthPixels = 1;

            // The first six vertices form the outer quad, so they take the rim color.
            for (int i = 0; i < 6; i++)
            {
                fastVertices[i].Color = color2Int;
            }

            //
            // V1 --- V2
            //
            // V3 --- V4
            //

            fastVertices[vIndex].X = x + 0;
            fastVertices[vIndex++].Y = y + 0;
            fastVertices[vIndex].X = x + symbolWidth;
            fastVertices[vIndex++].Y = y + 0;
            fastVertices[vIndex].X = x + 0;
            fastVertices[vIndex++].Y = y + symbolHeight;


            // Second triangle of the outer quad: V2, V4, V3.
            fastVertices[vIndex].X = x + symbolWidth;
            fastVertices[vIndex++].Y = y + 0;
            fastVertices[vIndex].X = x + symbolWidth;
            fastVertices[vIndex++].Y = y + symbolHeight;
            fastVertices[vIndex].X = x + 0;
            fastVertices[vIndex++].Y = y + symbolHeight;


            // Vertices 6 to 11 form the inner quad drawn over the outer one.
            for (int i = 6; i < 12; i++)
            {
                fastVertices[i].Color = color1Int;
            }

            // V1 --- V2
            //  |      | 
            // V3 --- V4

            fastVertices[vIndex].X = x + borderRectWidthPixels;
            fastVertices[vIndex++].Y = y + borderRectWidthPixels;
            fastVertices[vIndex].X = x + symbolWidth - borderRectWidthPixels;
            fastVertices[vIndex++].Y = y + borderRectWidthPixels;
            fastVertices[vIndex].X = x + borderRectWidthPixels;
            fastVertices[vIndex++].Y = y + symbolHeight - borderRectWidthPixels;


            fastVertices[vIndex].X = x + symbolWidth - borderRectWidthPixels;
            fastVertices[vIndex++].Y = y + borderRectWidthPixels;
            fastVertices[vIndex].X = x + symbolWidth - borderRectWidthPixels;
            fastVertices[vIndex++].Y = y + symbolHeight - borderRectWidthPixels;
            fastVertices[vIndex].X = x + borderRectWidthPixels;
            fastVertices[vIndex++].Y = y + symbolHeight - borderRectWidthPixels;

            return fastVertices;
        }








        /// <summary>
        /// Five points with the last equal to the first, passed as one connected line, so the strip
        /// closes and all four sides are drawn.
        /// </summary>
        public DrawDataSlimDX MakeBorderRectDrawData(RectangleF rect, LineStyle lineStyle)
        {

            PointFloat[] points = new PointFloat[5];

            points[0].X = rect.X;
            points[0].Y = rect.Y;

            points[1].X = rect.X + rect.Width;
            points[1].Y = rect.Y;

            points[2].X = rect.X + rect.Width;
            points[2].Y = rect.Y + rect.Height;

            points[3].X = rect.X;
            points[3].Y = rect.Y + rect.Height;

            points[4].X = rect.X;
            points[4].Y = rect.Y;

            return MakeLineDrawData(points, false, lineStyle);
        }


        /// <summary>
        /// Scales alpha in place on mip level 0, assuming 4 bytes per pixel with alpha as the
        /// fourth byte; e.g. alpha 200 with level 128 gives 200 * 128 / 255 = 100.
        /// </summary>
        private void SetTextureAlpha(Texture texture, byte alphaLevel)
        {
            if (texture != null && !texture.Disposed)
            {
                DataRectangle dataRect = texture.LockRectangle(0, LockFlags.None);

                DataStream image_stream = dataRect.Data;
                try
                {
                    // The whole locked level is copied out, changed and written back in one pass.
                    int iStreamSize = (int)image_stream.Length;
                    byte[] data = new byte[image_stream.Length];
                    image_stream.ReadRange(data, 0, iStreamSize);
                    

                    // Starting at index 3 and stepping by 4 touches only the alpha byte of each
                    // pixel; the product is computed as int, so at most 255 * 255 it cannot
                    // overflow before the division.
                    for (int i = 3; i < iStreamSize; i+=4)
                    {
                        data[i] = (byte)((uint)(data[i] * alphaLevel) / 255);
                    }

                    // The modified bytes are written back from the start of the locked data.
                    image_stream.Position = 0;
                    image_stream.WriteRange(data);
                    image_stream.Position = 0;
                }
                finally
                {
                    if (image_stream != null)
                        image_stream.Dispose();
                }

                texture.UnlockRectangle(0);
            }


        }

        /// <summary>
        /// The image is encoded to PNG in memory so Texture.FromStream can decode it; Pool.Managed
        /// keeps a system-memory copy that Direct3D restores after a device reset.
        /// </summary>
        public Texture CreateTexture(Image image, byte alphaLevel)
        {
            try
            {
                if (image != null)
                {
                    System.IO.MemoryStream ms = new MemoryStream();
                    image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    ms.Position = 0;
                    
                    

                    Texture texture = Texture.FromStream(m_dxDevice, ms, Usage.None, Pool.Managed);



                    
                        // Alpha is rescaled only for levels below full opacity, 255.
                        if (alphaLevel != 255)
                        {
                            SetTextureAlpha(texture, alphaLevel);

                        }
                    


                    // Tracked so Dispose, and any device rebuild, releases it.
                    m_listDevicesTextures.Add(texture);

					ms.Close ();

                    return texture;
                }
                else
                {
                    return null;
                }
            }
            catch (Direct3D9Exception )
            {
                // A Direct3D failure is reported as TextureCreateError and null is returned.
                if (RenderDeviceError != null)
                {
                    RenderDeviceError(ErrorType.TextureCreateError, ChartTools.ErrorTypeToString(ErrorType.TextureCreateError), "Unable to create texture. Invalid image data or parameter?", this, null, DateTime.Now);

                }
                return null;
            }
            
            catch (OutOfMemoryException)
            {
                // Forces a garbage collection before the retry, which encodes the image as BMP
                // instead of PNG.
                GC.Collect();

                try
                {
                    Bitmap bitmap = new Bitmap(image);
                    System.IO.MemoryStream ms = new MemoryStream();
                    image.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                    ms.Position = 0;
                    Texture texture = Texture.FromStream(m_dxDevice, ms, Usage.None, Pool.Managed);


                    if (alphaLevel != 255)
                    {
                        SetTextureAlpha(texture, alphaLevel);

                    }
                    

                    m_listDevicesTextures.Add(texture);
                    return texture;
                }
                catch (OutOfMemoryException )
                {
                    // A second out-of-memory failure is reported as MemoryAllocationError and null
                    // is returned.
                    if (RenderDeviceError != null)
                    {
                        RenderDeviceError(ErrorType.MemoryAllocationError, ChartTools.ErrorTypeToString(ErrorType.MemoryAllocationError), "Unable to create texture", this, null, DateTime.Now);

                    }

                    return null;
                }
            }
        }
    }

}
