/*
 * Result of a co-occurrence query between two entities: plain and clustered counts and
 * coefficients, plus the sets of co-occurring quotations. The parameterless form has zero counts
 * and an empty list, so IsCooccurring is false.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.Cooccurrence
{
    public class CooccurrenceValue
    {
        public int Count { get; internal set; }
        public double Coefficient { get; private set; }
        public int ClusteredCount { get; private set; }
        public double ClusteredCoefficient { get; private set; }
        public IReadOnlyCollection<HashSet<Quotation>> CoocurringQuotations { get; private set; }

        public CooccurrenceValue()
        {
            this.CoocurringQuotations = new List<HashSet<Quotation>>();
        }

        /// <summary>
        /// Arguments run count, clustered count, coefficient, clustered coefficient, unlike the
        /// property order, so swapped int or double arguments still compile.
        /// </summary>
        public CooccurrenceValue(int count, int clusteredCount, double coefficient, double clusteredCoefficient, IReadOnlyCollection<HashSet<Quotation>> quotations)
        {
            Count = count;
            ClusteredCount = clusteredCount;
            Coefficient = coefficient;
            ClusteredCoefficient = clusteredCoefficient;
            CoocurringQuotations = quotations;
        }

        public bool IsCooccurring => Count > 0;
    }
}
