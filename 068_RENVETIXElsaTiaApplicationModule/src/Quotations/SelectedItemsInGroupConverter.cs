/*
 * Picks the font weight for a tag row in the quotations manager: bold when any selected quotation
 * belongs to that tag.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Quotations
{
    public class SelectedItemsInGroupConverter : IMultiValueConverter
    {
        /// <summary>
        /// values[0] must be the tag view model; a missing tag, owner or selection yields Normal.
        /// Membership is decided by the owner's ItemInGroupPredicate, so two selected quotations
        /// with one in the tag give Bold.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, global::System.Globalization.CultureInfo culture)
        {
            var groupModel = values[0] as QuotationsManagerTagViewModel;
            if (groupModel == null) return FontWeights.Normal;
            var mangerViewModel = groupModel.Owner;
            if (mangerViewModel == null) return FontWeights.Normal;
            var selectedQuotations = mangerViewModel.SelectedItems;
            if (!selectedQuotations.Any()) return FontWeights.Normal;
            
            bool isQuotationInGroup(QuotationsManagerQuotationViewModel quotationViewModel) =>
                mangerViewModel.ItemInGroupPredicate(quotationViewModel, groupModel);
            
            return selectedQuotations.Any(isQuotationInGroup) ? FontWeights.Bold : FontWeights.Normal;

        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, global::System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
