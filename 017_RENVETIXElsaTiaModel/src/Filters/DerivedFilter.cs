using System.ComponentModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.Filters
{
    /// <summary>
    /// A filter whose criterion is derived from another filter (e.g. the quotation row that
    /// follows the document filter). It is marked as derived, and it is cleared together with its
    /// source filter, so it never keeps filtering by a criterion the source no longer has.
    /// </summary>
    public class DerivedFilter<T> : Filter<T> where T : ProjectLibraryObject
    {
        /// <summary>
        /// Creates a derived filter over <paramref name="source"/>, following
        /// <paramref name="sourceFilter"/>.
        /// </summary>
        public DerivedFilter(IQueryContext<T> source, FilterComponent sourceFilter) : base(source)
        {
            Contract.RequiresNotNull(sourceFilter, nameof(sourceFilter));

            this.SourceFilter = sourceFilter;
            sourceFilter.PropertyChanged += this.OnSourceFilterChanged;
        }

        /// <summary>
        /// The filter this one is derived from.
        /// </summary>
        public FilterComponent SourceFilter { get; }

        /// <inheritdoc/>
        public override bool IsDerived => true;

        private void OnSourceFilterChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Criterion) && !this.SourceFilter.HasCriterion)
            {
                this.ClearFilterTerm();
            }
        }
    }
}
