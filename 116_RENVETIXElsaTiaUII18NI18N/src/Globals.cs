/// <summary>
/// Holds two internal XAML namespace URIs; the I18n one extends the Wpf path.
/// </summary>
internal static class Globals
{
    internal const string WpfXamlNamespace = "http://net.appcore.example/Schemas/Wpf";
    internal const string I18nXamlNamespace = "http://net.appcore.example/Schemas/Wpf/I18n";
}
