/*
 * Presents several object caches for one object type as a single read-only cache. CreateCache
 * keeps only the caches that implement IObjectCacheInternal<TObject> and returns null when none
 * do. Lookups ask each cache in order, enumeration concatenates their items, and load operations
 * gather every cache's items-for-load and hand them to ObjectRepository in one call.
 */
using System.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Collections;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.Internals
{
    internal class VirtualObjectCache<TObject> : IObjectCacheInternal<TObject> where TObject : ProjectLibraryObject
    {
        private readonly IObjectCacheInternal<TObject>[] Caches;

        internal static VirtualObjectCache<TObject> CreateCache(IEnumerable<ObjectCache> caches)
        {
            Contract.RequiresNotNull(caches, nameof(caches));
            // OfType is lazy, so the filtering runs once for Any and again when the constructor
            // copies the caches into an array.
            var validCaches = caches.OfType<IObjectCacheInternal<TObject>>();
            // No matching caches yields null rather than an empty cache, so callers must handle a
            // null result.
            if (!validCaches.Any()) { return null; }
            return new VirtualObjectCache<TObject>(validCaches);
        }

        private VirtualObjectCache(IEnumerable<IObjectCacheInternal<TObject>> caches)
        {
            Contract.RequiresNotNull(caches, nameof(caches));
            Caches = caches.ToArray();
        }

        /// <summary>
        /// Defaults to throwing when no cache holds the id.
        /// </summary>
        public TObject GetItem(Guid id) => GetItem(id, true);

        public TObject GetItem(Guid id, bool throwExceptionIfMissing)
        {
            // The first cache in array order that returns a non-null item wins, so if two caches
            // hold the same id, the earlier one's object is returned.
            foreach (var cache in Caches)
            {
                // Each inner cache is asked with throwing turned off, so a miss in one cache does
                // not stop the search through the rest.
                var result = ((IObjectCache<TObject>)cache).GetItem(id, false);
                if (result != null) { return result; }
            }
            // Reached only after every cache has returned null.
            if (throwExceptionIfMissing) { throw new ObjectCacheInconsistencyException(typeof(TObject), id); }
            return null;
        }

        /// <summary>
        /// Items from all caches are concatenated lazily without removing duplicates, and each
        /// enumeration queries the caches again.
        /// </summary>
        public IEnumerable<TObject> GetItems() => Caches.SelectMany(cache => ((IObjectCache<TObject>)cache).GetItems());

        public IEnumerable<TObject> GetItems(Transaction transaction) =>
            Caches.SelectMany(cache => ((IObjectCache<TObject>)cache).GetItems(transaction));

        public Type ObjectType => typeof(TObject);

        IEnumerable<TObject> IObjectCacheInternal<TObject>.GetItemsForLoad() =>
            Caches.SelectMany(cache => ((IObjectCacheInternal<TObject>)cache).GetItemsForLoad());

        /// <summary>
        /// Loads collections for the items of all caches in one ObjectRepository call, rather than
        /// once per cache.
        /// </summary>
        void IObjectCacheInternal<TObject>.LoadCollections(IOneToManyRelationDefinition relation) =>
            ObjectRepository.LoadCollections(relation,
                Caches.SelectMany(cache => ((IObjectCacheInternal<TObject>)cache).GetItemsForLoad()));

        void IObjectCacheInternal<TObject>.LoadJunctions(IManyToManyRelationDefinition relation) =>
            ObjectRepository.LoadJunctions(relation, Caches.SelectMany(cache => ((IObjectCacheInternal<TObject>)cache).GetItemsForLoad()));
    }
}
