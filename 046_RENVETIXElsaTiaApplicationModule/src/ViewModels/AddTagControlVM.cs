/*
 * Presents the project's tags as a filterable, folder-aware hierarchical list from which tags or
 * folders are added to a network node through AddNodeVM. UpdateItems rebuilds the tag view models
 * and folder cache when the tag sets differ, then drops the cached list so the TagListView getter
 * rebuilds it lazily. The filter set, built once in the constructor, combines a name search, a
 * hidden criterion that excludes tags already in the network, and the project's global tag filter.
 * Selection lists are filled from outside; double-click and Return pass them on to NodeVM.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using DevExpress.Mvvm.Native;
using RENVETIX.ElsaTia.ApplicationModules.Common.Filters.Global;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Filters.Global;
using RENVETIX.ElsaTia.UI.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;

public class AddTagControlVM : DependencyObject, IDoubleClickBehaviour, IKeyboardClickBehaviour, INotifyPropertyChanged
{
    public AddTagControlVM(Model.Core.ProjectSession session)
    {
        this.Session = session;
        // Runs before the selection lists are created; it reads Session, so Session is assigned
        // first.
        InitializeGlobalFilters();
        SelectedTags = new List<Tag>();
        SelectedFolders = new List<Folder>();
    }

    /// <summary>
    /// The default is an empty collection, so TagModels can be read before the first assignment.
    /// </summary>
    public static readonly DependencyProperty TagModelsProperty = DependencyProperty.Register(nameof(TagModels), typeof(ObservableCollection<TagViewModel>), typeof(AddTagControlVM), new PropertyMetadata(new ObservableCollection<TagViewModel>()));

    private FolderViewModelCache? _folderCache;

    private HierarchicalListCollectionView? _tagListView;

    private CompositeHierarchicalList<TagViewModel>? _compositeTagList;

    public event PropertyChangedEventHandler? PropertyChanged;

    public ObservableCollection<TagViewModel>? TagModels
    {
        get => (ObservableCollection<TagViewModel>?)GetValue(TagModelsProperty);
        set => SetValue(TagModelsProperty, value);
    }

    public List<Tag> SelectedTags { get; set; }

    public List<Folder> SelectedFolders { get; set; }

    public IGetNetworkEntities? NetworkEntities { get; set; }

    public AddNodeVM? NodeVM { get; set; }

    public Model.Core.ProjectSession Session { get; set; }

    public HierarchicalListCollectionView? TagListView
    {
        get
        {
            // Built once and cached; UpdateItems nulls the cached view so the next read rebuilds
            // it over the current TagModels.
            if (_tagListView is null && TagModels is not null)
            {
                // The previous composite list is disposed before it is replaced.
                _compositeTagList?.Dispose();
                // Folders are read through a delegate, so the list always sees the current
                // _folderCache, including one swapped in later.
                _compositeTagList = new CompositeHierarchicalList<TagViewModel>(TagModels, () => _folderCache?.FolderViewModels.ToArray() ?? Array.Empty<FolderViewModel>());
                _tagListView = new HierarchicalListCollectionView(_compositeTagList);
            }
            return _tagListView;
        }
    }

    private void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Needs NetworkEntities to be set; every Tag already in the network goes into the hidden
    /// exclusion criterion, so it drops out of the list.
    /// </summary>
    private void UpdateNetworkFilter()
    {
        var exclusion = new HashSet<Tag>();
        exclusion.UnionWith(NetworkEntities.GetEntities().Where(entity => entity is Tag).Cast<Tag>());
        NetworkFilter.Exclusion = exclusion;
        NetworkFilter.RequestRefresh();
    }

    internal void UpdateItems()
    {
        // vmsToAdd holds view-model tags missing from the project and vmsToRemove holds project
        // tags without a view model; any entry in either set means the two differ.
        var modelSet = new HashSet<Tag>(Session.Project.Tags);
        var vms = new HashSet<Tag>(TagModels.Select(vm => vm.Tag));
        var vmsToAdd = new HashSet<Tag>(vms.Except(modelSet));
        var vmsToRemove = new HashSet<Tag>(modelSet.Except(vms));
        bool hadChanges = vmsToAdd.Count > 0 || vmsToRemove.Count > 0;
        if (hadChanges)
        {
            // Unsubscribes from the old cache first, so the replaced cache no longer calls back
            // into this object.
            if (_folderCache != null)
                _folderCache.FoldersChanged -= TagFolders_Changed;

            _folderCache = new FolderViewModelCache(Session);
            _folderCache.Populate(EntityType.Tag);
            _folderCache.FoldersChanged += TagFolders_Changed;

            // View models are rebuilt from the project's tag set, not patched, and share the new
            // folder cache for folder lookup.
            var tagModels = modelSet.Select(o => new FolderAwareTagViewModel(Session, o, _folderCache.GetFolderModel));
            TagModels = new ObservableCollection<TagViewModel>(tagModels);
            _compositeTagList?.Dispose();
            _compositeTagList = null;
            _tagListView = null;
            // With _tagListView null, this notification makes bindings read TagListView again,
            // which builds a fresh view.
            OnPropertyChanged(nameof(TagListView));
        }
        // Runs even when the tag sets match, because network membership can change without any
        // change to the project's tags.
        UpdateNetworkFilter();

    }

    private void TagFolders_Changed(object? sender, EventArgs e)
    {
        // A folder change rebuilds the list only if UpdateItems also finds a difference between
        // the tag sets.
        UpdateItems();
    }

    public void DoubleClick(IEntityViewModel model)
    {
        // Any selected folder takes precedence, and the selected tags are then ignored; the
        // clicked model is not used.
        if (SelectedFolders.Count > 0)
        {
            NodeVM?.AddFolders(SelectedFolders);
        }
        else
        {
            NodeVM?.AddCodes(SelectedTags);
        }
    }

    public void ReturnPressed(IEntityViewModel model)
    {
        NodeVM?.AddEntitiys();
    }

    public FilterViewModel FilterViewModel { get; private set; } = null!;

    private ExclusionFilterCriterionViewModel<TagViewModel, Tag> NetworkFilter = null!;

    private void InitializeGlobalFilters()
    {
        FilterViewModel = new FilterViewModel();

        // Case-insensitive substring match on the entity name, with a missing name treated as
        // empty; an empty search text matches every tag, because IndexOf returns 0.
        var filterText = new GenericSimpleTextCriterion<TagViewModel>(UiStrings.Global__Search_Codes.UiString(), (vm, txt) => (vm!.Entity?.Name ?? string.Empty).IndexOf(txt, StringComparison.InvariantCultureIgnoreCase) != -1);
        if (filterText != null)
        {
            FilterViewModel.Criteria.Add(filterText);
        }

        // Hidden from the user but enabled; its exclusion set is filled by UpdateNetworkFilter.
        NetworkFilter = new ExclusionFilterCriterionViewModel<TagViewModel, Tag>
        {
            IsVisible = false,
            IsEnabled = true
        };
        FilterViewModel.Criteria.Add(NetworkFilter);

        // Each global tag filter is turned into a criterion by CreateTagCriterionFilterViewModel.
        FilterViewModel.AddGlobalFilterCriteria(Session?.Project.TagFilter, CreateTagCriterionFilterViewModel);

        FilterViewModel.Refresh += FilterViewModel_Refresh;
    }

    private void FilterViewModel_Refresh(object? sender, FilterViewModel.RefreshEventArgs e)
    {
    }

    /// <summary>
    /// Maps single-item, multiple-item and empty-set criteria to their global counterparts, checked
    /// in that order; a null or any other criterion yields null.
    /// </summary>
    private FilterCriterionViewModel CreateTagCriterionFilterViewModel(Filter<Tag> filter)
    {
        if (filter.Criterion == null)
        {
            return null!;
        }
        {
            if (filter.Criterion is SingleItemCriterion<Tag> sic)
            {
                return new GlobalTagSingleItemCriterion(sic);
            }
        }
        {
            if (filter.Criterion is MultipleItemsCriterion<Tag> mic)
            {
                return new GlobalTagMultipleItemsCriterion(mic);
            }
        }
        {
            if (filter.Criterion is EmptySetCriterion<Tag> mic)
            {
                return new GlobalEmptyCriterion<Tag>(mic);
            }
        }
        return null!;
    }

}
