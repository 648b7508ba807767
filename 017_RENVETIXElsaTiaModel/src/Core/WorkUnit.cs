/*
 * Runs one unit of model work and finishes it. The static ExecuteWork and
 * ExecuteWorkTransactionless entry points copy their parameters, build a WorkUnit (or an
 * AsyncWorkUnit when there is an async client), time the caller's action and then call
 * CompleteWork. CompleteWork either aborts, or commits while a WorkUnitCompleteHandler listens to
 * the transaction's prepare and commit events; the handler attaches newly referenced objects to
 * their library, marks changed objects Modified, saves each affected library and records counts
 * and timings. Next it may run an integrity check on the affected project sessions, raises
 * WorkUnitCompleted and feeds per-session statistics, after which the transactional entry points
 * register undo or redo groups. A unit completes once, and static counters shared by all units
 * decide when an automatic check runs.
 */
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Exceptions;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Diagnostics;
using System.Linq;
using static RENVETIX.ElsaTia.Common.AtlasRegistry;

namespace RENVETIX.ElsaTia.Model.Core
{
	public partial class WorkUnit : IDisposable
	{
		private static NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Incremented once for each unit the Execute entry points build; units from
		/// FromAmbientTransaction and CreateTransactionless are not counted.
		/// </summary>
		private static readonly PerfCounter ExecutionCounter = PerfCounter.Register(
			StringExtensions.NlsNeutral("# of Workunit Executions"),
			StringExtensions.NlsNeutral("Counts the number of WorkUnit executions")
		);

		/// <summary>
		/// When false, CompleteWork neither commits nor aborts and only runs the completion steps;
		/// the constructor refuses true without a transaction.
		/// </summary>
		internal readonly bool CommitOnCompletion;
		internal readonly ApplicationSession ApplicationSession;
		/// <summary>
		/// Alone decides whether a failed check throws; the SanityCheck value only decides whether
		/// a check runs at all.
		/// </summary>
		private readonly bool ThrowExceptionIfSanityCheckFails;
		/// <summary>
		/// Stack of the thread that called the private ExecuteWork, taken before any hand-off to a
		/// worker; null for factory-made and transactionless units.
		/// </summary>
		internal readonly string DiagnosticStackTrace;

		/// <summary>
		/// Shared by all units: the duration of the last check that actually ran, which the
		/// Automatic rule compares against.
		/// </summary>
		private static long LastSanityDuration { get; set; } = 0L;
		/// <summary>
		/// Shared by all units and incremented on every skipped check, whatever the reason; reset
		/// to 0 only when a check runs, and past 19 it forces one under Automatic.
		/// </summary>
		private static long SanityCheckSkipCounter { get; set; } = 0L;

		public ITransaction Transaction { get; }
		public WorkOutcome Outcome { get; private set; }
		public long ExecuteMilliseconds { get; private set; }
		public long CompleteMilliseconds { get; private set; }
		public long PreparedMilliseconds { get; private set; }
		public long SaveChangesMilliseconds { get; private set; }
		public long SanityCheckMilliseconds { get; private set; }
		public int AddedObjects { get; private set; }
		public int ModifiedObjects { get; private set; }
		/// <summary>
		/// Written only by the commit handler, so it stays null for units that never commit; a null
		/// value makes both CheckSanity and RegisterStatistics skip.
		/// </summary>
		public IDbLibrary[] AffectedLibraries { get; private set; }
		public SanityCheckResult[] SanityCheckResults { get; private set; }
		/// <summary>
		/// Deferred query over the undo context's groups that keeps only groups with registrations,
		/// re-evaluated on each enumeration; null unless a root transaction with an undo context
		/// committed.
		/// </summary>
		public IEnumerable<CoreFramework.Transactions.UndoGroup> UndoGroups { get; private set; }
		public SanityCheck RequestedSanityCheck { get; set; }

		public DateTimeOffset StartTime { get; }

		/// <summary>
		/// Set at the very start of CompleteWork, before any work, so a second call is refused even
		/// if the first one threw.
		/// </summary>
		private volatile bool HasCompleted;

		/// <summary>
		/// Uses the ambient transaction without owning it: CommitOnCompletion is false and checks
		/// are off, so completing this unit leaves the transaction open and only raises
		/// WorkUnitCompleted.
		/// </summary>
		public static WorkUnit FromAmbientTransaction()
		{
			WorkUnit workUnit = new WorkUnit(TransactionManager.AmbientTransaction, false, SanityCheck.Never, null, false, null);
			return workUnit;
		}

		/// <summary>
		/// With no transaction, AffectedLibraries is never set, so completing this unit only counts
		/// a skipped check and raises WorkUnitCompleted.
		/// </summary>
		public static WorkUnit CreateTransactionless()
		{
			WorkUnit workUnit = new WorkUnit(null, false, SanityCheck.Never, null, false, null);
			return workUnit;
		}

		public Guid DiagnosticId { get; } = Guid.NewGuid();

		internal WorkUnit(ITransaction transaction, bool commitOnCompletion, SanityCheck sanityCheck, ApplicationSession applicationSession, bool throwExceptionIfSanityCheckFails, string diagnosticStackTrace)
		{
			if (commitOnCompletion && transaction == null)
			{
				throw new ArgumentException(StringExtensions.NlsNeutral("If commitOnCompletion is set, transaction must be given."));
			}

			// The -1 values below mean "not measured". For example, a transactionless unit ends
			// with PreparedMilliseconds and SaveChangesMilliseconds still at -1, because only the
			// commit handler writes them.
			StartTime = DateTimeOffset.UtcNow;
			AddedObjects = -1;
			ExecuteMilliseconds = -1;
			CompleteMilliseconds = -1;
			ModifiedObjects = -1;
			PreparedMilliseconds = -1;
			SaveChangesMilliseconds = -1;
			SanityCheckMilliseconds = -1;

			DiagnosticStackTrace = diagnosticStackTrace;

			// Only committing units over a root transaction with an undo context answer
			// NeedsUndoGroup, which is what splits undo records into one group per project
			// library.
			if (commitOnCompletion && transaction != null && transaction.Transaction is RootTransaction)
			{
				var undoContext = ((RootTransaction)transaction.Transaction).UndoContext;
				if (undoContext != null)
					undoContext.NeedsUndoGroup += UndoContext_NeedsUndoGroup;
			}

			Transaction = transaction;
			CommitOnCompletion = commitOnCompletion;
			RequestedSanityCheck = sanityCheck;
			ApplicationSession = applicationSession;
			ThrowExceptionIfSanityCheckFails = throwExceptionIfSanityCheckFails;
		}

		/// <summary>
		/// The arrow markers make the start and end lines of one unit easy to pair in the log.
		/// </summary>
		public static string GetStartedLogMessage(string name)
		{
			return string.Format(StringExtensions.NlsNeutral(" -->> {0}"), name);
		}

		public static string GetFinishedLogMessage(string name)
		{
			return string.Format(StringExtensions.NlsNeutral(" <<-- {0}"), name);
		}

		/// <summary>
		/// Runs the action without a transaction through an async runner: the session's
		/// ExecuteAsynchronously when a session is given, otherwise AsyncWorker with callbacks that
		/// forward success, cancel and error to the client.
		/// </summary>
		public static void ExecuteWorkTransactionless(AsyncExecuteParameters executeParameters, Func<AsyncWorkUnit, WorkOutcome> action)
		{
			Contract.RequiresNotNull(action, nameof(action));
			Contract.RequiresNotNull(executeParameters, nameof(executeParameters));
			Contract.RequiresNotNull(executeParameters.AsyncExecutionClient, nameof(executeParameters.AsyncExecutionClient));

			// Shallow copy, so reassigning properties on the caller's object afterwards does not
			// affect the worker; the session and client references are still shared.
			AsyncExecuteParameters aep = (AsyncExecuteParameters)executeParameters.Clone();

			var executeFunc = executeParameters.ApplicationSession != null
				? new Func<IExecuteAsynchronouslyClient<WorkUnit>, Func<IWorker, AsyncWorkEventArgs, WorkUnit>, IWorker>(
					executeParameters.ApplicationSession.ExecuteAsynchronously)
				: (client, act) =>
					AsyncWorker.ExecuteAsynchronously(
						client,
						act,
						(r, w, e) => client.OnSuccess(w, r),
						(w, e) => client.OnCancel(w),
						(w, e) => client.OnError(w, e.Error));

			executeFunc(
				aep.AsyncExecutionClient,
				(worker, args) =>
			{
				executeParameters.ApplicationSession?.SetLastExecuteWorkName(executeParameters.UndoName);

				ExecutionCounter.Increment();

				// A null transaction with commit off means CompleteWork only runs the completion
				// steps; nothing is saved here.
				AsyncWorkUnit workUnit = new AsyncWorkUnit(null, false, aep.AsyncExecutionClient, executeParameters.SanityCheck, aep.ApplicationSession, aep.ThrowExceptionIfSanityCheckFails, null);

				workUnit.CompletedRegisterStatistics += () =>
				{
					RegisterStatistics(aep.ApplicationSession, workUnit, aep.UndoName, aep.TelemetryKey, OperationType.NormalWork);
				};

				Stopwatch stopwatch = new Stopwatch();

				// Name fallback: TelemetryKey, then UndoName, then CompleteWorkText. For example,
				// a null key with UndoName "Rename" logs " -->> Rename".
				var telemetryKey = aep.TelemetryKey ?? aep.UndoName;
				if (string.IsNullOrEmpty(telemetryKey))
					telemetryKey = aep.CompleteWorkText;

				Log.Info(GetStartedLogMessage(telemetryKey));

				stopwatch.Start();

				workUnit.Outcome = action(workUnit);

				stopwatch.Stop();

				Log.Info(GetFinishedLogMessage(telemetryKey));

				workUnit.ExecuteMilliseconds = stopwatch.ElapsedMilliseconds;

				// Cancel and progress are turned off once the action returns, so the user cannot
				// cancel during completion.
				if (aep.AsyncExecutionClient.IsCancelable)
				{
					aep.AsyncExecutionClient.IsCancelEnabled = false;
				}

				aep.AsyncExecutionClient.IsProgressVisible = false;

				workUnit.CompleteWork();

				// There is no transaction to roll back, so an Aborted outcome reaches the async
				// runner only through this flag.
				if (workUnit.Outcome != WorkOutcome.Completed)
				{
					args.Cancel = true;
				}
				
				return workUnit;
			});
		}

		/// <summary>
		/// Synchronous transactionless run that returns the action's value. AffectedLibraries stays
		/// null, so the unit never runs a sanity check and never registers statistics.
		/// </summary>
		public static TResult ExecuteWorkTransactionless<TResult>(ExecuteParameters executeParameters, Func<WorkUnit, TResult> action)
		{
			Contract.RequiresNotNull(action, nameof(action));
			Contract.RequiresNotNull(executeParameters, nameof(executeParameters));

			var ep = executeParameters.Clone();
			executeParameters.ApplicationSession?.SetLastExecuteWorkName(executeParameters.UndoName);

			ExecutionCounter.Increment();

			WorkUnit workUnit = new WorkUnit(null, false, executeParameters.SanityCheck, ep.ApplicationSession, ep.ThrowExceptionIfSanityCheckFails, null);

			workUnit.CompletedRegisterStatistics += () =>
			{
				RegisterStatistics(ep.ApplicationSession, workUnit, ep.UndoName, ep.TelemetryKey, OperationType.NormalWork);
			};

			Stopwatch stopwatch = new Stopwatch();

			var telemetryKey = ep.TelemetryKey ?? ep.UndoName;
			if (string.IsNullOrEmpty(telemetryKey))
				telemetryKey = StringExtensions.NlsNeutral("unspecified");

			Log.Info(GetStartedLogMessage(telemetryKey));
			stopwatch.Start();

			TResult result = action(workUnit);

			stopwatch.Stop();
			Log.Info(GetFinishedLogMessage(telemetryKey));
			workUnit.ExecuteMilliseconds = stopwatch.ElapsedMilliseconds;
			// Runs after the timing stops, so ExecuteMilliseconds covers only the action and
			// CompleteMilliseconds covers the completion steps.
			workUnit.CompleteWork();

			return result;
		}

		/// <summary>
		/// Test entry point: the action always counts as Completed, and the parameters get the
		/// test-framework default check level chosen in the static constructor.
		/// </summary>
		internal static void UnitTestExecuteWork(Action<WorkUnit> action, ApplicationSession applicationSession = null)
		{
			Contract.RequiresNotNull(action, nameof(action));

			ExecuteWork(applicationSession != null ? new ExecuteParameters(applicationSession) : new ExecuteParameters(), wu =>
			{
				action(wu);
				return WorkOutcome.Completed;
			});
		}

		/// <summary>
		/// Wraps a void action so that, unless it throws, the unit always commits.
		/// </summary>
		public static void ExecuteWork(ExecuteParameters executeParameters, Action<WorkUnit> action)
		{
			Contract.RequiresNotNull(executeParameters, nameof(executeParameters));
			Contract.RequiresNotNull(action, nameof(action));

			ExecuteWork(executeParameters, wu =>
			{
				action(wu);
				return WorkOutcome.Completed;
			});
		}

		public static void ExecuteWork(ExecuteParameters executeParameters, Func<WorkUnit, WorkOutcome> action)
		{
			Contract.RequiresNotNull(executeParameters, nameof(executeParameters));
			Contract.RequiresNotNull(action, nameof(action));

			// Undo is recorded only when UndoName is non-empty, in which case the core overload
			// also demands an ApplicationSession.
			ExecuteWork(ReadIsolationLevel.Serializable, ConflictDetectionLevel.None, executeParameters, !string.IsNullOrEmpty(executeParameters.UndoName), action, OperationType.NormalWork);
		}

		/// <summary>
		/// Returns the action's value by capturing it in the closure; the outcome is always
		/// Completed, so the unit commits unless the action throws.
		/// </summary>
		public static TResult ExecuteWork<TResult>(ExecuteParameters executeParameters, Func<WorkUnit, TResult> action)
		{
			Contract.RequiresNotNull(executeParameters, nameof(executeParameters));
			Contract.RequiresNotNull(action, nameof(action));

			// The result is read right after the call returns. A set async client would send the
			// action through ExecuteAsynchronously instead of running it inline here.
			if (executeParameters is AsyncExecuteParameters && ((AsyncExecuteParameters)executeParameters).AsyncExecutionClient != null)
			{
				throw new ArgumentException(StringExtensions.NlsNeutral("The executeParameters.AsyncExecutionSink cannot be set if ExecuteWork is to return result."));
			}

			TResult result = default(TResult);

			ExecuteWork(executeParameters, wu =>
			{
				result = action(wu);
				return WorkOutcome.Completed;
			});

			return result;
		}

		/// <summary>
		/// The cast is valid only if the async path builds an AsyncWorkUnit, which
		/// InternalExecuteWork does whenever it receives a client.
		/// </summary>
		public static void ExecuteWork(AsyncExecuteParameters executeParameters, Func<AsyncWorkUnit, WorkOutcome> action)
		{
			Contract.RequiresNotNull(executeParameters, nameof(executeParameters));
			Contract.RequiresNotNull(action, nameof(action));
			Contract.RequiresNotNull(executeParameters.AsyncExecutionClient, nameof(executeParameters.AsyncExecutionClient));

			ExecuteWork(ReadIsolationLevel.Serializable, ConflictDetectionLevel.None, executeParameters, !string.IsNullOrEmpty(executeParameters.UndoName), wu =>
			{
				return action((AsyncWorkUnit)wu);
			}, OperationType.NormalWork);
		}

		/// <summary>
		/// Same as ExecuteWork but tagged UndoWork, so the undo groups it produces are registered
		/// on the redo stack.
		/// </summary>
		internal static void ExecuteUndoActions(ExecuteParameters executeParameters, Func<WorkUnit, WorkOutcome> action)
		{
			Contract.RequiresNotNull(executeParameters, nameof(executeParameters));
			Contract.RequiresNotNull(action, nameof(action));

			ExecuteWork(ReadIsolationLevel.Serializable, ConflictDetectionLevel.None, executeParameters, !string.IsNullOrEmpty(executeParameters.UndoName), action, OperationType.UndoWork);
		}

		/// <summary>
		/// Tagged RedoWork, so its groups are pushed back as undo entries without clearing the
		/// remaining redo stack.
		/// </summary>
		internal static void ExecuteRedoActions(ExecuteParameters executeParameters, Func<WorkUnit, WorkOutcome> action)
		{
			Contract.RequiresNotNull(executeParameters, nameof(executeParameters));
			Contract.RequiresNotNull(action, nameof(action));

			ExecuteWork(ReadIsolationLevel.Serializable, ConflictDetectionLevel.None, executeParameters, !string.IsNullOrEmpty(executeParameters.UndoName), action, OperationType.RedoWork);
		}

		/// <summary>
		/// Central dispatcher. It checks the undo preconditions, clones the parameters, then runs
		/// InternalExecuteWork either inside the session's async runner or inline on the calling
		/// thread.
		/// </summary>
		private static void ExecuteWork(ReadIsolationLevel readIsolationLevel, ConflictDetectionLevel conflictDetectionLevel, ExecuteParameters executeParameters, bool registerUndoCommands, Func<WorkUnit, WorkOutcome> action, OperationType operationType)
		{
			Contract.RequiresNotNull(executeParameters, nameof(executeParameters));
			Contract.RequiresNotNull(action, nameof(action));

			if (registerUndoCommands)
			{
				Contract.RequiresNotNull(executeParameters.ApplicationSession, nameof(executeParameters.ApplicationSession));
				Contract.RequiresNotEmptyOrWhiteSpace(executeParameters.UndoName, nameof(executeParameters.UndoName));
			}

			var ep = executeParameters.Clone();

			AsyncExecuteParameters aep = ep as AsyncExecuteParameters;

			// Captured here, on the caller's thread, so that the trace points at the caller even
			// when the work later runs on a worker.
			var diagnosticStackTrace = Environment.StackTrace;

			// The async branch needs both a session and an async client; with either one missing,
			// the work runs inline, even for AsyncExecuteParameters.
			if (aep != null
				&& aep.ApplicationSession != null
				&& aep.AsyncExecutionClient != null)
			{
				executeParameters.ApplicationSession.ExecuteAsynchronously<WorkUnit>(aep.AsyncExecutionClient, (worker, args) =>
				{
					var workUnit = InternalExecuteWork(readIsolationLevel, conflictDetectionLevel, ep.ApplicationSession, registerUndoCommands, ep.UndoName, ep.TelemetryKey,
						action, operationType, worker.WorkClient, aep.CompleteWorkText, executeParameters.SanityCheck, executeParameters.ThrowExceptionIfSanityCheckFails, diagnosticStackTrace);

					// Cancel is flagged after CompleteWork has already aborted the transaction, so
					// the runner sees the outcome as well.
					if (workUnit.Outcome != WorkOutcome.Completed)
					{
						args.Cancel = true;
					}

					return workUnit;
				});
			}
			else
			{
				// An inline run still builds an AsyncWorkUnit when ep.WorkClient is set.
				// UiString.Null is passed as the completion text, and StatusText is only
				// overwritten when the text's Value is non-null.
				WorkUnit workUnit = InternalExecuteWork(readIsolationLevel, conflictDetectionLevel, ep.ApplicationSession, registerUndoCommands, ep.UndoName, ep.TelemetryKey,
					action, operationType, ep.WorkClient, UiString.Null, executeParameters.SanityCheck, executeParameters.ThrowExceptionIfSanityCheckFails, diagnosticStackTrace);
			}
		}

		/// <summary>
		/// Caller options for one run. Every entry point clones an instance before use, so an
		/// instance can be reused for several calls.
		/// </summary>
		public class ExecuteParameters
		{
			public ApplicationSession ApplicationSession { get; set; }
			public string UndoName { get; set; }
			public SanityCheck SanityCheck { get; set; }
			public bool ThrowExceptionIfSanityCheckFails { get; set; }
			public string TelemetryKey { get; set; }

			public ExecuteParameters()
			{
				// Copies the static default at construction time, so a later change to
				// DefaultSanityCheck affects only parameters created afterwards.
				SanityCheck = DefaultSanityCheck;
				ThrowExceptionIfSanityCheckFails = true;
			}

			public ExecuteParameters(ApplicationSession appSession)
				: this()
			{
				ApplicationSession = appSession;
			}

			public ExecuteParameters(ApplicationSession appSession, string telemetryKey)
				: this()
			{
				ApplicationSession = appSession;
				this.TelemetryKey = telemetryKey;
			}

			public ExecuteParameters(ApplicationSession appSession, string undoName, string telemetryKey)
				: this()
			{
				ApplicationSession = appSession;
				UndoName = undoName;
				// An empty key leaves TelemetryKey null, so the log name falls back to UndoName.
				if (!string.IsNullOrEmpty(telemetryKey))
					TelemetryKey = telemetryKey;
			}

			internal ExecuteParameters Clone()
			{
				// Shallow copy: ApplicationSession, WorkClient and, in the subclass, the async
				// client are shared with the original.
				return (ExecuteParameters)MemberwiseClone();
			}

			/// <summary>
			/// An integer registry value wins and is cast straight to SanityCheck. Otherwise an
			/// attached debugger gives Always, a test framework gives AlwaysThrowingException, and
			/// anything else gives Automatic.
			/// </summary>
			static ExecuteParameters()
			{
				object appSanityCheckRegistryValue = AtlasRegistry.Current.ReadAtlasEntry(StringExtensions.NlsNeutral("SanityCheck"));
				if (appSanityCheckRegistryValue is int)
					DefaultSanityCheck = (SanityCheck)(int)appSanityCheckRegistryValue;
				else
				{
					if (Debugger.IsAttached)
						DefaultSanityCheck = SanityCheck.Always;
					else if (ApplicationSession.IsRunningInTestFramework)
						DefaultSanityCheck = SanityCheck.AlwaysThrowingException;
					else
						DefaultSanityCheck = SanityCheck.Automatic;
				}
			}

			public static SanityCheck DefaultSanityCheck { get; set; }

			/// <summary>
			/// When this is set, even an inline run builds an AsyncWorkUnit and switches the
			/// client's cancel and progress state off after the action.
			/// </summary>
			public IWorkClient WorkClient { get; set; }
		}

		/// <summary>
		/// Adds the async client, which every constructor requires to be non-null, and the status
		/// text shown once the work is done.
		/// </summary>
		public class AsyncExecuteParameters : ExecuteParameters
		{
			public UiString CompleteWorkText { get; set; }
			public IAsyncExecutionClient AsyncExecutionClient { get; set; }

			public AsyncExecuteParameters(ApplicationSession appSession, IAsyncExecutionClient asyncClient)
				: base(appSession)
			{
				Contract.RequiresNotNull(asyncClient, nameof(asyncClient));

				AsyncExecutionClient = asyncClient;
			}

			public AsyncExecuteParameters(ApplicationSession appSession, UiString undoName, IAsyncExecutionClient asyncClient)
				: base(appSession, undoName, null)
			{
				Contract.RequiresNotNull(asyncClient, nameof(asyncClient));

				AsyncExecutionClient = asyncClient;
			}

			public AsyncExecuteParameters(ApplicationSession appSession, string telemetryKey, IAsyncExecutionClient asyncClient)
				: base(appSession, telemetryKey)
			{
				Contract.RequiresNotNull(asyncClient, nameof(asyncClient));

				AsyncExecutionClient = asyncClient;
			}

			public AsyncExecuteParameters(ApplicationSession appSession, UiString undoName, string telemetryKey, IAsyncExecutionClient asyncClient)
				: base(appSession, undoName, telemetryKey)
			{
				Contract.RequiresNotNull(asyncClient, nameof(asyncClient));

				AsyncExecutionClient = asyncClient;
			}
		}

		/// <summary>
		/// Owns the transaction for the whole run: it builds the unit, times the action, calls
		/// CompleteWork, then turns the committed undo groups into undo or redo stack entries.
		/// </summary>
		private static WorkUnit InternalExecuteWork(ReadIsolationLevel readIsolationLevel, ConflictDetectionLevel conflictDetectionLevel, ApplicationSession appSession, bool registerUndoCommands, string undoName,
			string telemetryKey, Func<WorkUnit, WorkOutcome> action, OperationType operationType, IWorkClient asyncClient, UiString completeWorkText,
			SanityCheck sanityCheck, bool throwExceptionIfSanityCheckFails, string diagnosticStackTrace)
		{
			appSession?.SetLastExecuteWorkName(undoName);
			
			// CompleteWork has already committed or aborted by the time the using block disposes
			// the transaction.
			using (var trans = TransactionManager.NewTransaction(readIsolationLevel, conflictDetectionLevel, undoName, registerUndoCommands))
			{
				ExecutionCounter.Increment();

				WorkUnit workUnit;
				// The flag passed is true, so CompleteWork commits or aborts this transaction
				// depending on the outcome.
				if (asyncClient == null)
					workUnit = new WorkUnit(trans, true, sanityCheck, appSession, throwExceptionIfSanityCheckFails, diagnosticStackTrace);
				else
					workUnit = new AsyncWorkUnit(trans, true, asyncClient, sanityCheck, appSession, throwExceptionIfSanityCheckFails, diagnosticStackTrace);

				workUnit.CompletedRegisterStatistics += () =>
					{
						RegisterStatistics(appSession, workUnit, undoName, telemetryKey, operationType);
					};

				{
					Stopwatch stopwatch = new Stopwatch();

					// An "Undo: Unknown" or "Redo: Unknown" key is replaced by the real name. For
					// example, the key "Undo: Unknown" with undoName "Rename" logs "Undo: Rename";
					// a null key with an empty undoName falls back to completeWorkText.
					var logName = telemetryKey ?? undoName;
					if (string.IsNullOrEmpty(logName))
						logName = completeWorkText;
					else if (logName == StringExtensions.NlsNeutral("Undo: Unknown") && !string.IsNullOrEmpty(undoName))
						logName = string.Format(StringExtensions.NlsNeutral("Undo: {0}"), undoName);
					else if (logName == StringExtensions.NlsNeutral("Redo: Unknown") && !string.IsNullOrEmpty(undoName))
						logName = string.Format(StringExtensions.NlsNeutral("Redo: {0}"), undoName);

					Log.Info(GetStartedLogMessage(logName));
					stopwatch.Start();

					workUnit.Outcome = action(workUnit);

					stopwatch.Stop();
					Log.Info(GetFinishedLogMessage(logName));
					workUnit.ExecuteMilliseconds = stopwatch.ElapsedMilliseconds;

					// Like the transactionless path, cancel and progress are switched off before
					// completion.
					if (asyncClient != null)
					{
						if (asyncClient.IsCancelable)
						{
							asyncClient.IsCancelEnabled = false;
						}

						asyncClient.IsProgressVisible = false;

						if (completeWorkText.Value != null)
							asyncClient.StatusText = completeWorkText;
					}

					workUnit.CompleteWork();

					// UndoGroups is non-null only after a commit on a root transaction with an
					// undo context. An aborted unit skips registration entirely.
					if (workUnit.UndoGroups != null)
					{
						var registrations = new List<UndoRedoRegisteredEventArgs.UndoGroupRegistration>();
						foreach (var undoGroup in workUnit.UndoGroups)
						{
							// The cast holds for groups created by UndoContext_NeedsUndoGroup,
							// which always builds ProjectLibraryUndoGroup.
							var projSession = appSession.GetProjectSession(((ProjectLibraryUndoGroup)undoGroup).ProjectLibrary);
							var undoRedoMgr = projSession.GetUndoRedoManager();
							if (undoRedoMgr != null)
							{
								UndoRedoStackItem undoRedoItem;
								// An undo run produces a redo entry, and a redo run produces an
								// undo entry with clearRedoStack false so the rest of the redo
								// stack survives; normal work uses RegisterUndo's default.
								if (operationType == OperationType.UndoWork)
									undoRedoItem = undoRedoMgr.RegisterRedo(undoName, undoGroup);
								else if (operationType == OperationType.RedoWork)
									undoRedoItem = undoRedoMgr.RegisterUndo(undoName, undoGroup, clearRedoStack: false);
								else
									undoRedoItem = undoRedoMgr.RegisterUndo(undoName, undoGroup);

								registrations.Add(new UndoRedoRegisteredEventArgs.UndoGroupRegistration(undoGroup, projSession, undoRedoMgr, undoRedoItem));
							}
							else
							{
								// Sessions without an undo manager are still reported, with a null
								// manager and a null stack item.
								registrations.Add(new UndoRedoRegisteredEventArgs.UndoGroupRegistration(undoGroup, projSession));
							}
						}

						// Raised once with all registrations. Only handlers attached to the unit
						// during the action, or before this point, receive it.
						workUnit.UndoRedoRegistered?.Invoke(workUnit, new UndoRedoRegisteredEventArgs(workUnit, operationType, registrations));
					}
				}

				return workUnit;
			}
		}

		public event EventHandler<UndoRedoRegisteredEventArgs> UndoRedoRegistered;

		/// <summary>
		/// Lists, for each committed undo group, the project session it belongs to and, where that
		/// session has an undo manager, the stack entry it produced.
		/// </summary>
		public class UndoRedoRegisteredEventArgs : EventArgs
		{
			internal UndoRedoRegisteredEventArgs(WorkUnit workUnit, OperationType operationType, IReadOnlyList<UndoGroupRegistration> registrations)
			{
				WorkUnit = workUnit;
				OperationType = operationType;
				Registrations = registrations;
			}

			public WorkUnit WorkUnit { get; }
			public OperationType OperationType { get; }
			public IReadOnlyList<UndoGroupRegistration> Registrations { get; }

			public class UndoGroupRegistration
			{
				internal UndoGroupRegistration(CoreFramework.Transactions.UndoGroup transactionUndoGroup, ProjectSession projectSession)
					: this(transactionUndoGroup, projectSession, null, null)
				{
				}

				internal UndoGroupRegistration(CoreFramework.Transactions.UndoGroup transactionUndoGroup, ProjectSession projectSession, UndoRedoManager undoRedoManager, UndoRedoStackItem undoRedoItem)
				{
					TransactionUndoGroup = transactionUndoGroup;
					ProjectSession = projectSession;
					UndoRedoManager = undoRedoManager;
					UndoRedoItem = undoRedoItem;
				}

				public CoreFramework.Transactions.UndoGroup TransactionUndoGroup { get; }
				public ProjectSession ProjectSession { get; }
				public UndoRedoManager UndoRedoManager { get; }
				public UndoRedoStackItem UndoRedoItem { get; }
			}
		}

		/// <summary>
		/// Picks which stack InternalExecuteWork pushes onto and the "Undo: " or "Redo: " prefix in
		/// RegisterStatistics.
		/// </summary>
		public enum OperationType
		{
			NormalWork,
			UndoWork,
			RedoWork
		}

		/// <summary>
		/// Always and AlwaysThrowingException behave the same in ShouldPerformSanityCheck. Whether
		/// a failed check throws depends only on ThrowExceptionIfSanityCheckFails.
		/// </summary>
		public enum SanityCheck
		{
			Never,
			Always,
			Automatic,
			AlwaysThrowingException,

			/// <summary>
			/// These aliases share Never's value, so comparing against Never matches all of them.
			/// </summary>
			None = Never,
			NeverCheck = Never,
			Off = Never,
			// A unit that leaves the model incomplete on purpose (a later unit completes it) is not checked.
			IncompleteWork = Never,
		}

		/// <summary>
		/// Public completion. Calling it a second time throws ObjectDisposedException, while
		/// Dispose after completion does nothing.
		/// </summary>
		public void CompleteWork()
		{
			CompleteWork(false);
		}

		private void CompleteWork(bool disposing)
		{
			// A repeat call through Dispose returns silently; any other repeat throws.
			if (HasCompleted)
			{
				if (!disposing)
					throw new ObjectDisposedException(null);

				return;
			}

			Stopwatch stopwatch = new Stopwatch();
			stopwatch.Start();
			try
			{
				// Set before anything can fail, so a commit or check that throws still leaves the
				// unit marked completed.
				HasCompleted = true;
				if (!CommitOnCompletion)
				{
					OnCompletedWork();
				}
				else if (Outcome != WorkOutcome.Completed)
				{
					Transaction.Abort();
					OnCompletedWork();
				}
				else
				{
					// The handler's prepare and commit listeners fill in AddedObjects,
					// ModifiedObjects, the timings and AffectedLibraries during Commit.
					var handler = new WorkUnitCompleteHandler(this);

					Transaction.Transaction.Preparing += handler.Transaction_Preparing;
					Transaction.Transaction.Prepared += handler.Transaction_Prepared;
					Transaction.Transaction.Committing += handler.Transaction_Committing;

					try
					{
						Transaction.Commit();

						// Only root transactions expose the undo context whose groups are
						// registered afterwards.
						if (Transaction.Transaction is RootTransaction)
						{
							var undoContext = ((RootTransaction)Transaction.Transaction).UndoContext;
							if (undoContext != null)
								UndoGroups = undoContext.UndoGroups.Where(grp => grp.HasRegistrations);
						}
					}
					finally
					{
						// Listeners are detached even when the commit throws. The sanity check
						// then still runs, though it skips if AffectedLibraries was never set.
						Transaction.Transaction.Preparing -= handler.Transaction_Preparing;
						Transaction.Transaction.Prepared -= handler.Transaction_Prepared;
						Transaction.Transaction.Committing -= handler.Transaction_Committing;

						// The check runs only after the commit, so a SanityCheckFailedException
						// reports on data that is already saved.
						OnCompletedWork();
					}
				}
			}
			finally
			{
				// Statistics fire in every case, including when the commit or the check throws,
				// and CompleteMilliseconds covers commit plus check.
				stopwatch.Stop();
				CompleteMilliseconds = stopwatch.ElapsedMilliseconds;

				CompletedRegisterStatistics?.Invoke();
			}
		}

		private event Action CompletedRegisterStatistics;

		/// <summary>
		/// Raised by every unit after its check, whether the unit committed, aborted or had no
		/// transaction.
		/// </summary>
		internal static event EventHandler WorkUnitCompleted;

		private void OnCompletedWork()
		{
			CheckSanity();

			WorkUnitCompleted?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Checks each affected project library's session with a data-then-model integrity check,
		/// keeps the results, and may throw on the first library that reports findings.
		/// </summary>
		private void CheckSanity()
		{
			if (!ShouldPerformSanityCheck())
			{
				SanityCheckSkipCounter++;

				return;
			}

			Stopwatch stopwatch = new Stopwatch();
			stopwatch.Start();

			// One slot per affected library. Slots for non-project libraries, for libraries
			// without a session, or where the check threw stay at the struct default and are
			// filtered out below.
			SanityCheckResult[] results = new SanityCheckResult[this.AffectedLibraries.Length];

			for (int riscpsIndex = 0; riscpsIndex < AffectedLibraries.Length; riscpsIndex++)
			{
				ProjectLibrary prjLibrary = AffectedLibraries[riscpsIndex] as ProjectLibrary;
				if (prjLibrary != null)
				{
					ProjectSession projSession = this.ApplicationSession.GetProjectSession(prjLibrary);
					if (projSession != null)
					{
						IntegrityCheckResult[] intChecks = null;
						try
						{
							// An exception from the check is swallowed: intChecks stays null,
							// nothing throws, and the slot stays empty.
							intChecks = IntegrityCheckResult.CheckIntegrity(projSession, IntegrityCheckResult.IntegrityCheckType.DataThenModelIntegrity, null);
							results[riscpsIndex] = new SanityCheckResult(projSession, intChecks);

							// Every run overwrites the session's last automatic results, including
							// with an empty or null array.
							projSession.AutomaticIntegrityCheckResults = intChecks;
							// LastCheckInfoSetting is written as 0 and the settings are saved only
							// when the check returned at least one result.
							if (intChecks != null && intChecks.Length > 0)
							{
								int tempLastCheckWithError = 0;
								projSession.SetSetting<int>(ProjectSession.LastCheckInfoSetting, tempLastCheckWithError);
								projSession.SaveSettings();
							}
						}
						catch (Exception)
						{
							// DO NOTHING HERE
						}

						// Throws on the first library with findings. SanityCheckResults, the skip
						// counter and LastSanityDuration are then left as they were.
						if (ThrowExceptionIfSanityCheckFails && intChecks != null && intChecks.Length > 0)
						{
							throw new SanityCheckFailedException(intChecks);
						}
					}
				}
			}

			// Keeps only slots that hold both a session and results.
			SanityCheckResults = results.Where(scr => scr.ProjectSession != null && scr.IntegrityCheckResults != null).ToArray();

			stopwatch.Stop();
			SanityCheckMilliseconds = stopwatch.ElapsedMilliseconds;

			// Resetting the counter restarts the count of 20 skips under Automatic.
			SanityCheckSkipCounter = 0;
			LastSanityDuration = SanityCheckMilliseconds;
		}

		/// <summary>
		/// No session or no affected library means no check. Otherwise Never says no, Always and
		/// AlwaysThrowingException say yes, and Automatic decides from timing and the shared skip
		/// counter.
		/// </summary>
		private bool ShouldPerformSanityCheck()
		{
			if (this.ApplicationSession == null
				|| AffectedLibraries == null
				|| AffectedLibraries.Length == 0)
			{
				return false;
			}

			if (RequestedSanityCheck == SanityCheck.Never)
				return false;
			else if (RequestedSanityCheck == SanityCheck.Always)
				return true;
			else if (RequestedSanityCheck == SanityCheck.AlwaysThrowingException)
				return true;
			else
			{
				// Example: execute 3000, prepare 200 and save 800 give 4000, which is over 1000
				// and over 5 × a last check of 600 ms (3000), so a check runs. An unmeasured -1
				// lowers the sum slightly.
				long executionMillis = ExecuteMilliseconds + PreparedMilliseconds + SaveChangesMilliseconds;

				//if the workunit takes some time, sanity check is cheap in comparison
				if (executionMillis > 1000 && executionMillis > LastSanityDuration * 5)
					return true;

				//if there were 20 normal checks out of 20, we need to check integrity in order to keep the library clean

				if (SanityCheckSkipCounter > 19)
					return true;
			}

			// Never is also reached when Automatic's conditions fail, and that skip is counted by
			// CheckSanity.
			return false;
		}

		/// <summary>
		/// Hands each project session's statistics store the unit and its own check findings. It
		/// does nothing for units without affected libraries or without a session.
		/// </summary>
		private static void RegisterStatistics(ApplicationSession appSession, WorkUnit workUnit, string title, string telemetryKey, OperationType operationType)
		{
			if (workUnit.AffectedLibraries == null)
				return;

			if (appSession == null)
				return;

			string actionName = string.IsNullOrEmpty(title) ? StringExtensions.NlsNeutral("<Unnamed>") : title;

			if (operationType == OperationType.UndoWork)
				actionName = StringExtensions.NlsNeutral("Undo: ") + actionName;
			else if (operationType == OperationType.RedoWork)
				actionName = StringExtensions.NlsNeutral("Redo: ") + actionName;

			// Only project libraries whose session still exists are recorded.
			for (int index = 0; index < workUnit.AffectedLibraries.Length; index++)
			{
				ProjectLibrary prjLibrary = workUnit.AffectedLibraries[index] as ProjectLibrary;
				if (prjLibrary != null)
				{
					ProjectSession projSession = appSession.GetProjectSession(prjLibrary);
					if (projSession != null)
					{
						IntegrityCheckResult[] intChecks = null;
						// FirstOrDefault on this struct returns a default value when no slot
						// matches, whose IntegrityCheckResults is null rather than throwing.
						if (workUnit.SanityCheckResults != null)
							intChecks = workUnit.SanityCheckResults.FirstOrDefault(scr => scr.ProjectSession == projSession)
								.IntegrityCheckResults;

						projSession.ExecutionStatistics.RegisterWorkUnitStatistics(workUnit, telemetryKey, intChecks);
					}
				}
			}
		}

		/// <summary>
		/// Gives each changed object the undo group of its project library. Objects without a
		/// library or last library get none from here.
		/// </summary>
		private void UndoContext_NeedsUndoGroup(object sender, UndoContext.NeedsUndoGroupEventArgs e)
		{
			IProjectLibraryRelatedObject relatedObject = e.Client as IProjectLibraryRelatedObject;
			if (relatedObject == null)
				return;

			// LastLibrary covers objects already detached from their library, so their change
			// still goes to that library's group.
			ProjectLibrary library = relatedObject.Library ?? relatedObject.LastLibrary;
			if (library == null)
				return;

			// GetOrCreateUndoGroup reuses one group per library, so all changes to one library in
			// this unit end up in one undo entry.
			e.UndoGroup = e.UndoContext.GetOrCreateUndoGroup(library, lib => new ProjectLibraryUndoGroup((ProjectLibrary)lib));
		}

		/// <summary>
		/// Explicit Dispose completes the unit if that has not happened yet, which for a committing
		/// unit means commit or abort by Outcome.
		/// </summary>
		void IDisposable.Dispose()
		{
			CompleteWork(true);
		}

		public override string ToString()
		{
			// The hash is appended as 8 hex digits, for example " #0001A2F3", to tell units apart
			// in logs.
			return base.ToString() + string.Format(StringExtensions.NlsNeutral(" #{0:X8}"), this.GetHashCode());
		}

		/// <summary>
		/// Attached to the transaction only for the duration of Commit. It writes the unit's counts
		/// and timings and the list of affected libraries.
		/// </summary>
		private class WorkUnitCompleteHandler
		{
			private readonly WorkUnit WorkUnit;
			/// <summary>
			/// Shared between Preparing and Prepared, so PreparedMilliseconds spans change analysis
			/// up to the end of preparation.
			/// </summary>
			private readonly Stopwatch Stopwatch = new Stopwatch();

			internal WorkUnitCompleteHandler(WorkUnit workUnit)
			{
				WorkUnit = workUnit;
			}

			internal void Transaction_Preparing(object sender, TransactionCancelEventArgs e)
			{
				// Nested transactions are ignored, so analysis runs once, at root level.
				if (!(e.Transaction is RootTransaction))
					return;

				Stopwatch.Reset();
				Stopwatch.Start();

				var visitor = new ChangesVisitor();
				// Attaches objects reachable from changed ones to their library and marks changed
				// objects Modified before anything is saved.
				visitor.ExamineTransaction(e.Transaction);

				WorkUnit.AddedObjects = visitor.AddedObjects;
				WorkUnit.ModifiedObjects = visitor.ModifiedObjects;
			}

			internal void Transaction_Prepared(object sender, TransactionEventArgs e)
			{
				// Stopped regardless of transaction kind; if Preparing returned early, the
				// stopwatch was never started and reads 0.
				Stopwatch.Stop();

				WorkUnit.PreparedMilliseconds = Stopwatch.ElapsedMilliseconds;
			}

			internal void Transaction_Committing(object sender, TransactionEventArgs e)
			{
				if (!(e.Transaction is RootTransaction))
					return;

				Stopwatch stopwatch = new Stopwatch();
				stopwatch.Start();

				// A HashSet, so each library's SaveChanges is called once, in the set's
				// enumeration order.
				IEnumerable<IDbLibrary> libraries = GetAffectedLibraries(e.Transaction);

				foreach (IDbLibrary lib in libraries)
				{
					lib.SaveChanges();
				}

				// Time spent starting the background collection counts toward
				// SaveChangesMilliseconds; the collection itself does not.
				MemoryGC();

				stopwatch.Stop();

				WorkUnit.SaveChangesMilliseconds = stopwatch.ElapsedMilliseconds;

				// Written last, after all saves succeeded; a throwing SaveChanges leaves it null,
				// which disables the check and the statistics.
				WorkUnit.AffectedLibraries = libraries.ToArray();
			}

			/// <summary>
			/// Collects the distinct non-null libraries of the project-related objects enlisted in
			/// the transaction.
			/// </summary>
			private IEnumerable<IDbLibrary> GetAffectedLibraries(Transaction transaction)
			{
				HashSet<IDbLibrary> libraries = new HashSet<IDbLibrary>();
				ProjectLibrary lastLibrary = null;
				transaction.ForEachEnlistment(pair =>
				{
					IProjectLibraryRelatedObject prjLibraryRelatedObj = pair.Key.Client as IProjectLibraryRelatedObject;
					if (prjLibraryRelatedObj == null)
						return;

					var currentLib = prjLibraryRelatedObj.Library;
					if (currentLib == null)
						return;

					// Skips the set lookup when consecutive enlistments share a library; the
					// HashSet still removes repeats that are not next to each other.
					if (ReferenceEquals(lastLibrary, currentLib))
						return;

					libraries.Add(currentLib);
					lastLibrary = currentLib;
				});

				return libraries;
			}

			private void MemoryGC()
			{
				// Example: 8000 added plus 3000 modified is 11000, so collection runs; 9999 or
				// fewer changed objects skip it. A -1 count lowers the total by one.
				if (WorkUnit.AddedObjects + WorkUnit.ModifiedObjects < 10000)
					return;

				// Runs on the thread pool so that the commit is not held up by the two
				// collect-and-finalize rounds.
				System.Threading.Tasks.Task.Run(() =>
				{
					for (int i = 0; i < 2; i++)
					{
						GC.Collect();
						GC.WaitForPendingFinalizers();
					}
				});
			}

			/// <summary>
			/// Walks the enlisted objects to attach every newly referenced object to its referrer's
			/// library, then marks changed objects Modified, counting both.
			/// </summary>
			private class ChangesVisitor
			{
				internal int AddedObjects { get; private set; }
				internal int ModifiedObjects { get; private set; }
				internal long VisitingAddedObjectsElapsedMilliseconds { get; private set; }
				internal long VisitingModifiedObjectsElapsedMilliseconds { get; private set; }

				/// <summary>
				/// Two lists swapped each round, so one level of newly attached objects is
				/// processed while the next level fills the other list without new allocations.
				/// </summary>
				private List<ProjectLibraryObject> NewlyAddedItems = new List<ProjectLibraryObject>();
				private List<ProjectLibraryObject> SpareNewlyAddedItems = new List<ProjectLibraryObject>();

				internal void ExamineTransaction(Transaction transaction)
				{
					int addedItemCount = 0;
					int examinedItems = 0;
					Stopwatch stopwatch = new Stopwatch();
					stopwatch.Start();

					// Repeats whole passes until one attaches nothing. For example, passes
					// attaching 5, then 2, then 0 give AddedObjects 7.
					do
					{
						examinedItems = VisitTransaction(transaction);
						addedItemCount += examinedItems;
					} while (examinedItems != 0);

					AddedObjects = addedItemCount;

					stopwatch.Stop();

					VisitingAddedObjectsElapsedMilliseconds = stopwatch.ElapsedMilliseconds;
					stopwatch.Restart();

					// Runs after all attaching, so objects attached above are seen with their
					// library set.
					examinedItems = VisitModified(transaction);

					ModifiedObjects = examinedItems;

					stopwatch.Stop();

					VisitingModifiedObjectsElapsedMilliseconds = stopwatch.ElapsedMilliseconds;
				}

				/// <summary>
				/// Seeds the list from changed properties and collections of enlisted objects, then
				/// follows every relation of each newly attached object level by level; returns how
				/// many objects were attached.
				/// </summary>
				private int VisitTransaction(Transaction transaction)
				{
					int newItems = 0;
					NewlyAddedItems.Clear();
					SpareNewlyAddedItems.Clear();

					transaction.ForEachEnlistment(pair =>
					{
						ProjectLibraryObject plObject = pair.Key.Client as ProjectLibraryObject;
						if (plObject != null)
						{
							CollectReferencesFromNavigationalProperties(plObject, pair.Value, transaction);
							return;
						}

						INavigableCollection navCol = pair.Key.Client as INavigableCollection;
						if (navCol != null)
						{
							CollectReferencesFromNavigationalCollections(navCol, pair.Value, transaction);
							return;
						}
					});

					while (NewlyAddedItems.Count > 0)
					{
						// Swap: nai holds the level being processed, and the cleared spare list
						// becomes NewlyAddedItems to collect the next level.
						var nai = NewlyAddedItems;
						NewlyAddedItems = SpareNewlyAddedItems;
						NewlyAddedItems.Clear();
						SpareNewlyAddedItems = nai;

						newItems += nai.Count;

						for (int i = 0; i < nai.Count; i++)
						{
							var naobj = nai[i];
							CollectReferencesFromItem(naobj, transaction);
						}
					}

					NewlyAddedItems.Clear();
					SpareNewlyAddedItems.Clear();

					return newItems;
				}

				/// <summary>
				/// Follows only changed many-to-one properties of an object that is already in a
				/// library; unchanged references are not visited here.
				/// </summary>
				private void CollectReferencesFromNavigationalProperties(ProjectLibraryObject obj, ITransactionResource transactionalResource, Transaction transaction)
				{
					if (obj.Library == null)
						return;

					var transPropResource = transactionalResource as ITransactionalPropertyTransactionResource;
					if (transPropResource == null)
						return;

					if (!transPropResource.HasChanges)
						return;

					foreach (IPropertyDefinition prop in transPropResource.GetChangedProperties())
					{
						IManyToOneRelationDefinition manyToOneProp = prop as IManyToOneRelationDefinition;
						if (manyToOneProp != null)
						{
							var relObj = (ProjectLibraryObject)manyToOneProp.GetRelatedObject(obj, transaction);
							if (AddToLibrary(relObj, obj, transaction, manyToOneProp.Name))
							{
								NewlyAddedItems.Add(relObj);
								TraceAddedToLibrary(relObj, obj, manyToOneProp);
							}
						}
					}
				}

				/// <summary>
				/// Collection owners outside any library are skipped, since there is no library to
				/// attach the items to.
				/// </summary>
				private void CollectReferencesFromNavigationalCollections(INavigableCollection col, ITransactionResource transactionalResource, Transaction transaction)
				{
					if (col.Owner.Library == null)
						return;

					foreach (var itemObj in col.GetReferences(transactionalResource, transaction))
					{
						if (AddToLibrary(itemObj, col.Owner, transaction, col.Name))
						{
							NewlyAddedItems.Add(itemObj);
							TraceAddedToLibrary(itemObj, col.Owner, col);
						}
					}
				}
				
				/// <summary>
				/// Returns true only when the item had no library and was just added to the
				/// referrer's library. It returns false for null or an item already in the same
				/// library, and throws on an item in a different library.
				/// </summary>
				private bool AddToLibrary(ProjectLibraryObject item, ProjectLibraryObject referencingItem, Transaction transaction, string referenceName)
				{
					Contract.ParameterNotUsed(transaction);
					Contract.ParameterNotUsed(referenceName);

					if (item == null)
						return false;

					if (item.Library != null)
					{
						if (!ReferenceEquals(item.Library, referencingItem.Library))
						{
							throw CoreFramework.Exceptions.ModelInconsistencyException.CrossLibraryReference(referencingItem, item);
						}

						return false;
					}

					// The referrer's library is non-null here, because every caller only passes
					// referrers that are in a library or were just attached.
					referencingItem.Library.AddObject(item);

					return true;
				}

				/// <summary>
				/// Follows all many-to-one, one-to-many and many-to-many relations of an object
				/// just attached, not only changed ones, so everything it references joins the same
				/// library.
				/// </summary>
				private void CollectReferencesFromItem(ProjectLibraryObject referencingItem, Transaction transaction)
				{
					foreach (var kvp in referencingItem.Definition.AllManyToOneRelations)
					{
						IManyToOneRelationDefinition relDef = kvp.Value;
						var relObj = (ProjectLibraryObject)relDef.GetRelatedObject(referencingItem, transaction);
						if (AddToLibrary(relObj, referencingItem, transaction, relDef.Name))
						{
							NewlyAddedItems.Add(relObj);
							TraceAddedToLibrary(relObj, referencingItem, relDef);
						}
					}

					foreach (var kvp in referencingItem.Definition.AllOneToManyRelations)
					{
						IOneToManyRelationDefinition relDef = kvp.Value;
						var relObject = (INavigableCollection)relDef.GetRelatedObjects(referencingItem);
						foreach (var referencedObject in relObject.GetReferences(transaction))
						{
							if (AddToLibrary(referencedObject, referencingItem, transaction, relDef.Name))
							{
								NewlyAddedItems.Add(referencedObject);
								TraceAddedToLibrary(referencedObject, referencingItem, relDef);
							}
						}
					}

					foreach (var kvp in referencingItem.Definition.AllManyToManyRelations)
					{
						IManyToManyRelationDefinition relDef = kvp.Value;
						var relObject = (INavigableCollection)relDef.GetRelatedObjects(referencingItem);
						foreach (var referencedObject in relObject.GetReferences(transaction))
						{
							if (AddToLibrary(referencedObject, referencingItem, transaction, relDef.Name))
							{
								NewlyAddedItems.Add(referencedObject);
								TraceAddedToLibrary(referencedObject, referencingItem, relDef);
							}
						}
					}
				}

				/// <summary>
				/// Counts changed objects in a library whose cache state was Detached or Unchanged
				/// and marks them Modified; objects in any other state keep it and are not counted.
				/// </summary>
				private int VisitModified(Transaction transaction)
				{
					int newItems = 0;

					transaction.ForEachEnlistment(pair =>
					{
						ProjectLibraryObject plObject = pair.Key.Client as ProjectLibraryObject;
						if (plObject == null)
							return;

						if (plObject.Library == null)
							return;

						var transPropResource = pair.Value as ITransactionalPropertyTransactionResource;
						if (transPropResource == null)
							return;

						if (!transPropResource.HasChanges)
							return;

						// Each object type has its own full cache in the library's repository, and
						// the state is read and set there.
						var cache = plObject.Library.Repository.GetFullCache(plObject.GetType());
						EntityState entityState = cache.GetState(plObject);

						if (entityState == EntityState.Detached || entityState == EntityState.Unchanged)
						{
							cache.SetState(plObject, EntityState.Modified);

							newItems++;

							TraceObjectModified(plObject);
						}
					});

					return newItems;
				}

				/// <summary>
				/// These trace hooks have empty bodies, so calling them has no effect.
				/// </summary>
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
				private void TraceAddedToLibrary(ProjectLibraryObject item, ProjectLibraryObject referencingItem, INavigableCollection col)
				{
				}

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
				private void TraceAddedToLibrary(ProjectLibraryObject item, ProjectLibraryObject referencingItem, IManyToOneRelationDefinition relation)
				{
				}

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
				private void TraceAddedToLibrary(ProjectLibraryObject item, ProjectLibraryObject referencingItem, IOneToManyRelationDefinition relation)
				{
				}

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
				private void TraceAddedToLibrary(ProjectLibraryObject item, ProjectLibraryObject referencingItem, IManyToManyRelationDefinition relation)
				{
				}

				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
				private void TraceObjectModified(ProjectLibraryObject obj)
				{
				}
			}
		}

		/// <summary>
		/// One project session's integrity findings. The default value has both members null, which
		/// CheckSanity uses to spot unfilled slots.
		/// </summary>
		public struct SanityCheckResult
		{
			public ProjectSession ProjectSession { get; }
			public IntegrityCheckResult[] IntegrityCheckResults { get; }

			public SanityCheckResult(ProjectSession projectSession, IntegrityCheckResult[] integrityCheckResults)
				: this()
			{
				ProjectSession = projectSession;
				IntegrityCheckResults = integrityCheckResults;
			}
		}

		/// <summary>
		/// The short message is a single generic category and the additional description lists up
		/// to six distinct findings; the full results stay available in IntegrityCheckResults.
		/// </summary>
		public class SanityCheckFailedException : ExceptionWithAdditionalDescription
		{
			public readonly IntegrityCheckResult[] IntegrityCheckResults;

			public SanityCheckFailedException(IntegrityCheckResult[] results)
				: base(GetGenericDescription(results), GetDescription(results))
			{
				this.IntegrityCheckResults = results;
			}

			private static string GetDescription(IntegrityCheckResult[] results)
			{
				Contract.RequiresNotNull(results, nameof(results));

				if (results.Length == 0)
				{
					return StringExtensions.NlsNeutral("Sanity Check Failed (no additional info)"); //should never happen
				}

				// Ordinal set, so identical "type - failure - info" lines from different objects
				// are listed once.
				HashSet<string> failures = new HashSet<string>(StringComparer.Ordinal);
				foreach (IntegrityCheckResult icr in results)
				{
					foreach (IntegrityCheckObjectResult icor in icr.FailedObjects)
					{
						foreach (IntegrityCheckFailure icf in icor.Failures)
						{
							string description = string.Format(StringExtensions.NlsNeutral("{0} - {1} - {2}"), icr.ObjectType.Name, icf.Failure, icf.AdditionalInformation);
							failures.Add(description);
						}
					}
				}

				// At most six distinct entries taken from the set, joined by ", " inside "Sanity
				// Check Failed (...)".
				return string.Format(StringExtensions.NlsNeutral("Sanity Check Failed ({0})"), string.Join(StringExtensions.NlsNeutral(", "), failures.Take(6)));
			}

			/// <summary>
			/// Sorts each failure into a category, then returns the text of the highest-priority
			/// category found, or "misc kind" when none matched.
			/// </summary>
			private static string GetGenericDescription(IntegrityCheckResult[] results)
			{
				Contract.RequiresNotNull(results, nameof(results));

				if (results.Length == 0)
				{
					return StringExtensions.NlsNeutral("Sanity Check Failed (no additional info)"); //should never happen
				}

				HashSet<KindOfFailure> failures = new HashSet<KindOfFailure>();
				foreach (var icr in results)
				{
					foreach (var icor in icr.FailedObjects)
					{
						foreach (var icf in icor.Failures)
						{
							// Tag failures on Folder or Parent get their own categories, and
							// continue skips the general checks below for them.
							if (icr.ObjectType == typeof(Tag))
							{
								if (icf.Failure == IntegrityCheckFailureReason.ObjectNull && icf.AdditionalInformation == StringExtensions.NlsNeutral("Folder"))
								{
									failures.Add(KindOfFailure.TagFolderAbsent);
									continue;
								}
								else if (icf.Failure == IntegrityCheckFailureReason.ObjectNull && icf.AdditionalInformation == StringExtensions.NlsNeutral("Parent"))
								{
									failures.Add(KindOfFailure.TagParentAbsent);
									continue;
								}
								else if (icf.Failure == IntegrityCheckFailureReason.ObjectNotNull)
								{
									if (icf.AdditionalInformation == StringExtensions.NlsNeutral("Folder") || icf.AdditionalInformation == StringExtensions.NlsNeutral("Parent"))
									{
										failures.Add(KindOfFailure.TagFolderParentConflict);
										continue;
									}
								}
							}

							// Checked in order, so a "Folder" failure is FolderAbsent even if the
							// type name contains "Group"; any info or type name containing "Group"
							// counts as GroupRelated.
							if (icf.AdditionalInformation == StringExtensions.NlsNeutral("Folder"))
								failures.Add(KindOfFailure.FolderAbsent);
							else if (icf.AdditionalInformation == StringExtensions.NlsNeutral("NetworkViewNodes"))
								failures.Add(KindOfFailure.NetworkViewNodeRelated);
							else if (icf.AdditionalInformation?.Contains(StringExtensions.NlsNeutral("Group")) == true
								|| icr.ObjectType.Name?.Contains(StringExtensions.NlsNeutral("Group")) == true)
							{
								failures.Add(KindOfFailure.GroupRelated);
							}
							else if (icf.AdditionalInformation == StringExtensions.NlsNeutral("Name"))
								failures.Add(KindOfFailure.NameRelated);
							else if (icf.AdditionalInformation == StringExtensions.NlsNeutral("Project"))
								failures.Add(KindOfFailure.ProjectRelated);
						}
					}
				}

				// This array, not the enum's declaration order, sets the priority. For example,
				// with both NameRelated and GroupRelated found, the message is "Group related".
				foreach (KindOfFailure kof in new[]
					{
						KindOfFailure.TagFolderAbsent,
						KindOfFailure.TagParentAbsent,
						KindOfFailure.TagFolderParentConflict,
						KindOfFailure.FolderAbsent,
						KindOfFailure.NetworkViewNodeRelated,
						KindOfFailure.GroupRelated,
						KindOfFailure.NameRelated,
						KindOfFailure.ProjectRelated
					})
				{
					if (failures.Contains(kof))
						return GetGenericDescription(kof);
				}

				return string.Format(StringExtensions.NlsNeutral("Sanity Check Failed (misc kind)"));
			}

			private static string GetGenericDescription(WorkUnit.SanityCheckFailedException.KindOfFailure kindOfFailure)
			{
				switch (kindOfFailure)
				{
					case WorkUnit.SanityCheckFailedException.KindOfFailure.TagFolderAbsent:
						return StringExtensions.NlsNeutral("Tag: Folder absent");
					case WorkUnit.SanityCheckFailedException.KindOfFailure.TagParentAbsent:
						return StringExtensions.NlsNeutral("Tag: Parent absent");
					case WorkUnit.SanityCheckFailedException.KindOfFailure.TagFolderParentConflict:
						return StringExtensions.NlsNeutral("Tag: Folder/Parent conflict");
					case WorkUnit.SanityCheckFailedException.KindOfFailure.FolderAbsent:
						return StringExtensions.NlsNeutral("Folder absent");
					case WorkUnit.SanityCheckFailedException.KindOfFailure.NetworkViewNodeRelated:
						return string.Format(StringExtensions.NlsNeutral("{0} related"), StringExtensions.NlsNeutral("NetworkViewNode"));
					case WorkUnit.SanityCheckFailedException.KindOfFailure.GroupRelated:
						return string.Format(StringExtensions.NlsNeutral("{0} related"), StringExtensions.NlsNeutral("Group"));
					case WorkUnit.SanityCheckFailedException.KindOfFailure.NameRelated:
						return string.Format(StringExtensions.NlsNeutral("{0} related"), StringExtensions.NlsNeutral("Name"));
					case WorkUnit.SanityCheckFailedException.KindOfFailure.ProjectRelated:
						return string.Format(StringExtensions.NlsNeutral("{0} related"), StringExtensions.NlsNeutral("Project"));
					default:
						// Every listed category has a text, so null is returned only for a value
						// outside the enum.
						return null;
				}
			}

			private enum KindOfFailure
			{
				NetworkViewNodeRelated,
				GroupRelated,
				NameRelated,
				ProjectRelated,
				TagFolderAbsent,
				TagParentAbsent,
				TagFolderParentConflict,
				FolderAbsent,
			}
		}

		/// <summary>
		/// Completed commits the unit's changes, Aborted rolls them back. The other names are the
		/// ones the callers give to one of the two.
		/// </summary>
		public enum WorkOutcome
		{
			Completed,
			Aborted,

			/// <summary>
			/// Every alias equals Completed or Aborted, so CompleteWork's Outcome != Completed test
			/// is true only for Aborted and its aliases.
			/// </summary>
			Success = Completed,
			Successful = Completed,
			SuccessfullyDone = Completed,
			Succeed = Completed,
			Succeeded = Completed,
			SucceededWithWarning = Completed,
			PartialSuccess = Completed,
			LegacySuccess = Completed,
			CompleteSuccess = Completed,
			Complete = Completed,
			COMPLETED = Completed,
			Commit = Completed,
			Committed = Completed,
			Save = Completed,
			Ok = Completed,
			OK = Completed,
			AllOk = Completed,
			NoError = Completed,
			Done = Completed,
			Fin = Completed,
			Finished = Completed,
			Executed = Completed,
			Processed = Completed,
			Continue = Completed,
			ContinueWork = Completed,
			Addapted = Completed,
			DeSerialized = Completed,
			NotSpecific = Completed,

			Cancel = Aborted,
			Canceled = Aborted,
			Cancelled = Aborted,
			Discard = Aborted,
			Skipped = Aborted,
			Rollback = Aborted,
			RolledBack = Aborted,
			WorkUnitAborted = Aborted,
			Error = Aborted,
			Failed = Aborted,
			Failure = Aborted,
			FailureDuringExecution = Aborted,
			Fatal = Aborted,
		}

	}
}
