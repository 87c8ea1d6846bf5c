namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Triggering edge direction.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.Description("Triggering edge direction.")]
    public enum TriggeringEdge
    {
        /// <summary>
        /// Raising edge.
        /// </summary>
        Raising,

        /// <summary>
        /// Falling edge.
        /// </summary>
        Falling,
    }
}
