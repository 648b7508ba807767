using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
    /// <summary>Represents a conflict during the merge of two projects.</summary>
    public struct MergeConflict
    {
        /// <summary>Type of the entity in conflict.</summary>
        public EntityType EntityType;
        /// <summary>Master entity.</summary>
        public ProjectLibraryObject MasterEntity;
        /// <summary>Conflicting entity.</summary>
        public ProjectLibraryObject ImportEntity;
        /// <summary>Type of conflicting property.</summary>
        public MergeConflictType ConflictType;
        /// <summary>Conflict resolution approach.</summary>
        public ConflictType ResolveType;

        /// <summary>Constructor.</summary>
        /// <param name="type">Entity type in conflict.</param>
        /// <param name="master">The master entity.</param>
        /// <param name="import">The conflicting entity.</param>
        /// <param name="conflict">The conflict property.</param>
        /// <param name="resolve">The resolution option.</param>
        public MergeConflict(EntityType type, ProjectLibraryObject master, ProjectLibraryObject import, MergeConflictType conflict, ConflictType resolve)
        {
            // The struct keeps both entities side by side; the resolution choice travels with the
            // conflict and later picks which table cell is highlighted.
            this.EntityType = type;
            // Nothing here checks for null; GetTermsAndStyles renders a null side as an empty
            // string.
            this.MasterEntity = master;
            this.ImportEntity = import;
            this.ConflictType = conflict;
            this.ResolveType = resolve;
        }
    }
}
