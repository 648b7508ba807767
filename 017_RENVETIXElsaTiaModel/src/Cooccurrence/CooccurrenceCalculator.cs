using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.Cooccurrence
{
    /// <summary>
    /// A class for computing cooccurrence coefficients between two entities, or a collection of entities.
    /// </summary>
    public sealed class CooccurrenceCalculator : ICooccurrenceAnalysis
    {
        private IWorkClient WorkClient;

        /// <summary>
        /// Orders quotations by start position. Null sorts before any non-null quotation, and two
        /// nulls compare equal. Otherwise x goes first only when its location starts before y's.
        /// </summary>
        public static int QuotationComparison(Quotation x, Quotation y)
        {
            if (x == null)
            {
                if (y == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            if (y == null)
            {
                return 1;
            }
            // Two non-null quotations that start at the same position compare equal.
            if (x.Location.StartsBefore(y.Location))
            {
                return -1;
            }
            if (y.Location.StartsBefore(x.Location))
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// The collection of entities for which cooccurrence will be computed.
        /// </summary>
        private Entity[] Entities { get; }

        /// <summary>
        /// The predicate which controls which quotations participate in cooccurrence computation.
        /// A quotation for which the predicate fails to hold is ignored by all of the methods here.
        /// </summary>
        public Predicate<Quotation> QuotationFilterPredicate { get; }

        private object thisLock = new object();
        /// <summary>
        /// Per-document store of overlapping quotation pairs. It is filled once in the constructor
        /// and only read by the calculation methods afterwards.
        /// </summary>
        private DocumentQuotationCache OverlappingCache = new DocumentQuotationCache();

        /// <summary>
        /// Construct a cooccurrence calculator with a given collection of entities
        /// with an optional quotation filter.
        ///
        /// The overlapping cache is constructed on creation - this may take some time, but the benefit is a significant
        /// performance gain during subsequent cooccurrence calculations.
        /// </summary>
        /// <param name="entities">The collection of entities to perform cooccurrence analysis on.</param>
        /// <param name="filterPredicate">Optional. A predicate allowing for pre-filtering of quotations.</param>
        public CooccurrenceCalculator(IEnumerable<Entity> entities, Predicate<Quotation> filterPredicate = null, IWorkClient workClient = null)
        {
            Contract.RequiresNotNull(entities, nameof(entities));

            // Copied to an array so that later changes to the caller's sequence do not change
            // which entities are analysed.
            Entities = entities.ToArray();
            QuotationFilterPredicate = filterPredicate;
            // A null client is replaced by a NullWorkClient, so the cancellation checks never need
            // a null test.
            WorkClient = workClient ?? new NullWorkClient();
            // Must run after Entities, the filter and the work client are assigned, because the
            // cache build reads all three.
            ComputeOverlappingCache();
        }

        /// <summary>
        /// Computes the cooccurrence values of two entities, by exact quotation identity.
        /// </summary>
        /// <remarks>
        /// Exact identity (rather than overlapping identity) computes by way of set intersection on the two entities
        /// containing quotation members. Identical quotations ('the same size') share the same location, and therefore
        /// are considered cooccurring quotations.
        /// </remarks>
        /// <param name="rowTag">An entity on a Model - usually a Tag or a Code.</param>
        /// <param name="columnTag">An entity on a Model - usually a Tag or a Code.</param>
        /// <param name="quotations">The quotations cooccurring.</param>
        /// <param name="filterPredicate">Optional. A predicate allowing for filtering of quotations.</param>
        /// <returns>A cooccurrence value, original or reduced.</returns>
        public CooccurrenceValue CalculateQuotationIdentity(Entity rowTag, Entity columnTag, out ISet<Quotation> quotations, Predicate<Quotation> filterPredicate = null)
        {
            Contract.RequiresNotNull(rowTag, nameof(rowTag));
            Contract.RequiresNotNull(columnTag, nameof(columnTag));

            // The out set is created before any early return, so callers always receive a set,
            // possibly empty, and never null.
            quotations = new HashSet<Quotation>();

            // a tag and itself have no cooccurrence value. 
            if (rowTag == columnTag)
            {
                return new CooccurrenceValue();
            }

            // both tag1 and tag2 should provide their AllQueryElements
            var sourceProvider = rowTag as IQueryContext<Quotation>;
            var targetProvider = columnTag as IQueryContext<Quotation>;
            // Entities that cannot supply quotations cooccur with nothing and get the default
            // value.
            if (sourceProvider == null || targetProvider == null)
            {
                return new CooccurrenceValue();
            }

            // apply the filter predicate
            Quotation[] sourceData;
            Quotation[] targetData;
            // Only the predicate passed here is applied. The constructor's filter is not used by
            // the identity methods.
            if (filterPredicate != null)
            {
                sourceData = Array.FindAll(sourceProvider.AllQueryElements.ToArray(), filterPredicate);
                targetData = Array.FindAll(targetProvider.AllQueryElements.ToArray(), filterPredicate);
            }
            else
            {
                sourceData = sourceProvider.AllQueryElements.ToArray();
                targetData = targetProvider.AllQueryElements.ToArray();
            }

            // using a parallel computation to intersect two hashsets will not gain us anything.
            int coocurring = 0;
            // Hash sets are built once on each side, so the intersection costs roughly one lookup
            // per source quotation.
            HashSet<Quotation> intersection = new HashSet<Quotation>(sourceData);
            HashSet<Quotation> target = new HashSet<Quotation>(targetData);
            intersection.IntersectWith(target);
            coocurring = intersection.Count;

            // each shared quotation forms its own group
            List<HashSet<Quotation>> quotationGroups = new List<HashSet<Quotation>>();
            foreach(var quotation in intersection)
            {
                quotationGroups.Add(new HashSet<Quotation>() { quotation });
            }

            // add the cooccurring quotations to the return-by-reference structure
            quotations.UnionWith(intersection);
            // With 3 source, 5 target and 2 shared quotations, the coefficient is 2 / (3 + 5 - 2)
            // = 0.333.
            double coefficient = GetCoefficient(sourceData.Count(), targetData.Count(), coocurring);
            return new CooccurrenceValue(coocurring, coocurring, coefficient, coefficient, quotationGroups.AsReadOnly());
        }

        /// <summary>
        /// Get the quotations which compose the cooccurrence between two entities.
        /// </summary>
        /// <param name="column">The first entity.</param>
        /// <param name="row">The second entity.</param>
        /// <param name="filterPredicate">Optional. A predicate allowing for filtering of quotations.</param>
        /// <returns>The quotations shared by both entities.</returns>
        public IEnumerable<Quotation> GetQuotationsWithIdentity(Entity column, Entity row, Predicate<Quotation> filterPredicate = null)
        {
            ISet<Quotation> quotations;
            CalculateQuotationIdentity(column, row, out quotations, filterPredicate);

            return quotations;
        }

        /// <summary>
        /// Computes the cooccurrence values of two entities, by exact quotation identity.
        ///
        /// Exact identity computes by way of set intersection on the two entities containing quotation members.
        /// Identical quotations ('the same size') share the same location, and therefore are considered cooccurring quotations.
        /// </summary>
        /// <param name="column">The first entity.</param>
        /// <param name="row">The second entity.</param>
        /// <param name="filterPredicate">Optional. A predicate allowing for filtering of quotations.</param>
        /// <returns>A cooccurrence value, original or reduced.</returns>
        public CooccurrenceValue CalculateQuotationIdentity(Entity column, Entity row, Predicate<Quotation> filterPredicate = null)
        {
            ISet<Quotation> quotations;

            return CalculateQuotationIdentity(column, row, out quotations, filterPredicate);
        }

        /// <summary>
        /// Sets up a cache of overlapping quotations for the collection of entities.
        /// The quotation filter predicate is used to filter certain quotations from the analysis.
        /// </summary>
        private void ComputeOverlappingCache()
        {
            // first collect the quotations from the collection of entities
            HashSet<Quotation> quotations = new HashSet<Quotation>();
            foreach (var entity in Entities)
            {
                var queryProvider = entity as IQueryContext<Quotation>;
                if (queryProvider != null)
                {
                    quotations.UnionWith(queryProvider.AllQueryElements);
                }
            }

            // Apply the filter predicate
            Quotation[] data;
            if (QuotationFilterPredicate != null)
            {
                data = Array.FindAll(quotations.ToArray(), QuotationFilterPredicate);
            }
            else
            {
                data = quotations.ToArray();
            }

            // Filter out quotations where the source is null
            data = data.Where(q => q.Source != null).ToArray();

            var sourceGroup = data.GroupBy(q => q.Source);
            // Every document is registered sequentially before the parallel pass, so concurrent
            // workers only look up existing per-document caches and never add to the document map.
            foreach (var group in sourceGroup)
            {
                OverlappingCache.AddDocument(group.Key);
            }

            // Documents are independent, so each group can fill its own per-document cache on a
            // separate thread.
            Parallel.ForEach(sourceGroup, (group, state) =>
            {
                // Support cancellation.
                if (this.WorkClient.IsCancelable && this.WorkClient.IsCanceled)
                {
                    state.Break();
                }

                ProcessGroup(group);
            });
        }

        private void ProcessGroup(IGrouping<Source, Quotation> group)
        {
            var quotations = group.ToList();

            // sort the quotations to the earliest start position -> furthest back wins
            quotations.Sort(QuotationComparison);

            // nothing to compare if there's only one quote
            if (quotations.Count < 2)
            {
                return;
            }

            // Get the overlapping quotation cache for the document - we always compare quotations from the same document.
            var overlappingCache = OverlappingCache.GetOverlappingCache(group.Key);

            // check this one against any others
            for (int i = 0; i < quotations.Count - 1; i++)
            {
                int j = i + 1;
                bool hasCoOccurrence = false;
                var quotation = quotations[i];

                while (j < quotations.Count)
                {
                    var nextQuote = quotations[j];

                    IProximity<Quotation> proximity = quotation;
                    // Any of the four spatial relations counts as overlap. A quotation that only
                    // lies next to another without touching it does not.
                    if (proximity.Within(nextQuote) || proximity.Encloses(nextQuote) || proximity.Overlaps(nextQuote) || proximity.OverlappedBy(nextQuote))
                    {
                        overlappingCache.AddOverlapping(quotation, nextQuote);
                        hasCoOccurrence = true;
                    }
                    else
                    {
                        hasCoOccurrence = false;
                    }

                    if (!hasCoOccurrence)
                    {
                        // quotes are ordered by position, no point in checking another one
                        break;
                    }

                    ++j;
                }
            }
        }

        /// <summary>
        /// Find the other entities which cooccur with the provided source entity, based on the overlaps.
        /// </summary>
        /// <param name="source">The source entity.</param>
        /// <returns>A collection of entities cooccurring with the provided source entity.</returns>
        public IEnumerable<Entity> FindCooccurring(Entity source)
        {
            Contract.RequiresNotNull(source, nameof(source));
            HashSet<Entity> setReturned = new HashSet<Entity>();
            IQueryContext<Quotation> sourceContext = source as IQueryContext<Quotation>;
            if (sourceContext == null)
            {
                return setReturned;
            }

            // apply the filter predicate
            Quotation[] filterElements;
            // Unlike the identity methods, the overlap methods use the filter given to the
            // constructor.
            if (QuotationFilterPredicate != null)
            {
                filterElements = Array.FindAll(sourceContext.AllQueryElements.ToArray(), QuotationFilterPredicate);
            }
            else
            {
                filterElements = sourceContext.AllQueryElements.ToArray();
            }

            // Grouped by document once, outside the loop, and reused against every other entity.
            var sourceGroup = filterElements.GroupBy(q => q.Source);

            foreach (var entity in Entities)
            {
                // do not pass go
                if (source == entity)
                {
                    continue;
                }

                var queryProvider = entity as IQueryContext<Quotation>;
                if (queryProvider != null)
                {
                    Quotation[] queryElements;
                    if (QuotationFilterPredicate != null)
                    {
                        queryElements = Array.FindAll(queryProvider.AllQueryElements.ToArray(), QuotationFilterPredicate);
                    }
                    else
                    {
                        queryElements = queryProvider.AllQueryElements.ToArray();
                    }
                    var targetGroup = queryElements.GroupBy(q => q.Source);
                    if (AnyOverlaps(sourceGroup, targetGroup))
                    {
                        setReturned.Add(entity);
                    }
                }
            }

            return setReturned;
        }

        /// <summary>
        /// Determine if the given entity has any cooccurring entities.
        /// </summary>
        /// <param name="source">The entity to analyse.</param>
        /// <returns>A boolean indicating whether or not the entity has cooccurring entities.</returns>
        public bool HasCooccurring(Entity source)
        {
            Contract.RequiresNotNull(source, nameof(source));
            var sourceProvider = source as IQueryContext<Quotation>;
            if (sourceProvider == null)
            {
                return false;
            }

            // apply the filter predicate
            Quotation[] filterElements;
            if (QuotationFilterPredicate != null)
            {
                filterElements = Array.FindAll(sourceProvider.AllQueryElements.ToArray(), QuotationFilterPredicate);
            }
            else
            {
                filterElements = sourceProvider.AllQueryElements.ToArray();
            }
            // Grouped once and reused. The method returns on the first entity that overlaps.
            var sourceGroup = filterElements.GroupBy(q => q.Source);

            foreach (var entity in Entities)
            {
                // do not pass go
                if (source == entity)
                {
                    continue;
                }

                var queryProvider = entity as IQueryContext<Quotation>;
                if (queryProvider != null)
                {
                    Quotation[] queryElements;
                    if (QuotationFilterPredicate != null)
                    {
                        queryElements = Array.FindAll(queryProvider.AllQueryElements.ToArray(), QuotationFilterPredicate);
                    }
                    else
                    {
                        queryElements = queryProvider.AllQueryElements.ToArray();
                    }
                    var targetGroup = queryElements.GroupBy(q => q.Source);
                    if (AnyOverlaps(sourceGroup, targetGroup))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Gets the quotations which cooccur with the two provided entities.
        /// </summary>
        /// <param name="first">The first quotation entity.</param>
        /// <param name="second">The second quotation entity.</param>
        /// <returns>
        /// A collection of quotations which cooccur with the two
        /// provided entities, identified with the stored overlapping per-document cache
        /// of quotations.
        /// </returns>
        public IEnumerable<Quotation> GetCooccurrentQuotations(Entity first, Entity second)
        {
            ISet<Quotation> quotations;
            GetCooccurrence(first, second, out quotations);

            return quotations;
        }

        /// <summary>
        /// Gets the occurrence value between two entities.
        /// </summary>
        /// <param name="first">The first quotation entity.</param>
        /// <param name="second">The second quotation entity.</param>
        /// <returns>The cooccurrence value between the two provided entities.</returns>
        public CooccurrenceValue GetCooccurrence(Entity first, Entity second)
        {
            ISet<Quotation> quotations;
            return this.GetCooccurrence(first, second, out quotations);
        }

        /// <summary>
        /// Gets the cooccurrence value between two entities with an out parameter
        /// of the cooccurring quotation instances.
        /// </summary>
        /// <param name="first">The first quotation entity.</param>
        /// <param name="second">The second quotation entity.</param>
        /// <param name="quotations">The unique quotations that comprise the cooccurrence.</param>
        /// <returns>The cooccurrence value between two entities.</returns>
        public CooccurrenceValue GetCooccurrence(Entity first, Entity second, out ISet<Quotation> quotations)
        {
            // Setup thread-safe collections to collect the computation out of the parallel for loop
            var countCollector = new ConcurrentBag<int>();
            var clusteredCountCollector = new ConcurrentBag<int>();
            var quotationCollector = new ConcurrentBag<HashSet<Quotation>>();
            quotations = new HashSet<Quotation>();

            // The same entity yields the default value, matching the identity variant.
            if (first == second)
            {
                return new CooccurrenceValue();
            }

            var targetProvider = first as IQueryContext<Quotation>;
            if (targetProvider == null)
            {
                return new CooccurrenceValue();
            }

            Quotation[] targetData;
            if (QuotationFilterPredicate != null)
            {
                targetData = Array.FindAll(targetProvider.AllQueryElements.ToArray(), QuotationFilterPredicate);
            }
            else
            {
                targetData = targetProvider.AllQueryElements.ToArray();
            }

            var sourceProvider = second as IQueryContext<Quotation>;
            if (sourceProvider == null)
            {
                return new CooccurrenceValue();
            }

            Quotation[] sourceData;
            if (QuotationFilterPredicate != null)
            {
                sourceData = Array.FindAll(sourceProvider.AllQueryElements.ToArray(), QuotationFilterPredicate);
            }
            else
            {
                sourceData = sourceProvider.AllQueryElements.ToArray();
            }

            // Quotations without a document are dropped, as they were when the cache was built, so
            // every key used below has a cache entry.
            var targetFilterElements = targetData.Where(q => q.Source != null).ToArray();
            var sourceFilterElements = sourceData.Where(q => q.Source != null).ToArray();

            // Per-document lookup tables. Only documents present on both sides can contribute.
            var firstMap = targetFilterElements.GroupBy(q => q.Source).ToDictionary(t => t.Key, t => t);
            var secondMap = sourceFilterElements.GroupBy(q => q.Source).ToDictionary(t => t.Key, t => t);

            // Each document is processed independently. Per-document results go into concurrent
            // bags and are summed after the loop.
            Parallel.ForEach(firstMap.Keys.ToArray(), source =>
            {
                // exit early if the source is not cooccurring against this target
                if (!secondMap.ContainsKey(source))
                {
                    return;
                }

                var sourceQuotations = firstMap[source];
                // A hash set keeps the membership tests below fast for this document's target
                // quotations.
                var targetQuotations = new HashSet<Quotation>(secondMap[source]);
                var clusterCache = OverlappingCache.GetOverlappingCache(source);

                ClusteringQuotationCache cmCache = new ClusteringQuotationCache();

                var fullUserDefined = new HashSet<CooccurrenceEvent>();

                foreach (var quotationA in sourceQuotations)
                {
                    // Insert the same quotation from source into the inner portion of the calculation...
                    if (targetQuotations.Contains(quotationA))
                    {
                        CooccurrenceEvent eventSame = new CooccurrenceEvent(quotationA, quotationA);
                        fullUserDefined.Add(eventSame);
                    }

                    // Copied before IntersectWith so the cached overlap set is left unchanged.
                    var quotationsOverlapping = new HashSet<Quotation>(clusterCache.GetOverlapping(quotationA));
                    quotationsOverlapping.IntersectWith(targetQuotations);

                    if (quotationsOverlapping.Any())
                    {
                        foreach (var quotationB in quotationsOverlapping)
                        {
                            fullUserDefined.Add(new CooccurrenceEvent(quotationA, quotationB));
                        }
                    }
                }

                // The event set removes duplicate pairs within a document before counting.
                foreach (var cooccurrenceEvent in fullUserDefined)
                {
                    // The clustering cache merges the pairs into groups. Its count is the reduced,
                    // clustered number of cooccurrences.
                    cmCache.Add(cooccurrenceEvent.Quotations);
                    quotationCollector.Add(cooccurrenceEvent.Quotations);
                }

                // likewise, collect the count of cooccurring quotations
                countCollector.Add(fullUserDefined.Count);
                // The two counts differ when several overlapping pairs fall into one cluster. For
                // example, three pairs that chain together form one cluster.
                clusteredCountCollector.Add(cmCache.Count);
            });

            // Collect the data from the thread-safe parallel-populated bag objects
            int coOccurringCount = 0;
            foreach (var i in countCollector)
            {
                coOccurringCount += i;
            }

            int clusterCount = 0;
            foreach (var i in clusteredCountCollector)
            {
                clusterCount += i;
            }

            // The union holds each quotation once, even if it appears in many pairs.
            quotations = new HashSet<Quotation>();
            foreach (var quoteGroup in quotationCollector)
            {
                quotations.UnionWith(quoteGroup);
            }

            // These totals are taken from the entities' full quotation lists.
            int n1 = targetProvider.AllQueryElements.Count;
            int n2 = sourceProvider.AllQueryElements.Count;

            // For example, with n1 = 10, n2 = 6 and 4 pairs, the coefficient is 4 / 12 = 0.333.
            // With 3 clusters, the reduced coefficient is 3 / 13 = 0.231.
            double coefficient = GetCoefficient(n1, n2, coOccurringCount);
            double coefficientReduced = GetCoefficient(n1, n2, clusterCount);

            return new CooccurrenceValue(coOccurringCount, clusterCount, coefficient, coefficientReduced, quotationCollector);
        }

        /// <summary>
        /// This is the count divided by the size of the union: n1 + n2 counts the shared items
        /// twice, so count is subtracted once. With n1 = 4, n2 = 6 and count = 2, the result is 2 /
        /// 8 = 0.25.
        /// </summary>
        private double GetCoefficient(int n1, int n2, int count)
        {
            // A zero denominator, for example when both sides are empty, yields -1.0 as a marker
            // instead of a division by zero.
            if ((n1 + n2 - count) == 0)
            {
                return -1.0;
            }
            return Convert.ToDouble(count) / (n1 + n2 - count);
        }

        /// <summary>
        /// Determine whether or two quotation collections have overlapping quotations (read: one source quotation overlaps
        /// with one target quotation).
        /// </summary>
        /// <remarks>
        /// For bidirectional equality, the set intersection operation is tried first;
        /// only then is the overlapping cache consulted.
        /// </remarks>
        /// <param name="sourceGroups">First collection of quotations, grouped by document.</param>
        /// <param name="targetGroups">Second collection of quotations, grouped by document.</param>
        /// <returns>True if any quotations from the source collection overlap with any from the target collection.</returns>
        private bool AnyOverlaps(IEnumerable<IGrouping<Source, Quotation>> sourceGroups, IEnumerable<IGrouping<Source, Quotation>> targetGroups)
        {
            bool result = false;

            // Documents are searched in parallel. The first match stops the whole loop.
            Parallel.ForEach(sourceGroups, (sourceGroup, state) =>
            {
                // The per-document cache is fetched once per source document, not once per
                // quotation.
                var sourceCache = OverlappingCache.GetOverlappingCache(sourceGroup.Key);

                foreach (var targetGroup in targetGroups)
                {
                    // only ever need to look within the same document
                    if (sourceGroup.Key == targetGroup.Key)
                    {
                        // The standard intersection operation is fast for bidirectional equality.
                        if (sourceGroup.Intersect(targetGroup).Any())
                        {
                            result = true;
                            state.Stop();
                            return;
                        }

                        // no dice earlier? Go to the overlap cache and find any quotations we're expecting...
                        foreach (var quotation in sourceGroup)
                        {
                            // The check lets this worker quit promptly once another document has
                            // already found a match.
                            if (state.IsStopped)
                            {
                                return;
                            }

                            var overlappingQuotes = sourceCache.GetOverlapping(quotation);

                            if (targetGroup.Intersect(overlappingQuotes).Any())
                            {
                                result = true;
                                state.Stop();
                                return;
                            }
                        }

                    }
                }
            });

            return result;
        }
    }
}
