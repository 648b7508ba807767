#region Using Directives


#endregion

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos
{
	/// <summary>
	/// Creates a normal memo group.
	/// </summary>
	public class CreateNormalMemoGroupAction : CreateNormalGroupAction<MemoGroup, Memo, AddMemosToMemoGroupAction>
	{
		/// <summary>
		/// Creates an action to create a normal group.
		/// </summary>
		/// <param name="projectSession">The session containing the project.</param>
		public CreateNormalMemoGroupAction(ProjectSession projectSession)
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
            // The lambda reads the project's memo groups each time, so the uniqueness check always
            // sees the current set.
            return new UniqueNamingRule(() => CurrentProject.MemoGroups);
		}

		/// <summary>
		/// Creates the action to add memos to the memo group.
		/// </summary>
		/// <returns>The action to add memos to the memo group.</returns>
		protected override AddMemosToMemoGroupAction CreateAddItemsAction()
		{
			// Built with no group bound. The group is supplied once CreateGroup has run.
			return new AddMemosToMemoGroupAction(Session);
		}

		/// <summary>
		/// Creates the new group.
		/// </summary>
		/// <param name="executeParameters">The parameters for this execution.</param>
		/// <returns>The new group.</returns>
		protected override MemoGroup CreateGroup(BusinessActionExecuteParameters executeParameters)
		{
			// A null query makes this a normal memo group, and the rule's ConformingName keeps its
			// name unique.
			var group = new MemoGroup(Rule.ConformingName, null, CurrentUser, CurrentUser);
			CurrentProject.AddMemoGroup(group);

			return group;
		}
	}
}
