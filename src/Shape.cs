namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Point shape.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.Description("Point shape.")]
    public enum Shape
    {
        /// <summary>
        /// Rectangular shape.
        /// </summary>
        Rectangle = 1,

        /// <summary>
        /// Triangle shape.
        /// </summary>
        Triangle = 2,

        /// <summary>
        /// Circle shape.
        /// </summary>
        Circle = 3,

        /// <summary>
        /// Flag shape.
        /// </summary>
        Flag = 4,

        /// <summary>
        /// Flag lightning shape.
        /// </summary>
        FlagLightning = 5,

        /// <summary>
        /// Cross shape.
        /// </summary>
        Cross = 6,

        /// <summary>
        /// Crossing aim shape.
        /// </summary>
        CrossAim = 7,

        /// <summary>
        /// Custom shape from bitmap.
        /// </summary>
        Bitmap = 8
    }
}
