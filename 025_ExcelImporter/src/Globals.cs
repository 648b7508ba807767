/*
 * Holds assembly-wide constants: two XAML namespace identifiers, version parts and the application
 * executable name.
 */
#region Using Directives

using RENVETIX.ElsaTia.AsposeExtensions;
using RENVETIX.ElsaTia.Common;

#endregion

internal static class Globals
{
	#region Constants and Fields

	/// <summary>
	/// XAML matches namespace URIs as exact strings, so any edit must be mirrored wherever these
	/// are mapped.
	/// </summary>
	internal const string WpfXamlNamespace = "http://net.elsatia.com/Schemas/Wpf";
	internal const string I18nXamlNamespace = "http://net.elsatia.com/Schemas/Wpf/I18n";

	internal const string VersionMajor = "26";
	internal const string VersionMinor = "0";
	internal const string AppExeFilename = "Elsatia.exe";

	#endregion
}
