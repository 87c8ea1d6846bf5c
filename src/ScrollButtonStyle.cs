namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Scroll bar button style.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.Description("Scroll bar button style.")]
    public enum ScrollButtonStyle
    {
        /// <summary>
        /// Button shape is rectangle.
        /// </summary>
        Rectangle,
        /// <summary>
        /// Button shape is ellipse.
        /// </summary>
        Oval,
    }
}
