/*
 * Shows the project's network views as a browser list with folder grouping, a name search and the
 * project's global network view filter. The constructor loads the current collection into
 * CachedEntities and listens for changes; each change refreshes that cache and the empty-state
 * display on the UI thread. CreateItemsCollectionViewModel builds the item list from a lazily
 * created view-model factory and the folder cache. Static settings hold the open options, the
 * list's detail layout and the last window position, which is exposed through
 * IRemembersLastWindowPosition.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Filters.Standard;
using RENVETIX.ElsaTia.UI.ViewModels;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers
{
    public partial class NetworkViewsBrowser : NetworkViewBrowserBase, IRemembersLastWindowPosition
    {
        /// <summary>
        /// Application-wide integer setting keyed by a fixed GUID, with 1 as its default value.
        /// </summary>
        public static readonly ApplicationSetting<int> OpenOptionSetting = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid(StringExtensions.NlsNeutral("{822150CC-FAC8-4910-B478-9DFE06D9394E}")), 1));

        /// <summary>
        /// Defined without an explicit default value, unlike OpenOptionSetting.
        /// </summary>
        public static readonly ApplicationSetting<int> AutoOpenOptionSetting = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid(StringExtensions.NlsNeutral("{17FD6FCB-161C-41F7-A183-1FADCF1C496D}"))));

        /// <summary>
        /// Stored per user and project, so the list's detail view layout can differ between
        /// projects.
        /// </summary>
        public static readonly ProjectSetting<SimpleValueDictionary> ItemsListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid(StringExtensions.NlsNeutral("{06F4404A-75CE-4099-95EE-795FE811CDD2}"))));

        /// <summary>
        /// Private; other code reaches it only through the explicit
        /// IRemembersLastWindowPosition.Setting implementation at the end of the class.
        /// </summary>
        private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid(StringExtensions.NlsNeutral("{F9B1298D-AFE6-4612-B322-7075CB08B7E3}"))));

        private ManagerModelViewModelFactory<NetworkView, FolderAwareNetworkViewModel> ViewModelFactory { get; set; }

        public NetworkViewsBrowser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Subscribes to the project's network view collection while the browser is loaded, and
        /// unsubscribes when it is unloaded, so a closed browser is not kept alive by the project.
        /// </summary>
        public NetworkViewsBrowser(ProjectUiSession session)
            : base(session)
        {
            InitializeComponent();
            // Seeds the cache before any change notification arrives, so the empty-state check at
            // the end of the constructor sees the current collection.
            CachedEntities = base.Session.Project.NetworkViews;
            ((INotifyCollectionChanged)base.Session.Project.NetworkViews).CollectionChanged += NetworkViewsCollectionChanged;
            TrackCollectionWhileLoaded(() => base.Session.Project.NetworkViews, NetworkViewsCollectionChanged);
            InitializeFilters();
            CheckEmptyStates();
        }

        protected override CollectionViewModelBase<FolderAwareNetworkViewModel> CreateItemsCollectionViewModel()
        {
            if (ViewModelFactory == null)
            {
                // Created on the first call and reused afterwards. The folder lookup reads
                // FolderCache each time a view model asks, so it yields null until a cache exists.
                ViewModelFactory = new ManagerModelViewModelFactory<NetworkView, FolderAwareNetworkViewModel>((NetworkView networkView) => new FolderAwareNetworkViewModel(base.Session, networkView, (Folder folder) => FolderCache?.GetFolderModel(folder)));
            }

            string collectionBindingPath = I18NHelper.ExpressionPath<NetworkViewsBrowser>((NetworkViewsBrowser source) => source.Session.Project.NetworkViews);
            // Runs before the collection view model is built, whose folder provider reads
            // FolderCache; while that is null the provider returns an empty array.
            InitializeFolderCache();
            return new FolderAwareCollectionViewModel<NetworkView, FolderAwareNetworkViewModel>(ViewModelFactory, this, collectionBindingPath, () => FolderCache?.FolderViewModels.ToArray() ?? Array.Empty<FolderViewModel>());
        }

        private void InitializeFilters()
        {
            AdvancedFilterModel = new FilterViewModel();
            FilterCriterionViewModel filterCriterionViewModel = new EntityViewModelNameCriterion(UiStrings.Global__Search_Networks.UiString());
            if (filterCriterionViewModel != null)
            {
                AdvancedFilterModel.Criteria.Add(filterCriterionViewModel);
            }

            // Appends the project's network view filter after the name search criterion.
            AdvancedFilterModel.AddGlobalFilterCriteria(base.Session.Project.NetworkViewFilter);
        }

        private void NetworkViewsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Invoke runs the refresh synchronously on the UI thread, because CachedEntities and
            // the empty state feed the view and the event may be raised from another thread.
            Dispatcher.Invoke(delegate
            {
                CachedEntities = base.Session.Project.NetworkViews;
                CheckEmptyStates();
            });
        }

        ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting
        {
            get
            {
                return LastWindowPosition;
            }
        }
    }
}
