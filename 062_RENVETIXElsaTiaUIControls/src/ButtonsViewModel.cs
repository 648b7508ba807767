/*
 * Builds the button list for a message dialog from a MessageButtons type and turns button presses
 * into a MessageResult raised through ButtonClicked. Both constructors set the button type,
 * stretch flag and content first, then create the three commands, and only then the buttons, which
 * capture those commands. Every command stops being executable after the first accepted press, so
 * a dialog reports at most one result. The No button first asks CancelRequested subscribers, who
 * may veto directly or through an async handler; dialog content can enable or disable the accept
 * and reject buttons through IDialogButtonsModel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.UI.Controls;

public class ButtonsViewModel : INotifyPropertyChanged, IDialogButtonsModel, IDialogButtonsClick
{
	/// <summary>
	/// Accept is the OK or Yes button, reject the No button; reject is only created for YesNo and
	/// YesNoCancel.
	/// </summary>
	private ButtonViewModel AcceptButton;

	private ButtonViewModel RejectButton;

	/// <summary>
	/// Set by the first accepted press; all three CanExecute methods return false afterwards.
	/// </summary>
	private bool IsButtonPressed;

	private bool _IsModal;

	private MessageButtons _MessageButtonType;

	private object _OKButtonContent;

	private object _CancelButtonContent;

	private object _YesButtonContent;

	private object _NoButtonContent;

	public List<ButtonViewModel> Buttons { get; private set; }

	public event EventHandler<MessageResult> ButtonClicked;

	public event EventHandler<CancelableEventArgs> CancelRequested;

	public event PropertyChangedEventHandler PropertyChanged;

	public ButtonsViewModel(MessageButtons buttonType, bool isModal, MessageResult defaultButton = MessageResult.OK)
	{
		MessageButtonType = buttonType;
		// The modal flag is stored as IsFullyStretched and decides whether an OK-only dialog gets
		// a hidden leading button.
		IsFullyStretched = isModal;
		OKButtonContent = UiStrings.Global__OK.UiString();
		YesButtonContent = UiStrings.Global__Yes.UiString();
		NoButtonContent = UiStrings.Global__No.UiString();
		CancelButtonContent = UiStrings.Global__Cancel.UiString();
		// Commands must exist before CreateButtons, since each ButtonViewModel receives its
		// command reference when it is created.
		CreateCommands();
		CreateButtons(defaultButton);
	}

	public ButtonsViewModel(ButtonsConfiguration configuration)
	{
		MessageButtonType = configuration.ButtonsType;
		IsFullyStretched = configuration.IsModal;
		OKButtonContent = configuration.OKButtonContent;
		YesButtonContent = configuration.YesButtonContent;
		NoButtonContent = configuration.NoButtonContent;
		CancelButtonContent = configuration.CancelButtonContent;
		CreateCommands();
		CreateButtons(configuration.DefaultButton);
	}

	private void CreateCommands()
	{
		AcceptButtonCommand = new GenericCommand(AcceptButton_CanExecute, AcceptButton_Execute);
		RejectButtonCommand = new GenericCommand(RejectButton_CanExecute, RejectButton_Execute);
		CancelButtonCommand = new GenericCommand(CancelButton_CanExecute, CancelButton_Execute);
	}

	protected void OnPropertyChanged(string propertyName)
	{
		this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}

	public bool IsFullyStretched
	{
		get
		{
			return _IsModal;
		}
		set
		{
			bool changed = _IsModal != value;
			_IsModal = value;
			if (changed)
			{
				OnPropertyChanged("IsFullyStretched");
			}
		}
	}

	public MessageButtons MessageButtonType
	{
		get
		{
			return _MessageButtonType;
		}
		set
		{
			bool changed = _MessageButtonType != value;
			_MessageButtonType = value;
			if (changed)
			{
				OnPropertyChanged("MessageButtonType");
			}
		}
	}

	/// <summary>
	/// List order is display order: e.g. YesNoCancel gives Yes, No, Cancel, and a modal OK gives a
	/// hidden placeholder then OK; any other type leaves the list empty.
	/// </summary>
	private void CreateButtons(MessageResult defaultButton)
	{
		Buttons = new List<ButtonViewModel>();
		switch (MessageButtonType)
		{
		case MessageButtons.OK:
			if (IsFullyStretched)
			{
				CreateDummyButton();
			}
			CreateOKButton();
			break;
		case MessageButtons.OKCancel:
			CreateOKButton();
			CreateCancelButton();
			break;
		case MessageButtons.YesNo:
			CreateYesButton();
			CreateNoButton();
			break;
		case MessageButtons.YesNoCancel:
			CreateYesButton();
			CreateNoButton();
			CreateCancelButton();
			break;
		}
		SetDefaultButton(defaultButton);
	}

	private void CreateOKButton()
	{
		AcceptButton = new ButtonViewModel(OKButtonContent, AcceptButtonCommand, isFirst: true);
		Buttons.Add(AcceptButton);
	}

	private void CreateYesButton()
	{
		AcceptButton = new ButtonViewModel(YesButtonContent, AcceptButtonCommand, isFirst: true);
		Buttons.Add(AcceptButton);
	}

	private void CreateNoButton()
	{
		RejectButton = new ButtonViewModel(NoButtonContent, RejectButtonCommand);
		Buttons.Add(RejectButton);
	}

	private void CreateCancelButton()
	{
		ButtonViewModel item = new ButtonViewModel(CancelButtonContent, CancelButtonCommand);
		Buttons.Add(item);
	}

	private void CreateDummyButton()
	{
		// The placeholder has no command and is hidden, only filling a slot ahead of OK.
		ButtonViewModel item = new ButtonViewModel(string.Empty, null)
		{
			IsVisible = false
		};
		Buttons.Add(item);
	}

	private void SetDefaultButton(MessageResult defaultButton)
	{
		// A zero result marks no button as default. No selects the No button; every other value,
		// including Cancel, selects the accept button, e.g. YesNoCancel with Cancel makes Yes the
		// default.
		if (defaultButton != 0)
		{
			if (defaultButton == MessageResult.No)
			{
				RejectButton.IsDefault = true;
			}
			else
			{
				AcceptButton.IsDefault = true;
			}
		}
	}

	public object OKButtonContent
	{
		get
		{
			return _OKButtonContent;
		}
		set
		{
			bool changed = _OKButtonContent != value;
			_OKButtonContent = value;
			if (changed)
			{
				OnPropertyChanged("OKButtonContent");
			}
		}
	}

	public object CancelButtonContent
	{
		get
		{
			return _CancelButtonContent;
		}
		set
		{
			bool changed = _CancelButtonContent != value;
			_CancelButtonContent = value;
			if (changed)
			{
				OnPropertyChanged("CancelButtonContent");
			}
		}
	}

	public object YesButtonContent
	{
		get
		{
			return _YesButtonContent;
		}
		set
		{
			bool changed = _YesButtonContent != value;
			_YesButtonContent = value;
			if (changed)
			{
				OnPropertyChanged("YesButtonContent");
			}
		}
	}

	public object NoButtonContent
	{
		get
		{
			return _NoButtonContent;
		}
		set
		{
			bool changed = _NoButtonContent != value;
			_NoButtonContent = value;
			if (changed)
			{
				OnPropertyChanged("NoButtonContent");
			}
		}
	}

	public GenericCommand AcceptButtonCommand { get; set; }

	private bool AcceptButton_CanExecute()
	{
		return !IsButtonPressed;
	}

	/// <summary>
	/// The press is recorded even with no subscribers; the result is OK for the OK types and Yes
	/// for the Yes/No types.
	/// </summary>
	private void AcceptButton_Execute()
	{
		IsButtonPressed = true;
		if (this.ButtonClicked != null)
		{
			if (MessageButtonType == MessageButtons.OK || MessageButtonType == MessageButtons.OKCancel)
			{
				OnButtonClicked(MessageResult.OK);
			}
			else if (MessageButtonType == MessageButtons.YesNo || MessageButtonType == MessageButtons.YesNoCancel)
			{
				OnButtonClicked(MessageResult.Yes);
			}
		}
	}

	public GenericCommand RejectButtonCommand { get; set; }

	private bool RejectButton_CanExecute()
	{
		return !IsButtonPressed;
	}

	/// <summary>
	/// async void so the command can await the veto; the press is recorded only after approval, and
	/// No is reported only for the Yes/No types.
	/// </summary>
	private async void RejectButton_Execute()
	{
		if (await RequestCancelAsync())
		{
			IsButtonPressed = true;
			if (this.ButtonClicked != null && (MessageButtonType == MessageButtons.YesNo || MessageButtonType == MessageButtons.YesNoCancel))
			{
				OnButtonClicked(MessageResult.No);
			}
		}
	}

	public GenericCommand CancelButtonCommand { get; set; }

	private bool CancelButton_CanExecute()
	{
		return !IsButtonPressed;
	}

	/// <summary>
	/// Cancel skips CancelRequested and reports Cancel for any button type.
	/// </summary>
	private void CancelButton_Execute()
	{
		IsButtonPressed = true;
		OnButtonClicked(MessageResult.Cancel);
	}

	/// <summary>
	/// No subscribers means approval. A subscriber can set Cancel directly or supply AsyncHandler,
	/// whose awaited result replaces Cancel; e.g. a handler returning true gives Cancel true, the
	/// method returns false and no result is raised.
	/// </summary>
	private async Task<bool> RequestCancelAsync()
	{
		if (this.CancelRequested == null)
		{
			return true;
		}
		CancelableEventArgs args = new CancelableEventArgs();
		this.CancelRequested?.Invoke(this, args);
		if (args.AsyncHandler != null)
		{
			args.Cancel = await args.AsyncHandler();
		}
		return !args.Cancel;
	}

	private void OnButtonClicked(MessageResult result)
	{
		if (this.ButtonClicked != null)
		{
			this.ButtonClicked(this, result);
		}
	}

	/// <summary>
	/// Dialog content can enable or disable the accept button; calls made while it does not exist
	/// are ignored.
	/// </summary>
	void IDialogButtonsModel.Content_AcceptEnabled(object sender, bool isEnabled)
	{
		if (AcceptButton != null)
		{
			AcceptButton.IsEnabled = isEnabled;
		}
	}

	void IDialogButtonsModel.Content_RejectEnabled(object sender, bool isEnabled)
	{
		if (RejectButton != null)
		{
			RejectButton.IsEnabled = isEnabled;
		}
	}

	void IDialogButtonsModel.SetFocus()
	{
		// AcceptButton is set for every MessageButtons value that CreateButtons handles.
		AcceptButton.IsButtonFocused = true;
	}
}
