using RENVETIX.ElsaTia.Model.Core;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.Query
{
    /// <summary>
    /// provides an entity holding query results as a collection and providing change tracking functionality
    /// where the element sets may change during the retrieval with the introduced diff being a superset of the diff before
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IRecursiveQueryContext<T> : IQueryContext<T>
    {
        /// <summary>
        /// The visited ids are shared along one retrieval, so a context reached again through a
        /// cycle can be told apart from a new one.
        /// </summary>
        ISet<T> GetElementsWithRecursionCheck(HashSet<Guid> visited);

        /// <summary>
        /// track changes in the element with recursion check
        /// </summary>
        /// <param name="tracker"></param>
        /// <param name="visited"></param>
        void TrackChanges(ChangeTracker tracker, HashSet<ProjectLibraryObject> visited);
    }
}
