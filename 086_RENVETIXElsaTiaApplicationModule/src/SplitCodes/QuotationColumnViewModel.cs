/*
 * Names one column of the split-codes grid. SetMinWidth raises a column narrower than the shared
 * MinColumnWidth to that width and leaves wider columns alone.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.SplitCodes
{
  public class QuotationColumnViewModel : DependencyObject
  {

    public static int MinColumnWidth { get; set; }

    public static void SetMinWidth(ListView listView, GridViewColumn column) 
    {
      var minWidth = MinColumnWidth;

      {
        if (column.Width < minWidth)
        {
          column.Width = minWidth;
        }
      }
    }

    public string Name { get; private set; }

    public QuotationColumnViewModel(string name)
    {
      Name = name;
    }
  }
}
