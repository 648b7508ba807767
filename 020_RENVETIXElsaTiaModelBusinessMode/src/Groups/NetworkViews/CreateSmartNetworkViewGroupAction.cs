#region Using Directives
#endregion

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews
{
	/// <summary>
	/// Creates a smart network view group.
	/// </summary>
	public class CreateSmartNetworkViewGroupAction : CreateSmartGroupAction<NetworkViewGroup, NetworkView>
	{
		/// <summary>
		/// Creates an action to create a smart network view group.
		/// </summary>
		/// <param name="projectSession">The session containing the project.</param>
		public CreateSmartNetworkViewGroupAction(ProjectSession projectSession)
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
            // Smart and normal network view groups share one namespace, so a smart group cannot
            // take the name of a normal one.
            return new UniqueNamingRule(() => CurrentProject.NetworkViewGroups);
		}

		/// <summary>
		/// Creates the new group.
		/// </summary>
		/// <param name="executeParameters">The parameters for this execution.</param>
		/// <param name="query">The query for the group.</param>
		/// <returns>The new group.</returns>
		protected override NetworkViewGroup CreateGroup(BusinessActionExecuteParameters executeParameters, TermComponent<NetworkView> query)
		{
			// Passing the query is what makes the group smart. Its members come from the query,
			// not from explicit entries.
			var grp = new NetworkViewGroup(Rule.ConformingName, query, CurrentUser, CurrentUser);
			CurrentProject.AddNetworkViewGroup(grp);

			return grp;
		}
	}
}
