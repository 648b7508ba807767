using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RENVETIX.ElsaTia.ElraVan.ReportOptions
{
    /// <summary>
    /// A report option as the report settings dialog shows it: its name and a check box.
    /// </summary>
    public class ReportOptionViewModel : INotifyPropertyChanged
    {
        private readonly Func<bool> GetActive;
        private readonly Action<bool> SetActive;

        public ReportOptionViewModel(ReportOptionsElement option)
            : this(option.Label, () => option.IsActive, value => option.IsActive = value)
        {
        }

        protected ReportOptionViewModel(string name, Func<bool> getActive, Action<bool> setActive)
        {
            Name = name;
            GetActive = getActive;
            SetActive = setActive;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name { get; }

        /// <summary>
        /// Whether the option is switched on; setting it switches the option itself.
        /// </summary>
        public bool Active
        {
            get => GetActive();
            set
            {
                if (value == GetActive())
                    return;
                SetActive(value);
                OnPropertyChanged();
            }
        }

        protected internal void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
