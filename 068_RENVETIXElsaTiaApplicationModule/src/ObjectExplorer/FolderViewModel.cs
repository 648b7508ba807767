/*
 * Models one folder node in an object explorer tree, whose entries can be subfolders, tags,
 * documents, memos and network views. LoadChildren builds child view models once, then computes
 * visibility and hands the visible subset to the base class. Visibility compares how many
 * descendant entities exist with how many sit in the project-wide visible sets; the comparison
 * recurses through subfolders and whole tag hierarchies. Model changes arrive through weak event
 * handlers and are run on the dispatcher, where UpdateEntryList matches the folder's entries
 * against the existing child view models. Filter refreshes cascade into loaded children and then
 * repopulate them, while unloaded folders only refresh their child count.
 */
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer.Sort_Converter;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using Document = RENVETIX.ElsaTia.Model.CoreModel.Document;
using Tag = RENVETIX.ElsaTia.Model.CoreModel.Tag;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    /// <summary>
    /// Node for a single folder entity; most members fall back to a default or return early when
    /// the Folder cast yields null.
    /// </summary>
    public class FolderViewModel : ObjectExplorerTreeViewModel
    {
        /// <summary>
        /// Backing field for HasFilteredChildren, which is true when some but not all counted
        /// descendants pass the active filter.
        /// </summary>
        private bool _HasFilteredChildren;

        /// <summary>
        /// Written only by ComputeVisibility. It starts true so a node whose visibility has not
        /// been computed yet is treated as shown by EntityIsVisible.
        /// </summary>
        public bool MatchesFilter { get; set; } = true;

        /// <summary>
        /// Visibility is not computed here. CreateViewModel calls ComputeVisibility right after
        /// construction, and children built by CreateModels are computed by the parent's
        /// ComputeVisibility in LoadChildren.
        /// </summary>
        public FolderViewModel(ObjectExplorerTreeViewModel parent, Entity entity)
            : base(parent, entity, false)
        {
            _HasFilteredChildren = false;
            MouseOverMarker = null;
        }

        /// <summary>
        /// Sets MatchesFilter and HasFilteredChildren from two counts over the model: all
        /// descendant entities, and those found in the visible sets. Loaded child folders and tags
        /// are recomputed first, recursively. Worked cases: 5 total and 2 visible gives shown and
        /// partially filtered; 5 and 0 gives hidden; 5 and 5 gives shown and unmarked; 0 total
        /// gives shown.
        /// </summary>
        internal void ComputeVisibility()
        {
            if (IsFilterEnabledForContentType())
            {
                // Only a loaded folder has child view models in AllEntities to recurse into.
                if (IsLoaded)
                {
                    foreach (FolderViewModel child in AllEntities.OfType<FolderViewModel>())
                        child.ComputeVisibility();
                    
                    foreach (TagViewModel child in AllEntities.OfType<TagViewModel>())
                        child.ComputeVisibility();
                }

                // Both counts read the model entries directly rather than the children's flags, so
                // they also work for a folder that is not loaded.
                int totalCount = CountAllEntitiesInFolder(Folder);
                int visibleCount = CountVisibleEntitiesInFolder(Folder);

                // An empty folder stays visible under a filter instead of disappearing, because
                // with 0 total there is nothing that could fail the filter.
                if (totalCount == 0)
                {
                    MatchesFilter = true;
                    HasFilteredChildren = false;
                }
                else if (visibleCount == 0)
                {
                    MatchesFilter = false;
                    HasFilteredChildren = false;
                }
                else if (visibleCount == totalCount)
                {
                    MatchesFilter = true;
                    HasFilteredChildren = false;
                }
                else
                {
                    MatchesFilter = true;
                    HasFilteredChildren = true;
                }
                // An unloaded folder has no child view models. Its HasVisibleChildren is therefore
                // derived from the model entries through DetermineHasVisibleChildren, while a
                // loaded folder skips this step.
                if (!IsLoaded)
                {
                    HasVisibleChildren = DetermineHasVisibleChildren();
                }
            }
            else
            {
                // With no filter for this content type, the node is fully shown. Loaded children
                // are still recomputed so their own flags get refreshed too.
                MatchesFilter = true;
                HasFilteredChildren = false;
                if (IsLoaded)
                {
                    foreach (FolderViewModel child in AllEntities.OfType<FolderViewModel>())
                        child.ComputeVisibility();
                    
                    foreach (TagViewModel child in AllEntities.OfType<TagViewModel>())
                        child.ComputeVisibility();
                }
            }
        }

        /// <summary>
        /// The local filter turns filtering on whatever the content type. Otherwise only the flag
        /// matching the folder's ContentType counts, and a null Folder or any other content type
        /// yields false.
        /// </summary>
        private bool IsFilterEnabledForContentType()
        {
            if (LocalFilterEnabled)
                return true;
                
            return Folder?.ContentType switch
            {
                EntityType.Tag => TagFilterEnabled,
                EntityType.Document => DocumentFilterEnabled,
                EntityType.Memo => MemoFilterEnabled,
                EntityType.NetworkView => NetworkFilterEnabled,
                _ => false
            };
        }

        /// <summary>
        /// Null when the wrapped entity is not a Folder, which is why many members below guard on
        /// it.
        /// </summary>
        public Folder Folder => Entity as Folder;

        /// <summary>
        /// A localized loading placeholder is shown while no Folder is available.
        /// </summary>
        public override string Name => Folder != null ? Folder.Name : UiStrings.Global__Loading〳Ellipsis〵.UiString();

        /// <summary>
        /// The setter raises PropertyChanged on every assignment, including when the value does not
        /// change, so each ComputeVisibility run notifies bindings.
        /// </summary>
        public bool HasFilteredChildren
        {
            get => _HasFilteredChildren;
            set
            {
                _HasFilteredChildren = value;
                OnPropertyChanged(nameof(HasFilteredChildren));
            }
        }

        /// <summary>
        /// The icon depends only on HasComments. FolderPropertyChanged raises a change for IconPath
        /// when that property changes, so bindings read this again.
        /// </summary>
        protected override string GetIconPath()
        {
            if (Folder == null)
                return string.Empty;
            
            return Folder.HasComments ? FolderIconConverter.CommentedIconPath : FolderIconConverter.DefaultIconPath;
        }

        /// <summary>
        /// A new collection is built on every access, sorted by the converter for the folder's
        /// content type. A null Folder or any other content type falls back to the generic
        /// SortConverter.
        /// </summary>
        public override ObservableCollection<ObjectExplorerTreeViewModel> SortedChildren =>
            Folder?.ContentType switch
            {
                EntityType.Document => new ObservableCollection<ObjectExplorerTreeViewModel>(DocumentsInFolderSortConverter.Sort(Children)),
                EntityType.Tag => new ObservableCollection<ObjectExplorerTreeViewModel>(TagsInFolderSortConverter.Sort(Children)),
                EntityType.Memo => new ObservableCollection<ObjectExplorerTreeViewModel>(MemosInFolderSortConverter.Sort(Children)),
                EntityType.NetworkView => new ObservableCollection<ObjectExplorerTreeViewModel>(NetworksInFolderSortConverter.Sort(Children)),
                _ => new ObservableCollection<ObjectExplorerTreeViewModel>(SortConverter.Sort(Children))
            };

        /// <summary>
        /// True when any of the five flags is set, whatever the folder's content type.
        /// IsFilterEnabledForContentType, by contrast, checks only the flag that applies to this
        /// folder.
        /// </summary>
        internal bool IsAnyFilterEnabled => 
            DocumentFilterEnabled || 
            TagFilterEnabled || 
            MemoFilterEnabled || 
            NetworkFilterEnabled || 
            LocalFilterEnabled;

        /// <summary>
        /// Picks the manager service by content type. Tag folders, any other type and a null Folder
        /// all land on the tags manager through the default branch.
        /// </summary>
        public override void OpenInManager()
        {
            switch (Folder?.ContentType)
            {
                case EntityType.Document:
                    OpenManager((session, parameters) => OpenDocumentsManagerService.Execute(session, parameters));
                    break;
                case EntityType.Memo:
                    OpenManager((session, parameters) => OpenMemosManagerService.Execute(session, parameters));
                    break;
                case EntityType.NetworkView:
                    OpenManager((session, parameters) => OpenNetworkViewsManagerService.Execute(session, parameters));
                    break;
                default:
                    OpenManager((session, parameters) => OpenTagsManagerService.Execute(session, parameters));
                    break;
            }
        }

        /// <summary>
        /// The menu is built for every selected Folder entity, not only this node. Reading the
        /// service call's Result waits until the menu exists.
        /// </summary>
        internal override ContextMenu CreateContextMenu()
        {
            var folders = Commands.SelectedEntities.OfType<Folder>().ToList();
            var context = new CreateContextMenuService.Parameters(Commands.UiService, folders.Cast<object>().ToList())
            {
                ShowEntities = Commands.ShowEntities
            };
            return Commands.Session.ExecuteService<CreateContextMenuService, CreateContextMenuService.Parameters, ContextMenu>(context).Result;
        }

        public override bool HasTextualContent() => false;

        /// <summary>
        /// A leaf, or a node without a Folder, reports no children. Otherwise the answer comes from
        /// HasChildrenFor.
        /// </summary>
        public override bool HasReferencesForChildren
        {
            get
            {
                if (IsLeaf)
                    return false;

                if (Folder == null)
                    return false;

                return HasChildrenFor(Folder);
            }
        }

        /// <summary>
        /// Once loaded, the answer comes from the Children collection. Before that it comes from
        /// the raw model entries, which, unlike CreateModels, also include entries flagged
        /// IsDeleted.
        /// </summary>
        internal bool HasChildrenFor(Folder folder)
        {
            if (IsLeaf)
                return false;
            if (IsLoaded)
                return Children.Any();
            return folder.Entries.Any();
        }

        /// <summary>
        /// Counts direct children only. Under a relevant filter, a subfolder counts once if any of
        /// its descendants is visible, and any other entry counts if it is in the visible set.
        /// Without a filter, the raw entry count is used. Example: 3 documents with 1 visible, plus
        /// a subfolder holding 1 visible document, gives 2. Content types not listed give 0.
        /// </summary>
        protected override int CountVisibleChildren()
        {
            int count = 0;
            switch (Folder.ContentType)
            {
                case EntityType.Document:
                    if (DocumentFilterEnabled || LocalFilterEnabled)
                        count = CountVisibleDirectChildren(VisibleDocuments);
                    else
                        count = Folder.Entries.Count;
                    break;
                case EntityType.Tag:
                    if (TagFilterEnabled || LocalFilterEnabled)
                        count = CountVisibleDirectChildren(VisibleTags);
                    else
                        count = Folder.Entries.Count;
                    break;
                case EntityType.Memo:
                    if (MemoFilterEnabled || LocalFilterEnabled)
                        count = CountVisibleDirectChildren(VisibleMemos);
                    else
                        count = Folder.Entries.Count;
                    break;
                case EntityType.NetworkView:
                    if (NetworkFilterEnabled || LocalFilterEnabled)
                        count = CountVisibleDirectChildren(VisibleNetworks);
                    else
                        count = Folder.Entries.Count;
                    break;
            }
            return count;
        }

        /// <summary>
        /// The order matters. IsLoaded is set before ComputeVisibility so that it recurses into the
        /// new children, and visibility is computed before PopulateChildren because population
        /// filters on MatchesFilter and HasFilteredChildren.
        /// </summary>
        public override void LoadChildren()
        {
            if (IsLoaded || IsLeaf)
                return;
            AllEntities = CreateModels(Folder);
            IsLoaded = true;
            ComputeVisibility();
            PopulateChildren();
        }

        /// <summary>
        /// Folder and tag children get their visibility computed right away because EntityIsVisible
        /// reads their flags. Document, memo and network children are judged by set membership
        /// instead. Unknown entity types yield null.
        /// </summary>
        internal override ObjectExplorerTreeViewModel CreateViewModel(Entity entity)
        {
            switch (entity)
            {
                case Folder f:
                    {
                        var child = new FolderViewModel(this, f);
                        child.ComputeVisibility();
                        return child;
                    }

                case Tag t:
                    {
                        var child = new TagViewModel(this, t);
                        child.ComputeVisibility();
                        return child;
                    }

                case Document d:
                    return new DocumentViewModel(this, d);

                case Memo m:
                    return new MemoViewModel(this, m);

                case NetworkView n:
                    return new NetworkViewViewModel(this, n);

                default:
                    return null;
            }
        }

        /// <summary>
        /// Entries flagged IsDeleted are skipped, and entries of other types are silently ignored.
        /// The children's visibility is not computed here.
        /// </summary>
        private ObservableCollection<ObjectExplorerTreeViewModel> CreateModels(Folder folder)
        {
            var result = new ObservableCollection<ObjectExplorerTreeViewModel>();
            foreach (var entry in folder.Entries)
            {
                if (entry.IsDeleted)
                    continue;
                switch (entry)
                {
                    case Folder f:
                    {
                        var child = new FolderViewModel(this, f);
                        result.Add(child);
                        break;
                    }
                    case Tag t:
                    {
                        var child = new TagViewModel(this, t);
                        result.Add(child);
                    }
                        break;
                    case Document d:
                    {
                        var child = new DocumentViewModel(this, d);
                        result.Add(child);
                    }
                        break;
                    case Memo m:
                    {
                        var child = new MemoViewModel(this, m);
                        result.Add(child);
                    }
                        break;
                    case NetworkView n:
                    {
                        var child = new NetworkViewViewModel(this, n);
                        result.Add(child);
                    }
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns a one-item localized list chosen by content type; tag folders and unknown types
        /// get the code-level entry.
        /// </summary>
        public override List<string> CreateExpandMenu()
        {
            switch (Folder?.ContentType)
            {
                case EntityType.Document:
                    return new List<string> { UiStrings.Global__Document_Level.UiString() };
                case EntityType.Memo:
                    return new List<string> { UiStrings.Global__Memo_Level.UiString() };
                case EntityType.NetworkView:
                    return new List<string> { UiStrings.Global__Network_Level.UiString() };
                default:
                    return new List<string> { UiStrings.Global__Code_Level.UiString() };
            }
        }

        public override void PerformDoubleClickAction()
        {
            OpenInManager();
        }

        /// <summary>
        /// Folder nodes sort by the entity's Name only.
        /// </summary>
        public override List<string> SortParameters => new List<string> { nameof(Entity.Name) };

        /// <summary>
        /// The WPF weak event managers are used here, so the folder does not keep this view model
        /// alive. The empty property name subscribes to all property changes.
        /// UnregisterChangedEvents must remove the same two handlers.
        /// </summary>
        internal override void RegisterChangedEvents(Entity entity)
        {
            base.RegisterChangedEvents(entity);
            if (entity is Folder folder)
            {
                PropertyChangedEventManager.AddHandler(folder, FolderPropertyChanged, String.Empty);
                CollectionChangedEventManager.AddHandler(folder.Entries, EntriesChanged);
            }
        }

        /// <summary>
        /// Every property change is queued on the dispatcher, with no check of the current thread,
        /// unlike EntriesChanged.
        /// </summary>
        private void FolderPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Dispatcher.InvokeAsync(() => { FolderPropertyChanged(e.PropertyName); });
        }

        /// <summary>
        /// When a deleted folder reports a ProjectId change, the node removes itself, but only from
        /// a FolderViewModel or EntitiesTreeViewModel parent; other parents keep it. A HasComments
        /// change only refreshes the icon binding.
        /// </summary>
        protected virtual void FolderPropertyChanged(string propertyName)
        {
            if (propertyName == StringExtensions.NlsNeutral("ProjectId") && Folder.IsDeleted)
            {
                if (Parent != null)
                {
                    if (Parent is FolderViewModel || 
                        Parent is EntitiesTreeViewModel)
                    {
                        Parent.RemoveChild(this);
                    }
                }
            }
            if (propertyName == StringExtensions.NlsNeutral("HasComments"))
            {
                OnPropertyChanged(nameof(IconPath));
            }
        }

        /// <summary>
        /// Mirrors RegisterChangedEvents, detaching the same handler methods from the same folder
        /// and its Entries collection.
        /// </summary>
        internal override void UnregisterChangedEvents()
        {
            base.UnregisterChangedEvents();
            if (Entity != null)
            {
                if (Entity is Folder folder)
                {
                    PropertyChangedEventManager.RemoveHandler(folder, FolderPropertyChanged, String.Empty);
                    CollectionChangedEventManager.RemoveHandler(folder.Entries, EntriesChanged);
                }
            }
        }

        /// <summary>
        /// Collection changes can arrive on any thread. Off the dispatcher thread, the update is
        /// queued asynchronously; on it, the update runs inline. Nothing happens while Folder is
        /// null.
        /// </summary>
        private void EntriesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Folder != null)
            {
                if (!DispatcherObject.CheckAccess())
                {
                    DispatcherObject.InvokeAsync(() => { UpdateEntryList(); });
                }
                else
                {
                    UpdateEntryList();
                }
            }
        }

        /// <summary>
        /// An unloaded folder only refreshes its child count. A loaded one first refreshes the
        /// project's visible set for its content type, so newly added entries can be judged, and
        /// then compares entries with view models by reference.
        /// </summary>
        private void UpdateEntryList()
        {
            if (IsLeaf)
                return;
            if (IsLoaded)
            {
                var folder = Folder;
                if (folder == null)
                    return;
                UpdateVisibleEntitiesForContentType();

                // Despite their names, removedEntries collects model entries that have no view
                // model yet (to add), and removedMenu collects view models whose entity left the
                // folder (to remove). Example: entries {A, B, C} and models {A, D} add B and C and
                // remove D.
                var removedEntries = new List<Entity>();
                var removedMenu = new List<ObjectExplorerTreeViewModel>();
                var entries = folder.Entries.ToList();
                foreach (var entry in entries)
                {
                    var model = AllEntities.FirstOrDefault(tm => tm.Entity == entry);
                    if (model == null)
                        removedEntries.Add(entry);
                }
                foreach (var model in AllEntities)
                {
                    var entry = entries.FirstOrDefault(e => e == model.Entity);
                    if (entry == null)
                        removedMenu.Add(model);
                }
                
                // Remove items that are no longer present
                if (removedMenu.Any())
                    RemoveElements(removedMenu);

                // Add newly created items
                if (removedEntries.Any())
                {
                    // New subfolders are added to the visible set, so they are always added
                    // whatever the filter. Other new entries must already be in the set refreshed
                    // above.
                    var visibleEntities = new HashSet<Entity>(GetVisibleEntitiesForContentType());
                    
                    foreach (var entity in removedEntries)
                    {
                        if (entity is Folder)
                        {
                            visibleEntities.Add(entity);
                        }
                    }
                    
                    AddElements(removedEntries, visibleEntities);
                }
                
                TriggerChangedEvents();
            }
            else
            {
                RefreshChildrenCount();
            }
        }

        /// <summary>
        /// Asks the project model to recompute only the visible set that matches this folder's
        /// content type; other types do nothing.
        /// </summary>
        private void UpdateVisibleEntitiesForContentType()
        {
            switch (Folder?.ContentType)
            {
                case EntityType.Tag:
                    ProjectModel.UpdateVisibleTags();
                    break;
                case EntityType.Document:
                    ProjectModel.UpdateVisibleDocuments();
                    break;
                case EntityType.Memo:
                    ProjectModel.UpdateVisibleMemos();
                    break;
                case EntityType.NetworkView:
                    ProjectModel.UpdateVisibleNetworks();
                    break;
            }
        }

        /// <summary>
        /// An empty sequence for a null Folder or an unhandled type means no new non-folder entry
        /// counts as visible.
        /// </summary>
        private IEnumerable<Entity> GetVisibleEntitiesForContentType()
        {
            return Folder?.ContentType switch
            {
                EntityType.Tag => VisibleTags,
                EntityType.Document => VisibleDocuments,
                EntityType.Memo => VisibleMemos,
                EntityType.NetworkView => VisibleNetworks,
                _ => Enumerable.Empty<Entity>()
            };
        }

        /// <summary>
        /// Acts only in tag folders. Subfolders receive the same call and apply the same
        /// content-type check themselves.
        /// </summary>
        public override void RefreshTagFilter(IEnumerable<Tag> tags)
        {
            if (Folder == null || Folder.ContentType != EntityType.Tag)
                return;

            RefreshFilterInternal(
                vm => { vm.RefreshTagFilter(tags); },
                vm => { (vm as TagViewModel)?.RefreshTagFilter(tags); });
        }

        public override void RefreshDocumentFilter(IEnumerable<Document> documents)
        {
            if (Folder == null || Folder.ContentType != EntityType.Document)
                return;

            RefreshFilterInternal(
                vm => { vm.RefreshDocumentFilter(documents); },
                vm => { (vm as DocumentViewModel)?.RefreshDocumentFilter(documents); });
        }

        public override void RefreshMemoFilter(IEnumerable<Memo> memos)
        {
            if (Folder == null || Folder.ContentType != EntityType.Memo)
                return;

            RefreshFilterInternal(
                vm => { vm.RefreshMemoFilter(memos); },
                vm => { (vm as MemoViewModel)?.RefreshMemoFilter(memos); });
        }

        /// <summary>
        /// Quotations affect both document and memo folders. At most one of the two checks can
        /// match, since a folder has a single ContentType.
        /// </summary>
        public override void RefreshQuotationFilter(IEnumerable<Quotation> quotations)
        {
            if (Folder != null && Folder.ContentType == EntityType.Document)
                RefreshFilterInternal(
                    vm => { vm.RefreshQuotationFilter(quotations); },
                    vm => { (vm as DocumentViewModel)?.RefreshQuotationFilter(quotations); });
            if (Folder != null && Folder.ContentType == EntityType.Memo)
                RefreshFilterInternal(
                    vm => { vm.RefreshQuotationFilter(quotations); },
                    vm => { (vm as MemoViewModel)?.RefreshQuotationFilter(quotations); });
        }

        public override void RefreshNetworkFilter(IEnumerable<NetworkView> networks)
        {
            if (Folder == null || Folder.ContentType != EntityType.NetworkView)
                return;

            RefreshFilterInternal(
                vm => { vm.RefreshNetworkFilter(networks); },
                vm => { (vm as NetworkViewViewModel)?.RefreshNetworkFilter(networks); });
        }

        /// <summary>
        /// Subfolders are refreshed first through folderRefresh, working through the loaded
        /// subtree, and then non-folder children through entityRefresh. After that,
        /// PopulateChildren rebuilds the shown list from the current flags. The folder list is
        /// copied with ToList before iterating.
        /// </summary>
        private void RefreshFilterInternal(Action<FolderViewModel> folderRefresh,
            Action<ObjectExplorerTreeViewModel> entityRefresh)
        {
            if (IsLeaf)
                return;
            if (IsLoaded)
            {
                foreach (var vm in AllEntities.OfType<FolderViewModel>().ToList())
                {
                    folderRefresh(vm);
                }

                foreach (var vm in AllEntities.Where(vm => !(vm is FolderViewModel)))
                {
                    entityRefresh(vm);
                }

                PopulateChildren();
            }
            else
            {
                RefreshChildrenCount();
            }
        }

        /// <summary>
        /// Stops at the first direct entry that counts as visible. A subfolder qualifies if it is
        /// empty or has any visible descendant, matching ComputeVisibility's rule that empty
        /// folders stay shown. A tag qualifies if it or any descendant is visible.
        /// </summary>
        internal bool DetermineHasVisibleChildren()
        {
            if (Folder == null)
                return false;
            foreach (var entry in Folder.Entries)
            {
                switch (entry)
                {
                    case Folder f:
                    {
                        int totalCount = CountAllEntitiesInFolder(f);
                        int visibleCount = CountVisibleEntitiesInFolder(f);
                        if (totalCount == 0 || visibleCount > 0)
                            return true;
                        break;
                    }
                    case Tag t:
                    {
                        if (VisibleTags.Contains(t))
                            return true;
                        if (TagHasVisibleChildren(t))
                            return true;
                        break;
                    }
                    case Document d:
                    {
                        if (VisibleDocuments.Contains(d))
                            return true;
                        break;
                    }
                    case Memo m:
                    {
                        if (VisibleMemos.Contains(m))
                            return true;
                        break;
                    }
                    case NetworkView n:
                    {
                        if (VisibleNetworks.Contains(n))
                            return true;
                        break;
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// Depth-first search that returns true as soon as the tag itself or any descendant is in
        /// VisibleTags.
        /// </summary>
        private bool TagHasVisibleChildren(Tag tag)
        {
            if (VisibleTags.Contains(tag))
                return true;
            if (tag.Children.Count == 0)
                return false;

            foreach (var child in tag.Children)
            {
                if (TagHasVisibleChildren(child))
                    return true;
            }
            
            return false;
        }

        /// <summary>
        /// Subfolders add their contents but not themselves. A tag adds itself plus all of its
        /// descendants. Example: one document, a tag with children C1 and C2 where C1 has child G,
        /// and a subfolder with 2 memos gives 1 + (1 + 3) + 2 = 7.
        /// </summary>
        private int CountAllEntitiesInFolder(Folder folder)
        {
            if (folder == null)
                return 0;

            int count = 0;
            foreach (var entry in folder.Entries)
            {
                switch (entry)
                {
                    case Folder f:
                        count += CountAllEntitiesInFolder(f);
                        break;
                    case Tag t:
                        count++;
                        count += CountTagChildrenRecursive(t);
                        break;
                    case Document _:
                    case Memo _:
                    case NetworkView _:
                        count++;
                        break;
                }
            }
            return count;
        }
        
        /// <summary>
        /// Counts every descendant of the tag at any depth, excluding the tag itself. For the tag
        /// in the example above this is 3.
        /// </summary>
        private int CountTagChildrenRecursive(Tag tag)
        {
            int count = 0;
            foreach (var child in tag.Children)
            {
                count++;
                count += CountTagChildrenRecursive(child);
            }
            return count;
        }

        /// <summary>
        /// Same walk as CountAllEntitiesInFolder, but it counts only entities in the visible sets.
        /// A tag's visible descendants count even when the tag is not visible. In the example
        /// above, if only G and one memo are visible the result is 2, so 7 against 2 marks the
        /// folder as partially filtered.
        /// </summary>
        private int CountVisibleEntitiesInFolder(Folder folder)
        {
            if (folder == null)
                return 0;

            int count = 0;
            foreach (var entry in folder.Entries)
            {
                switch (entry)
                {
                    case Folder f:
                        count += CountVisibleEntitiesInFolder(f);
                        break;
                    case Tag t:
                        if (VisibleTags.Contains(t)) 
                            count++;
                        
                        count += CountVisibleTagChildrenRecursive(t);
                        break;
                    case Document d:
                        if (VisibleDocuments.Contains(d)) 
                            count++;
                        break;
                    case Memo m:
                        if (VisibleMemos.Contains(m)) 
                            count++;
                        break;
                    case NetworkView n:
                        if (VisibleNetworks.Contains(n)) 
                            count++;
                        break;
                }
            }
            return count;
        }

        /// <summary>
        /// An empty subfolder counts as not visible here, whereas ComputeVisibility and
        /// DetermineHasVisibleChildren keep empty folders visible.
        /// </summary>
        private int CountVisibleDirectChildren(HashSet<Entity> visibleEntities)
        {
            int count = 0;
            foreach (var entry in Folder.Entries)
            {
                if (entry is Folder subFolder)
                {
                    // If the subfolder has any visible children, count it as visible
                    if (CountVisibleEntitiesInFolder(subFolder) > 0)
                        count++;
                }
                else if (visibleEntities.Contains(entry))
                {
                    count++;
                }
            }
            return count;
        }
        
        /// <summary>
        /// Adds 1 for each visible descendant at any depth and keeps descending through tags that
        /// are not visible.
        /// </summary>
        private int CountVisibleTagChildrenRecursive(Tag tag)
        {
            int count = 0;
            foreach (var child in tag.Children)
            {
                if (VisibleTags.Contains(child))
                    count++;
                count += CountVisibleTagChildrenRecursive(child);
            }
            return count;
        }

        /// <summary>
        /// Under an active filter, a new collection holding only the visible children is passed on.
        /// Otherwise AllEntities itself is passed.
        /// </summary>
        private void PopulateChildren()
        {
            if (IsFilterEnabledForContentType())
                PopulateChildren(new ObservableCollection<ObjectExplorerTreeViewModel>(
                    AllEntities.Where(vm => EntityIsVisible(vm))));
            else
                PopulateChildren(AllEntities);
        }

        /// <summary>
        /// Folders and tags show when they match or partially match. Documents, memos and networks
        /// show when they are in the visible set. Any other view model type always shows.
        /// </summary>
        private bool EntityIsVisible(ObjectExplorerTreeViewModel viewModel)
        {
            if (viewModel is FolderViewModel folderVm)
                return folderVm.MatchesFilter || folderVm.HasFilteredChildren;
            if (viewModel is TagViewModel tagVm)
                return tagVm.MatchesFilter || tagVm.HasFilteredChildren;
            if (viewModel is DocumentViewModel documentVm)
                return VisibleDocuments.Contains(documentVm.Entity as Document);
            if (viewModel is MemoViewModel memoVm)
                return VisibleMemos.Contains(memoVm.Entity as Memo);
            if (viewModel is NetworkViewViewModel networkVm)
                return VisibleNetworks.Contains(networkVm.Entity as NetworkView);
            return true;
        }
    }
}
