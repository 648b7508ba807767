/*
 * Renumbers the Order of every node in a network view so the chosen nodes come first, from 1
 * upward, followed by all other nodes. Example: A,B,C,D with orders 1 to 4, moving C, gives C=1,
 * A=2, B=3, D=4.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.Core;
using static RENVETIX.ElsaTia.Model.Core.WorkUnit;

namespace RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews
{
    public class NetworkNodesMoveToBackAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
        private IEnumerable<CoreModel.NetworkViewNode> Nodes;
        private CoreModel.NetworkView NetworkView;

        public NetworkNodesMoveToBackAction(ProjectSession session, IEnumerable<CoreModel.NetworkViewNode> move,
            CoreModel.NetworkView view) : base(session)
        {
            Nodes = move;
            NetworkView = view;
        }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            var order = 1;
            // Except is lazy, so OrderdNodes is read only when the second loop runs, after the
            // moved nodes are renumbered. It also drops duplicates.
            var nodes = NetworkView.OrderdNodes.Except(Nodes);
            // Sorting by current Order keeps the moved nodes' relative stacking among themselves.
            foreach (var node in Nodes.OrderBy(n => n.Order))
            {
                node.Order = order;
                ++order;
            }

            foreach (var node in nodes)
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
