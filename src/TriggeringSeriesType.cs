namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Triggering series type.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.Description("Triggering series type.")]
    public enum TriggeringSeriesType
    {
        /// <summary>
        /// Point line series.
        /// </summary>
        PointLineSeries,

        /// <summary>
        /// Sample data series.
        /// </summary>
        SampleDataSeries,
    }
}
