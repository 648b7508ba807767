namespace RENVETIX.ElsaTia.Native;

/// <summary>
/// Indexes for GetSystemMetrics (SM_xxx), Windows SDK values. The double-click rectangle also
/// exists without its SM_ prefix; both names carry the same value.
/// </summary>
public enum SystemMetricsIndex
{
    /// <summary>
    /// Width of the double-click rectangle, in pixels.
    /// </summary>
    SM_CXDOUBLECLK = 36,

    /// <summary>
    /// Height of the double-click rectangle, in pixels.
    /// </summary>
    SM_CYDOUBLECLK = 37,

    CXDOUBLECLK = SM_CXDOUBLECLK,
    CYDOUBLECLK = SM_CYDOUBLECLK,

    /// <summary>
    /// Left edge of the virtual screen (all monitors), in pixels.
    /// </summary>
    SM_XVIRTUALSCREEN = 76,

    /// <summary>
    /// Top edge of the virtual screen (all monitors), in pixels.
    /// </summary>
    SM_YVIRTUALSCREEN = 77,

    /// <summary>
    /// Width of the virtual screen (all monitors), in pixels.
    /// </summary>
    SM_CXVIRTUALSCREEN = 78,

    /// <summary>
    /// Height of the virtual screen (all monitors), in pixels.
    /// </summary>
    SM_CYVIRTUALSCREEN = 79,

    /// <summary>
    /// Nonzero when the process runs in a remote (terminal services) session.
    /// </summary>
    SM_REMOTESESSION = 0x1000,
}
