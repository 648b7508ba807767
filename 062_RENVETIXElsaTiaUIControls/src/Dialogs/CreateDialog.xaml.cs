/*
 * Dialog content for naming a new entity through a CreateDialogClient. The name box is seeded from
 * the client's CurrentName and re-validated on every text change and when OK is pressed. Validate
 * disables accept for an empty name and otherwise asks the client. A null UiString enables accept,
 * an empty one disables it silently, and any other text is shown as the error and disables it. The
 * static Create builds a modal OK/Cancel dialog from the client's texts and returns the service's
 * result.
 */
namespace RENVETIX.ElsaTia.UI.Controls.Dialogs;

#region

using I18N;
using Model.Core;
using static Model.Core.WorkUnit;
using Common;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

#endregion

/// <summary>
///     Interaction logic for CreateDialog.xaml
/// </summary>
public partial class CreateDialog : DialogContentUserControl, INotifyPropertyChanged
{
	private IUiService UiService { get; set; }

	#region Client :: CreateDialogClient

	private CreateDialogClient _Client;

	public event PropertyChangedEventHandler PropertyChanged;

	public CreateDialogClient Client
	{
		get => _Client;
		set
		{
			// A null client is refused. Assigning the same instance raises no PropertyChanged.
			Contract.RequiresNotNull(value, "value");

			if (_Client == value) return;

			_Client = value;
			PropertyChanged?.Invoke(this, new(nameof(Client)));
		}
	}

	#endregion

	/// <summary>
	/// Fallback client for the parameterless constructor. Its empty Validate result keeps accept
	/// disabled for every non-empty name, and its worker always reports Cancelled.
	/// </summary>
	private class DummyCreateDialogClient : CreateDialogClient
	{
		public override UiString Validate(string newName) => UiString.Empty;

		public override WorkOutcome ExecuteWorker(AsyncWorkUnit workUnit)
			=> WorkOutcome.Cancelled;

		public override string CurrentName => null;
		public override bool IsValid => true;
	}

	#region Constructor

	public CreateDialog()
		: this(null, new DummyCreateDialogClient())
	{
	}

	public CreateDialog(IUiService service, CreateDialogClient client)
	{
		Contract.RequiresNotNull(client, "client");

		UiService = service;
		Client = client;

		InitializeComponent();

		// The box is filled before Validate so the accept state matches the starting name. A null
		// CurrentName leaves the box empty, which keeps accept disabled.
		NameField.Text = Client.CurrentName;

		Validate();
	}

	#endregion

	#region ShowDialog

	public static bool? Create(IUiService service, CreateDialogClient client)
	{
		var contentControl = new CreateDialog(service, client);
		var buttons = new ButtonsViewModel(new ButtonsConfiguration
		{
			IsModal            = true,
			ButtonsType        = MessageButtons.OKCancel,
			OKButtonContent    = client.ButtonText,
			CancelButtonContent= $"{(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Cancel)}"
		});

		var title = client.Title;
		var subTitle = client.Subtitle;

		var dialog = Controls.AtlasDialog.ModalDialog(contentControl, title, subTitle, buttons);
		// The service's nullable result is passed through unchanged, so null, true and false all
		// reach the caller.
		return service.ShowDialog(dialog);
	}

	#endregion

	#region Base Events

	/// <summary>
	/// Accept is enabled whenever the box is non-empty, without asking the client.
	/// </summary>
	public override void EnableDisableButtons() => EnableDisableAcceptButton(!string.IsNullOrEmpty(NameField.Text));

	public override void DialogLoaded() { 
        NameField.TryToSetFocus();
        NameField.SelectAll(); 
    }

	public override void ButtonPresssed(MessageResult result)
	{
		if (result == MessageResult.Ok) Validate();
	}

	#endregion

	private void NameField_TextChanged(object sender, TextChangedEventArgs e) => Validate();

	private bool Validate()
	{
		// Both error displays are reset first so that a stale message never survives a name that
		// passes.
		NameField.ValidationError = UiString.Null;
		ValidationErrorText.Text = UiString.Null;

		if (string.IsNullOrEmpty(NameField.Text))
		{
			EnableDisableAcceptButton(false);
			return false;
		}

		var request = Client.Validate(NameField.Text);

		if (request.IsNull)
		{
			EnableDisableAcceptButton(true);
			return true;
		}

		if (request.IsEmpty)
		{
			EnableDisableAcceptButton(false);
			return false;
		}

		ValidationErrorText.Text = request;
		NameField.ValidationError = request;

		EnableDisableAcceptButton(false);

		return false;
	}
}
