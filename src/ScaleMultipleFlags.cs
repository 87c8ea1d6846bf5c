namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Scale multiple flags.
    /// </summary>
    [System.ComponentModel.Description("Scale multiple flags.")]
    public enum ScaleMultipleFlags
    {
        /// <summary>
        /// Enabled 2 multiple (1.0, 2.0, 5.0, 10.0, 20.0, 50.0, 100.0, ...)
        /// </summary>
        Allow2 = 0x0001,

        /// <summary>
        /// Enabled 5 multiple (1.0, 2.0, 5.0, 10.0, 20.0, 50.0, 100.0, ...)
        /// </summary>
        Allow5 = 0x0002,
    }
}
