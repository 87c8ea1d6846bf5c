using System.Drawing;

namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Rectangle fill style.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.Description("Rectangle fill style.")]
    public enum RectFillStyle
    {
        /// <summary>
        /// Don't fill.
        /// </summary>
        None,

        /// <summary>
        /// Fill with color only.
        /// </summary>
        ColorOnly,

        /// <summary>
        /// Fill with provided bitmap.
        /// </summary>
        Bitmap,

        /// <summary>
        /// Fills with smoke like effect.
        /// </summary>
        SmokeEffect,
    }
}
