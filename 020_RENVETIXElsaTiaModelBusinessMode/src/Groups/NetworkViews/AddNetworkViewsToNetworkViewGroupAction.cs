#region Using Directives


#endregion

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews
{
	/// <summary>
	/// An action to add network views to a network view group.
	/// </summary>
	public class AddNetworkViewsToNetworkViewGroupAction : AddItemsToGroupAction<NetworkViewGroup, NetworkView>
	{
		/// <summary>
		/// Creates a action to add network views to a network view group.	
		/// </summary>
		/// <param name="projectSession">The session containing the project.</param>
		/// <param name="group">The group to add network views to.</param>
		public AddNetworkViewsToNetworkViewGroupAction(ProjectSession projectSession, NetworkViewGroup group)
			: base(projectSession, group, false)
		{ }

		/// <summary>
		/// Creates a new instance of this class for session internal use.
		/// </summary>
		/// <param name="projectSession">The project session.</param>
		internal AddNetworkViewsToNetworkViewGroupAction(ProjectSession projectSession)
			: base(projectSession, null, true)
		{ }

		/// <summary>
		/// Gets the text to be displayed if the item is passed that already is in the group.
		/// </summary>
		protected override UiString ItemAlreadyInGroupText { get { return UiStrings.AddNetworkViewsToNetworkViewGroupAction__The_network_is_already_in_the_network_group〳Period〵.UiString(); } }

		/// <summary>
		/// Determines whether the group contains the passed item.
		/// </summary>
		/// <param name="item">The item to test for.</param>
		/// <returns></returns>
		protected override bool GroupContainsItem(NetworkView item)
		{
			// Only explicit entries are checked. An item that reaches the group through a query is
			// not treated as already present.
			return Group.ExplicitEntries.Contains(item);
		}

		/// <summary>
		/// Adds the specified item to the group.
		/// </summary>
		/// <param name="item">The item to be added to the group.</param>
		/// <returns></returns>
		protected override bool AddItemToGroup(NetworkView item)
		{
			// The Boolean result of Add is passed back to the base action, which uses it to tell
			// whether the item was actually added.
			return Group.ExplicitEntries.Add(item);
		}
	}
}
