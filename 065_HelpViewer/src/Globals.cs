/// <summary>
/// Holds compile-time string constants used across the assembly: XAML namespace identifiers for the
/// WPF and localization markup, the version's major and minor parts, and the executable's filename.
/// </summary>
internal static class Globals
{
    internal const string WpfXamlNamespace              = "http://net.elsatia.com/Schemas/Wpf";
    internal const string I18nXamlNamespace             = "http://net.elsatia.com/Schemas/Wpf/I18n";
    internal const string VersionMajor                  = "26";
    internal const string VersionMinor                  = "0";
    internal const string AppExeFilename                = "Elsatia.exe";
}
