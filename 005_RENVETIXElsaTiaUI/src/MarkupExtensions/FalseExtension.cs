/*
 * A XAML markup extension that always yields boolean false, returning one boxed object created
 * once so no use allocates a new one.
 */
using System;
using System.Windows.Markup;

namespace RENVETIX.ElsaTia.UI.MarkupExtensions
{
    [MarkupExtensionReturnType(typeof(Boolean))]
    public class FalseExtension : MarkupExtension
    {
        private static readonly Object BoxedValue = false;

        public FalseExtension()
        {
        }

        public override Object ProvideValue(IServiceProvider serviceProvider)
        {
            return BoxedValue;
        }
    }
}
