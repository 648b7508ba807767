/*
 * Holds the state of one cell in a table that crosses a document or document group with a tag or
 * tag group: its count, binarized count, several relative frequencies, display flags and the cell
 * colours. Each notifying property raises a change notification only when the new value differs
 * from the stored one. Changing ColorChannel recomputes the background and foreground through
 * UpdateColors, which reads ColorMapColor and UseColorMap, so those two should be set before the
 * channel changes. Every constructor chains to the parameterless one for its defaults. IsValueFor
 * lets a caller find the cell for a given pair of entities in either order.
 */
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.ColorModel;

using System.Windows.Media;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.TagsDocumentsTables;

public class TagDocumentTableCellViewModel : AnalyticsViewModelBase
{
    /// <summary>
    /// Shared, writable static used as the background whenever the colour map is not applied;
    /// reassigning it affects every cell the next time its colours are updated.
    /// </summary>
    public static Color NoneColor = Colors.Transparent;
    
    #region Member
    private bool _IsRelevant;
    private bool _IsTotal;
    private bool _IsBinarizationEnabled;
    private bool _IsNormalizedFrequencyEnabled;
    private bool _IsAbsoluteFrequencySelected;
    private bool _IsTableRelativeFrequnecySelected;
    private double _Count;
    private double _BinarizedCount;
    private double _RowRelativeFrequency;
    private bool _IsRowRelative;
    private bool _IsColumnRelative;
    private double _ColumnRelativeFrequency;
    private double _DocumentRelativeFrequency;
    private double _TagRelativeFrequency;
    private double _TableRelativeFrequency;
    private ColorChannel _ColorChannel;
    private Color _BackgroundColor;
    private Color _ForegroundColor;
    #endregion //Member

    #region Public Properties

    public bool IsRelevant
    {
        get { return _IsRelevant; }
        set
        {
            // Compares before assigning so listeners are notified only on a real change; every
            // notifying property below follows this pattern.
            var changes = _IsRelevant != value;
            _IsRelevant = value;
            if (changes)
                OnPropertyChanged(nameof(IsRelevant));
        }
    }

    public bool IsTotal
    {
        get { return _IsTotal; }
        set
        {
            var changes = _IsTotal != value;
            _IsTotal = value;
            if (changes)
                OnPropertyChanged(nameof(IsTotal));
        }
    }

    public bool IsBinarizationEnabled
    {
        get { return _IsBinarizationEnabled; }
        set
        {
            var changes = _IsBinarizationEnabled != value;
            _IsBinarizationEnabled = value;
            if (changes)
                OnPropertyChanged(nameof(IsBinarizationEnabled));
        }
    }

    public bool IsNormalizedFrequencyEnabled
    {
        get { return _IsNormalizedFrequencyEnabled; }
        set
        {
            var changes = _IsNormalizedFrequencyEnabled != value;
            _IsNormalizedFrequencyEnabled = value;
            if (changes)
                OnPropertyChanged(nameof(IsNormalizedFrequencyEnabled));
        }
    }

    public bool IsAbsoluteFrequencySelected
    {
        get { return _IsAbsoluteFrequencySelected; }
        set
        {
            var changes = _IsAbsoluteFrequencySelected != value;
            _IsAbsoluteFrequencySelected = value;
            if (changes)
                OnPropertyChanged(nameof(IsAbsoluteFrequencySelected));
        }
    }

    public bool IsTableRelativeFrequnecySelected
    {
        get { return _IsTableRelativeFrequnecySelected; }
        set
        {
            var changes = _IsTableRelativeFrequnecySelected != value;
            _IsTableRelativeFrequnecySelected = value;
            if (changes)
                OnPropertyChanged(nameof(IsTableRelativeFrequnecySelected));
        }
    }

    public double Count
    {
        get { return _Count; }
        set
        {
            // Uses plain double inequality, so assigning NaN again still counts as a change
            // because NaN never equals itself, and a notification is raised each time.
            var changes = _Count != value;
            _Count = value;
            if (changes)
                OnPropertyChanged(nameof(Count));
        }
    }

    public double BinarizedCount
    {
        get { return _BinarizedCount; }
        set
        {
            var changes = _BinarizedCount != value;
            _BinarizedCount = value;
            if (changes)
                OnPropertyChanged(nameof(BinarizedCount));
        }
    }

    public double RowRelativeFrequency
    {
        get { return _RowRelativeFrequency; }
        set
        {
            var changes = _RowRelativeFrequency != value;
            _RowRelativeFrequency = value;
            if (changes)
                OnPropertyChanged(nameof(RowRelativeFrequency));
        }
    }

    public bool IsRowRelative
    {
        get { return _IsRowRelative; }
        set
        {
            var changes = _IsRowRelative != value;
            _IsRowRelative = value;
            if (changes)
                OnPropertyChanged(nameof(IsRowRelative));
        }
    }
    
    public bool IsColumnRelative
    {
        get { return _IsColumnRelative; }
        set
        {
            var changes = _IsColumnRelative != value;
            _IsColumnRelative = value;
            if (changes)
                OnPropertyChanged(nameof(IsColumnRelative));
        }
    }

    public double ColumnRelativeFrequency
    {
        get { return _ColumnRelativeFrequency; }
        set
        {
            var changes = _ColumnRelativeFrequency != value;
            _ColumnRelativeFrequency = value;
            if (changes)
                OnPropertyChanged(nameof(ColumnRelativeFrequency));
        }
    }

    public double DocumentRelativeFrequency
    {
        get { return _DocumentRelativeFrequency; }
        set
        {
            var changes = _DocumentRelativeFrequency != value;
            _DocumentRelativeFrequency = value;
            if (changes)
                OnPropertyChanged(nameof(DocumentRelativeFrequency));
        }
    }

    public double TagRelativeFrequency
    {
        get { return _TagRelativeFrequency; }
        set
        {
            var changes = _TagRelativeFrequency != value;
            _TagRelativeFrequency = value;
            if (changes)
                OnPropertyChanged(nameof(TagRelativeFrequency));
        }
    }

    public double TableRelativeFrequency
    {
        get { return _TableRelativeFrequency; }
        set
        {
            var changes = _TableRelativeFrequency != value;
            _TableRelativeFrequency = value;
            if (changes)
                OnPropertyChanged(nameof(TableRelativeFrequency));
        }
    }

    /// <summary>
    /// Raises no notification and is read only inside UpdateColors, so a new value shows only after
    /// the colours are recomputed, for example through a ColorChannel change.
    /// </summary>
    public Color ColorMapColor { get; set; }

    public ColorChannel ColorChannel
    {
        get
        {
            return _ColorChannel;
        }
        set
        {
            var changes = _ColorChannel != value;
            _ColorChannel = value;
            if (changes)
            {
                // Colours are updated before the ColorChannel notification, so a listener reacting
                // to that notification already sees the new BackgroundColor and ForegroundColor.
                UpdateColors();
                OnPropertyChanged(nameof(ColorChannel));
            }
        }
    }

    public Color BackgroundColor
    {
        get { return _BackgroundColor; }

        set
        {
            var changes = _BackgroundColor != value;
            _BackgroundColor = value;
            if (changes)
                OnPropertyChanged(nameof(BackgroundColor));
        }
    }

    public Color ForegroundColor
    {
        get { return _ForegroundColor; }

        set
        {
            var changes = _ForegroundColor != value;
            _ForegroundColor = value;
            if (changes)
                OnPropertyChanged(nameof(ForegroundColor));
        }
    }

    internal void UpdateColors()
    {
        // The colour map colour is used only when both the channel is ColorMap and UseColorMap is
        // true; either one failing falls through to NoneColor.
        if (ColorChannel == ColorChannel.ColorMap &&
            UseColorMap == true)
        {
            BackgroundColor = ColorMapColor;
            // Reads BackgroundColor back after assigning it, so the foreground is derived by
            // AppropriateForegroundColor from the colour just set.
            ForegroundColor = BackgroundColor.AppropriateForegroundColor();
        }
        else
        {
            BackgroundColor = NoneColor;
            // Application.Current is null outside a running WPF application, and the key may be
            // missing from the resources; in both cases ForegroundColor keeps its previous value
            // while the background is still reset.
            if (Application.Current != null && Application.Current.Resources.Contains("DefaultForegroundColor".NlsNeutral()))
                ForegroundColor = (Color)Application.Current.Resources["DefaultForegroundColor".NlsNeutral()]!;
        }
    }

    /// <summary>
    /// Both entities are get-only and are set only by the entity constructor; cells built by the
    /// other constructors leave them null.
    /// </summary>
    public Entity DocumentOrGroup { get; }
    public Entity TagOrGroup { get; }
    
    /// <summary>
    /// Defaults to true, so a new cell uses the colour map unless a caller turns it off before the
    /// colours are updated.
    /// </summary>
    public bool UseColorMap { get; set; } = true;
    #endregion //Public Properties

    #region Constructors
    /// <summary>
    /// Sets the default flags: absolute frequency selected, relevant, row and column relative on,
    /// table relative off, not a total, colour map channel.
    /// </summary>
    public TagDocumentTableCellViewModel()
    {
        IsAbsoluteFrequencySelected = true;
        IsRelevant = true;
        IsRowRelative = true;
        IsColumnRelative = true;
        IsTableRelativeFrequnecySelected = false;
        IsTotal = false;
        ColorChannel = ColorChannel.ColorMap;
    }
    
    /// <summary>
    /// Runs the defaults first, then binds the cell to its document side and tag side; the
    /// arguments are stored as given.
    /// </summary>
    public TagDocumentTableCellViewModel(Entity documentOrGroup, Entity tagOrGroup)
        : this()
    {
        DocumentOrGroup = documentOrGroup;
        TagOrGroup = tagOrGroup;
    }

    /// <summary>
    /// The int count is widened to double for Count; the entities stay null, so IsValueFor matches
    /// such a cell only when the entities passed to it are null.
    /// </summary>
    public TagDocumentTableCellViewModel(int count, double rowFrequency, double columnFrequency, double tableFrequency)
        : this()
    {
        Count = count;
        RowRelativeFrequency = rowFrequency;
        ColumnRelativeFrequency = columnFrequency;
        TableRelativeFrequency = tableFrequency;
    }
    #endregion //Constructors

    #region Methods

    public bool IsValueFor(Entity firstEntity, Entity secondEntity)
    {
        // Casting to object forces reference equality, ignoring any equality operator Entity may
        // define. Order does not matter: for a cell with tag T and document D, both IsValueFor(T,
        // D) and IsValueFor(D, T) return true.
        return ((object)TagOrGroup == firstEntity && (object)DocumentOrGroup == secondEntity) ||
               ((object)TagOrGroup == secondEntity && (object)DocumentOrGroup == firstEntity);
    }

    #endregion //Methods

    /// <summary>
    /// Empty override: the cell keeps no derived state to rebuild when the base class asks for a
    /// refresh.
    /// </summary>
    protected override void Refresh() {}
}
