// Stand-in for the XAML behaviors library's assembly attributes: maps the XAML namespace
// "http://schemas.microsoft.com/xaml/behaviors" onto the CLR namespace Microsoft.Xaml.Behaviors.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/xaml/behaviors", "Microsoft.Xaml.Behaviors")]
[assembly: XmlnsPrefix("http://schemas.microsoft.com/xaml/behaviors", "b")]
