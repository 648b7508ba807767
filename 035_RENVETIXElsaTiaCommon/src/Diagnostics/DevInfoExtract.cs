using System.Diagnostics;

namespace RENVETIX.ElsaTia.Common.Diagnostics;

/// <summary>
/// What the process's start tells about a developer's machine.
/// </summary>
internal static class DevInfoExtract
{
    /// <summary>
    /// True when a debugger was attached as the process started, that is, when a developer runs
    /// the program.
    /// </summary>
    public static bool ShowDeveloperTools { get; } = Debugger.IsAttached;
}
