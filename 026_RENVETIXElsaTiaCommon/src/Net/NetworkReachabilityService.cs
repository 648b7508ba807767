using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using NLog;
using RENVETIX.ElsaTia.Common.Diagnostics.Maintenance;

namespace RENVETIX.ElsaTia.Common.Net
{
    /// <summary>
    /// Is available:     https://stackoverflow.com/a/26573498
    /// Is reachable:     https://stackoverflow.com/a/2031465
    /// Check internet is available: https://stackoverflow.com/a/31826162
    /// </summary>
    public class NetworkReachabilityService : IDisposable
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Keeps Start from subscribing the static NetworkChange events twice.
        /// </summary>
        private bool Started;
        private readonly int RequestTimeoutMilliseconds;
        private readonly SynchronizedExecutor UpdateExecutor;
        private readonly string LogPrefix;

        /// <summary>
        /// Time reserved for the <see cref="SynchronizedExecutor"/> to pick the (background) check up, execute it and report the verdict
        /// </summary>
        private static readonly TimeSpan CheckDurationMargin = TimeSpan.FromSeconds(5);

        public class NetworkAvailabilityChangedEventArgs : EventArgs
        {
            internal NetworkAvailabilityChangedEventArgs(bool isNetworkOnline, bool isInitialChange)
            {
                IsNetworkOnline = isNetworkOnline;
                IsInitialChange = isInitialChange;
            }

            public bool IsNetworkOnline { get; }

            /// <summary>
            /// Distinguishes the verdict of the start-up check from regular state changes
            /// </summary>
            public bool IsInitialChange { get; }
        }

        public event EventHandler<NetworkAvailabilityChangedEventArgs> NetworkAvailabilityChangedEvent;

        public bool IsNetworkOnline { get; private set; }

        private void SetIsNetworkOnline(bool value, bool isInitialChange)
        {
            // The verdict of the start-up check must be published even when it coincides with the optimistic default online
            if (!isInitialChange && IsNetworkOnline == value)
                return;

            // The event is raised on whichever thread reached a verdict, usually a pool thread, so
            // handlers must marshal to the UI themselves.
            IsNetworkOnline = value;
            Log.Info("{LogPrefix} Network has changed to {IsNetworkOnline}", LogPrefix, IsNetworkOnline ? "online" : "offline");
            NetworkAvailabilityChangedEvent?.Invoke(this, new NetworkAvailabilityChangedEventArgs(value, isInitialChange));
        }

        /// <summary>
        /// Raises the event only when the value actually differs from the current state.
        /// </summary>
        public void SimulateNetworkState(bool online) => SetIsNetworkOnline(online, false);

        public Uri OnlineAvailabilityCheckUri { get; set; }

        /// <summary>
        /// Holds the (asynchronous) start-up check so that it can be consumed – without ever blocking the calling thread –
        /// by <see cref="WaitForNetworkState"/>
        /// </summary>
        internal Task InitialCheck { get; private set; } = Task.CompletedTask;

        /// <param name="onlineAvailabilityCheckUrl">The URL does not need a trailing slash (any is automatically removed),
        /// for example "https://www.google.com/" will be used as "https://www.google.com".
        /// </param>
        /// <param name="requestTimeoutMilliseconds"></param>
        /// <param name="sourceFilePath"></param>
        /// <param name="callerLineNumber"></param>
        public NetworkReachabilityService(string onlineAvailabilityCheckUrl, int requestTimeoutMilliseconds = 5000,
            [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int callerLineNumber = 0)
        {
            // The caller's file and line go into every log entry, so separate instances can be
            // told apart.
            LogPrefix = StringExtensions.CreateLogPrefix(sourceFilePath, callerLineNumber);

            if (Log.IsTraceEnabled)
                Log.Trace("{LogPrefix} Instantiated service for {OnlineAvailabilityCheckUrl} and timeout {RequestTimeoutMilliseconds} ms",
                    LogPrefix, onlineAvailabilityCheckUrl, requestTimeoutMilliseconds);

            OnlineAvailabilityCheckUri = new Uri(onlineAvailabilityCheckUrl);
            RequestTimeoutMilliseconds = requestTimeoutMilliseconds;
            UpdateExecutor = new();

            // The properties are lambdas, so the maintenance view always reads the current values.
            var maintenanceService = IMaintenanceService.Global;
            if (maintenanceService is not null)
            {
                maintenanceService.GetOrAddNodeGroup("🕸️Network")
                    .AddProperty("Online status", () => IsNetworkOnline ? "🟢" : "🔴")
                    .AddProperty("Check URL", () => OnlineAvailabilityCheckUri.AbsoluteUri)
                    .AddProperty("Timeout", () => $"{RequestTimeoutMilliseconds} ms");
            }
        }

        public void Start()
        {
            if (Started)
            {
                if (Log.IsTraceEnabled)
                    Log.Trace("{LogPrefix} Already started", LogPrefix);

                return;
            }

            Started = true;
            UpdateExecutor.Cancel = false;

            if (Log.IsTraceEnabled)
                Log.Trace("{LogPrefix} Starting", LogPrefix);

            // The (synchronous and possibly blocking) start-up check runs in the background so that the constructors of
            // the services depending on an online state never stall; those consult the service lazily via WaitForNetworkState
            InitialCheck = Task.Run(() => SetIsNetworkOnline(CheckNetwork(exitOnFirstSuccess: true), isInitialChange: true));

            // Change events queue their checks on UpdateExecutor, independently of InitialCheck. A
            // queued check may finish first, and the start-up verdict then overwrites it and is
            // published anyway.
            NetworkChange.NetworkAvailabilityChanged += NetworkChange_NetworkAvailabilityChanged;
            NetworkChange.NetworkAddressChanged += NetworkChange_NetworkAddressChanged;
        }

        public void Stop()
        {
            if (Log.IsTraceEnabled)
                Log.Trace("{LogPrefix} Stopping", LogPrefix);

            // Actions queued but not yet begun are skipped. A check already running, and
            // InitialCheck, still complete and may raise the event.
            UpdateExecutor.Cancel = true;
            NetworkChange.NetworkAddressChanged -= NetworkChange_NetworkAddressChanged;
            NetworkChange.NetworkAvailabilityChanged -= NetworkChange_NetworkAvailabilityChanged;

            Started = false;
        }

        /// <summary>
        /// Raised on a system thread; the default arguments queue the check in the background.
        /// </summary>
        private void NetworkChange_NetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs networkAvailabilityEventArgs)
        {
            if (Log.IsTraceEnabled)
                Log.Trace(networkAvailabilityEventArgs);

            UpdateNetworkState();
        }

        private void NetworkChange_NetworkAddressChanged(object sender, EventArgs eventArgs)
        {
            if (Log.IsTraceEnabled)
                Log.Trace(String.Empty);

            UpdateNetworkState();
        }

        /// <summary>
        /// Update the network state by testing if the network is available (connected) and has a reachable internet connection for the specified host.
        /// </summary>
        /// <returns></returns>
        public bool UpdateNetworkState(bool exitOnFirstSuccess = true, bool checkInBackground = true)
        {
            var previousState = IsNetworkOnline;

            if (Log.IsTraceEnabled)
                Log.Trace(String.Empty);

            if (checkInBackground)
            {
                UpdateExecutor.Execute(() =>
                {
                    if (Log.IsTraceEnabled)
                        Log.Trace("{LogPrefix} Begin Update", LogPrefix);

                    SetIsNetworkOnline(CheckNetwork(exitOnFirstSuccess: true), isInitialChange: false);

                    if (Log.IsTraceEnabled)
                        Log.Trace("{LogPrefix} End Update", LogPrefix);
                });
            }
            else
                SetIsNetworkOnline(CheckNetwork(exitOnFirstSuccess), isInitialChange: false);

            var currentState = IsNetworkOnline;

            if (previousState != currentState)
                Log.Info(LogPrefix + " Network changed to " + (currentState ? "Online" : "Offline"));

            return currentState;
        }

        /// <summary>
        /// The consumers of the network state do not know how many checks were needed until a verdict is reached – a slow DNS
        /// lookup or an unreachable exit node may each consume a <see cref="RequestTimeoutMilliseconds"/> – therefore they
        /// wait for <code>2 * RequestTimeoutMilliseconds + DefaultHttpHeadRequestTimeout + CheckDurationMargin</code>, where
        /// <list type="bullet">
        /// <item>
        /// <description><code>2 * RequestTimeoutMilliseconds</code> is the actual duration of the two <em>socket</em> probes
        /// (<see cref="SocketIpIsReachable"/> and <see cref="SocketHostIsReachable"/>), and</description>
        /// </item>
        /// <item>
        /// <description>the remainder covers the HTTP HEAD probe (<see cref="UriExtensions.HttpHeadRequestIsReachable"/>,
        /// <see cref="UriExtensions.DefaultHttpHeadRequestTimeout"/>) and the <see cref="CheckDurationMargin"/>.</description>
        /// </item>
        /// </list>
        /// </summary>
        public TimeSpan MaxCheckDuration => TimeSpan.FromMilliseconds(2 * RequestTimeoutMilliseconds) + UriExtensions.DefaultHttpHeadRequestTimeout + CheckDurationMargin;

        /// <summary>
        /// Lazily determines the network state for services that do not know whether the start-up check is still running
        /// and would otherwise record an unrelated error. Never blocks indefinitely.
        /// </summary>
        /// <param name="maxWait">
        /// How long at most the calling thread may wait; typically <see cref="MaxCheckDuration"/>
        /// </param>
        /// <returns>
        /// <see cref="IsNetworkOnline"/> – of the verdict of the start-up check; of a check awaited or newly started; or the
        /// optimistic default when no verdict could be reached within <paramref name="maxWait"/>
        /// </returns>
        public bool WaitForNetworkState(TimeSpan maxWait)
        {
            // Read once so that the choice and the wait use the same task.
            var initialCheck = InitialCheck;
            // A newly queued check waits behind any pending updates, so maxWait must also cover
            // those.
            var verdict = initialCheck.IsCompleted
                // No start-up check is pending (NetworkReachabilityService not used, or a state change happened meanwhile)
                // => ask in the background and serialize with the regular state updates
                ? UpdateExecutor.Execute(() => SetIsNetworkOnline(CheckNetwork(exitOnFirstSuccess: true), isInitialChange: false))
                : initialCheck;

            try
            {
                // A timeout does not stop the check; it keeps running and may publish its verdict
                // later.
                if (!verdict.Wait(maxWait))
                    Log.Warn("{LogPrefix} No network verdict within {MaxWait}, continuing with the current state", LogPrefix, maxWait);
            }
            catch (AggregateException aggregateException)
            {
                // Only InitialCheck can fault here, because SafeExecute swallows every exception
                // from the executor's actions.
                Log.Warn(aggregateException, "{LogPrefix} Network check failed", LogPrefix);
            }

            // Whatever IsNetworkOnline holds now, even when no verdict was reached.
            return IsNetworkOnline;
        }

        /// <summary>
        /// Checks the network availability with three approaches:
        /// 1) Check with HTTP HEAD-request if the <see cref="OnlineAvailabilityCheckUri"/> is reachable (for services that are only
        /// reachable using http, i.e. behind a firewall)
        /// 2) Check by creating a socket to the IP from the base of the <see cref="OnlineAvailabilityCheckUri"/> (to check if the
        /// service is available in case the DNS does not work)
        /// 3) Check by creating a socket to the base host of the <see cref="OnlineAvailabilityCheckUri"/> (to check if the
        /// service is available in case the ISP does not allow sockets on port 80)
        /// </summary>
        /// <param name="exitOnFirstSuccess"></param>
        /// <returns></returns>
        protected virtual bool CheckNetwork(bool exitOnFirstSuccess)
        {
            if (Log.IsTraceEnabled)
                Log.Trace("{LogPrefix} Begin", LogPrefix);

            // Without any interface no probe is attempted, so the verdict costs no timeout.
            if (!IsNetworkInterfaceAvailable())
            {
                Log.Error("{LogPrefix} No network interface available", LogPrefix);
                return false;
            }

            try
            {
                // HEAD runs first because it is the only probe that also works through a proxy.
                var httpHeadRequestIsReachable = HttpHeadRequestIsReachable();

                if (httpHeadRequestIsReachable && exitOnFirstSuccess)
                {
                    if (Log.IsTraceEnabled)
                        Log.Trace("{LogPrefix} httpHeadRequestIsReachable", LogPrefix);

                    return true;
                }

                // Consulted only when HEAD failed or exitOnFirstSuccess is false.
                var proxyUri = GetProxyUri();
                if (proxyUri != null)
                {
                    // The target is reached through a proxy (directly or through a PAC script) => raw socket
                    // probes against the remote host are useless and would only prolong the verdict.
                    // The HTTP HEAD probe above is the verdict in that case.
                    Log.Info("{LogPrefix} {CheckUri} is reached through proxy {ProxyHost}:{ProxyPort}; skipping the direct socket probes",
                        LogPrefix, OnlineAvailabilityCheckUri, proxyUri.Host, proxyUri.Port);

                    return httpHeadRequestIsReachable;
                }

                var socketIpIsReachable = SocketIpIsReachable();

                if (socketIpIsReachable && exitOnFirstSuccess)
                {
                    if (Log.IsTraceEnabled)
                        Log.Trace("{LogPrefix} socketIpIsReachable", LogPrefix);

                    return true;
                }

                var socketHostIsReachable = SocketHostIsReachable();

                if (socketHostIsReachable && exitOnFirstSuccess)
                {
                    if (Log.IsTraceEnabled)
                        Log.Trace("{LogPrefix} socketHostIsReachable", LogPrefix);

                    return true;
                }

                // Reached with exitOnFirstSuccess false only after all three probes ran. At the
                // default 5000 ms this takes up to 10 s plus the HEAD timeout.
                return httpHeadRequestIsReachable || socketIpIsReachable || socketHostIsReachable;
            }
            catch (Exception exception) when (IsWebException(exception))
            {
                // Only web exceptions are mapped to offline. Others fault InitialCheck or are
                // swallowed by SafeExecute.
                Log.Warn(exception, "{LogPrefix}", LogPrefix);
                return false;
            }
        }

        /// <summary>
        /// The probes are virtual so that tests can substitute them without network access.
        /// </summary>
        protected virtual bool IsNetworkInterfaceAvailable()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        protected virtual bool HttpHeadRequestIsReachable()
        {
            return OnlineAvailabilityCheckUri.HttpHeadRequestIsReachable(UriExtensions.DefaultHttpHeadRequestTimeout);
        }

        protected virtual bool SocketIpIsReachable()
        {
            return OnlineAvailabilityCheckUri.SocketIpIsReachable(RequestTimeoutMilliseconds);
        }

        protected virtual bool SocketHostIsReachable()
        {
            return OnlineAvailabilityCheckUri.SocketHostIsReachable(RequestTimeoutMilliseconds);
        }

        /// <summary>
        /// Tests whether requests to the <see cref="OnlineAvailabilityCheckUri"/> are forwarded by a proxy
        /// (directly configured or determined through a PAC script) instead of being sent directly
        /// </summary>
        /// <returns>
        /// The URI of the proxy which is used for requests to the <see cref="OnlineAvailabilityCheckUri"/>;
        /// <see langword="null"/> if the check URI is reached directly or could not be determined
        /// </returns>
        protected virtual Uri GetProxyUri()
        {
            var checkUri = OnlineAvailabilityCheckUri;

            try
            {
                var proxy = HttpClient.DefaultProxy;

                // True for destinations on the proxy bypass list, which are sent directly.
                if (proxy.IsBypassed(checkUri))
                    return null;

                // Returns the destination itself when no proxy applies, hence the comparison
                // below.
                var proxyUri = proxy.GetProxy(checkUri);

                // If no proxy is applied, the check URI itself is returned
                return proxyUri == null || proxyUri == checkUri
                    ? null
                    : proxyUri;
            }
            catch (Exception exception)
            {
                // The fact of proxying is a performance detail only => never fail the availability check
                Log.Warn(exception, "{LogPrefix} Could not determine the proxy for {CheckUri}",
                    LogPrefix, checkUri);
                return null;
            }
        }

        /// <summary>
        /// Tries to match the exception to an <see cref="HttpRequestException"/> or a <see cref="WebException"/>.
        /// If this matching fails and the <see cref="Exception"/> has an <see cref="Exception.InnerException"/>
        /// the check is repeated with this <see cref="Exception.InnerException"/>.
        /// </summary>
        /// <param name="exception"></param>
        /// <returns></returns>
        private static bool IsWebException(Exception exception)
        {
            // Walks the InnerException chain until a match or null. An AggregateException matches
            // if any of its inner exceptions does, checked recursively.
            while (true)
            {
                switch (exception)
                {
                    case null:
                        return false;
                    case HttpRequestException _:
                    case WebException _:
                        return true;
                    case AggregateException aggregateException
                        when aggregateException.InnerExceptions.Any(IsWebException):
                        return true;
                    default:
                        // An AggregateException without a match also lands here and continues with
                        // its first inner exception.
                        exception = exception.InnerException;
                        break;
                }
            }
        }

        /// <summary>
        /// Executes test actions one after another, each after any pending test has finished.
        /// Updates the property <see cref="NetworkReachabilityService.IsNetworkOnline"/>.
        /// </summary>
        public class SynchronizedExecutor
        {
            /// <summary>
            /// Guards the reassignment of Current so that concurrent callers keep their order.
            /// </summary>
            private readonly object Locker = new();
            /// <summary>
            /// An already-completed seed lets the first continuation run at once.
            /// </summary>
            private Task Current = Task.FromResult(0);
            public bool Cancel { get; set; }

            public Task Execute(Action action)
            {
                lock (Locker)
                {
                    // ContinueWith runs regardless of the previous task's outcome, so one failed
                    // check never blocks the chain.
                    Current = Current.ContinueWith(_ => SafeExecute(action));
                    return Current;
                }
            }

            private void SafeExecute(Action action)
            {
                // Cancel is read when the action starts, not when it is queued.
                if (Cancel)
                    return;

                // Swallowing here means the returned task always completes successfully.
                try
                {
                    action.Invoke();
                }
                catch { }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The static NetworkChange events reference this instance while it is subscribed, so the
        /// finalizer can only run after Stop or if Start was never called.
        /// </summary>
        ~NetworkReachabilityService()
        {
            Dispose(false);
        }

        private bool Disposed;

        private void Dispose(bool disposing)
        {
            Contract.ParameterNotUsed(disposing);

            if (Disposed)
                return;

            // Stop is also reached from the finalizer, which is why disposing plays no part.
            Stop();

            if (Log.IsTraceEnabled)
                Log.Trace("{LogPrefix} Disposed", LogPrefix);

            Disposed = true;
        }
    }
}
