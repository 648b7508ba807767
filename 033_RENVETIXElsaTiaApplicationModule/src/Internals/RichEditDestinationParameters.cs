/*
 * Holds the default font size, the generic font names and the lookup objects that a
 * RichEditDestination reads through its Parameters. The constructor fills every generic font name
 * and the default size, and callers may then overwrite any property, including with null or
 * whitespace. Each Get...FontName method returns its property unless that property is blank; a
 * blank property falls back to a private static instance that keeps the constructor values.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Model.Text;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals
{
	internal class RichEditDestinationParameters
	{
		/// <summary>
		/// Built by the same constructor and used only inside this class, so its names keep the
		/// constructor values and serve as the fallback for every getter below.
		/// </summary>
		private static readonly RichEditDestinationParameters FallbackParameters = new RichEditDestinationParameters();

		public FontSize DefaultFontSize { get; set; }

		public string GenericUserInterfaceFontName { get; set; }

		public string GenericSerifFontName { get; set; }

		public string GenericSansSerifFontName { get; set; }

		public string GenericMonospaceFontName { get; set; }

		public string GenericBiDirectionalFontName { get; set; }

		public ITextLookupTable TextLookupTable { get; set; }

		public IDocumentPositionTableOwner DocumentPositionTableOwner { get; set; }

		public RichEditDestinationParameters()
		{
			DefaultFontSize = FontSize.Default;
			GenericUserInterfaceFontName = "Segoe UI".NlsNeutral();
			GenericSerifFontName = "Times New Roman".NlsNeutral();
			GenericSansSerifFontName = "Arial".NlsNeutral();
			GenericMonospaceFontName = "Courier New".NlsNeutral();
			GenericBiDirectionalFontName = "Arial".NlsNeutral();
		}

		/// <summary>
		/// Example: setting GenericUserInterfaceFontName to whitespace makes this return the
		/// constructor's UI font name. Any non-blank value is returned unchanged, even one naming a
		/// font that is not installed.
		/// </summary>
		public string GetGenericUserInterfaceFontName()
		{
			return string.IsNullOrWhiteSpace(GenericUserInterfaceFontName) ? FallbackParameters.GenericUserInterfaceFontName : GenericUserInterfaceFontName;
		}

		public string GetGenericSerifFontName()
		{
			return string.IsNullOrWhiteSpace(GenericSerifFontName) ? FallbackParameters.GenericSerifFontName : GenericSerifFontName;
		}

		public string GetGenericSansSerifFontName()
		{
			return string.IsNullOrWhiteSpace(GenericSansSerifFontName) ? FallbackParameters.GenericSansSerifFontName : GenericSansSerifFontName;
		}

		public string GetGenericMonospaceFontName()
		{
			return string.IsNullOrWhiteSpace(GenericMonospaceFontName) ? FallbackParameters.GenericMonospaceFontName : GenericMonospaceFontName;
		}

		public string GetGenericBiDirectionalFontName()
		{
			return string.IsNullOrWhiteSpace(GenericBiDirectionalFontName) ? FallbackParameters.GenericBiDirectionalFontName : GenericBiDirectionalFontName;
		}
	}
}
