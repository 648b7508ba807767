/*
 * A password-change dialog that shows or hides the old-password row according to AskForOldPassword
 * and re-checks all inputs whenever any of the three password boxes changes. EnableOKButton
 * enables accept only when both new-password boxes match ordinally and each validator that is set
 * returns a null UiString. The first failing check writes its message into the matching error
 * text. EnableDisableButtons reports accept as disabled until a password change re-evaluates it.
 */
namespace RENVETIX.ElsaTia.UI.Controls.Dialogs;

using System;
using System.Windows;
using System.Windows.Input;
using I18N;
using Common;

/// <summary>
///     Interaction logic for ChangePasswordDialog.xaml
/// </summary>
public partial class ChangePasswordDialog
{
	/// <summary>
	/// The default is true, so the old-password row shows unless a caller clears the property. WPF
	/// runs the change callback only when the value actually changes.
	/// </summary>
	public static readonly DependencyProperty AskForOldPasswordProperty = DependencyProperty.Register
		(nameof(AskForOldPassword), typeof(bool), typeof(ChangePasswordDialog), new(true, AskForOldPasswordChanged));

	public ChangePasswordDialog()
	{
		DataContext = this;

		InitializeComponent();

		// The callback does not run for the default value, so the constructor applies the current
		// value once. This must come after InitializeComponent, which creates the named controls
		// the method touches.
		AskForOldPasswordChanged(AskForOldPassword, AskForOldPassword);
	}

	public override void EnableDisableButtons() => EnableDisableAcceptButton(false);

	public bool AskForOldPassword
	{
		get => (bool)GetValue(AskForOldPasswordProperty);
		set => SetValue(AskForOldPasswordProperty, value);
	}

	private static void AskForOldPasswordChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		=> ((ChangePasswordDialog)d).AskForOldPasswordChanged((bool)e.OldValue, (bool)e.NewValue);

	private void AskForOldPasswordChanged(bool oldValue, bool newValue)
	{
		if (newValue)
		{
			OldPasswordBoxLabel.Visibility = Visibility.Visible;
			OldPasswordBox.Visibility = Visibility.Visible;
		}
		else
		{
			OldPasswordBoxLabel.Visibility = Visibility.Collapsed;
			OldPasswordBox.Visibility = Visibility.Collapsed;
		}

		// While the old-password error text is empty it is collapsed, and both old-password
		// controls get Thickness(8, 0, 0, 12): 8 on the left and 12 at the bottom.
		if (string.IsNullOrEmpty(OldPasswordValidationErrorText.Text))
		{
			OldPasswordValidationErrorText.Visibility = Visibility.Collapsed;

			OldPasswordBox.Margin = new(8, 0, 0, 12);
			OldPasswordBoxLabel.Margin = new(8, 0, 0, 12);
		}
		else
		{
			OldPasswordValidationErrorText.Visibility = Visibility.Visible;
		}
	}

	public string OldPassword => OldPasswordBox.Password;

	public Func<string, UiString> ValidateOldPasswordFunction { get; set; }

	public string NewPassword => NewPasswordBox1.Password;

	public Func<string, UiString> ValidateNewPasswordFunction { get; set; }

	private void OnLoaded(object sender, RoutedEventArgs e) => OldPasswordBox.Focus();

	private void OnOldPasswordChanged(object sender, RoutedEventArgs e) => EnableOKButton();
	private void OnNewPassword1Changed(object sender, RoutedEventArgs e) => EnableOKButton();
	private void OnNewPassword2Changed(object sender, RoutedEventArgs e) => EnableOKButton();

	private void EnableOKButton()
	{
		// The comparison is ordinal, so case and culture count: "Abc" and "abc" do not match. On a
		// mismatch neither validator runs; the mismatch message is shown and accept stays
		// disabled.
		if (string.Equals(NewPasswordBox1.Password, NewPasswordBox2.Password, StringComparison.Ordinal))
		{
			// This runs only when the old field is requested and a validator is set. A non-null
			// result is an error and returns before the new password is checked, so the
			// new-password error text keeps whatever it held before.
			if (AskForOldPassword && ValidateOldPasswordFunction != null)
			{
				var msg = ValidateOldPasswordFunction(OldPassword);
				if (!msg.IsNull)
				{
					OldPasswordValidationErrorText.Text = msg;
					EnableDisableAcceptButton(false);
					return;
				}
			}

			// Reached only when the old password passed or was not checked, so its stale error is
			// cleared here.
			OldPasswordValidationErrorText.Text = string.Empty;

			if (ValidateNewPasswordFunction != null)
			{
				var msg = ValidateNewPasswordFunction(NewPassword);
				if (!msg.IsNull)
				{
					NewPasswordValidationErrorText.Text = msg;
					EnableDisableAcceptButton(false);
					return;
				}
			}

			// Accept is enabled only after every check that applies has passed.
			NewPasswordValidationErrorText.Text = string.Empty;
			EnableDisableAcceptButton(true);
		}
		else
		{
			NewPasswordValidationErrorText.Text = $"{(global::RENVETIX.ElsaTia.I18N.UiStrings.ChangePasswordDialog__The_passwords_you_entered_do_not_match〳Period〵)}";
			EnableDisableAcceptButton(false);
		}
	}

	private void ChangePasswordDialog_Loaded(object sender, RoutedEventArgs e)
	{
		// The handler unsubscribes itself, so focus is forced only on the first load.
		// Keyboard.Focus gives the box keyboard focus in addition to logical focus.
		Loaded -= ChangePasswordDialog_Loaded;

		OldPasswordBox.Focus();
		Keyboard.Focus(OldPasswordBox);
	}
}
