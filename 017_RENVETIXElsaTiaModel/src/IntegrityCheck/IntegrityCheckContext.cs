/*
 * Runs integrity checks over the objects held in a project library's object caches and collects
 * the failures found, grouped by object type and then by object. A static entry builds a fresh
 * context for the session's current library. Depending on the check type, that context runs a data
 * pass, a model pass or both; each pass walks the caches in parallel inside the caller's ambient
 * transaction and asks each object to check itself against the context. Those object checks call
 * back into the context's Check helpers, which record failures through ReportFailure. The model
 * pass first visits the project to learn which objects are reachable, so the reachability queries
 * and deleted-reference checks have data. Failures are then turned into result arrays, and a
 * helper unpacks a packed integer describing an earlier check.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.Visiting;

namespace RENVETIX.ElsaTia.Model.IntegrityCheck
{
	/// <summary>
	/// Holds the shared state for one integrity run; the constructor is private, and the static
	/// CheckIntegrity creates a new instance for every call.
	/// </summary>
	internal class IntegrityCheckContext
	{
	    /// <summary>
	    /// Maps each id seen by CheckId to the first object carrying it and, once a duplicate
	    /// appears, to the later objects with the same id.
	    /// </summary>
	    private readonly ConcurrentDictionary<Guid, ObjectIdInfo> ObjectIdMap = new ConcurrentDictionary<Guid, ObjectIdInfo>();
	    /// <summary>
	    /// Failures are keyed first by the runtime type of the failing object and then by the
	    /// object itself; GetResults turns this map directly into the result arrays.
	    /// </summary>
	    private readonly ConcurrentDictionary<Type, ConcurrentDictionary<ProjectLibraryObject, List<IntegrityCheckFailure>>> Failures = new ConcurrentDictionary<Type, ConcurrentDictionary<ProjectLibraryObject, List<IntegrityCheckFailure>>>();
		internal readonly ProjectSession Session;
		internal readonly ProjectLibrary Library;
	    private readonly ObjectRepository ObjectRepository;
	    /// <summary>
	    /// Only caches that are ObjectCache instances are kept; this filtered array is what both
	    /// passes iterate and what the progress total counts.
	    /// </summary>
	    private readonly ObjectCache[] ObjectCaches;
	    /// <summary>
	    /// Set by every ReportFailure call; the DataThenModelIntegrity case reads it to decide
	    /// whether the model pass runs.
	    /// </summary>
	    private bool HadFailure = false;
	    /// <summary>
	    /// Stays null until the model pass has visited the project; while it is null, both
	    /// reachability queries return false.
	    /// </summary>
	    private ProjectVisitResult ReachableObjects;

		private IntegrityCheckContext(ProjectSession session)
		{
		    Contract.RequiresNotNull(session, "session");

			Session = session;
            Library = session.CurrentLibrary;
		    ObjectRepository = session.CurrentLibrary.Repository;
			// The repository is cast to its diagnostics interface only to reach the list of
			// caches.
			ObjectCaches = ((IObjectRepositoryDiagnostics) ObjectRepository).ObjectCaches.OfType<ObjectCache>().ToArray();
		}

		internal static IntegrityCheckResult[] CheckIntegrity(ProjectSession session, IntegrityCheckResult.IntegrityCheckType type, IWorkClient workClient)
		{
			var ctx = new IntegrityCheckContext(session);
			// A null work client is replaced, so the passes can report progress and poll
			// cancellation without null checks.
			return ctx.CheckIntegrity(type, workClient ?? new NullWorkClient());
		}

		private IntegrityCheckResult[] CheckIntegrity(IntegrityCheckResult.IntegrityCheckType type, IWorkClient workClient)
		{
			// Starts the run with no recorded ids or failures, so the results reflect only this
			// run.
			ObjectIdMap.Clear();
			Failures.Clear();

			// Progress counts one step per cached object and pass; for example, caches holding 300
			// and 200 objects give 500, doubled below to 1000 when both passes may run.
			var total = ObjectCaches.Sum(cache => ((IObjectCacheDiagnostics) cache).ObjectCount);
		    if (type == IntegrityCheckResult.IntegrityCheckType.DataAndModelIntegrity || type == IntegrityCheckResult.IntegrityCheckType.DataThenModelIntegrity)
		    {
                total *= 2;
		    }
			workClient.SetProgress(0, total, 0);

		    if (workClient.IsCancelable)
		    {
		        workClient.IsCancelEnabled = true;
		    }

		    // DataThenModelIntegrity runs the model pass only if the data pass reported nothing,
		    // while the default case (DataAndModelIntegrity) runs both passes unconditionally.
		    switch (type)
		    {
		        case IntegrityCheckResult.IntegrityCheckType.DataIntegrityOnly:
                    CheckDataIntegrity(workClient);
		            break;
		        case IntegrityCheckResult.IntegrityCheckType.ModelIntegrityOnly:
                    CheckModelIntegrity(workClient);
                    break;
		        case IntegrityCheckResult.IntegrityCheckType.DataThenModelIntegrity:
                    CheckDataIntegrity(workClient);
		            if (!HadFailure)
		            {
                        CheckModelIntegrity(workClient);
		            }
		            break;
                default:
                    CheckDataIntegrity(workClient);
                    CheckModelIntegrity(workClient);
                    break;
            }

            return GetResults();
		}

	    private void CheckDataIntegrity(IWorkClient workClient)
	    {
            // The data pass counts on from the current progress value; this local counter is
            // shared by all parallel workers and is advanced with Interlocked.
            var progress = (int)workClient.ProgressValue;
            // The ambient transaction is captured on the calling thread and re-entered in each
            // worker, so every cache is read within the caller's transaction.
            var transaction = TransactionManager.AmbientTransaction;

            // Caches are processed in parallel, but the objects within one cache are checked one
            // after another. Cancellation is polled before each cache and before each object, so a
            // cancelled run still returns the failures recorded so far.
            ObjectCaches.AsParallel().ForAll(cache =>
            {
                if (workClient.IsCanceled)
                {
                    return;
                }

                TransactionManager.ExecuteWithinTransaction(transaction, (na) =>
                {
                    workClient.StatusText = string.Format("Checking {0} Integrity...".NlsNeutral(), Model.Core.Diagnostics.NameResolver.GetName(cache.ObjectType)).UiString();

                    foreach (ProjectLibraryObject obj in ((IObjectCache<ProjectLibraryObject>)cache).GetItems(transaction))
                    {
                        if (workClient.IsCanceled)
                        {
                            return;
                        }
                        try
                        {
                            // An exception from an object's own check becomes an Exception failure
                            // carrying its message, and the loop moves on to the next object.
                            obj.CheckDataIntegrity(this);
                        }
                        catch (Exception e)
                        {
                            ReportFailure(obj, IntegrityCheckFailureReason.Exception, e.Message);
                        }

                        // Progress advances for every object visited, including those whose check
                        // threw.
                        Interlocked.Increment(ref progress);
                        workClient.SetProgress(progress);
                    }
                });
            });
	    }

        private void CheckModelIntegrity(IWorkClient workClient)
	    {
            try
            {
                // The project is visited with a no-op callback only to obtain the sets of objects
                // reachable through primary and secondary relations.
                ReachableObjects = Session.Project.Accept((item, referer) => { }, false);
            }
            catch (Exception ex)
            {
                // If the visit throws, the failure is recorded against the project and the pass
                // ends before any object is checked, leaving ReachableObjects null.
                ReportFailure(Session.Project, IntegrityCheckFailureReason.Exception, ex.Message);
                return;
            }

            var progress = (int)workClient.ProgressValue;
            var transaction = TransactionManager.AmbientTransaction;

            ObjectCaches.AsParallel().ForAll(cache =>
            {
                if (workClient.IsCanceled)
                {
                    return;
                }

                TransactionManager.ExecuteWithinTransaction(transaction, (na) =>
                {
                    workClient.StatusText = cache.ObjectType.Name.UiString();

                    foreach (ProjectLibraryObject obj in ((IObjectCache<ProjectLibraryObject>)cache).GetItems(transaction))
                    {
                        if (workClient.IsCanceled)
                        {
                            return;
                        }

                        var primaryReachable = ReachableObjects.VisitedPrimaryObjects.Contains(obj);
                        var secondaryReachable = ReachableObjects.VisitedSecondaryObjects.Contains(obj);

                        // Objects reachable through neither kind of relation are skipped entirely
                        // and do not advance progress.
                        if (primaryReachable || secondaryReachable)
                        {
                            try
                            {
                                // The primary flag is passed on so object checks can use it;
                                // CheckReferenceToDeletedObject passes immediately when it is
                                // false.
                                obj.CheckModelIntegrity(this, primaryReachable);
                                obj.CheckModelDeletedIntegrity(this, primaryReachable);
                            }
                            catch (Exception e)
                            {
                                ReportFailure(obj, IntegrityCheckFailureReason.Exception, e.Message);
                            }
                            workClient.SetProgress(workClient.ProgressValue + 1);
                        }
                    }
                });
            });
	    }

	    /// <summary>
	    /// True only if the model-pass visit reached obj through primary relations; false before
	    /// any visit has completed.
	    /// </summary>
	    internal bool IsObjectReachableTroughPrimaryRelations(ProjectLibraryObject obj)
	    {
	        Contract.RequiresNotNull(obj, "obj");

            // The null-conditional guards calls made before the model pass has set
            // ReachableObjects.
            return ReachableObjects?.VisitedPrimaryObjects.Contains(obj) ?? false;
	    }

        internal bool IsObjectReachableTroughSecondaryRelations(ProjectLibraryObject obj)
        {
            Contract.RequiresNotNull(obj, "obj");

            return ReachableObjects?.VisitedSecondaryObjects.Contains(obj) ?? false;
        }

        private IntegrityCheckResult[] GetResults()
		{
			// Builds one result per object type; the IntegrityCheckResult constructor drops
			// objects with no failures, and the Where then removes types left with none.
			return Failures.Select((pair1) =>
			                       new IntegrityCheckResult(pair1.Key, 
                                           pair1.Value.Select((pair2) => 
                                                new IntegrityCheckObjectResult(pair2.Key, pair2.Value))))
                           .Where((res) => res.FailedObjects.Length != 0).ToArray();
        }

		private void ReportFailure(ProjectLibraryObject obj, IntegrityCheckFailureReason failure, string additionalInfo)
		{
		    // GetOrAdd at both levels lets parallel workers create the type and object buckets on
		    // demand; each object's list collects every failure reported for it.
		    Failures.GetOrAdd(obj.GetType(), (na) => new ConcurrentDictionary<ProjectLibraryObject, List<IntegrityCheckFailure>>()).GetOrAdd(obj, (na) => new List<IntegrityCheckFailure>()).Add(new IntegrityCheckFailure(failure, additionalInfo));
		    HadFailure = true;
		}

        #region Convenient Functions
        /// <summary>
        /// Returns false for an empty id or for an id already seen in this run. On the first
        /// duplicate, both the first holder and the new object get a DuplicateId failure, and each
        /// later duplicate reports only itself; for example, three objects sharing one id yield
        /// three failures.
        /// </summary>
        internal bool CheckId(ProjectLibraryObject obj)
        {
            if (obj.Id.Equals(Guid.Empty))
            {
                ReportFailure(obj, IntegrityCheckFailureReason.EmptyId, null);
                return false;
            }

            bool isOk = true;
            // ObjectIdInfo is a struct, so the update delegate changes a copy and returns it, and
            // AddOrUpdate stores that returned copy.
            ObjectIdMap.AddOrUpdate(obj.Id, (id) => new ObjectIdInfo(obj), (id, info) =>
                                                                           {
                                                                               if (info.AdditionalObjects == null)
                                                                               {
                                                                                   info.AdditionalObjects = new List<ProjectLibraryObject>();
                                                                                   ReportFailure(info.PrimaryObject, IntegrityCheckFailureReason.DuplicateId, null);
                                                                               }

                                                                               info.AdditionalObjects.Add(obj);
                                                                               ReportFailure(obj, IntegrityCheckFailureReason.DuplicateId, null);
                                                                               isOk = false;
                                                                               return info;
                                                                           });
            return isOk;
        }

        internal bool CheckObjectLibrary(ProjectLibraryObject obj)
        {
            // Passes only when the object belongs to the current library of the session that
            // started the check.
            if (obj.Library == Library)
            {
                return true;
            }

            ReportFailure(obj, IntegrityCheckFailureReason.LibraryMismatch, null);
            return false;
        }

        internal bool CheckReferenceExists(ProjectLibraryObject obj, ProjectLibraryObjectReference reference, string relationName)
        {
            // An empty reference id counts as no reference and passes; otherwise the target must
            // be found in the cache for the reference's declared type.
            if (reference.ObjectId.Equals(Guid.Empty))
            {
                return true;
            }

            if (ObjectRepository.GetCache(reference.ObjectType).GetItem(reference.ObjectId, false) != null)
            {
                return true;
            }

            ReportFailure(obj, IntegrityCheckFailureReason.ObjectMissing, relationName);
            return false;
        }

        /// <summary>
        /// Works like CheckReferenceExists, except that the cache is chosen by the type argument
        /// rather than by a stored object type.
        /// </summary>
        internal bool CheckItemExists<TItem>(ProjectLibraryObject obj, Guid id, string relationName) where TItem : ProjectLibraryObject
        {
            if (id.Equals(Guid.Empty))
            {
                return true;
            }

            if (ObjectRepository.GetCache(typeof(TItem)).GetItem(id, false) != null)
            {
                return true;
            }

            ReportFailure(obj, IntegrityCheckFailureReason.ObjectMissing, relationName);
            return false;
        }

        /// <summary>
        /// CheckNotEmpty and CheckNullOrEmpty are mirror images, as are CheckNotNull and CheckNull;
        /// each failure records the property name as its detail.
        /// </summary>
        internal bool CheckNotEmpty(ProjectLibraryObject obj, string value, string propertyName)
        {
            if (!String.IsNullOrEmpty(value))
            {
                return true;
            }
            
            ReportFailure(obj, IntegrityCheckFailureReason.StringNullOrEmpty, propertyName);
            return false;
        }

        internal bool CheckNullOrEmpty(ProjectLibraryObject obj, string value, string propertyName)
        {
            if (String.IsNullOrEmpty(value))
            {
                return true;
            }

            ReportFailure(obj, IntegrityCheckFailureReason.StringNotNullOrEmpty, propertyName);
            return false;
        }

        internal bool CheckNotNull(ProjectLibraryObject obj, object value, string propertyName)
        {
            if (value != null)
            {
                return true;
            }

            ReportFailure(obj, IntegrityCheckFailureReason.ObjectNull, propertyName);
            return false;
        }

        internal bool CheckNull(ProjectLibraryObject obj, object value, string propertyName)
        {
            if (value == null)
            {
                return true;
            }

            ReportFailure(obj, IntegrityCheckFailureReason.ObjectNotNull, propertyName);
            return false;
        }

	    /// <summary>
	    /// Applies only to objects reachable through primary relations. A null reference, a node of
	    /// an ad-hoc network view, or a target that is itself reachable through primary relations
	    /// passes; anything else adds a ReferenceToDeletedObject failure naming the property.
	    /// </summary>
	    internal bool CheckReferenceToDeletedObject(ProjectLibraryObject obj, bool primaryRelationReachable, ProjectLibraryObject reference, string propertyName)
	    {
	        if (!primaryRelationReachable)
	        {
	            return true;
	        }

	        if (reference == null)
	        {
	            return true;
	        }

	        if (reference is NetworkViewNode)
	        {
	            var node = (NetworkViewNode) reference;
	            if (node.NetworkView?.IsAdHocNetwork ?? false)
	            {
	                return true;
	            }
	        }

            if (IsObjectReachableTroughPrimaryRelations(reference))
	        {
	            return true;
	        }

            ReportFailure(obj, IntegrityCheckFailureReason.ReferenceToDeletedObject, propertyName);
            return false;
	    }

        /// <summary>
        /// The collection form skips null entries and ad-hoc network nodes, and stops at the first
        /// unreachable reference, so one call adds at most one failure.
        /// </summary>
        internal bool CheckReferenceToDeletedObject(ProjectLibraryObject obj, bool primaryRelationReachable, IEnumerable<ProjectLibraryObject> references, string propertyName)
        {
            if (!primaryRelationReachable)
            {
                return true;
            }

            if (references == null)
            {
                return true;
            }

            foreach (var reference in references)
            {
                if (reference != null)
                {
                    if (reference is NetworkViewNode)
                    {
                        var node = (NetworkViewNode)reference;
                        if (node.NetworkView?.IsAdHocNetwork ?? false)
                        {
                            continue;
                        }
                    }

                    if (!IsObjectReachableTroughPrimaryRelations(reference))
                    {
                        ReportFailure(obj, IntegrityCheckFailureReason.ReferenceToDeletedObject, propertyName);
                        return false;
                    }
                }
            }

            return true;
        }

	    /// <summary>
	    /// Passes when at most one relation type has no name; with two or more, each unnamed type
	    /// gets a failure tagged with the category. The Where query is lazy, so it is evaluated
	    /// once for the count and again for the reporting loop.
	    /// </summary>
	    internal bool CheckRelationTypeNames(IEnumerable<RelationType> relationTypes, RelationCategory category)
	    {
	        var unnamed = relationTypes.Where(rt => String.IsNullOrEmpty(rt.Name));
	        if (unnamed.Count() > 1)
	        {
	            foreach (var rt in unnamed)
	            {
	                ReportFailure(rt, IntegrityCheckFailureReason.ReferenceToDeletedObject, category.ToString());
	            }

	            return false;
	        }

	        return true;
	    }

        /// <summary>
        /// A link with no project is reported as unmanaged.
        /// </summary>
        internal bool CheckUnmanagedLink(Link link)
        {
            if (link.Project == null)
            {
                ReportFailure(link, IntegrityCheckFailureReason.UnmanagedLink, null);
                return false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Per-id record used by CheckId; AdditionalObjects stays null until the first duplicate
        /// appears, which is how that first duplicate is told apart from later ones.
        /// </summary>
        private struct ObjectIdInfo
        {
            public ProjectLibraryObject PrimaryObject;
            public List<ProjectLibraryObject> AdditionalObjects;

            public ObjectIdInfo(ProjectLibraryObject obj)
            {
                PrimaryObject = obj;
                AdditionalObjects = null;
            }
        }
    }

    /// <summary>
    /// A single failure reason together with optional detail text, such as a property or relation
    /// name or an exception message.
    /// </summary>
    public struct IntegrityCheckFailure
	{
		public IntegrityCheckFailureReason Failure { get; }
		public string AdditionalInformation { get; }

		internal IntegrityCheckFailure(IntegrityCheckFailureReason failure, string info)
		{
			this.Failure = failure;
			this.AdditionalInformation = info;
		}
	}

    public class IntegrityCheckObjectResult
    {
        public ProjectLibraryObject Object { get; }
        public IntegrityCheckFailure[] Failures { get; }

        /// <summary>
        /// A null failure sequence becomes an empty array, so Failures is never null.
        /// </summary>
        internal IntegrityCheckObjectResult(ProjectLibraryObject obj, IEnumerable<IntegrityCheckFailure> failures)
        {
            Contract.RequiresNotNull(obj, "obj");

            Object = obj;
            if (failures != null)
            {
                Failures = failures.ToArray();
            }
            else
            {
                Failures = new IntegrityCheckFailure[] {};
            }
        }
    }

    public struct IntegrityCheckResult
	{
		public enum IntegrityCheckType
		{
            DataIntegrityOnly,
            ModelIntegrityOnly,
            DataThenModelIntegrity,
			DataAndModelIntegrity,

			/// <summary>
			/// Names callers use for the checks above; the sanity check of a session is the data
			/// check followed by the model check.
			/// </summary>
			DataIntegrity = DataIntegrityOnly,
			ModelIntegrity = ModelIntegrityOnly,
			SanityCheck = DataThenModelIntegrity,
		}

		public Type ObjectType { get; }
		public IntegrityCheckObjectResult[] FailedObjects { get; }

		/// <summary>
		/// Null entries and objects without failures are filtered out, and a null sequence gives an
		/// empty array.
		/// </summary>
		internal IntegrityCheckResult(Type type, IEnumerable<IntegrityCheckObjectResult> failedObjects)
		{
		    Contract.RequiresNotNull(type, "type");

			this.ObjectType = type;
            if (failedObjects != null)
            {
                FailedObjects = failedObjects.Where((res) => res != null && res.Failures.Length != 0).ToArray();
            }
            else
            {
                FailedObjects = new IntegrityCheckObjectResult[] {};
            }
		}

		/// <summary>
		/// Public entry point; the session must not be null, while a null work client is allowed.
		/// </summary>
		public static IntegrityCheckResult[] CheckIntegrity(ProjectSession session, IntegrityCheckType type, IWorkClient workClient)
		{
		    Contract.RequiresNotNull(session, "session");
		    return IntegrityCheckContext.CheckIntegrity(session, type, workClient);
		}
	}

    public static class IntegrityCheckResultHelper
    {
		/// <summary>
		/// Unpacks a 32-bit value: bits 0–3 hold the outcome, bits 4–7 the check type, bits 8–23
		/// the build and bits 24–31 the minor number. For example, 0x01020321 gives outcome 1, type
		/// 2 (DataThenModelIntegrity), build 0x0203 = 515 and minor 1.
		/// </summary>
		public static void GetLastCheckInfo(int check, out ProjectSession.IntegrityCheckOutcomeEnum outcome, out IntegrityCheckResult.IntegrityCheckType type, out int build, out int minor)
		{
		    outcome = (ProjectSession.IntegrityCheckOutcomeEnum) (check & 15);
		    type = (IntegrityCheckResult.IntegrityCheckType)((check >> 4) & 15);
			build = (int)((check >> 8) & 65535);
			minor = (int)((check >> 24) & 255);
		}
    }
}
