/// <summary>
/// Holds one internal string constant, named as a WPF XAML namespace identifier.
/// </summary>
internal static class Globals
{
	internal const string WpfXamlNamespace = "http://net.vendor.example/Schemas/Wpf";
}
