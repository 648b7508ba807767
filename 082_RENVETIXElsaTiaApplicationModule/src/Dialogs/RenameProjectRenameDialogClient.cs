/*
 * Adapts the generic rename dialog to renaming a project. The constructor creates a single
 * RenameProjectAction for the project, and Validate writes each candidate name into that action
 * and turns its first validation error into a message. Execute asks for the project password first
 * when one is set, and continues with the base Execute only after the user confirms. ExecuteWorker
 * runs the action on the supplied work unit. The dialog is set up to run without a transaction and
 * with no success message.
 */
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using AtlasDialog = RENVETIX.ElsaTia.UI.Controls.AtlasDialog;
using System.Diagnostics.CodeAnalysis;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
	public class RenameProjectRenameDialogClient : RenameDialogClient
	{
		#region Public Constructors
		public RenameProjectRenameDialogClient([NotNull] ApplicationUiSession session, [NotNull] ProjectInfo projectInfo)
		{
			Contract.RequiresNotNull(session, nameof(session));
			Contract.RequiresNotNull(projectInfo, nameof(projectInfo));
			ProjectInfo = projectInfo;
			Session = session;
			RenameProjectAction = new RenameProjectAction(Session, projectInfo);
			Title = UiStrings.Global__Rename_Project.UiString();
			ExecuteTitle = UiStrings.RenameProjectRenameDialogClient__Renaming_Project.UiString();
			ExecuteSuccessMessage = UiString.Null;
			// The rename runs without a surrounding transaction; ExecuteSuccessMessage is
			// UiString.Null, so no success text is supplied.
			WithTransaction = false;
		}
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns UiString.Null when the action reports no error, UiString.Empty when there is no
        /// action or the name is unchanged, and otherwise a message text.
        /// </summary>
        public override UiString Validate(string newName)
		{
			if (RenameProjectAction == null)
				return UiString.Empty;
			// The candidate name has to be on the action before GetValidationErrors runs, and it
			// stays set there after validation.
			RenameProjectAction.ProjectName = newName;
			var error = RenameProjectAction.GetValidationErrors().FirstOrDefault();
			if (error == null)
				return UiString.Null;
			// With a current name of "Plant A", entering "Plant A" again returns Empty, entering "
			// " returns the must-have-a-name text, and any other invalid name returns the
			// cannot-be-used text.
			if (error is InvalidNameError)
			{
				if (newName == ProjectInfo.Name)
					return UiString.Empty;
				if (string.IsNullOrWhiteSpace(newName))
					return UiStrings.RenameProjectRenameDialogClient__Project_must_have_a_name〳Period〵.UiString();
				return UiStrings.RenameProjectRenameDialogClient__Project_name_cannot_be_used〳Period〵.UiString();
			}
			// Errors that are not name errors use the error's own default text.
			return error.DefaultErrorText;
		}
        #endregion

        #region Public Properties
        /// <summary>
        /// Checks the name most recently assigned by Validate.
        /// </summary>
        public override bool IsValid => RenameProjectAction.IsValid();
		#endregion

		#region Public Methods
		public override bool Execute(IUiService uiService)
		{
			// When the password info is null or the password is empty, no prompt appears and the
			// rename goes straight to base.Execute.
			var passwordInfo = RenameProjectAction.GetProjectPasswordInfo();
			if (passwordInfo != null && !passwordInfo.IsPasswordEmpty)
			{
                var cfg = new ButtonsConfiguration()
                {
                    IsModal = true,
                    ButtonsType = MessageButtons.OkCancel,
                    OKButtonContent = UiStrings.Global__OK.UiString(),
                    CancelButtonContent = UiStrings.Global__Cancel.UiString()
                };
                var buttons = new ButtonsViewModel(cfg);

				var header = UiStrings.Global__Enter_Password.UiString();
				var text = UiStrings.RenameProjectRenameDialogClient__This_project_is_protected_by_a_password〳Period〵_Enter_the.UiString();

				// The validator returns UiString.Null for the correct password and the
				// incorrect-password text for any other input.
				var dlg = AtlasDialog.ModalDialog(new EnterPasswordDialog((string pass) => (passwordInfo.IsPasswordValid(pass))
						? UiString.Null
						: UiStrings.Global__Incorrect_password.UiString()), header, (string)text, buttons);
				// Only a confirmed dialog result continues the rename; any other result aborts it.
				if (uiService.ShowDialog(dlg) != true)
					return false;
			}
			// This point is reached only when no password is required or the password dialog was
			// confirmed.
			return base.Execute(uiService);
		}

		public override WorkUnit.WorkOutcome ExecuteWorker([NotNull] AsyncWorkUnit workUnit)
		{
			// The outcome is always Success unless the action throws, in which case the exception
			// propagates.
			RenameProjectAction.Execute(workUnit);
			return WorkUnit.WorkOutcome.Success;
		}
        #endregion

        #region Private Properties
        private readonly ApplicationUiSession Session;
		readonly RenameProjectAction RenameProjectAction;
		private readonly ProjectInfo ProjectInfo;
		/// <summary>
		/// The current name comes from the ProjectInfo passed to the constructor.
		/// </summary>
		public override string CurrentName => ProjectInfo.Name;
        #endregion
    }
}
