using System.Windows;

using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;

using UiStrings = RENVETIX.ElsaTia.ApplicationModules.Common.I18N.UiStrings;
using RENVETIX.ElsaTia.Common.ServiceLocation;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Services;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Core.Security;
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
		/// Positions are stored under this fixed GUID. Changing it loses every remembered window
		/// position. The field is static, so all instances share the one setting.
		/// </summary>
		private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition("{D8765358-A6CE-45D9-B334-20D18C856EC0}".NlsNeutral().ToGuid()));
		#endregion Settings

		#endregion Statics

		//###################################################
		// Constructors
		//###################################################

		#region Initialization

		public UserManager()
		{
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

		protected override IManagerViewModel CreateViewModel()
		{
			// The model is kept in a field and given this window as its interaction service.
			model = new UsersManagerViewModel(Session, this);
			return model;
		}

		/// <summary>
		/// Returns the created user only when the dialog ends with true. Cancelling or closing it
		/// gives null, because ShowDialog returns a nullable bool.
		/// </summary>
		public User CreateUser(CreateUserDialogClient client)
		{
			var dialog = new CreateDialog(client);
			if (UiService.ShowDialog(dialog) == true)
			{
				return client.User;
			}
			return null;
		}

	}
}
