#region Using Directives


#endregion

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews
{
	/// <summary>
	/// Creates a normal network view group.
	/// </summary>
	public class CreateNormalNetworkViewGroupAction : CreateNormalGroupAction<NetworkViewGroup, NetworkView, AddNetworkViewsToNetworkViewGroupAction>
	{
		/// <summary>
		/// Creates an action to create a normal group.
		/// </summary>
		/// <param name="projectSession">The session containing the project.</param>
		public CreateNormalNetworkViewGroupAction(ProjectSession projectSession)
			: base(projectSession)
		{ }

		/// <summary>
		/// Creates the rule to apply to the group name.
		/// </summary>
		/// <returns>
		/// The rule to apply to the group name.
		/// </returns>
		protected override UniqueNamingRule CreateNamingRule()
		{
            // The lambda reads the project's groups each time the rule is evaluated, so any group
            // added after construction still counts toward uniqueness.
            return new UniqueNamingRule(() => CurrentProject.NetworkViewGroups);
		}

		/// <summary>
		/// Creates the action to add network views to the network view group.
		/// </summary>
		/// <returns>The action to add network views to the network view group.</returns>
		protected override AddNetworkViewsToNetworkViewGroupAction CreateAddItemsAction()
		{
			// Built through the internal constructor with no group bound. The group is created
			// later, during execution.
			return new AddNetworkViewsToNetworkViewGroupAction(Session);
		}

		/// <summary>
		/// Creates the new group.
		/// </summary>
		/// <param name="executeParameters">The parameters for this execution.</param>
		/// <returns>The new group.</returns>
		protected override NetworkViewGroup CreateGroup(BusinessActionExecuteParameters executeParameters)
		{
			// A null query makes this a normal group. The name comes from the rule, so it is
			// already unique among network view groups.
			var grp = new NetworkViewGroup(Rule.ConformingName, null, CurrentUser, CurrentUser);
			// The group must be registered in the project before it is returned, so that the
			// add-items step and later naming checks can see it.
			CurrentProject.AddNetworkViewGroup(grp);

			return grp;
		}
	}
}
