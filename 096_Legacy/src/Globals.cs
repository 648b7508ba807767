/// <summary>
/// Holds one assembly-internal string constant that identifies a XAML namespace.
/// </summary>
internal static class Globals
{
    /// <summary>
    /// Being const, the value is copied into each place that uses it at compile time.
    /// </summary>
    internal const string WpfXamlNamespace = "http://net.example/Schemas/Wpf";
}
