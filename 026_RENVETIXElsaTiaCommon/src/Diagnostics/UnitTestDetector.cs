using System.Linq;
using System;
namespace RENVETIX.ElsaTia.Common.Diagnostics;

/// <summary>
/// A detector to find out if program is running in a unit test.
/// </summary>
public static class UnitTestDetector
{
    static UnitTestDetector()
    {
        // Checked once, when the class is first used. A runner assembly loaded later is not
        // detected.
        IsInUnitTest = AppDomain.CurrentDomain.GetAssemblies().Any(static a => a.FullName is { } fullName && fullName.StartsWith("xunit.runner", StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Gets a value indicating whether the application is run in a unit test.
    /// </summary>
    /// <value><c>true</c> if this instance is in unit test; otherwise, <c>false</c>.</value>
    public static bool IsInUnitTest { get; }
}
