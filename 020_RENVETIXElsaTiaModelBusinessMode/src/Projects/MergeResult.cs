using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
    /// <summary>Collects all import entities and their state after the merge.</summary>
    public class MergeResult
    {
        /// <summary>Type of the merge entity.</summary>
        public MergeEntityType MergeEntityType { get; }
        /// <summary>Summary provides key merge figures.</summary>
        public MergeSummaryResult Summary { get; }
        /// <summary>Collects the details of the merge.</summary>
        public List<MergeResultDetail> Details { get; }

        /// <summary>Constructor for merge result.</summary>
        /// <param name="type">Entity type in conflict.</param>
        /// <param name="importEntityCount">How many entities to merge.</param>
        /// <param name="masterEntityCount">Number of master entities.</param>
        public MergeResult(MergeEntityType type, int importEntityCount, int masterEntityCount)
        {
            this.MergeEntityType = type;
            // The summary constructor takes master first, then import, the reverse of this
            // constructor's parameter order.
            this.Summary = new MergeSummaryResult(masterEntityCount, importEntityCount);
            this.Details = new List<MergeResultDetail>();
        }

        /// <summary>Adding merged entity to the result.</summary>
        /// <param name="detail">The detail to add.</param>
        public void AddDetail(MergeResultDetail detail)
        {
            // Every detail is counted exactly once: Added and Same have their own counters, and
            // any other resolution, including the default value, counts as merged.
            Details.Add(detail);
            if (detail.Resolved == ResolvedType.Added) Summary.EntityAdded();
            else if (detail.Resolved == ResolvedType.Same) Summary.EntitySame();
            else Summary.EntityMerged();
        }
    }
}
