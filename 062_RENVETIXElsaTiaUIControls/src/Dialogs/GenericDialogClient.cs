/*
 * Base for dialog clients that carry a dialog's texts and run a task once the user confirms. Every
 * text property raises PropertyChanged only when the new value differs from the old one. The
 * constructor sets ButtonText and the execute messages to UiString.Null and supplies a default
 * wait text. Execute hands ExecuteWorker to the UI service, with or without a transaction as
 * WithTransaction says, and reports whether the worker returned Executed.
 */
namespace RENVETIX.ElsaTia.UI.Controls.Dialogs;

#region

using I18N;

using Model.Core;
using static Model.Core.WorkUnit;

using Common;
using System.ComponentModel;

#endregion

/// <summary>
///     Describes the data structures and methods required to build a an Atlas dialog that executes a task after the
///     user has confirmed it.
/// </summary>
public abstract class GenericDialogClient : INotifyPropertyChanged
{
	public GenericDialogClient()
	{
		ButtonText = UiString.Null;

		ExecuteCancelMessage = UiString.Null;
		ExecuteErrorMessage = UiString.Null;
		ExecuteSavingChangesMessage = UiString.Null;
		ExecuteUndoMessage = UiString.Null;
		ExecuteWaitText = global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Please_wait〳Ellipsis〵.UiString();

		// Work runs inside a transaction unless a subclass or caller sets this to false.
		WithTransaction = true;
	}

	#region INotifyPropertyChanged Members

	public event PropertyChangedEventHandler PropertyChanged;

	protected void OnPropertyChanged(string propertyName)
	{
		// The delegate is copied first, so a handler removed between the null check and the call
		// cannot cause a null invocation.
		var handler = PropertyChanged;
		if (handler != null) handler(this, new(propertyName));
	}

	#endregion

	#region ExecuteSuccessMessage :: UiString

	private UiString _ExecuteSuccessMessage;

	public UiString ExecuteSuccessMessage
	{
		get => _ExecuteSuccessMessage;
		set
		{
			// The value is compared before it is assigned, so setting the same value again raises
			// no event. Every text property in this class follows this pattern.
			var hasChanged = _ExecuteSuccessMessage != value;
			_ExecuteSuccessMessage = value;
			if (hasChanged)
				OnPropertyChanged(nameof(ExecuteSuccessMessage));
		}
	}

	#endregion

	#region ExecuteUndoMessage :: UiString

	private UiString _ExecuteUndoMessage;

	public UiString ExecuteUndoMessage
	{
		get => _ExecuteUndoMessage;
		set
		{
			var hasChanged = _ExecuteUndoMessage != value;
			_ExecuteUndoMessage = value;
			if (hasChanged)
				OnPropertyChanged(nameof(ExecuteUndoMessage));
		}
	}

	#endregion

	#region ExecuteSavingChangesMessage :: UiString

	private UiString _ExecuteSavingChangesMessage;

	public UiString ExecuteSavingChangesMessage
	{
		get => _ExecuteSavingChangesMessage;
		set
		{
			var hasChanged = _ExecuteSavingChangesMessage != value;
			_ExecuteSavingChangesMessage = value;
			if (hasChanged)
				OnPropertyChanged(nameof(ExecuteSavingChangesMessage));
		}
	}

	#endregion

	#region ExecuteCancelMessage :: UiString

	private UiString _ExecuteCancelMessage;

	public UiString ExecuteCancelMessage
	{
		get => _ExecuteCancelMessage;
		set
		{
			var hasChanged = _ExecuteCancelMessage != value;
			_ExecuteCancelMessage = value;
			if (hasChanged)
				OnPropertyChanged(nameof(ExecuteCancelMessage));
		}
	}

	#endregion

	#region ExecuteErrorMessage :: UiString

	private UiString _ExecuteErrorMessage;

	public UiString ExecuteErrorMessage
	{
		get => _ExecuteErrorMessage;
		set
		{
			var hasChanged = _ExecuteErrorMessage != value;
			_ExecuteErrorMessage = value;
			if (hasChanged)
				OnPropertyChanged(nameof(ExecuteErrorMessage));
		}
	}

	#endregion

	#region Execute :: bool

	public virtual bool Execute(IUiService uiService)
	{
		Contract.RequiresNotNull(uiService, nameof(uiService));

		// This stays false unless the worker ran and returned Executed. It is read right after the
		// service call, so it reflects the worker only if the service ran the callback before
		// returning.
		var completed = false;

		// The transactional call also passes the undo and saving-changes messages. The
		// transactionless call takes only the title and the success, cancel and error messages.
		if (WithTransaction)
			uiService.ExecuteWork(false, ExecuteUndoMessage, ExecuteTitle, ExecuteSavingChangesMessage, ExecuteSuccessMessage,
				ExecuteCancelMessage, ExecuteErrorMessage,
				wu =>
				{
					// The status text is set to the wait text before the worker starts, so it is
					// shown while the task runs.
					wu.AsyncClient.StatusText = ExecuteWaitText;

					var outcome = ExecuteWorker(wu);
					// Cancelled, and any outcome other than Executed, leaves completed false.
					completed = outcome == WorkOutcome.Executed;

					return outcome;
				});
		else
			uiService.ExecuteWorkTransactionless(false, ExecuteTitle, ExecuteSuccessMessage
				, ExecuteCancelMessage, ExecuteErrorMessage, 
				wu =>
				{
					wu.AsyncClient.StatusText = ExecuteWaitText;

					var outcome = ExecuteWorker(wu);
					completed = outcome == WorkOutcome.Executed;

					return outcome;
				});

		return completed;
	}

	/// <summary>
	///     Executes the client's task inside a transaction when true, or outside a transaction when false.
	///     Defult is true.
	/// </summary>
	public bool WithTransaction { get; set; }


	/// <summary>
	///     Executes the client's task.
	/// </summary>
	/// <param name="workUnit">The work unit object that supports the checking of the outcome.</param>
	/// <returns>Enum indicating success or failure of the task execution.</returns>
	public abstract WorkOutcome ExecuteWorker(AsyncWorkUnit workUnit);

	#endregion

	#region Title :: UiString

	private UiString _Title;

	public UiString Title
	{
		get => _Title;
		set
		{
			var hasChanged = _Title != value;
			_Title = value;
			if (hasChanged)
				OnPropertyChanged(nameof(Title));
		}
	}

	#endregion

	#region SubTitle :: UiString

	private UiString _Subtitle;

	public UiString Subtitle
	{
		get => _Subtitle;
		set
		{
			var hasChanged = _Subtitle != value;
			_Subtitle = value;
			if (hasChanged)
				OnPropertyChanged(nameof(Subtitle));
		}
	}

	#endregion

	#region ButtonText :: UiString

	private UiString _ButtonText;

	public UiString ButtonText
	{
		get => _ButtonText;
		set
		{
			var hasChanged = _ButtonText != value;
			_ButtonText = value;
			if (hasChanged)
				OnPropertyChanged(nameof(ButtonText));
		}
	}

	#endregion

	#region IsValid :: bool

	/// <summary>
	/// Abstract, and no member of this class reads it.
	/// </summary>
	public abstract bool IsValid { get; }
	#endregion

	#region ExecuteTitle :: UiString

	private UiString _ExecuteTitle;

	public UiString ExecuteTitle
	{
		get => _ExecuteTitle;
		set
		{
			var hasChanged = _ExecuteTitle != value;
			_ExecuteTitle = value;
			if (hasChanged)
				OnPropertyChanged(nameof(ExecuteTitle));
		}
	}

	#endregion

	#region ExecuteWaitText :: UiString

	private UiString _ExecuteWaitText;

	public UiString ExecuteWaitText
	{
		get => _ExecuteWaitText;
		set
		{
			var hasChanged = _ExecuteWaitText != value;
			_ExecuteWaitText = value;
			if (hasChanged)
				OnPropertyChanged(nameof(ExecuteWaitText));
		}
	}

	#endregion
}
