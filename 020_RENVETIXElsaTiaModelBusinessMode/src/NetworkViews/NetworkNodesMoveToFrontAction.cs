/*
 * Renumbers the Order of every node in a network view so the chosen nodes come last and get the
 * highest values. The other nodes keep their OrderdNodes sequence from 1. Example: A,B,C,D with
 * orders 1 to 4, moving B, gives A=1, C=2, D=3, B=4.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.Core;
using static RENVETIX.ElsaTia.Model.Core.WorkUnit;

namespace RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews
{
    public class NetworkNodesMoveToFrontAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
        private IEnumerable<CoreModel.NetworkViewNode> Nodes;
        private CoreModel.NetworkView NetworkView;

        public NetworkNodesMoveToFrontAction(ProjectSession session, IEnumerable<CoreModel.NetworkViewNode> move, CoreModel.NetworkView view)
            : base(session)
        {
            Nodes = move;
            NetworkView = view;
        }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            var order = 1;
            // Except is lazy, so OrderdNodes is enumerated only in the first loop, before any
            // Order changes here. It also drops duplicates.
            var nodes = NetworkView.OrderdNodes.Except(Nodes);
            foreach (var node in nodes)
            {
                node.Order = order;
                ++order;
            }

            // Moved nodes are numbered after all the others, sorted by their current Order so
            // their relative stacking holds.
            foreach (var node in Nodes.OrderBy(n => n.Order))
            {
                node.Order = order;
                ++order;
            }

            NetworkView.RecordModification(Session.CurrentUser);
            NetworkView.BeDirty();
            return true;
        }
    }
}
