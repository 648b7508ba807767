namespace RENVETIX.ElsaTia.CoreFramework.Transactions
{
    /// <summary>
    /// What a CommitConflict handler decides for the commit.
    /// </summary>
    public enum CommitConflictResolution
    {
        /// <summary>The transaction is aborted (the default).</summary>
        Abort,

        /// <summary>The transaction commits despite the conflict.</summary>
        ForceCommit
    }
}
