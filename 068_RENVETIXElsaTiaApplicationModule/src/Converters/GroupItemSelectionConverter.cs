/*
 * Multi-binding converter that is true only when both bound values hold entities and the second
 * set contains at least one non-smart Group. Each value may be a sequence of entity view models,
 * from which the non-null entities are taken, or an Entity array; anything else counts as nothing.
 * A wrong value count, unset values or empty sets all give false.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Converters
{
  public class GroupItemSelectionConverter : IMultiValueConverter
  {
    #region Implementation of IMultiValueConverter

    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
      if (values == null || values.Length != 2)
      {
        return false;
      }

      if (values[0] == DependencyProperty.UnsetValue || values[1] == DependencyProperty.UnsetValue)
      {
        return false;
      }

      // The first value's entities are only checked for presence; what they are never affects the
      // result.
      Entity[] selectedEntities = GetEntities(values[0]);
      if (selectedEntities == null || selectedEntities.Length == 0)
      {
        return false;
      }

      Entity[] applicableForSelection = GetEntities(values[1]);
      if (applicableForSelection == null || applicableForSelection.Length == 0)
      {
        return false;
      }

      IEnumerable<Group> groups = applicableForSelection.OfType<Group>();
      if (!groups.Any())
      {
        return false;
      }

      // Smart groups are excluded. For example, two smart groups give false, and adding one
      // ordinary group makes the result true.
      return groups.Where(g => !g.IsSmart).Any();
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// A view-model sequence is tried before an Entity array. Null view models and ones without an
    /// entity are skipped, so a list holding only such items becomes an empty array, not null.
    /// </summary>
    private Entity[] GetEntities(object value)
    {
      var selected = value as IEnumerable<IEntityViewModel>;
      if (selected != null)
      {
        return selected.Where(vm => vm != null && vm.Entity != null).Select(vm => vm.Entity).ToArray();
      }
      return value as Entity[];
    }

    #endregion
  }
}
