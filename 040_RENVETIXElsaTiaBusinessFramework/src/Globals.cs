// ReSharper disable once CheckNamespace
internal static class Globals
{
    /// <summary>
    /// Do not forget! The namespace has to be the same as in ATLAS.ti!
    /// </summary>
    internal const string WpfXamlNamespace = "http://schemas.example/Schemas/Wpf";

    /// <summary>
    /// Do not forget! The namespace has to be the same as in ATLAS.ti!
    /// </summary>
    internal const string I18nXamlNamespace = "http://schemas.example/Schemas/Wpf/I18n";

    /// <summary>
    /// Represents the major version of the product.
    /// </summary>
    /// <remarks>
    /// Use this constant to reference the major version number of the product.
    /// </remarks>
    internal const string VersionMajor = "26";

    /// <summary>
    /// The product version and release version, separated by a dot (but not the patch fix or minor numbers).
    /// </summary>
    /// <remarks>
    /// Use this constant to reference the product version number, including the release version (but not the patch fix or minor numbers) of the product.
    /// </remarks>
    internal const string VersionMinor = "0";

    /// <summary>
    /// Represents the filename of the main application executable.
    /// </summary>
    /// <remarks>
    /// Use this constant to reference the filename of the main application executable within the product's installation directory.
    /// </remarks>
    internal const string AppExeFilename = "Elsatia.exe";
}
