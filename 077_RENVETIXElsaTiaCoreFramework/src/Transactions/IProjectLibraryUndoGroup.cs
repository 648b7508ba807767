namespace RENVETIX.ElsaTia.CoreFramework.Transactions
{
    /// <summary>
    /// An undo group that knows, while its undo runs, which objects the undo adds to or removes from
    /// the database.
    /// </summary>
    public interface IProjectLibraryUndoGroup
    {
        /// <summary>
        /// True when the running undo deletes <paramref name="obj"/> from the database.
        /// </summary>
        bool IsObjectToBeDeletedFromDatabase(object obj);

        /// <summary>
        /// True when the running undo adds <paramref name="obj"/> to the database.
        /// </summary>
        bool IsObjectToBeAddedToDatabase(object obj);
    }
}
