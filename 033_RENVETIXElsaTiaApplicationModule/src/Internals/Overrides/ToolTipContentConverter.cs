/*
 * Value converter that also serves as its own XAML markup extension and trims a SuperTipControl's
 * SuperTip to its first item. Other values, and tips with one item or none, are returned
 * unchanged. ProvideValue hands every XAML use the same static instance. The item list of the
 * passed control is changed in place.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using DevExpress.Xpf.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides
{
    public class ToolTipContentConverter : MarkupExtension, IValueConverter
    {
        /// <summary>
        /// Created on the first ProvideValue call and shared afterwards.
        /// </summary>
        private static ToolTipContentConverter instance;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value is not SuperTipControl superTipControl || superTipControl.SuperTip.Items.Count <= 1)
            {
                return value;
            }
            // The first item is kept, the list is cleared, and the item is re-added. Three items
            // become one.
            var firstItem = superTipControl.SuperTip.Items[0];
            superTipControl.SuperTip.Items.Clear();
            superTipControl.SuperTip.Items.Add(firstItem);
            return superTipControl;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only. Converting back always throws.
            throw new NotSupportedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (instance == null)
            {
                instance = new ToolTipContentConverter();
            }
            return instance;
        }
    }
}
