// ReSharper disable once CheckNamespace
internal static class Globals
{
    /// <summary>
    /// Namespace URIs are const strings, so they can serve as compile-time attribute arguments.
    /// </summary>
    internal const string WpfXamlNamespace = "http://net.viewer.example/Schemas/Wpf";
    internal const string I18nXamlNamespace = "http://net.viewer.example/Schemas/Wpf/I18n";
    /// <summary>
    /// Version parts are strings, so they can join other constants at compile time.
    /// </summary>
    internal const string VersionMajor = "26";
    internal const string VersionMinor = "0";
    internal const string AppExeFilename = "Elsatia.exe";
}
