/*
 * Creates an ad hoc network view from a set of entities and registers it among the project's ad
 * hoc network views. The public constructor drops nulls, replaces each link with the entities it
 * connects and places the entities on a diagonal in EntityMap. A lone entity also sets the
 * neighbor import option. Execution adds that lone entity's neighbors, and a folder's entries,
 * then lays out the combined set again, names the view and creates one node per map entry with
 * increasing order. Checks for deleted entities run both at construction and during execution.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.NetworkEditor;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Internals;
using System.Windows;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews
{
    public class CreateAdHocNetworkViewAction : ProjectBusinessAction<NetworkView, NoExecuteParameters>
    {
        #region Demp AdHocNetworkView (Ahsolete)

        private static readonly object AddHocNetworkViewAddedTransctionResourceKey = new object();

        class AddHocNetworkView : IProjectLibraryRelatedObject
        {
            public AddHocNetworkView(ProjectLibrary library)
            {
                Library = library;
            }

            public ProjectLibrary Library { get; }

            ProjectLibrary IProjectLibraryRelatedObject.LastLibrary => Library;
        }

        #endregion

        #region Properties & Fields

        /// <summary>
        /// This private chaining constructor starts with an empty map, which Distribute fills
        /// later.
        /// </summary>
        private CreateAdHocNetworkViewAction(ProjectSession session) : this(new Dictionary<Entity, Point>(), session)
        {
        }

        private CreateAdHocNetworkViewAction(IDictionary<Entity, Point> entityMap, ProjectSession session) : base(session)
        {
            EntityMap = entityMap;
            SanityCheckDiagnostics.CheckNotDeleted(EntityMap?.Keys);
        }

        public CreateAdHocNetworkViewAction(IEnumerable<Entity> entities, ProjectSession session) : this(session)
        {
            // Nulls are removed and the set drops duplicates before links are replaced and
            // positions are assigned.
            Entities = new HashSet<Entity>(entities.ExceptNulls());
            ComputeLinks(Entities);
            Distribute(Entities);
            SanityCheckDiagnostics.CheckNotDeleted(EntityMap?.Keys);
            SanityCheckDiagnostics.CheckNotDeleted(Entities);

            // With exactly one entity, neighbors with a code reference are imported at execution;
            // otherwise the option keeps its default value.
            if (Entities.Count == 1)
            {
                ImportNeighborsOption = NeighborhoodOption.AllNeighborsWithCodeReference;
            }
        }

        
        /// <summary>
        /// Maps each entity to its initial node position. Its keys are the entities that become
        /// nodes, and Distribute overwrites the position of any key it meets again.
        /// </summary>
        private readonly IDictionary<Entity, Point> EntityMap;

        private NeighborhoodOption ImportNeighborsOption;

        private HashSet<Entity> Entities { get; }

        protected override TransactionRequirementEnum TransactionRequirement
        {
            get
            {
                return TransactionRequirementEnum.Requires;
            }
        }


        #endregion

        protected override NetworkView InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // When a work unit is given, its sanity check is always turned off for ad hoc view
            // creation, whatever the entities.
            if (executeParameters.WorkUnit != null)
            {
                executeParameters.WorkUnit.RequestedSanityCheck = Core.WorkUnit.SanityCheck.None;
            }

            SanityCheckDiagnostics.CheckNotDeleted(EntityMap?.Keys);
            SanityCheckDiagnostics.CheckNotDeleted(Entities);

            var list = new HashSet<Entity>();

            string name = null;

            // Neighbor expansion happens only for a single mapped entity. The name is taken before
            // the expansion adds more keys, so the view is named after that entity and not after
            // its neighbors.
            if (EntityMap.Count == 1)
            {
                foreach (var entity in EntityMap.Keys)
                {
                    list.UnionWith(entity.CollectNeighbors(ImportNeighborsOption));
                    if (entity is Folder folder)
                    {
                        list.UnionWith(folder.Entries);
                    }
                }

                name = CreateNetworkViewName(EntityMap.Keys.ToArray());
            }

            // The original keys are added to the set, so the starting entity keeps a node even if
            // it is not among its own neighbors.
            list.UnionWith(EntityMap.Keys);

            // Every entity, including those already mapped, gets a fresh diagonal position in the
            // set's enumeration order.
            Distribute(list.ExceptNulls());

            var entities = EntityMap.Keys.ToArray();

            // With several entities no name was set above, so the name is built from all mapped
            // entities.
            name = name ?? CreateNetworkViewName(entities);

            SanityCheckDiagnostics.CheckNotDeleted(EntityMap?.Keys);
                
            var view = new NetworkView(name, Owner, Author, RouteType.Linear);

            // Node order starts at 1 and follows the map's key enumeration; three keys get orders
            // 1, 2 and 3.
            var order = 1;

            foreach (var entity in EntityMap.Keys)
            {
                var node = new NetworkViewNode(entity, EntityMap[entity], order++);
                view.Nodes.Add(node);
            }

            CurrentProject.AdHocNetworkViews.Add(view);
            return view;
        }

        private string CreateNetworkViewName(Entity[] entities)
        {
            // A null or empty array yields the neutral default name.
            if (entities == null || entities.Count() == 0)
            {
                return "New Network".NlsNeutral();
            }

            EntityNamingRule rule = new EntityNamingRule(false, 100);

            if (entities.Length == 1)
            {
                rule.Name = entities.First().Format(EntityStringFormat.AdHocName);
                // The rule's ConformingName is returned rather than the raw formatted text, so the
                // name is adjusted to the rule before use.
                return rule.ConformingName;
            }

            // Several entities are joined with a comma and a space; names A and B give "A, B"
            // before the rule conforms the result.
            rule.Name = string.Join(", ".NlsNeutral(), entities.Select(e => e.Format(EntityStringFormat.AdHocName)));
            return rule.ConformingName;
        }

        #region Model positioning

        /// <summary>
        /// Compute initial position for each model.
        /// </summary>
        private void Distribute(IEnumerable<Entity> list)
        {
            // Positions start at (300, 200) and step by (40, 40); three entities get (300, 200),
            // (340, 240) and (380, 280).
            var position = new Point(300, 200);
            var movement = new Vector(40, 40);

            foreach (var item in list)
            {
                EntityMap[item] = position;
                position += movement;
            }
        }

        /// <summary>
        /// Replaces the links by the entities they connect.
        /// </summary>
        private void ComputeLinks(HashSet<Entity> entities)
        {
            // Links are first collected into an array, so the set can be changed while they are
            // iterated.
            var links = entities.Where(each => each.EntityType == EntityType.Link).ToArray();
            entities.ExceptWith(links);

            // The cast to Link rests on the EntityType filter above.
            foreach (Link link in links)
            {
                if (link != null)
                {
                    if (link.Source != null && link.Target != null)
                    {
                        entities.Add(link.Source);
                    }

                    entities.Add(link.Target);
                }
            }
        }


        #endregion
    }
}
