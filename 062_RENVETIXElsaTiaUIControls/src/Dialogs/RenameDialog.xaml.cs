/*
 * Dialog content for renaming an entity through a RenameDialogClient. The name box starts with the
 * client's CurrentName, and every text change or OK press calls the client's Validate. A null
 * UiString clears the error and enables accept, and an empty one clears the error but disables
 * accept. Any other text is shown under the box with a red border, and accept stays disabled.
 * Rename shows a modal OK/Cancel dialog built from the client's title, subtitle and button text.
 * It turns the service's nullable result into a bool, with null counting as false.
 */
namespace RENVETIX.ElsaTia.UI.Controls.Dialogs;

#region

using System.ComponentModel;

using I18N;
using Model.Core;
using static Model.Core.WorkUnit;

using Common;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

#endregion

#nullable disable

/// <summary>
///     Interaction logic for RenameDialog.xaml
/// </summary>
public partial class RenameDialog : DialogContentUserControl, INotifyPropertyChanged
{
	private IUiService UiService { get; set; }

	#region Client :: RenameDialogClient

	private RenameDialogClient _Client;

	public event PropertyChangedEventHandler PropertyChanged;

	public RenameDialogClient Client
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
	/// disabled for every name, and its worker always reports Cancelled.
	/// </summary>
	private class DummyRenameDialogClient : RenameDialogClient
	{
		public override UiString Validate(string newName) => UiString.Empty;

		public override WorkOutcome ExecuteWorker(AsyncWorkUnit workUnit) => WorkOutcome.Cancelled;

		public override bool IsValid => true;
		public override string CurrentName => null;
	}

	#region Constructor

	public RenameDialog()
		: this(null, new DummyRenameDialogClient())
	{
	}

	public RenameDialog(IUiService service, RenameDialogClient client)
	{
		Contract.RequiresNotNull(client, "client");

		UiService = service;
		Client = client;

		InitializeComponent();

		// The box is filled before Validate so the accept state matches the current name. The
		// dummy client's null name leaves the box empty.
		NameField.Text = Client.CurrentName;

		Validate();
	}

	#endregion

	/// <summary>
	///     Shows the Atlas dialog box using the passed client specification. If the client is null an exception is thrown.
	/// </summary>
	/// <param name="service">The UI service object required to show the dialog.</param>
	/// <param name="client">The specification for the properties of the Atlas dialog.</param>
	/// <returns>False if the user cancelled and no state has changed, true otherwise.</returns>
	public static bool Rename(IUiService service, RenameDialogClient client)
	{
		var contentControl = new RenameDialog(service, client);
		var buttons = new ButtonsViewModel(new ButtonsConfiguration
		{
			IsModal = true,
			ButtonsType = MessageButtons.OKCancel,
			OKButtonContent = client.ButtonText,
			CancelButtonContent = $"{(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Cancel)}"
		});

		var title = client.Title;
		var subTitle = client.Subtitle;

		var dialog = Controls.AtlasDialog.ModalDialog(contentControl, title, subTitle, buttons);

		var res = service.ShowDialog(dialog);

		// GetValueOrDefault turns null into false, so only an explicit true result returns true.
		return res.GetValueOrDefault();
	}

	#region Base Events

	/// <summary>
	/// Accept is reported as disabled here; only Validate enables it.
	/// </summary>
	public override void EnableDisableButtons() => EnableDisableAcceptButton(false);

	public override void DialogLoaded()
	{
		NameField.Focus();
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
		// An empty name is also passed to the client, so the client alone decides whether it is
		// acceptable.
		var request = Client.Validate(NameField.Text);

		if (request.IsNull)
		{
			// For a passing name, the error text becomes a single space and the border goes back
			// to the default brush with thickness 1.
			ValidationErrorText.Text = UiString.Space;
			NameField.BorderBrush = null;
			NameField.BorderThickness = new(1);

			EnableDisableAcceptButton(true);
			return true;
		}

		if (request.IsEmpty)
		{
			// The display is cleared as for a passing name, but accept stays disabled.
			ValidationErrorText.Text = UiString.Space;
			NameField.BorderBrush = null;
			NameField.BorderThickness = new(1);

			EnableDisableAcceptButton(false);
			return false;
		}

		ValidationErrorText.Text = request;
		EnableDisableAcceptButton(false);
		// The error state uses a red brush and thickness 1.01. Both passing branches undo it by
		// resetting the brush to null and the thickness to 1.
		NameField.BorderBrush = Brushes.Red;
		NameField.BorderThickness = new(1.01);
		return false;
	}
}
