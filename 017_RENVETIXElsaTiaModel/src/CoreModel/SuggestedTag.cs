using System.ComponentModel;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
#if !NOCOREWEBVIEW2 && !NOCOREWEBVIEW2 && !NORIBBON
  #endif

  public class SuggestedTag : INotifyPropertyChanged {

    #region Public properties

    public TagType Usage {
      get;
    }

    public string Name { get; }

    public string? Category {
      get;
    }

    public string? CategoryValue { get; }


    public bool IsSelected {
      get {
        return _IsSelected;
      }
      set {
        var wasChanged = !(_IsSelected == value);
        _IsSelected = value;
        if (wasChanged) { OnPropertyChanged(nameof(IsSelected)); }
      }
    }
    bool _IsSelected = true;

    #endregion

    #region Instantiation
    public SuggestedTag(string name, string category, TagType usage) {
      Name = name;
      Category = category;
      Usage = usage;
    }

    public SuggestedTag(string name, string category) : this(name, category, TagType.Code) {
    }

    public SuggestedTag(string name, string category, string categoryValue) : this(name, category, TagType.Code) {
      CategoryValue = categoryValue;
    }

    public SuggestedTag(string name) : this(name, null, TagType.Code) {
    }

    #endregion

    #region INotifyPropertyChanged Members

    public event PropertyChangedEventHandler? PropertyChanged;

    protected void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    #endregion

  }
}
