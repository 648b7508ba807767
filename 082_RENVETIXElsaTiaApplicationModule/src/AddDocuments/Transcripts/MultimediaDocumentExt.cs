/*
 * One dropdown entry for choosing media. Its Name raises PropertyChanged when changed, so a
 * renamed entry 0 refreshes in place. Document, Enabled and ShowIcon are fixed at construction.
 * Entries with a null Document serve as the pick item, the separator and the heading.
 */
using System.ComponentModel;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Transcripts;

public class MultimediaDocumentExt : INotifyPropertyChanged
{
  private string _Name;

  public event PropertyChangedEventHandler PropertyChanged;

  protected void OnPropertyChanged(string propertyName)
  {
    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
  }
  public string Name
  {
    get
    {
      return _Name;
    }
    set
    {
      var hasChanged = _Name != value;
      _Name = value;
      if (hasChanged)
      {
        OnPropertyChanged("Name");
      }
    }
  }
  public MultimediaDocumentExt(string name, Document document, bool enabled, bool showIcon)
  {
    Name = name;
    Document = document;
    Enabled = enabled;
    ShowIcon = showIcon;
  }

  public Document Document { get; private set; }
  public bool Enabled { get; private set; }
  public bool ShowIcon { get; private set; }
  /// <summary>
  /// Returns Name, so the entry shows its label wherever it is rendered as text.
  /// </summary>
  public override string ToString() => Name;
}
