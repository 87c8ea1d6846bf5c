/*
 * Enumerates four result codes; OK is first, so it is the default value.
 */
namespace Arction.LightningChartBasic.SlimDx
{
    internal enum EnumEndDrawingFrameResult
    {
        OK,
        DeviceNotReset,
        DeviceLost,
        OtherError,
    }
}
