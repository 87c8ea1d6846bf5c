/*
 * Declares a callback type whose only argument is the sending render device.
 */
namespace Arction.LightningChartBasic.SlimDx
{
    internal delegate void DeviceLostHandler(RenderDeviceSlimDx sender);
}
