using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport;

internal class RichEditDestinationParameters
{
	/// <summary>
	/// Shared instance that only ever holds the constructor defaults. The getters read their
	/// fallback names from it, so a blank property can never resolve to another blank value.
	/// </summary>
	private static readonly RichEditDestinationParameters FallbackParameters = new();

	public FontSize DefaultFontSize { get; set; }
	
	/// <summary>
	/// Name of the font that provides the best readability for the user interface.
	/// </summary>
	/// <remarks> We can't use the MessageFontFamily from System.Windows.SystemFonts (that we use for the UI), because it is different for CS and BS. However for each platform we can defined the best-suited font family for the user interface.</remarks>
	public string? GenericUserInterfaceFontName { get; set; }

	public string? GenericSerifFontName { get; set; }

	public string? GenericSansSerifFontName { get; set; }

	public string? GenericMonospaceFontName { get; set; }

	public string? GenericBiDirectionalFontName { get; set; }

	/// <summary>
	/// Optional, so callers must handle null.
	/// </summary>
	public IListStyleModelManager? ListStyleModelManager { get; set; }

	/// <summary>
	/// These defaults also serve as the fallback values for every getter, so changing one here
	/// changes what blank settings resolve to.
	/// </summary>
	public RichEditDestinationParameters()
	{
		DefaultFontSize = FontSize.Default;
		GenericUserInterfaceFontName = "Segoe UI".NlsNeutral();
		GenericSerifFontName = "Times New Roman".NlsNeutral();
		GenericSansSerifFontName = "Arial".NlsNeutral();
		GenericMonospaceFontName = "Courier New".NlsNeutral();
		GenericBiDirectionalFontName = "Arial".NlsNeutral();
	}

	public string GetGenericUserInterfaceFontName()
	{
		// Null, empty or whitespace-only names fall back to the constructor default, so callers
		// always get a usable font name. The null-forgiving operator relies on the fallback
		// instance never being modified.
		return string.IsNullOrWhiteSpace(GenericUserInterfaceFontName) ? FallbackParameters.GenericUserInterfaceFontName! : GenericUserInterfaceFontName;
	}

	public string GetGenericSerifFontName()
	{
		return string.IsNullOrWhiteSpace(GenericSerifFontName) ? FallbackParameters.GenericSerifFontName! : GenericSerifFontName;
	}

	public string GetGenericSansSerifFontName()
	{
		return string.IsNullOrWhiteSpace(GenericSansSerifFontName) ? FallbackParameters.GenericSansSerifFontName! : GenericSansSerifFontName;
	}

	public string GetGenericMonospaceFontName()
	{
		return string.IsNullOrWhiteSpace(GenericMonospaceFontName) ? FallbackParameters.GenericMonospaceFontName! : GenericMonospaceFontName;
	}

	public string GetGenericBiDirectionalFontName()
	{
		return string.IsNullOrWhiteSpace(GenericBiDirectionalFontName) ? FallbackParameters.GenericBiDirectionalFontName! : GenericBiDirectionalFontName;
	}
}
