namespace RENVETIX.ElsaTia.CoreFramework.Transactions
{
    /// <summary>
    /// How far a transaction's reads are isolated from commits of other transactions.
    /// </summary>
    public enum ReadIsolationLevel
    {
        /// <summary>Reads see what other transactions have committed.</summary>
        ReadCommitted,

        /// <summary>
        /// Before another root transaction commits, each enlisted resource gets a read isolation
        /// copy, so reads stay as they were.
        /// </summary>
        ReadSerialized,

        /// <summary>The transaction runs as if no other ran beside it.</summary>
        Serializable
    }
}
