using System.Diagnostics;
using System.Reflection;

namespace RENVETIX.ElsaTia.Common.Diagnostics;

/// <summary>
/// The running program, as <see cref="Developer"/> asks about it.
/// </summary>
internal static class MyBase
{
    /// <summary>
    /// The program's entry assembly; this assembly when there is none (as under a test host).
    /// </summary>
    public static Assembly Application => Assembly.GetEntryAssembly() ?? typeof(MyBase).Assembly;

    /// <summary>
    /// True when the assembly was built for debugging, with the JIT optimizer switched off.
    /// </summary>
    public static bool IsDebug(this Assembly assembly)
    {
        var debuggable = assembly.GetCustomAttribute<DebuggableAttribute>();
        return debuggable != null && debuggable.IsJITOptimizerDisabled;
    }
}
