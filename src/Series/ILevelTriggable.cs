namespace Arction.LightningChartBasic.Series
{
    /// <summary>
    /// Interface for triggering X axis position from series values.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.Description("Interface for triggering X axis position from series values.")]
    public interface ILevelTriggable
    {
        /// <summary>
        /// Get triggering X axis value.
        /// </summary>
        /// <param name="trigPosX">Output trigger X axis position found.</param>
        /// <param name="trigLevel">Trigger level as Y value.</param>
        /// <param name="seekStartX">Search start X axis position.</param>
        /// <param name="seekEndX">Search ending X axis position.</param>
        /// <param name="edge">Triggering edge direction: Raising, Falling.</param>
        /// <returns>True - trigger position found successfully, Flase - couldn't find valid trigger position.</returns>
        bool SeekTriggerPos(out double trigPosX,
                                double trigLevel,
                                double seekStartX,
                                double seekEndX,
                                TriggeringEdge edge);
    }
}
