/*
 * Presents a tag group as a node in an object explorer tree, whose children are flat tag view
 * models built from the tags the group contains. LoadChildren builds AllEntities from those tags
 * and then filters them into the displayed children. When tag or local filtering is on, only tags
 * found in VisibleTags are shown, and the child count and reference checks apply the same rule.
 * RegisterChangedEvents subscribes to the group's query elements so later membership changes are
 * diffed against AllEntities on the dispatcher thread, or only recounted while children are
 * unloaded.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.ApplicationModules.Managers.TagGroups.Converters;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;

public class TagGroupViewModel : ObjectExplorerTreeViewModel
{
    public TagGroupViewModel(ObjectExplorerTreeViewModel parent, Entity enity)
        : base(parent, enity)
    {
    }
    
    public Group Group
    {
        get { return Entity as Group; }
    }

    /// <summary>
    /// False when the entity is not a Group at all.
    /// </summary>
    public override bool IsSmartGroup
    {
        get
        {
            var group = Group;
            return group != null && group.IsSmart;
        }
    }

    /// <summary>
    /// Counts from the group's contained tags rather than from loaded children, so it works before
    /// LoadChildren. For example, 5 tags with 2 in VisibleTags under an active filter returns 2 and
    /// sets HasVisibleChildren to true. A non-tag-group entity returns 0 and leaves
    /// HasVisibleChildren untouched.
    /// </summary>
    protected override int CountVisibleChildren()
    {
        if (Entity is not TagGroup group)
            return 0;

        var tags = GetContainedItems<Tag, TagGroup>(group);

        if (TagFilterEnabled || LocalFilterEnabled)
        {
            tags = tags.Where(t => VisibleTags.Contains(t)).ToList();
        }

        HasVisibleChildren = tags.Any();
        return tags.Count;
    }

    protected override string GetIconPath()
    {
        return TagGroupIconConverter.GetImageName(Group.IsSmart, HasComments);
    }

    public override void OpenInManager()
    {
        OpenTagGroupsManagerService.Execute(GetSession(), new OpenManagerService.Parameters(Entity));
    }

    internal override ContextMenu CreateContextMenu()
    {
        // The menu is built for every selected tag group, not only this node, so a multi-selection
        // shares one menu.
        var tagGroups = Commands.SelectedEntities.OfType<TagGroup>().ToList();

        var service = ((Session)Commands.Session).ExecuteService<CreateContextMenuService, CreateContextMenuService.Parameters, ContextMenu>(
            new CreateContextMenuService.Parameters(Commands.UiService, tagGroups.Cast<object>().ToList()));

        return service.Result;
    }

    public override bool HasTextualContent()
    {
        // Loads children as a side effect, because the answer comes from asking each child.
        if (!IsLoaded)
        {
            LoadChildren();
        }
        var hasContent = Children.Any(c => c.HasTextualContent());
        return hasContent;
    }

    public override bool HasReferencesForChildren
    {
        get
        {
            if (IsLeaf)
            {
                return false;
            }
            if (Entity is TagGroup group)
            {
                // Smart groups report true without inspecting their tags. Other groups use the
                // same visibility rule as CountVisibleChildren.
                if (group.IsSmart)
                {
                    return true;
                }

                var tags = GetContainedItems<Tag, TagGroup>(group);

                if (TagFilterEnabled || LocalFilterEnabled)
                {
                    return tags.Any(VisibleTags.Contains);
                }

                return tags.Any();
            }

            return false;
        }
    }

    public override void LoadChildren()
    {
        if (Entity is not TagGroup group)
            return;

        // LoadTags must replace AllEntities before RefreshFilter reads it. IsLoaded is set only
        // afterwards.
        LoadTags(group);
        RefreshFilter();

        IsLoaded = true;
    }

    internal override ObjectExplorerTreeViewModel CreateViewModel(Entity entity)
    {
        return new FlatTagViewModel(this, entity);
    }

    public override List<string> CreateExpandMenu()
    {
        return new()
        {
            UiStrings.Global__Code_Level.UiString(),
            UiStrings.Global__Linked_Code_Level.UiString(),
        };
    }

    public override void PerformDoubleClickAction()
    {
        OpenQuotationReaderService.Execute(GetSession(), new OpenQuotationReaderService.Parameters { Entity = Entity, Floating = true });
    }

    public override ObservableCollection<ObjectExplorerTreeViewModel> SortedChildren
    {
        get
        {
            // Builds a new sorted collection on every read, so edits to the returned collection do
            // not reach Children.
            return new ObservableCollection<ObjectExplorerTreeViewModel>(GroupChildrenSortConverter.Sort(Children));
        }
    }

    internal override void RegisterChangedEvents(Entity entity)
    {
        base.RegisterChangedEvents(entity);
        if (entity is TagGroup group)
        {
            // The handler is attached through the weak event manager and removed from the same
            // collection in UnregisterChangedEvents.
            CollectionChangedEventManager.AddHandler(((IQueryContext<Tag>)group).AllQueryElements, TagsInGroupChanged);
        }
    }

    internal override void UnregisterChangedEvents()
    {
        base.UnregisterChangedEvents();
        if (Entity is TagGroup group)
        {
            CollectionChangedEventManager.RemoveHandler(((IQueryContext<Tag>)group).AllQueryElements, TagsInGroupChanged);
        }
    }

    private void TagsInGroupChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        var entity = Entity;

        var group = entity as TagGroup;

        if (group != null)
        {
            // Collection changes may be raised off the UI thread. In that case the update is
            // queued to the dispatcher and runs later.
            if (!DispatcherObject.CheckAccess())
            {
                DispatcherObject.InvokeAsync(() => UpdateTagsInGroup(group));
                return;
            }

            UpdateTagsInGroup(group);
        }
    }

    private void UpdateTagsInGroup(TagGroup group)
    {
        if (IsLoaded)
        {

            // Diffs the current membership against AllEntities. For example, loaded A and B with
            // the group now holding B and C removes A and adds C. Only TagViewModel instances are
            // considered for removal.
            var tagsInGroup = new HashSet<Tag>(GetContainedItems<Tag, TagGroup>(group));
            var entitiesToAdd = new List<Entity>();
            var viewModelsToDelete = new List<ObjectExplorerTreeViewModel>();

            foreach (var tag in tagsInGroup)
            {
                if (!AllEntities.Any(e => e.Entity as Tag == tag))
                {
                    entitiesToAdd.Add(tag);
                }
            }

            foreach (var model in AllEntities)
            {
                if (!tagsInGroup.Any(q => q == model.Entity as Tag) && model is TagViewModel)
                {
                    viewModelsToDelete.Add(model);

                }
            }

            if (viewModelsToDelete.Any())
            {
                RemoveElements(viewModelsToDelete);
            }
            if (entitiesToAdd.Any())
            {
                AddElements(entitiesToAdd, VisibleDocuments);
            }

            // Raised once after both removal and addition have been applied.
            TriggerChangedEvents();
        }
        else
        {
            // Unloaded nodes have no child view models to adjust, so only the count is refreshed.
            RefreshChildrenCount();
        }
    }

    public override void RefreshTagFilter(IEnumerable<Tag> tags)
    {
        // Loaded nodes re-filter their existing AllEntities against the current VisibleTags, while
        // unloaded nodes only recount.
        if (IsLeaf)
        {
            return;
        }
        if (IsLoaded)
        {
            RefreshFilter();
        }
        else
        {
            RefreshChildrenCount();
        }
    }

    public override void RefreshMemoFilter(IEnumerable<Memo> memos)
    {
        // The memo filter is only forwarded to children that already exist; an unloaded group
        // ignores it.
        if (IsLeaf || !IsLoaded)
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
        ObservableCollection<ObjectExplorerTreeViewModel> tagsToShow;

        if (TagFilterEnabled || LocalFilterEnabled)
        {
            tagsToShow = new ObservableCollection<ObjectExplorerTreeViewModel>(AllEntities.Where(e => EntityIsVisible(e)));
        }
        else
        {
            // With no filter active, the AllEntities collection itself is passed on, not a copy.
            tagsToShow = AllEntities;
        }

        PopulateChildren(tagsToShow);
    }

    private bool EntityIsVisible(ObjectExplorerTreeViewModel viewModel)
    {
        return VisibleTags.Contains(viewModel.Entity);
    }

    private void LoadTags(TagGroup group)
    {
        var tags = GetContainedItems<Tag, TagGroup>(group);
        // Each call creates fresh view models and replaces any previous ones in AllEntities.
        AllEntities = new ObservableCollection<ObjectExplorerTreeViewModel>(tags.Select(t => new FlatTagViewModel(this, t)));
    }
}
