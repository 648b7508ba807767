/*
 * Provides shared press handling for dialog button models: it raises a MessageResult through
 * ButtonClicked, blocks further presses once one is accepted, and lets CancelRequested subscribers
 * veto a Cancel press. The command properties are not assigned here and stay null until they are
 * set elsewhere.
 */
using System;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.UI.Controls;

public class ButtonsViewModelBase : IDialogButtonsClick
{
	protected bool IsButtonPressed { get; set; }

	public event EventHandler<MessageResult> ButtonClicked;

	public event EventHandler<CancelableEventArgs> CancelRequested;

	protected void OnButtonClicked(MessageResult result)
	{
		if (this.ButtonClicked != null)
		{
			this.ButtonClicked(this, result);
		}
	}

	public GenericCommand AcceptButtonCommand { get; set; }

	/// <summary>
	/// Meant as the shared CanExecute for all three commands: false once any press has been
	/// accepted.
	/// </summary>
	protected virtual bool ClickOnButton_CanExecute()
	{
		return !IsButtonPressed;
	}

	protected virtual void AcceptButton_Execute()
	{
		IsButtonPressed = true;
		this.ButtonClicked?.Invoke(this, MessageResult.OK);
	}

	public GenericCommand RejectButtonCommand { get; set; }

	protected virtual void RejectButton_Execute()
	{
		IsButtonPressed = true;
		OnButtonClicked(MessageResult.No);
	}

	public GenericCommand CancelButtonCommand { get; set; }

	/// <summary>
	/// Here Cancel, not No, goes through the veto; the press is recorded only once it is approved.
	/// </summary>
	protected virtual async void CancelButton_Execute()
	{
		if (await RequestCancelAsync())
		{
			IsButtonPressed = true;
			OnButtonClicked(MessageResult.Cancel);
		}
	}

	protected async Task<bool> RequestCancelAsync()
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
}
