/*
 * Declares the UI service contract for message boxes, notifications, progress dialogs, file and
 * folder pickers, running work units, and handling I/O exceptions, plus a struct that carries the
 * context for that handling. The message methods come in four families (Inform, Warn, Ask, Error),
 * and each family grows the same way. The first overload takes text and caption, the second adds
 * buttons and the third adds a default result. Every ExecuteWork and ExecuteWorkTransactionless
 * overload returns an AsyncWorkUnit and ends with a Func that receives an AsyncWorkUnit and
 * returns a WorkUnit.WorkOutcome. The telemetry variants put a string telemetryKey first. The
 * contract fixes no shared state or call order; that is left to implementations.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.Internals;
using RENVETIX.ElsaTia.UI.I18N;
using System;
using System.Runtime.CompilerServices;

using System.Windows.Forms;
using RENVETIX.ElsaTia.Common.Telemetry;

namespace RENVETIX.ElsaTia.UI
{
    /// <summary>
    /// Among the ExecuteWork overloads, only p5 leaves out undoTitle. No transactionless overload
    /// takes undoTitle or savingChangesText. Results can be given as UiString messages or as
    /// delegates: Action&lt;IWorker, WorkUnit&gt; on success, Action&lt;IWorker&gt; on cancel and
    /// Action&lt;IWorker, Exception&gt; on failure. The telemetry transactionless group has three
    /// overloads and no caption-only form. Several overloads take three to seven UiString arguments
    /// in a row, so arguments swapped within a run still compile; match them by position against
    /// the p-numbered signatures.
    /// </summary>
    public interface IBasicUiService
    {
        // 1 MessageBox Dialog
        MessageResult Inform(UiString text, UiString caption);
        /// <summary>
        /// Adds a MessageButtons choice to the two-argument form above.
        /// </summary>
        MessageResult Inform(UiString text, UiString caption, MessageButtons buttons);
        /// <summary>
        /// defaultResult has the same MessageResult type that every overload returns.
        /// </summary>
        MessageResult Inform(UiString text, UiString caption, MessageButtons buttons, MessageResult defaultResult);

        /// <summary>
        /// Warn, Ask and Error each repeat the Inform overload ladder with the same parameter
        /// types; only the method name differs.
        /// </summary>
        MessageResult Warn(UiString text, UiString caption);
        MessageResult Warn(UiString text, UiString caption, MessageButtons buttons);
        MessageResult Warn(UiString text, UiString caption, MessageButtons buttons, MessageResult defaultResult);

        MessageResult Ask(UiString text, UiString caption);
        MessageResult Ask(UiString text, UiString caption, MessageButtons buttons);
        MessageResult Ask(UiString text, UiString caption, MessageButtons buttons, MessageResult defaultResult);

        MessageResult Error(UiString text, UiString caption);
        MessageResult Error(UiString text, UiString caption, MessageButtons buttons);
        MessageResult Error(UiString text, UiString caption, MessageButtons buttons, MessageResult defaultResult);

        // 3 notification
        void Notify(UiString text);
        /// <summary>
        /// The one-argument overload above takes no NotificationDuration, so that choice is left to
        /// the implementation.
        /// </summary>
        void Notify(UiString text, NotificationDuration duration);

        // 4 Progress work dialog
        IWorkDialog Progress(string title, string description);
        /// <summary>
        /// Unlike the message and work methods, Progress takes title and description as plain
        /// strings rather than UiString.
        /// </summary>
        IWorkDialog Progress(string title, string description, bool cancelable);
        /// <summary>
        /// min, max and value are plain ints, and nothing in this signature requires min &lt;=
        /// value &lt;= max, so any range check is up to the implementation.
        /// </summary>
        IWorkDialog Progress(string title, string description, bool cancelable, int min, int max, int value);

        #region Actions

        #region Transaction context

        // p1 BASE: all members required
        AsyncWorkUnit ExecuteWork(
            bool isCancelable, UiString undoTitle,
            Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action);
        //
        // p2 BASE plus
        AsyncWorkUnit ExecuteWork(
            bool isCancelable, UiString undoTitle, UiString caption,
            Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action);
        //
        // p3 BASE without custom success message plus
        AsyncWorkUnit ExecuteWork(
            bool isCancelable, UiString undoTitle, UiString caption,
            UiString savingChangesText,
            Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action);
        //
        // p4 BASE
        AsyncWorkUnit ExecuteWork(
            bool isCancelable, UiString undoTitle, UiString caption,
            UiString savingChangesText, UiString successMessage, UiString cancelMessage, UiString errorMessage,
            Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action);
        //
        // p5 only caption with success message
        AsyncWorkUnit ExecuteWork(
            bool isCancelable, UiString caption,
            UiString successMessage, UiString cancelMessage,
            Action<IWorker, Exception> onFailAction,
            Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action);
        //
        // p6 only advanced delegates
        AsyncWorkUnit ExecuteWork(
            bool isCancelable, UiString undoTitle, UiString caption,
            UiString savingChangesText,
            Action<IWorker, WorkUnit> onSuccessAction,
            Action<IWorker> onCancelAction,
            Action<IWorker, Exception> onFailAction,
            Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action);
        #endregion Context teansaction

        #region Non-transaction context
        // p1 BASE
        AsyncWorkUnit ExecuteWorkTransactionless(
            bool isCancelable, UiString caption,
            Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action);
        //
        // p2
        AsyncWorkUnit ExecuteWorkTransactionless(
            bool isCancelable, UiString caption,
            UiString successMessage, UiString cancelMessage, UiString errorMessage,
            Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action);
        //
        // p3 only advanced delegates
        AsyncWorkUnit ExecuteWorkTransactionless(
            bool isCancelable, UiString caption,
            UiString successMessage, UiString cancelMessage,
            Action<IWorker, Exception> onFailAction,
            Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action);
        //
        // p4 only advanced delegates
        AsyncWorkUnit ExecuteWorkTransactionless(
            bool isCancelable, UiString caption,
            Action<IWorker, WorkUnit> onSuccessAction,
            Action<IWorker> onCancelAction,
            Action<IWorker, Exception> onFailAction,
            Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action);
        #endregion

        #region With Telemetry
        // p1 BASE: all members required
        AsyncWorkUnit ExecuteWork(string telemetryKey,
            bool isCancelable, UiString undoTitle,
            Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action);
        //
        // p2 BASE plus
        AsyncWorkUnit ExecuteWork(string telemetryKey,
            bool isCancelable, UiString undoTitle, UiString caption,
            Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action);
        //
        // p3 BASE without custom success message plus
        AsyncWorkUnit ExecuteWork(string telemetryKey,
            bool isCancelable, UiString undoTitle, UiString caption,
            UiString savingChangesText,
            Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action);
        //
        // p4 BASE
        AsyncWorkUnit ExecuteWork(string telemetryKey,
            bool isCancelable, UiString undoTitle, UiString caption,
            UiString savingChangesText, UiString successMessage, UiString cancelMessage, UiString errorMessage,
            Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action);
        //
        // p5 only caption with success message
        AsyncWorkUnit ExecuteWork(string telemetryKey,
            bool isCancelable, UiString caption,
            UiString successMessage, UiString cancelMessage,
            Action<IWorker, Exception> onFailAction,
            Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action);
        //
        // p6 only advanced delegates
        AsyncWorkUnit ExecuteWork(string telemetryKey,
            bool isCancelable, UiString undoTitle, UiString caption,
            UiString savingChangesText,
            Action<IWorker, WorkUnit> onSuccessAction,
            Action<IWorker> onCancelAction,
            Action<IWorker, Exception> onFailAction,
            Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action);
        #endregion Context teansaction

        #region  With Telemetry and non-transaction context
        // p1 BASE
        AsyncWorkUnit ExecuteWorkTransactionless(string telemetryKey,
            bool isCancelable, UiString caption,
            UiString successMessage, UiString cancelMessage, UiString errorMessage,
            Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action);
        //
        // p3 only advanced delegates
        AsyncWorkUnit ExecuteWorkTransactionless(string telemetryKey,
            bool isCancelable, UiString caption,
            UiString successMessage, UiString cancelMessage,
            Action<IWorker, Exception> onFailAction,
            Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action);
        //
        // p4 only advanced delegates
        AsyncWorkUnit ExecuteWorkTransactionless(string telemetryKey,
            bool isCancelable, UiString caption,
            Action<IWorker, WorkUnit> onSuccessAction,
            Action<IWorker> onCancelAction,
            Action<IWorker, Exception> onFailAction,
            Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action);
        #endregion

        #endregion

        /// <summary>
        /// Returns one file name as a string, while the overload below returns a string array; both
        /// take the same OpenFilennameParameters type.
        /// </summary>
        string AskForOpenFileName(OpenFilennameParameters parameters);
        string[] AskForOpenFileNames(OpenFilennameParameters parameters);

        /// <summary>
        /// CreateSaveFileName and AskForSaveFileName share a parameter type and a string result and
        /// differ only in name.
        /// </summary>
        string CreateSaveFileName(SaveFilenNameParameters parameters);
        string AskForSaveFileName(SaveFilenNameParameters parameters);

        string AskForDirectoryName(ChooseDirectoryParameter parameters);

        /// <summary>
        /// Takes the exception together with an ExceptionInformation value and reports the outcome
        /// as a bool.
        /// </summary>
        bool HandleIOExceptions(Exception ex, ExceptionInformation info);
    }


    /// <summary>
    /// Because this is a struct passed by value to HandleIOExceptions, changes the handler makes to
    /// its fields never reach the caller's copy. A default value has null strings, IsForFile false,
    /// PathLength 0 and AccessType Read.
    /// </summary>
    public struct ExceptionInformation
    {
        /// <summary>
        /// Holds either a file or a directory name; IsForFile says which.
        /// </summary>
        public string DesiredFileOrDirectoryName;
        public bool IsForFile;
        public string Drive;
        public int PathLength;
        /// <summary>
        /// AccessType has only two distinct values, Read and Write, because Import, ReadData and
        /// Reading equal Read, and WRITE and Saving equal Write.
        /// </summary>
        public AccessType AccessType;
        public UiString DialogTitle;
    }
}
