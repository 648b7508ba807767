namespace RENVETIX.ElsaTia.Model.Query
{
    /// <summary>
    /// provides an entity holding query results as a collection and providing change tracking functionality
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IQueryContext<T>
    {
        /// <summary>
        /// Holds the current result collection of the query.
        /// </summary>
        QueryCollection<T> AllQueryElements { get; }
        
        /// <summary>
        /// Registers this context's change dependencies with the given tracker.
        /// </summary>
        void TrackChanges(ChangeTracker tracker);
    }
}
