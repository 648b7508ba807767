/*
 * Maps several CLR namespaces of this assembly and its UI libraries onto two XAML namespace URIs,
 * so XAML can reach ribbon, control, user control and localization extension types through one
 * prefix each. Globals repeats those URIs and holds the version parts and executable file name as
 * compile-time constants.
 */
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://net.vendor.example/Schemas/Wpf", "RENVETIX.ElsaTia.ApplicationModules.ExportCommentsImport")]
[assembly: XmlnsDefinition("http://net.vendor.example/Schemas/Wpf", "RENVETIX.ElsaTia.UI.Ribbons")]
[assembly: XmlnsDefinition("http://net.vendor.example/Schemas/Wpf", "RENVETIX.ElsaTia.UI")]
[assembly: XmlnsDefinition("http://net.vendor.example/Schemas/Wpf", "RENVETIX.ElsaTia.UI.Usercontrols")]
[assembly: XmlnsDefinition("http://net.vendor.example/Schemas/Wpf/I18n", "RENVETIX.ElsaTia.I18N.Extensions")]
[assembly: XmlnsDefinition("http://net.vendor.example/Schemas/Wpf/I18n", "RENVETIX.ElsaTia.UI.Extensions")]

internal static class Globals
{
    internal const string WpfXamlNamespace = "http://net.vendor.example/Schemas/Wpf";
    internal const string I18nXamlNamespace = "http://net.vendor.example/Schemas/Wpf/I18n";
    internal const string VersionMajor = "26";
    internal const string VersionMinor = "0";
    internal const string AppExeFilename = "Elsatia.exe";
}
