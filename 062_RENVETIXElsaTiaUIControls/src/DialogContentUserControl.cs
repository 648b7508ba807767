using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.UI.Controls
{
	/// <summary>
	/// View to be shown with the atls dialog manager.Implement the event handlers since this class relies on views implementing the required events. Can be used as default Content with
	/// the default atls dialog manager OK/Cancel buttons. Where should I handle my events on button pressed? MessageResult
	/// is as in the Enum MessageBoxResult. In a viewmodel/mediator/controller that is set as the DataContext.
	/// </summary>
	public class DialogContentUserControl : UserControl, IDialogContentModel
	{
		/// <summary>
		/// Subscribers receive the requested enabled state of the accept button as the bool
		/// argument. RejectEnabled works the same way for the reject button.
		/// </summary>
		public event EventHandler<bool> AcceptEnabled;

		public event EventHandler<bool> RejectEnabled;

		public event EventHandler DialogAccepted;

		public event EventHandler DialogCanceled;

		public event EventHandler NeedsActivation;
  /// <summary>
  /// Has no initializer, so the height starts at 0, while DialogWidth starts at 480.
  /// </summary>
  public virtual double DialogHeigth { get; set; }

		public virtual double DialogWidth { get; set; } = 480;
  public virtual bool DialogCanResize { get; set; }

  /// <summary>
  /// Called on the View after the dialog has been layed out completely.
  /// </summary>
  public virtual void DialogLoaded()
  {
  }

  /// <summary>
  /// Each raiser below does nothing when no handler is attached, so calling it never fails for lack
  /// of subscribers.
  /// </summary>
  public void EnableDisableAcceptButton(bool enable)
		{
			if (AcceptEnabled != null)
			{
				AcceptEnabled(this, enable);
			}
		}

		public void EnableDisableRejectButton(bool enable)
		{
			if (RejectEnabled != null)
			{
				RejectEnabled(this, enable);
			}
		}

		public void AcceptDialog()
		{
			if (DialogAccepted != null)
			{
				DialogAccepted(this, new EventArgs());
			}
		}

		public void CancelDialog()
		{
			if (DialogCanceled != null)
			{
				DialogCanceled(this, new EventArgs());
			}
		}

		public virtual void ActivateDialog()
		{
			if (NeedsActivation != null)
			{
				NeedsActivation(this, new EventArgs());
			}
		}

		public virtual void EnableDisableButtons()
		{
		}

		public virtual void ButtonPresssed(MessageResult result)
		{
		}

		public virtual void RegisterCustomEvents(IDialogButtonsClick buttonModel)
		{
		}

		public virtual void DeRegisterCustomEvents(IDialogButtonsClick buttonModel)
		{
		}

		public virtual void SetFocus()
		{
   // A UserControl is not focusable by default. Without this, the focus requests below would not
   // take effect.
   if (!Focusable)
				{
						Focusable = true;
				}
    this.TryToSetFocus();
    Keyboard.Focus(this);
  }
	}
}
