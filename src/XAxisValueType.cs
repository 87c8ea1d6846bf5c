namespace Arction.LightningChartBasic
{
    /// <summary>
    /// X axis value type.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.Description("X axis value type.")]
    public enum XAxisValueType
    {
        /// <summary>
        /// Numberic value.
        /// </summary>
        Number=1,

        /// <summary>
        /// Time based value.
        /// </summary>
        Time=2,
    }
}
