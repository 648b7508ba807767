namespace RENVETIX.ElsaTia.Native;

/// <summary>
/// Show commands for ShowWindow (SW_xxx without the prefix), Windows SDK values.
/// </summary>
public enum SW
{
    /// <summary>
    /// Hides the window and activates another one.
    /// </summary>
    HIDE = 0,
}
