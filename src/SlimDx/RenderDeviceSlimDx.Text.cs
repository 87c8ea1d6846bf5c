/*
 * Draws text and simple 2D shapes through a Direct3D 9 device. Text uses a cache of Direct3D fonts
 * keyed by System.Drawing.Font and sprites that are created on first use. Rotated text is drawn by
 * measuring its box, rotating the box corners about the origin, and moving the result so the
 * rotated bounds align to the anchor point. The same alignment math appears in the single-string
 * draw, the batch draw, the render-to-texture path and the centre-point calculation, so a change
 * to one must be copied to the others or drawn text and computed centres will disagree. Check
 * boxes and filled rectangles are built as coloured vertex arrays and passed to
 * SlicingDrawPrimitives, after conversion when fast vertices are not supported.
 */
namespace Arction.LightningChartBasic.SlimDx
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;

    using SlimDX;
    using SlimDX.Direct3D9;

    internal partial class RenderDeviceSlimDx
    {
        #region Public Implementation

        /// <summary>
        /// Draws a string rotated by the given angle (degrees), aligned to the location.
        /// </summary>
        public void DrawRotatedString(
            string text,
            PointInt location,
            System.Drawing.Font font,
            System.Drawing.Color color,
            Alignment horizontalAlign,
            Alignment verticalAlign,
            double angle,
            ref Rectangle rectTextMeasured)
        {
            // The rotated path also handles angle 0 when no size has been cached, because it
            // measures the text and writes the size back through the ref parameter; only a zero
            // angle with a cached size falls through to DrawString.
            if (angle != 0 || rectTextMeasured == Rectangle.Empty)
            {
                // A null device returns before measuring, so rectTextMeasured is left as the
                // caller passed it.
                if (this.m_dxDevice == null) return;
                // The sprite is created on first use and kept in the field, and CreateTexture
                // draws with the same one.
                if (this.m_spriteText == null) this.m_spriteText = new SlimDX.Direct3D9.Sprite(this.m_dxDevice);

                SlimDX.Direct3D9.Font f;
                // Direct3D fonts are cached per System.Drawing.Font; a miss creates one with
                // CreateDxFont and stores it, so later calls with the same font reuse it.
                if (!m_fontBuffers.FontBuffers.ContainsKey(font))
                {
                    f = CreateDxFont(m_dxDevice, font);
                    m_fontBuffers.FontBuffers.Add(font, f);
                }
                else
                {
                    f = (SlimDX.Direct3D9.Font)m_fontBuffers.FontBuffers[font];
                }
                // The measured size goes back into the caller's variable, so passing the same
                // variable on the next call skips measuring.
                if (rectTextMeasured == Rectangle.Empty) // no size cached 
                {
                    rectTextMeasured = MeasureString(text, font);
                }
                int measured_size_x = rectTextMeasured.Width;
                int measured_size_y = rectTextMeasured.Height;

                // Degrees are converted to radians and negated before they reach RotationZ; an
                // angle of 90 becomes -π/2.
                float angleRad = (float)(-(Math.PI / 180) * angle);
                Matrix transformRot = Matrix.RotationZ(angleRad);

                int VertexCount = 4;
                Vector2[] v = new Vector2[VertexCount];
                // Corners of the text box centred on the origin; integer division truncates, so a
                // width of 101 gives X from -50 to 50.
                v[0].X = -measured_size_x / 2;
                v[0].Y = -measured_size_y / 2;
                v[1].X = measured_size_x / 2;
                v[1].Y = -measured_size_y / 2;
                v[2].X = measured_size_x / 2;
                v[2].Y = measured_size_y / 2;
                v[3].X = -measured_size_x / 2;
                v[3].Y = measured_size_y / 2;
                for (int i = 0; i < VertexCount; i++)
                {
                    // Rotating each corner gives the rotated box; for a 100×20 box at 90 degrees
                    // the corners span X from -10 to 10 and Y from -50 to 50.
                    v[i] = Vector2.TransformCoordinate(v[i], transformRot);
                }

                // min_x starts at float.MinValue and keeps the larger value, so after the loop it
                // holds the largest rotated X and max_x holds the smallest; the Y pair works the
                // same way.
                float min_x = float.MinValue;
                float max_x = float.MaxValue;
                float min_y = float.MinValue;
                float max_y = float.MaxValue;
                for (int i = 0; i < VertexCount; i++)
                {
                    if (v[i].X > min_x) min_x = v[i].X;
                    if (v[i].X < max_x) max_x = v[i].X;
                    if (v[i].Y > min_y) min_y = v[i].Y;
                    if (v[i].Y < max_y) max_y = v[i].Y;
                }

                float fTranslateX = 0;
                float fTranslateY = 0;

                // Near shifts by minus the largest X, so the right edge of the rotated bounds sits
                // on location.X. Far puts the left edge there, and Center leaves the box centred
                // on it. In the 100×20 example at 90 degrees, Near shifts X by -10. This matches
                // the Right flag that Near maps to in the unrotated batch path.
                if (horizontalAlign == Alignment.Near) fTranslateX = -min_x;
                else if (horizontalAlign == Alignment.Far) fTranslateX = -max_x;
                // Vertically, Near shifts by minus the largest Y so the box ends at location.Y,
                // Far by minus the smallest so it starts there, and Center adds nothing.
                if (verticalAlign == Alignment.Near) fTranslateY = -min_y;
                else if (verticalAlign == Alignment.Far) fTranslateY = -max_y;
                // The translation is in pixels with Z fixed at 0.
                Matrix transformMove = Matrix.Translation(
                    location.X + fTranslateX,
                    location.Y + fTranslateY,
                    (float)0.0);

                m_spriteText.Begin(SlimDX.Direct3D9.SpriteFlags.AlphaBlend);
                // SlimDX matrices act on row vectors, so this product rotates first and translates
                // second; the text turns about its own centre before it is placed.
                m_spriteText.Transform = transformRot * transformMove;
                if (f != null)
                {
                    // Drawing at minus half the measured size centres the text on the origin that
                    // the rotation pivots about.
                    f.DrawString(m_spriteText, text,
                         -measured_size_x / 2, -measured_size_y / 2,
                         color);
                }
                // Flush sends the queued glyphs before End closes the sprite batch.
                m_spriteText.Flush();
                m_spriteText.End();
                // Resetting the transform after End stops the shared sprite from carrying this
                // rotation into the next text draw.
                m_spriteText.Transform = SlimDX.Matrix.Identity;
            }
            else
            {
                // A zero angle with an already measured size uses the unrotated DrawString.
                DrawString(text, location, font, color, horizontalAlign, verticalAlign);
            }
        }

        /// <summary>
        /// Renders a list of text items into an off-screen target the size of the back buffer and
        /// returns them as a managed A8R8G8B8 texture, or null when there is no device. The caller
        /// receives the texture, and this method keeps no reference to it.
        /// </summary>
        public SlimDX.Direct3D9.Texture CreateTexture(List<BatchTextDrawItem> listItems)
        {
            if (m_dxDevice == null) return null;
            if (m_spriteText == null)
            {
                m_spriteText = new SlimDX.Direct3D9.Sprite(m_dxDevice);
            }

            // The current back buffer is fetched so it can be restored as render target 0 once the
            // text is drawn.
            SlimDX.Direct3D9.Surface SurfaceMain = m_dxDevice.GetBackBuffer(0, 0);
            // The text target takes the back-buffer width, height and format from the presentation
            // parameters, with no multisampling, and is not lockable.
            SlimDX.Direct3D9.Surface SurfaceText
                = Surface.CreateRenderTarget(
                    m_dxDevice,
                    m_pp.BackBufferWidth,
                    m_pp.BackBufferHeight,
                    m_pp.BackBufferFormat,
                    MultisampleType.None,
                    0,
                    false);

            m_dxDevice.SetRenderTarget(0, SurfaceText);
            // Clearing to transparent means only the drawn glyphs show when the texture is later
            // blended.
            m_dxDevice.Clear(ClearFlags.Target, Color.Transparent, 1.0f, 0);
            // One Begin/End pair wraps all items, so they are drawn in a single sprite batch.
            m_spriteText.Begin(SlimDX.Direct3D9.SpriteFlags.AlphaBlend);
            foreach (BatchTextDrawItem btdi in listItems)
            {
                SlimDX.Direct3D9.Font f;
                // Fonts come from the same cache as the other text methods.
                if (!m_fontBuffers.FontBuffers.ContainsKey(btdi.m_font))
                {
                    f = CreateDxFont(m_dxDevice, btdi.m_font);
                    m_fontBuffers.FontBuffers.Add(btdi.m_font, f);
                }
                else
                {
                    f = (SlimDX.Direct3D9.Font)m_fontBuffers.FontBuffers[btdi.m_font];
                }
                // Unrotated items are positioned by Direct3D text-format flags instead of the
                // sprite transform.
                if (btdi.m_dAngle == 0.0)
                {
                    // A zero-size rectangle at the location acts as an anchor point; NoClip lets
                    // the text extend past it in the direction the flags choose.
                    Rectangle r = new Rectangle(
                          new Point(btdi.m_pnLocation.X, btdi.m_pnLocation.Y),
                          Size.Empty);

                    int valign = (int)DrawTextFormat.NoClip;
                    // Near maps to Right so the text ends at the anchor, and Center centres it on
                    // the anchor. Far adds nothing because Left is the zero flag, so the text
                    // starts there.
                    if (btdi.m_enumHorizontalAlign == Alignment.Near) valign += (int)DrawTextFormat.Right;
                    else if (btdi.m_enumHorizontalAlign == Alignment.Center) valign += (int)DrawTextFormat.Center;
                    else if (btdi.m_enumHorizontalAlign == Alignment.Far) valign = valign;
                    // Vertically, Near maps to Bottom so the text ends at the anchor, Center maps
                    // to VerticalCenter, and Far keeps the zero-valued Top.
                    if (btdi.m_enumVerticalAlign == Alignment.Near) valign += (int)DrawTextFormat.Bottom;
                    else if (btdi.m_enumVerticalAlign == Alignment.Center) valign += (int)DrawTextFormat.VerticalCenter;
                    else if (btdi.m_enumVerticalAlign == Alignment.Far) valign = valign;

                    if (f != null)
                        f.DrawString(m_spriteText,
                            btdi.m_strText,
                            r, (DrawTextFormat)valign, btdi.m_color);
                }
                else
                {
                    // The size is measured with the Direct3D font and this sprite and stored on
                    // the item, so later calls with the same item skip measuring.
                    if (btdi.m_rectTextMeasured == Rectangle.Empty)
                        btdi.m_rectTextMeasured = f.MeasureString(m_spriteText, btdi.m_strText, DrawTextFormat.NoClip);

                    int measured_size_x = btdi.m_rectTextMeasured.Width;
                    int measured_size_y = btdi.m_rectTextMeasured.Height;

                    // These are the same rotation, bounds and alignment steps as
                    // DrawRotatedString, done with Vector3 corners whose Z stays 0.
                    float angleRad = (float)(-(Math.PI / 180) * btdi.m_dAngle);
                    Matrix transformRot = Matrix.RotationZ(angleRad);

                    int VertexCount = 4;
                    SlimDX.Vector3[] v = new SlimDX.Vector3[VertexCount];
                    v[0].X = -measured_size_x / 2;
                    v[0].Y = -measured_size_y / 2;
                    v[0].Z = 0;
                    v[1].X = measured_size_x / 2;
                    v[1].Y = -measured_size_y / 2;
                    v[1].Z = 0;
                    v[2].X = measured_size_x / 2;
                    v[2].Y = measured_size_y / 2;
                    v[2].Z = 0;
                    v[3].X = -measured_size_x / 2;
                    v[3].Y = measured_size_y / 2;
                    v[3].Z = 0;
                    for (int i = 0; i < VertexCount; i++)
                    {
                        v[i] = SlimDX.Vector3.TransformCoordinate(v[i], transformRot);
                    }

                    float min_x = float.MinValue;
                    float max_x = float.MaxValue;
                    float min_y = float.MinValue;
                    float max_y = float.MaxValue;
                    for (int i = 0; i < VertexCount; i++)
                    {
                        if (v[i].X > min_x) min_x = v[i].X;
                        if (v[i].X < max_x) max_x = v[i].X;
                        if (v[i].Y > min_y) min_y = v[i].Y;
                        if (v[i].Y < max_y) max_y = v[i].Y;
                    }

                    float fTranslateX = 0;
                    float fTranslateY = 0;

                    // Near puts the largest rotated X on the anchor and Far the smallest, because
                    // the loop above leaves the largest value in min_x.
                    if (btdi.m_enumHorizontalAlign == Alignment.Near) fTranslateX = -min_x;
                    else if (btdi.m_enumHorizontalAlign == Alignment.Far) fTranslateX = -max_x;
                    if (btdi.m_enumVerticalAlign == Alignment.Near) fTranslateY = -min_y;
                    else if (btdi.m_enumVerticalAlign == Alignment.Far) fTranslateY = -max_y;
                    Matrix transformMove = Matrix.Translation(
                        btdi.m_pnLocation.X + fTranslateX,
                        btdi.m_pnLocation.Y + fTranslateY,
                        (float)0.0);
                    // The transform rotates first, then translates to the aligned anchor.
                    m_spriteText.Transform = transformRot * transformMove;
                    if (f != null)
                        f.DrawString(m_spriteText, btdi.m_strText,
                             -measured_size_x / 2, -measured_size_y / 2,
                             btdi.m_color);
                }

                // The transform is reset after each item so a following unrotated item is not
                // drawn with the previous rotation.
                m_spriteText.Transform = SlimDX.Matrix.Identity;
            }
            m_spriteText.Flush();
            m_spriteText.End();
            // Render target 0 goes back to the back buffer before the text surface is read and
            // released.
            m_dxDevice.SetRenderTarget(0, SurfaceMain);

            // The surface is encoded as PNG into a stream, which is then decoded into a texture of
            // the same size.
            System.IO.Stream s = Surface.ToStream(SurfaceText, SlimDX.Direct3D9.ImageFileFormat.Png);
            // This releases the reference obtained from GetBackBuffer above.
            SurfaceMain.Dispose();
            SurfaceText.Dispose();

            // The texture uses one mip level, the managed pool and no filtering, with
            // Color.Transparent as the colour key, so pixels that match the clear colour load as
            // fully transparent.
            SlimDX.Direct3D9.Texture texture = SlimDX.Direct3D9.Texture.FromStream(
                m_dxDevice, s, m_pp.BackBufferWidth, m_pp.BackBufferHeight, 1, SlimDX.Direct3D9.Usage.None,
                SlimDX.Direct3D9.Format.A8R8G8B8,
                SlimDX.Direct3D9.Pool.Managed, SlimDX.Direct3D9.Filter.None, SlimDX.Direct3D9.Filter.None,
                Color.Transparent.ToArgb());
            // The stream is disposed once the texture has been created from it.
            s.Dispose();
            return texture;

        }

        /// <summary>
        /// Returns the on-screen centre of an item's text under the same alignment rules the
        /// drawing methods use.
        /// </summary>
        public PointInt CalcCenterPointOfBatchTextDrawItem(BatchTextDrawItem btdi)
        {
            // A missing size is measured with MeasureString and kept on the item, where the draw
            // methods find it and skip their own measuring.
            if (btdi.m_rectTextMeasured == Rectangle.Empty)
            {
                btdi.m_rectTextMeasured = MeasureString(btdi.m_strText, btdi.m_font);
            }
            if (btdi.m_dAngle == 0.0)
            {
                PointInt pn = new PointInt(btdi.m_pnLocation.X, btdi.m_pnLocation.Y);
                // Near text ends at the anchor, so its centre lies half a width to the left. With
                // location X 100 and width 80, Near gives 60, Far gives 140 and Center gives 100.
                if (btdi.m_enumHorizontalAlign == Alignment.Near) pn.X -= btdi.m_rectTextMeasured.Width / 2;
                else if (btdi.m_enumHorizontalAlign == Alignment.Far) pn.X += btdi.m_rectTextMeasured.Width / 2;
                // Height is handled the same way: Near subtracts half the height and Far adds it.
                if (btdi.m_enumVerticalAlign == Alignment.Near) pn.Y -= btdi.m_rectTextMeasured.Height / 2;
                else if (btdi.m_enumVerticalAlign == Alignment.Far) pn.Y += btdi.m_rectTextMeasured.Height / 2;
                return pn;
            }

            // Rotated text is drawn centred on the origin and then moved by the alignment offset,
            // so its centre is the anchor plus that offset.
            int measured_size_x = btdi.m_rectTextMeasured.Width;
            int measured_size_y = btdi.m_rectTextMeasured.Height;
            float angleRad = (float)(-(Math.PI / 180) * btdi.m_dAngle);
            Matrix transformRot = Matrix.RotationZ(angleRad);

            int VertexCount = 4;
            SlimDX.Vector2[] v = new SlimDX.Vector2[VertexCount];
            v[0].X = -measured_size_x / 2;
            v[0].Y = -measured_size_y / 2;
            v[1].X = measured_size_x / 2;
            v[1].Y = -measured_size_y / 2;
            v[2].X = measured_size_x / 2;
            v[2].Y = measured_size_y / 2;
            v[3].X = -measured_size_x / 2;
            v[3].Y = measured_size_y / 2;
            // The array overload transforms all four corners in one call, and its result replaces
            // v.
            v = SlimDX.Vector2.TransformCoordinate(v, ref transformRot);

            // As in the draw methods, min_x and min_y end up holding the largest rotated
            // coordinates, and max_x and max_y the smallest.
            float min_x = float.MinValue;
            float max_x = float.MaxValue;
            float min_y = float.MinValue;
            float max_y = float.MaxValue;
            for (int i = 0; i < VertexCount; i++)
            {
                if (v[i].X > min_x) min_x = v[i].X;
                if (v[i].X < max_x) max_x = v[i].X;
                if (v[i].Y > min_y) min_y = v[i].Y;
                if (v[i].Y < max_y) max_y = v[i].Y;
            }

            float fTranslateX = 0;
            float fTranslateY = 0;

            if (btdi.m_enumHorizontalAlign == Alignment.Near) fTranslateX = -min_x;
            else if (btdi.m_enumHorizontalAlign == Alignment.Far) fTranslateX = -max_x;
            if (btdi.m_enumVerticalAlign == Alignment.Near) fTranslateY = -min_y;
            else if (btdi.m_enumVerticalAlign == Alignment.Far) fTranslateY = -max_y;
            // Casting truncates toward zero, so a centre at 59.7 becomes 59.
            return new PointInt(
                (int)(btdi.m_pnLocation.X + fTranslateX),
                (int)(btdi.m_pnLocation.Y + fTranslateY));
        }


        /// <summary>
        /// Draws a list of strings, each with its own font, color, alignment and angle.
        /// </summary>
        /// <param name="listItems"></param>
        public void DrawRotatedStringBatch(List<BatchTextDrawItem> listItems)
        {
            // Draws straight into the current render target with its own sprite, separate from the
            // one DrawRotatedString and CreateTexture share.
            if (m_dxDevice == null) return;
            if (m_spriteTextBatch == null)
            {
                m_spriteTextBatch = new SlimDX.Direct3D9.Sprite(m_dxDevice);
            }
            #region on the face text
            // All items share one Begin/End, so the whole batch is drawn when End runs.
            m_spriteTextBatch.Begin(SlimDX.Direct3D9.SpriteFlags.AlphaBlend);
            foreach (BatchTextDrawItem btdi in listItems)
            {
                SlimDX.Direct3D9.Font f;
                // Fonts come from the same cache as the other text methods.
                if (!m_fontBuffers.FontBuffers.ContainsKey(btdi.m_font))
                {
                    f = CreateDxFont(m_dxDevice, btdi.m_font);
                    m_fontBuffers.FontBuffers.Add(btdi.m_font, f);
                }
                else
                {
                    f = (SlimDX.Direct3D9.Font)m_fontBuffers.FontBuffers[btdi.m_font];
                }
                if (btdi.m_dAngle == 0.0)
                {
                    // A zero-size anchor rectangle is combined with NoClip and alignment flags, as
                    // in CreateTexture. Near maps to Right and Bottom, Center to Center and
                    // VerticalCenter, and Far to the zero-valued Left and Top.
                    Rectangle r = new Rectangle(
                          new Point(btdi.m_pnLocation.X, btdi.m_pnLocation.Y),
                          Size.Empty);
                    int valign = (int)DrawTextFormat.NoClip;
                    if (btdi.m_enumHorizontalAlign == Alignment.Near) valign += (int)DrawTextFormat.Right;
                    else if (btdi.m_enumHorizontalAlign == Alignment.Center) valign += (int)DrawTextFormat.Center;
                    else if (btdi.m_enumHorizontalAlign == Alignment.Far) valign = valign;
                    if (btdi.m_enumVerticalAlign == Alignment.Near) valign += (int)DrawTextFormat.Bottom;
                    else if (btdi.m_enumVerticalAlign == Alignment.Center) valign += (int)DrawTextFormat.VerticalCenter;
                    else if (btdi.m_enumVerticalAlign == Alignment.Far) valign = valign;
                    f.DrawString(m_spriteTextBatch,
                        btdi.m_strText,
                        r, (SlimDX.Direct3D9.DrawTextFormat)valign, btdi.m_color);
                }
                else
                {
                    // The size is measured with the batch sprite and stored on the item for later
                    // calls.
                    if (btdi.m_rectTextMeasured == Rectangle.Empty)
                        btdi.m_rectTextMeasured = f.MeasureString(m_spriteTextBatch, btdi.m_strText, DrawTextFormat.NoClip);

                    int measured_size_x = btdi.m_rectTextMeasured.Width;
                    int measured_size_y = btdi.m_rectTextMeasured.Height;

                    // The rotation, bounds and alignment offsets follow DrawRotatedString step for
                    // step.
                    float angleRad = (float)(-(Math.PI / 180) * btdi.m_dAngle);
                    Matrix transformRot = Matrix.RotationZ(angleRad);

                    int VertexCount = 4;
                    SlimDX.Vector2[] v = new SlimDX.Vector2[VertexCount];
                    v[0].X = -measured_size_x / 2;
                    v[0].Y = -measured_size_y / 2;
                    v[1].X = measured_size_x / 2;
                    v[1].Y = -measured_size_y / 2;
                    v[2].X = measured_size_x / 2;
                    v[2].Y = measured_size_y / 2;
                    v[3].X = -measured_size_x / 2;
                    v[3].Y = measured_size_y / 2;
                    for (int i = 0; i < VertexCount; i++)
                    {
                        v[i] = SlimDX.Vector2.TransformCoordinate(v[i], transformRot);
                    }

                    float min_x = float.MinValue;
                    float max_x = float.MaxValue;
                    float min_y = float.MinValue;
                    float max_y = float.MaxValue;
                    for (int i = 0; i < VertexCount; i++)
                    {
                        if (v[i].X > min_x) min_x = v[i].X;
                        if (v[i].X < max_x) max_x = v[i].X;
                        if (v[i].Y > min_y) min_y = v[i].Y;
                        if (v[i].Y < max_y) max_y = v[i].Y;
                    }

                    float fTranslateX = 0;
                    float fTranslateY = 0;

                    if (btdi.m_enumHorizontalAlign == Alignment.Near) fTranslateX = -min_x;
                    else if (btdi.m_enumHorizontalAlign == Alignment.Far) fTranslateX = -max_x;
                    if (btdi.m_enumVerticalAlign == Alignment.Near) fTranslateY = -min_y;
                    else if (btdi.m_enumVerticalAlign == Alignment.Far) fTranslateY = -max_y;
                    Matrix transformMove = Matrix.Translation(
                        btdi.m_pnLocation.X + fTranslateX,
                        btdi.m_pnLocation.Y + fTranslateY,
                        (float)0.0);
                    // The rotation is applied before the translation to the aligned anchor point.
                    m_spriteTextBatch.Transform = transformRot * transformMove;
                    if (f != null)
                        f.DrawString(m_spriteTextBatch, btdi.m_strText,
                             -measured_size_x / 2, -measured_size_y / 2,
                             btdi.m_color);
                }


                // The transform is reset per item so an unrotated item after a rotated one is not
                // drawn rotated.
                m_spriteTextBatch.Transform = SlimDX.Matrix.Identity;
            }
            // No explicit Flush is needed, because the sprite draws what it has batched when the
            // batch ends.
            m_spriteTextBatch.End();
            #endregion on the face text
        }

        /// <summary>
        /// Builds a mesh from the text and a GDI font and draws its first subset in red, with the
        /// world transform set to a rotation about Z. Unlike the 2D methods, angle goes to
        /// RotationZ unchanged, so it is taken as radians.
        /// </summary>
        void Draw3DText(string text, System.Drawing.Font font, SlimDX.Vector3 axis, SlimDX.Vector3 location, float angle)
        {
            // In order to create 3D text in DirectX, the text must first converted into a Mesh
            SlimDX.Direct3D9.Mesh mesh = SlimDX.Direct3D9.Mesh.CreateText(
               this.m_dxDevice
               , font
               , text
               , .001f /* Deviation */
               , .4f /* Indentation  */);

            // Set the color
            SlimDX.Direct3D9.Material material;
            material = new SlimDX.Direct3D9.Material();
            // Diffuse and ambient are both fixed to red, so the colour does not depend on the font
            // or the caller.
            material.Diffuse = System.Drawing.Color.Red;
            material.Ambient = System.Drawing.Color.Red;

            // This world transform stays set after the call and applies to any later 3D draws.
            this.m_dxDevice.SetTransform(TransformState.World, SlimDX.Matrix.RotationZ(angle));
            // Assign the material to the render device
            this.m_dxDevice.Material = material;


            /* Set the subsets that have to be rendered
             * In this case the entire mesh ( mesh.AttributeTable[0].FaceStart and FaceCount )*/
            mesh.DrawSubset(0);
        }

        /// <summary>
        /// Draws a check box on screen.
        /// </summary>
        /// <param name="x">X screen coordinate of left corner of check box</param>
        /// <param name="y">Y screen coordinate of left corner of check box</param>
        /// <param name="size">Size (width and height) of check box in pixels</param>
        /// <param name="borderWidth">Width of the border (check box consists of two borders, outer and inner border)</param>
        /// <param name="isChecked">True if the box should have been checked</param>
        /// <param name="colorCheckBox">Color for the check box</param>
        /// <param name="colorCheckMark">Color for the checkmark</param>
        public void DrawCheckBox(
            int x,
            int y,
            int size,
            int borderWidth,
            bool isChecked,
            Color colorCheckBox,
            Color colorCheckMark)
        {
            if (this.m_dxDevice == null) return;    // prevent crash on invalid render surface

            int totalVertexCount = 3 * 2 * 4; // 3 vertices in triangles, 2 drawing cycles per 1 rectangle, 4 rectangles

            // The check mark is two quads given as fractions of size. One runs from (0.15, 0.25)
            // down to (0.45, 0.85), the other from (0.45, 0.85) up to (0.85, 0.1). For size 20 at
            // x 0, the first spans X 3 to 9.
            int checkMarkVertexCount = 3 * 2 * 2;      // 3 vertices in triangles, 2 drawing cycles per 1 rectangle, 2 additional rectangles to  form a check mark


            // The array holds the 24 border vertices plus, only when checked, the 12 check-mark
            // vertices, so each slot written below exists.
            if (isChecked)
                totalVertexCount = totalVertexCount + checkMarkVertexCount;


            // Local variables
            float fX = (float)x;
            float fY = (float)y;
            float fWidth = (float)size;
            float fBorderWidth = (float)borderWidth;

            // Each border strip is two triangles of six vertices. The horizontal strips span the
            // full size, and the vertical ones fill only the gap between them, so no corner is
            // covered twice. With size 16 and border 2, the horizontal strips cover Y offsets 0 to
            // 2 and 14 to 16, and the vertical ones cover 2 to 14.
            FastColored2DVertexSlimDX[] v = new FastColored2DVertexSlimDX[totalVertexCount];
            // VertexCounter advances by one per vertex and marks where each group starts; the
            // colour loops fill the next 24 or 12 slots from that point.
            int VertexCounter = 0;
            // Colours are stored in the vertices as packed ARGB integers.
            int CheckBoxColor = colorCheckBox.ToArgb();
            int CheckMarkColor = colorCheckMark.ToArgb();

            // Set vertex colors for the check box
            for (int i = 0; i < 24; i++)
                v[VertexCounter + i].Color = CheckBoxColor;

            // Draw horizontal bottom border
            v[VertexCounter].X = fX;
            v[VertexCounter++].Y = fY;
            v[VertexCounter].X = fX + fWidth;
            v[VertexCounter++].Y = fY + fBorderWidth;
            v[VertexCounter].X = fX;
            v[VertexCounter++].Y = fY + fBorderWidth;
            v[VertexCounter].X = fX + fWidth;
            v[VertexCounter++].Y = fY;
            v[VertexCounter].X = fX + fWidth;
            v[VertexCounter++].Y = fY + fBorderWidth;
            v[VertexCounter].X = fX;
            v[VertexCounter++].Y = fY;

            // Draw horizontal upper border
            v[VertexCounter].X = fX;
            v[VertexCounter++].Y = fY + fWidth - fBorderWidth;
            v[VertexCounter].X = fX + fWidth;
            v[VertexCounter++].Y = fY + fWidth;
            v[VertexCounter].X = fX;
            v[VertexCounter++].Y = fY + fWidth;
            v[VertexCounter].X = fX + fWidth;
            v[VertexCounter++].Y = fY + fWidth - fBorderWidth;
            v[VertexCounter].X = fX + fWidth;
            v[VertexCounter++].Y = fY + fWidth;
            v[VertexCounter].X = fX;
            v[VertexCounter++].Y = fY + fWidth - fBorderWidth;

            // Draw vertical left border
            v[VertexCounter].X = fX;
            v[VertexCounter++].Y = fY + fBorderWidth;
            v[VertexCounter].X = fX + fBorderWidth;
            v[VertexCounter++].Y = fY + fBorderWidth;
            v[VertexCounter].X = fX;
            v[VertexCounter++].Y = fY + fWidth - fBorderWidth;
            v[VertexCounter].X = fX + fBorderWidth;
            v[VertexCounter++].Y = fY + fBorderWidth;
            v[VertexCounter].X = fX + fBorderWidth;
            v[VertexCounter++].Y = fY + fWidth - fBorderWidth;
            v[VertexCounter].X = fX;
            v[VertexCounter++].Y = fY + fWidth - fBorderWidth;

            // Draw vertical right border
            v[VertexCounter].X = fX + fWidth - fBorderWidth;
            v[VertexCounter++].Y = fY + fBorderWidth;
            v[VertexCounter].X = fX + fWidth;
            v[VertexCounter++].Y = fY + fBorderWidth;
            v[VertexCounter].X = fX + fWidth - fBorderWidth;
            v[VertexCounter++].Y = fY + fWidth - fBorderWidth;
            v[VertexCounter].X = fX + fWidth;
            v[VertexCounter++].Y = fY + fBorderWidth;
            v[VertexCounter].X = fX + fWidth;
            v[VertexCounter++].Y = fY + fWidth - fBorderWidth;
            v[VertexCounter].X = fX + fWidth - fBorderWidth;
            v[VertexCounter++].Y = fY + fWidth - fBorderWidth;

            // If box is to be checked, then draw the checkmark
            if (isChecked)
            {
                // Set vertex colors for the check mark
                for (int i = 0; i < 12; i++)
                    v[VertexCounter + i].Color = CheckMarkColor;

                // Rectangle 1
                v[VertexCounter].X = fX + fWidth * 0.15f;
                v[VertexCounter++].Y = fY + fWidth * 0.25f;
                v[VertexCounter].X = fX + fWidth * 0.45f;
                v[VertexCounter++].Y = fY + fWidth * 0.55f;
                v[VertexCounter].X = fX + fWidth * 0.45f;
                v[VertexCounter++].Y = fY + fWidth * 0.85f;

                v[VertexCounter].X = fX + fWidth * 0.15f;
                v[VertexCounter++].Y = fY + fWidth * 0.25f;
                v[VertexCounter].X = fX + fWidth * 0.45f;
                v[VertexCounter++].Y = fY + fWidth * 0.85f;
                v[VertexCounter].X = fX + fWidth * 0.15f;
                v[VertexCounter++].Y = fY + fWidth * 0.55f;

                // Rectangle 2
                v[VertexCounter].X = fX + fWidth * 0.45f;
                v[VertexCounter++].Y = fY + fWidth * 0.55f;
                v[VertexCounter].X = fX + fWidth * 0.85f;
                v[VertexCounter++].Y = fY + fWidth * 0.1f;
                v[VertexCounter].X = fX + fWidth * 0.45f;
                v[VertexCounter++].Y = fY + fWidth * 0.85f;

                v[VertexCounter].X = fX + fWidth * 0.45f;
                v[VertexCounter++].Y = fY + fWidth * 0.85f;
                v[VertexCounter].X = fX + fWidth * 0.85f;
                v[VertexCounter++].Y = fY + fWidth * 0.1f;
                v[VertexCounter].X = fX + fWidth * 0.85f;
                v[VertexCounter++].Y = fY + fWidth * 0.4f;
            }

            // Draw it!
            if (m_bFastVerticesSupported)
                SlicingDrawPrimitives<FastColored2DVertexSlimDX>(PrimitiveType.TriangleList, v);
            else
                SlicingDrawPrimitives<Colored2DVertexSlimDX>(PrimitiveType.TriangleList, ConvertFastVerticesToVertices(v));
        }

        /// <summary>
        /// Fills a rectangle with one colour as a two-triangle strip; does nothing without a
        /// device.
        /// </summary>
        public void DrawRect(RectangleF rectangle, Color color)
        {
            if (m_dxDevice == null) return;    // prevent crash on invalid render surface

            FastColored2DVertexSlimDX[] v;

            RectangleF rCopy = new RectangleF(
                rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
            #region Tri-strip setup
            //  1-----------3
            //  |.          /
            //  |   .       /
            //  |      .   /
            //  | the .  /
            //  |area . /
            //  |     /
            //  |    /
            //  |   / 
            //  |  / 
            //  | /  
            //  |/   
            //  2         4
            #endregion Tri-strip setup
            int c = color.ToArgb();

            // Slots follow strip order: 0 at (X, Y), 1 at (Right, Y), 2 at (X, Bottom) and 3 at
            // (Right, Bottom). This gives triangles 0-1-2 and 1-2-3, which share the diagonal from
            // 1 to 2 shown above.
            v = new FastColored2DVertexSlimDX[4];
            v[0] = new FastColored2DVertexSlimDX(rCopy.X, rCopy.Y, c);
            v[2] = new FastColored2DVertexSlimDX(rCopy.X, rCopy.Bottom, c);
            v[1] = new FastColored2DVertexSlimDX(rCopy.Right, rCopy.Y, c);
            v[3] = new FastColored2DVertexSlimDX(rCopy.Right, rCopy.Bottom, c);
            // Without fast-vertex support, the same four vertices are converted to
            // Colored2DVertexSlimDX before drawing.
            if (m_bFastVerticesSupported)
                SlicingDrawPrimitives<FastColored2DVertexSlimDX>(PrimitiveType.TriangleStrip, v);
            else
                SlicingDrawPrimitives<Colored2DVertexSlimDX>(PrimitiveType.TriangleStrip, ConvertFastVerticesToVertices(v));
        }
        #endregion
    }
}
