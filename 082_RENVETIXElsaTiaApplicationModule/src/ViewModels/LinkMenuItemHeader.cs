/*
 * A bindable holder for a single menu header name, which raises PropertyChanged only when the name
 * actually changes.
 */
using System.ComponentModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ViewModels
{
    public class LinkMenuItemHeader : INotifyPropertyChanged
    {
        private string _Name;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public string Name
        {
            get { return _Name; }
            set 
            {
                var changed = _Name != value;
                _Name = value;
                if (changed) OnPropertyChanged(nameof(Name));
            }
        }
    }
}
