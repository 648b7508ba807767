/// <summary>
/// Static holder for the XML namespace URI used in WPF XAML.
/// </summary>
internal static class Globals
{
    internal const string WpfXamlNamespace = "http://net.elsatia.com/Schemas/Wpf";
}
