#region Using Directives

using System.Collections.Generic;

#endregion

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews
{
	/// <summary>
	/// An action to remove network views from a network view group.
	/// </summary>
	public class RemoveNetworkViewsFromNetworkViewGroupAction : RemoveItemsFromGroupAction<NetworkViewGroup, NetworkView>
	{
		/// <summary>
		/// Creates an action to remove networks from a network view group.
		/// </summary>
		/// <param name="projectSession">The session containing the project.</param>
		/// <param name="group">The group to remove network views from.</param>
		public RemoveNetworkViewsFromNetworkViewGroupAction(ProjectSession projectSession, NetworkViewGroup group)
			: base(projectSession, group)
		{ }

		/// <summary>
		/// Gets the text to be displayed if an item is passed that is not in the group.
		/// </summary>
		protected override UiString ItemNotInGroupText { get { return UiStrings.RemoveNetworkViewsFromNetworkViewGroupAction__The_network_is_not_in_the_network_group〳Period〵.UiString(); } }

		/// <summary>
		/// Determines whether the group contains the passed item.
		/// </summary>
		/// <param name="item">The item to test for.</param>
		/// <returns></returns>
		protected override bool GroupContainsItem(NetworkView item)
		{
			// Only explicit entries count. An item that matches only through a smart query is
			// reported as not in the group.
			return Group.ExplicitEntries.Contains(item);
		}

		/// <summary>
		/// Removes the specified item from the group.
		/// </summary>
		/// <param name="item">The item to be removed from the group.</param>
		/// <returns></returns>
		protected override bool RemoveItemFromGroup(NetworkView item)
		{
			// The result of Remove tells the base action whether the item was actually removed.
			return Group.ExplicitEntries.Remove(item);
		}
	}
}
