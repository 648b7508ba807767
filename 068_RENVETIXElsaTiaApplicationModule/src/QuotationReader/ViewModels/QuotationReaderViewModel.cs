/*
 * Drives a quotation reader view: it wraps a QuotationReaderListViewModel, forwards display
 * options to it, and keeps Caption showing the list's item count next to the source entity's name.
 * Setting SourceEntity subscribes to the project collection that holds that entity (documents,
 * memos, tags or one of their group lists), and the view closes once the entity leaves that
 * collection. Stored options are read through SettingsMapper before the list is built, applied
 * after it, and written back in Dispose. Item-count changes and close requests are moved onto the
 * Dispatcher thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Common.ViewModels;
using RENVETIX.ElsaTia.CoreFramework.Collections;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;

public class QuotationReaderViewModel : ViewModelBase, IDisposable
{
    private UiString _Caption;
    private bool _UseDragAndDrop;
    private bool _IsCommentVisible;
    private string _FilterText;
    private bool _IsResultList;
    private bool _ShowAnnotationTitle;
    private bool _ShowCoocOptions;
    /// <summary>
    /// Set once Dispose(true) has run; the count handler and CloseUserInterface check it and do
    /// nothing afterwards.
    /// </summary>
    private bool DisposedValue;

    internal IQuotationReaderUserInterface UserInterface { get; set; }
    /// <summary>
    /// True only for a ProjectSession whose State is neither Disconnected nor Closed; any other
    /// session type counts as invalid.
    /// </summary>
    private bool IsSessionValid => Session is ProjectSession { State: not SessionState.Disconnected and not SessionState.Closed };

    /// <summary>
    ///     Gets the items.
    /// </summary>
    /// <value>
    ///     The items.
    /// </value>
    public QuotationReaderListViewModel ListViewModel { get; }

    /// <summary>
    /// Liste results from coo search API etc
    /// </summary>
    public IReadOnlyCollection<LocationContext> ContextList
    {
        get => ListViewModel?.ContextList;
        set
        {
            // Always switches to the count-only caption, even while a SourceEntity is set.
            ListViewModel.ContextList = value;
            SetDefaultCaption();
        }
    }

    public UiString Caption
    {
        get => _Caption;
        set
        {
            var changed = _Caption != value;
            _Caption = value;
            if (changed)
            {
                OnPropertyChanged();
            }
        }
    }

    public bool IsCommentVisible
    {
        get => _IsCommentVisible;
        set
        {
            var changed = _IsCommentVisible != value;
            _IsCommentVisible = value;
            if (changed)
            {
                OnPropertyChanged();
            }
        }
    }

    public bool UseDragAndDrop
    {
        get => _UseDragAndDrop;
        set
        {
            var changed = _UseDragAndDrop != value;
            _UseDragAndDrop = value;
            if (changed)
            {
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    ///     Gets or sets the source entities.
    /// </summary>
    /// <value>
    ///     The source entities.
    /// </value>
    public Entity SourceEntity
    {
        get => ListViewModel?.SourceEntity;
        set
        {
            // Compared by reference, so assigning the same entity again neither resubscribes nor
            // refreshes the caption.
            var changed = !ReferenceEquals(ListViewModel?.SourceEntity, value);

            // Unsubscribes while the getter still returns the old entity, because
            // UnregisterForProjectChanges chooses the collection from SourceEntity's type. Doing
            // this after the assignment below would leave the old handler attached.
            if (changed)
                if (ListViewModel?.SourceEntity != null && IsSessionValid)
                    UnregisterForProjectChanges();

            if (changed)
            {
                ListViewModel.SourceEntity = value;
                // A null value falls back to the count-only caption inside SetCaption.
                SetCaption(value);
                // Subscribes to the collection that matches the new entity's type; unlike the
                // unsubscribe above, this does not check the session state.
                if (value != null)
                    RegisterForProjectChanges();
                OnPropertyChanged();
            }
        }
    }

    public string FilterText
    {
        get => _FilterText;
        set
        {
            var changed = _FilterText != value;
            _FilterText = value;
            if (changed)
            {
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Quotation look like in coocurrence view
    /// </summary>
    public bool IsResultList
    {
        get => _IsResultList;
        set
        {
            var changed = _IsResultList != value;
            _IsResultList = value;
            // Forwarded to the list on every set, even when the value is unchanged; only the
            // notification is gated.
            ListViewModel.IsResultList = value;
            if (changed)
            {
                OnPropertyChanged();
            }
        }
    }

    public bool ShowAnnotationTitle
    {
        get => _ShowAnnotationTitle;
        set
        {
            var changed = _ShowAnnotationTitle != value;
            _ShowAnnotationTitle = value;
            if (ListViewModel != null) ListViewModel.ShowAnnotationTitle = value;
            if (changed)
            {
                OnPropertyChanged();
            }
        }
    }

    public bool ShowCoocOptions
    {
        get => _ShowCoocOptions;
        set
        {
            var changed = _ShowCoocOptions != value;
            _ShowCoocOptions = value;
            if (ListViewModel != null) ListViewModel.ShowCoocOptions = value;
            if (changed)
            {
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Set once in the constructor. The constructor with canCommentItemContent passes its inverse
    /// here.
    /// </summary>
    public bool IsReadOnly { get; private set; }

    public bool CanEditComment
    {
        get
        {
            // True only when exactly one item is selected and it carries a Quotation; a null
            // selection or several selected items give false.
            if (ListViewModel.SelectedItems == null) return false;
            if (ListViewModel.SelectedItems.Count != 1) return false;
            return ListViewModel.SelectedItems.First().Quotation != null;
        }
    }
    /// <summary>
    ///     Initializes a new instance of the <see cref="QuotationReaderViewModel" /> class.
    /// </summary>
    /// <param name="userInterface">The user interface.</param>
    /// <param name="session">The session.</param>
    /// <param name="service">The service.</param>
    /// <param name="autoResort"></param>
    /// <param name="useDragAndDrop"></param>
    public QuotationReaderViewModel(IQuotationReaderUserInterface userInterface, ISession session, IUiService service, QuotationReaderSettingsMapper settingsMapper, bool autoResort = true, bool useDragAndDrop = true, bool isReadOnly = false, bool useSpecialCaseFiltering = false)
        : base(session, service)
    {
        Contract.RequiresNotNull(userInterface, nameof(userInterface));
        Contract.RequiresNotNull(session, nameof(session));
        // Settings are read before the list is built so that the stored margin flag reaches its
        // initializer. With no mapper the fields keep their defaults, false and null.
        SettingsMapper = settingsMapper;
        if (SettingsMapper != null)
            ReadPrivateSettings();
        // ShowAnnotationTitle and ShowCoocOptions still hold their false defaults here, since
        // nothing has set them yet.
        ListViewModel = new QuotationReaderListViewModel(session, service, isReadOnly, useSpecialCaseFiltering)
        {
            IsMarginVisible = _QuotationReaderMarginVisible,
            AutoResort = autoResort,
            UseDragAndDrop = useDragAndDrop,
            ShowAnnotationTitle = ShowAnnotationTitle,
            ShowCoocOptions = ShowCoocOptions
        };
        // PropertyChangedEventManager subscribes weakly, so the list does not keep this view model
        // alive. The handler fires only for ItemsCount changes.
        PropertyChangedEventManager.AddHandler(ListViewModel, ListViewModel_ItemsCountChanged, nameof(ListViewModel.ItemsCount));
        // Applies the stored comment, margin and item-size values now that the list exists.
        SetSettings();
        UserInterface = userInterface;
        UseDragAndDrop = useDragAndDrop;
        IsReadOnly = isReadOnly;
    }

    /// <summary>
    /// A result list whose items are commented only where <paramref name="canCommentItemContent"/>
    /// is set; the reader resorts and drags its items as the default constructor does, and shows
    /// notes lists and expandable content as it shows any list.
    /// </summary>
    public QuotationReaderViewModel(IQuotationReaderUserInterface userInterface, ISession session, IUiService service, QuotationReaderSettingsMapper settingsMapper, bool isNotesList, bool canExpandItemContent, bool canCommentItemContent)
        : this(userInterface, session, service, settingsMapper, isReadOnly: !canCommentItemContent)
    {
    }

    public QuotationReaderViewModel(ISession session, IUiService service, QuotationReaderSettingsMapper settingsMapper, bool autoResort = true, bool useDragAndDrop = true)
        : this(new NoUserInterface(), session, service, settingsMapper, autoResort, useDragAndDrop)
    {
        // Runs after the chained constructor and hands the service over again through the
        // override, which also passes it on to the list.
        UpdateUiService(service);
    }

    internal void UpdateReferenceVisibilty(bool isReferenceVisible)
    {
        if (ListViewModel == null)
            return;
        ListViewModel.ShowReference = isReferenceVisible;
    }

    /// <summary>
    ///     Updates the caption of the quotation reader with the current number of items.
    /// </summary>
    private void ListViewModel_ItemsCountChanged(object sender, PropertyChangedEventArgs e)
    {
        // Without a dispatcher, or after disposal, the count change is ignored. Otherwise the
        // caption is rebuilt on the dispatcher thread, either directly or queued at Normal
        // priority.
        if (Dispatcher == null) return;
        if (DisposedValue) return;
        if (Dispatcher.CheckAccess())
        {
            SetCaption(SourceEntity);
        }
        else
        {
            Dispatcher.InvokeAsync(delegate
            {
                SetCaption(SourceEntity);
            }, DispatcherPriority.Normal);
        }
    }

    /// <summary>
    /// May be null; the constructor then skips reading the stored settings.
    /// </summary>
    private QuotationReaderSettingsMapper SettingsMapper { get; set; }

    private void RegisterForProjectChanges()
    {
        // Cases are tested in order. A group subscribes to the group list of its EntryType, and a
        // plain document, memo or tag subscribes to its own list; any other entity subscribes to
        // nothing. Example: a Group whose EntryType is Memo hooks MemoGroups.CollectionChanged.
        switch (SourceEntity.EntityType)
        {
            case EntityType.Group when (SourceEntity as Group)?.EntryType == EntityType.Document:
                RegisterForDocumentGroupsInProjectChanges();
                break;
            case EntityType.Group when (SourceEntity as Group)?.EntryType == EntityType.Memo:
                RegisterForMemoGroupsInProjectChanges();
                break;
            case EntityType.Group when (SourceEntity as Group)?.EntryType == EntityType.Tag:
                RegisterForTagGroupsInProjectChanges();
                break;
            case EntityType.Document:
                RegisterForDocumentsInProjectChanges();
                break;
            case EntityType.Memo:
                RegisterForMemoInProjectChanges();
                break;
            case EntityType.Tag:
                RegisterForTagInProjectChanges();
                break;
        }
    }

    private void RegisterForDocumentsInProjectChanges()
    {
        Session.Project.Documents.CollectionChanged += Documents_CollectionChanged;
    }

    private void RegisterForTagInProjectChanges()
    {
        Session.Project.Tags.CollectionChanged += Tags_CollectionChanged;
    }

    private void RegisterForMemoInProjectChanges()
    {
        Session.Project.Memos.CollectionChanged += Memos_CollectionChanged;
    }

    private void RegisterForDocumentGroupsInProjectChanges()
    {
        Session.Project.DocumentGroups.CollectionChanged += DocumentGroups_CollectionChanged;
    }

    private void RegisterForTagGroupsInProjectChanges()
    {
        Session.Project.TagGroups.CollectionChanged += TagGroups_CollectionChanged;
    }

    private void RegisterForMemoGroupsInProjectChanges()
    {
        Session.Project.MemoGroups.CollectionChanged += MemoGroups_CollectionChanged;
    }

    private void UnregisterForProjectChanges()
    {
        // Mirrors RegisterForProjectChanges case for case, so it must run while SourceEntity is
        // still the entity that was registered.
        if (SourceEntity == null)
            return;
        switch (SourceEntity.EntityType)
        {
            case EntityType.Group when (SourceEntity as Group)?.EntryType == EntityType.Document:
                UnregisterForDocumentGroupsInProjectChanges();
                break;
            case EntityType.Group when (SourceEntity as Group)?.EntryType == EntityType.Memo:
                UnregisterForMemoGroupsInProjectChanges();
                break;
            case EntityType.Group when (SourceEntity as Group)?.EntryType == EntityType.Tag:
                UnregisterForTagGroupsInProjectChanges();
                break;
            case EntityType.Document:
                UnregisterForDocumentsInProjectChanges();
                break;
            case EntityType.Memo:
                UnregisterForMemoInProjectChanges();
                break;
            case EntityType.Tag:
                UnregisterForTagInProjectChanges();
                break;
        }
    }

    private void UnregisterForDocumentGroupsInProjectChanges()
    {
        Session.Project.DocumentGroups.CollectionChanged -= DocumentGroups_CollectionChanged;
    }

    private void UnregisterForMemoGroupsInProjectChanges()
    {
        Session.Project.MemoGroups.CollectionChanged -= MemoGroups_CollectionChanged;
    }

    private void UnregisterForTagGroupsInProjectChanges()
    {
        Session.Project.TagGroups.CollectionChanged -= TagGroups_CollectionChanged;
    }

    private void UnregisterForDocumentsInProjectChanges()
    {
        Session.Project.Documents.CollectionChanged -= Documents_CollectionChanged;
    }

    private void UnregisterForMemoInProjectChanges()
    {
        Session.Project.Memos.CollectionChanged -= Memos_CollectionChanged;
    }

    private void UnregisterForTagInProjectChanges()
    {
        Session.Project.Tags.CollectionChanged -= Tags_CollectionChanged;
    }

    /// <summary>
    /// This handler and the five below share one rule. Any change to the list, even to other
    /// entries, re-checks membership, and the view closes only once the source entity is gone. For
    /// example, deleting a different tag group leaves the view open.
    /// </summary>
    private void TagGroups_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        if (Session.Project.TagGroups.Contains(SourceEntity) == false) CloseUserInterface();
    }

    private void MemoGroups_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        if (Session.Project.MemoGroups.Contains(SourceEntity) == false) CloseUserInterface();
    }

    private void DocumentGroups_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        if (Session.Project.DocumentGroups.Contains(SourceEntity) == false) CloseUserInterface();
    }

    private void Tags_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        if (Session.Project.Tags.Contains(SourceEntity) == false) CloseUserInterface();
    }

    private void Memos_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        if (Session.Project.Memos.Contains(SourceEntity) == false) CloseUserInterface();
    }

    private void Documents_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        if (Session.Project.Documents.Contains(SourceEntity) == false) CloseUserInterface();
    }

    private void CloseUserInterface()
    {
        // Returns early without a dispatcher, after disposal, or once UserInterface has been
        // cleared. Otherwise Close runs on the dispatcher thread, and is queued when called from
        // another thread.
        if (Dispatcher == null) return;
        if (DisposedValue) return;
        if (UserInterface == null) return;
        if (Dispatcher.CheckAccess())
        {
            UserInterface.Close();
        }
        else
        {
            // ReSharper disable once MethodGroupAsVariable
            Dispatcher.InvokeAsync(UserInterface.Close, DispatcherPriority.Normal);
        }
    }

    /// <summary>
    ///     Finds the suggested coding items.
    /// </summary>
    /// <returns></returns>
    public IEnumerable<CodingItem> FindSuggestedCodingItems()
    {
        return ListViewModel.FindSuggestedCodingItems();
    }

    public void OpenNewWindow(bool closeThis)
    {
        // The new window gets either the entity or an array copied from the context list, never
        // both; a set SourceEntity takes precedence.
        LocationContext[] contexts = null;
        Entity entity = null;
        if (SourceEntity != null)
            entity = SourceEntity;
        else
            contexts = ContextList.ToArray();
        // Closing first does not change the values passed below, because they come from this view
        // model's own state.
        if (closeThis)
            UserInterface.Close();
        // Session as ProjectSession yields null for any other session type.
        OpenQuotationReaderService.Execute(Session as ProjectSession, new OpenQuotationReaderService.Parameters
        {
            Entity = entity,
            ContextCollection = contexts,
            Caption = Caption,
            Floating = true,
            ShowCoocOptions = ShowCoocOptions,
        });
    }

    public void DockInAuxiliaryArea()
    {
        LocationContext[] contexts = null;
        Entity entity = null;
        if (SourceEntity != null)
            entity = SourceEntity;
        else
            contexts = ContextList.ToArray();
        // Unlike OpenNewWindow, this always closes the current view. The docked copy opens
        // non-floating, without ShowCoocOptions in its parameters.
        UserInterface.Close();
        OpenQuotationReaderService.Execute(Session as ProjectSession, new OpenQuotationReaderService.Parameters
        {
            OpenAuxiliary = true,
            Entity = entity,
            ContextCollection = contexts,
            Caption = Caption,
            Floating = false
        });
    }

    public override void UpdateUiService(IUiService uiService)
    {
        base.UpdateUiService(uiService);

        ListViewModel?.UpdateUiService(uiService);
    }

    /// <summary>
    /// Picks a format string by entity type, then fills {0} with the list's item count and {1} with
    /// the entity name. Example: a Document named Interview with 12 items gets the document text
    /// formatted with 12 and Interview. The SourceEntity setter and the count handler both call
    /// this.
    /// </summary>
    public virtual void SetCaption(Entity sourceEntity)
    {
        if (sourceEntity == null)
        {
            SetDefaultCaption();
            return;
        }

        UiString entityTypeName = string.Empty.UiString();
        switch (sourceEntity.EntityType)
        {
            case EntityType.Group:
                // A group whose EntryType is none of the three falls back to the generic group
                // text.
                entityTypeName = (sourceEntity as Group)?.EntryType switch
                {
                    EntityType.Document => UiStrings.QuotationReaderViewModel__〳0〵_Quotations_of_document_group_〳1〵.UiString(),
                    EntityType.Memo => UiStrings.QuotationReaderViewModel__〳0〵_Quotations_of_memo_group_〳1〵.UiString(),
                    EntityType.Tag => UiStrings.QuotationReaderViewModel__〳0〵_Quotations_of_code_group_〳1〵.UiString(),
                    _ => UiStrings.QuotationReaderViewModel__〳0〵_Quotations_of_group_〳1〵.UiString(),
                };
                break;
            case EntityType.Document:
                entityTypeName = UiStrings.QuotationReaderViewModel__〳0〵_Quotations_of_document_〳1〵.UiString();
                break;
            case EntityType.Memo:
                entityTypeName = UiStrings.QuotationReaderViewModel__〳0〵_Quotations_of_memo_〳1〵.UiString();
                break;
            case EntityType.Tag:
                // For a tag, only a Code tag sets a format. Any other tag type keeps the empty
                // format, and string.Format then yields an empty caption.
                switch ((sourceEntity as Tag)?.TagType)
                {
                    case TagType.Code:
                        entityTypeName = UiStrings.QuotationReaderViewModel__〳0〵_Quotations_of_code_〳1〵.UiString();
                        break;
                }
                break;
            default:
                entityTypeName = UiStrings.QuotationReaderViewModel__〳0〵_Quotations_of_〳1〵.UiString();
                break;
        }

        Caption = (UiString)string.Format((string)entityTypeName, ListViewModel.Items.Count, sourceEntity.Name);
    }

    /// <summary>
    /// With only one entity set, this uses the single-entity caption for it. With both set, {0} is
    /// the count and {1} and {2} are the two names.
    /// </summary>
    public void SetCaption(Entity entity1, Entity entity2)
    {
        if (entity1 == null && entity2 == null)
        {
            SetDefaultCaption();
            return;
        }

        if (entity1 != null && entity2 == null)
        {
            SetCaption(entity1);
            return;
        }

        if (entity2 != null && entity1 == null)
        {
            SetCaption(entity2);
            return;
        }

        Caption = string.Format(UiStrings.Global__〳0〵_Quotations_of_〳QuotOpen〵〳1〵〳QuotClose〵_and_〳QuotOpen〵〳2〵〳QuotClose〵,
            ListViewModel.Items.Count, entity1.Name, entity2.Name).UiString();
    }

    public void SetDefaultCaption()
    {
        // Count-only caption, used for context lists and whenever no entity is set.
        Caption = (UiString)string.Format(UiStrings.Global__〳0〵_Quotations_1, ListViewModel.Items.Count);
    }

    protected virtual void Dispose(bool disposing)
    {
        // The body runs only once; DisposedValue turns any later call into a no-op.
        if (!DisposedValue)
        {
            if (disposing)
            {
                // Saved first, while the list still holds the current margin and item size.
                RememberSettings();

                // Unsubscribing goes through Session.Project, so it is only attempted while the
                // session is a live ProjectSession.
                if (IsSessionValid)
                {
                    UnregisterForProjectChanges();
                }

                if (ListViewModel != null)
                {
                    ListViewModel?.UnregisterForSouceEntityQuotationChanges();
                    ListViewModel?.UnregisterQuotationChangedEvents();
                    ListViewModel?.Dispose();
                }

                if (SourceEntity != null)
                {
                    // Clearing the entity after unregistering leaves its collection subscription
                    // removed, since the setter unregisters again only while the session check
                    // above applies, and removing an absent handler does nothing.
                    SourceEntity = null;
                }

                // With UserInterface cleared, any later CloseUserInterface call returns early.
                UiService = null;
                UserInterface = null;
            }

            DisposedValue = true;
        }
    }

    #region Settings

    private bool _QuotationReaderMarginVisible;
    private bool _QuotationReaderCommentVisible;
    private string _QuotationReaderItemSize;

    /// <summary>
    /// Only loads the fields. They reach the view through the constructor's list initializer and
    /// SetSettings, so calling this later changes nothing visible by itself.
    /// </summary>
    public void ReadPrivateSettings()
    {
        _QuotationReaderMarginVisible = SettingsMapper.QuotationReaderMargin;
        _QuotationReaderCommentVisible = SettingsMapper.QuotationReaderComment;
        _QuotationReaderItemSize = SettingsMapper.QuotationReaderItemSize;
    }

    /// <summary>
    /// Each assignment saves at once through the mapper, so this saves three times. The item size
    /// is stored as its enum name, the same form SetSettings parses back.
    /// </summary>
    public void RememberSettings()
    {
        if (ListViewModel != null)
        {
            SettingsMapper.QuotationReaderComment = IsCommentVisible;
            SettingsMapper.QuotationReaderMargin = ListViewModel.IsMarginVisible;
            SettingsMapper.QuotationReaderItemSize = ListViewModel.CurrentItemSize.ToString();
        }
    }

    private void SetSettings()
    {
        if (ListViewModel == null) return;
        IsCommentVisible = _QuotationReaderCommentVisible;
        ListViewModel.IsMarginVisible = _QuotationReaderMarginVisible;
        // Empty stored text keeps the list's current size; Enum.Parse throws if the text is not a
        // QuotationReaderItemSize name.
        if (!string.IsNullOrEmpty(_QuotationReaderItemSize))
            ListViewModel.CurrentItemSize = (QuotationReaderItemSize)Enum.Parse(typeof(QuotationReaderItemSize), _QuotationReaderItemSize);
        // Sets exactly one of the three size flags to match CurrentItemSize; any value outside
        // these cases leaves the flags as they were.
        switch (ListViewModel.CurrentItemSize)
        {
            case QuotationReaderItemSize.Line:
                ListViewModel.IsItemSizeLine = true;
                ListViewModel.IsItemSizeSmall = false;
                ListViewModel.IsItemSizeLarge = false;
                break;
            case QuotationReaderItemSize.Small:
                ListViewModel.IsItemSizeSmall = true;
                ListViewModel.IsItemSizeLine = false;
                ListViewModel.IsItemSizeLarge = false;
                break;
            case QuotationReaderItemSize.Large:
                ListViewModel.IsItemSizeLarge = true;
                ListViewModel.IsItemSizeLine = false;
                ListViewModel.IsItemSizeSmall = false;
                break;
        }
    }
    #endregion

    public void Dispose()
    {
        Dispose(true);
    }
}

/// <summary>
/// Close and EditComment do nothing, so a view model built without a real view can still call them.
/// </summary>
internal class NoUserInterface : IQuotationReaderUserInterface
{
    public void Close()
    {
    }

    public void EditComment(Entity entity)
    {
    }
}
