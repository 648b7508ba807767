/*
 * Forwards every IBasicUiService call, unchanged and with the same arguments in the same order, to
 * an inner IBasicUiService given at construction, and returns whatever that call returns. Message
 * boxes, notifications, progress dialogs, background work runs, file and directory prompts and I/O
 * exception handling all take this one path. Every member is virtual, so a subclass can override
 * only the calls it wants to change and leave the rest to forward. The class keeps no state of its
 * own besides the inner service reference, and it needs no call order beyond construction.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.Internals;

namespace RENVETIX.ElsaTia.UI.Utilities;

/// <summary>
/// The wrapper both implements IBasicUiService and takes one, so wrappers can be stacked. An
/// instance of this class or a subclass can be the innerService of another, and each call then
/// passes down the chain, from the outermost wrapper to the innermost service.
/// </summary>
public class BasicUiServiceWrapper : IBasicUiService
{
    /// <summary>
    /// InnerService has no setter and is assigned only in the constructor, so the wrapped instance
    /// is fixed for the wrapper's lifetime. It is public, so code that calls InnerService directly
    /// goes around any overrides a subclass adds here.
    /// </summary>
    public IBasicUiService InnerService { get; }
    
    public BasicUiServiceWrapper(IBasicUiService innerService)
    {
        // The inner reference is checked before it is stored, because every member below
        // dereferences InnerService without a null check of its own.
        Contract.RequiresNotNull(innerService);
        
        InnerService = innerService;
    }
    
    /// <summary>
    /// Each overload forwards straight to InnerService rather than to a longer overload of this
    /// class. Overriding the four-argument Inform therefore does not catch calls made through the
    /// two-argument one. A subclass that wants to intercept all Inform calls must override all
    /// three, and the same holds for Warn, Ask and Error.
    /// </summary>
    public virtual MessageResult Inform(UiString text, UiString caption)
    {
        return InnerService.Inform(text, caption);
    }

    public virtual MessageResult Inform(UiString text, UiString caption, MessageButtons buttons)
    {
        return InnerService.Inform(text, caption, buttons);
    }

    public virtual MessageResult Inform(UiString text, UiString caption, MessageButtons buttons, MessageResult defaultResult)
    {
        return InnerService.Inform(text, caption, buttons, defaultResult);
    }

    /// <summary>
    /// The MessageResult is passed back exactly as the inner service returns it, with no mapping. A
    /// caller that passes defaultResult gets the same value it would get from calling the inner
    /// service directly.
    /// </summary>
    public virtual MessageResult Warn(UiString text, UiString caption)
    {
        return InnerService.Warn(text, caption);
    }

    public virtual MessageResult Warn(UiString text, UiString caption, MessageButtons buttons)
    {
        return InnerService.Warn(text, caption, buttons);
    }

    public virtual MessageResult Warn(UiString text, UiString caption, MessageButtons buttons, MessageResult defaultResult)
    {
        return InnerService.Warn(text, caption, buttons, defaultResult);
    }

    /// <summary>
    /// Ask follows the same pattern as Inform and Warn: buttons and defaultResult, when given,
    /// reach the inner service untouched.
    /// </summary>
    public virtual MessageResult Ask(UiString text, UiString caption)
    {
        return InnerService.Ask(text, caption);
    }

    public virtual MessageResult Ask(UiString text, UiString caption, MessageButtons buttons)
    {
        return InnerService.Ask(text, caption, buttons);
    }

    public virtual MessageResult Ask(UiString text, UiString caption, MessageButtons buttons, MessageResult defaultResult)
    {
        return InnerService.Ask(text, caption, buttons, defaultResult);
    }

    /// <summary>
    /// Error forwards like the other message calls, and no exception handling is added here.
    /// Anything the inner service throws reaches the caller.
    /// </summary>
    public virtual MessageResult Error(UiString text, UiString caption)
    {
        return InnerService.Error(text, caption);
    }

    public virtual MessageResult Error(UiString text, UiString caption, MessageButtons buttons)
    {
        return InnerService.Error(text, caption, buttons);
    }

    public virtual MessageResult Error(UiString text, UiString caption, MessageButtons buttons, MessageResult defaultResult)
    {
        return InnerService.Error(text, caption, buttons, defaultResult);
    }

    /// <summary>
    /// Notify returns nothing, so a subclass override can add behaviour before or after the
    /// forwarded call without changing any result.
    /// </summary>
    public virtual void Notify(UiString text)
    {
        InnerService.Notify(text);
    }

    public virtual void Notify(UiString text, NotificationDuration duration)
    {
        InnerService.Notify(text, duration);
    }

    /// <summary>
    /// The IWorkDialog comes from the inner service, and this wrapper keeps no reference to it.
    /// Closing or updating the dialog is entirely the caller's job.
    /// </summary>
    public virtual IWorkDialog Progress(string title, string description)
    {
        return InnerService.Progress(title, description);
    }

    public virtual IWorkDialog Progress(string title, string description, bool cancelable)
    {
        return InnerService.Progress(title, description, cancelable);
    }

    /// <summary>
    /// min, max and value are forwarded without any range check. For example, min 0, max 100 and
    /// value 150 reach the inner service as given.
    /// </summary>
    public virtual IWorkDialog Progress(string title, string description, bool cancelable, int min, int max, int value)
    {
        return InnerService.Progress(title, description, cancelable, min, max, value);
    }

    /// <summary>
    /// The action delegate is not invoked here but passed along. When it runs, on which thread, and
    /// what happens with its WorkOutcome are all decided by the inner service.
    /// </summary>
    public virtual AsyncWorkUnit ExecuteWork(bool isCancelable, UiString undoTitle, Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
    {
        return InnerService.ExecuteWork(isCancelable, undoTitle, action);
    }

    public virtual AsyncWorkUnit ExecuteWork(bool isCancelable, UiString undoTitle, UiString caption,
        Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
    {
        return InnerService.ExecuteWork(isCancelable, undoTitle, caption, action);
    }

    public virtual AsyncWorkUnit ExecuteWork(bool isCancelable, UiString undoTitle, UiString caption, UiString savingChangesText,
        Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
    {
        return InnerService.ExecuteWork(isCancelable, undoTitle, caption, savingChangesText, action);
    }

    public virtual AsyncWorkUnit ExecuteWork(bool isCancelable, UiString undoTitle, UiString caption, UiString savingChangesText,
        UiString successMessage, UiString cancelMessage, UiString errorMessage, Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
    {
        return InnerService.ExecuteWork(isCancelable, undoTitle, caption, savingChangesText, successMessage, cancelMessage, errorMessage, action);
    }

    /// <summary>
    /// This overload takes no undoTitle and no savingChangesText, and forwards only the arguments
    /// it received. It does not fill in values for the ones it lacks.
    /// </summary>
    public virtual AsyncWorkUnit ExecuteWork(bool isCancelable, UiString caption, UiString successMessage, UiString cancelMessage, 
        Action<IWorker, Exception> onFailAction, Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
    {
        return InnerService.ExecuteWork(isCancelable, caption, successMessage, cancelMessage, onFailAction, action);
    }

    /// <summary>
    /// The success, cancel and fail callbacks are handed on as given, null or not. This wrapper
    /// never calls them itself.
    /// </summary>
    public virtual AsyncWorkUnit ExecuteWork(bool isCancelable, UiString undoTitle, UiString caption, UiString savingChangesText,
        Action<IWorker, WorkUnit> onSuccessAction, Action<IWorker> onCancelAction, Action<IWorker, Exception> onFailAction,
        Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
    {
        return InnerService.ExecuteWork(isCancelable, undoTitle, caption, savingChangesText, onSuccessAction, onCancelAction, onFailAction, action);
    }

    /// <summary>
    /// The transactionless overloads mirror the ExecuteWork ones without an undo title, and they
    /// forward in the same one-to-one way.
    /// </summary>
    public virtual AsyncWorkUnit ExecuteWorkTransactionless(bool isCancelable, UiString caption, Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
    {
        return InnerService.ExecuteWorkTransactionless(isCancelable, caption, action);
    }

    public virtual AsyncWorkUnit ExecuteWorkTransactionless(bool isCancelable, UiString caption, UiString successMessage, UiString cancelMessage,
        UiString errorMessage, Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
    {
        return InnerService.ExecuteWorkTransactionless(isCancelable, caption, successMessage, cancelMessage, errorMessage, action);
    }

    public virtual AsyncWorkUnit ExecuteWorkTransactionless(bool isCancelable, UiString caption, UiString successMessage, UiString cancelMessage, 
        Action<IWorker, Exception> onFailAction, Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
    {
        return InnerService.ExecuteWorkTransactionless(isCancelable, caption, successMessage, cancelMessage, onFailAction, action);
    }

    public virtual AsyncWorkUnit ExecuteWorkTransactionless(bool isCancelable, UiString caption, Action<IWorker, WorkUnit> onSuccessAction,
        Action<IWorker> onCancelAction, Action<IWorker, Exception> onFailAction, Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
    {
        return InnerService.ExecuteWorkTransactionless(isCancelable, caption, onSuccessAction, onCancelAction, onFailAction, action);
    }

    /// <summary>
    /// The telemetry overloads put telemetryKey first and otherwise match the ones above. The
    /// overloads without a key pass none to the inner service.
    /// </summary>
    public virtual AsyncWorkUnit ExecuteWork(string telemetryKey, bool isCancelable, UiString undoTitle, Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
    {
        return InnerService.ExecuteWork(telemetryKey, isCancelable, undoTitle, action);
    }

    public virtual AsyncWorkUnit ExecuteWork(string telemetryKey, bool isCancelable, UiString undoTitle, UiString caption,
        Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
    {
        return InnerService.ExecuteWork(telemetryKey, isCancelable, undoTitle, caption, action);
    }

    public virtual AsyncWorkUnit ExecuteWork(string telemetryKey, bool isCancelable, UiString undoTitle, UiString caption, UiString savingChangesText,
        Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
    {
        return InnerService.ExecuteWork(telemetryKey, isCancelable, undoTitle, caption, savingChangesText, action);
    }

    public virtual AsyncWorkUnit ExecuteWork(string telemetryKey, bool isCancelable, UiString undoTitle, UiString caption, UiString savingChangesText,
        UiString successMessage, UiString cancelMessage, UiString errorMessage, Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
    {
        return InnerService.ExecuteWork(telemetryKey, isCancelable, undoTitle, caption, savingChangesText, successMessage, cancelMessage, errorMessage, action);
    }

    public virtual AsyncWorkUnit ExecuteWork(string telemetryKey, bool isCancelable, UiString caption, UiString successMessage, UiString cancelMessage,
        Action<IWorker, Exception> onFailAction, Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
    {
        return InnerService.ExecuteWork(telemetryKey, isCancelable, caption, successMessage, cancelMessage, onFailAction, action);
    }

    public virtual AsyncWorkUnit ExecuteWork(string telemetryKey, bool isCancelable, UiString undoTitle, UiString caption,
        UiString savingChangesText, Action<IWorker, WorkUnit> onSuccessAction, Action<IWorker> onCancelAction, Action<IWorker, Exception> onFailAction,
        Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
    {
        return InnerService.ExecuteWork(telemetryKey, isCancelable, undoTitle, caption, savingChangesText, onSuccessAction, onCancelAction, onFailAction, action);
    }

    /// <summary>
    /// Each overload here forwards straight to InnerService, like the ExecuteWork overloads.
    /// Overriding one telemetry overload leaves the matching overload without a key unaffected.
    /// </summary>
    public virtual AsyncWorkUnit ExecuteWorkTransactionless(string telemetryKey, bool isCancelable, UiString caption, UiString successMessage,
        UiString cancelMessage, UiString errorMessage, Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
    {
        return InnerService.ExecuteWorkTransactionless(telemetryKey, isCancelable, caption, successMessage, cancelMessage, errorMessage, action);
    }

    public virtual AsyncWorkUnit ExecuteWorkTransactionless(string telemetryKey, bool isCancelable, UiString caption, UiString successMessage,
        UiString cancelMessage, Action<IWorker, Exception> onFailAction, Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
    {
        return InnerService.ExecuteWorkTransactionless(telemetryKey, isCancelable, caption, successMessage, cancelMessage, onFailAction, action);
    }

    public virtual AsyncWorkUnit ExecuteWorkTransactionless(string telemetryKey, bool isCancelable, UiString caption,
        Action<IWorker, WorkUnit> onSuccessAction, Action<IWorker> onCancelAction, Action<IWorker, Exception> onFailAction,
        Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
    {
        return InnerService.ExecuteWorkTransactionless(telemetryKey, isCancelable, caption, onSuccessAction, onCancelAction, onFailAction, action);
    }

    /// <summary>
    /// File and directory prompts return the inner result as is, so a null or empty answer reaches
    /// the caller unchanged.
    /// </summary>
    public virtual string AskForOpenFileName(OpenFilennameParameters parameters)
    {
        return InnerService.AskForOpenFileName(parameters);
    }

    public virtual string[] AskForOpenFileNames(OpenFilennameParameters parameters)
    {
        return InnerService.AskForOpenFileNames(parameters);
    }

    /// <summary>
    /// CreateSaveFileName and AskForSaveFileName take the same parameter type but forward to
    /// different inner members. Overriding one does not affect the other.
    /// </summary>
    public virtual string CreateSaveFileName(SaveFilenNameParameters parameters)
    {
        return InnerService.CreateSaveFileName(parameters);
    }

    public virtual string AskForSaveFileName(SaveFilenNameParameters parameters)
    {
        return InnerService.AskForSaveFileName(parameters);
    }

    public virtual string AskForDirectoryName(ChooseDirectoryParameter parameters)
    {
        return InnerService.AskForDirectoryName(parameters);
    }

    /// <summary>
    /// The bool from the inner service is returned unchanged, and this method adds no handling of
    /// its own around ex or info.
    /// </summary>
    public virtual bool HandleIOExceptions(Exception ex, ExceptionInformation info)
    {
        return InnerService.HandleIOExceptions(ex, info);
    }
}
