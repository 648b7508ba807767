using System;
using System.ComponentModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;

/// <summary>
/// One row of a quotation's codings in the reader's margin, annotation and coding tool: a code
/// already applied to the quotation, a suggested code, or both when a suggestion matches an applied
/// code by name. The title follows renames of the code until the item is disposed.
/// </summary>
public class CodingItem : INotifyPropertyChanged, IDisposable
{
    private string _Title;
    private string _TruncatedTitle;
    private bool _IsSuggested;
    private SuggestedTag _SuggestedCode;
    private bool _IsCreatedByAi;

    /// <summary>
    /// A fixed row with a title only, as the design-time data of the views uses.
    /// </summary>
    public CodingItem(string title, int level, bool isSuggested, bool isLinked, bool isReadonly)
    {
        _Title = title;
        _TruncatedTitle = title;
        Level = level;
        _IsSuggested = isSuggested;
        IsLinked = isLinked;
        IsReadonly = isReadonly;
    }

    /// <summary>
    /// A code applied to the quotation, given by one of the code's outgoing links (the link's
    /// source is the code). A null link gives an item without a code.
    /// </summary>
    public CodingItem(Link link) : this(link, false, null, null)
    {
    }

    public CodingItem(Link link, bool isReadonly, ProjectUiSession session, IUiService uiService)
    {
        Session = session;
        UiService = uiService;
        IsReadonly = isReadonly;
        Tag = link?.Source as Tag;
        IsLinked = Tag != null;
        _Title = Tag?.Name;
        _TruncatedTitle = _Title;

        if (Tag != null)
            PropertyChangedEventManager.AddHandler(Tag, Tag_PropertyChanged, string.Empty);
    }

    /// <summary>
    /// An existing code of the coding tool's list, applied to the coded locations or not, indented
    /// by its level below folders and categories.
    /// </summary>
    public CodingItem(Tag tag, bool isLinked, int level, bool isReadonly, ProjectUiSession session, IUiService uiService)
    {
        Session = session;
        UiService = uiService;
        IsReadonly = isReadonly;
        Tag = tag;
        IsLinked = isLinked && tag != null;
        Level = level;
        _Title = tag?.Name;
        _TruncatedTitle = _Title;

        if (Tag != null)
            PropertyChangedEventManager.AddHandler(Tag, Tag_PropertyChanged, string.Empty);
    }

    /// <summary>
    /// A suggested code that no applied code of the quotation matches by name.
    /// </summary>
    public CodingItem(SuggestedTag suggested) : this(suggested, null, false)
    {
    }

    public CodingItem(SuggestedTag suggested, ProjectUiSession session, bool isReadonly)
    {
        Session = session;
        IsReadonly = isReadonly;
        _SuggestedCode = suggested;
        _IsSuggested = suggested != null;
        _Title = suggested?.Name;
        _TruncatedTitle = _Title;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public ProjectUiSession Session { get; }

    public IUiService UiService { get; }

    /// <summary>
    /// The applied code, or null for a suggestion only or a folder row.
    /// </summary>
    public Tag Tag { get; }

    /// <summary>
    /// The folder of a folder row of the coding tool; null for code rows.
    /// </summary>
    public Folder Folder { get; init; }

    /// <summary>
    /// The category above the code, if the code belongs to one.
    /// </summary>
    public Tag CategoryTag => Tag?.Parent;

    public int Level { get; }

    public bool IsReadonly { get; }

    /// <summary>
    /// True while the code is applied to the quotation.
    /// </summary>
    public bool IsLinked { get; }

    /// <summary>
    /// An existing code that is not applied yet and may be applied.
    /// </summary>
    public bool IsLinkable => Tag != null && !IsLinked && !IsReadonly;

    public string Title
    {
        get => _Title;
        private set
        {
            if (_Title == value)
                return;
            _Title = value;
            OnPropertyChanged(nameof(Title));
        }
    }

    /// <summary>
    /// The title as shortened by the view to fit its width.
    /// </summary>
    public string TruncatedTitle
    {
        get => _TruncatedTitle;
        set
        {
            if (_TruncatedTitle == value)
                return;
            _TruncatedTitle = value;
            OnPropertyChanged(nameof(TruncatedTitle));
        }
    }

    public bool IsSuggested
    {
        get => _IsSuggested;
        set
        {
            if (_IsSuggested == value)
                return;
            _IsSuggested = value;
            OnPropertyChanged(nameof(IsSuggested));
        }
    }

    public SuggestedTag SuggestedCode
    {
        get => _SuggestedCode;
        set
        {
            if (_SuggestedCode == value)
                return;
            _SuggestedCode = value;
            OnPropertyChanged(nameof(SuggestedCode));
        }
    }

    /// <summary>
    /// True when a coding link of this code to the quotation was made by AI coding.
    /// </summary>
    public bool IsCreatedByAi
    {
        get => _IsCreatedByAi;
        set
        {
            if (_IsCreatedByAi == value)
                return;
            _IsCreatedByAi = value;
            OnPropertyChanged(nameof(IsCreatedByAi));
        }
    }

    private void Tag_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(Tag.Name))
            Title = Tag.Name;
    }

    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Tells the view to read every property again, as after a change of the colour theme.
    /// </summary>
    public void Update() => OnPropertyChanged(string.Empty);

    public void Dispose()
    {
        if (Tag != null)
            PropertyChangedEventManager.RemoveHandler(Tag, Tag_PropertyChanged, string.Empty);
    }
}
