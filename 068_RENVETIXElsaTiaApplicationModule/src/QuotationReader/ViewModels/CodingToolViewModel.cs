using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;

/// <summary>
/// The view model of the coding tool (<see cref="Views.CodingToolControl"/>): lists the project's
/// codes below their folders and categories, together with the codes suggested for the coded
/// locations, and applies or removes codes through a <see cref="QuotationCodingContext"/>.
/// </summary>
internal sealed class CodingToolViewModel : INotifyPropertyChanged, IDisposable, ICodingTool
{
    private readonly Project _project;
    private readonly QuotationCodingContext _context;
    private readonly HashSet<Tag> _appliedCodes = new();
    private List<CodingItem> _selectedItems = new();
    private Tag _focusTag;
    private SystemPrincipalKind? _actingPrincipal;
    private bool _newCodeFollowsPrincipal;
    private bool _isDisposed;

    /// <summary>
    /// Raised when applying a code has created quotations.
    /// </summary>
    public event RENVETIX.ElsaTia.UI.Services.QuotationCreatedEventHandler QuotationCreatedEvent;

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Creates the view model for the given project and session; <see cref="Load"/> hands it the
    /// locations to code.
    /// </summary>
    public CodingToolViewModel(Project project, ProjectUiSession session, IUiService uiService)
    {
        Contract.RequiresNotNull(project, nameof(project));

        _project = project;
        Session = session;
        UiService = uiService;
        Filter = FilterViewModel.CreateGlobalFilterModel(project);

        _context = new QuotationCodingContext(project, session, uiService);
        _context.QuotationCreated += Context_QuotationCreated;
        _context.ContextChanged += Context_ContextChanged;
        _context.ContextEmptied += Context_ContextEmptied;
        _context.PropertyChanged += Context_PropertyChanged;
    }

    #region Properties

    public ProjectUiSession Session { get; }

    public IUiService UiService { get; }

    /// <summary>
    /// Closes the window of the tool.
    /// </summary>
    public ICodingToolUiService LocalUiService { get; set; }

    /// <summary>
    /// The project's global filter; codes that it hides are not listed.
    /// </summary>
    public FilterViewModel Filter { get; }

    /// <summary>
    /// The rows of the list: folders, codes and suggested codes.
    /// </summary>
    public ObservableCollection<CodingItem> CodingItems { get; } = new();

    /// <summary>
    /// Indents codes below their folders and categories.
    /// </summary>
    public bool IndentChildren { get; set; }

    public bool HasPreview { get; set; }

    /// <summary>
    /// Which quotation of a location the codes are applied to.
    /// </summary>
    public QuotationCodingToolMode CodingToolMode { get; set; } = QuotationCodingToolMode.Floating;

    /// <summary>
    /// The text of the search box when the list was last searched; the name of a new code.
    /// </summary>
    public string LastSearchText { get; set; }

    /// <summary>
    /// True while a coding or unlink operation runs.
    /// </summary>
    public bool IsWorking => _context.IsWorking;

    public CodingToolViewMode ToolViewMode
    {
        get => _toolViewMode;
        set => SetField(ref _toolViewMode, value, nameof(ToolViewMode));
    }
    private CodingToolViewMode _toolViewMode = CodingToolViewMode.AllCodes;

    /// <summary>
    /// True when no request for suggested codes is running.
    /// </summary>
    public bool HideSuggestedCodesProgress
    {
        get => _hideSuggestedCodesProgress;
        set => SetField(ref _hideSuggestedCodesProgress, value, nameof(HideSuggestedCodesProgress));
    }
    private bool _hideSuggestedCodesProgress = true;

    /// <summary>
    /// Set to ask the view to select and focus <see cref="GetCodingItemForFocusAndSelection"/>;
    /// the view resets it.
    /// </summary>
    public bool UpdateSelectedItem
    {
        get => _updateSelectedItem;
        set => SetField(ref _updateSelectedItem, value, nameof(UpdateSelectedItem));
    }
    private bool _updateSelectedItem;

    /// <summary>
    /// Set to ask the view to focus its search box; the view resets it.
    /// </summary>
    public bool SetFocus
    {
        get => _setFocus;
        set => SetField(ref _setFocus, value, nameof(SetFocus));
    }
    private bool _setFocus;

    public bool ShowValidationHint
    {
        get => _showValidationHint;
        set => SetField(ref _showValidationHint, value, nameof(ShowValidationHint));
    }
    private bool _showValidationHint;

    public string ValidationHint
    {
        get => _validationHint;
        private set => SetField(ref _validationHint, value, nameof(ValidationHint));
    }
    private string _validationHint;

    /// <summary>
    /// Names how many segments and quotations the codes are applied to.
    /// </summary>
    public string Title
    {
        get => _title;
        private set => SetField(ref _title, value, nameof(Title));
    }
    private string _title;

    #endregion

    #region Loading

    /// <summary>
    /// Loads the locations to code and lists the codes.
    /// </summary>
    public void Load(IReadOnlyList<LocationContext> contexts)
    {
        _context.Load(contexts ?? Array.Empty<LocationContext>());
        UpdateTitle();
        UpdateCodingItems();
    }

    /// <summary>
    /// Applies codes as the given principal; with <paramref name="newCodeFollowsPrincipal"/> new
    /// codes are created as that principal too, else as the human user.
    /// </summary>
    public void SetActingPrincipal(SystemPrincipalKind principal, bool newCodeFollowsPrincipal)
    {
        _actingPrincipal = principal;
        _newCodeFollowsPrincipal = newCodeFollowsPrincipal;
    }

    private void UpdateTitle()
    {
        var contexts = _context.ContextList ?? new HashSet<LocationContext>();
        var quotations = contexts.Count(each => !each.IsUnresolved);
        var segments = contexts.Count - quotations;

        if (segments == 0)
            Title = string.Format(UiStrings.CodingToolViewModel__Apply_codes_to_〳0〵_quotations, quotations);
        else if (quotations == 0)
            Title = string.Format(UiStrings.CodingToolViewModel__Apply_codes_to_〳0〵_segments, segments);
        else
            Title = string.Format(UiStrings.CodingToolViewModel__Apply_codes_to_〳0〵_segment〳ParenOpen〵s〳ParenClose〵_and_〳1〵_quotation〳ParenOpen〵s〳ParenClose〵, segments, quotations);
    }

    /// <summary>
    /// Rebuilds the rows: folders and codes in name order, each code followed by its subcodes,
    /// then the suggested codes that no existing code matches by name.
    /// </summary>
    private void UpdateCodingItems()
    {
        if (_isDisposed || _context.ContextList == null)
            return;

        foreach (var each in CodingItems)
            each.Dispose();
        CodingItems.Clear();

        var codingRelation = _project.CodeQuotationRelationType;
        var linkedTags = new HashSet<Tag>(_context.ContextList
            .Where(each => each.Quotation != null)
            .SelectMany(each => each.Quotation.IncomingLinks)
            .Where(lnk => lnk.RelationType == codingRelation)
            .Select(lnk => lnk.Source)
            .OfType<Tag>());

        var suggestions = new Dictionary<string, SuggestedTag>(StringComparer.CurrentCultureIgnoreCase);
        foreach (var suggested in _context.ContextList.SelectMany(each => each.SuggestedCodes ?? Array.Empty<SuggestedTag>()))
        {
            if (suggested?.Name != null && !suggestions.ContainsKey(suggested.Name))
                suggestions.Add(suggested.Name, suggested);
        }

        var tags = _project.Tags.Where(each => !each.IsSmart).ToList();

        // Codes are filed below the folder of their top code; the project's own code folder is
        // the root and gets no row.
        var rootFolder = _project.TagFolder;
        var codesByFolder = new Dictionary<Folder, List<Tag>>();
        var rootCodes = new List<Tag>();
        var subFolders = new Dictionary<Folder, List<Folder>>();
        var rootSubFolders = new List<Folder>();
        var registeredFolders = new HashSet<Folder>();

        foreach (var tag in tags.Where(each => each.Parent == null))
        {
            var folder = tag.Folder;
            if (folder == null || folder == rootFolder)
            {
                rootCodes.Add(tag);
                continue;
            }

            if (!codesByFolder.TryGetValue(folder, out var list))
                codesByFolder[folder] = list = new List<Tag>();
            list.Add(tag);

            // Each folder is registered once below its parent, up to the root.
            var current = folder;
            while (current != null && current != rootFolder && registeredFolders.Add(current))
            {
                var parent = current.Folder;
                if (parent == null || parent == rootFolder)
                {
                    rootSubFolders.Add(current);
                    break;
                }

                if (!subFolders.TryGetValue(parent, out var siblings))
                    subFolders[parent] = siblings = new List<Folder>();
                siblings.Add(current);
                current = parent;
            }
        }

        void AddCode(Tag tag, int level)
        {
            var item = new CodingItem(tag, linkedTags.Contains(tag), IndentChildren ? level : 0, false, Session, UiService);
            if (tag.Name != null && suggestions.Remove(tag.Name, out var suggested))
            {
                item.SuggestedCode = suggested;
                item.IsSuggested = true;
            }
            CodingItems.Add(item);

            foreach (var child in tag.Children.Where(each => !each.IsSmart).OrderBy(each => each.Name, StringComparer.CurrentCultureIgnoreCase))
                AddCode(child, level + 1);
        }

        void AddFolderContent(IEnumerable<Folder> folders, IEnumerable<Tag> codes, int level)
        {
            foreach (var folder in folders.OrderBy(each => each.Name, StringComparer.CurrentCultureIgnoreCase))
            {
                CodingItems.Add(new CodingItem(folder.Name, IndentChildren ? level : 0, false, false, true) { Folder = folder });
                AddFolderContent(
                    subFolders.TryGetValue(folder, out var children) ? children : Enumerable.Empty<Folder>(),
                    codesByFolder.TryGetValue(folder, out var folderCodes) ? folderCodes : Enumerable.Empty<Tag>(),
                    level + 1);
            }

            foreach (var code in codes.OrderBy(each => each.Name, StringComparer.CurrentCultureIgnoreCase))
                AddCode(code, level);
        }

        AddFolderContent(rootSubFolders, rootCodes, 0);

        foreach (var suggested in suggestions.Values)
            CodingItems.Add(new CodingItem(suggested, Session, false));
    }

    #endregion

    #region Selection

    /// <summary>
    /// Remembers the rows selected in the list, which <see cref="ConfirmAICoding"/> applies.
    /// </summary>
    public void SetSelection(IList selectedItems)
    {
        _selectedItems = selectedItems?.OfType<CodingItem>().ToList() ?? new List<CodingItem>();
    }

    /// <summary>
    /// The row of the code that was applied last, to be selected and focused by the view.
    /// </summary>
    public CodingItem GetCodingItemForFocusAndSelection()
    {
        return _focusTag == null ? null : CodingItems.FirstOrDefault(each => each.Tag == _focusTag);
    }

    #endregion

    #region Coding

    /// <summary>
    /// True when a name was entered that a code can be applied with.
    /// </summary>
    public bool CanCodeWithEnteredName()
    {
        return !string.IsNullOrWhiteSpace(LastSearchText) && _context.ContextList is { Count: > 0 };
    }

    /// <summary>
    /// Applies the code with the name entered in the search box, creating it if needed.
    /// </summary>
    public void ApplyCodeName()
    {
        ApplyCodeName(LastSearchText);
    }

    /// <summary>
    /// Applies the code with the given name, creating it if no code has that name.
    /// </summary>
    public void ApplyCodeName(string codeName)
    {
        if (string.IsNullOrWhiteSpace(codeName))
        {
            ShowHint(UiStrings.CodingToolViewModel__Please_enter_a_code_name〳Period〵);
            return;
        }

        codeName = codeName.Trim();
        var existing = _project.Tags.FirstOrDefault(each => string.Equals(each.Name, codeName, StringComparison.CurrentCultureIgnoreCase));
        if (existing != null && existing.IsSmart)
        {
            ShowHint(UiStrings.CodingToolViewModel__Smart_codes_cannot_be_used_for_coding〳Period〵);
            return;
        }

        ShowValidationHint = false;

        Tag code;
        if (_actingPrincipal is { } principal)
        {
            code = _context.ApplyNewCodeNameAsPrincipal(codeName, true, CodingToolMode, principal, _newCodeFollowsPrincipal);
        }
        else if (Session is { State: not SessionState.Closed } session)
        {
            code = _context.Apply(new ApplyCodesAction(session, _context.ContextList.ToList(), new[] { codeName }, true, CodingToolMode));
        }
        else
        {
            return;
        }

        AfterCoding(code);
        SetFocus = true;
    }

    /// <summary>
    /// Applies an existing code.
    /// </summary>
    public void ApplyCode(Tag tag)
    {
        if (tag == null)
            return;

        if (tag.IsSmart)
        {
            ShowHint(UiStrings.CodingToolViewModel__Smart_codes_cannot_be_used_for_coding〳Period〵);
            return;
        }

        ShowValidationHint = false;

        Tag code;
        if (_actingPrincipal is { } principal)
        {
            code = _context.ApplyCodeAsPrincipal(tag, CodingToolMode, principal);
        }
        else if (Session is { State: not SessionState.Closed } session)
        {
            code = _context.Apply(new ApplyCodesAction(session, _context.ContextList.ToList(), new[] { tag }, CodingToolMode));
        }
        else
        {
            return;
        }

        AfterCoding(code);
        UpdateSelectedItem = true;
    }

    /// <summary>
    /// Applies the selected suggested codes (and selected codes that are not applied yet) at once.
    /// </summary>
    public void ConfirmAICoding()
    {
        if (IsWorking)
            return;

        foreach (var item in _selectedItems.ToList())
        {
            if (item.Tag != null)
            {
                if (item.IsLinkable)
                    ApplyCode(item.Tag);
            }
            else if (item.SuggestedCode != null)
            {
                ApplyCodeName(item.SuggestedCode.Name);
            }
        }
    }

    /// <summary>
    /// Removes the code of the given row from the coded locations.
    /// </summary>
    public void Unlink(CodingItem item)
    {
        if (item?.Tag == null)
            return;

        if (_context.Unlink(item.Tag))
        {
            _appliedCodes.Remove(item.Tag);
            _focusTag = item.Tag;
            UpdateCodingItems();
            UpdateSelectedItem = true;
        }
    }

    /// <summary>
    /// Makes the codes applied in this tool the project's quick coding set.
    /// </summary>
    public void StoreQuickCodingSet()
    {
        if (_appliedCodes.Count == 0 || Session == null || Session.State == SessionState.Closed)
            return;

        Session.LastAssignedCodes.LastUsedTags = _appliedCodes.ToArray();
    }

    private void AfterCoding(Tag code)
    {
        if (code != null)
        {
            _appliedCodes.Add(code);
            _focusTag = code;
        }

        UpdateTitle();
        UpdateCodingItems();
    }

    private void ShowHint(string text)
    {
        ValidationHint = text;
        ShowValidationHint = true;
    }

    #endregion

    #region Event handlers

    private void Context_QuotationCreated(object sender, QuotationCreatedEventArgs e)
    {
        QuotationCreatedEvent?.Invoke(this, e);
    }

    private void Context_ContextChanged(object sender, QuotationCodingContextChangedEventArgs e)
    {
        UpdateTitle();
        UpdateCodingItems();
    }

    private void Context_ContextEmptied(object sender, EventArgs e)
    {
        // Nothing is left to code once every location is gone.
        LocalUiService?.Close();
    }

    private void Context_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(QuotationCodingContext.IsWorking))
            OnPropertyChanged(nameof(IsWorking));
    }

    #endregion

    #region INotifyPropertyChanged and IDisposable

    private void SetField<T>(ref T field, T value, string propertyName)
    {
        if (EqualityComparer<T>.Default.Equals(field, value))
            return;
        field = value;
        OnPropertyChanged(propertyName);
    }

    private void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Detaches from the coding context and the code rows; a second call does nothing.
    /// </summary>
    public void Dispose()
    {
        if (_isDisposed)
            return;
        _isDisposed = true;

        _context.QuotationCreated -= Context_QuotationCreated;
        _context.ContextChanged -= Context_ContextChanged;
        _context.ContextEmptied -= Context_ContextEmptied;
        _context.PropertyChanged -= Context_PropertyChanged;
        _context.Dispose();

        foreach (var each in CodingItems)
            each.Dispose();
        CodingItems.Clear();
    }

    #endregion
}
