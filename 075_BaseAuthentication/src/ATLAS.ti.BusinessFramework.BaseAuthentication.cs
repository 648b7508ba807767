/// <summary>
/// Holds two constant namespace strings, a general one and an I18n one, for XAML use.
/// </summary>
internal static class Globals
    {
        internal const string WpfXamlNamespace = "http://net.atlasti.com/Schemas/Wpf";
        internal const string I18nXamlNamespace = "http://net.atlasti.com/Schemas/Wpf/I18n";
    }
