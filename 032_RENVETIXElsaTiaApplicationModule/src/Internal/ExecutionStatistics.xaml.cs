/*
 * Status bar client that shows a session's execution statistics in a sortable list. It hands its
 * own StatusBar element to the primary status bar and provides no zoom client.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Fluent;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.StatusBars;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Internal;

/// <summary>
/// Interaction logic for ExecutionStatistics.xaml
/// </summary>
public partial class ExecutionStatistics : IPrimaryStatusBarClient
{
    /// <summary>
    /// This constructor leaves Session null.
    /// </summary>
    public ExecutionStatistics()
    {
        InitializeComponent();
    }

    /// <summary>
    /// WPF takes this lock when it reads session.ExecutionStatistics through bindings.
    /// </summary>
    private readonly object SyncLock = new();

    public ExecutionStatistics(ProjectUiSession session)
    {
        // Get rid of a WPF exception
        BindingOperations.EnableCollectionSynchronization(session.ExecutionStatistics, SyncLock);
        // Session is set before InitializeComponent so bindings find it when the XAML loads.
        Session = session;
        InitializeComponent();
    }

    public ProjectUiSession Session { get; }

    /// <summary>
    /// The header's Tag names the property to sort by. Clicking the same column again flips the
    /// direction, and a new column starts ascending. Only one sort description is kept.
    /// </summary>
    private void SortClick(object sender, RoutedEventArgs e)
    {
        var columnHeader = sender as GridViewColumnHeader;
        var field = columnHeader?.Tag as string;
        var direction = ListSortDirection.Ascending;

        if (StatisticsList.Items.SortDescriptions.Count > 0)
        {
            if (StatisticsList.Items.SortDescriptions[0].PropertyName == field)
                direction = StatisticsList.Items.SortDescriptions[0].Direction == ListSortDirection.Descending ? ListSortDirection.Ascending : ListSortDirection.Descending;
        }
        StatisticsList.Items.SortDescriptions.Clear();
        StatisticsList.Items.SortDescriptions.Add(new SortDescription(field, direction));
    }

    Fluent.StatusBar IPrimaryStatusBarClient.StatusBar => StatusBar;

    public IPrimaryZoomClient ZoomClient => null;
}
