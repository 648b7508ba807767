#region Using Directives
#endregion
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos
{
	/// <summary>
	/// An action to duplicate a memo group.
	/// Creates a new group with a unique name based on the original one,
	/// containing the same memos the original memo group contains at execution time.
	/// The original group remains unchanged.
	/// </summary>
	public class DuplicateMemoGroupAction : DuplicateGroupAction<MemoGroup, Memo, AddMemosToMemoGroupAction>
	{
		/// <summary>
		/// Creates an action to to duplicate a memo group.
		/// </summary>
		/// <param name="projectSession">The session containing the project.</param>
		public DuplicateMemoGroupAction(ProjectSession projectSession)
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
            return new UniqueNamingRule(() => CurrentProject.MemoGroups);
		}

		/// <summary>
		/// Creates the action to add memos to the memo group.
		/// </summary>
		/// <returns/>
		protected override AddMemosToMemoGroupAction CreateAddItemsAction()
		{
			return new AddMemosToMemoGroupAction(Session);
		}

        /// <summary>
        /// Creates the new group.
        /// </summary>
        /// <param name="executeParameters">The parameters for this execution.</param>
        /// <returns>The new group.</returns>
        protected override MemoGroup CreateGroup(BusinessActionExecuteParameters executeParameters)
        {
            // The original name is the starting point, and the rule then makes it unique among
            // memo groups.
            Rule.Name = OriginalGroup.Name;
            // The duplicate is created as a normal group. A query from the original is attached
            // afterwards in CopyQuery.
            var grp = new MemoGroup(Rule.EnsureNameToBeUnique(true), null, CurrentUser, CurrentUser);
            CurrentProject.AddMemoGroup(grp);

            return grp;
        }

		/// <summary>
		/// Copies the packed query from the original group to the duplicate.
		/// </summary>
		/// <param name="original">The original group.</param>
		/// <param name="dupllicated">The duplicated group.</param>
		protected override void CopyQuery(Group original, MemoGroup dupllicated)
		{
			// The packed storage is rebuilt against the current library, so the duplicate gets its
			// own query term.
			dupllicated.SetPackedTerm(null, original.PackedTerm.Storage, Session.CurrentLibrary);
		}
	}
}
