// Stand-in for the font list of the office controls (DevExpress.Xpf.Office.UI): the font families
// installed on the system, by the name shown to the user.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Markup;
using System.Windows.Media;

namespace DevExpress.Xpf.Office.UI
{
	/// <summary>The font families that the font pickers offer.</summary>
	public static class FontManager
	{
		/// <summary>
		/// The names of the installed font families in the user interface's language (the family's
		/// own name where it has none in that language), sorted and each once.
		/// </summary>
		public static IEnumerable<string> GetLocalizedFontNames() =>
			Fonts.SystemFontFamilies.Select(GetLocalizedName).Distinct().OrderBy(name => name, System.StringComparer.CurrentCultureIgnoreCase).ToList();

		/// <summary>The font family named <paramref name="name"/>.</summary>
		public static FontFamily GetFontFamily(string name) =>
			Fonts.SystemFontFamilies.FirstOrDefault(family => GetLocalizedName(family) == name || family.Source == name) ?? new FontFamily(name);

		private static string GetLocalizedName(FontFamily family) =>
			family.FamilyNames.TryGetValue(XmlLanguage.GetLanguage(CultureInfo.CurrentUICulture.IetfLanguageTag), out var name) ? name : family.Source;
	}
}
