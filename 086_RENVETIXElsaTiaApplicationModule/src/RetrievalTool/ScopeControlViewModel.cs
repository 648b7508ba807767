/*
 * Maintains a WPF-bindable list of the items a retrieval runs over. The list is built either from
 * selected documents and document groups or from selected tags and tag groups, with matching
 * folders placed first. Selections arrive through the constructor or the internal *Selected
 * methods, and each path ends in UpdateDocumentList or UpdateTagList. Those methods rebuild
 * SelectedScopeItems and then the derived HasItems, HasNoItems and SelectedScopeCount. Handlers on
 * the project's document, document group, tag and tag group collections run on the session
 * dispatcher, drop selected entries that have left the project, and rebuild the list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool;

public class ScopeControlViewModel : DependencyObject
{
    /// <summary>
    /// Registered under the name SelectedScopeItems, which is the name bindings resolve, even
    /// though the field itself is named differently.
    /// </summary>
    public static readonly DependencyProperty SelectedDocumentScopeItemsProperty = DependencyProperty.Register(
        nameof(SelectedScopeItems), typeof(List<SelectedScopeItem>), typeof(ScopeControlViewModel));

    public static readonly DependencyProperty SelectedScopeCountProperty = DependencyProperty.Register(
        nameof(SelectedScopeCount), typeof(int), typeof(ScopeControlViewModel), new PropertyMetadata(0));

    public static readonly DependencyProperty SelectedScopeTextProperty = DependencyProperty.Register(
        nameof(SelectedScopeText), typeof(UiString), typeof(ScopeControlViewModel), new PropertyMetadata(UiString.Empty));

    /// <summary>
    /// The caller's lists are stored as given, not copied, until a later selection or collection
    /// change replaces them.
    /// </summary>
    public ScopeControlViewModel(ProjectUiSession session, List<Document> selectedDocuments,
        List<DocumentGroup> selectedDocumentGroups, List<Tag> selectedTags,
        List<TagGroup> selectedTagGroups, List<Folder> selectedFolders, bool isDocumentScope)
    {
        Session = session;
        SelectedDocuments = selectedDocuments;
        SelectedDocumentGroups = selectedDocumentGroups;
        SelectedTags = selectedTags;
        SelectedTagGroups = selectedTagGroups;
        SelectedFolders = selectedFolders;
        // Every selection list, including SelectedFolders, must be assigned before this call
        // because the rebuild reads them. A null list throws there. Only the list for the chosen
        // mode is built here.
        UpdateScope(isDocumentScope);
        RegisterEvents();
        HeaderMargin = new Thickness(0, 0, 0, 8);
    }

    private void RegisterEvents()
    {
        // Only these four project collections are watched. Folder changes reach this class only
        // through UpdateSelectedFolders.
        Session.Project.Documents.CollectionChanged += Documents_CollectionChanged;
        Session.Project.DocumentGroups.CollectionChanged += DocumentGroups_CollectionChanged;
        Session.Project.Tags.CollectionChanged += Tags_CollectionChanged;
        Session.Project.TagGroups.CollectionChanged += TagGroups_CollectionChanged;
    }

    public void SetHeaderSpacing(int intent)
    {
        // Zero selects the default bottom margin of 8, the same value the constructor sets. Any
        // other value is used as given, so SetHeaderSpacing(12) yields Thickness(0, 0, 0, 12).
        if (intent == 0)
        {
            HeaderMargin = new Thickness(0, 0, 0, 8);
            return;
        }
        HeaderMargin = new Thickness(0, 0, 0, intent);
    }

    private void Documents_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // Collection events may be raised off the UI thread. Dependency properties can only be set
        // on their owning thread, so the refresh runs synchronously through the dispatcher.
        Session.Dispatcher.Invoke(() => Documents_CollectionChanged());
    }

    private void Documents_CollectionChanged()
    {
        // A set gives fast membership tests while the loop keeps the original selection order. For
        // example, a selection of [A, B, C] where the project now holds only A and C becomes [A,
        // C].
        HashSet<Document> allDocuments = new(Session.Project.Documents);
        List<Document> selectedDocuments = [];
        foreach (Document selectedItem in SelectedDocuments)
        {
            if (allDocuments.Contains(selectedItem))
                selectedDocuments.Add(selectedItem);
        }
        // A new list replaces the old one rather than editing it in place, so a list the caller
        // passed in is left untouched.
        SelectedDocuments = selectedDocuments;
        UpdateDocumentList();
    }

    private void DocumentGroups_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        Session.Dispatcher.Invoke(() => DocumentGroups_CollectionChanged());
    }

    private void DocumentGroups_CollectionChanged()
    {
        HashSet<DocumentGroup> allDocumentGroups = new(Session.Project.DocumentGroups);
        List<DocumentGroup> selectedDocumentGroups = [];
        foreach (DocumentGroup selectedItem in SelectedDocumentGroups)
        {
            if (allDocumentGroups.Contains(selectedItem))
                selectedDocumentGroups.Add(selectedItem);
        }
        SelectedDocumentGroups = selectedDocumentGroups;
        UpdateDocumentList();
    }

    private void Tags_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        Session.Dispatcher.Invoke(() => Tags_CollectionChanged());
    }

    private void Tags_CollectionChanged()
    {
        HashSet<Tag> allTags = new(Session.Project.Tags);
        List<Tag> selectedTags = [];
        foreach (Tag selectedItem in SelectedTags)
        {
            if (allTags.Contains(selectedItem))
                selectedTags.Add(selectedItem);
        }
        // Same pruning as for documents, but followed by a rebuild of the tag-based list.
        SelectedTags = selectedTags;
        UpdateTagList();
    }

    private void TagGroups_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        Session.Dispatcher.Invoke(() => TagGroups_CollectionChanged());
    }

    private void TagGroups_CollectionChanged()
    {
        HashSet<TagGroup> allTagGroups = new(Session.Project.TagGroups);
        List<TagGroup> selectedTagGroups = [];
        foreach (TagGroup selectedItem in SelectedTagGroups)
        {
            if (allTagGroups.Contains(selectedItem))
                selectedTagGroups.Add(selectedItem);
        }
        SelectedTagGroups = selectedTagGroups;
        UpdateTagList();
    }


    public List<SelectedScopeItem> SelectedScopeItems
    {
        get { return (List<SelectedScopeItem>)GetValue(SelectedDocumentScopeItemsProperty); }
        set { SetValue(SelectedDocumentScopeItemsProperty, value); }
    }

    public int SelectedScopeCount
    {
        get { return (int)GetValue(SelectedScopeCountProperty); }
        set { SetValue(SelectedScopeCountProperty, value); }
    }

    public UiString SelectedScopeText
    {
        get { return (UiString)GetValue(SelectedScopeTextProperty); }
        set { SetValue(SelectedScopeTextProperty, value); }
    }

    /// <summary>
    /// Derived from SelectedScopeItems, so it must run after that property has been assigned.
    /// </summary>
    private void ScopeCountChanged()
    {
        SelectedScopeCount = SelectedScopeItems.Count;
    }

    private ProjectUiSession Session;

    private List<Document> SelectedDocuments;
    private List<DocumentGroup> SelectedDocumentGroups;
    private List<Tag> SelectedTags;
    private List<TagGroup> SelectedTagGroups;
    private List<Folder> SelectedFolders;

    /// <summary>
    /// Both flags default to true, but every rebuild sets them as exact opposites, and the
    /// constructor always rebuilds once.
    /// </summary>
    public bool HasItems
    {
        get { return (bool)GetValue(HasItemsProperty); }
        set { SetValue(HasItemsProperty, value); }
    }

    public static readonly DependencyProperty HasItemsProperty =
        DependencyProperty.Register("HasItems", typeof(bool), typeof(ScopeControlViewModel), new PropertyMetadata(true));

    public bool HasNoItems
    {
        get { return (bool)GetValue(HasNoItemsProperty); }
        set { SetValue(HasNoItemsProperty, value); }
    }

    public static readonly DependencyProperty HasNoItemsProperty =
        DependencyProperty.Register("HasNoItems", typeof(bool), typeof(ScopeControlViewModel), new PropertyMetadata(true));

    public Thickness HeaderMargin
    {
        get { return (Thickness)GetValue(HeaderMarginProperty); }
        set { SetValue(HeaderMarginProperty, value); }
    }

    public static readonly DependencyProperty HeaderMarginProperty =
        DependencyProperty.Register("HeaderMargin", typeof(Thickness), typeof(ScopeControlViewModel));

    /// <summary>
    /// Replaces the whole document selection with the documents behind the given view models, then
    /// rebuilds.
    /// </summary>
    internal void DocumentsSelected(List<DocumentViewModel> models)
    {
        SelectedDocuments = models.Select(m => m.Document).ToList();
        UpdateDocumentList();
    }

    internal void DocumentGroupsSelected(List<DocumentGroupViewModel> models)
    {
        SelectedDocumentGroups = models.Select(g => g.Group).ToList();
        UpdateDocumentList();
    }

    internal void TagsSelected(List<TagViewModel> models)
    {
        SelectedTags = models.Select(m => m.Tag).ToList();
        UpdateTagList();
    }

    internal void TagGroupsSelected(List<TagGroupViewModel> models)
    {
        SelectedTagGroups = models.Select(g => g.Group).ToList();
        UpdateTagList();
    }

    /// <summary>
    /// Only stores the folders. They appear in the list at the next rebuild triggered by a
    /// selection, scope or collection change.
    /// </summary>
    internal void UpdateSelectedFolders(List<Folder> folders)
    {
        SelectedFolders = folders;
    }

    /// <summary>
    /// Sets the header text and rebuilds only the list that matches the requested mode.
    /// </summary>
    internal void UpdateScope(bool isDocumentScope)
    {
        if (isDocumentScope)
        {
            SelectedScopeText = UiStrings.ScopeControlViewModel__Selected_Documents.UiString();
            UpdateDocumentList();
        }
        else
        {
            SelectedScopeText = UiStrings.ScopeControlViewModel__Selected_Codes.UiString();
            UpdateTagList();
        }
    }

    private void UpdateDocumentList()
    {
        // Explicitly selected documents are kept unfiltered. Documents reached through a group are
        // added only if they have textual content or are survey documents, and only if not already
        // present.
        List<Document> documents = [];
        documents.AddRange(SelectedDocuments);
        foreach (DocumentGroup group in SelectedDocumentGroups)
        {
            foreach (Document? document in group.AllEntries)
                if ((document.HasTextualContent || document.IsSurveyDocument) && !documents.Contains(document))
                    documents.Add(document);
        }
        List<SelectedScopeItem> documentItems = [];
        // Only folders whose content type is Source are included, sorted by name and flagged true.
        // They are placed before the documents. For example, Source folders "b" and "a" plus
        // documents numbered 5 and 2 give [a, b, doc 2, doc 5].
        foreach (Folder folder in SelectedFolders.Where(f => f.ContentType == EntityType.Source).OrderBy(f => f.Name))
        {
            documentItems.Add(new SelectedScopeItem(folder, true));
        }
        // Documents are ordered by their Number rather than by selection order.
        documentItems.AddRange(documents.OrderBy(d => d.Number).Select(d => new SelectedScopeItem(d)));
        SelectedScopeItems = documentItems;
        // HasItems is true when at least one folder or document is in the list.
        HasItems = SelectedScopeItems.Any();
        HasNoItems = !HasItems;
        ScopeCountChanged();
    }

    private void UpdateTagList()
    {
        // Mirrors the document rebuild. Explicit tags are always kept, while group members are
        // added only when CommonCommands.HasTextQuotations accepts them and they are not already
        // listed.
        List<Tag> tags = [];
        tags.AddRange(SelectedTags);
        foreach (TagGroup group in SelectedTagGroups)
        {
            foreach (Tag? tag in group.AllEntries)
                if (CommonCommands.HasTextQuotations(tag) && !tags.Contains(tag))
                    tags.Add(tag);
        }

        // Tags are sorted by name before the folders are placed ahead of them.
        tags = tags.OrderBy(d => d.Name).ToList();
        List<SelectedScopeItem> tagItems = [];
        // Only folders whose content type is Code are included here, flagged false to separate
        // them from document folders.
        foreach (Folder folder in SelectedFolders.Where(f => f.ContentType == EntityType.Code).OrderBy(f => f.Name))
        {
            tagItems.Add(new SelectedScopeItem(folder, false));
        }
        tagItems.AddRange(tags.Select(d => new SelectedScopeItem(d)));
        SelectedScopeItems = tagItems;
        // Updated after the list is assigned, so the flags and count always describe the list
        // currently bound.
        HasItems = SelectedScopeItems.Any();
        HasNoItems = !HasItems;
        ScopeCountChanged();
    }
}
