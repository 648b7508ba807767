/*
 * Base class that raises PropertyChanged for a named property; with no subscribers,
 * OnPropertyChanged does nothing.
 */
using System.ComponentModel;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
  public abstract class NotifiableObject : INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;
    protected void OnPropertyChanged(string propertyName)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
