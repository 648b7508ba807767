/// <summary>
/// A class that contains global constants and variables.
/// </summary>
internal static class Globals {
  /// <summary>
  /// These values are compiled into callers as constants, so changing them requires rebuilding
  /// every assembly that uses them.
  /// </summary>
  internal const string WpfXamlNamespace = "http://net.product.example/Schemas/Wpf";
  internal const string I18nXamlNamespace = "http://net.product.example/Schemas/Wpf/I18n";
  internal const string VersionMajor = "26";
  internal const string VersionMinor = "0";
  internal const string AppExeFilename = "Elsatia.exe";
}
