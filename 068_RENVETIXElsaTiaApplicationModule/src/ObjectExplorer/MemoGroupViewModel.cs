/*
 * Shows a memo group as an object explorer tree node, with one MemoViewModel child for each memo
 * the group contains. When a memo or local filter is on, only memos found in VisibleMemos are
 * counted and shown. Children are built lazily: LoadChildren fills AllEntities through LoadMemos,
 * then RefreshFilter hands the visible subset to PopulateChildren; until then, changes only
 * refresh the child count. A handler on the group's AllQueryElements diffs the contained memos
 * against the existing nodes on the dispatcher thread and adds or removes single nodes instead of
 * rebuilding the whole list. Tag and quotation filters are passed down to loaded children.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    public class MemoGroupViewModel : ObjectExplorerTreeViewModel
    {
        public MemoGroupViewModel(ObjectExplorerTreeViewModel parent, Entity enity) : base(parent, enity, false) { }

        public Group Group => Entity as Group;
        public override bool IsSmartGroup => Group?.IsSmart == true;

        protected override int CountVisibleChildren()
        {
            // A non-MemoGroup entity has no memo children, so the count is 0 and
            // HasVisibleChildren is left unchanged.
            if (Entity is not MemoGroup memoGroup) return 0;

            var memos = GetContainedItems<Memo, MemoGroup>(memoGroup);

            // Example: a group holds 5 memos and 2 of them are in VisibleMemos, so 2 is returned
            // and HasVisibleChildren becomes true.
            if (MemoFilterEnabled || LocalFilterEnabled)
                memos = memos.Where(VisibleMemos.Contains).ToList();

            HasVisibleChildren = memos.Any();
            return memos.Count;
        }

        protected override string GetIconPath()
        {
            return MemoGroupIconConverter.GetImageName(new object[] { Group.IsSmart, HasComments });
        }

        /// <summary>
        /// Each read builds a new sorted collection from Children, so callers get a snapshot, not a
        /// live view.
        /// </summary>
        public override ObservableCollection<ObjectExplorerTreeViewModel> SortedChildren =>
            new(GroupChildrenSortConverter.Sort(Children));

        public override void OpenInManager()
        {
            OpenMemoGroupsManagerService.Execute(GetSession(), new OpenManagerService.Parameters(Entity));
        }

        internal override ContextMenu CreateContextMenu()
        {
            // The menu is built for every selected MemoGroup, not only for this node, so one menu
            // can act on several groups at once.
            var groups = Commands.SelectedEntities.OfType<MemoGroup>().ToList();
            return Commands.Session.ExecuteService<CreateContextMenuService, CreateContextMenuService.Parameters, ContextMenu>(
                new CreateContextMenuService.Parameters(Commands.UiService, groups.Cast<object>().ToList(), null))
                .Result;
        }

        public override bool HasReferencesForChildren
        {
            get
            {
                if (IsLeaf)
                {
                    return false;
                }

                if (Entity is MemoGroup memoGroup)
                {
                    // A smart group reports children without checking its contents or the active
                    // filters.
                    if (memoGroup.IsSmart)
                        return true;

                    var memos = GetContainedItems<Memo, MemoGroup>(memoGroup);
                    return MemoFilterEnabled || LocalFilterEnabled
                        ? memos.Any(VisibleMemos.Contains)
                        : memos.Any();
                }

                return false;
            }
        }

        public override void LoadChildren()
        {
            // Return if is a leaf
            if (IsLeaf) return;

            if (Entity is MemoGroup memoGroup)
            {
                LoadMemos(memoGroup);
                RefreshFilter();
                // IsLoaded is set only after the filtered children are in place, and only when the
                // entity is a MemoGroup.
                IsLoaded = true;
            }
        }

        internal override ObjectExplorerTreeViewModel CreateViewModel(Entity entity)
        {
            return new MemoViewModel(this, entity);
        }

        public override List<string> CreateExpandMenu()
        {
            return
            [
                UiStrings.Global__Memo_Level.UiString(),
                UiStrings.Global__Linked_Code_Level.UiString(),
            ];
        }

        public override void PerformDoubleClickAction()
        {
            OpenInManager();
        }

        internal override void RegisterChangedEvents(Entity entity)
        {
            base.RegisterChangedEvents(entity);

            if (entity is MemoGroup memoGroup)
            {
                // CollectionChangedEventManager holds the handler weakly, so the subscription does
                // not keep this view model alive. UnregisterChangedEvents removes it using the
                // current Entity.
                CollectionChangedEventManager.AddHandler(memoGroup.AllQueryElements, MemosInGroupChanged);
            }
        }

        internal override void UnregisterChangedEvents()
        {
            base.UnregisterChangedEvents();

            if (Entity is MemoGroup memoGroup)
            {
                CollectionChangedEventManager.RemoveHandler(memoGroup.AllQueryElements, MemosInGroupChanged);
            }
        }

        private void MemosInGroupChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Return if is a leaf
            if (IsLeaf) return;

            var entity = Entity;
            if (entity is MemoGroup group)
            {
                // Collection changes can be raised off the UI thread, and tree nodes must be
                // changed on the dispatcher's thread.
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

        private void UpdateMemosInGroup(MemoGroup group)
        {
            if (IsLoaded)
            {
                // Existing nodes are kept and only the differences are applied. Example: if the
                // nodes are for A and B and the group now holds B and C, A's node is removed, C
                // gets a new node and B's node stays.
                var memos = new HashSet<Memo>(GetContainedItems<Memo, MemoGroup>(group));

                // add
                var addMemos = new List<Entity>();
                // remove
                var removeMemos = new List<ObjectExplorerTreeViewModel>();

                foreach (var memo in memos)
                {
                    if (!AllEntities.Any(m => m.Entity as Memo == memo))
                    {
                        addMemos.Add(memo);
                    }
                }

                foreach (var model in AllEntities)
                {
                    // Only MemoViewModel nodes are removed. Other node types in AllEntities stay
                    // even when no memo matches them.
                    if (!memos.Any(q => q == model.Entity as Memo) && model is MemoViewModel)
                    {
                        removeMemos.Add(model);
                    }
                }

                if (removeMemos.Any())
                {
                    // Remove Elements
                    RemoveElements(removeMemos);
                }

                if (addMemos.Any())
                {
                    // Add Elements
                    AddElements(addMemos, VisibleDocuments);
                }

                // Raised after both removals and additions, so listeners see the final state once.
                TriggerChangedEvents();
            }
            else
            {
                // Before loading, no child nodes exist to diff, so only the count is recomputed.
                RefreshChildrenCount();
            }
        }

        public override void RefreshMemoFilter(IEnumerable<Memo> memos)
        {
            if (IsLeaf) return;
            // RefreshFilter rereads VisibleMemos itself rather than using the memos argument.
            if (IsLoaded)
            {
                RefreshFilter();
            }
            else
            {
                RefreshChildrenCount();
            }
        }

        public override void RefreshTagFilter(IEnumerable<Tag> tags)
        {
            // Filters are forwarded only to children that already exist. An unloaded or leaf group
            // does nothing.
            if (IsLeaf || !IsLoaded) { return; }

            foreach (var viewModel in Children)
            {
                viewModel.RefreshTagFilter(tags);
            }
        }

        public override void RefreshQuotationFilter(IEnumerable<Quotation> quotations)
        {
            if (IsLeaf || !IsLoaded) { return; }

            foreach (var viewModel in Children)
            {
                viewModel.RefreshQuotationFilter(quotations);
            }
        }

        private void RefreshFilter()
        {
            ObservableCollection<ObjectExplorerTreeViewModel> tmpEntities;

            // Unfiltered, AllEntities itself is passed on; filtered, a new collection holding only
            // the nodes whose memo is in VisibleMemos is passed on.
            if (MemoFilterEnabled || LocalFilterEnabled)
            {
                tmpEntities = new ObservableCollection<ObjectExplorerTreeViewModel>(AllEntities.Where(EntityIsVisible));
            }
            else
            {
                tmpEntities = AllEntities;
            }

            PopulateChildren(tmpEntities);
        }

        private bool EntityIsVisible(ObjectExplorerTreeViewModel viewModel)
        {
            return VisibleMemos.Contains(viewModel.Entity as Memo);
        }

        private void LoadMemos(MemoGroup group)
        {
            var memos = GetContainedItems<Memo, MemoGroup>(group);
            // Every load replaces AllEntities with fresh nodes, one per contained memo, each with
            // this node as its parent.
            AllEntities = new ObservableCollection<ObjectExplorerTreeViewModel>(memos.Select(d => new MemoViewModel(this, d)));
        }
    }
}
