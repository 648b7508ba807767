/// <summary>
/// Compile-time constants for XAML namespace strings, major and minor version strings, and the
/// executable file name.
/// </summary>
internal static class Globals
{
    internal const string WpfXamlNamespace = "http://schemas.example/Schemas/Wpf";
    internal const string I18nXamlNamespace = "http://schemas.example/Schemas/Wpf/I18n";
    internal const string VersionMajor = "26";
    internal const string VersionMinor = "0";
    internal const string AppExeFilename = "Elsatia.exe";
}
