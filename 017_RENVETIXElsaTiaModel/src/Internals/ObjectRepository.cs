/*
 * Holds one cache per registered object type and answers lookups for other types, such as abstract
 * base types, with virtual caches built from all registered caches. Virtual caches are memoized
 * per type and dropped whenever a new cache is registered, because the new cache may belong in
 * them. LoadObjects fills everything in a fixed order inside the database context's synchronized
 * block: objects first, then one-to-many and many-to-many relations in parallel, then cached
 * collections. Lookups and registration check disposal first, so after Dispose they throw
 * ObjectDisposedException.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Collections;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.Visiting;

namespace RENVETIX.ElsaTia.Model.Internals
{
	internal class ObjectRepository : IObjectRepositoryDiagnostics
	{
		/// <summary>
		/// Keyed by the exact object type given at registration. TryAdd rejects a second cache for
		/// the same type.
		/// </summary>
		private readonly ConcurrentDictionary<Type, ObjectCache> ObjectCaches;
		/// <summary>
		/// Memo of virtual caches per requested type. A null returned by the factory is stored as
		/// well, so a type with no matching cache keeps resolving to null until the next
		/// registration clears the map.
		/// </summary>
		private readonly ConcurrentDictionary<Type, IObjectCacheInternal<ProjectLibraryObject>> VirtualCaches;

		public readonly ProjectLibrary Library;
		internal readonly ProjectLibraryContext DbContext;

		public ObjectRepository(ProjectLibrary library, ProjectLibraryContext databaseContext)
		{
			Contract.RequiresNotNull(library, "library");
			Contract.RequiresNotNull(databaseContext, "databaseContext");

			ObjectCaches = new ConcurrentDictionary<Type, ObjectCache>();
			VirtualCaches = new ConcurrentDictionary<Type, IObjectCacheInternal<ProjectLibraryObject>>();

			Library = library;
			DbContext = databaseContext;
		}

		/// <summary>
		/// Creates the cache and registers it in one step. A second call for the same TObject
		/// throws ArgumentException from RegisterCache.
		/// </summary>
		public ObjectCache<TObject> CreateCache<TObject>(Func<ProjectLibraryContext, DbSet<TObject>> getDbSetFunction)
			where TObject : ProjectLibraryObject
		{
			Contract.RequiresNotNull(getDbSetFunction, "getDbSetFunction");

			var objectCache = new ObjectCache<TObject>(this, getDbSetFunction);

			RegisterCache(objectCache);

			return objectCache;
		}

		private void RegisterCache<TObject>(ObjectCache<TObject> objectCache)
			where TObject : ProjectLibraryObject
		{
			Contract.RequiresNotNull(objectCache, "objectCache");
			CheckDisposed();

			if (!ObjectCaches.TryAdd(typeof(TObject), objectCache))
			{
				throw new ArgumentException(string.Format("Object cache for type <{0}> is already registered.".NlsNeutral(), typeof(TObject)));
			}

			/* Clear the virtual cache because it may hold caches for a type of which a single instance
			 * has just been registered.
			 */
			VirtualCaches.Clear();
		}

		public IObjectCache<ProjectLibraryObject> GetCache(Type type)
		{
			return GetCacheInternal(type, true);
		}

		public IObjectCache<ProjectLibraryObject> GetCache(Type type, bool throwExceptionIfMissing)
		{
			return GetCacheInternal(type, throwExceptionIfMissing);
		}

		private IObjectCacheInternal<ProjectLibraryObject> GetCacheInternal(Type type, bool throwExceptionIfMissing)
		{
			CheckDisposed();

			// A cache registered for the exact type always wins. Only when that lookup finds
			// nothing is a virtual cache used.
			var result = (IObjectCacheInternal<ProjectLibraryObject>) GetFullCache(type, false);
			if (result != null)
			{
				return result;
			}

			// GetOrAdd may run the factory more than once under concurrent calls, but only one
			// result is stored and returned to all callers.
			result = VirtualCaches.GetOrAdd(type, t => CreateVirtualCache(t));

			if (throwExceptionIfMissing && (result == null))
			{
				throw new ArgumentOutOfRangeException(string.Format("No object cache is registered for type <{0}>.".NlsNeutral(), type));
			}

			return result;
		}

		private IObjectCacheInternal<ProjectLibraryObject> CreateVirtualCache(Type type)
		{
			CheckDisposed();
			// Bridges a runtime Type to generic code. For type X this closes VirtualCacheCreator<>
			// as VirtualCacheCreator<X>, instantiates it, and calls
			// VirtualObjectCache<X>.CreateCache over every registered cache through the
			// non-generic base. MakeGenericType throws if X does not derive from
			// ProjectLibraryObject.
			return ((VirtualCacheCreator) Activator.CreateInstance(typeof(VirtualCacheCreator<>).MakeGenericType(type))).
				CreateVirtualCache(ObjectCaches.Values);
		}

		public ObjectCache GetFullCache(Type type)
		{
			return GetFullCache(type, true);
		}

		public ObjectCache GetFullCache(Type type, bool throwExceptionIfMissing)
		{
			Contract.RequiresNotNull(type, "type");
			CheckDisposed();

			ObjectCache result = null;
			// TryGetValue leaves result null when the type has no registered cache.
			ObjectCaches.TryGetValue(type, out result);

			if (throwExceptionIfMissing && (result == null))
			{
				throw new ArgumentOutOfRangeException(string.Format("No object cache is registered for type <{0}>.".NlsNeutral(), type));
			}

			return result;
		}

		public IObjectCache<TObject> GetCache<TObject>()
			where TObject : ProjectLibraryObject
		{
			return GetCacheInternal<TObject>(true);
		}

		public IObjectCache<TObject> GetCache<TObject>(bool throwExceptionIfMissing)
			where TObject : ProjectLibraryObject
		{
			return GetCacheInternal<TObject>(throwExceptionIfMissing);
		}

		private IObjectCacheInternal<TObject> GetCacheInternal<TObject>(bool throwExceptionIfMissing)
			where TObject : ProjectLibraryObject
		{
			CheckDisposed();

			IObjectCacheInternal<TObject> result;
			// Abstract types skip the direct lookup and always resolve through a virtual cache.
			if (!typeof(TObject).IsAbstract)
			{
				result = GetFullCache<TObject>(false);
				if (result != null)
				{
					return result;
				}
			}

			// Both GetCacheInternal overloads key VirtualCaches by the same type and fill it via
			// VirtualObjectCache<T>.CreateCache, so an entry created by either overload serves the
			// other.
			result = (IObjectCacheInternal<TObject>) VirtualCaches.GetOrAdd(typeof(TObject), type => VirtualObjectCache<TObject>.CreateCache(ObjectCaches.Values));

			if (throwExceptionIfMissing && (result == null))
			{
				throw new ArgumentOutOfRangeException(string.Format("No object cache is registered for type <{0}>.".NlsNeutral(), typeof(TObject)));
			}

			return result;
		}

		public ObjectCache<TObject> GetFullCache<TObject>()
			where TObject : ProjectLibraryObject
		{
			return GetFullCache<TObject>(true);
		}

		public ObjectCache<TObject> GetFullCache<TObject>(bool throwExceptionIfMissing)
			where TObject : ProjectLibraryObject
		{
			CheckDisposed();

			ObjectCache result = null;
			ObjectCaches.TryGetValue(typeof(TObject), out result);

			// A missing entry casts to null. A registered entry always matches, because
			// RegisterCache keys it by typeof(TObject).
			var objectResult = (ObjectCache<TObject>) result;

			if (throwExceptionIfMissing && (objectResult == null))
			{
				throw new ArgumentOutOfRangeException(string.Format("No object cache is registered for type <{0}>.".NlsNeutral(), typeof(TObject)));
			}

			return objectResult;
		}

		/// <summary>
		/// Relation definitions are gathered from every model class and de-duplicated, so each
		/// relation is loaded once even if several classes list it.
		/// </summary>
		internal void LoadObjects(IObjectRepositoryLoadDiagnostics diagnostics)
		{
			var oneToManyCollections = AtlasModelDefinition.Current.Classes.SelectMany(cls => cls.OneToManyRelations.Values).Distinct().ToArray();
			var manyToManyCollections = AtlasModelDefinition.Current.Classes.SelectMany(cls => cls.ManyToManyRelations.Values).Distinct().ToArray();

			diagnostics?.Start(ObjectCaches.Values, oneToManyCollections, manyToManyCollections);

			DbContext.SynchronizedDo(() =>
			{
				bool databaseConnectionOpenedHere = false;
				// The connection is opened only if it was closed, and the flag makes the finally
				// block close only a connection this call opened. A connection that was already
				// open stays open.
				if (DbContext.Database.Connection.State == ConnectionState.Closed)
				{
					diagnostics?.OpeningDatabase();
					DbContext.Database.Connection.Open();
					databaseConnectionOpenedHere = true;
				}

				try
				{
					// Make sure that the database's model matches ours
					DbContext.Database.Initialize(false);

					ObjectCache.ExecuteLoading(() =>
					{
						// Load all objects
						foreach (var cache in ObjectCaches.Values)
						{
							diagnostics?.LoadingObjects(cache);

							// Explicitely ensure that all files are actually loaded.
							// If loading would be postponed later even then the conversion feature
							// (in version checking) may need files to access the underlying archive.
							// If a project has been somehow corrupted then we really need to make sure that this
							// works in order to present a valid error message to the user.
							cache.LoadObjects();
						}

						// Next load all relations
						oneToManyCollections.AsParallel().
							ForAll(relation =>
							{
								// Relations load only after every cache holds its objects, so the
								// parent objects they group by can be resolved. The loop runs on
								// several threads, so diagnostics and LoadRelation are called
								// concurrently.
								diagnostics?.LoadingRelation(relation);
								LoadRelation(relation);
							});
						manyToManyCollections.AsParallel().
							ForAll(relation =>
							{
								diagnostics?.LoadingRelation(relation);
								LoadRelation(relation);
							});

						// ...and finally cached collections which don't even use the database
						// Use AsParallel() as loading cached collections may take some time, too, and is thread-safe.
						ObjectCaches.AsParallel().
							ForAll(cache =>
							{
								diagnostics?.LoadingCachedCollections(cache.Value);
								cache.Value.LoadCachedCollections();
							});
					});
				}
				catch (AggregateException e)
				{
					// Parallel loading wraps failures in AggregateException. If every inner
					// exception is a LoadAbortException, the call returns normally and Completed
					// is still reported. Any other inner exception is rethrown inside a new
					// AggregateException.
					e.Handle(ex => ex is LoadAbortException);
				}
				finally
				{
					if (databaseConnectionOpenedHere)
					{
						DbContext.Database.Connection.Close();
					}
				}
			});

			diagnostics?.Completed();
		}

		/// <summary>
		/// Loads the relation through the cache of the child class, which may be virtual. If no
		/// cache covers that type, the relation is skipped silently.
		/// </summary>
		private void LoadRelation(IOneToManyRelationDefinition relation)
		{
			var cache = GetCacheInternal(relation.RelatedClass.Type, false);
			if (cache == null)
			{
				return;
			}

			cache.LoadCollections(relation);
		}

		internal static void LoadCollections<TItem>(IOneToManyRelationDefinition relation, IEnumerable<TItem> relatedItems)
			where TItem : ProjectLibraryObject
		{
			// Groups children by parent using reference identity, skipping null parents and any
			// deleted parent or child. Then each parent's collection receives its set in one call.
			// Example: A1 and A2 under P, plus B1 under a deleted Q, give P the set {A1, A2},
			// while Q's collection is never touched.
			var groupedRelations = new Dictionary<ProjectLibraryObject, HashSet<TItem>>(IdentityComparer<ProjectLibraryObject>.Default);
			foreach (var relatedItem in relatedItems)
			{
				var parentObject = (ProjectLibraryObject) relation.RelatedRelation.GetRelatedObject(relatedItem);
				if ((parentObject != null) && !parentObject.IsDeleted && !relatedItem.IsDeleted)
				{
					groupedRelations.GetOrAddValue(parentObject, _ => new HashSet<TItem>()).Add(relatedItem);
				}
			}

			foreach (var group in groupedRelations)
			{
				// The relation's collection is cast to ILoadableCollection<HashSet<TItem>>. Any
				// other collection type throws InvalidCastException here.
				var collection = (ILoadableCollection<HashSet<TItem>>) relation.GetRelatedObjects(group.Key);
				collection.LoadCollection(group.Value);
			}
		}

		private void LoadRelation(IManyToManyRelationDefinition relation)
		{
			var cache = GetCacheInternal(relation.JunctionClass.Type, false);
			if (cache == null)
			{
				return;
			}

			cache.LoadJunctions(relation);
		}

		internal static void LoadJunctions<TJunction>(IManyToManyRelationDefinition relation, IEnumerable<TJunction> junctionItems)
			where TJunction : ProjectLibraryObject
		{
			var groupedRelations = new Dictionary<ProjectLibraryObject, Dictionary<Guid, TJunction>>(IdentityComparer<ProjectLibraryObject>.Default);

			foreach (var junctionItem in junctionItems)
			{
				if (!IsJunctionValid(junctionItem))
				{
					continue;
				}

				var parentObject = (ProjectLibraryObject) relation.JunctionToLocalRelation.GetRelatedObject(junctionItem);
				if (parentObject == null)
				{
					continue;
				}

				var relatedObjectId = relation.JunctionToRelatedRelation.RelatedObjectIdProperty.GetValue(junctionItem);

				// Within one parent, junctions are keyed by the related object's id. Two valid
				// junctions linking the same parent to the same related object make Dictionary.Add
				// throw ArgumentException.
				groupedRelations.GetOrAddValue(parentObject, _ => new Dictionary<Guid, TJunction>()).Add(relatedObjectId, junctionItem);
			}

			foreach (var group in groupedRelations)
			{
				var collection = (ILoadableCollection<Dictionary<Guid, TJunction>>) relation.GetRelatedObjects(group.Key);
				collection.LoadCollection(group.Value);
			}
		}

		/// <summary>
		/// A JunctionEntity is judged only by IsReferredEntityDeleted, without its own IsDeleted
		/// flag. Any other junction object counts as valid unless it is itself deleted.
		/// </summary>
		private static bool IsJunctionValid(ProjectLibraryObject junctionObject)
		{
			var junctionEntity = junctionObject as JunctionEntity;
			if (junctionEntity == null)
			{
				return !junctionObject.IsDeleted;
			}

			return !junctionEntity.IsReferredEntityDeleted;
		}

		#region Disposal

		public bool IsDisposed { get; private set; }

		private void CheckDisposed()
		{
			if (IsDisposed)
			{
				throw new ObjectDisposedException("Object Repository".NlsNeutral());
			}
		}

		/// <summary>
		/// Repeated calls do nothing. The flag is set before the caches are disposed, so lookups
		/// made during teardown already throw. Every cache is disposed before both maps are
		/// cleared.
		/// </summary>
		internal void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}

			IsDisposed = true;
			foreach (var objectCache in ObjectCaches.Values)
			{
				objectCache.Dispose();
			}

			ObjectCaches.Clear();
			VirtualCaches.Clear();
		}

		#endregion

		#region Diagnostics

		/// <summary>
		/// Returns a snapshot array, so callers do not see caches registered later.
		/// </summary>
		IEnumerable<IObjectCacheDiagnostics> IObjectRepositoryDiagnostics.ObjectCaches =>
			ObjectCaches.Values.Cast<IObjectCacheDiagnostics>().ToArray();

		#endregion

		internal ProjectLibraryAnalysis GetLibraryAnalyzer(Project rootObject)
		{
			return new ProjectLibraryAnalysis(this, ObjectCaches.Values.ToArray(), rootObject);
		}

		/// <summary>
		/// This non-generic base lets CreateVirtualCache call generic code for a type known only at
		/// run time.
		/// </summary>
		private abstract class VirtualCacheCreator
		{
			public abstract IObjectCacheInternal<ProjectLibraryObject> CreateVirtualCache(IEnumerable<ObjectCache> caches);
		}

		private class VirtualCacheCreator<TObject> : VirtualCacheCreator
			where TObject : ProjectLibraryObject
		{
			public override IObjectCacheInternal<ProjectLibraryObject> CreateVirtualCache(IEnumerable<ObjectCache> caches)
			{
				return VirtualObjectCache<TObject>.CreateCache(caches);
			}
		}
	}
}
