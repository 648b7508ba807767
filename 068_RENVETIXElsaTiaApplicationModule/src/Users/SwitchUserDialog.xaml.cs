using System.Linq;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Users;

/// <summary>
/// Lists the project's users; the one chosen becomes the current user when the dialog is
/// confirmed.
/// </summary>
public partial class SwitchUserDialog : DialogContentUserControl
{
	private readonly SwitchCurrentUserDialogClient _client;

	/// <summary>
	/// Initializes a new instance of the <see cref="SwitchUserDialog"/> class.
	/// </summary>
	/// <param name="client">The client that holds the users and performs the switch.</param>
	/// <param name="session">The project session.</param>
	public SwitchUserDialog(SwitchCurrentUserDialogClient client, ProjectSession session)
	{
		_client = client;
		DataContext = client;
		InitializeComponent();
	}

	/// <inheritdoc />
	public override void DialogLoaded()
	{
		base.DialogLoaded();
		EnableDisableAcceptButton(_client.SelectedUsers?.Count == 1);
	}

	/// <inheritdoc />
	public override void ButtonPresssed(MessageResult result)
	{
		if (result == MessageResult.OK)
		{
			_client.SwitchUser();
		}
	}

	private void UserList_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		_client.SelectedUsers = UserList.SelectedItems.OfType<User>().ToList();
		EnableDisableAcceptButton(_client.SelectedUsers.Count == 1);
	}
}
