namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Overlay elements horizontal alignment.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.Description("Overlay elements horizontal alignment.")]
    public enum OverlayElementsHorizontalAlign
    {
        /// <summary>
        /// Left.
        /// </summary>
        Left,

        /// <summary>
        /// Left end margin.
        /// </summary>
        LeftMargin,

        /// <summary>
        /// In center.
        /// </summary>
        Center,

        /// <summary>
        /// Right.
        /// </summary>
        Right,

        /// <summary>
        /// Right end margin.
        /// </summary>
        RightMargin,
    };
}
