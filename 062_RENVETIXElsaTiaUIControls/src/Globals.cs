/// <summary>
/// Defines global constants to be used in this library.
/// </summary>
static class Globals
{
    internal const string WpfXamlNamespace = "http://xaml.example/Schemas/Wpf";
    internal const string I18nXamlNamespace = "http://xaml.example/Schemas/Wpf/I18n";
    /// <summary>
    /// Versions are const strings, so they can be used in attribute arguments and in compile-time
    /// concatenation.
    /// </summary>
    internal const string VersionMajor = "26";
    internal const string VersionMinor = "0";

    internal const string AppExeFilename = "Atlasti.exe";
}
