#region Using Directives

using System.Collections.Generic;

#endregion

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos
{
	/// <summary>
	/// An action to remove memos from a memo group.
	/// </summary>
	public class RemoveMemosFromMemoGroupAction : RemoveItemsFromGroupAction<MemoGroup, Memo>
	{
		/// <summary>
		/// Creates an action to remove memos from a memo group.
		/// </summary>
		/// <param name="projectSession">The session containing the project.</param>
		/// <param name="group">The group to remove memos from.</param>
		public RemoveMemosFromMemoGroupAction(ProjectSession projectSession, MemoGroup group)
			: base(projectSession, group)
		{ }

		/// <summary>
		/// Gets the text to be displayed if an item is passed that is not in the group.
		/// </summary>
		protected override UiString ItemNotInGroupText { get { return UiStrings.RemoveMemosFromMemoGroupAction__The_memo_is_not_in_the_memo_group〳Period〵.UiString(); } }

		/// <summary>
		/// Determines whether the group contains the passed item.
		/// </summary>
		/// <param name="item">The item to test for.</param>
		/// <returns></returns>
		protected override bool GroupContainsItem(Memo item)
		{
			// Only explicit entries count. Memos that appear only through a query are reported as
			// not in the group.
			return Group.ExplicitEntries.Contains(item);
		}

		/// <summary>
		/// Removes the specified item from the group.
		/// </summary>
		/// <param name="item">The item to be removed from the group.</param>
		/// <returns></returns>
		protected override bool RemoveItemFromGroup(Memo item)
		{
			// The result of Remove lets the base action tell whether the memo was actually
			// removed.
			return Group.ExplicitEntries.Remove(item);
		}
	}
}
