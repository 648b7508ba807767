/*
 * Shared constants: two XAML namespace identifiers, the major and minor version strings, and the
 * main executable's file name, all internal to the assembly.
 */
using System;

static class Globals
{
    internal const string WpfXamlNamespace = "http://net.elsatia.example/Schemas/Wpf";
    internal const string I18nXamlNamespace = "http://net.elsatia.example/Schemas/Wpf/I18n";

    /// <summary>
    /// Version for Project File and ATLAS.ti Product
    /// </summary>
    internal const string VersionMajor = "26";

    internal const string VersionMinor = "0";

    /// <summary>
    /// Executable Name ElsaTia.exe
    /// </summary>
    internal const string AppExeFilename = "Elsatia.exe";
}
