/*
 * Shows licensing prompts inside a running session through a WPF window, with all UI work run on
 * the dispatcher thread. RenewLease and LicenseNotification each create a short-lived instance in
 * a using block, so any license window it opened is closed when they return. The base
 * LicensingUserInterface calls the overrides below. ShowNoLicense sets the NoLicense flag and
 * RequestOfflineLease sets IsOffline, and the entry points read both afterwards to dispose the
 * session or choose a result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.Licensing.Model;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Licensing;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Core.Licensing;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.License
{
    internal class InAppLicensingUserInterface : LicensingUserInterface, IDisposable
    {
        public enum RenewStatus
        {
            Success,
            Offline,
            Failed,
            Canceled
        }

        /// <summary>
        /// Checks the outcome in a fixed order: a lease means Success, then offline, then a user
        /// cancellation, else Failed. A missing license disposes the session but still falls
        /// through. For example, with lease null, NoLicense true and no other flag set, the session
        /// is disposed and Failed is returned.
        /// </summary>
        public static RenewStatus RenewLease(ApplicationUiSession session, IUiService uiService, int expectedLeaseTimeMinutes = 0)
        {
            using (var userInterface = new InAppLicensingUserInterface(session.Dispatcher, uiService))
            {
                var validationErrors = new HashSet<ValidationError>();
                Lease lease = null;
                // The work unit always reports success; the real result comes back through the
                // captured lease variable and the validationErrors set.
                uiService.ExecuteWorkTransactionless(false, UiStrings.InAppLicensingUserInterface__Checking_for_Updated_License.UiString(), _ =>
                {
                    lease = LicenseService.RenewLease(session.LicenseService.LicenseManager, userInterface, expectedLeaseTimeMinutes, validationErrors);
                    return WorkUnit.WorkOutcome.Succeeded;
                });

                if (lease != null)
                    return RenewStatus.Success;

                if (userInterface.NoLicense)
                    session.Dispose();
                if (userInterface.IsOffline)
                    return RenewStatus.Offline;
                if (validationErrors.Any(err => err is UserCanceledError))
                    return RenewStatus.Canceled;

                return RenewStatus.Failed;
            }
        }

        public static void LicenseNotification(ApplicationUiSession session, IUiService uiService, LicenseNotificationEventArgs e)
        {
            using (var userInterface = new InAppLicensingUserInterface(session.Dispatcher, uiService, e))
            {
                // A non-null result from ProcessNotification ends handling; otherwise the flags
                // set during processing decide whether the session is disposed.
                if (e.ProcessNotification(userInterface, out bool haltStartup) != null)
                    return;

                if (userInterface.NoLicense)
                    session.Dispose();
                if (userInterface.IsOffline)
                    return;
            }
        }

        private InAppLicensingUserInterface(System.Windows.Threading.Dispatcher dispatcher, IUiService uiService, LicenseNotificationEventArgs notification = null) : base(dispatcher)
        {
            UiService = uiService;
            Notification = notification;
        }

        public override bool SignInResourceOwnerPasswordFlow(LicenseManager licenseManager)
        {
            // The dialog runs on the UI thread. A null answer is treated as offline and becomes an
            // OfflineException, while true or false is returned as the sign-in result.
            bool? signIn = AccessUiThread(() => ShowSignInResourceOwnerPasswordFlow(licenseManager, false));

            if (!signIn.HasValue)
                throw new OfflineException("Failed to authenticate user".NlsNeutral());

            return signIn.Value;
        }

        public override Uri SignInCodeFlowPkce(LicenseManager licenseManager, Uri authenticationUri)
        {
            (Uri Response, bool HasFailed, string FailedReason) result = AccessUiThread(() =>
            {
                var viewModel = new License.ViewModels.LicenseWindowViewModel();

                License.ViewModels.LicenseAuthenticateCodeFlowPkceViewModel action = new License.ViewModels.LicenseAuthenticateCodeFlowPkceViewModel(
                    viewModel, new License.ViewModels.ModalUiOperation(), authenticationUri);
                viewModel.Navigate(action);

                Window owner = Window;

                // Without an open license window, the callback passed to ShowNativeDialog supplies
                // the owner for the sign-in dialog.
                if (owner == null)
                    UiService.ShowNativeDialog<Window>(win => owner = win, false);

                StartupLicensingUserInterface.ShowSignInDialog(action, owner);

                return (action.AuthorizationResponseUri, action.HasFailed, action.FailedReason);
            });

            if (result.HasFailed)
                throw new OfflineException("Sign-In browser failed to load: " + result.FailedReason);

            return result.Response;
        }

        public override void ShowLicenseExpiring(LicenseManager licenseManager, UiString title, UiString message, JoinPoolResponse joinPoolResponse)
        {
            ShowLicenseWarning(licenseManager, title, message, UiStrings.Global__OK.UiString(), joinPoolResponse);
        }

        public override void ShowLicenseExpiredGrace(LicenseManager licenseManager, UiString title, UiString message, JoinPoolResponse joinPoolResponse)
        {
            ShowLicenseWarning(licenseManager, title, message, UiStrings.Global__OK.UiString(), joinPoolResponse);
        }

        /// <summary>
        /// The expiring and grace warnings confirm with OK, but the final expiry warning labels its
        /// button as continuing in limited mode.
        /// </summary>
        public override void ShowLicenseExpiredFinal(LicenseManager licenseManager, UiString title, UiString message, JoinPoolResponse joinPoolResponse)
        {
            ShowLicenseWarning(licenseManager, title, message, UiStrings.InAppLicensingUserInterface__Continue_Limited_Mode.UiString(), joinPoolResponse);
        }

        public override void ShowNoLicense(LicenseManager licenseManager, UiString title, UiString message, LeaseResponseCode? responseCode, JoinPoolResponse joinPoolResponse)
        {
            // A TerminateException from the no-license dialog sets NoLicense, which makes the
            // static entry points dispose the session, and is then rethrown unchanged.
            try
            {
                ShowNoLicense(licenseManager, title, message, UiStrings.InAppLicensingUserInterface__Save_Work_and_Quit.UiString(), responseCode, joinPoolResponse, UiString.Null);
            }
            catch (TerminateException)
            {
                NoLicense = true;
                throw;
            }
        }

        public override void ShowThankYou(LicenseManager licenseManager)
        {
        }

        public override RENVETIX.ElsaTia.Common.Licensing.Model.Lease RequestOfflineLease(LicenseManager licenseManager)
        {
            // The flag is set before the lookup, so a later IsOffline check sees true even when
            // this throws. The fallback lease comes only from the notification's license manager;
            // RenewLease passes no notification, so there this always throws TerminateException.
            IsOffline = true;
            Lease lease = Notification?.LicenseManager?.Lease;
            if (lease == null)
                throw new TerminateException();
            return lease;
        }

        protected override void EnsurePresentationHost(License.ViewModels.LicenseWindowViewModel viewModel)
        {
            // A new window is built when none exists or the current one is not loaded. Its owner
            // is set through the ShowNativeDialog callback before Show opens it modelessly.
            if (Window == null || !Window.IsLoaded)
            {
                Window = new LicenseWindow(viewModel);
                UiService.ShowNativeDialog<Window>(owner => Window.Owner = owner, true);
                Window.Show();
            }
        }

        protected override void AccessUiThread(Action action)
        {
            // Send is the highest dispatcher priority, and Invoke blocks until the action has run,
            // so callers on worker threads wait for the UI work to finish.
            Dispatcher.Invoke(action, System.Windows.Threading.DispatcherPriority.Send);
        }

        protected override TResult AccessUiThread<TResult>(Func<TResult> action)
        {
            return Dispatcher.Invoke(action, System.Windows.Threading.DispatcherPriority.Send);
        }

        protected override void Activate()
        {
            Window?.Activate();
        }

        /// <summary>
        /// Set only when ShowNoLicense ends in termination; the static entry points read it to
        /// dispose the session.
        /// </summary>
        private bool NoLicense;
        /// <summary>
        /// Set when an offline lease is requested; RenewLease then reports Offline.
        /// </summary>
        private bool IsOffline;
        private readonly IUiService UiService;
        private readonly LicenseNotificationEventArgs Notification;
        private LicenseWindow Window;

        #region IDisposable Members

        /// <summary>
        /// Closing the window also runs LicenseWindow.OnClosed, which tells its view model to
        /// close. Clearing the field makes any further Dispose call do nothing.
        /// </summary>
        public void Dispose()
        {
            if (Window != null)
                Window.Close();
            Window = null;
        }
        #endregion IDisposable Members
    }
}
