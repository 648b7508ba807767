using RENVETIX.ElsaTia.Model.Core;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
    /// <summary>Captures all information about the merge of a particular entity.</summary>
    public class MergeResultDetail
    {
        /// <summary>The entity that has been merged.</summary>
        public ProjectLibraryObject MergeEntity { get; }
        /// <summary>Master entity's name (for display after merge).</summary>
        public string MasterName { get; }
        /// <summary>Secondary entity's name (for display after merge).</summary>
        public string SecendaryName { get; set; }
        /// <summary>How was the merge resolved (for display after merge).</summary>
        public ResolvedType Resolved { get; set; }
        /// <summary>Which properties had to be merged (due to conflict)?</summary>
        public List<MergedProperty> ModifiedProperties { get; private set; }

        /// <summary>Constructor.</summary>
        /// <param name="entity">Entity to merge.</param>
        /// <param name="name">Master entity name.</param>
        public MergeResultDetail(ProjectLibraryObject entity, string name)
        {
            // The resolution is left at its default here and set later through the property,
            // because a merged entity only learns its outcome after its conflicts are examined.
            this.MergeEntity = entity;
            this.MasterName = name;
            // The list starts empty and is never null.
            this.ModifiedProperties = new List<MergedProperty>();
        }

        /// <summary>Constructor for added or same entities.</summary>
        /// <param name="entity">Entity to merge.</param>
        /// <param name="resolved">Whether it will be just added or is already identical.</param>
        /// <param name="name">Master entity name.</param>
        public MergeResultDetail(ProjectLibraryObject entity, ResolvedType resolved, string name) : this(entity, name)
        {
            this.Resolved = resolved;
        }

        /// <summary>Add another property.</summary>
        /// <param name="property">The merged property to add to the list.</param>
        public void AddConflictType(MergedProperty property)
        {
            ModifiedProperties.Add(property);
        }

        /// <summary>Reset all property conflicts.</summary>
        public void FlushConflicts()
        {
            // This swaps in a new list rather than clearing the old one, so any caller still
            // holding the previous list keeps its entries.
            ModifiedProperties = new List<MergedProperty>();
        }
    }
}
