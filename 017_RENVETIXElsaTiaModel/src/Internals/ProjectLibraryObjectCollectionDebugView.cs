using System.Diagnostics;
using System.Linq;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.Internals
{
    /// <summary>
    /// What the debugger shows for a <see cref="ProjectLibraryObjectCollection{TItem}"/>: its items
    /// as a flat array instead of the collection's inner fields.
    /// </summary>
    /// <typeparam name="TItem">The entity type of the object collection.</typeparam>
    internal sealed class ProjectLibraryObjectCollectionDebugView<TItem> where TItem : ProjectLibraryObject
    {
        private readonly ProjectLibraryObjectCollection<TItem> Collection;

        public ProjectLibraryObjectCollectionDebugView(ProjectLibraryObjectCollection<TItem> collection)
        {
            Collection = collection;
        }

        /// <summary>
        /// The items of the collection, read through its enumerator.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        public TItem[] Items => Collection.ToArray();
    }
}
