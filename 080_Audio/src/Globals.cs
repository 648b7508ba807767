/// <summary>
/// Constants shared within this assembly. The naming rule is suppressed so that names match the
/// values they stand for.
/// </summary>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Pascal case here makes it easier to match it to the constant they represent.")]
internal static class Globals
{
    // Xaml
    internal const string WpfXamlNamespace     = "http://schemas.example/Wpf";
    internal const string I18nXamlNamespace    = "http://schemas.example/Wpf/I18n";

    /// <summary>
    /// The version parts are kept as strings, not numbers.
    /// </summary>
    internal const string VersionMajor         = "26";
    internal const string VersionMinor         = "0";

    // Runtime Constants
    internal const string AppExeFilename       = "Elsatia.exe";
}
