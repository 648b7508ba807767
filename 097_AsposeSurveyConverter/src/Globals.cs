/// <summary>
/// Holds one internal constant naming the WPF XAML namespace.
/// </summary>
static class Globals
{
    internal const string WpfXamlNamespace =
        "http://net.elsatia.com/Schemas/Wpf";
}
