namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Y axis arrangement mode, when there's several Y-axes defined.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.Description("Y axis arrangement mode, when there's several Y-axes defined.")]
    public enum YAxesLayout
    {
        /// <summary>
        /// Stacked - common X axis. 
        /// Y-axes are arranged vertically. X axis is shared between all Y-axes
        /// </summary>
        StackedCommonXAxis=1,

        /// <summary>
        /// Stacked - local X axes. 
        /// Y-axes are arranged vertically. Every Y-axis has its own X axis at the bottom.
        /// </summary>
        StackedLocalXAxes=2,

        /// <summary>
        /// Layered - common X axis. 
        /// Y-axes are arranged on top of each other. X axes are shared between all Y-axes
        /// </summary>
        LayeredCommonXAxis=3,
    }
}
