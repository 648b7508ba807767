/*
 * A multi-value converter that yields true only when the first bound value is a non-empty Entity
 * array and the second is an Entity array holding at least one Group that is not smart. Every
 * other input, including unset bindings, yields false.
 */
using System.Globalization;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using System.Windows;
using System;
using System.Linq;


namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers
{
  public class GroupItemSelectionConverter : System.Windows.Data.IMultiValueConverter
  {
    public object Convert( object[] values, Type targetType, object parameter, CultureInfo culture )
    {
        if( values == null || values.Length != 2 ) {
            return false;
        }

        if( values[0] == DependencyProperty.UnsetValue || values[1] == DependencyProperty.UnsetValue ) {
            return false;
        }

        // First check that there is a non-empty Groups array as parameter
        var groupsArray = values[0] as Entity[];
        if (groupsArray == null || groupsArray.Length == 0)
        {
            return false;
        }

        // Then check that the selection contains at least one group that is not a smart group
        var selectedArray = values[1] as Entity[];
        if (selectedArray == null || selectedArray.Length == 0)
        {
            return false;
        }

        var selectedGroups = selectedArray.OfType<Group>();

        if (!selectedGroups.Any())
        {
            return false;

        }

        // Example: selecting one document and one smart group gives false, and adding one ordinary
        // group makes it true.
        return selectedGroups.Where(g => !g.IsSmart).Any();
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture )
    {
      // Only the source-to-target direction is supported; converting back throws.
      throw new NotImplementedException();
    }
  }
}
