/*
 * Returns one fixed template for every cell of a column, first copying that column's value from
 * the row into the container's Tag so the template can bind to it.
 */
using System.Data;
using System.Windows;
using System.Windows.Controls;

using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.ViewModels;

using DataGridRow = System.Windows.Controls.DataGridRow;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.CodeCooccurrenceTables
{
  public class CoocCellTemplateSelector : DataTemplateSelector
  {
    public DataTemplate Template { get; }

    public DataColumn Column { get; }

    public CoocCellTemplateSelector(DataTemplate template, DataColumn column)
    {
      Template = template;
      Column = column;
    }

    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {
      // A null item leaves Tag unchanged; any other item must be a DataRowView and the container a
      // FrameworkElement, or the casts throw.
      if (item != null)
      {
        ((FrameworkElement)container).Tag = ((DataRowView)item).Row[Column];
      }
      return Template;
    }
  }
}
