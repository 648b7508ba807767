using System.ComponentModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.Filters
{
    /// <summary>
    /// Common, type-independent base of all filters. It reports changes of its properties (most
    /// importantly the criterion) through <see cref="PropertyChanged"/>.
    /// </summary>
    public abstract class FilterComponent : INotifyPropertyChanged
    {
        /// <summary>
        /// Raised when a property of the filter, such as its criterion, changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Whether the filter currently holds a criterion.
        /// </summary>
        internal abstract bool HasCriterion { get; }

        /// <summary>
        /// Raises <see cref="PropertyChanged"/> for <paramref name="propertyName"/>.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// A filter over library objects of type <typeparamref name="T"/>. As a query context it holds
    /// the elements that pass the filter and reports their changes.
    /// </summary>
    public abstract class FilterComponent<T> : FilterComponent, IQueryContext<T> where T : ProjectLibraryObject
    {
        /// <summary>
        /// The elements that pass the filter.
        /// </summary>
        public abstract QueryCollection<T> AllQueryElements { get; }

        /// <summary>
        /// Registers everything the filtered elements depend on with <paramref name="tracker"/>.
        /// </summary>
        public abstract void TrackChanges(ChangeTracker tracker);
    }
}
