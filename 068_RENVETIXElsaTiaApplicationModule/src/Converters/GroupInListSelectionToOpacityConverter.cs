/*
 * Dims a group row in a ListView to 0.7 opacity when the owning list's LegacyManagerViewModel has
 * selected items and none of them belongs to that group. Every other case yields full opacity 1.0.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Converters
{
    public class GroupInListSelectionToOpacityConverter: IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Expects exactly two bound values: values[0] is the group entity and values[1] is the
            // ListViewItem container. Any other shape leaves the row opaque.
            if(values == null || values.Length != 2) return 1.0;

            var listBoxItem = values[1] as ListViewItem;
            if(listBoxItem == null) return 1.0;
            // The manager comes from the owning ItemsControl's DataContext, not from the item's
            // own DataContext.
            var listBox = ItemsControl.ItemsControlFromItemContainer(listBoxItem);
            if(listBox == null) return 1.0;
            var manager = listBox.DataContext as LegacyManagerViewModel;
            if(manager == null) return 1.0;
            
            var selectedKodierungen = manager.SelectedItems;
            if(selectedKodierungen == null || selectedKodierungen.Count == 0) return 1.0;
            var group = values[0] as Model.CoreModel.Entity;
            if(group == null) return 1.0;
            if (selectedKodierungen.Any(doc => manager.ItemInGroupPredicate(doc, group))) return 1.0; // not transparent if collection contains doc
            return 0.7;
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
