using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.Cooccurrence
{
    /// <summary>
    /// Maps each quotation to the cluster of overlapping quotations it belongs to, and keeps the list of all clusters.
    /// </summary>
    internal class ClusteringQuotationCache : IEnumerable<ISet<Quotation>>
    {
        /// <summary>
        /// Every quotation in a cluster maps to the same set instance, so growing that set updates
        /// all of its members at once.
        /// </summary>
        private Dictionary<Quotation, HashSet<Quotation>> Cache = new Dictionary<Quotation, HashSet<Quotation>>();
        private List<HashSet<Quotation>> Clusters = new List<HashSet<Quotation>>();

        /// <summary>
        /// Merges the group into the first existing cluster found for any of its members, otherwise
        /// starts a new cluster. If members already belong to two different clusters, those
        /// clusters are not joined. Example: after {A,B} and {C,D}, adding {B,C} extends {A,B} to
        /// {A,B,C}, while C still maps to {C,D}. The sequence is enumerated several times, so it
        /// must yield the same items each time.
        /// </summary>
        public void Add(IEnumerable<Quotation> overlappingQuotations)
        {
            // First let's see if any cluster is already connected to a quotation 
            HashSet<Quotation> foundExistingCluster = null;
            foreach (Quotation q in overlappingQuotations)
            {
                if (Cache.ContainsKey(q))
                {
                    Cache[q].UnionWith(overlappingQuotations);
                    foundExistingCluster = Cache[q];
                    break;
                }
            }

            if (foundExistingCluster != null)
            {
                // The existing cluster was already updated with the new quotations in the loop above.
                // Now register the quotations that are not yet connected to any cluster.
                foreach (Quotation q in overlappingQuotations)
                {
                    if (!Cache.ContainsKey(q))
                    {
                        Cache[q] = foundExistingCluster;
                    }
                }
            }
            else // we didn't find the cluster.
            {
                // so let's make one.
                HashSet<Quotation> cluster = new HashSet<Quotation>();
                // The cluster is listed before it is filled; Count counts clusters, not
                // quotations.
                Clusters.Add(cluster);
                cluster.UnionWith(overlappingQuotations);
                foreach (Quotation q in overlappingQuotations)
                {
                    Cache[q] = cluster;
                }
            }
        }

        private IEnumerable<ISet<Quotation>> GetClusters()
        {
            return this.Clusters;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.Clusters.GetEnumerator();
        }

        public IEnumerator<ISet<Quotation>> GetEnumerator()
        {
            return GetClusters().GetEnumerator();
        }

        public int Count => Clusters.Count;
    }
}
