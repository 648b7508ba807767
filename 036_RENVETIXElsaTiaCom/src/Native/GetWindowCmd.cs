namespace RENVETIX.ElsaTia.Native;

/// <summary>
/// The relationship asked of GetWindow (GW_xxx), Windows SDK values.
/// </summary>
public enum GetWindowCmd
{
    /// <summary>
    /// The window below the given one in the Z order.
    /// </summary>
    GW_HWNDNEXT = 2,
}
