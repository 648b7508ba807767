// Stand-in for the assembly attributes of the DevExpress WPF libraries: maps the XAML namespaces
// "http://schemas.devexpress.com/winfx/2008/xaml/..." that the pages use onto the CLR namespaces of
// this assembly.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/editors", "DevExpress.Xpf.Editors")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/charts", "DevExpress.Xpf.Charts")]
