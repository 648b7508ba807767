internal static class Globals
  {
#region
    /// <summary>
    /// These XAML namespace identifiers are matched as exact strings, so any change must also be
    /// made in the XAML files that use them.
    /// </summary>
    internal const string WpfXamlNamespace = "http://schemas.wpf.example/Schemas/Wpf";
    /// <summary>
    /// XAML namespace for I18N attributes
    /// </summary>
    internal const string I18nXamlNamespace = "http://schemas.wpf.example/Schemas/Wpf/I18n";
    /// <summary>
    /// Version (Major)
    /// </summary>
    internal const string VersionMajor = "26";
    /// <summary>
    /// Version (Minor)
    /// </summary>
    internal const string VersionMinor = "0";
    /// <summary>
    /// Name of the main application executable file.
    /// </summary>
    internal const string AppExeFilename = "Elsatia.exe";
#endregion
  }
