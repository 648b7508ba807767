#region Using Directives

using System.Collections.Generic;
using System.Linq;

#endregion

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos
{
	/// <summary>
	/// An action to remove memo groups from the project.
	/// </summary>
	public class DeleteMemoGroupsAction : DeleteGroupsAction<MemoGroup>
	{
		/// <summary>
		/// Holds smart memo groups that are not part of this deletion or are kept at execution.
		/// Only these can block deleting a group.
		/// </summary>
		private IEnumerable<MemoGroup> SmartGroups;

		/// <summary>
		/// Creates an action to Delete memo records from the project.
		/// </summary>
		/// <param name="projectSession">The session containing the project.</param>
		/// <param name="groups">The groups to delete.</param>
		public DeleteMemoGroupsAction(ProjectSession projectSession, IEnumerable<MemoGroup> groups)
			: base(projectSession, groups)
		{
			var smartGroupsInDeleteList = groups.Where(g => g.IsSmart).ToList();
            var allSmart = CurrentProject.MemoGroups.Where(t => t.IsSmart).ToList();
			SmartGroups = allSmart.Except(smartGroupsInDeleteList);
		}

		/// <summary>
		/// Checks the business rules.
		/// </summary>
		protected override void InternalCheckRules()
		{
			base.InternalCheckRules();

			// With no other smart groups left, no query can refer to the groups being deleted.
			if (!SmartGroups.Any())
			{
				return;
			}

			bool canBeDeleted = false;
			var smartGroups = new Dictionary<MemoGroup, List<string>>();

			foreach (MemoGroup group in Groups)
			{
				List<string> smartGroupsUsingGroup = SmartGroupNamesUsingGroup(group);
				if (smartGroupsUsingGroup.Count == 0)
				{
					// One free group is enough to pass validation. The errors below appear only
					// when every requested group is in use.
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

			foreach (KeyValuePair<MemoGroup, List<string>> kvp in smartGroups)
			{
				ValidationErrors.Add(new GroupUsedInQueryError(kvp.Key.Name, kvp.Value));
			}
		}

		/// <summary>
		/// Removes the memo groups from the project.
		/// </summary>
		/// <param name="executeParameters">Additional execution parameters.</param>
		/// <returns><b>True</b> if the groups have been deleted without errors.</returns>
		protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			bool deleted = false;
			// A smart group that stays in the project keeps the groups its query uses.
			KeepSmartGroupsInUse(smart => SmartGroupNamesUsingGroup(smart).Count != 0,
				smart => SmartGroups = SmartGroups.Concat(new[] { smart }).ToList());

			// Validation lets a mix of used and unused groups through, so groups that a remaining
			// smart group's query still uses are kept and go to NotDeletedGroups.
			foreach (MemoGroup group in Groups)
			{
				if (SmartGroupNamesUsingGroup(group).Count != 0)
				{
					NotDeletedGroups.Add(group);
					continue;
				}
				if (!group.IsSmart)
				{
					IEnumerable<Memo> memos = group.ExplicitEntries;
					// ToArray copies the entries first, so the remove action does not modify the
					// collection it reads from.
					new RemoveMemosFromMemoGroupAction(Session, group) { Items = memos.ToArray() }.Execute(executeParameters.WorkUnit);
				}
				var helper = new EntityDeleteHelper(Session);
				helper.RemoveFromNetworkView(group, executeParameters.WorkUnit);
				helper.RemoveGlobalFilters(group, executeParameters.WorkUnit);

                CurrentProject.MemoGroups.Remove(group);
				deleted = true;
			}

			if (deleted)
			{
				// The modification is recorded only once, and only when at least one group was
				// removed.
				CurrentProject.RecordModification(CurrentUser);
			}

			return true;
		}

		/// <summary>
		/// Returns a list with the names all smart groups that use the given group.
		/// </summary>
		/// <param name="group">The named group.</param>
		/// <returns>List with the names all smart groups that use the given group</returns>
		protected List<string> SmartGroupNamesUsingGroup(MemoGroup group)
		{
			var result = new List<string>();

			foreach (MemoGroup g in SmartGroups)
			{
				// The query term of each remaining smart group is searched for a reference to this
				// group.
				if (g.GetTerm().Contains(group))
				{
					result.Add(g.Name);
				}
			}

			return result;
		}
	}
}
