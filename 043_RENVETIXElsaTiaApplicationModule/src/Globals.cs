/// <summary>
/// Holds compile-time string constants: two XAML namespace URIs, the major and minor version
/// numbers stored as strings, and the application executable's file name.
/// </summary>
internal static class Globals
{
    internal const string WpfXamlNamespace = "http://net.vendor.example/Schemas/Wpf";
    internal const string I18nXamlNamespace = "http://net.vendor.example/Schemas/Wpf/I18n";
    internal const string VersionMajor = "26";
    internal const string VersionMinor = "0";
    internal const string AppExeFilename = "Elsatia.exe";
}
