using System;

namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Series point.
    /// </summary>
    [Serializable()]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.Description("Series point.")]
    public struct SeriesPoint
    {
        /// <summary>
        /// X
        /// </summary>
        public Double X;

        /// <summary>
        /// Y
        /// </summary>
        public Double Y;
    }
}
