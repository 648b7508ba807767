using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel
{
    /// <summary>
    /// Detaches an entity that is about to be deleted from the rest of the project: its links, the
    /// nodes that show it in network views and the global filters that name it. The delete actions
    /// call it within their own work unit, so the changes are undone together with the deletion.
    /// </summary>
    public class EntityDeleteHelper
    {
        private readonly ProjectSession Session;

        public EntityDeleteHelper(ProjectSession session)
        {
            Contract.RequiresNotNull(session, nameof(session));
            Session = session;
        }

        /// <summary>
        /// Deletes every incoming and outgoing link of the entity; the linked entities are marked as
        /// modified first, while the links still name them.
        /// </summary>
        public void RemoveLinks(Entity entity)
        {
            Contract.RequiresNotNull(entity, nameof(entity));

            foreach (var link in entity.IncomingLinks.Concat(entity.OutgoingLinks).ToArray())
            {
                link.Source?.RecordCodingModification();
                link.Target?.RecordCodingModification();
                link.Delete();
            }
        }

        /// <summary>
        /// Removes the nodes that show the entity from every network view that holds one.
        /// </summary>
        public void RemoveFromNetworkView(Entity entity, WorkUnit workUnit)
        {
            Contract.RequiresNotNull(entity, nameof(entity));

            var nodesByView = entity.NetworkViewNodes
                .Where(node => node.NetworkView != null)
                .GroupBy(node => node.NetworkView)
                .ToArray();

            foreach (var nodes in nodesByView)
            {
                new DeleteNetworkViewNodesAction(Session, nodes.Key, nodes.ToArray()).Execute(workUnit);
            }
        }

        /// <summary>
        /// Clears each global filter of the project whose term names the given object, so no filter
        /// refers to a deleted object.
        /// </summary>
        public void RemoveGlobalFilters(ProjectLibraryObject libraryObject, WorkUnit workUnit)
        {
            Contract.RequiresNotNull(libraryObject, nameof(libraryObject));

            var project = Session.Project;
            ClearIfContained(project.DocumentFilter, libraryObject);
            foreach (var part in project.QuotationFilter.Filters)
            {
                ClearIfContained(part, libraryObject);
            }
            ClearIfContained(project.QuotationFilter, libraryObject);
            ClearIfContained(project.TagFilter, libraryObject);
            ClearIfContained(project.MemoFilter, libraryObject);
            ClearIfContained(project.NetworkViewFilter, libraryObject);
        }

        private static void ClearIfContained<T>(Filters.Filter<T> filter, ProjectLibraryObject libraryObject) where T : ProjectLibraryObject
        {
            if (filter?.Criterion?.Term != null && filter.Criterion.Term.Contains(libraryObject))
            {
                filter.ClearFilterTerm();
            }
        }
    }
}
