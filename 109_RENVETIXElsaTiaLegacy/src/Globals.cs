/// <summary>
/// Holds one internal string constant, visible throughout the assembly.
/// </summary>
internal static class Globals
{
    internal const string WpfXamlNamespace = "http://net.elsatia.com/Schemas/Wpf";
}
