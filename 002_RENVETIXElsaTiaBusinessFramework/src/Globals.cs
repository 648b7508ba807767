/// <summary>
/// Holds constant strings for the XAML namespace identifiers, the major and minor version parts,
/// and the executable name.
/// </summary>
internal static class Globals
{
    internal const string WpfXamlNamespace = "http://schemas.example/Wpf";
    internal const string I18nXamlNamespace = "http://schemas.example/Wpf/I18n";

    internal const string VersionMajor = "26";
    internal const string VersionMinor = "0";
    internal const string AppExeFilename = @"Elsatia.exe";
}
