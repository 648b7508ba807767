/// <summary>
/// Holds two internal constant URI strings, which are inlined at compile time wherever they are
/// referenced.
/// </summary>
internal static class Globals
{
    internal const string WpfXamlNamespace = "http://net.elsatia.com/Schemas/Wpf";
    internal const string I18nXamlNamespace = "http://net.elsatia.com/Schemas/Wpf/I18n";
}
