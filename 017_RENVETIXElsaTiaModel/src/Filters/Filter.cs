using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.Filters
{
    /// <summary>
    /// A filter holding one criterion over the elements of a source context (usually the project).
    /// Without a criterion every element of the source passes. Setting or clearing the criterion
    /// raises PropertyChanged for <see cref="Criterion"/> and refreshes <see cref="AllQueryElements"/>.
    /// </summary>
    public class Filter<T> : FilterComponent<T> where T : ProjectLibraryObject
    {
        private FilterCriterion<T> CriterionValue;
        private QueryCollection<T> ElementsCache;

        /// <summary>
        /// Creates a filter without a criterion over the elements of <paramref name="source"/>.
        /// </summary>
        public Filter(IQueryContext<T> source)
        {
            Contract.RequiresNotNull(source, nameof(source));
            this.Source = source;
        }

        /// <summary>
        /// The context whose elements are filtered.
        /// </summary>
        protected IQueryContext<T> Source { get; }

        internal IQueryContext<T> SourceContext => this.Source;

        /// <summary>
        /// Whether this filter is derived from another filter. Only derived filters can be removed
        /// or switched on and off in a filter panel.
        /// </summary>
        public virtual bool IsDerived => false;

        /// <summary>
        /// The criterion an element must meet; null means no filtering. The criterion is bound to
        /// this filter (see <see cref="FilterCriterion{T}.Filter"/>).
        /// </summary>
        public virtual FilterCriterion<T> Criterion
        {
            get { return this.CriterionValue; }
            set
            {
                if (ReferenceEquals(this.CriterionValue, value)) return;

                this.CriterionValue = value;
                if (value != null)
                {
                    value.Filter = this;
                }
                this.OnCriterionChanged();
            }
        }

        internal override bool HasCriterion => this.Criterion != null;

        /// <summary>
        /// Removes the criterion, so every element of the source passes again.
        /// </summary>
        public void ClearFilterTerm()
        {
            this.Criterion = null;
        }

        /// <summary>
        /// The source elements that pass the criterion. The collection is created once and is
        /// refreshed when the source, the criterion's term or the criterion itself changes.
        /// </summary>
        public override QueryCollection<T> AllQueryElements
        {
            get
            {
                if (this.ElementsCache == null)
                {
                    this.ElementsCache = new QueryCollection<T>(
                        () => this.Source.AllQueryElements.Where(this.CreatePredicate()).ToArray(),
                        this.TrackChanges);
                }
                return this.ElementsCache;
            }
        }

        /// <inheritdoc/>
        public override void TrackChanges(ChangeTracker tracker)
        {
            this.Source.TrackChanges(tracker);
            this.CriterionValue?.Term?.TrackChanges(tracker);
        }

        /// <summary>
        /// Builds a test for the current criterion; the criterion's term is evaluated once here.
        /// </summary>
        protected virtual System.Func<T, bool> CreatePredicate()
        {
            var criterion = this.CriterionValue;
            if (criterion == null)
            {
                return _ => true;
            }
            var predicate = criterion.GetPredicate();
            return item => predicate(item);
        }

        internal System.Func<T, bool> CreatePredicateForCombination()
        {
            return this.CreatePredicate();
        }

        /// <summary>
        /// Refreshes the filtered elements and reports the new criterion.
        /// </summary>
        protected void OnCriterionChanged()
        {
            this.ElementsCache?.Invalidate();
            this.OnPropertyChanged(nameof(Criterion));
        }
    }
}
