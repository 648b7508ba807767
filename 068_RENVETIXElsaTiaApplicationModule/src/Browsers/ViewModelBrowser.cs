/*
 * Base for browsers whose list items are entity view models. BindList gives each newly attached
 * list a fresh CollectionViewSource that wraps a collection view model from
 * CreateItemsCollectionViewModel, and binds the list's ItemsSource to that source's View. After
 * the control loads, a background dispatcher pass tells the collection view model to complete its
 * initial state. Selection getters map the selected view models back to their model entities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers;

public abstract class ViewModelBrowser<TViewModel> : Browser<TViewModel>
    where TViewModel : class, IEntityViewModel
{
    /// <summary>
    /// Called on every BindList with a non-null new list, so each attached list gets its own
    /// collection view model instance.
    /// </summary>
    protected abstract CollectionViewModelBase<TViewModel> CreateItemsCollectionViewModel();

    public ViewModelBrowser()
    {
        this.Loaded += this.OnLoaded;
    }

    public ViewModelBrowser(UI.ProjectUiSession session)
        : base(session)
    {
        Loaded += OnLoaded;
    }

    /// <summary>
    /// Replaced each time a new list is bound and stays null until the first bind.
    /// </summary>
    public CollectionViewSource ItemsCollectionViewSource { get; private set; }

    /// <summary>
    /// Detaches the old list's ItemsSource binding first, so it stops tracking a view source that
    /// is about to be replaced. A null newList only clears the old binding and leaves
    /// ItemsCollectionViewSource as it was.
    /// </summary>
    protected override void BindList(UI.Controls.Lists.GenericListView oldList, UI.Controls.Lists.GenericListView newList)
    {
        if (oldList != null)
        {
            BindingOperations.ClearBinding(oldList, ItemsControl.ItemsSourceProperty);
        }

        if (newList != null)
        {
            this.ItemsCollectionViewSource = new CollectionViewSource
            {
                Source = CreateItemsCollectionViewModel()
            };

            var binding = this.CreateBinding(self => self.ItemsCollectionViewSource.View);
            // BindsDirectlyToSource makes the path resolve against the browser itself rather than
            // a data-source object that wraps it.
            binding.BindsDirectlyToSource = true;

            newList.SetBinding(
                ItemsControl.ItemsSourceProperty,
                binding);
        }
    }

    /// <summary>
    /// Loaded can fire more than once for a WPF element, so this can run again on each load.
    /// </summary>
    private void OnLoaded(object sender, System.Windows.RoutedEventArgs e)
    {
        // Background priority runs the call after pending higher-priority dispatcher work such as
        // layout and rendering. If no list has been bound, or the source is not an
        // ICollectionViewModel, nothing happens.
        this.Dispatcher.InvokeAsync(
            () =>
                {
                    if (ItemsCollectionViewSource?.Source is ICollectionViewModel collectionViewModel)
                    {
                        collectionViewModel.CompleteInitialState();
                    }
                },
            System.Windows.Threading.DispatcherPriority.Background);
    }

    protected override Entity GetSelectedEntity()
    {
        // Returns null when nothing is selected or the selected item is not an IEntityViewModel.
        return (this.SelectedItem as IEntityViewModel)?.Entity;
    }

    protected override IReadOnlyCollection<Entity> GetSelectedEntities()
    {
        // A null SelectedItems counts as empty. Items that are not entity view models are skipped.
        // The result is a read-only copy taken at call time.
        return ((System.Collections.IEnumerable)this.SelectedItems ?? Array.Empty<object>())
            .OfType<IEntityViewModel>()
            .Select(vm => vm.Entity)
            .ToList()
            .AsReadOnly();
    }
}
