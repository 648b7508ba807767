/*
 * View model for a dialog that makes another project user the session's current user. The
 * constructor lists every project user except the root user and wires SwitchCommand to a
 * SwitchCurrentUserAction. The view feeds the selection in through SelectedUsers, and each change
 * makes the command re-query CanExecute. That check puts the single chosen user into the action,
 * validates it and maps the first error to ErrorText. Execute depends on CanExecute having set
 * NewCurrentUser first.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Users
{
	public class SwitchCurrentUserDialogClient : INotifyPropertyChanged
	{
		private readonly ProjectSession Session;
		private IReadOnlyCollection<User> _SelectedUsers;
		private UiString _ErrorText;
		private bool _ActionCompleted;

		public event PropertyChangedEventHandler PropertyChanged;
		protected void OnPropertyChanged(string propertyName)
		{
			var notify = PropertyChanged;
			if (notify != null)
			{
				notify(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		public IReadOnlyCollection<User> SelectedUsers
		{
			get { return _SelectedUsers; }
			set
			{
				// Only a different collection instance counts as a change, so changing the same
				// collection raises nothing. A null value is stored as an empty list, so later
				// readers see a count of zero.
				var changed = !ReferenceEquals(_SelectedUsers, value);
				_SelectedUsers = value;
				if (changed)
				{
					if (value == null)
					{
						_SelectedUsers = new List<User>();
					}
					// Re-querying the command runs SwitchCommand_CanExecute, which copies the
					// selection into Action.
					SwitchCommand.OnCanExecuteChanged();
					OnPropertyChanged("SelectedUsers");
				}
			}
		}

		public Project Project { get; }

		public List<User> Users { get; }

		public GenericCommand SwitchCommand { get; }

		public SwitchCurrentUserAction Action { get; }

		public string CurrentUsername { get; }

		public UiString ErrorText
		{
			get { return _ErrorText; }
			set
			{
				var changed = _ErrorText != value;
				_ErrorText = value;
				if (changed)
				{
					OnPropertyChanged("ErrorText");
				}
			}
		}

		public bool ActionCompleted
		{
			get { return _ActionCompleted; }
			set
			{
				var changed = _ActionCompleted != value;
				_ActionCompleted = value;
				if (changed)
				{
					OnPropertyChanged("ActionCompleted");
				}
			}
		}

		/// <summary>
		/// Leaves Session, SwitchCommand, Action and Users unset.
		/// </summary>
		internal SwitchCurrentUserDialogClient() { }

		public SwitchCurrentUserDialogClient(ProjectSession session)
		{
			CurrentUsername = session.CurrentUser.Name;
			Session = session;
			Project = session.Project;

			SwitchCommand = new GenericCommand(SwitchCommand_CanExecute, SwitchCommand_Execute);

			Action = new SwitchCurrentUserAction(Session);
			// Filtering on BusinessDefaults.RootUserId means the root user is never offered, and
			// the list is a snapshot taken here.
			Users = new List<User>(session.Project.Users.Where(u => u.Id != BusinessDefaults.RootUserId));
		}

		/// <summary>
		/// Has side effects: it clears earlier validation results and the error text. Zero or
		/// several selected users return false with no message, while exactly one is stored as
		/// Action.NewCurrentUser and validated.
		/// </summary>
		private bool SwitchCommand_CanExecute()
		{
			Action.ClearValidationResults();
			ErrorText = UiString.Empty;

			if (SelectedUsers == null)
			{
				return false;
			}

			if (SelectedUsers.Count != 1)
			{
				return false;
			}

			Action.NewCurrentUser = SelectedUsers.First();

			var valid = Action.IsValid();
			UpdateErrorText();
			return valid;
		}

		private void SwitchCommand_Execute()
		{
			// Validates again just before running, against the user stored by the last CanExecute.
			if (!Action.IsValid()) { return; }
			Action.Execute(WorkUnit.CreateTransactionless());
			ActionCompleted = true;
		}

		private void UpdateErrorText()
		{
			ErrorText = UiString.Empty;
			// Only the first error is shown, and errors of other types leave the text empty.
			if (!Action.GetValidationErrors().Any()) { return; }

			var firstError = Action.GetValidationErrors().First();

			if (firstError is RootUserMismatchError)
			{
				ErrorText = UiStrings.SwitchCurrentUserDialogClient__UpdateErrorText__this_ErrorText.UiString();
			}

			if (firstError is MissingUserError)
			{
				ErrorText = UiStrings.SwitchCurrentUserDialogClient__UpdateErrorText__this_ErrorText2.UiString();
			}
		}
	}
}
