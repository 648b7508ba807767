/*
 * Maps many CLR namespaces of this assembly onto one shared XAML namespace URI, plus the root
 * namespace onto a second, internationalization URI. With this mapping, XAML can reach types from
 * any listed namespace through a single prefix bound to the URI, instead of one clr-namespace
 * mapping per namespace. A namespace not listed here is still reachable only through a
 * clr-namespace mapping. The URIs come from Globals because attribute arguments must be
 * compile-time constants.
 */
using System.Windows.Markup;

[assembly: XmlnsDefinition(Globals.WpfXamlNamespace, "RENVETIX.ElsaTia.ApplicationModules.Common")]
[assembly: XmlnsDefinition(Globals.I18nXamlNamespace, "RENVETIX.ElsaTia.ApplicationModules.Common")]
[assembly:XmlnsDefinition(Globals.WpfXamlNamespace,"RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments")]
[assembly:XmlnsDefinition(Globals.WpfXamlNamespace,"RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Transcripts")]
[assembly:XmlnsDefinition(Globals.WpfXamlNamespace,"RENVETIX.ElsaTia.ApplicationModules.Common.CaseClassifications")]
[assembly:XmlnsDefinition(Globals.WpfXamlNamespace,"RENVETIX.ElsaTia.ApplicationModules.Common.CaseClassifications.Popups")]

[assembly: XmlnsDefinition(Globals.WpfXamlNamespace, "RENVETIX.ElsaTia.ApplicationModules.Common.Controls")]
[assembly: XmlnsDefinition(Globals.WpfXamlNamespace,
    "RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding")]
[assembly: XmlnsDefinition(Globals.WpfXamlNamespace,
    "RENVETIX.ElsaTia.ApplicationModules.Common.Controls.Tours")]
[assembly:XmlnsDefinition(Globals.WpfXamlNamespace,"RENVETIX.ElsaTia.ApplicationModules.Common.Controls.Tours.Popups")]

[assembly:XmlnsDefinition(Globals.WpfXamlNamespace,"RENVETIX.ElsaTia.ApplicationModules.Common.DDForm")]
[assembly:XmlnsDefinition(Globals.WpfXamlNamespace,"RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs")]
[assembly:XmlnsDefinition(Globals.WpfXamlNamespace,"RENVETIX.ElsaTia.ApplicationModules.Common.Discover")]

[assembly: XmlnsDefinition(Globals.WpfXamlNamespace, "RENVETIX.ElsaTia.ApplicationModules.Common.ColorMaps")]
[assembly: XmlnsDefinition(Globals.WpfXamlNamespace, "RENVETIX.ElsaTia.ApplicationModules.Common.ManagerModule")]
[assembly: XmlnsDefinition(Globals.WpfXamlNamespace, "RENVETIX.ElsaTia.ApplicationModules.Common.Converters")]
[assembly:XmlnsDefinition(Globals.WpfXamlNamespace,"RENVETIX.ElsaTia.ApplicationModules.Common.Geography")]
[assembly:XmlnsDefinition(Globals.WpfXamlNamespace,"RENVETIX.ElsaTia.ApplicationModules.Common.Geography.Excel")]
[assembly:XmlnsDefinition(Globals.WpfXamlNamespace,"RENVETIX.ElsaTia.ApplicationModules.Common.Geography.GeoPoints")]
[assembly:XmlnsDefinition(Globals.WpfXamlNamespace,"RENVETIX.ElsaTia.ApplicationModules.Common.Geography.Hyperlinks")]
[assembly:XmlnsDefinition(Globals.WpfXamlNamespace,"RENVETIX.ElsaTia.ApplicationModules.Common.Geography.Quotations")]
[assembly: XmlnsDefinition(Globals.WpfXamlNamespace, "RENVETIX.ElsaTia.ApplicationModules.Common.Library")]
[assembly: XmlnsDefinition(Globals.WpfXamlNamespace,
    "RENVETIX.ElsaTia.ApplicationModules.Common.NetworkViewEditor.Content")]
[assembly: XmlnsDefinition(Globals.WpfXamlNamespace,
    "RENVETIX.ElsaTia.ApplicationModules.Common.NetworkViewEditor.Content.Progamatic")]
[assembly: XmlnsDefinition(Globals.WpfXamlNamespace,
    "RENVETIX.ElsaTia.ApplicationModules.Common.NetworkViewEditor.Content.Shapes")]
[assembly: XmlnsDefinition(Globals.WpfXamlNamespace,
    "RENVETIX.ElsaTia.ApplicationModules.Common.NetworkViewEditor.Gallery")]
[assembly: XmlnsDefinition(Globals.WpfXamlNamespace, "RENVETIX.ElsaTia.ApplicationModules.Common.Converters")]
[assembly:
    XmlnsDefinition(Globals.WpfXamlNamespace, "RENVETIX.ElsaTia.ApplicationModules.Common.QueryModel")]
[assembly: XmlnsDefinition(Globals.WpfXamlNamespace,
    "RENVETIX.ElsaTia.ApplicationModules.Common.RedundantCodings")]
[assembly: XmlnsDefinition(Globals.WpfXamlNamespace,
    "RENVETIX.ElsaTia.ApplicationModules.Common.Reports")]
[assembly: XmlnsDefinition(Globals.WpfXamlNamespace,
    "RENVETIX.ElsaTia.ApplicationModules.Common.SimpleListReport")]
[assembly: XmlnsDefinition(Globals.WpfXamlNamespace,
    "RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery")]
[assembly: XmlnsDefinition(Globals.WpfXamlNamespace,
    "RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery.ResultValues")]
[assembly: XmlnsDefinition(Globals.WpfXamlNamespace,
    "RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery.StartPage")]
[assembly: XmlnsDefinition(Globals.WpfXamlNamespace, "RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher")]

/// <summary>
/// Declared in the global namespace, so the assembly attributes above can name Globals without a
/// using directive; internal members keep the constants inside this assembly.
/// </summary>
static class Globals
{
    /// <summary>
    /// These strings are identifiers that must match the xmlns values used in XAML exactly;
    /// changing one breaks every XAML file that uses the old value.
    /// </summary>
    internal const string WpfXamlNamespace = "http://net.vendor.example/Schemas/Wpf";
    internal const string I18nXamlNamespace = "http://net.vendor.example/Schemas/Wpf/I18n";
    /// <summary>
    /// Version parts are kept as strings, so they can be joined into other constant strings.
    /// </summary>
    internal const string VersionMajor = @"26";
    internal const string VersionMinor = @"0";
    /// <summary>
    /// The executable file name is kept as a constant, so its uses stay in sync.
    /// </summary>
    internal const string AppExeFilename = @"Elsatia.exe";
}
