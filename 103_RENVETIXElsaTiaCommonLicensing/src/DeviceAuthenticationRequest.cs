using NLog;
using RENVETIX.ElsaTia.Common.Licensing.Model;
using System;
using System.Net;
using System.Timers;

namespace RENVETIX.ElsaTia.Common.Licensing
{
    /// <summary>
    /// Manages a Device Authentication Request
    /// </summary>
    public sealed class DeviceAuthenticationRequest : IDisposable
    {
        private readonly LicenseManager LicenseManager;
        private readonly DeviceCodeResponse DeviceCodeResponse;
        private readonly System.Timers.Timer PollTimer;
        private double PollInterval;
        private readonly Uri LogoutUri;
        private ErrorResponse Error;

        /// <summary>
        /// The device code
        /// </summary>
        public string DeviceCode { get { return DeviceCodeResponse.DeviceCode; } }
        /// <summary>
        /// The verification uri
        /// </summary>
        public Uri VerificationUri { get { return new Uri(DeviceCodeResponse.VerificationUri); } }
        /// <summary>
        /// The verification uri complete
        /// </summary>
        public Uri VerificationUriComplete { get { return new Uri(DeviceCodeResponse.VerificationUriComplete); } }
        /// <summary>
        /// The verification uri complete with forced login
        /// </summary>
        public Uri VerificationUriCompleteWithForcedLogin { get { return new Uri(LogoutUri.AbsoluteUri + WebUtility.UrlEncode(VerificationUriComplete.AbsoluteUri)); } }
        /// <summary>
        /// The user code
        /// </summary>
        public string UserCode { get { return DeviceCodeResponse.UserCode; } }
        /// <summary>
        /// The time of creation
        /// </summary>
        public DateTime Created { get; }
        /// <summary>
        /// The time of expiration
        /// </summary>
        public DateTime Expires { get { return Created.AddSeconds(DeviceCodeResponse.ExpiresIn); } }
        private AuthenticationContext Context { get { return LicenseManager.AuthenticationContext; } }
        /// <summary>
        /// Provides the authorization tokens that shouldn't be null. Null if <see cref="State"/> is not <see cref="StateEnum.Authorized"/>.
        /// </summary>
        public AuthorizationTokens AuthorizationTokens { get; private set; }
        private readonly object SyncLock = new object();

        internal DeviceAuthenticationRequest(LicenseManager licenseManager, DeviceCodeResponse deviceCodeResponse)
        {
            // This is UTC. Expires adds ExpiresIn seconds to it, so 600 gives Created plus 10
            // minutes.
            Created = DateTime.UtcNow;
            this.LicenseManager = licenseManager;
            this.DeviceCodeResponse = deviceCodeResponse;

            PollInterval = deviceCodeResponse.Interval;
            var uriBuilder = new UriBuilder(this.LicenseManager.Settings.AuthenticationUrl + "/v2/logout");
            // returnTo is left empty on purpose. VerificationUriCompleteWithForcedLogin appends
            // the encoded verification URI as its value, so logout leads straight to the sign-in
            // page.
            uriBuilder.Query = "client_id=" + WebUtility.UrlEncode(this.LicenseManager.Settings.ClientId) + "&returnTo=";
            this.LogoutUri = uriBuilder.Uri;

            // prepare polling
            PollTimer = new System.Timers.Timer();
            PollTimer.AutoReset = false;
            PollTimer.Enabled = true;
            // The server interval is in seconds and the timer uses milliseconds. For example, 5 s
            // becomes 5000 ms.
            PollTimer.Interval = (PollInterval * 1000).AtLeast(1000);
            PollTimer.Elapsed += OnTimer;
            PollTimer.Start();
        }

        /// <summary>
        /// Defines the states of the device authentication request
        /// </summary>
        public enum StateEnum
        {
            /// <summary>
            /// Authorization is pending. Use <see cref="TryAuthorize"/> to check if the user has already  completed the Authentication.
            /// </summary>
            AuthorizationPending,
            /// <summary>
            /// The request has been authorized. <see cref="AuthorizationTokens"/> should be present.
            /// </summary>
            Authorized,
            /// <summary>
            /// The request has expired. This happens if not authorized in time. Generate a new one.
            /// </summary>
            Expired,
            /// <summary>
            /// Something went wrong on the server's end - possibly the user's account is locked. Generate a new one.
            /// </summary>
            AccessDenied,
            /// <summary>
            /// The device authentication request was disposed. (<see cref="Dispose"/>)
            /// </summary>
            Abandoned,
            /// <summary>
            /// Device reports to be offline. Abort request and generate a new one later.
            /// </summary>
            Offline,
        }

        /// <summary>
        /// Fires each time <see cref="State"/> is changed 
        /// </summary>
        public event EventHandler<StateChangedEventArgs> StateChanged;

        /// <summary>
        /// These are passed with StateChanged. Error holds the server or local reason that came
        /// with the new state.
        /// </summary>
        public class StateChangedEventArgs : EventArgs
        {
            public StateEnum OldState { get; }
            public StateEnum NewState { get; }
            public ErrorResponse Error { get; }

            internal StateChangedEventArgs(StateEnum oldState, StateEnum newState, ErrorResponse error)
            {
                OldState = oldState;
                NewState = newState;
                Error = error;
            }
        }

        /// <summary>
        /// Gets the current state.
        /// </summary>
        public StateEnum State { get; private set; }
        /// <summary>
        /// Tries to complete the authentication process. Use this if responding to a response to a /device request. (i.e.: immediately on polling via <see cref="PollTimer"/>)
        /// </summary>
        /// <returns></returns>
        public ErrorResponse TryAuthorize()
        {
            // Only the state check runs under the lock. The server call below runs outside it, so
            // a slow request doesn't block other callers. SetResponse checks the state again
            // before writing, so a result that arrives after Dispose or expiry is dropped.
            lock (SyncLock)
            {
                if (State != StateEnum.AuthorizationPending)
                    return Error;
            }

            // An OfflineException from here propagates to callers of TryAuthorize. Only OnTimer
            // catches it.
            var response = Context.Authorize(this, out ErrorResponse errorResponse);
            if (response != null)
            {
                return SetResponse(response, errorResponse, StateEnum.Authorized);
            }
            else
            {
                // Keep polling while the user hasn't finished signing in.
                if (errorResponse.Error == "authorization_pending")
                {
                    return SetResponse(null, errorResponse, StateEnum.AuthorizationPending);
                }
                if (errorResponse.Error == "slow_down")
                {
                    // This is based on the original interval, so repeated slow_down replies don't
                    // compound it. For example, 4 s becomes 6 s.
                    PollInterval = DeviceCodeResponse.Interval * 1.5;
                    return SetResponse(null, errorResponse, StateEnum.AuthorizationPending);
                }
                if (errorResponse.Error == "expired_token")
                {
                    return SetResponse(null, errorResponse, StateEnum.Expired);
                }
                if (errorResponse.Error == "access_denied")
                {
                    return SetResponse(null, errorResponse, StateEnum.AccessDenied);
                }
                // unknown error => continue polling
                return SetResponse(null, errorResponse, StateEnum.AuthorizationPending);
            }
        }

        /// <summary>
        /// Moves the request out of AuthorizationPending at most once. Once it is in any other
        /// state, later calls change nothing and return the stored Error. The event is raised
        /// outside the lock, so handlers can call back into this object without deadlocking. It
        /// fires only when the state actually changes, so repeated pending replies stay silent.
        /// </summary>
        private ErrorResponse SetResponse(AuthorizationTokens authorizationTokens, ErrorResponse error, StateEnum newState)
        {
            StateEnum oldState;
            lock (SyncLock)
            {
                oldState = State;
                if (oldState != StateEnum.AuthorizationPending)
                    return Error; // silent fail if not pending
                if (authorizationTokens != null)
                {
                    this.AuthorizationTokens = authorizationTokens;
                    // The tokens are also handed to the license manager so it can use them outside
                    // this request.
                    LicenseManager.AuthorizationTokens = authorizationTokens;
                }
                Error = error;
                State = newState;
            }
            if (oldState != newState)
                StateChanged?.Invoke(this, new StateChangedEventArgs(oldState, newState, error));
            return error;
        }

        private void OnTimer(object sender, ElapsedEventArgs e)
        {
            // AutoReset is false and the timer is stopped here, so only one poll runs at a time.
            // The timer restarts only after TryAuthorize returns, so a slow response can't overlap
            // the next tick.
            PollTimer.Stop();
            lock (SyncLock)
            {
                if (State != StateEnum.AuthorizationPending)
                    return;
            }
            try
            {
                TryAuthorize();
            }
            catch (OfflineException)
            {
                // Offline ends polling. The timer isn't restarted, and this request won't leave
                // the Offline state.
                SetResponse(null, ErrorResponse.Offline, StateEnum.Offline);
                return;
            }
            PollTimer.Start();
        }

        /// <summary>
        /// Disposes the timers, etc. Dispose should be called eventually.
        /// </summary>
        public void Dispose()
        {
            // State is set to Abandoned before the timer is torn down, so listeners see the change
            // and a tick already running finds the request no longer pending. If the request has
            // already left the pending state, no event fires.
            SetResponse(null, ErrorResponse.Abandoned, StateEnum.Abandoned);
            PollTimer.Stop();
            PollTimer.Dispose();
        }
    }
}
