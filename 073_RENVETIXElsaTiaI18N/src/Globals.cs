#pragma warning disable CA1050
/// <summary>
/// The App's global attributes
/// </summary>
internal static class Globals
{
	// ReSharper disable InconsistentNaming
	internal const string WpfXamlNamespace = @"http://net.schemas.example/Schemas/Wpf";
	internal const string I18nXamlNamespace = @"http://net.schemas.example/Schemas/Wpf/I18n";
	internal const string VersionMajor = @"26";
	internal const string VersionMinor = @"0";
	internal const string AppExeFilename = @"Elsatia.exe";
	// ReSharper restore InconsistentNaming
}
#pragma warning restore
