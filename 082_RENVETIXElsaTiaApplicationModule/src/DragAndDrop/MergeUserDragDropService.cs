using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Services.DragDrop;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop
{
	/// <summary>
	/// Handles users dropped onto a user: the dropped users are merged into the target user.
	/// </summary>
	public class MergeUserDragDropService : UserDragDropService
	{
		public MergeUserDragDropService(ProjectUiSession session) : base(session)
		{ }

		protected override ServiceMerit InternalQueryMerit(UserDragDropService.Parameters parameters)
		{
			// Fallback merit lets a more specific user service take precedence; Uncapable when no
			// other user than the target was dropped.
			return GetSourceUsers(parameters).Any() ? ServiceMerit.Fallback : ServiceMerit.Uncapable;
		}

		protected override DragDropEffects? InternalExecute(UserDragDropService.Parameters parameters)
		{
			var action = new MergeUsersAction(Session, parameters.TargetItem, GetSourceUsers(parameters));

			// In validate-only mode nothing is executed.
			if (parameters.ValidateOnly)
				return action.IsValid() ? DragDropEffects.Move : DragDropEffects.None;

			parameters.UiService.ExecuteWork(false, UiStrings.MergeUserDragDropService__Merge_User.UiString(), wu =>
			{
				if (!action.IsValid())
					return WorkUnit.WorkOutcome.Canceled;

				action.Execute(wu);
				return WorkUnit.WorkOutcome.Completed;
			});

			return DragDropEffects.Move;
		}

		private User[] GetSourceUsers(UserDragDropService.Parameters parameters)
		{
			if (parameters.TargetItem == null || parameters.Data == null)
				return new User[0];

			var users = parameters.Data.GetSessionData(Session).GetItems<User>();
			return users == null ? new User[0] : users.Where(u => u != parameters.TargetItem).ToArray();
		}
	}
}
