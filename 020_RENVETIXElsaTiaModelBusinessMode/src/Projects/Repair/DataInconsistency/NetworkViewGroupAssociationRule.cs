/*
 * Finds links between network views and network view groups whose view id or group id is not a
 * valid project object, and registers each such link in the context's missing-view or
 * missing-group list with a fixup delegate. A link with both ids invalid is registered in both
 * lists. When the fixup pass runs, each delegate resets the stored id property inside the repair
 * transaction and then attaches the resolved view or group.
 */
using System;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.DataInconsistency
{
    internal class NetworkViewGroupAssociationRule : RepairDataInconsistencyRule
    {
        /// <summary>
        /// Registers the NetworkView-group associations whose NetworkView or NetworkView group cannot be found in the project,
        /// so that they can be fixed up once the missing objects have been resolved.
        /// </summary>
        /// <param name="context">The repair context</param>
        public override void Examine(RepairDataContext context)
        {
            var groupNetworkViews = context.GetItems<NetworkViewGroupNetworkView>();

            foreach (var groupNetworkView in groupNetworkViews)
            {
                if (!context.IsValidObjectId<NetworkView>(groupNetworkView.NetworkViewId))
                    context.MissingNetworkViewAssociations.RegisterMissingObject(groupNetworkView.NetworkViewId, groupNetworkView, FixNetworkViewAssociation);

                if (!context.IsValidObjectId<NetworkViewGroup>(groupNetworkView.NetworkViewGroupId))
                    context.MissingNetworkViewGroupAssociations.RegisterMissingObject(groupNetworkView.NetworkViewGroupId, groupNetworkView, FixNetworkViewGroupAssociation);
            }
        }

        private void FixNetworkViewAssociation(ProjectLibraryObject obj, NetworkView view, RepairDataContext context)
        {
            var groupNetworkView = (NetworkViewGroupNetworkView)obj;

            // The fixup pass hands over the registration's resolved object, which stays null when
            // nothing was resolved, so SetNetworkView can receive null.
            NetworkViewGroupNetworkView.Properties.NetworkViewIdProperty.SetValue(groupNetworkView, context.Transaction, Guid.Empty);

            groupNetworkView.SetNetworkView(view);
        }

        private void FixNetworkViewGroupAssociation(ProjectLibraryObject obj, NetworkViewGroup group, RepairDataContext context)
        {
            var groupNetworkView = (NetworkViewGroupNetworkView)obj;

            // Same steps for the group side of the link.
            NetworkViewGroupNetworkView.Properties.NetworkViewGroupIdProperty.SetValue(groupNetworkView, context.Transaction, Guid.Empty);

            groupNetworkView.SetNetworkViewGroup(group);
        }
    }
}
