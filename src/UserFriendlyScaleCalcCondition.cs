namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Friendly scale calculation conditions.
    /// </summary>
    [System.ComponentModel.Description("Friendly scale calculation conditions.")]
    public enum UserFriendlyScaleCalcCondition
    {
        /// <summary>
        /// Next friendly division is started by searching nearest bigger friendly division
        /// </summary>
        NearestBigger,

        /// <summary>
        /// Next friendly division is started by searching nearest friendly division
        /// </summary>
        Nearest,

        /// <summary>
        /// Next friendly division is started by searching nearest smaller friendly division
        /// </summary>
        NearestSmaller
    }
}
