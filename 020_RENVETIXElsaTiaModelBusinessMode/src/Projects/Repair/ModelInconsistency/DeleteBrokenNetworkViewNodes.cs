/*
 * Detaches each network view node whose entity id is empty or whose entity is not primary
 * reachable, and clears the entity of each node that has no network view id.
 */
using System;
using System.Linq;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.ModelInconsistency
{
    sealed class DeleteBrokenNetworkViewNodes : RepairModelInconsistencyRule
    {
        public override void Repair(RepairModelContext context)
        {
            // ToArray takes a snapshot, because the loop removes nodes from their views' Nodes
            // collections.
            foreach (var nvNode in context.GetAllReachableItems<NetworkViewNode>().ToArray())
            {
                if (nvNode.EntityId == Guid.Empty ||
                    !context.IsPrimaryReachable(nvNode.Entity))
                {
                    nvNode.NetworkView?.Nodes.Remove(nvNode);
                    nvNode.NetworkView = null;
                }

                if (nvNode.NetworkViewId == Guid.Empty)
                {
                    nvNode.Entity = null;
                }
            }
        }
    }
}
