/*
 * Project-wide constants: XAML namespace identifiers and application setup values such as version
 * parts and the executable name.
 */
#region


#endregion

// ReSharper disable once CheckNamespace
internal static class Globals
{
  #region Project

  internal const string WpfXamlNamespace = @"http://net.elsatia.example/Schemas/Wpf";
  /// <summary>
  /// Built from WpfXamlNamespace, so changing that value changes both.
  /// </summary>
  internal const string I18nXamlNamespace = WpfXamlNamespace + @"/I18n";

  #endregion

  #region AppSetup

  internal const string VersionMajor = "26";

  internal const string VersionMinor = "0";

  internal const string AppExeFilename = @"Elsatia.exe";

  #endregion
}
