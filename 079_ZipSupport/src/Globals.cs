/// <summary>
/// Holds shared constants: two XAML namespace strings, a major and minor version, and the
/// executable's file name.
/// </summary>
internal static class Globals
{
	internal const string WpfXamlNamespace = "http://net.elsatia.com/Schemas/Wpf";
	internal const string I18nXamlNamespace = "http://net.elsatia.com/Schemas/Wpf/I18n";
	internal const string VersionMajor = "26";
	internal const string VersionMinor = "0";
	internal const string AppExeFilename = "Elsatia.exe";
}
