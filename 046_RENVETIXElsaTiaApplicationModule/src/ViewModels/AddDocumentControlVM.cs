/*
 * Backs a picker for adding project documents to a network view. It holds document view models,
 * shows them in a hierarchical list grouped by folder, and passes the chosen documents or folders
 * on to an AddNodeVM. The DocumentListView getter builds the list view lazily, and
 * ResetDocumentListView discards it whenever DocumentModels is replaced, so the next binding read
 * rebuilds it. Folder changes in the cache and filter refreshes that affect Document both run
 * UpdateDocumentListViewModelsWorker. That worker rebuilds the models from project documents not
 * already in the network, then applies the current filter predicate.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Filters.Global;
using RENVETIX.ElsaTia.UI.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Common.Filters.Global;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels {

	/// <summary>
	/// Handles double-click and Return on list items. As a DependencyObject, its dependency
	/// properties belong to the thread that created it.
	/// </summary>
	public class AddDocumentControlVM : DependencyObject, IDoubleClickBehaviour, IKeyboardClickBehaviour, INotifyPropertyChanged {
		private FolderViewModelCache _documentFolderCache;
		private HierarchicalListCollectionView _documentListView;
		private CompositeHierarchicalList<DocumentViewModel> _compositeDocumentList;

		public AddDocumentControlVM(ProjectSession session) {
			this.Session = session;
			// The folder cache is created before any document view model, because
			// CreateDocumentViewModel and the worker pass its GetFolderModel to each model.
			InitializeFolderCache();
			InitializeGlobalFilters();
			SelectedDocuments = new List<Document>();
			SelectedFolders = new List<Folder>();
		}

		#region folder cache
		private void InitializeFolderCache() {
			_documentFolderCache = new FolderViewModelCache(this.Session);
			_documentFolderCache.Populate(EntityType.Document);
			// The handler is attached after Populate, so folder events raised during this first
			// fill do not reach the worker.
			_documentFolderCache.FoldersChanged += DocumentFolders_Changed;
		}

		//coordinate updates of lists/views
		private void DocumentFolders_Changed(object sender, EventArgs e) {
			// This rebuild reads NetworkEntities and FilterViewModel, so both must be set up
			// before folders change.
			UpdateDocumentListViewModelsWorker();
		}
		#endregion


		public HierarchicalListCollectionView DocumentListView {
			get {
				// Builds the view only when none is cached and models exist. While DocumentModels
				// is null, the getter returns null.
				if (_documentListView == null && DocumentModels != null) { //we should always load this if it has not been set					
					// Disposes any leftover composite list so that it is not orphaned when a new
					// one replaces it.
					_compositeDocumentList?.Dispose();
					// The folder provider falls back to an empty array when the cache is null.
					_compositeDocumentList = new CompositeHierarchicalList<DocumentViewModel>(DocumentModels, () => _documentFolderCache?.FolderViewModels.ToArray() ?? Array.Empty<FolderViewModel>());
					_documentListView = new HierarchicalListCollectionView(_compositeDocumentList);
				}
				return _documentListView;
			}
		}

		/// <summary>
		/// Disposing and nulling both fields makes the next DocumentListView read build a fresh
		/// view over the current DocumentModels. Raising PropertyChanged prompts bindings to do
		/// that read.
		/// </summary>
		private void ResetDocumentListView() {
			this._compositeDocumentList?.Dispose();
			this._compositeDocumentList = null;
			_documentListView = null;
			OnPropertyChanged(nameof(DocumentListView));
		}


		public ProjectSession Session { get; set; }
		public ProjectUiSession UiSession => Session as ProjectUiSession;

		public static readonly DependencyProperty DocumentModelsProperty = DependencyProperty.Register("DocumentModels",
	typeof(ObservableCollection<DocumentViewModel>), typeof(AddDocumentControlVM), new PropertyMetadata(null));

		public ObservableCollection<DocumentViewModel> DocumentModels {
			get { return (ObservableCollection<DocumentViewModel>)GetValue(DocumentModelsProperty); }
			set { SetValue(DocumentModelsProperty, value); }
		}

		public static readonly DependencyProperty PreviewItemProperty =
			DependencyProperty.Register("PreviewItem", typeof(Document),
				typeof(AddDocumentControlVM), new PropertyMetadata(null));
		public Document PreviewItem {
			get { return (Document)GetValue(PreviewItemProperty); }
			set { SetValue(PreviewItemProperty, value); }
		}

		public List<Document> SelectedDocuments { get; set; }
		public List<Folder> SelectedFolders { get; set; }

		#region local filtering code
		public IGetNetworkEntities NetworkEntities { get; set; }

		public AddNodeVM NodeVM { get; set; }

		private IEnumerable<Document> Documents { get; set; }

		/// <summary>
		/// Replaces DocumentModels with unfiltered models for exactly the given documents, then
		/// discards the list view so it is rebuilt over them.
		/// </summary>
		public void AddDocuments(IEnumerable<Document> documents) {
			this.Documents = documents;
			var docModels = documents.Select(CreateDocumentViewModel).ToList();
			DocumentModels = new ObservableCollection<DocumentViewModel>();
			foreach (var d in docModels) {
				DocumentModels.Add(d);
			}
			ResetDocumentListView();
		}

		/// <summary>
		/// Checking a document disables every document whose media type differs from it. For
		/// example, checking one with no Medium (Unspecified) leaves only other Unspecified
		/// documents enabled.
		/// </summary>
		private void DocumentChecked(IEntityViewModel model) {
			if (model.Entity is Document doc) {
				if (model.IsChecked) {
					var mediaType = GetMediaType(doc);
					foreach (DocumentViewModel x in DocumentModels) {
						x.IsEnabled = mediaType == GetMediaType(x.Entity as Document);
					}
				}
				else {
					// Re-enables everything only once no model is checked. Unchecking one of two
					// checked documents of the same type keeps the restriction.
					if (!DocumentModels.Where(m => m.IsChecked).Any())
						foreach (DocumentViewModel x in DocumentModels) {
							x.IsEnabled = true;
						}
				}
			}
		}

		/// <summary>
		/// A null document and a document with a null Medium both map to Unspecified, so they count
		/// as the same media type.
		/// </summary>
		private MediaContentType GetMediaType(Document document) {
			if (document == null) {
				return MediaContentType.Unspecified;
			}
			var result = document.Medium;
			if (result == null) {
				return MediaContentType.Unspecified;
			}
			return result.MediaType;
		}

		private FolderAwareDocumentViewModel CreateDocumentViewModel(Document d) {
			return new FolderAwareDocumentViewModel(Session, d, _documentFolderCache.GetFolderModel, false);
		}

		/// <summary>
		/// Replaces the selection with a new list holding the clicked document. A non-document
		/// entity leaves the list empty.
		/// </summary>
		private void SetEntityAsSelectedDocument(IEntityViewModel model) {
			SelectedDocuments = new List<Document>();
			if (model.Entity is Document doc) {
				SelectedDocuments.Add(doc);
			}
		}

		/// <summary>
		/// Acts on the current selection lists. Any selected folder takes precedence, and then the
		/// selected documents are not added. Nothing happens if NodeVM is null.
		/// </summary>
		public void DoubleClick(IEntityViewModel model) {
			if (SelectedFolders.Count > 0) {
				this.NodeVM?.AddFolders(SelectedFolders);
			}
			else {
				this.NodeVM?.AddDocuments(SelectedDocuments);
			}
		}

		public void ReturnPressed(IEntityViewModel model) {
			this.NodeVM?.AddEntitiys();
		}
		#endregion


		#region Filters

		public FilterViewModel FilterViewModel { get; private set; }

		private void InitializeGlobalFilters() {
			this.FilterViewModel = new FilterViewModel();
			// Matches when the search text appears anywhere in the entity name, ignoring case. A
			// null name counts as empty. For example, "plan" matches "Site Plan".
			FilterCriterionViewModel filterCriterionViewModel = new GenericSimpleTextCriterion<DocumentViewModel>(RENVETIX.ElsaTia.I18N.UiStrings.Global__Search_Documents.UiString(), (DocumentViewModel vm, string txt) =>
					((vm.Entity?.Name ?? string.Empty).IndexOf(txt, StringComparison.InvariantCultureIgnoreCase) != -1));
			if (filterCriterionViewModel != null) {
				this.FilterViewModel.Criteria.Add(filterCriterionViewModel);
			}
			// If Session is null, the whole Session?.Project.DocumentFilter chain yields null.
			this.FilterViewModel.AddGlobalFilterCriteria(this.Session?.Project.DocumentFilter, new Func<Filter<Document>, FilterCriterionViewModel>(this.CreateDocumentCriterionFilterViewModel));
			this.FilterViewModel.Refresh += new EventHandler<FilterViewModel.RefreshEventArgs>(this.FilterViewModel_Refresh);
		}


		/// <summary>
		/// Maps the three project criterion kinds to their UI counterparts. A missing criterion or
		/// any other kind yields null.
		/// </summary>
		private FilterCriterionViewModel CreateDocumentCriterionFilterViewModel(Filter<Document> filter) {
			if (filter.Criterion == null)
				return null;
			if (filter.Criterion is SingleItemCriterion<Document> singleItemCriterion)
				return new GlobalDocumentSingleItemCriterion(singleItemCriterion);
			if (filter.Criterion is MultipleItemsCriterion<Document> multipleItemsCriterion)
				return new GlobalDocumentMultipleItemsCriterion(multipleItemsCriterion);
			if (filter.Criterion is EmptySetCriterion<Document> emptySetCriterion)
				return new GlobalEmptyCriterion<Document>(emptySetCriterion);
			return null;
		}

		#endregion

		private void FilterViewModel_Refresh(object sender, FilterViewModel.RefreshEventArgs e) {
			// Only refreshes that involve Document trigger a rebuild; other types are ignored.
			if (e.AffectsType(typeof(Document)) == true) {
				UpdateDocumentListViewModelsWorker();
			}
		}


		#region local update code
		/// <summary>
		/// Snapshots the project documents that are not already in the network. NetworkEntities
		/// must be set before this runs.
		/// </summary>
		private IEnumerable<Document> GetDocuments() {
			var documents = Session.Project.Documents;
			ISet<Entity> currentEntities = NetworkEntities.GetEntities();
			return documents.Where(en => !currentEntities.Contains(en)).ToArray();
		}

		/// <summary>
		/// Worker to update collections
		/// </summary>
		private void UpdateDocumentListViewModelsWorker() {
			// A null predicate means no filter is active, and then every candidate document is
			// kept.
			var pred = FilterViewModel.GetPredicateForType(typeof(Document));
			// Rebuilds from every project document not in the network and then filters (if a
			// predicate is set), so documents removed by an earlier predicate come back when the
			// filter changes.
			DocumentModels = new ObservableCollection<DocumentViewModel>(GetDocuments()
				.Select(d => (DocumentViewModel)new FolderAwareDocumentViewModel(Session, d, _documentFolderCache.GetFolderModel, false))
				.Where(each => pred == null || each.Filter((Predicate<Document>)pred)));
			// Discards the old list view so bindings pick up the new collection.
			ResetDocumentListView();
		}
		#endregion


		#region System.ComponentModel.INotifyPropertyChanged
		public event PropertyChangedEventHandler PropertyChanged;
		private void OnPropertyChanged([CallerMemberName] string propertyName = null) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
		#endregion
	}
}
