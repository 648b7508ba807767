#region Using Directives

using System.Collections.Generic;

#endregion

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews
{
	/// <summary>
	/// An action to take a snapshot from a network view group.
	/// Creates a new normal network view group with a name based on the original one,
	/// containing the same network views the original network view group contains at execution time.
	/// The original group remains unchanged.
	/// </summary>
	public class TakeSnapshotNetworkViewGroupAction : TakeSnapshotAction<NetworkViewGroup, NetworkView, AddNetworkViewsToNetworkViewGroupAction>
	{
		/// <summary>
		/// Creates an action to take a snapshot from a network view group.
		/// </summary>
		/// <param name="projectSession">The session containing the project.</param>
		/// <param name="group">The group from that the snapshot should be taken.</param>
		public TakeSnapshotNetworkViewGroupAction(ProjectSession projectSession, NetworkViewGroup group)
			: base(projectSession, group, new CreateNormalNetworkViewGroupAction(projectSession))
		{ }

		/// <summary>
		/// Copies the group's items to another group.
		/// </summary>
		/// <param name="targetGroup">The target group.</param>
		protected override void CopyItemsTo(NetworkViewGroup targetGroup)
		{
			// AllEntries is used, so a smart source group is frozen into explicit entries in the
			// new normal group.
			targetGroup.ExplicitEntries.AddRange(Group.AllEntries);
		}
	}
}
