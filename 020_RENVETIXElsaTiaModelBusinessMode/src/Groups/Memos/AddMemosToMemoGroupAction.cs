#region Using Directives


#endregion

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos
{
	/// <summary>
	/// An action to add memos to a memo group.
	/// </summary>
	public class AddMemosToMemoGroupAction : AddItemsToGroupAction<MemoGroup, Memo>
	{
		/// <summary>
		/// Creates a action to add memos to a memo group.	
		/// </summary>
		/// <param name="projectSession">The session containing the project.</param>
		/// <param name="group">The group to add memos to.</param>
		public AddMemosToMemoGroupAction(ProjectSession projectSession, MemoGroup group)
			: base(projectSession, group, false)
		{ }

		/// <summary>
		/// Creates a new instance of this class for session internal use.
		/// </summary>
		/// <param name="projectSession">The project session.</param>
		internal AddMemosToMemoGroupAction(ProjectSession projectSession)
			: base(projectSession, null, true)
		{ }

		/// <summary>
		/// Gets the text to be displayed if the item is passed that already is in the group.
		/// </summary>
		protected override UiString ItemAlreadyInGroupText { get { return UiStrings.AddMemosToMemoGroupAction__The_memo_is_already_in_the_memo_group〳Period〵.UiString(); } }

		/// <summary>
		/// Determines whether the group contains the passed item.
		/// </summary>
		/// <param name="item">The item to test for.</param>
		/// <returns></returns>
		protected override bool GroupContainsItem(Memo item)
		{
			// Only explicit entries are checked. Items that match a smart query are not counted as
			// already in the group.
			return Group.ExplicitEntries.Contains(item);
		}

		/// <summary>
		/// Adds the specified item to the group.
		/// </summary>
		/// <param name="item">The item to be added to the group.</param>
		/// <returns></returns>
		protected override bool AddItemToGroup(Memo item)
		{
			// The result of Add reports to the base action whether the memo was actually added.
			return Group.ExplicitEntries.Add(item);
		}
	}
}
