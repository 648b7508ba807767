// Stand-in for the Fluent ribbon library's assembly attributes: maps the XAML namespace
// "urn:fluent-ribbon" onto the CLR namespace Fluent of this assembly.
using System.Windows.Markup;

[assembly: XmlnsDefinition("urn:fluent-ribbon", "Fluent")]
