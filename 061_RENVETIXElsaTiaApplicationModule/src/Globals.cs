/*
 * Shared constants: the WPF and I18n XAML namespace identifiers, the major and minor version
 * strings, and the application executable file name.
 */
using System;

internal static class Globals
{
	internal const String WpfXamlNamespace = "http://net.elsatia.com/Schemas/Wpf";

	internal const String I18nXamlNamespace = "http://net.elsatia.com/Schemas/Wpf/I18n";

	internal const String VersionMajor = "26";

	internal const String VersionMinor = "0";

    internal const String AppExeFilename = "Elsatia.exe";
}
