/*
 * Holds the state shared by repair rules during one repair action: the session and its project,
 * the library's object repository read through the current transaction, and a cached visit of the
 * project graph. The visit sorts reached objects into a primary set and a secondary set. Rules
 * enumerate items from these sets and test membership. A rule that changes the graph calls
 * InvalidateReachableItems so the next query runs a fresh visit.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.Visiting;
using RENVETIX.ElsaTia.CoreFramework.Model;

using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.ModelInconsistency
{
    internal sealed class RepairModelContext
    {
        private readonly ObjectRepository ObjectRepository;

        internal readonly RepairProjectAction RepairAction;
        /// <summary>
        /// A settable field that GetAllItems passes to the repository cache on each call.
        /// </summary>
        internal Transaction Transaction;

        // we cache the reachable items
        private ProjectVisitResult ReachableItems;

        public ProjectSession Session
        {
            get { return RepairAction.Session; }
        }

        public RepairModelContext(RepairProjectAction action)
        {
            RepairAction = action;
            ObjectRepository = action.Session.CurrentLibrary.Repository;
        }

        public IEnumerable<TItem> GetPrimaryReachableItems<TItem>() where TItem : ProjectLibraryObject
        {
            var result = GetReachableItems();
            return result.VisitedPrimaryObjects.OfType<TItem>();
        }

        /// <summary>
        /// Primary objects come before secondary ones. The visit result is fetched when the method
        /// is called, not when the sequence is enumerated, so a later invalidation does not change
        /// a sequence already returned.
        /// </summary>
        public IEnumerable<TItem> GetAllReachableItems<TItem>() where TItem : ProjectLibraryObject
        {
            var result = GetReachableItems();
            return result.VisitedPrimaryObjects.OfType<TItem>()
                .Concat(result.VisitedSecondaryObjects.OfType<TItem>());
        }

        public IEnumerable<TItem> GetAllItems<TItem>() where TItem : ProjectLibraryObject
        {
            return ObjectRepository.GetCache<TItem>().GetItems(Transaction);
        }


        private ProjectVisitResult GetReachableItems()
        {
            if (ReachableItems == null)
            {
                // The visitor callback does nothing; only the returned visit result is used.
                ReachableItems = Session.Project.Accept((ProjectLibraryObject item, ProjectLibraryObject referer) => { }, false);
            }
            return ReachableItems;
        }


        // any reachability check must recompute a new reachable set, as the repair rules
        // change the reachability characteristic, possibly making more or less items reachable.
        // This method allows to ensure we have a precise view. A repair rule can simply decide to
        // call this method, if it makes sense.
        public void InvalidateReachableItems()
        {
            ReachableItems = null;
        }
                
        public bool IsPrimaryReachable(ProjectLibraryObject item)
        {
            if (item == null)
            {
                return false;
            }

            // After an invalidation, the next call runs a full new visit of the project.
            return GetReachableItems().VisitedPrimaryObjects.Contains(item);
        }

        public bool IsReachable(ProjectLibraryObject item)
        {
            if (item == null)
            {
                return false;
            }

            // An item counts as reachable when it is in either the primary or the secondary set.
            return GetReachableItems().VisitedPrimaryObjects.Contains(item) || GetReachableItems().VisitedSecondaryObjects.Contains(item);
        }        
    }
}
