/*
 * List view for ConceptViewModel items. Its quick search matches a case-insensitive substring of
 * ContextName in the current culture; null names and other item types never match. Each column
 * click keeps the base behavior and also stores that column and its direction as the default sort.
 */
using System;
using System.Windows.Controls;
using RENVETIX.ElsaTia.UI.Controls.Lists;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Concepts;

/// <summary>
/// Interaction logic for ConceptsListView.xaml
/// </summary>
public partial class ConceptsListView : GenericListView
{
    public ConceptsListView()
    {
        InitializeComponent();
    }
    
    public override Type ItemType => typeof(ConceptViewModel);

    protected override Predicate<object> GetSimpleSearchFilter(string text)
    {
        return obj => obj is ConceptViewModel vm && vm.ContextName != null && vm.ContextName.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) != -1;
    }
    
    protected override void ClickedOnColumn(ColumnDefinition column, bool isDetailsOrHierarchicalView)
    {
        base.ClickedOnColumn(column, isDetailsOrHierarchicalView);
        DefaultSortColumn = column.Name;
        DefaultSortDirection = column.SortDirection;
    }
}
