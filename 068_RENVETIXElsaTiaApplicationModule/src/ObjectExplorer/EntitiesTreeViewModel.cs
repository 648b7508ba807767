/*
 * Shows one category of project entities as a node in the object explorer tree, with
 * EntityClassification choosing the category: one of the four kinds of items kept in a root
 * folder, or one of the four group lists. Child view models are built lazily. Until LoadChildren
 * runs, counts, content checks and reference checks are answered directly from the project and the
 * Visible entity sets. After it runs, AllEntities holds every root-level model and Children holds
 * only the ones that pass the active filters. Filter refreshes rebuild Children from AllEntities
 * on a loaded node and only recount on an unloaded one. The RefreshChildList, TagListChanged and
 * RefreshFolderEntries methods reconcile AllEntities with the project's current entities by
 * removing models whose entity is gone and adding models for new entities.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;

/// <summary>
/// Every member switches on EntityClassification. A classification that a switch does not list
/// falls back to a neutral result: 0, Unknown, an empty list or string, a default header, null, or
/// no action. A new classification must therefore be added to each switch.
/// </summary>
public class EntitiesTreeViewModel : ObjectExplorerTreeViewModel
{
    /// <summary>
    /// Set once by the constructor and read by every switch in the class. AllEntities and Children
    /// are built from the value it holds when LoadChildren runs, and nothing here rebuilds them if
    /// the value changes later.
    /// </summary>
    public Classification EntityClassification;

    #region C-Tor

    public EntitiesTreeViewModel(ObjectExplorerTreeViewModel parent, string name, Classification type) : base(parent,
        name)
    {
        // Defines which level this node belongs to
        EntityClassification = type;
        // Only Documents gets level 3. Every other classification, DocumentGroups included, gets
        // level 2.
        Level = type == Classification.Documents ? 3 : 2;

        // Dispatcher.CurrentDispatcher returns the dispatcher of the constructing thread, so the
        // node is tied to the thread it was created on.
        DispatcherObject = Dispatcher.CurrentDispatcher;
        // Children are built later by LoadChildren. Until then the members below answer from the
        // project and the Visible sets.
        IsLoaded = false;
        HasVisibleChildren = ChildrenCount > 0;
    }

    #endregion

    /// <summary>
    /// Folder classifications count only the entries directly under the root folder, through
    /// CountFolderEntries and their own global filter flag. Group classifications honour only
    /// LocalFilterEnabled. They count the Visible group set when it is on and every project group
    /// when it is off. An unlisted classification gives 0.
    /// </summary>
    protected override int CountVisibleChildren()
    {
        var result = 0;
        switch (EntityClassification)
        {
            case Classification.Documents:
                // Example: the root holds folder F, document D1 and document D2, with
                // DocumentFilterEnabled on and VisibleDocuments = {D2}. If F contains no visible
                // document at any depth, the result is 1.
                result = CountFolderEntries(Project.DocumentFolder, VisibleDocuments, DocumentFilterEnabled);
                break;
            case Classification.Tags:
                result = CountFolderEntries(Project.TagFolder, VisibleTags, TagFilterEnabled);
                break;
            case Classification.Memos:
                result = CountFolderEntries(Project.MemoFolder, VisibleMemos, MemoFilterEnabled);
                break;
            case Classification.NetworkViews:
                result = CountFolderEntries(Project.NetworkFolder, VisibleNetworks, NetworkFilterEnabled);
                break;
            case Classification.DocumentGroups:
                result = LocalFilterEnabled ? VisibleDocumentGroups.Count : Project.DocumentGroups.Count;
                break;
            case Classification.TagGroups:
                result = LocalFilterEnabled ? VisibleTagGroups.Count : Project.TagGroups.Count;
                break;
            case Classification.MemoGroups:
                result = LocalFilterEnabled ? VisibleMemoGroups.Count : Project.MemoGroups.Count;
                break;
            case Classification.NetworkViewGroups:
                result = LocalFilterEnabled ? VisibleNetworkGroups.Count : Project.NetworkViewGroups.Count;
                break;
        }

        return result;
    }

    /// <summary>
    /// A new collection is built on every read, so adding to or removing from the result does not
    /// change Children.
    /// </summary>
    public override ObservableCollection<ObjectExplorerTreeViewModel> SortedChildren => new(SortConverter.Sort(Children));

    /// <summary>
    /// Returns the primary and secondary entity type passed to the context menu service. Every
    /// group classification uses DocumentGroup as its primary type and the member type as its
    /// secondary type. NetworkViews has no secondary type, and an unlisted classification gives
    /// (Unknown, Unknown).
    /// </summary>
    private (EntityType entityType, EntityType secondaryEntityType) GetEntityTypeBasedOnClassification()
    {
        var entityType = (EntityType.Unknown, EntityType.Unknown);

        switch (EntityClassification)
        {
            case Classification.Documents:
                entityType = (EntityType.Document, EntityType.Document);
                break;
            case Classification.Tags:
                entityType = (EntityType.Tag, EntityType.Document);
                break;
            case Classification.Memos:
                entityType = (EntityType.Memo, EntityType.Document);
                break;
            case Classification.NetworkViews:
                entityType = (EntityType.NetworkView, EntityType.Unknown);
                break;
            case Classification.DocumentGroups:
                entityType = (EntityType.DocumentGroup, EntityType.Document);
                break;
            case Classification.TagGroups:
                entityType = (EntityType.DocumentGroup, EntityType.Tag);
                break;
            case Classification.MemoGroups:
                entityType = (EntityType.DocumentGroup, EntityType.Memo);
                break;
            case Classification.NetworkViewGroups:
                entityType = (EntityType.DocumentGroup, EntityType.NetworkView);
                break;
        }

        return entityType;
    }

    internal override ContextMenu CreateContextMenu()
    {
        // No menu is built when more than one node is selected.
        if (Commands.SelectedNodes.Count() > 1)
        {
            return null;
        }

        var entityType = GetEntityTypeBasedOnClassification();
        var primaryEntityType = entityType.entityType;
        var secondaryEntityType = entityType.secondaryEntityType;
        // Unknown happens only for a classification that GetEntityTypeBasedOnClassification does
        // not list.
        if (primaryEntityType == EntityType.Unknown)
        {
            return null;
        }

        // The service is told whether any text content is reachable from this node.
        // HasTextualContent may walk the loaded children or query every visible tag, so building a
        // menu can cost a full pass over them.
        var hasTextDocuments = HasTextualContent();
        // Of the listed classifications, only NetworkViews has an Unknown secondary type, so only
        // NetworkViews takes the constructor without one.
        var serviceParameters = secondaryEntityType == EntityType.Unknown
            ? new CreateContextMenuService.Parameters(Commands.UiService, primaryEntityType,
                hasTextDocuments)
            : new CreateContextMenuService.Parameters(Commands.UiService, primaryEntityType, secondaryEntityType,
                hasTextDocuments);
        // ShowEntities is set after construction because neither constructor takes it.
        serviceParameters.ShowEntities = Commands.ShowEntities;

        ServiceResult<CreateContextMenuService, ContextMenu>? result = Commands.Session.ExecuteService<
            CreateContextMenuService, CreateContextMenuService.Parameters, ContextMenu>(
            serviceParameters);
        // A result with no value means the service produced nothing, and the caller then gets no
        // menu.
        if (!result.HasValue)
        {
            return null;
        }

        return result.GetValueOrDefault().Result;
    }

    /// <summary>
    /// Document classifications are settled by HasTextDocuments. Tag classifications fall through
    /// to their own check. Every other classification returns false. A loaded node asks its
    /// children. An unloaded node checks each visible tag or tag group on its own and stops at the
    /// first one that has text quotations.
    /// </summary>
    public override bool HasTextualContent()
    {
        if (HasTextDocuments())
        {
            return true;
        }

        if (EntityClassification is Classification.Tags or Classification.TagGroups)
        {
            if (IsLoaded)
            {
                // Only a child that reports text content returns true here. If no child does, the
                // method ends with false and does not also check the Visible sets.
                foreach (var child in Children)
                {
                    if (child.HasTextualContent())
                    {
                        return true;
                    }
                }
            }
            else if (EntityClassification == Classification.Tags)
            {
                // The explicit loop type casts each element of VisibleTags to Tag, so the set must
                // hold only tags when this classification is Tags. The same holds for tag groups
                // in the loop below.
                foreach (Tag tag in VisibleTags)
                {
                    // Each tag is passed in its own one-element list so the loop can stop at the
                    // first hit. A null result counts as no text quotation.
                    if (CommonCommands.DetermineTagsWithTextQuotations(new List<Tag> { tag }, false)?.Any() == true)
                    {
                        return true;
                    }
                }
            }
            else if (EntityClassification == Classification.TagGroups)
            {
                foreach (TagGroup tagGroup in VisibleTagGroups)
                {
                    if (CommonCommands.DetermineTagGroupsWithTextQuotations(new List<TagGroup> { tagGroup }, false)
                            ?.Any()
                        == true)
                    {
                        return true;
                    }
                }
            }
        }

        return false;
    }


    /// <summary>
    /// Answers only for Documents and DocumentGroups and returns false for every other
    /// classification. A loaded node asks each child. An unloaded node passes the whole Visible set
    /// to CommonCommands and reports whether anything searchable came back.
    /// </summary>
    public override bool HasTextDocuments()
    {
        if (EntityClassification is Classification.Documents or Classification.DocumentGroups)
        {
            if (IsLoaded)
            {
                foreach (var child in Children)
                {
                    if (child.HasTextDocuments())
                    {
                        return true;
                    }
                }
            }
            else
            {
                if (EntityClassification == Classification.Documents)
                {
                    // The Visible set is used as it stands, whether or not a filter is on.
                    // Cast<Document>() throws if the set holds anything that is not a Document.
                    var visibleDocuments =
                        CommonCommands.DetermineSearchableDocuments(VisibleDocuments?.Cast<Document>().ToList());
                    // A null result and an empty result both give false.
                    return visibleDocuments?.Any() == true;
                }

                if (EntityClassification == Classification.DocumentGroups)
                {
                    var visibleDocumentGroups =
                        CommonCommands.DetermineSearchableDocumentGroups(
                            VisibleDocumentGroups?.Cast<DocumentGroup>().ToList());
                    return visibleDocumentGroups?.Any() == true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Builds the root-level models for the classification and stores the unfiltered list in
    /// AllEntities before filtering it into Children. Later filter refreshes filter AllEntities
    /// again without reading the project. A null root folder leaves AllEntities empty. A
    /// classification that is not listed changes nothing.
    /// </summary>
    public override void LoadChildren()
    {
        var entityVms = new ObservableCollection<ObjectExplorerTreeViewModel>();
        switch (EntityClassification)
        {
            case Classification.Documents:
                if (Project.DocumentFolder != null)
                {
                    // Every folder entry is taken. Items are taken only when their Folder property
                    // is the root folder itself.
                    var folders = Project.DocumentFolder.Entries.OfType<Folder>().ToList();
                    var documents = Project.DocumentFolder.Entries.OfType<Document>()
                        .Where(t => t.Folder == Project.DocumentFolder).ToList();
                    foreach (var folder in folders)
                    {
                        var model = new FolderViewModel(this, folder);
                        // Folder models get ComputeVisibility when created. Document, memo and
                        // network view models in this method are added without it.
                        model.ComputeVisibility();
                        entityVms.Add(model);
                    }

                    foreach (var document in documents)
                    {
                        var model = new DocumentViewModel(this, document);
                        entityVms.Add(model);
                    }
                }

                // When no filter is on, entityVms becomes this same instance, so PopulateChildren
                // then receives AllEntities itself.
                AllEntities = entityVms;

                if (DocumentFilterEnabled || LocalFilterEnabled)
                {
                    // Folder models always pass this filter. Items pass only when their entity is
                    // in VisibleDocuments. Example: AllEntities = {F, D1, D2} and VisibleDocuments
                    // = {D2} give Children = {F, D2}.
                    entityVms = new ObservableCollection<ObjectExplorerTreeViewModel>(AllEntities.Where(e =>
                        VisibleDocuments.Contains(e.Entity) || e is FolderViewModel));
                }
                else
                {
                    entityVms = AllEntities;
                }

                PopulateChildren(entityVms);
                // IsLoaded is set only after Children is filled. From then on the refresh methods
                // change the built models instead of just recounting.
                IsLoaded = true;

                break;

            case Classification.Tags:
                if (Project.TagFolder != null)
                {
                    var folders = Project.TagFolder.Entries.OfType<Folder>().ToList();
                    var tags = Project.TagFolder.Entries.OfType<Tag>()
                        .Where(t => t.Folder == Project.TagFolder).ToList();

                    foreach (var folder in folders)
                    {
                        var model = new FolderViewModel(this, folder);
                        model.ComputeVisibility();
                        entityVms.Add(model);
                    }

                    foreach (var tag in tags)
                    {
                        var model = new TagViewModel(this, tag);
                        model.ComputeVisibility();
                        entityVms.Add(model);
                    }
                }

                AllEntities = entityVms;
                // Tags are filtered by PopulateTags through the models' own filter state, not by
                // checking VisibleTags here. This also means folders are not kept automatically,
                // unlike in the other folder classifications.
                PopulateTags();
                break;

            case Classification.Memos:
                if (Project.MemoFolder != null)
                {
                    var folders = Project.MemoFolder.Entries.OfType<Folder>().ToList();
                    var memos = Project.MemoFolder.Entries.OfType<Memo>()
                        .Where(m => m.Folder == Project.MemoFolder).ToList();
                    foreach (var folder in folders)
                    {
                        var model = new FolderViewModel(this, folder);
                        model.ComputeVisibility();
                        entityVms.Add(model);
                    }

                    foreach (var memo in memos)
                    {
                        var model = new MemoViewModel(this, memo);
                        entityVms.Add(model);
                    }
                }

                AllEntities = entityVms;

                // Uses the same rule as documents: folder models always stay, and memos stay only
                // when their entity is in VisibleMemos.
                if (MemoFilterEnabled || LocalFilterEnabled)
                {
                    entityVms = new ObservableCollection<ObjectExplorerTreeViewModel>(AllEntities.Where(e =>
                        VisibleMemos.Contains(e.Entity) || e is FolderViewModel));
                }
                else
                {
                    entityVms = AllEntities;
                }

                PopulateChildren(entityVms);
                IsLoaded = true;

                break;

            case Classification.NetworkViews:
                if (Project.NetworkFolder != null)
                {
                    var folders = Project.NetworkFolder.Entries.OfType<Folder>().ToList();
                    var views = Project.NetworkFolder.Entries.OfType<NetworkView>()
                        .Where(n => n.Folder == Project.NetworkFolder).ToList();
                    foreach (var folder in folders)
                    {
                        var model = new FolderViewModel(this, folder);
                        model.ComputeVisibility();
                        entityVms.Add(model);
                    }

                    foreach (var view in views)
                    {
                        var model = new NetworkViewViewModel(this, view);
                        entityVms.Add(model);
                    }
                }

                AllEntities = entityVms;

                if (NetworkFilterEnabled || LocalFilterEnabled)
                {
                    entityVms = new ObservableCollection<ObjectExplorerTreeViewModel>(AllEntities.Where(e =>
                        VisibleNetworks.Contains(e.Entity) || e is FolderViewModel));
                }
                else
                {
                    entityVms = AllEntities;
                }

                PopulateChildren(entityVms);
                IsLoaded = true;

                break;

            case Classification.DocumentGroups:
                // Group classifications have no folders. There is one model per project group, and
                // only LocalFilterEnabled filters them.
                AllEntities = new ObservableCollection<ObjectExplorerTreeViewModel>(Project.DocumentGroups.Select(d =>
                    new DocumentGroupModel(this, d)));

                if (LocalFilterEnabled)
                {
                    entityVms = new ObservableCollection<ObjectExplorerTreeViewModel>(AllEntities.Where(e =>
                        VisibleDocumentGroups.Contains(e.Entity)));
                }
                else
                {
                    entityVms = AllEntities;
                }

                PopulateChildren(entityVms);
                IsLoaded = true;

                break;

            case Classification.TagGroups:
                AllEntities =
                    new ObservableCollection<ObjectExplorerTreeViewModel>(
                        Project.TagGroups.Select(d => new TagGroupViewModel(this, d)));

                if (LocalFilterEnabled)
                {
                    entityVms = new ObservableCollection<ObjectExplorerTreeViewModel>(
                        AllEntities.Where(e => VisibleTagGroups.Contains(e.Entity)));
                }
                else
                {
                    entityVms = AllEntities;
                }

                PopulateChildren(entityVms);
                IsLoaded = true;

                break;

            case Classification.MemoGroups:
                AllEntities =
                    new ObservableCollection<ObjectExplorerTreeViewModel>(
                        Project.MemoGroups.Select(d => new MemoGroupViewModel(this, d)));

                if (LocalFilterEnabled)
                {
                    entityVms = new ObservableCollection<ObjectExplorerTreeViewModel>(AllEntities.Where(e =>
                        VisibleMemoGroups.Contains(e.Entity)));
                }
                else
                {
                    entityVms = AllEntities;
                }

                PopulateChildren(entityVms);
                IsLoaded = true;

                break;

            case Classification.NetworkViewGroups:
                AllEntities = new ObservableCollection<ObjectExplorerTreeViewModel>(
                    Project.NetworkViewGroups.Select(d => new NetworkViewGroupViewModel(this, d)));

                if (LocalFilterEnabled)
                {
                    entityVms = new ObservableCollection<ObjectExplorerTreeViewModel>(AllEntities.Where(e =>
                        VisibleNetworkGroups.Contains(e.Entity)));
                }
                else
                {
                    entityVms = AllEntities;
                }

                PopulateChildren(entityVms);
                IsLoaded = true;

                break;
        }
    }

    /// <summary>
    /// Folder classifications use the same filter-aware count as CountVisibleChildren. Group
    /// classifications check only whether the project has any group at all and ignore
    /// LocalFilterEnabled. So with a local filter that hides every group, this can be true while
    /// CountVisibleChildren gives 0.
    /// </summary>
    public override bool HasReferencesForChildren
    {
        get
        {
            var hasReferences = false;
            switch (EntityClassification)
            {
                case Classification.Documents:
                    hasReferences = CountFolderEntries(Project.DocumentFolder, VisibleDocuments, DocumentFilterEnabled) >
                                    0;
                    break;
                case Classification.DocumentGroups:
                    hasReferences = Project.DocumentGroups.Any();
                    break;
                case Classification.Memos:
                    hasReferences = CountFolderEntries(Project.MemoFolder, VisibleMemos, MemoFilterEnabled) > 0;
                    break;
                case Classification.MemoGroups:
                    hasReferences = Project.MemoGroups.Any();
                    break;
                case Classification.Tags:
                    hasReferences = CountFolderEntries(Project.TagFolder, VisibleTags, TagFilterEnabled) > 0;
                    break;
                case Classification.TagGroups:
                    hasReferences = Project.TagGroups.Any();
                    break;
                case Classification.NetworkViews:
                    hasReferences = CountFolderEntries(Project.NetworkFolder, VisibleNetworks, NetworkFilterEnabled) >
                                    0;
                    break;
                case Classification.NetworkViewGroups:
                    hasReferences = Project.NetworkViewGroups.Any();
                    break;
            }

            return hasReferences;
        }
    }


    /// <summary>
    /// Each case queues the matching manager service through DispatchInBackground, so this returns
    /// before the manager opens. An unlisted classification does nothing.
    /// </summary>
    public override void PerformDoubleClickAction()
    {
        switch (EntityClassification)
        {
            case Classification.Documents:
                DispatchInBackground(session => OpenDocumentsManagerService.Execute(session));
                break;

            case Classification.DocumentGroups:
                DispatchInBackground(session => OpenDocumentGroupsManagerService.Execute(session));
                break;

            case Classification.Memos:
                DispatchInBackground(session => OpenMemosManagerService.Execute(session));
                break;

            case Classification.MemoGroups:
                DispatchInBackground(session => OpenMemoGroupsManagerService.Execute(session));
                break;

            case Classification.Tags:
                DispatchInBackground(session => OpenTagsManagerService.Execute(session));
                break;

            case Classification.TagGroups:
                DispatchInBackground(session => OpenTagGroupsManagerService.Execute(session));
                break;

            case Classification.NetworkViews:
                DispatchInBackground(session => OpenNetworkViewsManagerService.Execute(session));
                break;

            case Classification.NetworkViewGroups:
                DispatchInBackground(session => OpenNetworkViewGroupsManagerService.Execute(session));
                break;
        }
    }

    /// <summary>
    /// The entries line up one for one with FirstLevelHeader, SecondLevelHeader and
    /// ThirdLevelHeader. Documents and NetworkViewGroups have three entries, which is why
    /// ThirdLevelVisible is true only for them. Change these lists and the headers together.
    /// </summary>
    public override List<string> CreateExpandMenu()
    {
        var entries = new List<string>();
        switch (EntityClassification)
        {
            case Classification.Documents:
                entries = [UiStrings.Global__Document_Level.UiString(), UiStrings.Global__Quotation_Level.UiString(), UiStrings.Global__Code_Level.UiString()];
                break;
            case Classification.DocumentGroups:
                entries = [UiStrings.Global__Document_Group_Level.UiString(), UiStrings.Global__Document_Level.UiString()];
                break;
            case Classification.Memos:
                entries = [UiStrings.Global__Memo_Level.UiString(), UiStrings.Global__Linked_Code_Level.UiString()];
                break;
            case Classification.MemoGroups:
                entries = [UiStrings.Global__Memo_Group_Level.UiString(), UiStrings.Global__Memo_Level.UiString()];
                break;
            case Classification.Tags:
                entries = [UiStrings.Global__Code_Level.UiString(), UiStrings.Global__Linked_Code_Level.UiString()];
                break;
            case Classification.TagGroups:
                entries = [UiStrings.Global__Code_Group_Level.UiString(), UiStrings.Global__Code_Level.UiString()];
                break;
            case Classification.NetworkViews:
                entries = [UiStrings.Global__Network_Level.UiString(), UiStrings.Global__Node_Level.UiString()];
                break;
            case Classification.NetworkViewGroups:
                entries = [UiStrings.Global__Network_Group_Level.UiString(), UiStrings.Global__Network_Level.UiString(),
                    UiStrings.Global__Node_Level.UiString()];
                break;
        }

        return entries;
    }

    #region Headers

    /// <summary>
    /// The EntitiesTreeViewModel__First_Level string is only used for a classification that the
    /// switch does not list.
    /// </summary>
    public UiString FirstLevelHeader
    {
        get
        {
            UiString theString = UiStrings.EntitiesTreeViewModel__First_Level.UiString();
            switch (EntityClassification)
            {
                case Classification.Documents:
                    theString = UiStrings.Global__Document_Level.UiString();
                    break;
                case Classification.DocumentGroups:
                    theString = UiStrings.Global__Document_Group_Level.UiString();
                    break;
                case Classification.Memos:
                    theString = UiStrings.Global__Memo_Level.UiString();
                    break;
                case Classification.MemoGroups:
                    theString = UiStrings.Global__Memo_Group_Level.UiString();
                    break;
                case Classification.Tags:
                    theString = UiStrings.Global__Code_Level.UiString();
                    break;
                case Classification.TagGroups:
                    theString = UiStrings.Global__Code_Group_Level.UiString();
                    break;
                case Classification.NetworkViews:
                    theString = UiStrings.Global__Network_Level.UiString();
                    break;
                case Classification.NetworkViewGroups:
                    theString = UiStrings.Global__Network_Group_Level.UiString();
                    break;
            }

            return theString;
        }
    }

    public UiString SecondLevelHeader
    {
        get
        {
            UiString theString = UiStrings.Global__Second_Level.UiString();
            switch (EntityClassification)
            {
                case Classification.Documents:
                    theString = UiStrings.Global__Quotation_Level.UiString();
                    break;
                case Classification.DocumentGroups:
                    theString = UiStrings.Global__Document_Level.UiString();
                    break;
                case Classification.Memos:
                    theString = UiStrings.Global__Linked_Code_Level.UiString();
                    break;
                case Classification.MemoGroups:
                    theString = UiStrings.Global__Memo_Level.UiString();
                    break;
                case Classification.Tags:
                    theString = UiStrings.Global__Linked_Code_Level.UiString();
                    break;
                case Classification.TagGroups:
                    theString = UiStrings.Global__Code_Level.UiString();
                    break;
                case Classification.NetworkViews:
                    theString = UiStrings.Global__Node_Level.UiString();
                    break;
                case Classification.NetworkViewGroups:
                    theString = UiStrings.Global__Network_Level.UiString();
                    break;
            }

            return theString;
        }
    }

    public UiString ThirdLevelHeader
    {
        get
        {
            // Only the two three-level classifications replace this fallback, and those are the
            // only ones for which ThirdLevelVisible is true.
            UiString theString = UiStrings.Global__Second_Level.UiString();
            switch (EntityClassification)
            {
                case Classification.Documents:
                    theString = UiStrings.Global__Code_Level.UiString();
                    break;
                case Classification.NetworkViewGroups:
                    theString = UiStrings.Global__Node_Level.UiString();
                    break;
            }

            return theString;
        }
    }

    public bool ThirdLevelVisible =>
        EntityClassification is Classification.Documents or Classification.NetworkViewGroups;

    #endregion

    /// <summary>
    /// Builds a single child model for an entity under the current classification. In folder
    /// classifications a Folder entity becomes a FolderViewModel with its visibility computed, and
    /// any other entity becomes the item model. Under Tags an entity that is neither a Folder nor a
    /// Tag gives null, as does an unlisted classification. Group classifications wrap whatever
    /// entity they are given.
    /// </summary>
    internal override ObjectExplorerTreeViewModel CreateViewModel(Entity entity)
    {
        ObjectExplorerTreeViewModel rtn = null;

        switch (EntityClassification)
        {
            case Classification.Documents:
                if (entity is Folder documentFolder)
                {
                    var model = new FolderViewModel(this, documentFolder);
                    model.ComputeVisibility();
                    rtn = model;
                }
                else
                {
                    rtn = new DocumentViewModel(this, entity);
                }

                break;

            case Classification.DocumentGroups:
                rtn = new DocumentGroupModel(this, entity);
                break;

            case Classification.Memos:
                if (entity is Folder memoFolder)
                {
                    var model = new FolderViewModel(this, memoFolder);
                    model.ComputeVisibility();
                    rtn = model;
                }
                else
                {
                    rtn = new MemoViewModel(this, entity);
                }

                break;

            case Classification.MemoGroups:
                rtn = new MemoGroupViewModel(this, entity);
                break;

            case Classification.Tags:
                if (entity is Folder tagFolder)
                {
                    var model = new FolderViewModel(this, tagFolder);
                    model.ComputeVisibility();
                    rtn = model;
                }
                else if (entity is Tag tag)
                {
                    var model = new TagViewModel(this, tag);
                    model.ComputeVisibility();
                    rtn = model;
                }

                break;

            case Classification.TagGroups:
                rtn = new TagGroupViewModel(this, entity);
                break;

            case Classification.NetworkViews:
                if (entity is Folder networkFolder)
                {
                    var model = new FolderViewModel(this, networkFolder);
                    model.ComputeVisibility();
                    rtn = model;
                }
                else
                {
                    rtn = new NetworkViewViewModel(this, entity);
                }

                break;

            case Classification.NetworkViewGroups:
                rtn = new NetworkViewGroupViewModel(this, entity);
                break;
        }

        return rtn;
    }

    /// <summary>
    /// On a loaded node, models are removed first and new entities are added after. A query model
    /// never matches an entity, so a query model is always removed and never counts as an existing
    /// match. Example: models for A and B with entities {B, C} remove A and add C. The entities
    /// sequence is enumerated once per model and once more, so a lazy sequence runs again each
    /// time.
    /// </summary>
    internal void RefreshChildList(IEnumerable<Entity> entities)
    {
        if (IsLoaded)
        {
            var entitiesToBeRemoved = new List<ObjectExplorerTreeViewModel>();
            foreach (var model in AllEntities)
            {
                if (!entities.Any(e => !model.IsQueryModel && model.Entity == e))
                {
                    entitiesToBeRemoved.Add(model);
                }
            }

            if (entitiesToBeRemoved.Count > 0)
            {
                RemoveElements(entitiesToBeRemoved);
            }

            var entitiesToBeAdded = new List<Entity>();
            foreach (var entity in entities)
            {
                if (!AllEntities.Any(m => !m.IsQueryModel && m.Entity == entity))
                {
                    entitiesToBeAdded.Add(entity);
                }
            }

            if (entitiesToBeAdded.Count > 0)
            {
                AddElements(entitiesToBeAdded);
            }

            // Called once after both removal and addition, so listeners see a single change.
            TriggerChangedEvents();
        }
        else
        {
            if (!IsDummy())
            {
                var hasReferences = HasReferencesForChildren;
                if (IsDummy())
                {
                    if (!hasReferences)
                    {
                        RemoveChild(DummyChild);
                    }
                }
                else if (hasReferences)
                {
                    AddChild(DummyChild);
                }
            }

            // On an unloaded node this reflects only whether the incoming sequence is empty.
            // Filters play no part in it.
            HasVisibleChildren = entities.Any();
            // Both properties are raised explicitly because the values behind them changed without
            // the children being rebuilt.
            OnPropertyChanged(nameof(ChildrenCount));
            OnPropertyChanged(nameof(HasVisibleChildren));
        }
    }

    /// <summary>
    /// Uses the same reconciliation as RefreshChildList, but both lists are computed before
    /// anything is removed. New tags are added with VisibleTags as their visible set.
    /// </summary>
    internal void TagListChanged(IEnumerable<Tag> rootTags)
    {
        if (IsLoaded)
        {
            var toRemove = new List<ObjectExplorerTreeViewModel>();
            foreach (var model in AllEntities)
            {
                if (!rootTags.Any(t => !model.IsQueryModel && model.Entity == t))
                {
                    toRemove.Add(model);
                }
            }

            var toAdd = new List<Entity>();
            foreach (var entity in rootTags)
            {
                if (!AllEntities.Any(m => !m.IsQueryModel && m.Entity == entity))
                {
                    toAdd.Add(entity);
                }
            }

            if (toRemove.Any())
            {
                RemoveElements(toRemove);
            }

            if (toAdd.Any())
            {
                AddElements(toAdd, VisibleTags);
            }

            TriggerChangedEvents();
        }
        else
        {
            var hasReferences = HasReferencesForChildren;
            if (IsDummy())
            {
                if (!hasReferences)
                {
                    RemoveChild(DummyChild);
                }
            }
            else if (hasReferences)
            {
                AddChild(DummyChild);
            }

            // After the placeholder adjustment, this is true exactly when the DummyChild
            // placeholder is present.
            HasVisibleChildren = IsDummy();
            OnPropertyChanged(nameof(ChildrenCount));
            OnPropertyChanged(nameof(HasVisibleChildren));
        }
    }

    /// <summary>
    /// Only the four folder classifications have a root folder. The group classifications return at
    /// the null check. Here a model is matched by entity alone, without the IsQueryModel test used
    /// in RefreshChildList, and every entry of the root folder is compared.
    /// </summary>
    internal void RefreshFolderEntries()
    {
        Folder folder = null;
        switch (EntityClassification)
        {
            case Classification.Documents:
                folder = Project.DocumentFolder;
                break;
            case Classification.Tags:
                folder = Project.TagFolder;
                break;
            case Classification.Memos:
                folder = Project.MemoFolder;
                break;
            case Classification.NetworkViews:
                folder = Project.NetworkFolder;
                break;
        }

        if (folder == null)
        {
            return;
        }

        // The entries are copied into a list once and then used both for the removal check and for
        // the additions.
        var entitiesFromProject = folder.Entries.ToList();
        if (IsLoaded)
        {
            var mdlToBeRemoved = new List<ObjectExplorerTreeViewModel>();
            foreach (var mdl in AllEntities)
            {
                if (!entitiesFromProject.Contains(mdl.Entity))
                {
                    mdlToBeRemoved.Add(mdl);
                }
            }

            var entitiesToBeAdded = new List<Entity>();

            foreach (var entry in entitiesFromProject)
            {
                if (!AllEntities.Any(m => m.Entity == entry))
                {
                    entitiesToBeAdded.Add(entry);
                }
            }

            if (mdlToBeRemoved.Any())
            {
                RemoveElements(mdlToBeRemoved);
            }

            if (entitiesToBeAdded.Any())
            {
                // This is a copy, so adding the new folders makes them pass the filter in
                // AddElements without changing the node's shared Visible set.
                var visibleEntities = GetVisibleEntitiesForClassification();
                foreach (var entity in entitiesToBeAdded)
                {
                    if (entity is Folder)
                    {
                        visibleEntities.Add(entity);
                    }
                }

                AddElements(entitiesToBeAdded, visibleEntities);
            }

            TriggerChangedEvents();
        }
        else
        {
            // The reference check reads the project again, so it reflects the folder's current
            // contents.
            var hasReferences = HasReferencesForChildren;

            if (IsDummy())
            {
                if (!hasReferences)
                {
                    RemoveChild(DummyChild);
                }
            }
            else if (hasReferences)
            {
                AddChild(DummyChild);
            }

            // HasReferencesForChildren is evaluated a second time here. Any entry in the root
            // folder also makes the node show as expandable, even when a filter hides every entry.
            HasVisibleChildren = entitiesFromProject.Any() || HasReferencesForChildren;
            OnPropertyChanged(nameof(ChildrenCount));
            OnPropertyChanged(nameof(HasVisibleChildren));
        }
    }

    /// <summary>
    /// Returns a new HashSet built with the spread expression, so callers may add to it freely. A
    /// group or unlisted classification gives an empty set.
    /// </summary>
    private HashSet<Entity> GetVisibleEntitiesForClassification()
    {
        HashSet<Entity> visibleEntities;
        switch (EntityClassification)
        {
            case Classification.Documents:
                visibleEntities = VisibleDocuments;
                break;
            case Classification.Tags:
                visibleEntities = VisibleTags;
                break;
            case Classification.Memos:
                visibleEntities = VisibleMemos;
                break;
            case Classification.NetworkViews:
                visibleEntities = VisibleNetworks;
                break;
            default:
                visibleEntities = new HashSet<Entity>();
                break;
        }

        return [..visibleEntities];
    }

    /// <summary>
    /// The documents argument is only forwarded to the root folders. The root-level list comes from
    /// FilteredDocumentModels. Folder state is updated before this node's Children is rebuilt. An
    /// unloaded node only refreshes its child count.
    /// </summary>
    public override void RefreshDocumentFilter(IEnumerable<Document> documents)
    {
        if (IsLoaded)
        {
            foreach (var child in AllEntities)
            {
                if (child is FolderViewModel folder)
                {
                    folder.ComputeVisibility();
                    folder.RefreshDocumentFilter(documents);
                }
            }

            PopulateChildren(FilteredDocumentModels());
        }
        else
        {
            RefreshChildrenCount();
        }
    }

    /// <summary>
    /// Both root folders and root tags are refreshed here, because tags can nest their own
    /// children. PopulateTags runs last, after every root model is refreshed, because it picks
    /// models by their MatchesFilter and HasFilteredChildren values.
    /// </summary>
    public override void RefreshTagFilter(IEnumerable<Tag> tags)
    {
        if (IsLoaded)
        {
            var rootFolders = AllEntities.OfType<FolderViewModel>().ToList();
            foreach (var folder in rootFolders)
            {
                folder.ComputeVisibility();
                folder.RefreshTagFilter(tags);
            }

            var rootTags = AllEntities.OfType<TagViewModel>().ToList();
            foreach (var tag in rootTags)
            {
                tag.ComputeVisibility();
                tag.RefreshTagFilter(tags);
            }

            PopulateTags();
        }
        else
        {
            RefreshChildrenCount();
        }
    }

    /// <summary>
    /// Follows the same order as the document filter: the root folders are refreshed first, then
    /// Children is rebuilt from FilteredMemoModels.
    /// </summary>
    public override void RefreshMemoFilter(IEnumerable<Memo> memos)
    {
        if (IsLoaded)
        {
            foreach (var child in AllEntities)
            {
                if (child is FolderViewModel folder)
                {
                    folder.ComputeVisibility();
                    folder.RefreshMemoFilter(memos);
                }
            }

            PopulateChildren(FilteredMemoModels());
        }
        else
        {
            RefreshChildrenCount();
        }
    }

    public override void RefreshNetworkFilter(IEnumerable<NetworkView> views)
    {
        if (IsLoaded)
        {
            foreach (var child in AllEntities)
            {
                if (child is FolderViewModel folder)
                {
                    folder.ComputeVisibility();
                    folder.RefreshNetworkFilter(views);
                }
            }

            PopulateChildren(FilteredNetworkModels());
        }
        else
        {
            RefreshChildrenCount();
        }
    }

    /// <summary>
    /// The groups argument is not read. The group filter methods rebuild Children from the matching
    /// Filtered...Models call on a loaded node and otherwise only recount.
    /// </summary>
    public override void RefreshDocumentGroupFilter(IEnumerable<DocumentGroup> groups)
    {
        if (IsLoaded)
        {
            PopulateChildren(FilteredDocumentGroupModels());
        }
        else
        {
            RefreshChildrenCount();
        }
    }

    public override void RefreshTagGroupFilter(IEnumerable<TagGroup> groups)
    {
        if (IsLoaded)
        {
            PopulateChildren(FilteredTagGroupModels());
        }
        else
        {
            RefreshChildrenCount();
        }
    }

    public override void RefreshMemoGroupFilter(IEnumerable<MemoGroup> groups)
    {
        if (IsLoaded)
        {
            PopulateChildren(FilteredMemoGroupModels());
        }
        else
        {
            RefreshChildrenCount();
        }
    }

    public override void RefreshNetworkGroupFilter(IEnumerable<NetworkViewGroup> groups)
    {
        if (IsLoaded)
        {
            PopulateChildren(FilteredNetworkGroupModels());
        }
        else
        {
            RefreshChildrenCount();
        }
    }

    protected override string GetIconPath()
    {
        // An unlisted classification gives an empty path.
        return EntityClassification switch
        {
            Classification.Documents => "UI/Entities/GenericDocument".NlsNeutral(),
            Classification.DocumentGroups => "UI/Entities/DocumentGroup".NlsNeutral(),
            Classification.Memos => "UI/Entities/Memo".NlsNeutral(),
            Classification.MemoGroups => "UI/Entities/MemoGroup".NlsNeutral(),
            Classification.Tags => "UI/Entities/Code".NlsNeutral(),
            Classification.TagGroups => "UI/Entities/CodeGroup".NlsNeutral(),
            Classification.NetworkViews => "UI/Entities/Network".NlsNeutral(),
            Classification.NetworkViewGroups => "UI/Entities/NetworkGroup".NlsNeutral(),
            _ => string.Empty
        };
    }

    private void DispatchInBackground(Action<ProjectUiSession> action)
    {
        // Background priority puts the action behind pending input and rendering work on the
        // dispatcher. GetSession is called when the action runs, not when it is queued.
        Dispatcher.InvokeAsync(() => { action.Invoke(GetSession()); }, DispatcherPriority.Background);
    }

    /// <summary>
    /// A loaded node answers from its current Children. An unloaded node walks the tag folder. With
    /// a filter on, a root folder counts when any tag at any depth inside it, or any descendant of
    /// such a tag, is visible. A root tag counts when it or any descendant is visible. With no
    /// filter, any root entry counts, including an empty folder.
    /// </summary>
    private bool AnyTagVisible()
    {
        var anyVisible = false;
        if (IsLoaded)
        {
            anyVisible = Children.Count > 0;
        }
        else
        {
            if (Project.TagFolder == null)
            {
                return false;
            }

            if (TagFilterEnabled || LocalFilterEnabled)
            {
                foreach (var entity in Project.TagFolder.Entries)
                {
                    if (entity is Folder folder)
                    {
                        if (FolderHasVisibleTags(folder))
                        {
                            anyVisible = true;
                            break;
                        }
                    }
                    else if (entity is Tag tag)
                    {
                        if (VisibleTags.Contains(tag))
                        {
                            anyVisible = true;
                            break;
                        }

                        if (TagHasVisibleChildren(tag))
                        {
                            anyVisible = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                anyVisible = Project.TagFolder.Entries.Count > 0;
            }
        }

        return anyVisible;
    }

    /// <summary>
    /// Searches depth first through the tag's Children and stops at the first tag found in
    /// VisibleTags. Example: T has child C1, C1 has child C2, and only C2 is visible. T is not
    /// visible, so the search moves to C1, then to C2, and returns true.
    /// </summary>
    private bool TagHasVisibleChildren(Tag tag)
    {
        if (VisibleTags.Contains(tag))
        {
            return true;
        }

        if (tag.Children.Count == 0)
        {
            return false;
        }

        foreach (var child in tag.Children)
        {
            if (TagHasVisibleChildren(child))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// With neither filter on, this returns the raw number of direct entries, empty folders
    /// included. Otherwise a folder counts once if it holds a visible entity at any depth, and an
    /// item counts if it is itself in the set. Example: root = {F1, D1, D2}, visible = {D2, D3},
    /// with D3 inside a sub-folder of F1, gives 2 (F1 and D2).
    /// </summary>
    private int CountFolderEntries(Folder rootFolder, HashSet<Entity> visibleEntities, bool globalFilterEnabled)
    {
        if (rootFolder == null)
        {
            return 0;
        }

        var result = 0;
        if (!globalFilterEnabled && !LocalFilterEnabled)
        {
            return rootFolder.Entries.Count;
        }

        foreach (var entity in rootFolder.Entries)
        {
            if (entity is Folder folder)
            {
                if (FolderHasVisibleEntities(folder, visibleEntities))
                {
                    result++;
                }
            }
            else if (visibleEntities.Contains(entity))
            {
                result++;
            }
        }

        return result;
    }

    /// <summary>
    /// Recurses through sub-folders and returns true at the first visible non-folder entry. A
    /// folder with no entries, or with only empty sub-folders, gives false.
    /// </summary>
    private bool FolderHasVisibleEntities(Folder folder, HashSet<Entity> visibleEntities)
    {
        foreach (var entity in folder.Entries)
        {
            if (entity is Folder childFolder)
            {
                if (FolderHasVisibleEntities(childFolder, visibleEntities))
                {
                    return true;
                }

                continue;
            }

            if (visibleEntities.Contains(entity))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Unlike FolderHasVisibleEntities, a tag counts here when any of its descendant tags is
    /// visible, even if the tag itself is not.
    /// </summary>
    private bool FolderHasVisibleTags(Folder folder)
    {
        foreach (var entity in folder.Entries)
        {
            if (entity is Folder childFolder)
            {
                if (FolderHasVisibleTags(childFolder))
                {
                    return true;
                }

                continue;
            }

            if (entity is Tag tag && TagHasVisibleChildren(tag))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    ///     Populates and filters tags
    /// </summary>
    private void PopulateTags()
    {
        // When a filter is on, TagModelIsVisible decides which root models stay. Without one,
        // every model in AllEntities is shown.
        if (TagFilterEnabled || LocalFilterEnabled)
        {
            PopulateChildren(new ObservableCollection<ObjectExplorerTreeViewModel>(AllEntities.Where(TagModelIsVisible)));
        }
        else
        {
            PopulateChildren(AllEntities);
        }
    }

    /// <summary>
    /// Folder and tag models stay when they match the filter themselves or have filtered children.
    /// Any other model type is dropped while a filter is on.
    /// </summary>
    private bool TagModelIsVisible(ObjectExplorerTreeViewModel model)
    {
        if (model is FolderViewModel folder)
        {
            return folder.MatchesFilter || folder.HasFilteredChildren;
        }

        if (model is TagViewModel tagModel)
        {
            return tagModel.MatchesFilter || tagModel.HasFilteredChildren;
        }

        return false;
    }
}
