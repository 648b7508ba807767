namespace RENVETIX.ElsaTia.CoreFramework.Transactions
{
    /// <summary>
    /// Which concurrent commits of other root transactions make a commit conflict.
    /// </summary>
    public enum ConflictDetectionLevel
    {
        /// <summary>No conflict checks; only the enlistments' Prepare can reject a commit.</summary>
        None,

        /// <summary>Conflict when a resource this transaction enlisted was also written by a concurrent commit.</summary>
        WriteWrite,

        /// <summary>
        /// As <see cref="WriteWrite"/>, and also when a resource this transaction read (registered as
        /// dependent) was written by a concurrent commit.
        /// </summary>
        WriteDependency
    }
}
