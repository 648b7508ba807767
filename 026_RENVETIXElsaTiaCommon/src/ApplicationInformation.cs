using System;
using System.Reflection;

namespace RENVETIX.ElsaTia.Common;

/// <summary>
/// Name and version of the running program, read once from the entry assembly (the executing
/// assembly when there is none, e.g. under a test host).
/// </summary>
public static class ApplicationInformation
{
    private static readonly Lazy<Assembly> ProgramAssembly =
        new Lazy<Assembly>(() => Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly());

    private static readonly Lazy<Version> _Version =
        new Lazy<Version>(() => ProgramAssembly.Value.GetName().Version ?? new Version(0, 0, 0, 0));

    private static readonly Lazy<string> _ProductName = new Lazy<string>(() =>
        ProgramAssembly.Value.GetCustomAttribute<AssemblyProductAttribute>()?.Product
        ?? ProgramAssembly.Value.GetName().Name);

    /// <summary>
    /// The program's assembly version (all four parts).
    /// </summary>
    public static Version Version => _Version.Value;

    /// <summary>
    /// <see cref="Version"/> as text, for example "25.0.1.1234".
    /// </summary>
    public static string VersionString => Version.ToString();

    /// <summary>
    /// The product name of the program assembly, or its assembly name when it has none.
    /// </summary>
    public static string ProductName => _ProductName.Value;

    /// <summary>
    /// Product name and version, for example "ElsaTia 25.0.1.1234".
    /// </summary>
    public static string ProductNameWithVersion => $"{ProductName} {VersionString}";

    /// <summary>
    /// The newest version that an update check has reported, or null while none has reported one
    /// (which means no update is known).
    /// </summary>
    public static Version LatestVersion { get; set; }
}
