/*
 * Shows a document as a tree node whose children are quotation view models built from the
 * quotations of the document's active layer. Children load lazily: LoadChildren fills AllEntities
 * through LoadQuotations, then RefreshQuotationFilter puts the full or filtered list into
 * Children. Changes to the layers' quotation collections and the document's renumbering
 * notification run on the dispatcher thread. Once loaded, they diff against AllEntities or re-sort
 * the children; before loading, a collection change only refreshes the child count.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;


namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    public class DocumentViewModel : ObjectExplorerTreeViewModel
    {
        public DocumentViewModel(ObjectExplorerTreeViewModel parent, Entity entity) : base(parent, entity, false)
        {
            Level = 2;
        }

        public UiString DocumentIndex { get; internal set; }

        public Document Document
        {
            get { return Entity as Document; }
        }

        public int DocumentNumber
        {
            // Unlike Medium, this getter has no null check, so it requires Entity to be a
            // Document.
            get { return (Entity as Document).Number; }
        }

        public Medium Medium
        {
            get { return (Entity as Document)?.Medium; }
        }

        public ISet<Layer> Layers
        {
            // Yields an empty set when Entity is not a Document or has no layers, so the loops in
            // RegisterChangedEvents and UnregisterChangedEvents need no null check.
            get { return (ISet<Layer>)(Entity as Document)?.Layers ?? new HashSet<Layer>(); }
        }

        public override bool ParentIsGroup { get { return Parent is DocumentGroupModel; } }

        public override bool ParentIsNotSmartGroup
        {
            get
            {
                var parent = Parent as DocumentGroupModel;
                // True only when the parent is a DocumentGroupModel whose IsSmartGroup is false; a
                // non-group parent gives false.
                return parent != null && parent.IsSmartGroup == false;
            }
        }

        protected override string GetIconPath()
        {
            // Reads Document.Medium without a null check, so the entity must be a Document with a
            // medium when the icon is requested.
            return DocIconConverter.GetImageName(
                Document.Medium.MediaType,
                HasComments,
                Document.IsTranscript
                );
        }

        protected override int CountVisibleChildren()
        {
            var layer = Document.ActiveLayer();
            if (layer == null)
                return 0;
            // With either filter on, only quotations also in VisibleQuotations count: an active
            // layer of 5 quotations with 2 visible gives 2.
            if (QuotationFilterEnabled || LocalFilterEnabled)
            {
                return layer.Quotations.Where(q => VisibleQuotations.Contains(q)).Count();
            }
            return layer.Quotations.Count;
        }

        public override bool HasReferencesForChildren
        {
            get
            {
                // Same rule as CountVisibleChildren, but Any stops at the first match instead of
                // counting every quotation.
                if (IsLeaf)
                    return false;
                var layer = Document.ActiveLayer();
                if (layer == null)
                    return false;
                if (QuotationFilterEnabled || LocalFilterEnabled)
                {
                    return layer.Quotations.Any(q => VisibleQuotations.Contains(q));
                }
                return layer.Quotations.Any();
            }
        }

        public override void LoadChildren()
        {
            // Once IsLoaded is set, later calls return at once and do not rebuild the children.
            if (IsLeaf || IsLoaded)
                return;
            var doc = Entity as Document;
            // This path never reaches LoadQuotations, where this class sets IsLoaded, so the node
            // shows an empty child list.
            if (doc?.ActiveLayer() == null)
            {
                PopulateChildren(new ObservableCollection<ObjectExplorerTreeViewModel>());
                return;
            }
            // Order matters: RefreshQuotationFilter fills Children only when IsLoaded is true, and
            // LoadQuotations is what sets it; reversed, only the count would refresh.
            LoadQuotations();
            RefreshQuotationFilter(VisibleQuotations.OfType<Quotation>());
        }

        #region Expanding

        public override List<string> CreateExpandMenu()
        {
            return new List<string>
            {
                UiStrings.Global__Quotation_Level.UiString(),
                UiStrings.Global__Code_Level.UiString()
            };
        }

        /// <summary>
        /// Every child this node creates is a QuotationViewModel.
        /// </summary>
        internal override ObjectExplorerTreeViewModel CreateViewModel(Entity entity)
        {
            return new QuotationViewModel(this, entity);
        }

        #endregion

        #region Sorting

        public override string SortParameter { get { return "DocumentNumber"; } }

        #endregion

        #region Hyperlink

        public override void PerformDoubleClickAction()
        {
            if (Entity is Document doc)
            {
                DefaultDocumentActionService.Execute(GetSession(),
                    new DefaultDocumentActionService.Parameters { Source = doc, WasMouseInitiated = true });
            }
        }

        #endregion

        #region Child sorting

        public override ObservableCollection<ObjectExplorerTreeViewModel> SortedChildren
        {
            // Builds a new sorted collection on each read, so changes made to it do not reach
            // Children.
            get { return new ObservableCollection<ObjectExplorerTreeViewModel>(SortConverter.Sort(Children)); }
        }

        #endregion

        #region Changed events
        internal override void RegisterChangedEvents(Entity entity)
        {
            base.RegisterChangedEvents(entity);
            // Quotation collections get weak handlers via CollectionChangedEventManager, but the
            // document's PropertyChanged handler is a strong subscription that stays until
            // UnregisterChangedEvents removes it.
            Document.PropertyChanged += OnDocumentPropertyChanged;
            foreach (var layer in Layers)
            {
                CollectionChangedEventManager.AddHandler(layer.Quotations, QuotationListChanged);
            }
        }

        internal override void UnregisterChangedEvents()
        {
            base.UnregisterChangedEvents();
            Document.PropertyChanged -= OnDocumentPropertyChanged;
            foreach (var layer in Layers)
            {
                CollectionChangedEventManager.RemoveHandler(layer.Quotations, QuotationListChanged);
            }
        }

        internal void QuotationListChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            var doc = Entity as Document;
            if (doc != null)
            {
                // Collection changes may arrive on another thread; InvokeAsync queues the update
                // on the dispatcher, otherwise it runs inline.
                if (!DispatcherObject.CheckAccess())
                    DispatcherObject.InvokeAsync(() => UpdateQuotationList(doc));
                else
                    UpdateQuotationList(doc);
            }
        }

        private void UpdateQuotationList(Document doc)
        {
            if (IsLeaf)
                return;
            if (doc == null)
                return;

            // Diffs the active layer against AllEntities: with AllEntities holding A and B and the
            // layer now holding B and C, C is added and A removed. Removals are applied before
            // additions, and TriggerChangedEvents runs even when nothing changed.
            if (IsLoaded)
            {
                var layer = doc.ActiveLayer();
                if (layer == null)
                    return;
                var currentList = layer.Quotations.ToList();

                //Find additions
                var addedEntities = new List<Entity>();
                foreach (var quotation in currentList)
                {
                    if (AllEntities.Any(qm => (qm.Entity as Quotation) == quotation)) continue;
                    addedEntities.Add(quotation);
                }

                // Find removals
                var removedEntities = new List<ObjectExplorerTreeViewModel>();
                foreach (var model in AllEntities)
                {
                    if (currentList.Any(q => q == (model.Entity as Quotation))) continue;
                    removedEntities.Add(model);
                }

                // Update the document
                if (removedEntities.Any())
                {
                    RemoveElements(removedEntities);
                }
                if (addedEntities.Any())
                {
                    AddElements(addedEntities, VisibleQuotations);
                }

                TriggerChangedEvents();
            }
            else
            {
                // Not yet loaded, so there are no child view models to change; only the shown
                // count is recomputed.
                RefreshChildrenCount();
            }
        }

        private void OnDocumentPropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            // Only the renumbering notification is handled; every other property change on the
            // document is ignored here.
            if (e.PropertyName == RenumberAllQuotationsAction.QuotationRenumberingActionName)
            {
                if (Entity is Document document)
                {
                    if (!DispatcherObject.CheckAccess())
                    {
                        DispatcherObject.InvokeAsync(() => SortQuotationList(document));
                    }
                    else
                    {
                        SortQuotationList(document);
                    }
                }
            }
        }

        private void SortQuotationList(Document document)
        {
            // Does nothing until children are loaded, since there is nothing to reorder.
            if (IsLoaded)
            {
                var childrenList = Children.ToList();
                // Every child is removed and only QuotationViewModel children are added back,
                // ordered by Number: numbers 3, 1, 2 come back as 1, 2, 3.
                RemoveElements(childrenList);
                var quoatations = childrenList.OfType<QuotationViewModel>().ToList();
                quoatations = quoatations.OrderBy(vm => vm.Quotation.Number).ToList();
                childrenList = new List<ObjectExplorerTreeViewModel>();
                childrenList.AddRange(quoatations);
                AddViewModels(childrenList);
                TriggerChangedEvents();
            }
        }
        #endregion

        #region Context menu

        internal override System.Windows.Controls.ContextMenu CreateContextMenu()
        {
            // Sends every selected Document to the menu service, not just this node's document.
            var selectedSources = Commands.SelectedEntities.OfType<Document>().ToList();
            List<Entity> parentEntities = null;

            if (ParentIsGroup)
            {
                // Group entities come from all selected nodes under a group, with duplicates
                // removed; when this node's parent is no group, null is passed instead.
                parentEntities = Commands.SelectedNodes
                    .Where(n => n.ParentIsGroup).Select(m => m.Parent.Entity).Distinct().ToList();
            }

            // Result makes this call wait for the service to finish before the menu is returned.
            return Commands.Session.ExecuteService<CreateContextMenuService,
                    CreateContextMenuService.Parameters, System.Windows.Controls.ContextMenu>(
                    new CreateContextMenuService.Parameters(
                        Commands.UiService,
                        selectedSources.Cast<object>().ToList(),
                        parentEntities?.Cast<object>().ToList()))
                .Result;
        }

        public override bool HasTextualContent()
        {
            // The direct cast requires Entity to be a Document; any other entity throws here.
            return ((Entity as Document)).HasTextualContent;
        }

        public override bool HasTextDocuments()
        {
            return CommonCommands.IsSearchableDocument(Entity as Document, true);
        }

        public override void OpenInManager()
        {
            OpenManager((s, p) => { OpenDocumentsManagerService.Execute(s, p); });
        }

        #endregion Context menu

        #region VisibilityFilter

        public override void RefreshQuotationFilter(IEnumerable<Quotation> quotations)
        {
            if (IsLeaf)
                return;
            // Before loading, filtering only updates the count; the filter is applied when
            // LoadChildren calls this method again.
            if (IsLoaded)
            {
                ObservableCollection<ObjectExplorerTreeViewModel> vms = null;
                if (QuotationFilterEnabled || LocalFilterEnabled)
                {
                    // Filters by the quotations argument, not VisibleQuotations: with AllEntities
                    // A, B, C and quotations holding B, only B is shown.
                    vms = new ObservableCollection<ObjectExplorerTreeViewModel>(AllEntities.Where(vm => quotations.Contains(vm.Entity as Quotation)));
                }
                else
                {
                    // With no filter, Children gets the AllEntities collection itself rather than
                    // a copy.
                    vms = AllEntities;
                }
                PopulateChildren(vms);
            }
            else
            {
                RefreshChildrenCount();
            }
        }

        public override void RefreshTagFilter(IEnumerable<Tag> tags)
        {
            // Tag filtering is passed to the currently shown children only; unloaded or leaf nodes
            // skip it.
            if (IsLeaf ||(IsLoaded == false))
                return;
            foreach (var model in Children)
            {
                model.RefreshTagFilter(tags);
            }
        }

        public override void RefreshMemoFilter(IEnumerable<Memo> memos)
        {
            // Same delegation as the tag filter, applied to memos.
            if (IsLeaf || (IsLoaded == false))
                return;
            foreach (var model in Children)
            {
                model.RefreshMemoFilter(memos);
            }
        }

        // different load because of quotation list changes
        private void LoadQuotations()
        {
            // Unlike UpdateQuotationList, this edits AllEntities directly and leaves Children to
            // the later RefreshQuotationFilter call. View models for quotations still in the layer
            // are kept, not rebuilt.
            var doc = Entity as Document;
            if (doc == null)
                return;
            var layer = doc.ActiveLayer();
            // Without an active layer it returns before IsLoaded is set, so the node stays
            // unloaded.
            if (layer == null)
                return;
            var currentList = layer.Quotations.ToList();

            //Find additions
            var addedQuotations = new List<Quotation>();
            foreach (var quotation in currentList)
            {
                if (AllEntities.Any(qm => (qm.Entity as Quotation) == quotation)) continue;
                addedQuotations.Add(quotation);
            }

            // Find removals
            var removedQuotations = new List<ObjectExplorerTreeViewModel>();
            foreach (var model in AllEntities)
            {
                if (currentList.Any(q => q == (model.Entity as Quotation))) continue;
                removedQuotations.Add(model);
            }

            // Update the document
            foreach (var quotation in removedQuotations)
            {
                // Stale view models are dropped before new ones are added, matching the order used
                // in UpdateQuotationList.
                AllEntities.Remove(quotation);
            }
            foreach (var quotation in addedQuotations)
            {
                AllEntities.Add(new QuotationViewModel(this, quotation));
            }
            // Set last, so RefreshQuotationFilter in LoadChildren sees the node as loaded and
            // fills Children from AllEntities.
            IsLoaded = true;
        }
        #endregion
    }
}
