using System.Reflection;

#region Assembly attributes

[assembly: AssemblyTitle("PDF")]
[assembly: AssemblyDescription(ApplicationBuildInfo.Description)]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany(ApplicationBuildInfo.Company)]
[assembly: AssemblyProduct(ApplicationBuildInfo.Title)]
[assembly: AssemblyCopyright(ApplicationBuildInfo.Copyright)]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: AssemblyVersion(ApplicationBuildInfo.VersionNumber)]

#endregion

/// <summary>
/// General constants for this assembly
/// </summary>
internal static class Globals {
  /// <summary>
  /// XAML namespace URIs that map this assembly's types in markup.
  /// </summary>
  internal const string WpfXamlNamespace = "http://net.elsatia.example/Schemas/Wpf";
  internal const string I18nXamlNamespace = "http://net.elsatia.example/Schemas/Wpf/I18n";

  /// <summary>
  /// Version parts kept as strings so they can be used in constants and attributes.
  /// </summary>
  internal const string VersionMajor = "26";
  internal const string VersionMinor = "0";
  internal const string AppExeFilename = "Elsatia.exe";
}
