namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Scrolling types.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.Description("Scrolling types.")]
    public enum XAxisScrollMode
    {
        /// <summary>
        /// No scrolling
        /// </summary>
        None,

        /// <summary>
        /// Continous srolling
        /// </summary>
        Scrolling,

        /// <summary>
        /// Stepping at the end units
        /// </summary>
        Stepping
    }
}
