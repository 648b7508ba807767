/*
 * An immutable grouping option for a list view, holding a display label plus the column and sort
 * names given at construction.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Controls.Lists;

public class ListViewGrouping
{
    public UiString Label { get; }

    public string ColumnName { get; }

    public string SortName { get; }

    public ListViewGrouping(UiString label, string column, string sort)
    {
        Label = label;
        ColumnName = column;
        SortName = sort;
    }
}
