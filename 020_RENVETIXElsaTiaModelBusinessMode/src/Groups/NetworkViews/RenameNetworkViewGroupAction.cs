#region Using Directives

using System.Linq;

#endregion

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews
{
	/// <summary>
	/// An action to rename a network view group.
	/// </summary>
	/// <remarks>
	/// The action renames a network view group in a thread safe way.
	/// </remarks>
	public class RenameNetworkViewGroupAction : RenameEntityAction<NetworkViewGroup>
	{
		/// <summary>
		/// Creates an action to rename a network view group.
		/// </summary>
		/// <param name="projectSession">The session containing the project.</param>
		/// <param name="group">The group to rename.</param>
		public RenameNetworkViewGroupAction(ProjectSession projectSession, NetworkViewGroup group)
			: base(projectSession, group)
		{ }

		/// <summary>
		/// Creates the rule to apply to the group name.
		/// </summary>
		/// <returns>
		/// The rule to apply to the group name.
		/// </returns>
		protected override EntityNamingRule CreateNamingRule()
		{
			// The group being renamed is left out of the comparison, so keeping its current name
			// does not count as a clash.
			return new UniqueNamingRule(() => CurrentProject.NetworkViewGroups.Where(grp => grp != Entity));
		}
	}
}
