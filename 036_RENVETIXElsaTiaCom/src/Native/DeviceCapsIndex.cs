namespace RENVETIX.ElsaTia.Native;

/// <summary>
/// Indexes for GetDeviceCaps, Windows SDK values.
/// </summary>
public enum DeviceCapsIndex
{
    /// <summary>
    /// Logical pixels per inch along the width of the device.
    /// </summary>
    LOGPIXELSX = 88,

    /// <summary>
    /// Logical pixels per inch along the height of the device.
    /// </summary>
    LOGPIXELSY = 90,
}
