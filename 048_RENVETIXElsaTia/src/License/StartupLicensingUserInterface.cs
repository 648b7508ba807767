/*
 * Shows the licensing dialogs at application startup inside one top-level license window, which is
 * created on demand and kept while it stays loaded. UI work runs directly on the calling thread
 * instead of being handed to the dispatcher. Sign-in results that cannot be used become
 * OfflineException. Expiry notices share one warning path and differ only in the label of the
 * continue button. The thank-you screen can end startup with a TerminateException.
 * ShowSignInDialog opens a fixed-height modal over a given owner and closes it when the view
 * model's modal operation completes. Dispose closes the window and clears it.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.Licensing.Model;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.License.Views;
using RENVETIX.ElsaTia.License.ViewModels;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Licensing;
using System;
using System.Windows;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.License;
internal class StartupLicensingUserInterface : LicensingUserInterface, IStartupWindowInteractionProvider, IDisposable
{
    /// <summary>
    /// The base class receives the dispatcher of whichever thread constructs this object.
    /// </summary>
    public StartupLicensingUserInterface() : base(Dispatcher.CurrentDispatcher)
    {
    }

    /// <summary>
    /// This is the single startup window. EnsurePresentationHost sets it and Dispose clears it. The
    /// interface ShowSignInDialog reads its position, so it must exist before that call.
    /// </summary>
    private LicenseWindow Window;

    public override bool SignInResourceOwnerPasswordFlow(LicenseManager licenseManager)
    {
        // A null result means no outcome was reached, so it is reported as OfflineException. True
        // and false are returned as given.
        bool? signInSuccessful = ShowSignInResourceOwnerPasswordFlow(licenseManager, true);

        if( !signInSuccessful.HasValue)
        {
            throw new OfflineException("Failed to authenticate user".NlsNeutral());
        }

        return signInSuccessful.Value;
    }

    public override Uri SignInCodeFlowPkce(LicenseManager licenseManager, Uri authenticationUri)
    {
        // The view model handles the browser sign-in. Afterwards either its failure reason becomes
        // an OfflineException or its authorization response URI is returned.
        var viewModel = ShowViewModel((svm, uiOperation) => new LicenseWelcomeCodeFlowPkceViewModel(svm, uiOperation, authenticationUri, this));

        if (viewModel.HasFailed)
        {
            throw new OfflineException("Sign-In browser failed to load: " + viewModel.FailedReason);
        }

        return viewModel.AuthorizationResponseUri;
    }

    public override void ShowLicenseExpiring(LicenseManager licenseManager, UiString title, UiString message, JoinPoolResponse joinPoolResponse)
    {
        // An expiring license and one in its grace period get the same start-button label.
        ShowLicenseWarning(licenseManager, title, message, UiStrings.Global__Start_ATLASti.UiString(), joinPoolResponse);
    }

    public override void ShowLicenseExpiredGrace(LicenseManager licenseManager, UiString title, UiString message, JoinPoolResponse joinPoolResponse)
    {
        ShowLicenseWarning(licenseManager, title, message, UiStrings.Global__Start_ATLASti.UiString(), joinPoolResponse);
    }

    public override void ShowLicenseExpiredFinal(LicenseManager licenseManager, UiString title, UiString message, JoinPoolResponse joinPoolResponse)
    {
        // A license that has fully expired offers starting in limited mode instead.
        ShowLicenseWarning(licenseManager, title, message, UiStrings.StartupLicensingUserInterface__Start_Limited_Mode.UiString(), joinPoolResponse);
    }

    public override void ShowNoLicense(LicenseManager licenseManager, UiString title, UiString message, LeaseResponseCode? responseCode, JoinPoolResponse joinPoolResponse)
    {
        // This forwards to the wider ShowNoLicense overload with exit and log-out-and-exit labels.
        ShowNoLicense(licenseManager, title, message, UiStrings.Global__Exit.UiString(), responseCode, joinPoolResponse, UiStrings.StartupLicensingUserInterface__Log_Out_and_Exit.UiString());
    }

    public override void ShowThankYou(LicenseManager licenseManager)
    {
        // AccessUiThread runs the delegate inline here, so the outcome is read straight from the
        // finished view model.
        var outcome = AccessUiThread(() => ShowViewModel((svm, uiOperation) => new LicenseThankYouViewModel(svm, uiOperation, licenseManager)).Outcome);
        if (outcome == LicenseThankYouViewModel.OutcomeEnum.SignOutAndRestart)
        {
            // Choosing sign-out-and-restart aborts the caller through an exception that asks for
            // both sign-out and restart.
            throw new TerminateException(signOut: true, restartApp: true);
        }
    }

    void IStartupWindowInteractionProvider.ShowSignInDialog(LicenseAuthenticateCodeFlowPkceViewModel viewModel)
    {
        // The dialog is placed 160 and 37 units from the startup window's left and top edges.
        // Window must already exist, or this throws.
        ShowSignInDialog(viewModel, Window, left: Window.Left + 160, top: Window.Top + 37);
    }

    /// <summary>
    /// Any owner window can be passed in. If left and top are omitted, WPF centers the dialog over
    /// the owner. If either one is given, placement becomes manual and only the given coordinates
    /// are set.
    /// </summary>
    internal static void ShowSignInDialog(LicenseAuthenticateCodeFlowPkceViewModel viewModel, Window owner, double? left = null, double? top = null)
    {
        var dialog = new LicenseWindow(viewModel.Parent)
        {
            Owner = owner,
            MinHeight = 504,
            Height = 504,
            MaxHeight = 504,
            WindowStartupLocation = (left.HasValue || top.HasValue) ? WindowStartupLocation.Manual : WindowStartupLocation.CenterOwner, //NOTE: SetWindowPosition hangs if not called on UIThread. It is easier to let WPF do the job.
        };

        if (left.HasValue)
        {
            dialog.Left = left.Value;
        }

        if (top.HasValue)
        {
            dialog.Top = top.Value;
        }

        dialog.ShowInTaskbar = false;

        // Setting DialogResult closes a modal window. The HasValue check leaves alone a result the
        // dialog already set itself.
        viewModel.ModalUiOperation.Completed += (_, _) =>
                                                {
                                                    //Close the dialog. This triggers the browser to get closed to.
                                                    if (!dialog.DialogResult.HasValue)
                                                    {
                                                        dialog.DialogResult = true;
                                                    }
                                                };

        // This blocks until the dialog closes, which is either on completion of the modal
        // operation or when the user closes it.
        dialog.ShowDialog();
    }

    protected override void EnsurePresentationHost(LicenseWindowViewModel viewModel)
    {
        // A new window is created when none exists or the old one is no longer loaded. Otherwise
        // the existing window is kept, and the passed view model is not used.
        if ((Window == null || Window.IsLoaded == false))
        {
            Window = new LicenseWindow(viewModel);
            Window.Show();
        }
    }

    protected override void AccessUiThread(Action action)
    {
        // Both AccessUiThread overloads run on the caller's thread without marshalling.
        action();
    }

    protected override TResult AccessUiThread<TResult>(Func<TResult> action)
    {
        return action();
    }

    protected override void Activate()
    {
        // This does nothing while no window has been created.
        Window?.Activate();
    }

    public void Dispose()
    {
        if (Window != null)
        {
            Window.Close();
        }

        // Clearing the field makes the next EnsurePresentationHost create a fresh window.
        Window = null;
    }
}
