/*
 * Holds process-wide developer settings; developer tools are shown when DevInfoExtract asks for
 * them or MyBase.Application.IsDebug() is true, decided once.
 */
#pragma warning disable S1104 // Fields should not have public accessibility
#pragma warning disable S2190 // Loops and recursions should be infinite

namespace RENVETIX.ElsaTia.Common.Diagnostics;

public static class Developer
{

    public static bool ShowDeveloperTools { get; } = DevInfoExtract.ShowDeveloperTools || MyBase.Application.IsDebug();

    public static string[]? TwoLetterISODeveloperLanguageNames;

}
