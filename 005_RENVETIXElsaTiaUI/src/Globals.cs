/// <summary>
/// Holds internal string constants: two XAML namespace URIs, major and minor version parts, and the
/// executable file name.
/// </summary>
internal static class Globals
{
    internal const string WpfXamlNamespace = "http://net.vendor.example/Schemas/Wpf";
    internal const string I18nXamlNamespace = "http://net.vendor.example/Schemas/Wpf/I18n";

    internal const string VersionMajor = "26";
    internal const string VersionMinor = "0";

    internal const string AppExeFilename = "Elsatia.exe";
}
