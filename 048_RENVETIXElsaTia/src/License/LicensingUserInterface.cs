/*
 * Runs the modal licensing dialogs. Each public entry point moves onto the UI thread through
 * AccessUiThread, builds a screen view model and shows it in one shared LicenseWindowViewModel. It
 * then waits for the user and turns the chosen outcome into a return value or a control exception:
 * RetryLeasingException, ChangeUserException or TerminateException. Subclasses supply the window
 * host, the thread marshalling and the remaining screens. The window view model and the wait timer
 * are created lazily and shared by all screens. ShowViewModel must run on the dispatcher thread,
 * so public callers wrap it in AccessUiThread.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;
using Microsoft.Win32;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.Licensing.Model;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.License.ViewModels;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Licensing;

namespace RENVETIX.ElsaTia.License;

internal abstract class LicensingUserInterface : ILicensingUserInterface
{
    /// <summary>
    /// Dispatcher of the UI thread; ShowViewModel checks access against it, and it queues the
    /// idle-priority callbacks that end wait pages.
    /// </summary>
    protected readonly Dispatcher Dispatcher;

    public LicensingUserInterface(Dispatcher dispatcher)
    {
        this.Dispatcher = dispatcher;
    }

    public virtual void ShowSignInFailed(LicenseManager licenseManager)
    {
        // The message box blocks inside the UI-thread call until the user presses OK, so the
        // method returns only after the warning was acknowledged.
        this.AccessUiThread(() =>
        {
            var message = (string)UiStrings.LicensingUserInterface__ElsaTia_login_failed〳Period〵.UiString();
            var caption = (string)UiStrings.LicensingUserInterface__ElsaTia_Login.UiString();
            MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Warning);
        });
    }

    public virtual LicensePool SelectLicensPool(LicenseManager licenseManager, IList<LicensePool> licensePools)
    {
        // Only plain values are copied out of the UI-thread call, so the retry wait and the
        // exceptions below run on the caller's thread after the dialog has finished.
        var (outcome, selectedLicensePool, waitTitle) = this.AccessUiThread(() =>
        {
            var viewModel = this.ShowViewModel<MultiLicenseViewModel>((svm, uiOperation) => new MultiLicenseViewModel(svm, uiOperation, licenseManager, licensePools));
            return (viewModel.Outcome, viewModel.SelectedLicensePool, viewModel.Title);
        });

        // Only SelectLicense returns normally; every other outcome, including unknown ones, ends
        // in an exception, so callers either get a pool or leave through control flow.
        switch (outcome)
        {
            case MultiLicenseViewModel.OutcomeEnum.SelectLicense:
                return selectedLicensePool;

            case MultiLicenseViewModel.OutcomeEnum.CheckForUpdatedLicenses:
                // Shows a please-wait page titled like the dialog for RetryWaitSeconds (1.5 s)
                // before the caller is told to lease again.
                this.Wait(waitTitle.UiString(), TimeSpan.FromSeconds(RetryWaitSeconds));
                throw new RetryLeasingException();

            case MultiLicenseViewModel.OutcomeEnum.SwitchUser:
                throw new ChangeUserException();

            case MultiLicenseViewModel.OutcomeEnum.SignOutAndRestart:
                // Differs from the SignOutAndQuit handling elsewhere only in the second
                // constructor flag.
                throw new TerminateException(true, true);

            default:
                throw new TerminateException();
        }
    }

    /// <summary>
    /// Alternates between the offline notice and the offline validation screen; the loop repeats
    /// only when validation returns Back, and every other path returns a lease or throws.
    /// </summary>
    public virtual Lease RequestOfflineLease(LicenseManager licenseManager)
    {
        while (true)
        {
            var (outcome1, waitTitle1) = this.AccessUiThread(() =>
            {
                var viewModel = this.ShowViewModel<InformOfflineViewModel>((svm, uiOperation) => new InformOfflineViewModel(svm, uiOperation));
                return (viewModel.Outcome, viewModel.Title);
            });

            switch (outcome1)
            {
                case InformOfflineViewModel.OutcomeEnum.Retry:
                    // Retry means waiting and leasing again only while the manager reports
                    // NoLicenseForUser; in any other state the caller is told to change user
                    // instead.
                    if (licenseManager.State == LicenseManagerState.NoLicenseForUser)
                    {
                        this.Wait(waitTitle1.UiString(), TimeSpan.FromSeconds(RetryWaitSeconds));
                        throw new RetryLeasingException();
                    }

                    throw new ChangeUserException();

                case InformOfflineViewModel.OutcomeEnum.Exit:
                    throw new TerminateException();

                case InformOfflineViewModel.OutcomeEnum.ValidateOffline:
                    // Second UI round trip; the validation screen receives the manager's
                    // OfflineLeaseHtml and hands back the lease the user entered.
                    var (outcome2, lease) = this.AccessUiThread(() =>
                    {
                        var viewModel = this.ShowViewModel<LicenseValidateOfflineViewModel>((svm, uiOperation) => new LicenseValidateOfflineViewModel(svm, uiOperation, licenseManager.OfflineLeaseHtml));
                        return (viewModel.Outcome, viewModel.Lease);
                    });

                    switch (outcome2)
                    {
                        case LicenseValidateOfflineViewModel.OutcomeEnum.Exit:
                            throw new TerminateException();

                        case LicenseValidateOfflineViewModel.OutcomeEnum.Back:
                            // Inside the inner switch this continue targets the while loop, so the
                            // offline notice is shown again.
                            continue;

                        case LicenseValidateOfflineViewModel.OutcomeEnum.ValidateLicense:
                            return lease;

                        default:
                            throw new TerminateException();
                    }

                default:
                    throw new TerminateException();
            }
        }
    }

    /// <summary>
    /// Navigates the shared window to the new screen and calls Initiate on its operation. Outcome
    /// is read right after that call, so Initiate is where the call waits for the user. Before
    /// returning, the window switches to a please-wait page with the same title. That page stays
    /// visible while the caller acts on the outcome, until the next screen replaces it.
    /// </summary>
    protected TVM ShowViewModel<TVM>(Func<LicenseWindowViewModel, ModalUiOperation, TVM> viewModelFactory) where TVM : LicenseViewModel
    {
        // Throws InvalidOperationException off the dispatcher thread, because the window and the
        // nested waits belong to that thread.
        this.Dispatcher.VerifyAccess();

        this.EnsurePresentation();

        var uiOperation = new ModalUiOperation();
        var viewModel = viewModelFactory(this.ViewModel, uiOperation);
        this.ViewModel.Navigate(viewModel);
        uiOperation.Initiate();

        var waitUiOperation = new ModalUiOperation();
        var waitViewModel = new PleaseWaitViewModel(this.ViewModel, waitUiOperation, viewModel.Title.UiString());
        this.ViewModel.Navigate(waitViewModel);

        // The wait operation is completed from a ContextIdle callback. That runs only after
        // higher-priority dispatcher work such as layout and rendering, so the wait page is drawn
        // before this method returns.
        this.Dispatcher.InvokeAsync(() => waitUiOperation.Complete(), DispatcherPriority.ContextIdle);

        waitUiOperation.Initiate();
        return viewModel;
    }

    /// <summary>
    /// The window view model is created once and reused, but the subclass hook runs on every
    /// screen, so each screen can get a host showing it.
    /// </summary>
    private void EnsurePresentation()
    {
        if (this.ViewModel == null)
        {
            this.ViewModel = new LicenseWindowViewModel();
        }

        this.EnsurePresentationHost(this.ViewModel);
    }

    /// <summary>
    /// Returns true when authorized, null when the user chooses offline mode and false on Exit or
    /// when the welcome screen is left without SignIn. It calls ShowViewModel directly, so it must
    /// already run on the UI thread. Back starts the loop again, showing the welcome screen again
    /// if it was requested.
    /// </summary>
    protected bool? ShowSignInResourceOwnerPasswordFlow(LicenseManager licenseManager, bool showWelcomeScreen)
    {
        while (true)
        {
            if (showWelcomeScreen)
            {
                var wvmOutcome = this.ShowViewModel<LicenseWelcomeResourceOwnerPasswordFlowViewModel>((svm, uiOperation) => new LicenseWelcomeResourceOwnerPasswordFlowViewModel(svm, uiOperation)).Outcome;
                if (wvmOutcome != LicenseWelcomeResourceOwnerPasswordFlowViewModel.OutcomeEnum.SignIn)
                {
                    return false;
                }
            }

            var vmOutcome = this.ShowViewModel<LicenseAuthenticateResourceOwnerPasswordFlowViewModel>((svm, uiOperation) => new LicenseAuthenticateResourceOwnerPasswordFlowViewModel(svm, uiOperation, licenseManager)).Outcome;
            switch (vmOutcome)
            {
                case LicenseAuthenticateResourceOwnerPasswordFlowViewModel.OutcomeEnum.Exit:
                    return false;

                case LicenseAuthenticateResourceOwnerPasswordFlowViewModel.OutcomeEnum.Back:
                    continue;

                case LicenseAuthenticateResourceOwnerPasswordFlowViewModel.OutcomeEnum.Authorized:
                    return true;

                case LicenseAuthenticateResourceOwnerPasswordFlowViewModel.OutcomeEnum.Offline:
                    return null;
            }
        }
    }

    /// <summary>
    /// Unlike ShowNoLicense, the Default outcome returns normally so the caller can continue. The
    /// screen is built with false and no second button, and the join-pool text is resolved before
    /// entering the UI thread.
    /// </summary>
    protected void ShowLicenseWarning(LicenseManager licenseManager, UiString title, UiString message, UiString startButton, JoinPoolResponse joinPoolResponse)
    {
        var joinPoolMessage = GetJoinPoolErrorText(joinPoolResponse);

        var (outcome, waitTitle) = this.AccessUiThread(() =>
        {
            var viewModel = this.ShowViewModel<LicenseWarningViewModel>((svm, uiOperation) => new LicenseWarningViewModel(svm, uiOperation, licenseManager, title, message, joinPoolMessage, startButton, false, UiString.Null));
            return (viewModel.Outcome, viewModel.Title);
        });

        switch (outcome)
        {
            case LicenseWarningViewModel.OutcomeEnum.CheckForUpdatedLicenses:
                this.Wait(waitTitle.UiString(), TimeSpan.FromSeconds(RetryWaitSeconds));
                throw new RetryLeasingException();

            case LicenseWarningViewModel.OutcomeEnum.SignOutAndRestart:
                throw new TerminateException(true, true);

            case LicenseWarningViewModel.OutcomeEnum.SignOutAndQuit:
                throw new TerminateException(true, false);

            case LicenseWarningViewModel.OutcomeEnum.Default:
                break;
        }
    }

    /// <summary>
    /// Composes a reason text from the lease response code, appends any join-pool error and shows a
    /// warning screen. That screen has the second button and the true flag. No outcome returns
    /// normally: unlisted outcomes terminate.
    /// </summary>
    protected void ShowNoLicense(LicenseManager licenseManager, UiString title, UiString message, UiString startButton, LeaseResponseCode? responseCode, JoinPoolResponse joinPoolResponse, UiString secondButton)
    {
        UiString additionalWarningText = UiString.Null;
        // A null response code or an unlisted code leaves the text at UiString.Null, which the
        // check below treats as having no specific reason.
        switch (responseCode)
        {
            case LeaseResponseCode.LicenseExpired:
                additionalWarningText = UiStrings.LicensingUserInterface__Your_license_has_expired〳Period〵_A_valid_license_is_required.UiString();
                break;
            case LeaseResponseCode.InternalServerError:
                additionalWarningText = UiStrings.LicensingUserInterface__There_was_a_technical_problem_on_the_license_server〳Period〵.UiString();
                break;
            case LeaseResponseCode.UnknownPool:
                additionalWarningText = UiStrings.LicensingUserInterface__You_do_not_have_access_to_the_license_system〳Period〵.UiString();
                break;
            case LeaseResponseCode.UnknownUser:
                additionalWarningText = UiStrings.LicensingUserInterface__No_license_matching_your_email_and_password_was_found〳Period〵.UiString();
                break;
            case LeaseResponseCode.UserLimitExceeded:
                additionalWarningText = UiStrings.LicensingUserInterface__Your_license_is_in_use_on_other_devices_and.UiString();
                // For UserLimitExceeded two localized texts are joined with a CRLF, giving the
                // in-use message followed by the seat-reservation note.
                additionalWarningText = (
                                            (string)additionalWarningText
                                            + StringExtensions.NlsNeutral("\r\n")
                                            + (string)UiStrings.LicensingUserInterface__Note〳Colon〵_You_can_reserve_seats_by_clicking_the_〳QuotOpen〵Reserve.UiString()
                                        ).UiString();
                break;
            case LeaseResponseCode.LicenseRemoved:
                additionalWarningText = UiStrings.LicensingUserInterface__Your_license_was_removed〳Period〵_A_valid_license_is_required.UiString();
                break;
            case LeaseResponseCode.InvalidRequest:
                additionalWarningText = UiStrings.LicensingUserInterface__Your_license_could_not_be_validated〳Period〵_Please_check_your.UiString();
                break;
        }

        // Without a reason, only the join-pool text is shown, which may itself be UiString.Null.
        // With one, the join-pool text follows after a blank line. The result is trimmed, so the
        // separator does not linger when the join-pool part adds no characters.
        if (additionalWarningText == UiString.Null)
        {
            additionalWarningText = GetJoinPoolErrorText(joinPoolResponse);
        }
        else
        {
            additionalWarningText = ((string)additionalWarningText
                                    + StringExtensions.NlsNeutral("\n\n")
                                    + (string)GetJoinPoolErrorText(joinPoolResponse))
                                    .Trim()
                                    .UiString();
        }

        var (outcome, waitTitle) = this.AccessUiThread(() =>
        {
            var viewModel = this.ShowViewModel<LicenseWarningViewModel>((svm, uiOperation) => new LicenseWarningViewModel(svm, uiOperation, licenseManager, title, message, additionalWarningText, startButton, true, secondButton));
            return (viewModel.Outcome, viewModel.Title);
        });

        switch (outcome)
        {
            case LicenseWarningViewModel.OutcomeEnum.CheckForUpdatedLicenses:
                this.Wait(waitTitle.UiString(), TimeSpan.FromSeconds(RetryWaitSeconds));
                throw new RetryLeasingException();

            case LicenseWarningViewModel.OutcomeEnum.SignOutAndRestart:
                throw new TerminateException(true, true);

            case LicenseWarningViewModel.OutcomeEnum.SignOutAndQuit:
                throw new TerminateException(true, false);

            default:
                throw new TerminateException();
        }
    }

    /// <summary>
    /// Maps four join-pool failures to user messages; any other value, success included, yields
    /// UiString.Null, which callers compare against.
    /// </summary>
    private static UiString GetJoinPoolErrorText(JoinPoolResponse joinPoolResponse)
    {
        return joinPoolResponse switch
        {
            JoinPoolResponse.ErrorToken => UiStrings.LicensingUserInterface__The_license_invite_key_set_by_your_administrator_is.UiString(),
            JoinPoolResponse.ErrorCodeAlreadyUsed => UiStrings.LicensingUserInterface__The_license_invite_key_set_by_your_administrator_has.UiString(),
            JoinPoolResponse.LicenseRevoked => UiStrings.LicensingUserInterface__You_have_been_blocked_by_your_organization〳SglQuotClose〵s_administrator_from.UiString(),
            JoinPoolResponse.CommunicationError => UiStrings.LicensingUserInterface__An_error_occurred_while_trying_to_access_your_organization〳SglQuotClose〵s.UiString(),
            _ => UiString.Null,
        };
    }

    protected abstract void EnsurePresentationHost(LicenseWindowViewModel viewModel);
    /// <summary>
    /// Runs the delegate on the UI thread and waits for it, since ShowViewModel and Wait touch
    /// dispatcher-owned objects; the generic overload hands back the delegate's result.
    /// </summary>
    protected abstract void AccessUiThread(Action action);
    protected abstract TResult AccessUiThread<TResult>(Func<TResult> action);
    protected abstract void Activate();

    public abstract bool SignInResourceOwnerPasswordFlow(LicenseManager licenseManager);
    public abstract Uri SignInCodeFlowPkce(LicenseManager licenseManager, Uri authenticationUri);

    public abstract void ShowLicenseExpiring(LicenseManager licenseManager, UiString title, UiString message, JoinPoolResponse joinPoolResponse);
    public abstract void ShowLicenseExpiredGrace(LicenseManager licenseManager, UiString title, UiString message, JoinPoolResponse joinPoolResponse);
    public abstract void ShowLicenseExpiredFinal(LicenseManager licenseManager, UiString title, UiString message, JoinPoolResponse joinPoolResponse);
    public abstract void ShowNoLicense(LicenseManager licenseManager, UiString title, UiString message, LeaseResponseCode? responseCode, JoinPoolResponse joinPoolResponse);
    public abstract void ShowThankYou(LicenseManager licenseManager);

    /// <summary>
    /// Shows a please-wait page and blocks in Initiate until the timer tick completes the
    /// operation, giving a pause of about span before the caller continues.
    /// </summary>
    protected void Wait(UiString title, TimeSpan span)
    {
        this.AccessUiThread(() =>
        {
            this.EnsurePresentation();

            var uiOperation = new ModalUiOperation();
            var viewModel = new PleaseWaitViewModel(this.ViewModel, uiOperation, title);
            this.ViewModel.Navigate(viewModel);

            // Stops the timer from an earlier wait so its tick cannot complete a stale operation;
            // the field then holds the new timer.
            this.Timer?.Stop();
            this.Timer = new DispatcherTimer();
            this.Timer.Interval = span;
            this.Timer.IsEnabled = true;
            // The tick is what ends the wait: completing the operation lets Initiate below return.
            this.Timer.Tick += (_, __) =>
            {
                uiOperation.Complete();
            };

            // Start is queued at ContextIdle, so it runs only after the dispatcher has handled
            // layout and rendering of the wait page.
            this.Dispatcher.InvokeAsync(() => this.Timer?.Start(), DispatcherPriority.ContextIdle);

            uiOperation.Initiate();
        });
    }

    /// <summary>
    /// Uses the first manager found among current, async and worker and returns silently when none
    /// exists. It then asks for a zip path, writes support data there and confirms with the saved
    /// path. Any exception from the dialog or the generation step is shown as one generic error
    /// box.
    /// </summary>
    internal static void DownloadSupportInformation(UIElement control)
    {
        var licenseManager =
                               LicenseDiagnostics.CurrentLicenseManager
                               ?? LicenseDiagnostics.AsyncLicenseManager
                               ?? LicenseDiagnostics.WorkerLicenseManager;
        if (licenseManager is null)
        {
            return;
        }

        try
        {
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.CheckFileExists = false;
            saveFileDialog.CheckPathExists = true;
            saveFileDialog.ValidateNames = true;
            saveFileDialog.AddExtension = true;
            saveFileDialog.Title = (string)UiStrings.LicensingUserInterface__Save_Support_Information.UiString();
            // The local timestamp in the default name keeps successive archives from colliding,
            // for example "ElsaTia Support Information (20240131 142530).zip".
            saveFileDialog.FileName = StringExtensions.NlsNeutral("ElsaTia Support Information ") +
                                      $"({DateTime.Now.ToString(StringExtensions.NlsNeutral("yyyyMMdd HHmmss"))})" + StringExtensions.NlsNeutral(".zip");
            // Together with AddExtension, a name typed without an extension gets the default one
            // appended.
            saveFileDialog.DefaultExt = StringExtensions.NlsNeutral("*.zip");
            saveFileDialog.Filter = StringExtensions.NlsNeutral("Archives (*.zip)|*.zip|All Files (*.*)|*.*");
            // FilterIndex is one-based, so 1 selects the zip archive filter.
            saveFileDialog.FilterIndex = 1;

            // GetWindow resolves the window containing the control, so the dialog is modal to that
            // window.
            var owner = Window.GetWindow(control);
            // ShowDialog returns a nullable bool; only an explicit true, a confirmed save,
            // proceeds.
            if (saveFileDialog.ShowDialog(owner) == true)
            {
                var zipFile = saveFileDialog.FileName;
                if (string.IsNullOrEmpty(zipFile))
                {
                    return;
                }

                {
                    // Both the generation and the confirmation box sit inside the try, so a failed
                    // write shows the error box instead of the success message.
                    LicenseDiagnostics.GenerateSupportInfo(licenseManager, zipFile);

                    _ = MessageBox.Show((string)UiStrings.LicensingUserInterface__Support_information_saved〳Period〵.UiString() + StringExtensions.NlsNeutral("\n\n") + zipFile, (string)UiStrings.LicensingUserInterface__Success.UiString());
                }
            }
        }
        catch (Exception)
        {
            _ = MessageBox.Show((string)UiStrings.LicensingUserInterface__Could_not_save_support_information〳Period〵.UiString(), (string)UiStrings.Global__Error.UiString(), MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }

    /// <summary>
    /// Shared pause before every retry-leasing exception in this class.
    /// </summary>
    protected const double RetryWaitSeconds = 1.5;
    /// <summary>
    /// Created on the first EnsurePresentation and reused by every screen and wait page.
    /// </summary>
    private LicenseWindowViewModel ViewModel;
    /// <summary>
    /// Most recent wait timer; each Wait replaces it after stopping the previous one.
    /// </summary>
    private DispatcherTimer Timer;
}
