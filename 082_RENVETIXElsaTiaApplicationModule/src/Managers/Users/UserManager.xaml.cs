/*
 * Code-behind for the users manager window, paired with UsersManagerViewModel. CreateViewModel
 * gives the view model this window as its interaction service. The view model then calls back into
 * CreateUser and GetMergeUsersTarget to show modal dialogs and get the chosen user, or null when a
 * dialog is not confirmed. The window also exposes a per-user, per-project setting that holds its
 * last position, and it names its telemetry keys.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;

using UiStrings = RENVETIX.ElsaTia.ApplicationModules.Common.I18N.UiStrings;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Services;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Users;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Users
{
	public partial class UserManager : IUsersManagerViewModelInteractionService, IRemembersLastWindowPosition
	{

		//###################################################
		// Fields
		//###################################################

		#region Fleeting
		private UsersManagerViewModel model;
		#endregion Fleeting

		#region Statics

		#region Settings
		/// <summary>
		/// Static, so every instance shares it; the GUID identifies the setting definition under
		/// which the position dictionary is stored.
		/// </summary>
		private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new System.Guid("{D8765358-A6CE-45D9-B334-20D18C856EC0}".NlsNeutral())));
		#endregion Settings

		#endregion Statics

		//###################################################
		// Constructors
		//###################################################

		#region Initialization

		public UserManager()
		{
			// Only loads the XAML; this form receives no session.
			InitializeComponent();
		}

		public UserManager(ProjectUiSession session)
			: base(session)
		{
			InitializeComponent();
		}

		#endregion Initialization

		//###################################################
		// Properties
		//###################################################
		#region Interface Properties

		ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting { get { return LastWindowPosition; } }

		#endregion Interface Properties

		//###################################################
		// Methods
		//###################################################

		protected override RENVETIX.ElsaTia.ApplicationModules.Managers.IManagerViewModel CreateViewModel()
		{
			// Kept in a field as well as returned.
			model = new UsersManagerViewModel(Session, this);
			return model;
		}

		public User CreateUser(CreateUserDialogClient client)
		{
			// Only an explicit true counts as confirmation; any other result returns null instead
			// of client.User.
			if (CreateDialog.Create(UiService, client) == true)
			{
				return client.User;
			}
			return null;
		}

		/// <summary>
		/// Asks which user the source users are merged into; the sources themselves are not
		/// offered. Returns null when the user cancels.
		/// </summary>
		public User GetMergeUsersTarget(IReadOnlyList<User> sourceUsers)
		{
			// Sources are excluded by User equality through Contains, so the target list holds the
			// remaining project users.
			var dialog = new SelectMergeUserTargetDialog
			{
				Users = Session.Project.Users.Where(user => !sourceUsers.Contains(user)).ToList(),
			};
			// A modal OK/Cancel pair whose OK button reads Merge.
			var buttons = new RENVETIX.ElsaTia.UI.Controls.ButtonsViewModel(new RENVETIX.ElsaTia.UI.Controls.ButtonsConfiguration
			{
				IsModal = true,
				ButtonsType = MessageButtons.OKCancel,
				OKButtonContent = RENVETIX.ElsaTia.I18N.UiStrings.Global__Merge.UiString(),
				CancelButtonContent = RENVETIX.ElsaTia.I18N.UiStrings.Global__Cancel.UiString(),
			});
			var atlasDialog = RENVETIX.ElsaTia.UI.Controls.AtlasDialog.ModalDialog(dialog, RENVETIX.ElsaTia.I18N.UiStrings.Global__Merge.UiString(), buttons);
			// As in CreateUser, any result other than true returns null.
			return UiService.ShowDialog(atlasDialog) == true ? dialog.TargetUser : null;
		}

		/// <summary>
		/// Fixed keys under which usage and open duration of this manager are reported.
		/// </summary>
		protected override string FeatureTelemetryKey => "Feature.Manager.Users";

		protected override string DurationTelemetryKey => "Duration.Manager.Users";

	}
}
