/*
 * Shows the project's memos that are not yet in the network as a filterable, folder-aware
 * hierarchical list, and passes the chosen memos or folders to an AddNodeVM. The constructor
 * builds the folder cache and then the filter view model. A folder change or a memo filter refresh
 * rebuilds MemoModels through UpdateMemoListViewModelsWorker, which then drops the cached list
 * view so MemoListView lazily builds a new composite over the new collection. NetworkEntities must
 * be set before any rebuild, because the worker and GetMemos call it directly.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.ApplicationModules.Common.Filters.Global;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.ViewModels;
using System.ComponentModel;
using RENVETIX.ElsaTia.UI.Filters.Global;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.Model;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
    public class AddMemoControlVM : DependencyObject, IDoubleClickBehaviour, IKeyboardClickBehaviour, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Filled with the memo folders at construction; its FoldersChanged event triggers a full
        /// list rebuild.
        /// </summary>
        FolderViewModelCache _memoFolderCache;
        /// <summary>
        /// Built lazily by the MemoListView getter and set back to null by ResetMemoListView.
        /// </summary>
        private HierarchicalListCollectionView _memoListView;
        /// <summary>
        /// Owned by this class and disposed whenever the list view is rebuilt or reset.
        /// </summary>
        private CompositeHierarchicalList<MemosViewModel> _compositeMemoList;
        #endregion

        #region Ctors

        public AddMemoControlVM(ProjectSession session)
        {
            Session = session;
            // Populate runs before the FoldersChanged subscription, so populating does not trigger
            // a rebuild while FilterViewModel is still null.
            InitializeFolderCache();
            InitializeGlobalFilters();
            SelectedMemos = new List<Memo>();
            SelectedFolders = new List<Folder>();
        }

        private void InitializeFolderCache()
        {
            _memoFolderCache = new FolderViewModelCache(Session);
            _memoFolderCache.Populate(EntityType.Memo);
            _memoFolderCache.FoldersChanged += MemoFolders_Changed;
        }

        private void MemoFolders_Changed(object sender, EventArgs e)
        {
            UpdateMemoListViewModelsWorker();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Panel selection should bind against <see cref="MemoListView.SelectedItems"/>
        /// </summary>
        public HierarchicalListCollectionView MemoListView
        {
            get
            {
                // Rebuilds only after a reset and only once MemoModels exists; until then the
                // getter returns null.
                if (_memoListView == null && MemoModels != null)
                {
                    _compositeMemoList?.Dispose();
                    _compositeMemoList = new CompositeHierarchicalList<MemosViewModel>(
                    MemoModels,
                    () => _memoFolderCache?.FolderViewModels.ToArray() ?? Array.Empty<FolderViewModel>());
                    _memoListView = new HierarchicalListCollectionView(_compositeMemoList);
                }

                return _memoListView;
            }
        }

        private void ResetMemoListView()
        {
            _compositeMemoList?.Dispose();
            _compositeMemoList = null;
            _memoListView = null;

            // Raised by hand because MemoListView is a plain property, not a dependency property,
            // so bindings would not otherwise re-read it.
            OnPropertyChanged(nameof(MemoListView));
        }

        public ObservableCollection<MemosViewModel> MemoModels
        {
            get { return (ObservableCollection<MemosViewModel>)GetValue(MemoModelsProperty); }
            set { SetValue(MemoModelsProperty, value); }
        }
        public static readonly DependencyProperty MemoModelsProperty =
            DependencyProperty.Register("MemoModels", typeof(ObservableCollection<MemosViewModel>), typeof(AddMemoControlVM), new PropertyMetadata(null));

        public Memo PreviewItem
        {
            get { return (Memo)GetValue(PreviewItemProperty); }
            set { SetValue(PreviewItemProperty, value); }
        }
        public static readonly DependencyProperty PreviewItemProperty =
            DependencyProperty.Register("PreviewItem", typeof(Memo), typeof(AddMemoControlVM), new PropertyMetadata(null));

        /// <summary>
        /// Replaced with a new list on each double click rather than cleared, so a list reference
        /// held elsewhere keeps its old contents.
        /// </summary>
        public List<Memo> SelectedMemos { get; set; }

        public List<Folder> SelectedFolders { get; set; }

        public ProjectSession Session { get; set; }

        public IGetNetworkEntities NetworkEntities { get; set; }

        public AddNodeVM NodeVM { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Rebuilds the list from the project's memos not in the network and applies the active
        /// filters; the given memos are not used.
        /// </summary>
        public void AddMemos(IEnumerable<Memo> memos)
        {
            UpdateMemoListViewModelsWorker();

        }


        private void SetEntityAsSelectedMemo(IEntityViewModel model)
        {
            // Ends up empty when the clicked model's entity is not a Memo, so NodeVM then receives
            // an empty list.
            SelectedMemos = new List<Memo>();

            if (model.Entity is Memo memo)
            {
                SelectedMemos.Add(memo);
            }
        }

        // Double click in tree
        public void DoubleClick(IEntityViewModel model)
        {
            // Selected folders take priority over the clicked memo, and this path returns without
            // refreshing the memo list.
            if(SelectedFolders.Count > 0)
            {
                NodeVM?.AddFolders(SelectedFolders);
                return;
            }


            SetEntityAsSelectedMemo(model);
            NodeVM?.AddMemos(SelectedMemos);
            AddMemos(GetMemos());

            // note: this call can sometimes be redeundant becasue of a potential race condition when
            // adding the new entitiy's range with this.NodeVM?.AddMemos(SelectedMemos);
            // since we don't lock collections and the flow of events can get complicated, 
            // just calling it afterwards ALWAYS guarantees that it wil be done eventually
            UpdateMemoListViewModelsWorker();
        }

        // Return from tree to execute button
        public void ReturnPressed(IEntityViewModel model)
        {

            NodeVM?.AddEntitiys();
        }
        #endregion

        #region Global Filter Settings

        public FilterViewModel FilterViewModel { get; private set; }

        private void InitializeGlobalFilters()
        {
            FilterViewModel = new FilterViewModel();

            // Matches when the memo name contains the search text, ignoring case. For example,
            // "ga" matches "Gamma". A null entity or name is treated as an empty string. Empty
            // search text matches every memo, because IndexOf returns 0 for it.
            FilterCriterionViewModel textSearchCriterion = new GenericSimpleTextCriterion<MemosViewModel>(
                UiStrings.Global__Search_Memos.UiString(),
                (vm, txt) => (((EntityViewModel<Memo>)vm).Entity?.Name ?? string.Empty).IndexOf(txt, StringComparison.InvariantCultureIgnoreCase) != -1);

            if (textSearchCriterion != null)
            {
                FilterViewModel.Criteria.Add(textSearchCriterion);
            }

            // Each criterion of the project's global memo filter is turned into a view-model
            // criterion by CreateMemoCriterionFilterViewModel.
            FilterViewModel.AddGlobalFilterCriteria(
                               Session?.Project.MemoFilter,
                               CreateMemoCriterionFilterViewModel);

            FilterViewModel.Refresh += FilterViewModel_Refresh; ;
        }

        /// <summary>
        /// Maps the single-item, multiple-items and empty-set criterion kinds to their global view
        /// models. It returns null when there is no criterion or the kind is not one of these.
        /// </summary>
        private FilterCriterionViewModel CreateMemoCriterionFilterViewModel(Filter<Memo> filter)
        {
            if (filter.Criterion == null)
            {
                return null;
            }
            else if (filter.Criterion is SingleItemCriterion<Memo> sic)
            {
                return new GlobalMemoSingleItemCriterion(sic);
            }
            else if (filter.Criterion is MultipleItemsCriterion<Memo> mic)
            {
                return new GlobalMemoMultipleItemsCriterion(mic);
            }
            else if (filter.Criterion is EmptySetCriterion<Memo> esc)
            {
                return new GlobalEmptyCriterion<Memo>(esc);
            }
            else
            {
                return null;
            }
        }

        private void FilterViewModel_Refresh(object sender, FilterViewModel.RefreshEventArgs e)
        {
            // Refreshes that affect only other entity types leave the memo list alone.
            if (e.AffectsType(typeof(RENVETIX.ElsaTia.Model.CoreModel.Memo)))
            {
                UpdateMemoListViewModelsWorker();
            }
        }

        private IEnumerable<Memo> GetMemos()
        {            
            // Starts from FilteredMemos, whereas UpdateMemoListViewModelsWorker starts from the
            // unfiltered Memos.
            var memo = new List < Memo >(Session.Project.FilteredMemos);
            var currentEntities = NetworkEntities.GetEntities();
            return memo.Where(me => !currentEntities.Contains(me)).ToArray();
        }
        /// <summary>
        /// Rebuilds MemoModels and resets the list view. The list is rebuilt from all project memos
        /// minus those already in the network and, if a memo predicate is set, narrowed by it, so
        /// each refresh starts from the full set.
        /// </summary>
        private void UpdateMemoListViewModelsWorker()
        {
            // A null predicate means no memo filter is active, so every memo that is not in the
            // network is kept.
            var predicate = FilterViewModel.GetPredicateForType(typeof(Memo));
            var allMemos = Session.Project.Memos;
            var networkEntities = NetworkEntities.GetEntities();
            // For example, with project memos Alpha, Beta and Gamma, Beta already in the network,
            // and a predicate matching "ga", only Gamma remains. Each kept memo is wrapped with
            // the folder cache's GetFolderModel lookup before the predicate is applied.
            MemoModels = new ObservableCollection<MemosViewModel>(allMemos
                .Where(en => !networkEntities.Contains(en))
                .Select(en => (MemosViewModel)new FolderAwareMemoViewModel(Session, en, _memoFolderCache.GetFolderModel))
                .Where(each => predicate == null || each.Filter(predicate)));
            // The view is reset because MemoListView caches a composite built over the old
            // MemoModels instance.
            ResetMemoListView();
        }

        #endregion

        /// <summary>
        /// Raised only for MemoListView; MemoModels and PreviewItem notify through the dependency
        /// property system.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
