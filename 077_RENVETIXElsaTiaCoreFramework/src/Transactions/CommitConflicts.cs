using System;

namespace RENVETIX.ElsaTia.CoreFramework.Transactions
{
    /// <summary>
    /// The kinds of conflict found when a transaction commits.
    /// </summary>
    [Flags]
    public enum CommitConflicts
    {
        /// <summary>No conflict.</summary>
        None = 0,

        /// <summary>An enlisted resource was modified by a concurrent commit.</summary>
        WriteConflict = 1,

        /// <summary>A resource the transaction depends on was modified by a concurrent commit.</summary>
        DependencyConflict = 2
    }
}
