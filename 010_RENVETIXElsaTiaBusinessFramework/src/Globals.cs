// ReSharper disable once CheckNamespace
internal static class Globals
{
    internal const string WpfXamlNamespace = "http://net.elsatia.com/Schemas/Wpf";
    internal const string I18nXamlNamespace = "http://net.elsatia.com/Schemas/Wpf/I18n";

    // the major version number of the Elsatia application assembly
    internal const string VersionMajor = "26";    

    // the minor version number of the Elsatia application assembly
    internal const string VersionMinor = "0";

    // the filename of the .NET portable executable file
    internal const string AppExeFilename = "Elsatia.exe";
}
