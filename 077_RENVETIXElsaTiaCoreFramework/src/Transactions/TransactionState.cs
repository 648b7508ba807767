namespace RENVETIX.ElsaTia.CoreFramework.Transactions
{
    /// <summary>
    /// Life cycle of a <see cref="Transaction"/>: Active, then Preparing and Prepared, then
    /// Committing and Committed, or Aborting and Aborted.
    /// </summary>
    public enum TransactionState
    {
        /// <summary>Accepts changes; the only state that can commit or abort.</summary>
        Active,

        /// <summary>Commit started: preparing handlers, conflict checks and enlistments' Prepare run.</summary>
        Preparing,

        /// <summary>Every enlistment voted to commit.</summary>
        Prepared,

        /// <summary>The changes are being committed.</summary>
        Committing,

        /// <summary>The changes are committed.</summary>
        Committed,

        /// <summary>The changes are being dropped.</summary>
        Aborting,

        /// <summary>The changes are dropped.</summary>
        Aborted
    }
}
