/*
 * Edits a support-contact e-mail address, pre-filling it from the registry value read in the
 * constructor and exposing the result through the Email and IsComplete dependency properties. The
 * Email setter, focus handlers and text-change handler all feed into UpdateEmail, which either
 * shows a grey placeholder when the field is empty and unfocused or copies Email into the text
 * box, and then re-checks completeness. A flag keeps the placeholder text from flowing back into
 * Email.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls {
  /// <summary>
  /// Interaction logic for EmailPrompterForSupportRequests.xaml
  /// </summary>
  public partial class EmailPrompterForSupportRequests : UserControl, INotifyPropertyChanged {
    /// <summary>
    /// True only while SubstitudeEmail writes placeholder text, so EmailTextField_TextChanged can
    /// skip copying it into Email.
    /// </summary>
    private bool SubstitudingEmail;


    public static readonly DependencyProperty EmailProperty = DependencyProperty.Register("Email", typeof(string), typeof(EmailPrompterForSupportRequests), new PropertyMetadata(null));
    public static readonly DependencyProperty IsCompleteProperty = DependencyProperty.Register("IsComplete", typeof(bool), typeof(EmailPrompterForSupportRequests), new PropertyMetadata(false));
    public string Email {
      get { return (string)GetValue(EmailProperty); }
      set {
        SetValue(EmailProperty, value);
        // Every assignment, including ones from the text-change handler, refreshes the text box,
        // colour and completeness.
        UpdateEmail();
      }
    }

    public bool IsRequired {
      get { return _IsRequired; }
      set {
        _IsRequired = value;
        UpdateEmailLabel();
        // Re-running UpdateEmail refreshes the placeholder wording and completeness; for example,
        // setting this to false makes CheckEmail report complete even for an empty address.
        UpdateEmail();
      }
    }
    private bool _IsRequired = true;

    public bool IsComplete {
      get { return (bool)GetValue(IsCompleteProperty); }
      set {
        SetValue(IsCompleteProperty, value);
        // PropertyChanged is raised only through this setter, not when the dependency property is
        // set directly.
        OnPropertyChanged("IsComplete");
      }
    }

    

    public EmailPrompterForSupportRequests () {
      // Both steps after InitializeComponent touch named controls, so they must follow it, and
      // assigning Email runs the full update path.
      DefaultEmail = RegistryHelper.ReadLastEmailUsedOnSupportContact();
      InitializeComponent();
      UpdateEmailLabel();
      Email = DefaultEmail;
    }

    private string DefaultEmail { get; }

    private void UpdateEmailLabel () {
      string label = IsRequired ? global::RENVETIX.ElsaTia.I18N.UiStrings.EmailPrompterForSupportRequests__Please_supply_your_e〳Hyphen〵mail_address_for_follow〳Hyphen〵up_questions〳Period〵.UiString() : global::RENVETIX.ElsaTia.I18N.UiStrings.EmailPrompterForSupportRequests__Optional〳Colon〵_Supply_your_e〳Hyphen〵mail_address_for_follow〳Hyphen〵up_questions〳Period〵.UiString();
      label = $"{label} {UiStrings.EmailPrompterForSupportRequests__Ensure_you_use_the_same_address_as_the_one.UiString()}";
      EmailLabel.Text = label;
    }

    private void EmailTextField_GotKeyboardFocus (object sender, KeyboardFocusChangedEventArgs e) {
      UpdateEmail(false);
    }

    private void EmailTextField_LostKeyboardFocus (object sender, KeyboardFocusChangedEventArgs e) {
      Email = EmailTextField.Text;
      // Passes true directly instead of relying on the keyboard-focus check, so an emptied field
      // shows the placeholder once focus leaves.
      UpdateEmail(true);
    }

    private void UpdateEmail () {
      UpdateEmail(!EmailTextField.IsKeyboardFocused);
    }

    private string RehashCurrentEmail () {
      Email = EmailTextField.IsKeyboardFocused? EmailTextField.Text: Email;
      return Email;
    }

    private void UpdateEmail (bool showHintIfEmpty) {
      EmailTextField.Foreground = DetermineTextColor(showHintIfEmpty && string.IsNullOrEmpty(Email));
      if (showHintIfEmpty && string.IsNullOrEmpty(Email)) {
        SubstitudeEmail(IsRequired ? global::RENVETIX.ElsaTia.I18N.UiStrings.EmailPrompterForSupportRequests__Please_provide_your_e〳Hyphen〵mail_address〳Period〵.UiString() : global::RENVETIX.ElsaTia.I18N.UiStrings.EmailPrompterForSupportRequests__Please_provide_your_e〳Hyphen〵mail_address_if_you_would_like.UiString());
      }
      else if (EmailTextField.Text != Email) {
        // This raises TextChanged, which assigns the same value back to Email; the second pass
        // finds the text equal and stops.
        EmailTextField.Text = Email;
      }

      CheckEmail();
    }

    private SolidColorBrush DetermineTextColor(bool showHintIfEmpty) {
      if (showHintIfEmpty) {
        return new SolidColorBrush(Color.FromRgb(180, 180, 180)); // if no email is provided, the provided instruction will be colored as hint
      }
      else {
        // A theme resource named ProblemDialog.Foreground takes precedence; otherwise the colour
        // follows the dark or light theme.
        if (Application.Current.Resources.Contains("ProblemDialog.Foreground".NlsNeutral())) {
          return (SolidColorBrush)Application.Current.Resources["ProblemDialog.Foreground".NlsNeutral()];
        }
        else {
          if (ColorThemeManager.Current.ColorTheme == ColorThemeOption.Dark)
            return Brushes.White;
          else
            return new SolidColorBrush(Color.FromRgb(64, 64, 64));
        }
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    private void OnPropertyChanged (string propertyName) {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    private void SubstitudeEmail (string substitude) {
      SubstitudingEmail = true;
      try {
        EmailTextField.Text = substitude;
      }
      finally {
        SubstitudingEmail = false;
      }
    }

    private bool CheckEmail () {
      bool isComplete = !IsRequired || RegistryHelper.IsEmailValid(Email);
      // The error text changes only when completeness flips. IsComplete starts false, so a
      // required but empty address at start-up shows no error until it has once been valid.
      bool updateErrorField = IsComplete != isComplete;
      IsComplete = isComplete;
      if (updateErrorField) {
        UpdateErrorField();
      }
      return IsComplete;
    }

    private void UpdateErrorField () {
      if (IsComplete) {
        ValidationErrorText.Text = null;
      }
      else {
        ValidationErrorText.Text = UiStrings.Global__is_invalid.UiString();
      }
    }

    private void EmailTextField_TextChanged (object sender, TextChangedEventArgs e) {
      if (SubstitudingEmail) {
        return;
      }
      // Skipped during placeholder substitution; any other edit, typed or set in code, becomes the
      // new Email.
      Email = EmailTextField.Text;
    }
  }
}
