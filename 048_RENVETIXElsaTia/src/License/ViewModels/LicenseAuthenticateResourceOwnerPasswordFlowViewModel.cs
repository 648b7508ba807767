/*
 * View model for a login step that gathers a user name and password and authorizes them through
 * LicenseManager on a background task. The login command is enabled only while both fields are
 * non-blank. The continuation runs back on the calling thread, re-enables the form, and either
 * sets Outcome and completes the ModalUiOperation or shows an error message for rejected
 * credentials. Cancel sets Outcome to Back and completes the operation. A fresh cookie object per
 * attempt lets a successful result be applied only if no newer attempt has started since.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.Common.Controls;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.License.ViewModels;

internal class LicenseAuthenticateResourceOwnerPasswordFlowViewModel : LicenseAuthenticateViewModel
{
    private LicenseManager LicenseManager { get; }

    #region Bindable Properties

    public static readonly DependencyProperty UserNameProperty =
        DependencyProperty.Register(nameof(UserName), typeof(string), typeof(LicenseAuthenticateResourceOwnerPasswordFlowViewModel),
            new PropertyMetadata(null, UsernamePasswordChanged));

    public static readonly DependencyProperty PasswordProperty =
        DependencyProperty.Register(nameof(Password), typeof(string), typeof(LicenseAuthenticateResourceOwnerPasswordFlowViewModel),
            new PropertyMetadata(null, UsernamePasswordChanged));

    public string UserName
    {
        get => (string)GetValue(UserNameProperty);
        set => SetValue(UserNameProperty, value);
    }

    public string Password
    {
        get => (string)GetValue(PasswordProperty);
        set => SetValue(PasswordProperty, value);
    }

    /// <summary>
    /// Editing either field re-evaluates Login_CanExecute, so a bound login button turns on or off
    /// as the user types.
    /// </summary>
    private static void UsernamePasswordChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((LicenseAuthenticateResourceOwnerPasswordFlowViewModel)d).LoginCommand.RaiseCanExecuteChanged();

    #endregion

    #region Bindable Properties

    public static readonly DependencyProperty ErrorMessageProperty =
        DependencyProperty.Register(nameof(ErrorMessage), typeof(UiString), typeof(LicenseAuthenticateResourceOwnerPasswordFlowViewModel),
            new PropertyMetadata(UiString.Space));

    public UiString ErrorMessage
    {
        get => (UiString)GetValue(ErrorMessageProperty);
        set => SetValue(ErrorMessageProperty, value);
    }

    #endregion

    internal LicenseAuthenticateResourceOwnerPasswordFlowViewModel(LicenseWindowViewModel parent, ModalUiOperation modalUiOperation, LicenseManager licenseManager) : base(parent, modalUiOperation)
    {
        Contract.RequiresNotNull(licenseManager, nameof(licenseManager));

        LicenseManager = licenseManager;

        Title = (string)UiStrings.Global__Login.UiString();

        CancelCommand = new GenericCommand(Cancel_Execute);
        LoginCommand = new RelayCommand(Login_Execute, Login_CanExecute);
    }

    public ICommand CancelCommand { get; }
    public RelayCommand LoginCommand { get; }

    private void Cancel_Execute()
    {
        Outcome = OutcomeEnum.Back;
        ModalUiOperation.Complete();
    }

    public static readonly DependencyProperty EnableUserInterfaceProperty =
        DependencyProperty.Register(nameof(EnableUserInterface), typeof(bool), typeof(LicenseAuthenticateResourceOwnerPasswordFlowViewModel),
            new PropertyMetadata(true));

    public bool EnableUserInterface
    {
        get => (bool)GetValue(EnableUserInterfaceProperty);
        set => SetValue(EnableUserInterfaceProperty, value);
    }

    /// <summary>
    /// Whitespace-only input counts as missing: a UserName of "  " keeps the command disabled.
    /// </summary>
    private bool Login_CanExecute() => !string.IsNullOrWhiteSpace(UserName) && !string.IsNullOrWhiteSpace(Password);

    private void Login_Execute()
    {
        ErrorMessage = UiString.Space;

        // Dependency property values must be read on the thread that owns the object, so they are
        // copied into locals before Task.Run. Only the user name is trimmed; the password is sent
        // exactly as typed.
        var username = UserName.Trim();
        var password = Password;

        // The continuation compares this captured object with the TaskCookie field. If another
        // login started meanwhile, the field holds a newer object and this older success or
        // rejection is ignored.
        var taskCookie = new object();
        TaskCookie = taskCookie;

        // Blocks input while the request runs; the continuation turns it back on whatever the
        // result.
        EnableUserInterface = false;

        Task.Run(() => LicenseManager.Authorize(username, password, "Username-Password-Authentication")).ContinueOnCurrentThreadWith(task =>
        {
            EnableUserInterface = true;

            if (task.IsFaulted)
            {
                // Only an OfflineException among the inner exceptions ends the dialog with
                // Offline. Any other fault leaves the dialog open and the error text unchanged.
                if (task.Exception?.InnerExceptions.Any(ex => ex is OfflineException) ?? false)
                {
                    Outcome = OutcomeEnum.Offline;
                    ModalUiOperation.Complete();
                }
            }

            if (task.IsCompleted && !task.IsFaulted && !task.IsCanceled)
            {
                if (taskCookie == TaskCookie)
                {
                    // True means the credentials were accepted; false means they were rejected, so
                    // the dialog stays open and shows the error.
                    if (task.Result)
                    {
                        Outcome = OutcomeEnum.Authorized;
                        ModalUiOperation.Complete();
                    }
                    else
                    {
                        ErrorMessage = UiStrings.LicenseAuthenticateResourceOwnerPasswordFlowViewModel__Wrong_e〳Hyphen〵mail_or_password〳Period〵.UiString();
                    }
                }
            }
            
        });
    }

    /// <summary>
    /// Exit is the first member, so it is Outcome's value until Cancel or a login result assigns
    /// another.
    /// </summary>
    public enum OutcomeEnum
    {
        Exit,
        Back,
        Authorized,
        Offline
    }

    public OutcomeEnum Outcome { get; private set; }

    /// <summary>
    /// Holds the cookie of the most recent login attempt.
    /// </summary>
    private object TaskCookie;
}
