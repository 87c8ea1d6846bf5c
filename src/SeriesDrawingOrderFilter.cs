namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Series drawing filter/order options.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.Description("Series drawing filter/order options.")]
    enum SeriesDrawingOrderFilter { Behind, OnFront }
}
