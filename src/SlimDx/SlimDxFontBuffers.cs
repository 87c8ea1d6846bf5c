using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using SlimDX;
using SlimDX.Direct3D9;

namespace Arction.LightningChartBasic.SlimDx
{
    /// <summary>
    /// Variables used for doing SlimDx based rendering.
    /// </summary>
    [Serializable]
    class SlimDxFontBuffers
    {
        /// <summary>
        /// Font buffers.
        /// </summary>
        internal Dictionary<System.Drawing.Font, SlimDX.Direct3D9.Font> FontBuffers { get { return m_dictFonts; } }
        /// <summary>
        /// Keyed by the GDI+ font, so each distinct System.Drawing.Font object maps to one Direct3D
        /// font.
        /// </summary>
        private Dictionary<System.Drawing.Font, SlimDX.Direct3D9.Font> m_dictFonts = new Dictionary<System.Drawing.Font, SlimDX.Direct3D9.Font>();

        /// <summary>
        /// Destroys all font buffers (if any).
        /// </summary>
        internal void DisposeAll()
        {
            // The values are copied to a list. Setting an entry to null affects only this copy;
            // the dictionary is emptied after the loop.
            List<SlimDX.Direct3D9.Font> list = m_dictFonts.Values.ToList();
            int n = list.Count;
            for (int i = 0; i < n; i++)
            {
                // Null values in the dictionary are skipped.
                if (list[i] != null)
                {
                    list[i].Dispose();
                    list[i] = null;
                }
            }
            m_dictFonts.Clear();
        }
    }
}
