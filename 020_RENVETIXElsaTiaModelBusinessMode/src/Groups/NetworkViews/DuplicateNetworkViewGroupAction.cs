#region Using Directives
#endregion
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews
{
	/// <summary>
	/// An action to duplicate a network view group.
	/// Creates a new group with a unique name based on the original one,
	/// containing the same network views the original network view group contains at execution time.
	/// The original group remains unchanged.
	/// </summary>
	public class DuplicateNetworkViewGroupAction : DuplicateGroupAction<NetworkViewGroup, NetworkView, AddNetworkViewsToNetworkViewGroupAction>
	{
		/// <summary>
		/// Creates an action to duplicate a network view group.
		/// </summary>
		/// <param name="projectSession">The session containing the project.</param>
		public DuplicateNetworkViewGroupAction(ProjectSession projectSession)
			: base(projectSession)
		{ }

		/// <summary>
		/// Creates the rule to be applied to the group name.
		/// </summary>
		/// <returns> 
		/// The rule to be applied to the group name.
		/// </returns>
		protected override UniqueNamingRule CreateNamingRule()
		{
            return new UniqueNamingRule(() => CurrentProject.NetworkViewGroups);
		}

		/// <summary>
		/// Creates the action to add network views to the network view group.
		/// </summary>
		/// <returns/>
		protected override AddNetworkViewsToNetworkViewGroupAction CreateAddItemsAction()
		{
			return new AddNetworkViewsToNetworkViewGroupAction(Session);
		}

        /// <summary>
        /// Creates the new group.
        /// </summary>
        /// <param name="executeParameters">The parameters for this execution.</param>
        /// <returns>The new group.</returns>
        protected override NetworkViewGroup CreateGroup(BusinessActionExecuteParameters executeParameters)
        {
            // The original name is used as the starting point, and the rule makes it unique
            // against existing network view groups.
            Rule.Name = OriginalGroup.Name;
            // The duplicate starts as a normal group with a null query. A query, if any, is copied
            // afterwards in CopyQuery.
            var grp = new NetworkViewGroup(Rule.EnsureNameToBeUnique(true), null, CurrentUser, CurrentUser);
            CurrentProject.AddNetworkViewGroup(grp);

            return grp;
        }

		/// <summary>
		/// Copies the packed query from the original group to the duplicate.
		/// </summary>
		/// <param name="original">The original group.</param>
		/// <param name="dupllicated">The duplicated group.</param>
		protected override void CopyQuery(Group original, NetworkViewGroup dupllicated)
		{
			// Only the packed storage is passed on, so the query is rebuilt against the current
			// library instead of sharing the original's term object.
			dupllicated.SetPackedTerm(null, original.PackedTerm.Storage, Session.CurrentLibrary);
		}
	}
}
