/// <summary>
/// Holds shared string constants: two XAML namespace URIs, the major and minor version as strings,
/// and the application executable's file name.
/// </summary>
internal static class Globals
{
    internal const string WpfXamlNamespace = "http://schemas.vendor.example/Schemas/Wpf";
    internal const string I18nXamlNamespace = "http://schemas.vendor.example/Schemas/Wpf/I18n";

    internal const string VersionMajor = "26";
    internal const string VersionMinor = "0";
    internal const string AppExeFilename = "Atlasti.exe";
}
