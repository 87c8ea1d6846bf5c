namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Mouse event types.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.Description("Mouse event types.")]
    enum MouseEventType { Down, Moved, Up, Clicked, WheelScrolled }
}
