namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Vertical direction.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.Description("Vertical direction.")]
    public enum VerticalDirection
    {
        /// <summary>
        /// Up.
        /// </summary>
        Up,

        /// <summary>
        /// Center of vertical line.
        /// </summary>
        Center,

        /// <summary>
        /// Down.
        /// </summary>
        Down
    }
}
