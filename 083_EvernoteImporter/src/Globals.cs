/*
 * Shared constants: the XAML namespace URIs that AssemblyInfo maps to this module's namespaces,
 * plus version parts and the executable name.
 */
using System;

static class Globals {
    internal const String WpfXamlNamespace = "http://net.elsatia.com/Schemas/Wpf";
    internal const String I18nXamlNamespace = "http://net.elsatia.com/Schemas/Wpf/I18n";

    internal const String VersionMajor = "26";
    internal const String VersionMinor = "0";

    internal const String AppExeFilename = "Elsatia.exe";
}
