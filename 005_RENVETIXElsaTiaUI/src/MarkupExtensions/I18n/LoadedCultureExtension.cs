using System;
using System.Globalization;
using System.Windows.Markup;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.UI.Controls
{
    /// <summary>
    /// Gives the language of the culture whose user interface texts are loaded (the culture of
    /// <see cref="UiStrings"/>, else the current UI culture), for an element's Language, so numbers
    /// and dates are shown in that culture.
    /// </summary>
    [MarkupExtensionReturnType(typeof(XmlLanguage))]
    public class LoadedCultureExtension : MarkupExtension
    {
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            CultureInfo culture = UiStrings.Culture ?? CultureInfo.CurrentUICulture;
            return XmlLanguage.GetLanguage(culture.IetfLanguageTag);
        }
    }
}
