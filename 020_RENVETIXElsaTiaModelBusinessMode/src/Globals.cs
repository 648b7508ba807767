/// <summary>
/// Holds internal string constants: two XAML namespace URIs, the major and minor version parts, and
/// the application's executable file name.
/// </summary>
[Friend]
internal static class Globals
{
    internal const string WpfXamlNamespace = "http://net.elsatia.com/Schemas/Wpf";
    internal const string I18nXamlNamespace = "http://net.elsatia.com/Schemas/Wpf/I18n";
    internal const string VersionMajor = "26";
    internal const string VersionMinor = "0";
    internal const string AppExeFilename = "Elsatia.exe";
}
