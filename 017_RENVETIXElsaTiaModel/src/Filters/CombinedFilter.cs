using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.Filters
{
    /// <summary>
    /// A filter made of several part filters over the same source; an element passes only when it
    /// passes every part (and the combined filter's own criterion, if one is set). The parts are
    /// addressed by index (see <see cref="Filters"/>) and keep their own criteria.
    /// </summary>
    public class CombinedFilter<T> : Filter<T> where T : ProjectLibraryObject
    {
        private readonly Filter<T>[] Parts;
        private Filter<T> LastChangedPart;

        /// <summary>
        /// Combines <paramref name="filters"/>; the source of the first part is the source of the
        /// combined filter.
        /// </summary>
        public CombinedFilter(params Filter<T>[] filters) : base(FirstSource(filters))
        {
            this.Parts = filters.ToArray();
            foreach (var part in this.Parts)
            {
                part.PropertyChanged += this.OnPartChanged;
            }
        }

        /// <summary>
        /// The part filters, in the order given to the constructor.
        /// </summary>
        public IReadOnlyList<Filter<T>> Filters => this.Parts;

        /// <summary>
        /// The combined filter's own criterion when set; otherwise the criterion of the part that
        /// changed last, or the first part criterion that is set. Setting it sets the combined
        /// filter's own criterion, which is applied in addition to the parts.
        /// </summary>
        public override FilterCriterion<T> Criterion
        {
            get
            {
                return base.Criterion
                       ?? this.LastChangedPart?.Criterion
                       ?? this.Parts.Select(part => part.Criterion).FirstOrDefault(criterion => criterion != null);
            }
            set { base.Criterion = value; }
        }

        /// <inheritdoc/>
        public override void TrackChanges(ChangeTracker tracker)
        {
            base.TrackChanges(tracker);
            foreach (var part in this.Parts)
            {
                part.TrackChanges(tracker);
            }
        }

        /// <inheritdoc/>
        protected override Func<T, bool> CreatePredicate()
        {
            var predicates = new[] { base.CreatePredicate() }
                .Concat(this.Parts.Select(part => part.CreatePredicateForCombination()))
                .ToArray();
            return item => predicates.All(predicate => predicate(item));
        }

        private void OnPartChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(Criterion)) return;

            this.LastChangedPart = (Filter<T>)sender;
            this.OnCriterionChanged();
        }

        private static IQueryContext<T> FirstSource(Filter<T>[] filters)
        {
            Contract.RequiresNotEmpty(filters, nameof(filters));
            return filters[0].SourceContext;
        }
    }
}
