/*
 * Holds one report entry's title, text and severity for binding, and raises PropertyChanged for a
 * property only when its setter gets a value different from the stored one. Entries can be built
 * empty, from a ListReportEntry, or from the three values. Every constructor path sets Severity to
 * Information before any given value is applied.
 */
using System.ComponentModel;
using System.Runtime;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.SimpleListReport.ViewModels;

public class ReportEntryViewModel : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    private string _Title;

    public string Title
    {
        get { return _Title; }
        set {
            // String inequality compares content, so assigning an equal string raises no event,
            // though the field is still written.
            bool tmpChanged = _Title != value;
            _Title = value;
            if (tmpChanged)
            {
                OnPropertyChanged(nameof(Title));
            }
        }
    }

    private string _Text;

    public string Text
    {
        get { return _Text; }
        set {
            bool tmpChanged = _Text != value;
            _Text = value;
            if (tmpChanged)
            {
                OnPropertyChanged(nameof(Text));
            }
        }
    }

    private ListEntrySeverity _Severity;

    public ListEntrySeverity Severity
    {
        get { return _Severity; }
        set {
            bool tmpChanged = !(_Severity == value);
            _Severity = value;
            if (tmpChanged)
            {
                OnPropertyChanged(nameof(Severity));
            }
        }
    }

    public ReportEntryViewModel()
    {
        Severity = ListEntrySeverity.Information;
    }

    /// <summary>
    /// entry is dereferenced directly, so a null entry throws NullReferenceException.
    /// </summary>
    public ReportEntryViewModel(ListReportEntry entry) : this(entry.Title, entry.Text, entry.Severity)
    {
    }

    public ReportEntryViewModel(string title, string text, ListEntrySeverity severity) : this()
    {
        Severity = severity;
        Title = title;
        Text = text;
    }
}
