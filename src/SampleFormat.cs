namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Sample data line series sample storage format.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.Description("Sample data line series sample storage format.")]
    public enum SampleFormat
    {
        /// <summary>
        /// Each sample stored as single floating point value.
        /// </summary>
        SingleFloat,

        /// <summary>
        /// Each sample stored as double floating point value.
        /// </summary>
        DoubleFloat,
    }
}
