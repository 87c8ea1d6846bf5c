namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Scroll bar alignment.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.Description("Scroll bar alignment.")]
    public enum ScrollBarAlignment
    {
        /// <summary>
        /// Top left.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Below the graph.
        /// </summary>
        BelowGraph,

        /// <summary>
        /// Center of the graph.
        /// </summary>
        GraphCenter,

        /// <summary>
        /// Above the graph.
        /// </summary>
        AboveGraph,
    }
}
