/*
 * A XAML markup extension that always yields boolean true, returning the same boxed object,
 * allocated once, on every call.
 */
using System.Windows.Markup;
using System;

namespace RENVETIX.ElsaTia.UI.MarkupExtensions
{
    [MarkupExtensionReturnType(typeof(Boolean))]
    public class TrueExtension : MarkupExtension
    {
        private static readonly Object BoxedValue = true;

        public TrueExtension()
        {
        }

        public override Object ProvideValue(IServiceProvider serviceProvider)
        {
            return BoxedValue;
        }
    }
}
