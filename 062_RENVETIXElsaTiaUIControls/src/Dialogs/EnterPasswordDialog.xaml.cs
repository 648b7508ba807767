/*
 * A password prompt whose accept button depends on an optional validator passed to the
 * constructor. With no validator, accept is enabled at once and typing changes nothing. With a
 * validator, accept starts disabled. Each change then runs the validator on the password and
 * enables accept when the message is null or empty; otherwise the message is shown.
 */
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Controls.Dialogs;

using System;
using System.Windows;
using System.Windows.Input;
using Common;

/// <summary>
///     Interaction logic for EnterPasswordDialog.xaml
/// </summary>
public partial class EnterPasswordDialog
{
	public EnterPasswordDialog(Func<string, UiString> validator)
	{
		ValidatePasswordFunction = validator;

		DataContext = this;

		InitializeComponent();
	}

	public override void EnableDisableButtons()
	{
		if (ValidatePasswordFunction == null)
		{
			EnableDisableAcceptButton(true);
		}
		else
		{
			EnableDisableAcceptButton(false);
		}
	}

	/// <summary>
	/// Never null: a null box password becomes an empty string before it reaches the validator.
	/// </summary>
	public string Password => PasswordBox.Password ?? string.Empty;

	public Func<string, UiString> ValidatePasswordFunction { get; set; }

	private void OnLoaded(object sender, RoutedEventArgs e) => PasswordBox.Focus();

	private void OnPasswordChanged(object sender, RoutedEventArgs e)
	{
		if (ValidatePasswordFunction != null)
		{
			var msg = ValidatePasswordFunction(Password);
			if (string.IsNullOrEmpty(msg))
			{
				ValidationErrorText.Text = string.Empty;
				EnableDisableAcceptButton(true);
			}
			else
			{
				ValidationErrorText.Text = msg;
				EnableDisableAcceptButton(false);
			}
		}
	}

	private void EnterPasswordDialog_Loaded(object sender, RoutedEventArgs e)
	{
		// The handler detaches itself, so focus is set only on the first load.
		Loaded -= EnterPasswordDialog_Loaded;

		PasswordBox.Focus();
		Keyboard.Focus(PasswordBox);
	}
}
