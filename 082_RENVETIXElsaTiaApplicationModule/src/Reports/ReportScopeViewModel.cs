using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Reports
{
    /// <summary>
    /// The scope a report covers: the selected items, the filtered items or all items. The
    /// selection is preferred when there is one, then the filter; with neither, all items are
    /// reported.
    /// </summary>
    public class ReportScopeViewModel : INotifyPropertyChanged
    {
        private bool _UseSelectedItems;
        private bool _UseFilteredItems;

        /// <summary>
        /// Takes the number of selected, filtered and all items.
        /// </summary>
        public ReportScopeViewModel(int selectedCount, int filteredCount, int allCount)
        {
            SelectedCount = selectedCount;
            FilteredCount = filteredCount;
            AllCount = allCount;
            _UseSelectedItems = selectedCount > 0;
            _UseFilteredItems = !_UseSelectedItems && filteredCount > 0;
        }

        /// <summary>
        /// The number of selected items.
        /// </summary>
        public int SelectedCount { get; }

        /// <summary>
        /// The number of filtered items.
        /// </summary>
        public int FilteredCount { get; }

        /// <summary>
        /// The number of all items.
        /// </summary>
        public int AllCount { get; }

        /// <summary>
        /// Whether the report covers the selected items only.
        /// </summary>
        public bool UseSelectedItems
        {
            get => _UseSelectedItems;
            set
            {
                if (_UseSelectedItems == value) return;
                _UseSelectedItems = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Whether the report covers the filtered items only.
        /// </summary>
        public bool UseFilteredItems
        {
            get => _UseFilteredItems;
            set
            {
                if (_UseFilteredItems == value) return;
                _UseFilteredItems = value;
                OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
