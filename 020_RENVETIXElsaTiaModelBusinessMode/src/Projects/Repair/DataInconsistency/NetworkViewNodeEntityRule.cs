/*
 * Repair rule that finds network view nodes whose EntityId names no existing entity and registers
 * each one, with FixNodeEntity, in the context's missing-node-entity list. When that list is
 * resolved, the fix clears the stored Id inside the repair transaction, attaches the replacement
 * entity and detaches the node from its network view.
 */
using System;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.DataInconsistency
{
    internal class NetworkViewNodeEntityRule : RepairDataInconsistencyRule
    {
        public override void Examine(RepairDataContext context)
        {
            foreach(NetworkViewNode node in context.GetItems<NetworkViewNode>())
            {
                // An empty EntityId passes this check, so such nodes are never registered.
                if(!context.IsValidObjectId<Entity>(node.EntityId))
                {
                    context.MissingNodeEntities.RegisterMissingObject(node.EntityId, node, FixNodeEntity);
                }
            }
        }

        void FixNodeEntity(Core.ProjectLibraryObject obj, Entity entity, RepairDataContext context)
        {
            NetworkViewNode node = ((NetworkViewNode)obj);
            NetworkViewNode.Properties.EntityIdProperty.SetValue( node, context.Transaction, Guid.Empty);
            node.Entity = entity;
            node.NetworkView = null;
        }
    }
}
