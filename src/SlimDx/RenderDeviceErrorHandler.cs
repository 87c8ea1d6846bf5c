/*
 * Declares an error callback taking error type, description, details, sender, source and
 * timestamp.
 */
using System;

namespace Arction.LightningChartBasic.SlimDx
{
    internal delegate void RenderDeviceErrorHandler(ErrorType errorType, string errorDescription, string details, RenderDeviceSlimDx sender, System.Object source, DateTime timeStamp);
}
