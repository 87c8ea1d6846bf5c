namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Y axis position.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.Description("Y axis position.")]
    public enum YAxisPosition
    {
        /// <summary>
        /// Left.
        /// </summary>
        Left,

        /// <summary>
        /// Right.
        /// </summary>
        Right
    }
}
