/*
 * Serves as the documents node of the co-occurrence tree, with one child per project document. The
 * constructor loads the children and then subscribes to the project's document list.
 * LoadDocumentModels matches the cached document nodes against the session project's documents,
 * and FilteredDocumentModels applies the document filter before the copy is handed to
 * PopulateChildren or UpdateModels. The document filter sets this node's child visibility and
 * ItemCount, while the quotation and tag filters are only forwarded to loaded children.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Collections.Generic;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using System;
using System.Linq.Expressions;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
    public class CooccurrenceDocumentsTreeViewModel : ObjectExplorerTreeViewModel
    {
        /// <summary>
        /// Null until the first LoadDocumentModels call, then kept so that the nodes of documents
        /// still in the project are reused.
        /// </summary>
        private ObservableCollection<ObjectExplorerTreeViewModel> DocumentViewMoldels;



        /// <summary>
        /// Loaded is set before loading so that the forwarded filters act on the children right
        /// away. Events are registered only after the first load.
        /// </summary>
        public CooccurrenceDocumentsTreeViewModel(ObjectExplorerTreeViewModel parent)
            : base(parent, UiStrings.CooccurrenceDocumentsTreeViewModel.UiString())
        {
            Level = 3;

            Loaded = true;

            LoadDocuments();
            RegisterChangedEvents();
        }

        #region Tree View

        /// <summary>
        /// ItemCount is computed when read, so it must be notified after every change to the
        /// children or their visibility.
        /// </summary>
        private void LoadDocuments()
        {
            LoadDocumentModels();
            PopulateChildren(FilteredDocumentModels());
            OnPropertyChanged("ItemCount");
        }

        #region ContextMenu

        /// <summary>
        /// Builds a titled menu with three expand entries.
        /// </summary>
        internal override TitledContextMenu CreateContextMenu()
        {

            TitledContextMenu contextMenu = new TitledContextMenu();
            contextMenu.Title = UiStrings.CooccurrenceDocumentsTreeViewModel__CreateContextMenu__menu_Title;
            AddExpandMenu(contextMenu, UiStrings.CooccurrenceDocumentsTreeViewModel__CreateContextMenu.UiString(), UiStrings.CooccurrenceDocumentsTreeViewModel__CreateContextMenu2.UiString(), UiStrings.CooccurrenceDocumentsTreeViewModel__CreateContextMenu3.UiString());

            return contextMenu;
        }
        #endregion ContextMenu

        #endregion Tree View

        #region Properties

        /// <summary>
        /// For example, five documents with two hidden by the filter give 3.
        /// </summary>
        public int ItemCount
        {
            get { return Children.Where(c => c.IsVisible).Count(); }
        }

        #endregion Properties

        #region Overrides

        /// <summary>
        /// Always true, so the node can be expanded even when the project has no documents.
        /// </summary>
        public override bool HasReferencesForChildren
        {
            get { return true; }
        }

        #region ContextMenu

        public override List<string> CreateExpandMenu()
        {
            return new List<string>
             {
                  UiStrings.CooccurrenceDocumentsTreeViewModel__CreateExpandMenu.UiString(),
                       UiStrings.CooccurrenceDocumentsTreeViewModel__CreateExpandMenu2.UiString(),
                  UiStrings.CooccurrenceDocumentsTreeViewModel__CreateExpandMenu3.UiString()
             };
        }

        /// <summary>
        /// Opens the documents manager for this node's session.
        /// </summary>
        public override void PerformDoubleClickAction()
        {
            ManagerHelper.OpenDocumentsManager(GetSession());
        }
        #endregion ContextMenu

        #region Changed Events

        /// <summary>
        /// Called once, from the constructor; with no project nothing is subscribed, and
        /// UnregisterChangedEvents then skips removal as well.
        /// </summary>
        private void RegisterChangedEvents()
        {
            Project project = Project;

            if (project == null)
                return;

            CollectionChangedEventManager.AddHandler(project.Documents, DocumentListChanged);
        }

        internal override void UnregisterChangedEvents()
        {

            base.UnregisterChangedEvents();

            Project project = Project;

            if (project == null)
                return;

            CollectionChangedEventManager.RemoveHandler(project.Documents, DocumentListChanged);
        }

        /// <summary>
        /// Changes are ignored when there is no project; otherwise they are handled on the UI
        /// thread.
        /// </summary>
        private void DocumentListChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Project != null)
            {
                if (!CheckAccess())
                    DispatcherObject.InvokeAsync(() =>
                    {
                        UpdateDoucmentList();
                    });
                else
                {
                    UpdateDoucmentList();
                }
            }
        }

        /// <summary>
        /// LoadDocuments matches the cache and populates the children, UpdateModels then receives
        /// the same filtered set, and ItemCount is raised afterwards.
        /// </summary>
        private void UpdateDoucmentList()
        {
            LoadDocuments();
            UpdateModels(FilteredDocumentModels());

            OnPropertyChanged("ItemCount");
        }
        #endregion Changed Events

        #endregion Overrides

        #region Filter

        /// <summary>
        /// There is no IsLeaf or Loaded check here, and membership decides visibility, so an empty
        /// sequence hides every document.
        /// </summary>
        public override void RefreshDocumentFilter(IEnumerable<Document> documents)
        {
            foreach (ObjectExplorerTreeViewModel m in Children)
                m.IsVisible = documents.Contains(m.Entity as Document);

            HasVisibleChildren = Children.Any(m => m.IsVisible);
            OnPropertyChanged("ItemCount");
        }

        /// <summary>
        /// Quotation visibility is decided further down the tree, so this node only forwards the
        /// filter.
        /// </summary>
        public override void RefreshQuotationFilter(IEnumerable<Quotation> quotations)
        {
            if (IsLeaf || !Loaded) return;
            foreach (ObjectExplorerTreeViewModel m in Children)
                m.RefreshQuotationFilter(quotations);
        }

        /// <summary>
        /// Tag visibility is set by each document node, so this node only forwards the filter.
        /// </summary>
        public override void RefreshTagFilter(IEnumerable<Tag> tags)
        {
            if (IsLeaf || !Loaded) return;        
            foreach (ObjectExplorerTreeViewModel m in Children)
                m.RefreshTagFilter(tags);

        }

        /// <summary>
        /// Each cached model is passed to ApplyFilter with VisibleDocuments, and a copy is returned
        /// so that callers never hold the cache.
        /// </summary>
        private ObservableCollection<ObjectExplorerTreeViewModel> FilteredDocumentModels()
        {
            foreach (ObjectExplorerTreeViewModel m in DocumentViewMoldels)
            {
                ApplyFilter(m, VisibleDocuments);
            }
            return new ObservableCollection<ObjectExplorerTreeViewModel>(DocumentViewMoldels);
        }

        /// <summary>
        /// For a cache of {d1,d2} and project documents {d2,d3}, the d1 node is removed, a d3 node
        /// is added, and the d2 node is kept. Removals are gathered first because removing while
        /// enumerating throws.
        /// </summary>
        private void LoadDocumentModels()
        {
            if (DocumentViewMoldels == null)
            {
                DocumentViewMoldels = new ObservableCollection<ObjectExplorerTreeViewModel>();
            }

            List<Document> newDocuments = GetSession().Project.Documents.ToList();
            List<Document> docsToBeAdded = new List<Document>();

            List<ObjectExplorerTreeViewModel> viewModelsToBeRemoved = new List<ObjectExplorerTreeViewModel>();

            foreach (Document document in newDocuments)
            {
                if (!DocumentViewMoldels.Any(m => GetDocument(m) == document))
                {
                    docsToBeAdded.Add(document);
                }
            }

            foreach (ObjectExplorerTreeViewModel m in DocumentViewMoldels)
            {
                Document document = GetDocument(m);
                if (!newDocuments.Any(d => document == d))
                {
                    viewModelsToBeRemoved.Add(m);
                }
            }
            foreach (ObjectExplorerTreeViewModel m in viewModelsToBeRemoved)
            {
                DocumentViewMoldels.Remove(m);
            }
            foreach (Document document in docsToBeAdded)
            {
                DocumentViewMoldels.Add(new CooccurrenceDocumentTreeViewModel(this, document));
            }
            this.Loaded = true;
        }

        /// <summary>
        /// Returns the Document property for document nodes and otherwise casts Entity, giving null
        /// when there is no entity or it is not a Document.
        /// </summary>
        private Document GetDocument(ObjectExplorerTreeViewModel baseModel)
        {

            CooccurrenceDocumentTreeViewModel model = baseModel as CooccurrenceDocumentTreeViewModel;

            if (model == null)
            {
                if (baseModel.Entity == null)
                {
                    return null;
                }
                return baseModel.Entity as RENVETIX.ElsaTia.Model.CoreModel.Document;
            }

            return model.Document;
        }
        #endregion Filter


    }
}
