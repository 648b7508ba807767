using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.ViewModel
{
  /// <summary>
  /// Base of the print view models: raises <see cref="PropertyChanged"/>.
  /// </summary>
  public abstract class ViewModel : INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Raises <see cref="PropertyChanged"/> for the calling property unless a name is given.
    /// </summary>
    protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
