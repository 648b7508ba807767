/*
 * Offers a filterable, folder-grouped list of the project's network views that are not yet in the
 * edited network, and passes a double-clicked one to an AddNodeVM. The view models live in
 * NetworkModels. NetworkListView lazily wraps them, together with the folder cache, in a
 * hierarchical view. Every rebuild starts in UpdateNetworkViewListViewModelsWorker, which runs on
 * folder changes, on filter refreshes for network views and after a double-click. That method
 * replaces NetworkModels and drops the hierarchical view so that it is built again on the next
 * read. NetworkEntities must be set before any rebuild, because each rebuild reads it.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.ApplicationModules.Managers;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.ViewModels;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using RENVETIX.ElsaTia.I18N;
using static RENVETIX.ElsaTia.Common.UiStringExtensions;
using System.Windows;
using System.Collections;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
    public class AddNetworkViewControlVM : DependencyObject, IDoubleClickBehaviour, IKeyboardClickBehaviour, INotifyPropertyChanged
    {
        public AddNetworkViewControlVM(ProjectSession session)
        {
            Session = session;
            // Session must be set first, and the folder cache must exist before the filters. A
            // filter refresh rebuilds the list, and the rebuild reads _networkFolderCache.
            InitializeFolderCache();
            InitializeGlobalFilters();
            SelectedNetworks = new List<NetworkView>();
        }

        private FolderViewModelCache _networkFolderCache;
        private HierarchicalListCollectionView _networkListView;
        private CompositeHierarchicalList<NetworkViewModel> _compositeNetworkList;

        private void InitializeFolderCache()
        {
            _networkFolderCache = new FolderViewModelCache(Session);
            _networkFolderCache.Populate(EntityType.NetworkView);
            _networkFolderCache.FoldersChanged += NetworkFolders_Changed;
        }

        private void NetworkFolders_Changed(object sender, EventArgs e)
        {
            UpdateNetworkViewListViewModelsWorker();
        }

        public HierarchicalListCollectionView NetworkListView
        {
            get
            {
                // Built only on demand and only once NetworkModels exists. Before the first
                // rebuild the getter returns null.
                if (_networkListView == null && NetworkModels != null)
                {
                    _compositeNetworkList?.Dispose();
                    _compositeNetworkList = new CompositeHierarchicalList<NetworkViewModel>(NetworkModels,
                        () => _networkFolderCache?.FolderViewModels.ToArray() ?? Array.Empty<FolderViewModel>());
                    _networkListView = new HierarchicalListCollectionView(_compositeNetworkList);
                }

                return _networkListView;
            }
        }

        private void ResetNetworkListView()
        {
            _compositeNetworkList?.Dispose();
            _compositeNetworkList = null;
            _networkListView = null;
            // Clears the cached view and then raises the change, so that a binding reads the
            // getter again and gets a view built on the new NetworkModels.
            OnPropertyChanged(nameof(NetworkListView));
        }
        public static readonly DependencyProperty NetworkModelsProperty = DependencyProperty
            .Register("NetworkModels", typeof(ObservableCollection<NetworkViewModel>), typeof(AddNetworkViewControlVM), new PropertyMetadata(null));

        public ObservableCollection<NetworkViewModel> NetworkModels
        {
            get { return (ObservableCollection<NetworkViewModel>)GetValue(NetworkModelsProperty); }
            set { SetValue(NetworkModelsProperty, value); }
        }

        public List<NetworkView> SelectedNetworks { get; set; }
        public IGetNetworkEntities NetworkEntities { get; set; }

        public ProjectSession Session { get; set; }

        public AddNodeVM NodeVM { get; set; }

        public void AddNetworks(IEnumerable<NetworkView> networkView)
        {
            // The update re-reads the project and applies any active filter; the given network
            // views are not used.
            UpdateNetworkViewListViewModelsWorker();
        }

        public void DoubleClick(IEntityViewModel model)
        {
            // The clicked view goes to NodeVM first. Only after that is the list rebuilt without
            // it.
            SetEntityAsSelectedNetworkView(model);
            NodeVM?.AddNetworks(SelectedNetworks);
            AddNetworks(GetNetworks());
        }

        public void ReturnPressed(IEntityViewModel model)
        {
            NodeVM?.AddEntitiys();
        }
        private void SetEntityAsSelectedNetworkView(IEntityViewModel model)
        {
            SelectedNetworks = new List<NetworkView>();

            if (model.Entity is NetworkView)
            {
                SelectedNetworks.Add(model.Entity as NetworkView);
            }
        }

        public FilterViewModel FilterViewModel { get; private set; }

        private void InitializeGlobalFilters()
        {
            FilterViewModel = new FilterViewModel();

            var searchNameSpecTxt = new GenericSimpleTextCriterion<NetworkViewModel>(UiStrings.Global__Search_Networks.UiString(),
             (vm, txt) => (vm.Entity?.Name ?? string.Empty).IndexOf(txt, StringComparison.InvariantCultureIgnoreCase) != -1 );
            if (searchNameSpecTxt != null)
            {
                FilterViewModel.Criteria.Add(searchNameSpecTxt);
            }

            // Adds the project's own network view filter to the search box criterion. With no
            // Session, null is passed on.
            FilterViewModel.AddGlobalFilterCriteria(Session?.Project.NetworkViewFilter);

            FilterViewModel.Refresh += FilterViewModel_Refresh;
        }

        private void FilterViewModel_Refresh(object sender, FilterViewModel.RefreshEventArgs e)
        {
            // Refreshes that do not concern network views leave the list as it is.
            if (e.AffectsType(typeof(NetworkView)))
            {
                UpdateNetworkViewListViewModelsWorker();
            }
        }

        private IEnumerable<NetworkView> GetNetworks()
        {

            List<NetworkView> networkViews = new List<NetworkView>(Session.Project.FilteredNetworkViews);
            var currentEntities = NetworkEntities.GetEntities();
            return networkViews.Where(me => !currentEntities.Contains(me)).ToArray();
        }
        private void UpdateNetworkViewListViewModelsWorker()
        {

            // A null predicate means no filter is active, and then every remaining network view is
            // kept.
            var predicate = FilterViewModel.GetPredicateForType(typeof(NetworkView));

            // The list is rebuilt from every project network view not already in the network,
            // then narrowed by the predicate if a filter is active.
            var currentEntities = NetworkEntities.GetEntities();
            NetworkModels = new ObservableCollection<NetworkViewModel>(Session.Project.NetworkViews
                .Where(en => !currentEntities.Contains(en))
                .Select(en => (NetworkViewModel)new FolderAwareNetworkViewModel(Session, en,
                            _networkFolderCache.GetFolderModel, false))
                .Where(each => predicate == null || each.Filter(predicate)));

            // The new NetworkModels is not yet in the cached hierarchical view, so that view has
            // to be dropped.
            ResetNetworkListView();
        }
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
