namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Series event marker vertical position.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.Description("Series event marker vertical position.")]
    public enum SeriesEventMarkerVerticalPosition
    {
        /// <summary>
        /// At the point of the tracked series.
        /// </summary>
        TrackSeries,

        /// <summary>
        /// At series Y value.
        /// </summary>
        AtYValue,

        /// <summary>
        /// At zero level.
        /// </summary>
        ZeroLevel,

        /// <summary>
        /// At top of Y-Axis
        /// </summary>
        YAxisTop,

        /// <summary>
        /// At center of Y-Axis
        /// </summary>
        YAxisCenter,

        /// <summary>
        /// At bottom of Y-Axis
        /// </summary>
        YAxisBottom,
    }
}
