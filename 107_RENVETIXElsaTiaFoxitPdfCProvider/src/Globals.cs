/// <summary>
/// Holds one internal string constant that the whole assembly can use.
/// </summary>
static class Globals
{
	internal const string WpfXamlNamespace = "http://net.example/Schemas/Wpf";
}
