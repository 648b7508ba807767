using System;

namespace RENVETIX.ElsaTia.CoreFramework.Transactions
{
    /// <summary>
    /// When a deferred event registered on a transaction runs. "Final" modes run at the root
    /// transaction and are handed outward from nested ones; "ToOuter" modes run at nested
    /// transactions only.
    /// </summary>
    [Flags]
    public enum DeferredEventMode
    {
        /// <summary>Runs when the transaction ends, whether it commits or aborts, at every level.</summary>
        Instant = 0,

        /// <summary>Runs after the transaction commits, at any level.</summary>
        AfterCommit = 1,

        /// <summary>Runs after the root transaction commits; nested transactions pass it outward.</summary>
        AfterCommitFinal = 2,

        /// <summary>Runs after a nested transaction commits into its outer one; dropped at the root.</summary>
        AfterCommitToOuter = 4,

        /// <summary>Runs after the transaction aborts, at any level.</summary>
        AfterAbort = 8,

        /// <summary>Runs after the root transaction aborts; nested transactions pass it outward.</summary>
        AfterAbortFinal = 16,

        /// <summary>Runs after a nested transaction aborts; dropped at the root.</summary>
        AfterAbortToOuter = 32,

        /// <summary>Runs once the transaction has ended, after a commit or an abort.</summary>
        AggregatePerTransaction = AfterCommit | AfterAbort
    }
}
