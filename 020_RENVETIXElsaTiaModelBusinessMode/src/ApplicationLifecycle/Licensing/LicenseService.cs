/*
 * Acquires and renews licence leases by driving a LicenseManager through a retrying state machine.
 * An acquisition can start early on a background task with the default settings and no user
 * interface. AcquireLicenseLease later reuses that run only if it is given the same Settings
 * instance and the run finished. Otherwise it starts a fresh run with the caller's interface.
 * Renewals run on a worker manager in a throwaway temp directory, seeded from the live manager,
 * whose state is copied back only when a different lease is got. Lease notifications from the
 * manager reach subscribers with a callback that runs such a renewal, and an optional named mutex
 * serializes acquisition across processes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.Licensing.Model;
using RENVETIX.ElsaTia.Common.Net;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core.Licensing;

using static RENVETIX.ElsaTia.Common.UiStringExtensions;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Licensing;

using LicenseManager = RENVETIX.ElsaTia.Common.Licensing.LicenseManager;
using Settings = RENVETIX.ElsaTia.Common.Licensing.Settings;

public sealed partial class LicenseService : ILicenseService, IDisposable
{
	/// <summary>
	/// Background acquisition started by AsyncInitLicenseManager; AcquireLicenseLease takes its
	/// result once and then sets this field to null.
	/// </summary>
	private static Task<LicenseAquisitionStateMachine> CreateLicenseAquisitionStateMachineTask;
	/// <summary>
	/// The exact Settings instance the background run used; AcquireLicenseLease compares against it
	/// by reference, not by value.
	/// </summary>
	private static Settings LicenseAquisitionStateMachineSettings;

	public LicenseManager LicenseManager { get; }

	/// <summary>
	/// Starts the background acquisition, which runs without a user interface, so any step that
	/// needs the user stops it before completion.
	/// </summary>
	public static void AsyncInitLicenseManager()
	{
		CreateLicenseAquisitionStateMachineTask = Task.Run(AsyncCreateLicenseAquisitionStateMachine);
	}

	private static LicenseAquisitionStateMachine AsyncCreateLicenseAquisitionStateMachine()
	{
		// Reading DefaultSettings here builds or reuses the cached default instance, so a later
		// GetSettings() call with no arguments can return the very same object.
		var licenseManager = new LicenseManager(LicenseAquisitionStateMachineSettings = DefaultSettings, null);
		LicenseDiagnostics.AsyncLicenseManager = licenseManager;
		var licenseAquisitionStateMachine = new LicenseAquisitionStateMachine(licenseManager);
		licenseAquisitionStateMachine.AcquireLease(null);
		return licenseAquisitionStateMachine;
	}

	private readonly JoinPoolResponse? JoinPoolResponse;

	/// <summary>
	/// Only AcquireLicenseLease creates instances, and only after a lease was got; the subscription
	/// made here is removed again in Dispose.
	/// </summary>
	private LicenseService(LicenseManager licenseManager, JoinPoolResponse? joinPoolResponse)
	{
		this.LicenseManager = licenseManager;
		this.JoinPoolResponse = joinPoolResponse;

		this.LicenseManager.LeaseUserNotificationEvent += LicenseManager_LeaseUserNotificationEvent;
	}

	/// <summary>
	/// Optional override for the backend stage; when null, GetSettingsWorker falls back to
	/// DefaultLicensingStage.
	/// </summary>
	private static BackendStage? _CurrentLicensingStage;
	private static readonly object DefaultSettingsSyncLock = new();
	/// <summary>
	/// Lazily built default settings, guarded by DefaultSettingsSyncLock together with
	/// _CurrentLicensingStage.
	/// </summary>
	private static Settings _DefaultSettings;

	public static BackendStage? CurrentLicensingStage
	{
		get { return _CurrentLicensingStage; }
		set
		{
			lock (DefaultSettingsSyncLock)
			{
				_CurrentLicensingStage = value;
				// Dropping the cache makes the next DefaultSettings read build a new instance for
				// the new stage. Setting null, or the same stage, keeps the cached instance.
				if (value.HasValue && _DefaultSettings is not null && _DefaultSettings.Stage != value.Value)
				{
					_DefaultSettings = null;
				}
			}
		}
	}

	public static BackendStage DefaultLicensingStage => BackendStage.Production;

	public static Settings DefaultSettings
	{
		get
		{
			lock (DefaultSettingsSyncLock)
			{
				if (_DefaultSettings is null)
				{
					_DefaultSettings = GetSettingsWorker();
				}

				return _DefaultSettings;
			}
		}
	}

	/// <summary>
	/// With no arguments it returns the shared cached DefaultSettings, which is what lets
	/// AcquireLicenseLease match the background run by reference. Any argument given yields a
	/// freshly built instance.
	/// </summary>
	public static Settings GetSettings(
		string? licenseRoamingDirectory = null, string? licenseNonRoamingDirectory = null, string? computerId = null, string? version = null,
		BackendStage? stage = null, StageParameters stageParameters = default)
	{
		if (string.IsNullOrWhiteSpace(licenseRoamingDirectory) && string.IsNullOrWhiteSpace(licenseNonRoamingDirectory) && string.IsNullOrWhiteSpace(computerId) && string.IsNullOrWhiteSpace(version) && stage is null
			&& stageParameters.Equals(default(StageParameters)))
		{
			return DefaultSettings;
		}

		return GetSettingsWorker(
			licenseRoamingDirectory, licenseNonRoamingDirectory, computerId, version, stage, stageParameters);
	}

	private static Settings GetSettingsWorker(
		string? licenseRoamingDirectory = null, string? licenseNonRoamingDirectory = null, string? computerId = null, string? version = null,
		BackendStage? stage = null, StageParameters stageParameters = default)
	{
		// Each blank argument is filled from its own default: licence cache folders, computer id,
		// application version, then the stage.
		if (string.IsNullOrWhiteSpace(licenseRoamingDirectory))
		{
			licenseRoamingDirectory = FolderManager.Current.SpecialFolderATLASLicenseCacheRoaming();
		}

		if (string.IsNullOrWhiteSpace(licenseNonRoamingDirectory))
		{
			licenseNonRoamingDirectory = FolderManager.Current.SpecialFolderATLASLicenseCacheNonRoaming();
		}

		if (string.IsNullOrWhiteSpace(computerId))
		{
			computerId = GetComputerId();
		}

		if (string.IsNullOrWhiteSpace(version))
		{
			version = ApplicationInformation.VersionString;
		}

		// Example: with stage and CurrentLicensingStage both null, Production is used; with
		// CurrentLicensingStage set, it wins over the default.
		stage ??= CurrentLicensingStage ?? DefaultLicensingStage;

		return new Settings(licenseRoamingDirectory, licenseNonRoamingDirectory, computerId, version, stage.Value, stageParameters);
	}

	/// <summary>
	/// Returns a service only when a lease was got; otherwise the service is null and
	/// validationErrors explains why, holding at least a LicenseError when the state machine
	/// reported nothing.
	/// </summary>
	internal static (LicenseService LicenseService, Lease Lease) AcquireLicenseLease(Settings settings, ILicensingUserInterface licensingUserInterface, HashSet<ValidationError> validationErrors)
	{
		Lease lease = null;
		LicenseManager licenseManager = null;
		try
		{
			LicenseAquisitionStateMachine licenseAquisitionStateMachine;
			// The background result is reused only when it was started and was given this very
			// Settings object; Result blocks until the background run has finished.
			if (CreateLicenseAquisitionStateMachineTask is not null &&
				ReferenceEquals(LicenseAquisitionStateMachineSettings, settings))
			{
				licenseAquisitionStateMachine = CreateLicenseAquisitionStateMachineTask.Result;
				licenseManager = licenseAquisitionStateMachine.LicenseManager;
				// The background run is consumed exactly once. If it did not complete, because it
				// needed a user interface, execution falls through to a fresh run with the
				// caller's interface.
				CreateLicenseAquisitionStateMachineTask = null;
				if (licenseAquisitionStateMachine.AcquireLeaseCompleted)
				{
					lease = licenseAquisitionStateMachine.Lease;
					validationErrors.AddRange(licenseAquisitionStateMachine.ValidationErrors);
					// A run that ends without a lease and without errors still has to report
					// something, so a generic LicenseError is added.
					if (lease is null && licenseAquisitionStateMachine.ValidationErrors.Count == 0)
					{
						validationErrors.Add(new LicenseError());
					}

					return (lease is not null ? new(licenseManager, licenseAquisitionStateMachine.JoinPoolResponse) : null, lease);
				}
			}

			if (CreateLicenseAquisitionStateMachineTask is not null)
			{
				// Settings differ, so the background manager is not needed; it is shut down on
				// another task, so waiting for that run does not block this call.
				_ = Task.Run(() => CreateLicenseAquisitionStateMachineTask.Result.LicenseManager.Shutdown());
			}

			licenseManager = new LicenseManager(settings, null);
			licenseAquisitionStateMachine = new LicenseAquisitionStateMachine(licenseManager);
			LicenseDiagnostics.CurrentLicenseManager = licenseManager;
			licenseAquisitionStateMachine.AcquireLease(licensingUserInterface);

			lease = licenseAquisitionStateMachine.Lease;
			validationErrors.AddRange(licenseAquisitionStateMachine.ValidationErrors);
			if (lease is null && licenseAquisitionStateMachine.ValidationErrors.Count == 0)
			{
				validationErrors.Add(new LicenseError());
			}

			return (lease is not null ? new(licenseManager, licenseAquisitionStateMachine.JoinPoolResponse) : null, lease);
		}
		finally
		{
			// On every exit without a lease, including exceptions, the manager created or taken
			// here is shut down, because no service will own it.
			if (lease is null && licenseManager is not null)
			{
				licenseManager.Shutdown();
			}
		}
	}

	/// <summary>
	/// When null, acquisition runs without a cross-process mutex.
	/// </summary>
	public static string MutexName { get; set; }

	/// <summary>
	/// Milliseconds passed to Mutex.WaitOne; if the wait times out, acquisition proceeds without
	/// the mutex.
	/// </summary>
	public static int MutexWaitDuration { get; set; }

	/// <summary>
	/// Renewal without a notification: the worker manager's lease cache is cleared before
	/// acquiring, and the pool-join answer is looked up anew.
	/// </summary>
	public static Lease RenewLease(LicenseManager licenseManager, ILicensingUserInterface licensingUserInterface,
									int expectedLeaseTimeMinutes = 0, HashSet<ValidationError> validationErrors = null)
	{
		return RunLeaseLoop(licenseManager, licensingUserInterface, expectedLeaseTimeMinutes, null, default,
							validationErrors);
	}

	/// <summary>
	/// Records the notification for diagnostics and forwards it with ProcessNotification as a
	/// callback, so a subscriber can run the renewal with its own interface.
	/// </summary>
	private void LicenseManager_LeaseUserNotificationEvent(object _, LeaseUserNotification notification)
	{
		LicenseDiagnostics.ActiveNotification = notification;
		this.Notification?.Invoke(
			this,
			new LicenseNotificationEventArgs(this.LicenseManager, notification, this.ProcessNotification));
	}

	/// <summary>
	/// Runs a renewal for the given notification. canceled is set only when the flow ended with a
	/// UserCanceledError, not for other failures.
	/// </summary>
	private Lease ProcessNotification(object licensingUserInterface, LeaseUserNotification notification,
									 out bool canceled)
	{
		canceled = false;
		var validationErrors = new HashSet<ValidationError>();
		var lease = RunLeaseLoop(this.LicenseManager, (ILicensingUserInterface)licensingUserInterface,
								0, notification, this.JoinPoolResponse, validationErrors);
		if (lease is not null)
		{
			return lease;
		}

		if (validationErrors.Any(err => err is UserCanceledError))
		{
			canceled = true;
		}
		return null;
	}

	public event EventHandler<LicenseNotificationEventArgs> Notification;

	/// <summary>
	/// Works on a temporary copy so a failed or cancelled attempt leaves the live manager's state
	/// untouched. The worker gets a unique directory under the user temp folder and reuses the live
	/// manager's machine id, version, stage and network service.
	/// </summary>
	private static Lease RunLeaseLoop(LicenseManager licenseManager, ILicensingUserInterface licensingUserInterface,
									  int expectedLeaseTimeMinutes, LeaseUserNotification notification,
									  JoinPoolResponse? joinPoolResponse, HashSet<ValidationError> validationErrors = null)
	{
		var workerDirectory = Path.Combine(FolderManager.Current.SpecialFolderUserTemp(true), Guid.NewGuid().ToString());
		Directory.CreateDirectory(workerDirectory);
		try
		{
			var workerLicenseManager = new LicenseManager(
				new Settings(workerDirectory, licenseManager.Settings.UniqueMachineId, licenseManager.Settings.ApplicationVersion,
							 licenseManager.Settings.Stage, licenseManager.Settings.StageParameters),
				licenseManager.NetworkReachabilityService);
			LicenseDiagnostics.WorkerLicenseManager = workerLicenseManager;
			try
			{
				workerLicenseManager.CopyStateFrom(licenseManager);
				// Without a notification, the copied lease cache is cleared so acquisition does
				// not start from the cached lease.
				if (notification is null)
				{
					workerLicenseManager.ClearLeaseCache(nameof(RunLeaseLoop).NlsNeutral());
				}

				var licenseAquisitionStateMachine = new LicenseAquisitionStateMachine(workerLicenseManager, true,
					expectedLeaseTimeMinutes, notification, licenseManager.Lease, joinPoolResponse);
				licenseAquisitionStateMachine.AcquireLease(licensingUserInterface);

				var lease = licenseAquisitionStateMachine.Lease;
				// State is copied back only for a lease that differs from the one the live manager
				// already held.
				if (lease is not null && lease != licenseAquisitionStateMachine.ExistingLease)
				{
					licenseManager.CopyStateFrom(workerLicenseManager);
				}

				if (validationErrors is not null)
				{
					validationErrors.AddRange(licenseAquisitionStateMachine.ValidationErrors);
					if (lease is null && licenseAquisitionStateMachine.ValidationErrors.Count == 0)
					{
						validationErrors.Add(new LicenseError());
					}
				}

				return lease;
			}
			finally
			{
				workerLicenseManager.Shutdown(false);
			}
		}
		finally
		{
			// Deleting the temp directory is best effort; a failure there does not hide the lease
			// result or an exception from the body.
			try
			{
				Directory.Delete(workerDirectory, true);
			}
			catch (Exception)
			{
			}
		}
	}

	private partial class LicenseAquisitionStateMachine
	{
		public readonly LicenseManager LicenseManager;
		private readonly int ExpectedLeaseTimeMinutes;
		/// <summary>
		/// Temporary (worker) runs skip resuming the manager's licence timer after each pass.
		/// </summary>
		private readonly bool IsTemporary;
		/// <summary>
		/// Set when the user picks among several licence pools; later lease requests pass it.
		/// </summary>
		private string PreferredPoolId;
		private bool ShowThankYou;
		/// <summary>
		/// Pending notification for the current pass; when set, the pass skips the state switch and
		/// only processes it.
		/// </summary>
		private LeaseUserNotification Notification;
		/// <summary>
		/// Last processed notification; it keeps the same message from being shown twice in a row
		/// and is reset after an exception so the next one shows again.
		/// </summary>
		private LeaseUserNotification LastProcessedNotification;

		internal JoinPoolResponse? JoinPoolResponse { get; private set; }

		public Lease Lease { get; private set; }
		public bool AcquireLeaseCompleted { get; private set; }
		internal readonly Lease ExistingLease;

		/// <summary>
		/// Filled only on termination; callers copy it into their own error sets.
		/// </summary>
		public readonly List<ValidationError> ValidationErrors = [];

		public LicenseAquisitionStateMachine(LicenseManager licenseManager,
			bool isTemporary = false, int expectedLeaseTimeMinutes = 0,
			LeaseUserNotification notification = null, Lease existingLease = null, JoinPoolResponse? joinPoolResponse = null)
		{
			this.LicenseManager = licenseManager;
			this.ExpectedLeaseTimeMinutes = expectedLeaseTimeMinutes;
			this.Notification = notification;
			this.JoinPoolResponse = joinPoolResponse;
			this.IsTemporary = isTemporary;
			this.PreferredPoolId = null;
			this.ExistingLease = existingLease;
		}

		public bool AcquireLease(ILicensingUserInterface licensingUserInterface)
		{
			// True means the flow reached an end (lease got or cancelled); false means it stopped
			// because a step needed a user interface and none was given.
			return this.AcquireLeaseCompleted = AcquireLeaseWorker(licensingUserInterface);
		}

		private bool AcquireLeaseWorker(ILicensingUserInterface licensingUserInterface)
		{
			// May be null, either when no mutex name is set or when the wait timed out;
			// ExitLicenseAcquisition accepts null.
			var mutex = EnterLicenseAcquisition();
			try
			{
				while (true)
				{
					try
					{
						try
						{
							// One pass of the loop: act on the manager's state to get a
							// notification, process it, and stop once a lease is set.
							if (this.Notification is null)
							{
								switch (this.LicenseManager.State)
								{
								case LicenseManagerState.AuthFlow:
									if (!this.Authorize(licensingUserInterface))
									{
										return false;
									}
									break;
								case LicenseManagerState.Lease:
									this.RequestLease();
									break;
								case LicenseManagerState.CachedLease:
									this.GetCachedLease();
									break;
								case LicenseManagerState.RequestOfflineLease:
									if (!this.RequestOfflineLease(licensingUserInterface))
									{
										return false;
									}
									break;
								default:
									// An unknown state ends the flow as a cancellation through the
									// TerminateException handler below.
									throw new TerminateException();
								}
							}

							if (!this.ProcessNotification(licensingUserInterface))
							{
								return false;
							}

							if (this.Lease is not null)
							{
								return true;
							}
						}
						finally
						{
							// Runs after every pass, including early returns and exceptions.
							if (!this.IsTemporary)
							{
								this.LicenseManager.LicenseTimer.Resume(false);
							}
						}
					}
					catch (OfflineException)
					{
						// Network loss during a pass switches to an offline lease supplied through
						// the user interface; no interface ends the run uncompleted.
						this.LastProcessedNotification = null;
						if (!this.RequestOfflineLease(licensingUserInterface))
						{
							return false;
						}
					}
					catch (ChangeUserException)
					{
						this.LastProcessedNotification = null;
						this.LicenseManager.ClearCaches();
					}
					catch (RetryLeasingException)
					{
						this.LastProcessedNotification = null;
						this.LicenseManager.ClearLeaseCache(nameof(AcquireLease));
					}

					// Before the next pass, a stale offline flag is re-tested so the state switch
					// sees current reachability.
					if (!this.LicenseManager.IsNetworkOnline)
					{
						this.LicenseManager.ReCheckNetworkReachability();
					}

					// Cleared so the next pass derives a fresh notification from the manager's
					// state.
					this.Notification = null;
				}
			}
			catch (TerminateException terminateException)
			{
				// SignOut also clears the manager's caches. Either way the run counts as
				// completed, with no lease and a UserCanceledError that carries RestartApp.
				if (terminateException.SignOut)
				{
					this.LicenseManager.ClearCaches();
				}
				this.ValidationErrors.Add(new UserCanceledError(terminateException.RestartApp));
				this.Lease = null;
				return true;
			}
			finally
			{
				ExitLicenseAcquisition(mutex);
			}
		}

		private bool Authorize(ILicensingUserInterface licensingUserInterface)
		{
			var reachabilityService = this.LicenseManager.NetworkReachabilityService;
			// When the manager reports offline, this waits up to the service's MaxCheckDuration
			// for the network before treating the sign-in as offline.
			if (!this.LicenseManager.IsNetworkOnline &&
				!reachabilityService.WaitForNetworkState(reachabilityService.MaxCheckDuration))
			{
				throw new OfflineException("The network is offline".NlsNeutral());
			}

			if (licensingUserInterface is null)
			{
				return false;
			}

			this.AuthorizeResourceOwnerPassword(licensingUserInterface);

			return true;
		}

		private void AuthorizeResourceOwnerPassword(ILicensingUserInterface licensingUserInterface)
		{
			if (!licensingUserInterface.SignInResourceOwnerPasswordFlow(this.LicenseManager))
			{
				throw new TerminateException();
			}

			// Sign-in that moved the manager out of AuthFlow sets ShowThankYou.
			if (this.LicenseManager.State != LicenseManagerState.AuthFlow)
			{
				this.ShowThankYou = true;
			}
		}

		/// <summary>
		/// Code flow: the interface returns the redirect URL, or null to cancel. A rejected URL
		/// shows a sign-in failure but still sets ShowThankYou, and the next pass re-reads the
		/// state.
		/// </summary>
		private void AuthorizeCodeFlowPkce(ILicensingUserInterface licensingUserInterface)
		{
			var url = licensingUserInterface.SignInCodeFlowPkce(this.LicenseManager, this.LicenseManager.AuthenticationUri);
			if (url is null)
			{
				throw new TerminateException();
			}

			if (!this.LicenseManager.Authorize(url))
			{
				licensingUserInterface.ShowSignInFailed(this.LicenseManager);
			}

			this.ShowThankYou = true;
		}

		/// <summary>
		/// Signed in without a lease: asks the licence server for one. The server's answer (a
		/// refusal included) is handled as the notification of this pass.
		/// </summary>
		/// <exception cref="OfflineException"></exception>
		private void RequestLease()
		{
			this.EnsureAutomaticOrganizationJoin();

			this.Lease = this.LicenseManager.RequestOrRenewLease(this.PreferredPoolId, this.ExpectedLeaseTimeMinutes,
			                                                     out var notification, forceOnlineCheck: true);
			LicenseDiagnostics.SetCurrentLease(this.Lease, nameof(RequestLease));
			LicenseDiagnostics.SetCurrentNotification(notification, nameof(RequestLease));

			// Without an answer the lease that was got is rated; no lease gives NoLease, which ends
			// the acquisition without a lease.
			this.Notification = notification ?? new LeaseUserNotification(LeaseResponseCode.Unknown, this.Lease);
		}

		private void GetCachedLease()
		{
			LeaseUserNotification notification = null;
			try
			{
				this.EnsureAutomaticOrganizationJoin();

				this.Lease =
					this.LicenseManager.RequestOrRenewLease(this.PreferredPoolId, 0,
					                                        out notification, forceOnlineCheck: false);
				LicenseDiagnostics.SetCurrentLease(this.Lease, nameof(GetCachedLease));
				LicenseDiagnostics.SetCurrentNotification(notification, nameof(GetCachedLease));
			}
			catch (OfflineException)
			{
				this.Lease = this.LicenseManager.Lease;
				LicenseDiagnostics.SetCurrentLease(this.Lease, $"{nameof(GetCachedLease)}.{nameof(OfflineException)}");
				notification = new LeaseUserNotification(LeaseResponseCode.NoResponse, this.Lease);
				LicenseDiagnostics.SetCurrentNotification(notification, $"{nameof(GetCachedLease)}.{nameof(OfflineException)}");
			}

			// maybe notification is null but the lease is no longer valid (e.g. because the product is not updated right after leasing)
			// then imitate a valid (successful) notification
			if (notification is null)
			{
				var leaseResponseCode = LeaseResponseCode.Ok;
				// A null lease lifts the comparison to null, which is false, so it stays Ok.
				// Example: a lease expiring an hour ago gives Expired.
				if (this.Lease?.License.ExpirationDate <= DateTime.UtcNow)
				{
					leaseResponseCode = LeaseResponseCode.Expired;
				}

				notification = new LeaseUserNotification(leaseResponseCode, this.Lease);
				LicenseDiagnostics.SetCurrentNotification(notification, nameof(GetCachedLease) + ".Emulate".NlsNeutral());
			}
			this.Notification = notification;
		}

		private bool ProcessNotification(ILicensingUserInterface licensingUserInterface)
		{
			if (this.Notification is null)
			{
				return true;
			}

			try
			{
				// Several pools: the user's choice is stored and the pass returns, so a later pass
				// requests the lease for that pool. Cancelling the choice terminates.
				if (this.Notification.LeaseRequirements is { MultipleLicensePoolsAvailable: true })
				{
					if (licensingUserInterface is null)
					{
						return false;
					}
					var pool = licensingUserInterface.SelectLicensPool(this.LicenseManager,
																		  this.Notification.LeaseRequirements.LicensePools);
					if (pool is null)
					{
						throw new TerminateException();
					}
					this.PreferredPoolId = pool.Id;
					return true;
				}

				switch (this.Notification.LeaseValidity)
				{
				case LeaseValidity.Valid:
					break;
				case LeaseValidity.NotValid:
				case LeaseValidity.Expiring:
				case LeaseValidity.ExpiredGrace:
				case LeaseValidity.ExpiredFinal:
					if (licensingUserInterface is null)
					{
						return false;
					}

					// Compared before the finally block below records this notification as the
					// last one.
					var alreadyShown = IsSameAsLastNotification();
					var joinPoolResponse = this.JoinPoolResponse ?? default;

					switch (this.Notification.LeaseValidity)
					{
					case LeaseValidity.NotValid:
						if (!alreadyShown)
						{
							licensingUserInterface.ShowNoLicense(this.LicenseManager, this.Notification.Title.UiString(), this.Notification.Explanation.UiString(),
																this.Notification.LeaseResponseCode, joinPoolResponse);
						}
						// No licence always ends the flow, whether or not the message was shown
						// this time.
						throw new TerminateException();
					case LeaseValidity.Expiring:
						if (!alreadyShown)
						{
							licensingUserInterface.ShowLicenseExpiring(this.LicenseManager, this.Notification.Title.UiString(), this.Notification.Explanation.UiString(),
																	joinPoolResponse);
						}

						return true;

					case LeaseValidity.ExpiredGrace:
						if (!alreadyShown)
						{
							licensingUserInterface.ShowLicenseExpiredGrace(this.LicenseManager, this.Notification.Title.UiString(), this.Notification.Explanation.UiString(),
																		joinPoolResponse);
						}
						return true;

					case LeaseValidity.ExpiredFinal:
						if (!alreadyShown)
						{
							licensingUserInterface.ShowLicenseExpiredFinal(this.LicenseManager, this.Notification.Title.UiString(), this.Notification.Explanation.UiString(),
																			joinPoolResponse);
						}
						return true;

					default:
						return true;
					}

				// Any other validity value terminates the acquisition.
				default:
					throw new TerminateException();
				}
			}
			finally
			{
				// Recorded on every path, including returns and exceptions.
				this.LastProcessedNotification = this.Notification;
			}

			return true;
		}

		private bool IsSameAsLastNotification()
		{
			if (this.LastProcessedNotification is null)
			{
				return false;
			}
			if (this.Notification is null)
			{
				return false;
			}

			// Only validity and response code are compared, so a new notification with the same
			// outcome counts as already shown.
			if (this.Notification.LeaseValidity == this.LastProcessedNotification.LeaseValidity &&
				this.Notification.LeaseResponseCode == this.LastProcessedNotification.LeaseResponseCode)
			{
				return true;
			}
			return false;
		}


		private bool RequestOfflineLease(ILicensingUserInterface licensingUserInterface)
		{
			if (licensingUserInterface is null)
			{
				return false;
			}

			var lease = licensingUserInterface.RequestOfflineLease(this.LicenseManager);
			if (lease is null)
			{
				throw new TerminateException();
			}
			LicenseDiagnostics.SetCurrentLease(lease, nameof(RequestOfflineLease));
			// The user-supplied lease goes into the manager rather than into Lease, so a later
			// pass obtains it from the manager's state.
			this.LicenseManager.UpdateLease(lease, false);
			return true;
		}

		/// <summary>
		/// Joins a pool at most once per state machine, using the InviteKey value read under
		/// License. Offline is stored as a result, so it is not retried within this run.
		/// </summary>
		private JoinPoolResponse EnsureAutomaticOrganizationJoin()
		{
			if (!this.JoinPoolResponse.HasValue)
			{
				try
				{
					var inviteKey = AtlasRegistry.Current.ReadAtlasEntry("License".NlsNeutral(), "InviteKey".NlsNeutral()) as string;
					this.JoinPoolResponse = this.LicenseManager.JoinPool(inviteKey);
				}
				catch (OfflineException)
				{
					this.JoinPoolResponse = RENVETIX.ElsaTia.Common.Licensing.Model.JoinPoolResponse.Offline;
				}
			}
			return this.JoinPoolResponse.Value;
		}

		private static Mutex EnterLicenseAcquisition()
		{
			if (LicenseService.MutexName is null)
			{
				return null;
			}

			var mutex = new Mutex(false, LicenseService.MutexName);
			// Example: MutexWaitDuration 0 tests once and does not wait; Timeout.Infinite (-1)
			// waits without limit.
			if (!mutex.WaitOne(LicenseService.MutexWaitDuration))
			{
				mutex.Close();
				return null;
			}
			return mutex;
		}

		private static void ExitLicenseAcquisition(Mutex mutex)
		{
			// Releases and closes only a mutex that was actually acquired.
			mutex?.ReleaseMutex();
			mutex?.Close();
		}
	}

	/// <summary>
	/// Only the volume serial number is wanted, so both name buffers are passed as null with size
	/// 0.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "GetVolumeInformationW", CharSet = CharSet.Unicode)]
	[return: MarshalAs(UnmanagedType.Bool)]
	public static extern bool GetVolumeInformation(
		string rootPathName, IntPtr volumeNameBuffer, int volumeNameSize,
		out int volumeSerialNumber, out int maximumComponentLength, out int fileSystemFlags,
		IntPtr fileSystemNameBuffer, int fileSystemNameSize);

	/// <summary>
	/// Example: machine name PC01 and volume serial 0x1A2B3C4D give "PC01-1A2B3C4D". A negative int
	/// prints as eight hex digits of its two's complement.
	/// </summary>
	public static string GetComputerId()
	{
		var serialNumber =
			GetSystemDriveSerialNumber().ToString("X8".NlsNeutral(), CultureInfo.InvariantCulture);
		return Environment.MachineName + "-".NlsNeutral() + serialNumber;
	}

	private static int GetSystemDriveSerialNumber()
	{
		// The root of the system directory, such as "C:\", names the system volume; the success
		// result is discarded.
		_ = GetVolumeInformation(Path.GetPathRoot(Environment.SystemDirectory),
					IntPtr.Zero, 0,
					out var serialNumber, out _, out _,
					IntPtr.Zero, 0);
		return serialNumber;
	}

	private bool IsDisposed = false;

	/// <summary>
	/// Idempotent: only the first call unsubscribes and shuts the manager down.
	/// </summary>
	public void Dispose()
	{
		if (this.IsDisposed)
		{
			return;
		}

		this.IsDisposed = true;

		this.LicenseManager.LeaseUserNotificationEvent -= this.LicenseManager_LeaseUserNotificationEvent;

		// Every shutdown failure is swallowed, since this also runs from the finalizer.
		try
		{
			this.LicenseManager.Shutdown();
		}
		catch (OfflineException)
		{
		}
		catch (Exception)
		{
		}
	}

	~LicenseService()
	{
		this.Dispose();
	}
}

#region Exceptions

/// <summary>
/// Base for exceptions that steer the acquisition loop rather than report errors.
/// </summary>
public abstract class LicensingFlowException : Exception
{
	public LicensingFlowException() { }
	public LicensingFlowException(string message) : base(message) { }
	public LicensingFlowException(string message, Exception innerException) : base(message, innerException) { }
}

/// <summary>
/// Ends acquisition as a cancellation; SignOut clears caches and RestartApp is passed into the
/// UserCanceledError.
/// </summary>
public class TerminateException : LicensingFlowException
{
	public bool SignOut { get; }
	public bool RestartApp { get; }

	public TerminateException()
	{
	}

	public TerminateException(bool signOut)
	{
		this.SignOut = signOut;
	}

	public TerminateException(bool signOut, bool restartApp)
		: this(signOut)
	{
		this.RestartApp = restartApp;
	}

	public TerminateException(string message) : base(message) { }
	public TerminateException(string message, Exception innerException) : base(message, innerException) { }
}

/// <summary>
/// Caught by the acquisition loop, which clears the lease cache and runs another pass.
/// </summary>
public class RetryLeasingException : LicensingFlowException
{
	public RetryLeasingException() { }
	public RetryLeasingException(string message) : base(message) { }
	public RetryLeasingException(string message, Exception innerException) : base(message, innerException) { }
}

/// <summary>
/// Validation error whose default text reports that the computer has no internet access.
/// </summary>
public class OfflineError : ValidationError
{
	public override UiString DefaultErrorText => UiStrings.OfflineError__This_computer_has_no_internet_access〳Period〵.UiString();
}

#endregion
