using System;
using System.Windows.Markup;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.UI.Controls
{
    /// <summary>
    /// Gives the text of the <see cref="UiStrings"/> entry named by <see cref="Id"/>, in the culture
    /// that <see cref="UiStrings"/> uses.
    /// </summary>
    [MarkupExtensionReturnType(typeof(string))]
    public class UiStringContainerExtension : MarkupExtension
    {
        /// <summary>
        /// The name of the <see cref="UiStrings"/> entry.
        /// </summary>
        public string Id { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Id == null)
                return null;

            return UiStrings.ResourceManager.GetString(Id, UiStrings.Culture);
        }
    }
}
