#region Using Directives
#endregion

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos
{
	/// <summary>
	/// Creates a smart memo group.
	/// </summary>
	public class CreateSmartMemoGroupAction : CreateSmartGroupAction<MemoGroup, Memo>
	{
		/// <summary>
		/// Creates an action to create a smart memo group.
		/// </summary>
		/// <param name="projectSession">The session containing the project.</param>
		public CreateSmartMemoGroupAction(ProjectSession projectSession)
			: base(projectSession)
		{ }

		#region Protected Methods

		/// <summary>
		/// Creates the rule to apply to the group name.
		/// </summary>
		/// <returns>
		/// The rule to apply to the group name.
		/// </returns>
		protected override UniqueNamingRule CreateNamingRule()
		{
            // Smart and normal memo groups share one name space.
            return new UniqueNamingRule(() => CurrentProject.MemoGroups);
		}

		/// <summary>
		/// Creates the new group.
		/// </summary>
		/// <param name="executeParameters">The parameters for this execution.</param>
		/// <param name="query">The query for the group.</param>
		/// <returns>The new group.</returns>
		protected override MemoGroup CreateGroup(BusinessActionExecuteParameters executeParameters, TermComponent<Memo> query)
		{
			// Supplying the query makes the group smart. It is registered in the project straight
			// away.
			var group = new MemoGroup(Rule.ConformingName, query, CurrentUser, CurrentUser);
			CurrentProject.AddMemoGroup(group);

			return group;
		}

		#endregion // Protected Methods
	}
}
