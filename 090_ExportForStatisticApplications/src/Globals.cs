using System.Windows.Markup;
using System.Windows;


#region globals used in several classes

/// <summary>
/// Namespace usable in all .cs and .xaml files.
/// For .cs files don't forget to import the global:
/// using <ProjectName>;
/// </summary>
static class Globals
{
    #region public const

    internal const string WpfXamlNamespace = "http://net.elsatia.com/Schemas/Wpf";
    internal const string I18nXamlNamespace = "http://net.elsatia.com/Schemas/Wpf/I18n";

    /// <summary>
    /// Kept as const strings so they can be combined into attribute arguments, which accept only
    /// constants.
    /// </summary>
    internal const string VersionMajor = "26";

    internal const string VersionMinor = "0";

    internal const string AppExeFilename = "Elsatia.exe";

    #endregion
}

#endregion
