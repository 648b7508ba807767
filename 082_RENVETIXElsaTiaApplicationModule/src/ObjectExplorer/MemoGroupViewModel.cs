/*
 * Provides the object-explorer tree node for a memo group. It keeps one MemoViewModel per memo
 * that the group's query yields, and for smart groups it appends a MemoGroupQueryViewModel after
 * them. Children load lazily: LoadChildren runs LoadMemos, which syncs the cached MemosInGroup
 * list, applies the visible-memo filter and sets Loaded; then CreateModels and PopulateChildren
 * build the node list. Change tracking depends on the group kind: smart groups react to "Term"
 * property changes and plain groups to ExplicitEntries collection changes. Both paths rebuild
 * through UpdateMemosInGroup on the dispatcher thread. Filter refreshes and the context-menu,
 * delete, remove and rename hooks act on this same child list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.MemoGroups;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Utilities;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;
using RENVETIX.ElsaTia.UI.Resources;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
    public class MemoGroupViewModel : ObjectExplorerTreeViewModel
    {

        public MemoGroupViewModel(ObjectExplorerTreeViewModel parent, Entity enity)
            : base(parent, enity, true)
        {
        }

        #region Properties

        /// <summary>
        /// Counts only visible children that are MemoViewModel, so hidden memos and the smart-group
        /// query node are excluded. For example, 5 memos with 2 hidden plus a query node gives 3.
        /// </summary>
        public int MemoCount
        {
            get
            {
                var result = Children
                    .Where(child => child.IsVisible && child is MemoViewModel)
                    .Count();
                return result;
            }
        }
            
            
        /// <summary>
        /// Null when the entity is not a Group.
        /// </summary>
        public Group Group { get { return Entity as Group; } }

        public override bool IsSmartGroup
        {
            get
            {
                var group = Group;
                return group != null && group.IsSmart;
            }
        }

        public override bool ProvidesQuotations
        {
            get
            {
                // Explicit-entry-independent check over AllEntries: true as soon as any entry has
                // at least one quotation query element, false for an empty group or a
                // non-MemoGroup entity.
                var memoGroup = Entity as MemoGroup;
                if (memoGroup == null)
                    return false;
                // The explicit cast throws InvalidCastException for an entry that does not
                // implement IQueryContext<Quotation>.
                return memoGroup.AllEntries.Any(m => ((IQueryContext<Quotation>)m).AllQueryElements.Count > 0);
            }
        }

        #endregion

        #region Actions

        public override void OpenInManager()
        {
            OpenManager(ManagerHelper.OpenMemoGroupsManager);
        }

        #endregion

        #region ContextMenu

        /// <summary>
        /// Builds the single-selection menu from separator-divided sections; the title embeds the
        /// entity name through the format string.
        /// </summary>
        internal override TitledContextMenu CreateContextMenu()
        {
            TitledContextMenu result = new TitledContextMenu();
            result.Title = string.Format(UiStrings.MemoGroupViewModel__CreateContextMenu__menu_Title, Entity.Name);

            AddExpandMenu(result, new[] { UiStrings.MemoGroupViewModel__CreateContextMenu, UiStrings.MemoGroupViewModel__CreateContextMenu2 });
            result.Items.Add(new Separator());

            AddCopyToClipboradCommand(result);
            result.Items.Add(new Separator());


            MenuItem menuItem;
            menuItem = new MenuItem();
            menuItem.Header = UiStrings.MemoGroupViewModel__CreateContextMenu__item_Header2;
            menuItem.Command = Commands.SetGlobalFilterCommand;
            menuItem.SetIcon(ImageLoader.Load("Images/Small/Memos/Manager/SetGlobalMemoFilter.png".NlsNeutral()));
            result.Items.Add(menuItem);

            menuItem = new MenuItem();
            menuItem.Header = UiStrings.MemoGroupViewModel__CreateContextMenu__item_Header3;
            menuItem.Command = Commands.ClearGlobalFilterCommand;
            menuItem.SetIcon(ImageLoader.Load("Images/Small/Memos/Manager/ClearGlobalMemoFilter.png".NlsNeutral()));
            result.Items.Add(menuItem);

            result.Items.Add(new Separator());

            AddEditCommentCommand(result, UiStrings.MemoGroupViewModel__CreateContextMenu3);
            AddRenameEntityCommand(result, UiStrings.MemoGroupViewModel__CreateContextMenu4);
            AddDeleteEntityCommand(result, UiStrings.MemoGroupViewModel__CreateContextMenu5);
            result.Items.Add(new Separator());

            menuItem = new MenuItem();
            menuItem.Header = UiStrings.MemoGroupViewModel__CreateContextMenu__item_Header;
            menuItem.Command = Commands.ConvertToDocumentCommand;
            menuItem.SetIcon(ImageLoader.Load("/Images/Small/Memos/Manager/MemoToDoc.png".NlsNeutral()));
            result.Items.Add(menuItem);

            result.Items.Add(new Separator());

            AddShowInManagerCommand(result, UiStrings.MemoGroupViewModel__CreateContextMenu10, "/Images/Small/ObjectExplorer/MemoGroupManager.png".NlsNeutral());

            AddOpenInNetworkViewCommand(result, UiStrings.MemoGroupViewModel__CreateContextMenu11);
            // ProvidesQuotations is evaluated when the menu is built, so the item reflects the
            // group's entries at that moment rather than later changes.
            AddShowQuotationsCommand(result, UiStrings.MemoGroupViewModel__CreateContextMenu8, ProvidesQuotations);

            // Group is dereferenced here without the null check that IsSmartGroup performs, so
            // building this menu requires the entity to be a Group.
            if (Group.IsSmart)
            {
                AddEditSmartGroupCommand(result, UiStrings.MemoGroupViewModel__CreateContextMenu9);
            }
            return result;
        }

        /// <summary>
        /// Multi-selection variant with a fixed title; it has no comment, rename, quotation or
        /// smart-group items and uses the plural delete command.
        /// </summary>
        internal override ContextMenu CreateMultiSelectionContextMenu()
        {
            var result = new TitledContextMenu
            {
                Title = UiStrings.MemoGroupViewModel__CreateMultiSelectionContextMenu__menu_Title
            };

            AddExpandMenu(result, new[] { UiStrings.MemoGroupViewModel__CreateContextMenu, UiStrings.MemoGroupViewModel__CreateContextMenu2 });
            result.Items.Add(new Separator());

            AddCopyToClipboradCommand(result);
            result.Items.Add(new Separator());

            MenuItem menuItem;
            menuItem = new MenuItem();
            menuItem.Header = UiStrings.MemoGroupViewModel__CreateMultiSelectionContextMenu__item_Header2;
            menuItem.Command = Commands.SetGlobalFilterCommand;
            menuItem.SetIcon(ImageLoader.Load("Images/Small/Memos/Manager/SetGlobalMemoFilter.png".NlsNeutral()));
            result.Items.Add(menuItem);

            menuItem = new MenuItem();
            menuItem.Header = UiStrings.MemoGroupViewModel__CreateMultiSelectionContextMenu__item_Header3;
            menuItem.Command = Commands.ClearGlobalFilterCommand;
            menuItem.SetIcon(ImageLoader.Load("Images/Small/Memos/Manager/ClearGlobalMemoFilter.png".NlsNeutral()));
            result.Items.Add(menuItem);

            result.Items.Add(new Separator());

            menuItem = new MenuItem();
            menuItem.Header = UiStrings.MemoGroupViewModel__CreateMultiSelectionContextMenu__item_Header;
            menuItem.Command = Commands.ConvertToDocumentCommand;
            menuItem.SetIcon(ImageLoader.Load("/Images/Small/Memos/Manager/MemoToDoc.png".NlsNeutral()));
            result.Items.Add(menuItem);

            result.Items.Add(new Separator());

            AddDeleteEntitiesCommand(result, UiStrings.MemoGroupViewModel__CreateContextMenu5);
            result.Items.Add(new Separator());

            AddShowInManagerCommand(result, UiStrings.MemoGroupViewModel__CreateMultiSelectionContextMenu, "/Images/Small/ObjectExplorer/MemoGroupManager.png".NlsNeutral());

            AddOpenInNetworkViewCommand(result, UiStrings.MemoGroupViewModel__CreateMultiSelectionContextMenu2);

            return result;
        }

        #endregion

        #region DragDrop

        public override ExecuteWorkInfo GetDeleteItemsExecuteWorkInfo(UI.ProjectUiSession session, List<Entity> entities)
        {
            // Only MemoGroup entities in the list are deleted; any other entity type is ignored,
            // and a list with none yields null so no work is started.
            var deledeable = entities.OfType<MemoGroup>().ToArray();
            if (deledeable.Length == 0)
                return null;

	        var action = new DeleteMemoGroupsAction(session, deledeable);
	        var title = UiStrings.MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText;
	        var caption = UiStrings.MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption;
	        var success = UiStrings.MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__success;
	        // Plural texts are chosen for two or more groups; for example, deleting 3 groups uses
	        // the "2" variants, deleting 1 keeps the singular ones.
	        if (deledeable.Length > 1)
	        {
		        title = UiStrings.MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText2;
		        caption = UiStrings.MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption2;
		        success = UiStrings.MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__success2;
	        }
	        return ExecuteWorkInfo.Create(action, title.UiString(), caption.UiString(), success.UiString());
        }

        /// <summary>
        /// Removes the selected memos from this group. It returns null when this node's entity is
        /// not a MemoGroup or when no selected model wraps a Memo; non-memo selections are dropped.
        /// </summary>
        public override ExecuteWorkInfo GetRemoveItemsFromGroupExecuteWorkInfo(List<ObjectExplorerTreeViewModel> models)
        {
            var conversionGroup = Entity as MemoGroup;
            if (conversionGroup == null) return null;

            var entities = models.Select(m => m.Entity).ToList();
            var memos = entities.OfType<Memo>().ToArray();
            if (memos.Length == 0) return null;

            // The session comes from GetSession, unlike the delete path, which receives it as a
            // parameter.
            var action = new RemoveMemosFromMemoGroupAction(GetSession(), conversionGroup);
            action.Items = memos;
            var title = UiStrings.MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText;
            var caption = UiStrings.MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption;
            var success = UiStrings.MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success;
            return ExecuteWorkInfo.Create(action, title.UiString(), caption.UiString(), success.UiString());
        }

        public override RenameDialogClient GetRenameDialogClient(UI.ProjectUiSession session)
        {
            // Null means no rename dialog is offered for a non-MemoGroup entity.
            var entity = Entity as MemoGroup;
            if (entity == null)
            {
                return null;
            }
            return new RenameMemoGroupDialogClient(session, entity);
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Estimates whether the node has displayable children without building them. Leaves and
        /// non-MemoGroup entities give false. With a non-empty VisibleMemos, it is true only if
        /// some contained memo is in that set; otherwise any contained element makes it true.
        /// Example: group holds A and B; VisibleMemos {C} gives false, VisibleMemos {} gives true.
        /// </summary>
        public override bool HasReferencesForChildren
        {
            get
            {
                if (IsLeaf)
                {
                    return false;
                }
                var memoGroup = Entity as MemoGroup;
                if (memoGroup == null)
                {
                    return false;
                }
                var queryMemo = memoGroup as IQueryContext<Memo>;
                if (queryMemo == null)
                {
                    return false;
                }

                // An empty VisibleMemos skips the membership test entirely.
                if (VisibleMemos.Any())
                {
                    foreach (var containedMemo in queryMemo.AllQueryElements)
                    {
                        if (VisibleMemos.Contains(containedMemo))
                        {
                            return true;
                        }
                    }
                    return false;
                }

                return queryMemo.AllQueryElements.Count() > 0;
            }
        }

        public override void LoadChildren()
        {
            var memoGroup = Entity as MemoGroup;
            if (memoGroup != null)
            {
                // LoadMemos must precede CreateModels, since CreateModels enumerates MemosInGroup,
                // which stays null until UpdateMemoList first runs.
                LoadMemos(memoGroup);

                var models = CreateModels(memoGroup);
                PopulateChildren(models);
                // Computed after population so it reflects the filter that LoadMemos and
                // CreateModels applied.
                HasVisibleChildren = Children.Any(m => m.IsVisible);
            }
        }

        
        /// <summary>
        /// Every child entity is wrapped as a MemoViewModel with this node as parent.
        /// </summary>
        internal override ObjectExplorerTreeViewModel CreateViewModel(Entity entity)
        {
            return new MemoViewModel(this, entity);
        }

        public override List<String> CreateExpandMenu()
        {
            return new List<String> {UiStrings.MemoGroupViewModel__CreateExpandMenu, UiStrings.MemoGroupViewModel__CreateExpandMenu2 };
        }

        public override void PerformDoubleClickAction()
        {
            OpenInManager();
        }
        /// <summary>
        /// Smart groups get a property handler for all properties (empty name) on the group itself;
        /// plain groups watch ExplicitEntries. Both use the weak event managers.
        /// </summary>
        internal override void RegisterChangedEvents(Entity entity)
        {
            base.RegisterChangedEvents(entity); 

            var memoGroup = entity as MemoGroup;
            if (memoGroup != null)
            {
                if (memoGroup.IsSmart)
                    PropertyChangedEventManager.AddHandler(memoGroup, QueryChanged, string.Empty);
                else
                    CollectionChangedEventManager.AddHandler(memoGroup.ExplicitEntries, MemosInGroupChanged);
            }
        }
        /// <summary>
        /// The branch is chosen from IsSmart at call time, so the handler removed matches the one
        /// added only while IsSmart holds the same value as at registration.
        /// </summary>
        internal override void UnregisterChangedEvents()
        {
            base.UnregisterChangedEvents();

            var memoGroup = Entity as MemoGroup;
            if (memoGroup != null)
            {
                if (memoGroup.IsSmart)
                    PropertyChangedEventManager.RemoveHandler(memoGroup, QueryChanged, string.Empty);
                else
                    CollectionChangedEventManager.RemoveHandler(memoGroup.ExplicitEntries, MemosInGroupChanged);
            }
        }
        /// <summary>
        /// Ignored for leaf nodes. A change raised off the UI thread is queued with InvokeAsync, so
        /// the tree is always rebuilt on the dispatcher thread.
        /// </summary>
        private void MemosInGroupChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsLeaf)
                return;
            var group = Entity as MemoGroup;
            if (group != null)
            {
                if (!DispatcherObject.CheckAccess())
                {
                    DispatcherObject.InvokeAsync(() => { UpdateMemosInGroup(group); });
                }
                else
                {
                    UpdateMemosInGroup(group);
                }
            }
        }

        /// <summary>
        /// Reuses existing memo models through LoadMemos, hands the new collection to UpdateModels,
        /// and then refreshes HasVisibleChildren and the MemoCount binding.
        /// </summary>
        private void UpdateMemosInGroup(MemoGroup group)
        {
            LoadMemos(group);
            var models = CreateModels(group);
            UpdateModels(models);
            HasVisibleChildren = Children.Any(m => m.IsVisible);
            OnPropertyChanged("MemoCount");
        }

        /// <summary>
        /// Only a "Term" change triggers a rebuild; other property changes on a smart group are
        /// ignored.
        /// </summary>
        private void QueryChanged(object sender, PropertyChangedEventArgs e)
        {
            if (IsLeaf)
                return;
            var group = Entity as MemoGroup;
            if (group == null)
            {
                return;
            }

            if (e.PropertyName == "Term")
            {
                if (!DispatcherObject.CheckAccess())
                {
                    DispatcherObject.InvokeAsync(() => UpdateQuery(group));
                }
                else
                {
                    UpdateQuery(group);
                }
            }
        }

        /// <summary>
        /// Besides the memo rebuild, it raises a Children change, since a new term can replace the
        /// whole result set.
        /// </summary>
        private void UpdateQuery(MemoGroup group)
        {
            UpdateMemosInGroup(group);
            OnPropertyChanged("Children");
        }

        /// <summary>
        /// Before loading, it only sets HasVisibleChildren from HasReferencesForChildren. After
        /// loading, each child becomes visible only if its memo is in the given set, and the
        /// refresh is then passed down to all children.
        /// </summary>
        public override void RefreshMemoFilter(IEnumerable<Memo> memos)
        {
            if (IsLeaf) return;

            if (Loaded)
            {
                var memoGroup = Entity as MemoGroup;
                if (memoGroup != null)
                {
                    foreach (var child in Children)
                        child.IsVisible = memos.Contains(child.Entity as Memo);

                    HasVisibleChildren = Children.Any(m => m.IsVisible);
                    OnPropertyChanged("MemoCount"); 
                }

                // This recursion runs even when the entity is not a MemoGroup, as long as the node
                // is loaded.
                foreach (var child in Children)
                    child.RefreshMemoFilter(memos);
            }
            else
            {
                HasVisibleChildren = HasReferencesForChildren;
            }
        }

        /// <summary>
        /// Tag filters do not change this node's own child visibility; they are forwarded to loaded
        /// children only.
        /// </summary>
        public override void RefreshTagFilter(IEnumerable<Tag> tags)
        {
            if (IsLeaf || !Loaded)
                return;
            foreach (var child in Children)
                child.RefreshTagFilter(tags);
        }

        /// <summary>
        /// Quotation filters behave like tag filters: no local visibility change, and they are
        /// forwarded only after loading.
        /// </summary>
        public override void RefreshQuotationFilter(IEnumerable<Quotation> quotations)
        {
            if (IsLeaf || !Loaded)
                return;
            foreach (var child in Children)
                child.RefreshQuotationFilter(quotations);
        }
        /// <summary>
        /// Cache of memo models kept across reloads, so unchanged memos keep their existing
        /// view-model instances. It is null until the first UpdateMemoList.
        /// </summary>
        List<MemoViewModel> MemosInGroup;

        /// <summary>
        /// Syncs the cache with the group's current query elements, applies the visible-memo filter
        /// to every cached model and marks the node loaded; the cast requires the group to
        /// implement IQueryContext&lt;Memo&gt;.
        /// </summary>
        private void LoadMemos(MemoGroup group)
        {
            var queryContext = (IQueryContext<Memo>)group;
            var containedMemos = queryContext.AllQueryElements;
            UpdateMemoList(containedMemos);

            foreach (var memoModel in MemosInGroup)
            {
                ApplyFilter(memoModel, VisibleMemos);
            }

            Loaded = true;
        }

        /// <summary>
        /// Builds a fresh collection each call. It re-applies the filter, keeps the cache order and
        /// appends the query node last for smart groups.
        /// </summary>
        private ObservableCollection<ObjectExplorerTreeViewModel> CreateModels(MemoGroup group)
        {
            var models = new ObservableCollection<ObjectExplorerTreeViewModel>();
            foreach (var memoModel in MemosInGroup)
            {
                ApplyFilter(memoModel, VisibleMemos);
                models.Add(memoModel);
            }

            if (group.IsSmart)
                models.Add(new MemoGroupQueryViewModel(this, group));

            return models;
        }


        /// <summary>
        /// Diffs the cache against the contained memos: models whose memo is gone are removed, and
        /// missing memos are appended as new models at the end. Example: cache [A, B] and contained
        /// [B, C] gives [B, C], with C new.
        /// </summary>
        private void UpdateMemoList(IEnumerable<Memo> containedMemos)
        {
            if (MemosInGroup == null)
            {
                MemosInGroup = new List<MemoViewModel>();
            }

            var memosToAdd = new List<Memo>();
            // Presence is checked against the cache only, so a memo listed twice in containedMemos
            // gets two new models.
            foreach (var memo in containedMemos)
            {
                var containing = MemosInGroup.Any(mm => mm.Memo == memo);
                if (!containing)
                {
                    memosToAdd.Add(memo);
                }
            }

            var memoModelsToRemove = new List<MemoViewModel>();
            foreach (var model in MemosInGroup)
            {
                // containedMemos is enumerated once per cached model, so a lazily computed
                // sequence is re-evaluated for each model.
                var containing = containedMemos.Any(m => model.Memo == m);
                if (!containing)
                {
                    memoModelsToRemove.Add(model);
                }
            }

            foreach (var memoModel in memoModelsToRemove)
            {
                MemosInGroup.Remove(memoModel);
            }

            foreach (var memo in memosToAdd)
            {
                MemosInGroup.Add(new MemoViewModel(this,memo));
            }
        }

        #endregion    
    }
}
