using System.ComponentModel;

namespace RENVETIX.ElsaTia.BootstrapperApp.ViewModel
{
    /// <summary>
    /// Base of the view models: raises <see cref="PropertyChanged"/> for the views' bindings.
    /// </summary>
    public abstract class PropertyNotifyBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Tells the bindings that the property <paramref name="propertyName"/> has a new value.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
