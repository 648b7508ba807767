/*
 * Keeps the user's authorization tokens and the current lease, caching each in memory and
 * persisting them as files in the roaming and non-roaming work directories. Authorization (browser
 * redirect or username/password), lease requests, lease returns and pool joins all go through
 * AuthenticationContext, blocking on its async calls, and every call that gets refreshed tokens
 * back stores them through the AuthorizationTokens setter. Lease changes go through UpdateLease,
 * which writes the lease file and raises PropertyChanged and LeaseUpdatedEvent. A LicenseTimer
 * calls back into OnTimerWorker to renew the lease, and NetworkReachabilityService can trigger
 * that same renewal early when the network comes back online. Dispose detaches from the timers and
 * the reachability service.
 */
#region Using

using System.Buffers;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net.Http;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text.Json;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using System.Timers;
using System.Web;
using RENVETIX.ElsaTia.Common;
using NLog;
using RENVETIX.ElsaTia.Common.Licensing.Model;
using RENVETIX.ElsaTia.Common.Net;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics;
using System;

#endregion

#nullable enable

namespace RENVETIX.ElsaTia.Common.Licensing
{
	public class LicenseManager : INotifyPropertyChanged, IDisposable, LicenseTimer.IReferringLicenseManager, IAuthorizedBackend, ISingletonService
	{
		#region Member

		/// <summary>
		/// Shared by all instances and set once in the static constructor.
		/// </summary>
		private static readonly Logger	Log;
		/// <summary>
		/// Null means either not yet loaded or no tokens exist; the AuthorizationTokens getter
		/// fills it lazily from disk.
		/// </summary>
		private AuthorizationTokens?	_AuthorizationTokens;
		/// <summary>
		/// Filled lazily from LeaseFile by the Lease getter; every other change goes through
		/// UpdateLease.
		/// </summary>
		private Lease?					_Lease;
		/// <summary>
		/// Holds the machine id and application version; loaded leases are validated against it,
		/// and it is the template cloned for lease requests.
		/// </summary>
		internal LeaseMetadata			LeaseMetadata;
		/// <summary>
		/// Built from the caller's file and line so that log lines from different instances can be
		/// told apart.
		/// </summary>
		private readonly string			LogPrefix;
		/// <summary>
		/// One-shot timer; DisposeDiagnosticTimer runs before each new one is created, so only one
		/// exists at a time.
		/// </summary>
		private System.Timers.Timer?	DiagnosticTimer;
		private bool					Disposed;

		#endregion

		#region Construction

		static LicenseManager()
		{
			Log = LogManager.GetCurrentClassLogger();
			
			// Ensure that base logger is also loaded
			DiagnosticLogger.GetCurrent();
		}

		#endregion

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler? PropertyChanged;
		
		/// <summary>
		/// Raises PropertyChanged synchronously on the calling thread, which may be a timer thread.
		/// </summary>
		private void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new(propertyName));
		}

		#endregion
		
		#region Lease Updates
		
		/// <summary>
		/// Raised by UpdateLease for each accepted change, including clearing, with the old lease,
		/// the new lease and whether the change came from the timer.
		/// </summary>
		public event EventHandler<LeaseUpdatedNotification>? LeaseUpdatedEvent;
		/// <summary>
		/// Raised by the timer worker and by TriggerLeaseNotification.
		/// </summary>
		public event EventHandler<LeaseUserNotification>? LeaseUserNotificationEvent;

		#endregion

		#region Network Authentication

		internal AuthenticationContext AuthenticationContext { get; set; }

		public Uri AuthenticationUri => AuthenticationContext.AuthenticationUri;

		#region Public Properties

		public AuthorizationTokens AuthorizationTokens
		{
			get
			{
				// If no file yields tokens the field stays null, so the next read tries the files
				// again.
				if (_AuthorizationTokens == null)
				{
					// Try to load from roaming data
					_AuthorizationTokens = AuthorizationTokens.LoadFromFile(AuthorizationTokensFileRoaming);
				}

				// The legacy file is only consulted when the roaming and non-roaming directories
				// differ.
				if (_AuthorizationTokens == null)
					if (AuthorizationTokensFileLegacy is { } filePath)
					{
						// Try to load from legacy file, and later upgrade to roaming file if successful
						_AuthorizationTokens = AuthorizationTokens.LoadFromFile(filePath);
					}

				// Can still be null even though the property type is not nullable; callers check
				// for null.
				return _AuthorizationTokens;
			}

			// Every assignment persists: a value is saved to the roaming file, null deletes it,
			// and in both cases any legacy file is deleted, which completes the migration away
			// from it.
			internal set
			{
				_AuthorizationTokens = value;
				if (value != null)
				{
					value.SaveToFile(AuthorizationTokensFileRoaming);
				}
				else if (File.Exists(AuthorizationTokensFileRoaming))
				{
					if (Log.IsTraceEnabled) Log.Trace("{LogPrefix} Deleting {AuthorizationTokensFileRoaming}", LogPrefix, AuthorizationTokensFileRoaming);
					File.Delete(AuthorizationTokensFileRoaming);
				}

				if (AuthorizationTokensFileLegacy is {} filePath)
				{
					if (File.Exists(filePath)) File.Delete(filePath);
				}

				OnPropertyChanged(nameof(AuthorizationTokens));
			}
		}

		private string AuthorizationTokensFileRoaming => Path.Combine(Settings.RoamingWorkDir, "AuthorizationTokens.json");

		/// <summary>
		/// Returns null when both directories are the same, so the roaming file is never deleted as
		/// if it were the legacy one.
		/// </summary>
		private string? AuthorizationTokensFileLegacy => Settings.RoamingWorkDir == Settings.NonRoamingWorkDir ? null : Path.Combine(Settings.NonRoamingWorkDir, "AuthorizationTokens.json");

		/// <summary>
		/// The lease lives in the non-roaming directory because it is validated against the machine
		/// id in LeaseMetadata.
		/// </summary>
		private string LeaseFile => Path.Combine(Settings.NonRoamingWorkDir, "Lease_jwt.txt");

		public virtual Lease? Lease
		{
			get
			{
				// The file is read only while nothing is cached; once a lease is cached, later
				// changes to the file are not seen.
				if (_Lease == null && File.Exists(LeaseFile))
				{
					var deserializedLease = Lease.FromJwt(File.ReadAllText(LeaseFile));

					if (deserializedLease != null)
					{
						// An invalid lease is deleted from disk, so the next read does not try it
						// again; if FromJwt returns null, the file is left in place.
						if (deserializedLease.IsValid(LeaseMetadata))
						{
							if (Log.IsTraceEnabled) Log.Trace("{LogPrefix} Sucessfully loaded lease from file {LeaseFile}", LogPrefix, LeaseFile);
							_Lease = deserializedLease;
						}
						else
						{
							Log.Fatal("{LogPrefix} Deleting invalid lease.", LogPrefix);
							File.Delete(LeaseFile);
						}
					}
				}

				return _Lease;
			}
		}
		
		/// <exception cref="OfflineException"></exception>
		public bool UpdateLease(Lease? newLease, bool updatedFromTimer = false)
		{
			// A null lease is always accepted and clears the lease; a non-null lease is rejected
			// only when its agent identifier does not match this machine's.
			if (newLease != null && newLease.AgentIdentifier != LeaseMetadata.AgentIdentifier)
			{
				Log.Warn("{LogPrefix} Rejected invalid lease for {NewLeaseAgentIdentifier}", LogPrefix, newLease.AgentIdentifier);
				return false;
			}

			var oldLease = _Lease;
			_Lease = newLease;
			// The original JWT text is what gets written, so that the Lease getter can rebuild the
			// lease from it with FromJwt.
			string? jsonData		= newLease?.OriginalContent;
			string? sanitressPath	= FileExtensions.SafeFilePath(LeaseFile);
			// When SafeFilePath gives null, nothing is written or deleted, but the in-memory lease
			// and the events still change.
			if (sanitressPath != null)
			{
				if (jsonData != null)
				{
					File.WriteAllText(sanitressPath, jsonData);
					if (Log.IsTraceEnabled) Log.Trace("{LogPrefix} Sucessfully save lease to file {LeaseFilePath}", LogPrefix, sanitressPath);
				}
				else
				{
					if (Log.IsTraceEnabled) Log.Trace("{LogPrefix} Deleting file {LeaseFilePath}", LogPrefix, sanitressPath);
					File.Delete(sanitressPath);
				}
			}

			OnPropertyChanged(nameof(Lease));
			LeaseUpdatedEvent?.Invoke(this, new(oldLease, newLease, updatedFromTimer));
			return true;
		}

		/// <summary>
		/// Whatever FromJwt returns is applied; a null result clears the current lease.
		/// </summary>
		public bool UpdateLease(string leaseJwt) => UpdateLease(Lease.FromJwt(leaseJwt));
		
		/// <summary>
		/// Reading State can trigger file loads for both tokens and lease; tokens that are missing
		/// or invalid give Unauthorized even if a lease is cached.
		/// </summary>
		public LicenseManagerState State
		{
			get
			{
				var tokens = AuthorizationTokens;
				if (tokens == null || !tokens.IsValid)
					return LicenseManagerState.Unauthorized;
				if (Lease == null)
					return LicenseManagerState.Authorized;
				return LicenseManagerState.Leased;
			}
		}

		public Settings Settings { get; }
		/// <summary>
		/// Starts with the value from settings but can be changed afterwards.
		/// </summary>
		public BackendStage PreferredServerlessCoreStage { get; set; }

		#endregion

		#region Construction / Destruction

		/// <summary>
		///     Create a LicenseManager instance
		/// </summary>
		public LicenseManager(
			Settings	settings,
			NetworkReachabilityService?	networkReachabilityService = null,
			[CallerFilePath] string sourceFilePath = "",
			[CallerLineNumber] int callerLineNumber = 0)
		{
			LogPrefix				= StringExtensions.CreateLogPrefix(sourceFilePath, callerLineNumber);
			Settings				= settings;
			PreferredServerlessCoreStage = settings.PreferredServerlessCoreStage;

			LicenseTimer			= new(this);
			if (Log.IsTraceEnabled) Log.Trace("{LogPrefix} Create LicenseManager ({Settings})", LogPrefix, settings);
			LeaseMetadata			= new(settings.UniqueMachineId, settings.ApplicationVersion);
			AuthenticationContext	= new(settings);

			// A reachability service for the authentication URL is created when none is passed in;
			// the handler is attached before Start, and the handler itself ignores the initial
			// change.
			NetworkReachabilityService			=  networkReachabilityService ?? new(Settings.AuthenticationUrl);
			NetworkReachabilityService.NetworkAvailabilityChangedEvent += OnNetworkAvailabilityChanged;
			NetworkReachabilityService.Start();

			// Each constructed instance registers itself as the global IAuthorizedBackend.
			ServiceRegistry.Global.RegisterSingletonService<IAuthorizedBackend>(this);
		}

		#endregion

		#region Cache Handling

		/// <summary>
		/// The lease is returned first because ReturnLease needs the tokens; clearing the tokens
		/// afterwards deletes the token files.
		/// </summary>
		public void ClearCaches()
		{
			ClearLeaseCache(nameof(ClearCaches));
			AuthorizationTokens = null;
		}

		/// <summary>
		/// Failure to return the lease to the server is logged and swallowed, and the local lease
		/// is still cleared by the final UpdateLease(null).
		/// </summary>
		public void ClearLeaseCache(string? reason = null)
		{
			if (Lease?.Id is { } leaseId)
			{
				try
				{
					ReturnLease(Lease.Id, reason, out _);
				}
				catch (Exception ex2)
				{
					Log.Warn(ex2, "Exception while returning lease");
				}
			}

			UpdateLease(null);
		}

		#endregion

		#region Other

		public void Shutdown(bool? returnLease = null)
		{
			// Timers are stopped first so that no timer renewal can run while the lease is being
			// returned.
			LicenseTimer.Stop();
			DisposeDiagnosticTimer();

			if (Lease == null)
				return;
			
			// With returnLease null the lease is returned only when MayKeepOnExit is false; true
			// always returns it and false always keeps it.
			if (!(returnLease ?? !Lease.MayKeepOnExit))
			{
				if (Log.IsTraceEnabled) Log.Trace("{LogPrefix} Keeping lease with id {LeaseId}.", LogPrefix, Lease.Id);
				return;
			}

			try
			{
				if (Lease.Id != null)
				{
					Log.Info("{LogPrefix} Returning lease with id {LeaseId}.", LogPrefix, Lease.Id);
					ReturnLease(Lease.Id, nameof(Shutdown), out _);
				}
			}
			catch (OfflineException)
			{
				if (Log.IsTraceEnabled) Log.Trace("{LogPrefix} Cannot return lease when offline.", LogPrefix);
				throw;
			}
		}

		#endregion
		
		#endregion

		#region Authorize User

		public bool StateIsValid(string state)
		{
			// Compares against the state value held by AuthenticationContext for the current
			// sign-in.
			return AuthenticationContext.State == state;
		}

		/// <exception cref="OfflineException"></exception>
		public bool Authorize(Uri authenticationUri)
		{
			// Reads the redirect URI's query; a missing or mismatched state, or a missing code,
			// returns false without any network call.
			var queryString = HttpUtility.ParseQueryString(authenticationUri.Query);
			var state = queryString["state"];

			if (state == null)
			{
				Log.Warn("{LogPrefix} 'state' parameter not found in URL {AuthenticationUri}", LogPrefix, authenticationUri);
				return false;
			}

			if (!StateIsValid(state))
			{
				Log.Warn("{LogPrefix} state is invalid: {State}", LogPrefix, state);
				return false;
			}

			string authorizationCode = queryString["code"];
			if (authorizationCode == null)
			{
				Log.Warn("{LogPrefix} 'code' parameter not found in URL {AuthenticationUri}", LogPrefix, authenticationUri);
				return false;
			}

			try
			{
				// Blocks until the token exchange finishes, and the setter saves the result to
				// disk.
				AuthorizationTokens =  Task.Run(() => AuthenticationContext.AuthorizeAsync(authorizationCode)).Result;
			}
			catch (OfflineException)
			{
				throw;
			}

			return AuthorizationTokens != null && AuthorizationTokens.IsValid;
		}

		/// <exception cref="OfflineException"></exception>
		public bool Authorize(string username, string password, string realm = "Username-Password-Authentication")
		{
			try
			{
				AuthorizationTokens = Task.Run(() => AuthenticationContext.AuthorizeAsync(username, password, realm)).Result;
			}
			catch (OfflineException)
			{
				throw;
			}

			return AuthorizationTokens != null && AuthorizationTokens.IsValid;
		}

		/// <summary>
		/// Form-url-encodes the platform, version and agent identifier into the query, giving for
		/// example
		/// LicenseServiceUrl/offline-lease?application_platform=…&amp;application_version=…&amp;agent_identifier=….
		/// </summary>
		public virtual Uri OfflineLeaseUri =>
				new UriBuilder(Settings.LicenseServiceUrl + "/offline-lease") { Query = Task.Run(async () => await new FormUrlEncodedContent(new List<KeyValuePair<string, string>>()
				{
					new("application_platform",		LeaseMetadata.ApplicationPlatform),
					new("application_version",		LeaseMetadata.ApplicationVersion),
					new("agent_identifier",			LeaseMetadata.AgentIdentifier)})
					.ReadAsStringAsync()).Result}
					.Uri;
		
		/// <summary>
		/// An XHTML page that redirects straight to OfflineLeaseUri with a meta refresh, with a
		/// link as a fallback.
		/// </summary>
		public virtual string OfflineLeaseHtml	
		{
			get
			{
				var offlineLeaseUriString = OfflineLeaseUri;
				return $@"<?xml version='1.0' encoding='UTF-8'?>
<!DOCTYPE html PUBLIC '-//W3C//DTD XHTML 1.0 Strict//EN' 'http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd'>
<html xmlns='http://www.w3.org/1999/xhtml'>
    <head>
        <meta http-equiv='refresh' content='0; url={offlineLeaseUriString}' />
        <title>Offline Lease Request</title>
    </head>
    <body>
        <p>If you are not redirected to the ATLAS.ti license page please click this <a href='{offlineLeaseUriString}'>link</a>.</p>
    </body>
</html>";
			}
		}

		/// <exception cref="OfflineException"></exception>
		/// <returns>null on failure</returns>
		public Lease? RequestOrRenewLease(string? preferredPoolId, int expectedLeaseTimeMinutes, out LeaseUserNotification? userNotification, bool forceOnlineCheck = false)
		{
			// Stays null whenever no online request is made.
			userNotification		= null;
			
			if (AuthorizationTokens != null)
			{
				// The timer passes 0 for the expected time, so a timer run only goes online when
				// there is no lease or RenewAt has passed.
				if (forceOnlineCheck ||
				    Lease == null ||
				    Lease.RenewAt.HasPassed() ||
				    expectedLeaseTimeMinutes > 0)
				{
					Log.Info("{LogPrefix} Requesting new lease...", LogPrefix);
					// Clones the metadata with the requested pool and duration, leaving the stored
					// LeaseMetadata unchanged.
					var		tempLeaseMetadata = LeaseMetadata.Clone(preferredPoolId, expectedLeaseTimeMinutes);

					AuthorizationTokens? newTokens;
					Lease?	leaseOrNull;

					// Tokens are copied into a local so the background task uses this snapshot.
					var tokens = AuthorizationTokens;
					try
					{
						(leaseOrNull, newTokens, userNotification) = Task.Run(() => AuthenticationContext.RequestOrRenewLeaseAsync(tokens, tempLeaseMetadata)).Result;
					}
					catch (OfflineException)
					{
						throw;
					}

					if (Log.IsTraceEnabled) Log.Trace("{LogPrefix} Lease JWT: {LeaseOriginalContent}", LogPrefix, leaseOrNull?.OriginalContent);
					// Saved even when null, which deletes the token file.
					AuthorizationTokens = newTokens;
					var responseCode = userNotification?.LeaseResponseCode ?? default;
					// A returned lease, or a code that means no lease applies, replaces the cached
					// lease (null clears it); any other code keeps the existing lease.
					if (leaseOrNull != null || responseCode.IsOneOf(LeaseResponseCode.LicenseExpired, LeaseResponseCode.Unauthorized, LeaseResponseCode.NoMatchingLicense, LeaseResponseCode.NoFreeSeats, LeaseResponseCode.LicenseRemoved))
					{
						// UpdateLease returns false only on an agent identifier mismatch; the
						// lease is then cleared and Unknown is reported.
						if (!UpdateLease(leaseOrNull))
						{
							UpdateLease(null); // Lease is not valid, so assume this for now
							userNotification = new(LeaseResponseCode.Unknown, null);
							Log.Info("{LogPrefix} The server returned a lease, but we've rejected it", LogPrefix);
							return null;
						}
					}
					else
					{
						Log.Info("{LogPrefix} Keep existing lease, as server returned {ResponseCode}", LogPrefix, responseCode);

						// The notification is rebuilt with the kept lease and the server's lease
						// requirements.
						userNotification= new	LeaseUserNotification(responseCode, Lease, userNotification?.LeaseRequirements);
					}
				}
				else
				{
					Log.Info("{LogPrefix} Using existing lease", LogPrefix);
				}
			}
			else
			{
				Log.Info("{LogPrefix} Using existing lease", LogPrefix);
			}

			if (Log.IsTraceEnabled) Log.Trace("{LogPrefix} Scheduling timer", LogPrefix);
			// The timer is rescheduled on every path that does not throw, using the preferred pool
			// or else the current lease's pool.
			LicenseTimer.Schedule(preferredPoolId ?? Lease?.LicensePool?.Id);
			return Lease;
		}

		/// <exception cref="OfflineException"></exception>
		public bool ReturnLease(string? leaseId, string? reason, out LeaseRequirements? leaseRequirements)
		{
			// Stops renewals so that the timer cannot request a new lease while this one is being
			// returned.
			LicenseTimer.Stop();
			DisposeDiagnosticTimer();

			bool success = false;

			// Without tokens there is nothing to tell the server, so this counts as success and
			// the lease is cleared locally.
			if (AuthorizationTokens != null)
			{
				AuthorizationTokens? newTokens;
				LeaseRequirements?	 updatedLeaseRequirements;

				var tokens = AuthorizationTokens;
				try
				{
					(success, newTokens, updatedLeaseRequirements) = Task.Run(() => AuthenticationContext.ReturnLeaseAsync(tokens, leaseId, reason)).Result;
				}
				catch (OfflineException)
				{
					throw;
				}

				AuthorizationTokens = newTokens;
				leaseRequirements = updatedLeaseRequirements;
			}
			else
			{
				leaseRequirements = null;
				success = true;
			}

			if (success)
			{
				UpdateLease(null);
			}

			return success;
		}

		#endregion

		#region Frequent License Checking

		#region Public Properties

		public LicenseTimer LicenseTimer { get; }
		/// <summary>
		/// Lets other code raise LeaseUserNotificationEvent with its own response code and lease.
		/// </summary>
		public void TriggerLeaseNotification(LeaseResponseCode responseCode, Lease? lease, LeaseRequirements? requirements = null, string? utcCheckDateString = null)
		{			
			LeaseUserNotificationEvent?.Invoke(this, new(responseCode, lease, requirements, utcCheckDateString));
		}

		#endregion

		#region Timer Callbacks

		void LicenseTimer.IReferringLicenseManager.OnTimerWorker(string? preferredPoolId)
		{
			// While offline, the network state is probed once more; if it is still offline, the
			// timer is rescheduled and no renewal is tried.
			if (!IsNetworkOnline)
			{
				// Sometimes the update got triggered, sometimes (Windows) it still thinks that this machine is offline.
				// Therefore we trigger the check for network reachability here.
				if (Log.IsTraceEnabled) Log.Trace("{LogPrefix} No network, updating current network state", LogPrefix);
				if (!NetworkReachabilityService.UpdateNetworkState(true, false))
				{
					// It's all true. We're offline, and we know that now. Try again later.
					Log.Warn("{LogPrefix} Still offline after check", LogPrefix);
					LicenseTimer.Schedule(preferredPoolId);
					return;
				}
			}

			if (Log.IsTraceEnabled) Log.Trace("{LogPrefix} Auto-renewing lease", LogPrefix);
			LeaseUserNotification? notification = null;
			try
			{
				// RequestOrRenewLease may already have applied the lease; applying it again with
				// updatedFromTimer true raises LeaseUpdatedEvent flagged as a timer update.
				UpdateLease(RequestOrRenewLease(preferredPoolId, default, out notification), true);
			}
			catch (OfflineException offlineException)
			{
				Log.Warn("Offline: {OfflineException}", offlineException);
				// With no server notification, an Offline notification is built from the cached
				// lease, or from the identity token and application version when there is no
				// lease.
				if (notification == null)
				{
					if (Lease == null)
					{
						notification = new(LeaseResponseCode.Offline, AuthorizationTokens?.IdentityToken, null, Settings.ApplicationVersion);
					}
					else
					{
						notification = new(LeaseResponseCode.Offline, Lease, null);
					}
				}
			}

			// Notifications whose validity is Inactive are not passed on to listeners.
			if (notification is { LeaseValidity: not LeaseValidity.Inactive } x)
			{
				LeaseUserNotificationEvent?.Invoke(this, x);
			}
		}
		
		DateTime LicenseTimer.IReferringLicenseManager.GetNow() => DateTime.UtcNow;

		/// <summary>
		/// 6*10 + 1 = 61 seconds: the one-minute timeout plus one second of grace.
		/// </summary>
		double LicenseTimer.IReferringLicenseManager.GraceSeconds => TimeSpan.FromSeconds(6*10 + 1).TotalSeconds; // 1 min timeout + 1s grace

		#endregion

		#region Diagnostic Tools

		/// <summary>
		/// Replaces any earlier diagnostic timer with a one-shot timer that runs the timer worker
		/// after the delay (5000 ms by default), using the current lease's pool.
		/// </summary>
		public void		DiagnosticForceTimerUpdate(double millisecondsToStart = 5*1000)
		{
			DisposeDiagnosticTimer();
			DiagnosticTimer					= new()
			{
					// give some time to reconnect to the network
					Interval				= millisecondsToStart,
					AutoReset				= false,
					Enabled					= true
			};
			
			DiagnosticTimer.Elapsed			+= (sender, args) =>
			{
				if (Log.IsTraceEnabled) Log.Trace("{LogPrefix} Diagnostic timer updating lease", LogPrefix);
				((LicenseTimer.IReferringLicenseManager)this).OnTimerWorker(Lease?.LicensePool?.Id);
			};
		}

		private void DisposeDiagnosticTimer()
		{
			DiagnosticTimer?.Stop();
			DiagnosticTimer?.Dispose();
			DiagnosticTimer = null;
		}
		
		#endregion

		#endregion

		#region Authorized Pool Access

		#region Network Reachablity Check

		public NetworkReachabilityService NetworkReachabilityService { get; }

		/// <summary>
		/// Return true if the client is connected to the Internet and the
		/// server is reachable.
		/// </summary>
		public bool IsNetworkOnline => NetworkReachabilityService.IsNetworkOnline;
		/// <summary>
		/// Forces a fresh reachability check.
		/// </summary>
		public void ReCheckNetworkReachability() => NetworkReachabilityService.UpdateNetworkState(true, true);

		private void OnNetworkAvailabilityChanged(object? sender, NetworkReachabilityService.NetworkAvailabilityChangedEventArgs networkAvailabilityChangedEventArgs)
		{
			// Runs a renewal only when the network goes online after start-up, a lease exists and
			// LicenseTimer agrees a call is due.
			if (networkAvailabilityChangedEventArgs.IsNetworkOnline &&
			    !networkAvailabilityChangedEventArgs.IsInitialChange &&
			    Lease != null &&
			    LicenseTimer.ShouldCallTimerAfterNetworkBecameOnline())
			{
				((LicenseTimer.IReferringLicenseManager)this).OnTimerWorker(LicenseTimer.PreferredPoolId);
			}
		}

		#endregion

		#region IDisposable and Destruction

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		~LicenseManager()
		{
			Dispose(false);
		}

		private void Dispose(bool disposing)
		{
			if (Disposed)
			{
				return;
			}

			// On the finalizer path only the flag is set; the timers and the reachability service
			// are released only through Dispose().
			if (disposing)	// Called from Dispose(), not from ~LicenseManager()
			{
				LicenseTimer.Stop();
				LicenseTimer.Dispose();
				DisposeDiagnosticTimer();

				// The handler is detached before the service is disposed, so no late event can
				// reach this instance.
				NetworkReachabilityService.NetworkAvailabilityChangedEvent -= OnNetworkAvailabilityChanged;
				NetworkReachabilityService.Dispose();
			}

			Disposed = true;
		}
		
		public JoinPoolResponse JoinPool(string inviteKey)
		{
			// Without tokens, FailUnauthorized is returned and no request is sent.
			if ((AuthorizationTokens is not {} tokens))
			{
				return JoinPoolResponse.FailUnauthorized;
			}

			Log.Info("{LogPrefix} Requesting to join pool {InviteKey} ...", LogPrefix, inviteKey);

			var (response, newlyAuthorizedTokens) = Task.Run(() => AuthenticationContext.JoinPoolAsync(tokens, inviteKey)).Result;
			
			if (Log.IsTraceEnabled) Log.Trace("{LogPrefix} Join Pool: {Response}", LogPrefix, response);

			// The refreshed tokens are stored and persisted, even when the join fails.
			AuthorizationTokens = newlyAuthorizedTokens;
			return response;
		}

		#endregion
		
		#region ILicenseManager & Authentication

		public void CopyStateFrom(LicenseManager other)
		{
			// Going through the setter writes the copied tokens into this instance's files.
			AuthorizationTokens = other.AuthorizationTokens;

			// The lease is checked against this instance's agent identifier, because LeaseMetadata
			// is copied only afterwards.
			UpdateLease(other.Lease);
			LeaseMetadata			= other.LeaseMetadata;
		}

		public int RequestTimeoutMilliseconds
		{
			get => AuthenticationContext.RequestTimeoutMilliseconds;
			set => AuthenticationContext.RequestTimeoutMilliseconds = value;
		}

		public async Task<string?> ValidateUserAsync(string email)
		{
			// Passes the current tokens as they are, even when they are null.
			return await AuthenticationContext.ValidateUserAsync(AuthorizationTokens, email);
		}
		
		public async Task<RestSharp.RestResponse> ExecuteAuthorizedRequestAsync(RestSharp.RestRequest? restRequest, string? baseUrl = null, CancellationToken cancellationToken = default)
		{
			(RestSharp.RestResponse response, var newlyRefreshedTokens)	= await AuthenticationContext.ExecuteAuthorizedRequestAsync(restRequest, AuthorizationTokens, baseUrl, true, cancellationToken);
			
			// Save newly refreshed tokens for future use
			AuthorizationTokens		= newlyRefreshedTokens;

			return response;
		}

		public async Task<string?> FetchIdentityTokenAsync(CancellationToken cancellationToken = default)
		{
			// Throws when there are no tokens, and before any request is made.
			var authorizationTokens = AuthorizationTokens ?? throw new InvalidOperationException("No authorization tokens");
			
			// Stores whatever comes back from validation, so a null result clears the tokens and
			// their files.
			AuthorizationTokens	= await AuthenticationContext.ValidateIdentityTokenAsync(authorizationTokens);
			return AuthorizationTokens?.IdTokenJwt;
		}

		public BackendStage BackendStage => Settings.Stage;
		/// <summary>
		/// Falls back to 500 MiB (524,288,000 bytes) when there is no lease or the lease has no
		/// quota.
		/// </summary>
		public ulong ShareCloudQuotaSizeBytes => Lease?.ShareCloudQuotaSizeBytes ?? 500UL * 1024 * 1024;

		#endregion

		#endregion
	}
}
