/*
 * Shows a document group as a node in an object explorer tree, with one DocumentViewModel child
 * for each document the group contains. LoadChildren builds these children only when asked: every
 * contained document is wrapped into AllEntities, and RefreshFilter then narrows them to
 * VisibleDocuments while a document or local filter is on. Until the node is loaded, filter and
 * membership changes only recount the children. A collection-changed handler on the group's query
 * elements keeps AllEntities in step with membership and moves the update onto the dispatcher
 * thread when it fires on another thread. Quotation, tag and memo filters are passed on only to
 * children that are already loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI.Services;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Managers.DocumentGroups.Converters;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    public class DocumentGroupModel : ObjectExplorerTreeViewModel
    {
        public DocumentGroupModel(ObjectExplorerTreeViewModel parent, Entity enity)
            : base(parent, enity, false)
        {
        }

        /// <summary>
        /// Null when the entity is not a Group, so IsSmartGroup then reports false.
        /// </summary>
        public Group Group => Entity as Group;

        public override bool IsSmartGroup => Group?.IsSmart ?? false;

        /// <summary>
        /// Counts the group's documents, keeping only those in VisibleDocuments while a filter is
        /// active, and sets HasVisibleChildren as a side effect. For example, five documents with a
        /// filter on and two of them visible gives 2 and true. Entities that are not a
        /// DocumentGroup count as 0.
        /// </summary>
        protected override int CountVisibleChildren()
        {
            if (Entity is DocumentGroup group)
            {
                var documents = GetContainedItems<Document, DocumentGroup>(group);
                if (DocumentFilterEnabled || LocalFilterEnabled)
                {
                    documents = documents.Where(d => VisibleDocuments.Contains(d)).ToList();
                }
                HasVisibleChildren = documents.Count > 0;
                return documents.Count;
            }
            return 0;
        }

        protected override string GetIconPath()
        {
            return DocumentGroupIconConverter.GetImageName(Group.IsSmart, HasComments);
        }

        /// <summary>
        /// Builds a new sorted collection on every read, so changes made to the result do not reach
        /// Children.
        /// </summary>
        public override ObservableCollection<ObjectExplorerTreeViewModel> SortedChildren =>
            new ObservableCollection<ObjectExplorerTreeViewModel>(GroupChildrenSortConverter.Sort(Children));

        public override void OpenInManager()
        {
            OpenDocumentGroupsManagerService.Execute((ProjectSession)GetSession(), new OpenManagerService.Parameters(Entity));
        }

        internal override ContextMenu CreateContextMenu()
        {
            // The menu is built for every selected document group, not only for this node.
            var groups = Commands.SelectedEntities.OfType<DocumentGroup>().ToList();
            var options = ((Session)Commands.Session).ExecuteService<CreateContextMenuService, CreateContextMenuService.Parameters, ContextMenu>(
                new CreateContextMenuService.Parameters(Commands.UiService,
                    groups.Cast<object>().ToList(), null)).Result;
            return options;
        }

        public override bool HasTextualContent()
        {
            // Loading on demand makes the check see real children, and it leaves the node
            // populated afterwards.
            if (!IsLoaded)
                LoadChildren();
            return Children.Any(c => c.HasTextualContent());
        }

        public override bool HasTextDocuments()
        {
            if (!IsLoaded)
                LoadChildren();
            return Children.Any(c => c.HasTextDocuments());
        }

        public override bool HasReferencesForChildren
        {
            get
            {
                if (IsLeaf)
                {
                    return false;
                }

                if (Entity is DocumentGroup group)
                {
                    // Smart groups report references without checking their current members.
                    if (group.IsSmart)
                    {
                        return true;
                    }
                    var documents = GetContainedItems<Document, DocumentGroup>(group);
                    if (DocumentFilterEnabled || LocalFilterEnabled)
                    {
                        return documents.Any(d => VisibleDocuments.Contains(d));
                    }
                    return documents.Any();
                }
                return false;
            }
        }

        /// <summary>
        /// Leaf nodes never load. LoadDocuments must run before RefreshFilter because the filter
        /// reads AllEntities. IsLoaded is set only after the children exist, and it stays false for
        /// non-DocumentGroup entities.
        /// </summary>
        public override void LoadChildren()
        {
            if (IsLeaf)
            {
                return;
            }

            if (Entity is DocumentGroup group)
            {
                LoadDocuments(group);
                RefreshFilter();
                IsLoaded = true;
            }
        }
        public override List<string> CreateExpandMenu()
        {
            // Entries come in a fixed order: document, quotation, then code level.
            return new List<string>
            {
                UiStrings.Global__Document_Level.UiString(),
                UiStrings.Global__Quotation_Level.UiString(),
                UiStrings.Global__Code_Level.UiString(),
            };
        }
        
        public override void PerformDoubleClickAction()
        {
            OpenInManager();
        }

        internal override ObjectExplorerTreeViewModel CreateViewModel(Entity entity)
        {
            return new DocumentViewModel(this, entity);
        }

        internal override void RegisterChangedEvents(Entity entity)
        {
            base.RegisterChangedEvents(entity);
            if (entity is DocumentGroup group)
            {
                // documents added/removed from group
                CollectionChangedEventManager.AddHandler((INotifyCollectionChanged)((IQueryContext<Document>)group).AllQueryElements, DocumentsInGroupChanged);
            }
        }

        internal override void UnregisterChangedEvents()
        {
            base.UnregisterChangedEvents();
            if (Entity is DocumentGroup group)
            {
                // Mirrors the handler added in RegisterChangedEvents, but it uses the current
                // Entity rather than a passed-in entity.
                CollectionChangedEventManager.RemoveHandler((INotifyCollectionChanged)((IQueryContext<Document>)group).AllQueryElements, DocumentsInGroupChanged);
            }
        }

        private void DocumentsInGroupChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsLeaf)
            {
                return;
            }
            var entity = Entity;
            if (entity is not DocumentGroup group)
            {
                return;
            }
            // Membership changes can arrive off the UI thread. InvokeAsync queues the update and
            // returns without waiting for it.
            if (!DispatcherObject.CheckAccess())
            {
                DispatcherObject.InvokeAsync(delegate
                    {
                        UpdateDocumentsInGroup(group);
                    }
                );
                return;
            }

            UpdateDocumentsInGroup(group);
        }

        /// <summary>
        /// Brings loaded children in line with the group's current members. An unloaded node only
        /// refreshes its count, because it has no children to change yet.
        /// </summary>
        private void UpdateDocumentsInGroup(DocumentGroup group)
        {
            if (IsLoaded)
            {
                // A set of the current members makes the removal check below a lookup per model.
                var docs = new HashSet<Document>(GetContainedItems<Document, DocumentGroup>(group));
                var docsToAdd = new List<Entity>();
                var modelsToRemove = new List<ObjectExplorerTreeViewModel>();
                foreach (var document in docs)
                {
                    // Documents with no model in AllEntities are new to the group.
                    if (!AllEntities.Any(qm => (qm.Entity as Document) == document))
                    {
                        docsToAdd.Add(document);
                    }
                }
                foreach (var model in AllEntities)
                {
                    // Only DocumentViewModel nodes are removed, and only when their document has
                    // left the group. For example, models {A,B} with members {B,C} remove A and
                    // add C.
                    if (!docs.Any(q => q == (model.Entity as Document)) && model is DocumentViewModel)
                    {
                        modelsToRemove.Add(model);
                    }
                }

                if (modelsToRemove.Any())
                {
                    RemoveElements(modelsToRemove);
                }
                if (docsToAdd.Any())
                {
                    // New models are added against VisibleDocuments, so a document that joins the
                    // group while a filter is on still respects that filter.
                    AddElements(docsToAdd, VisibleDocuments);
                }
                TriggerChangedEvents();
            }
            else
            {
                RefreshChildrenCount();
            }
        }

        public override void RefreshDocumentFilter(IEnumerable<Document> documents)
        {
            if (IsLeaf)
                return;
            // A loaded node rebuilds its visible children, while an unloaded node only recounts
            // them.
            if (IsLoaded)
            {
                RefreshFilter();
            }
            else
            {
                RefreshChildrenCount();
            }
        }
        
        public override void RefreshQuotationFilter(IEnumerable<Quotation> quotations)
        {
            // Unloaded nodes have no children to forward the filter to, so they return early.
            if (IsLeaf || !IsLoaded)
            {
                return;
            }
            foreach (var child in Children)
            {
                child.RefreshQuotationFilter(quotations);
            }
        }

        public override void RefreshTagFilter(IEnumerable<Tag> tags)
        {
            if (IsLeaf | !IsLoaded)
            {
                return;
            }
            foreach (var child in Children)
            {
                child.RefreshTagFilter(tags);
            }
        }

        public override void RefreshMemoFilter(IEnumerable<Memo> memos)
        {
            if (IsLeaf | !IsLoaded)
            {
                return;
            }
            foreach (var child in Children)
            {
                child.RefreshMemoFilter(memos);
            }
        }


        private void RefreshFilter()
        {
            var children = new ObservableCollection<ObjectExplorerTreeViewModel>();
            // With a filter on, a new collection of the visible entries is shown. Without one,
            // AllEntities itself is handed to PopulateChildren.
            if (DocumentFilterEnabled || LocalFilterEnabled)
            {
                children = new ObservableCollection<ObjectExplorerTreeViewModel>(AllEntities.Where(e => EntityIsVisible(e)));
            }
            else
            {
                children = AllEntities;
            }
            PopulateChildren(children);
        }

        private bool EntityIsVisible(ObjectExplorerTreeViewModel viewModel)
        {
            // Visibility depends only on whether the child's entity is in VisibleDocuments.
            return VisibleDocuments.Contains(viewModel.Entity);
        }

        private void LoadDocuments(DocumentGroup group)
        {
            var docs = GetContainedItems<Document, DocumentGroup>(group);

            // Every contained document gets a model whatever the filter says, so removing a filter
            // needs no reload. Narrowing is done later by RefreshFilter.
            AllEntities = new ObservableCollection<ObjectExplorerTreeViewModel>(docs.Select(d => new DocumentViewModel(this, d)));
        }
    }
}
