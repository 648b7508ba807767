/// <summary>
/// Globals contains all global application variables currently available in this project
/// </summary>
internal static class Globals
{
    internal const string WpfXamlNamespace = "http://net.elsatia.com/Schemas/Wpf";
    internal const string I18nXamlNamespace = "http://net.elsatia.com/Schemas/Wpf/I18n";

    /// <summary>
    /// The version is kept as separate major and minor strings, not as a Version value.
    /// </summary>
    internal const string VersionMajor = "26";
    internal const string VersionMinor = "0";

    /// <summary>
    /// This is the file name of the application executable.
    /// </summary>
    internal const string AppExeFilename = "Elsatia.exe";
}
