using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Controls
{
	/// <summary>
	/// ViewModel to be shown with the atls dialog manager.Implement the event handlers since these are used by the View to trigger the button actions.. Can be used as default Content with
	/// the default atls dialog manager OK/Cancel buttons. Where should I handle my events on button pressed? MessageResult
	/// is as in the Enum MessageBoxResult. In a viewmodel/mediator/controller that is set as the DataContext.
	/// </summary>
	public class DialogContentViewModel : IDialogContentModel, INotifyPropertyChanged
	{
		/// <summary>
		/// Unlike the view base class, the height here starts at 360, alongside the width of 480.
		/// </summary>
		public virtual double DialogHeigth { get; set; } = 360;

		public virtual double DialogWidth { get; set; } = 480;
  public virtual bool DialogCanResize { get; set; }

  /// <summary>
  /// Called after the dialog has been layed out completely.
  /// </summary>
  public virtual void DialogLoaded()
  {
  }

  /// <summary>
  /// Same contract as the view base class: the bool carries the requested enabled state. Each
  /// raiser below does nothing when no handler is attached.
  /// </summary>
  public event EventHandler<bool> AcceptEnabled;

		public event EventHandler<bool> RejectEnabled;

		public event EventHandler DialogAccepted;

		public event EventHandler DialogCanceled;

		public event EventHandler NeedsActivation;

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

		public virtual void EnableDisableButtons()
		{
		}

		public virtual void ButtonPresssed(MessageResult result)
		{
		}

		public virtual void ActivateDialog()
		{
			if (NeedsActivation != null)
			{
				NeedsActivation(this, new EventArgs());
			}
		}

		public virtual void RegisterCustomEvents(IDialogButtonsClick buttonModel)
		{
		}

		public virtual void DeRegisterCustomEvents(IDialogButtonsClick buttonModel)
		{
		}

		/// <summary>
		/// Empty here, because a view model holds no element that could take focus.
		/// </summary>
		public virtual void SetFocus()
		{
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Pass the exact property name, because bindings match on that string. Nothing is raised
		/// when no handler is attached.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
