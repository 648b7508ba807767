using Microsoft.Win32;

// ReSharper disable once CheckNamespace
// ReSharper disable once InconsistentNaming
static class Globals
{
	// NOTE: Never change these, older project files will contain this namespace!
	internal const string WpfXamlNamespace = "http://net.elsatia.example/Schemas/Wpf";
	/// <summary>
	/// Both namespace strings are matched as exact text, so the same rule applies to this one.
	/// </summary>
	internal const string I18nXamlNamespace = "http://net.elsatia.example/Schemas/Wpf/I18n";

	/// NOTE: All changes to these will render project files OBSOLETE!
	internal const string VersionMajor = "26";
	internal const string VersionMinor = "0";
	internal const string AppExeFilename = "Elsatia.exe";
} 
