namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Render device type.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.Description("Render device type.")]
    public enum RenderDeviceType
    {
        /// <summary>
        /// SlimDX. Supports .Net 2.0 x32 and x64 versions.
        /// </summary>
        SlimDX_32_64,

        /// <summary>
        /// Microsoft ManagedDirectX. (Deprecated)
        /// </summary>
        ManagedDirectX_32,
    }
}
