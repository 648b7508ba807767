#region Using Directives

using System.Collections.Generic;
using System.Linq;

#endregion

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews
{
	/// <summary>
	/// An action to remove network view groups from the project.
	/// </summary>
	public class DeleteNetworkViewGroupsAction : DeleteGroupsAction<NetworkViewGroup>
	{
		/// <summary>
		/// Holds smart groups that are not themselves being deleted. Only these can block a
		/// deletion, because a smart group deleted in the same call cannot keep another group in
		/// use.
		/// </summary>
		private IEnumerable<NetworkViewGroup> SmartGroups;

		/// <summary>
		/// Creates an action to Delete network view records from the project.
		/// </summary>
		/// <param name="projectSession">The session containing the project.</param>
		/// <param name="groups">The groups to delete.</param>
		public DeleteNetworkViewGroupsAction(ProjectSession projectSession, IEnumerable<NetworkViewGroup> groups)
			: base(projectSession, groups)
		{
			var smartGroupsInDeleteList = groups.Where(g => g.IsSmart).ToList();
            var allSmart = CurrentProject.NetworkViewGroups.Where(t => t.IsSmart).ToList();
			// Except is deferred, but both of its inputs are lists materialised here, so the set
			// is fixed when the action is constructed, apart from smart groups kept at execution.
			SmartGroups = allSmart.Except(smartGroupsInDeleteList);
		}

		/// <summary>
		/// Checks the business rules.
		/// </summary>
		protected override void InternalCheckRules()
		{
			base.InternalCheckRules();

			// With no remaining smart groups, no group can be referenced by a query, so no check
			// is needed.
			if (!SmartGroups.Any())
			{
				return;
			}

			bool canBeDeleted = false;
			var smartGroups = new Dictionary<NetworkViewGroup, List<string>>();

			foreach (NetworkViewGroup group in Groups)
			{
				List<string> smartGroupsUsingGroup = SmartGroupNamesUsingGroup(group);
				if (smartGroupsUsingGroup.Count == 0)
				{
					// A single group that is free to delete is enough to let the action proceed.
					// The groups that are still in use are then skipped at execution time and are
					// not reported as errors.
					canBeDeleted = true;
				}
				else
				{
					smartGroups[group] = smartGroupsUsingGroup;
				}
			}

			if (canBeDeleted)
			{
				return;
			}

			foreach (KeyValuePair<NetworkViewGroup, List<string>> kvp in smartGroups)
			{
				// Errors are added only when every group is in use, one error per group, listing
				// the smart groups whose queries refer to it.
				ValidationErrors.Add(new GroupUsedInQueryError(kvp.Key.Name, kvp.Value));
			}
		}

		/// <summary>
		/// Removes the network view groups from the project.
		/// </summary>
		/// <param name="executeParameters">Additional execution parameters.</param>
		/// <returns><b>True</b> if the groups have been deleted without errors.</returns>
		protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			// A smart group that stays in the project keeps the groups its query uses.
			KeepSmartGroupsInUse(smart => SmartGroupNamesUsingGroup(smart).Count != 0,
				smart => SmartGroups = SmartGroups.Concat(new[] { smart }).ToList());

			foreach (NetworkViewGroup group in Groups)
			{
				// The check is repeated here because validation lets a mix of used and unused
				// groups through. Groups that are still in use go to NotDeletedGroups.
				if (SmartGroupNamesUsingGroup(group).Count == 0)
				{
					if (!group.IsSmart)
					{
						IEnumerable<NetworkView> networkViews = group.ExplicitEntries;
						// The entries are copied with ToArray before removal, so the remove action
						// does not enumerate the collection it is changing.
						new RemoveNetworkViewsFromNetworkViewGroupAction(Session, group) { Items = networkViews.ToArray() }.Execute(executeParameters.WorkUnit);
					}
					var helper = new EntityDeleteHelper(Session);
					// References in network views and global filters are removed before the group
					// leaves the project.
					helper.RemoveFromNetworkView(group, executeParameters.WorkUnit);
					helper.RemoveGlobalFilters(group, executeParameters.WorkUnit);

                    CurrentProject.NetworkViewGroups.Remove(group);
				}
				else
				{
					NotDeletedGroups.Add(group);
				}
			}
			return true;
		}

		/// <summary>
		/// Returns a list with the names all smart groups that use the given group.
		/// </summary>
		/// <param name="group">The named group.</param>
		/// <returns>List with the names all smart groups that use the given group</returns>
		protected List<string> SmartGroupNamesUsingGroup(NetworkViewGroup group)
		{
			var result = new List<string>();

			foreach (NetworkViewGroup g in SmartGroups)
			{
				// The match is made against each smart group's parsed query term, not against its
				// explicit entries.
				if (g.GetTerm().Contains(group))
				{
					result.Add(g.Name);
				}
			}

			return result;
		}
	}
}
