using System.IO; // File
using System.Runtime.InteropServices; // Marshal

internal static class Globals
{
    /// <summary>
    /// XAML namespace for the WPF controls.
    /// </summary>
    internal const string WpfXamlNamespace = "http://net.elsatia.com/Schemas/Wpf";

    /// <summary>
    /// XAML namespace for the I18n markup.
    /// </summary>
    internal const string I18nXamlNamespace = (WpfXamlNamespace + "/I18n");

    /// <summary>
    /// Major version of the product.
    /// </summary>
    internal const string VersionMajor = "26";

    /// <summary>
    /// Minor version of the product.
    /// </summary>
    internal const string VersionMinor = "0";

    ///<summary>
    /// ElsaTia.exe
    ///</summary>
    internal const string AppExeFilename = "Elsatia.exe";
}
