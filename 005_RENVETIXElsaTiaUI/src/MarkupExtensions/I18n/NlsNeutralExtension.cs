/*
 * A markup extension that passes its Text through without any resource lookup. It wraps the text
 * via UiString() only when UiStringExtension reports that the target property has the UiString
 * type; otherwise it returns the string, or null, as given.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Markup;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.MarkupExtensions.I18n
{
    public class NlsNeutralExtension : MarkupExtension
    {
        [ConstructorArgument("text")]
        public string? Text { get; set; }

        public NlsNeutralExtension()
        {
        }

        public NlsNeutralExtension(string? text)
        {
            Text = text;
        }

        public override Object? ProvideValue(IServiceProvider serviceProvider)
        {
            if (UiStringExtension.IsTargetPropertyUiString(serviceProvider))
            {
                return Text.UiString();
            }

            return Text;
        }
    }
}
