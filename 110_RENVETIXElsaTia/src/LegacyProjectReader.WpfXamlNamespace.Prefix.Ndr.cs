/// <summary>
/// Holds the WPF XAML namespace URI as a constant, inlined into callers.
/// </summary>
static class Globals {

    internal const string WpfXamlNamespace = "http://net.elsatia.com/Schemas/Wpf";
}
