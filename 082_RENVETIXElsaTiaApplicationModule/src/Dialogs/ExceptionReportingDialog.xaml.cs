/*
 * Shows a crash-report dialog that collects an optional e-mail and description and closes with
 * DialogResult true when the user sends. The text fields double as hint holders: CurrentEmail and
 * CurrentDescription hold the real values, and focus events swap the field text between hint and
 * stored value, so field text is read only while focused. On load it pre-fills the last e-mail
 * from the registry, shows the old-version notice and starts the system report. The report steps
 * run only when a caller has replaced the constructor's DataContext with an
 * ExceptionReportingViewModel. A markdown hyperlink is then wired to a command that zips and opens
 * that report.
 */
using JetBrains.Annotations;
using MdXaml;
using RENVETIX.ElsaTia.ApplicationModules.Common.Diagnostics.SystemInformation;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Framework;
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using AvailableVersion = RENVETIX.ElsaTia.Common.ApplicationInformation;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
    public partial class ExceptionReportingDialog : IndependentWindow
    {
        public string ApplicationName => "ATLAS.ti";

        public string CompanyName => "ATLAS.ti";

        private string DefaultEmail { get; }

        public Version CurrentVersion => AvailableVersion.Version;

        public Version LatestVersion => AvailableVersion.LatestVersion;

        /// <summary>
        /// True only when a latest version is known and strictly newer, e.g. latest 2.1 against
        /// current 2.0; a null latest version gives false.
        /// </summary>
        public bool IsUpdateAvailable => LatestVersion != null && LatestVersion > CurrentVersion;

        private const string EmailKey = "Email";

        private const string DescriptionKey = "Description";

        private const string IdKey = "ReportId";

        private SystemReportBundleHelper SystemReportHelper = new SystemReportBundleHelper();

        /// <summary>
        /// Registered with a default of false; nothing in this class sets it.
        /// </summary>
        public static readonly DependencyProperty IsSendReportAvailableProperty = DependencyProperty.Register


            (nameof(IsSendReportAvailable),
            typeof(bool),
            typeof(ExceptionReportingDialog),
            new PropertyMetadata(DefaultBoxedBoolean.False));

        /// <summary>
        /// Holds the user's real input, which can differ from EmailTextField.Text while the field
        /// shows the hint.
        /// </summary>
        private string CurrentEmail;

        private string CurrentDescription;

        public bool IsSendReportAvailable
        {
            get { return (bool)GetValue(IsSendReportAvailableProperty); }

            set { SetValue(IsSendReportAvailableProperty, value); }
        }

        public ICommand ShowSystemReportCommand { get; }

        /// <summary>
        /// Yields null whenever DataContext is not the view model, which holds after the
        /// constructor because it sets DataContext to the dialog itself.
        /// </summary>
        public SystemReportBundle SystemReportBundle => (DataContext as ExceptionReportingViewModel)?.ReportBundle;

        public ExceptionReportingDialog()
        {
            // Read once here and applied to CurrentEmail only in Dialog_Loaded.
            DefaultEmail = RegistryHelper.ReadLastEmailUsedOnSupportContact();

            // DataContext and the command are set before InitializeComponent;
            // ShowSystemReportCommand raises no change notification, so it has to exist before
            // XAML bindings read it.
            DataContext = this;
            ShowSystemReportCommand = new GenericCommand(ShowSystemReport_Execute);
            InitializeComponent();
        }

        #region Properties

        private void UpdateEmail()
        {
            // An unfocused field shows the hint when empty; a focused one shows the raw value.
            UpdateEmail(showHintIfEmpty: !EmailTextField.IsKeyboardFocused);
        }

        private string RehashCurrentEmail()
        {
            // Field text is taken only while focused, because an unfocused field may hold the
            // hint; otherwise the value stored on focus loss is kept.
            CurrentEmail = EmailTextField.IsKeyboardFocused
                               ? EmailTextField.Text
                               : CurrentEmail;

            return CurrentEmail;
        }

        [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
        public string GetEmail() => CurrentEmail;

        [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
        public string GetDescription() => CurrentDescription;

        private void UpdateEmail(
            bool showHintIfEmpty)
        {
            // E.g. CurrentEmail null with no focus shows the hint; CurrentEmail "a@b" with field
            // text "x" rewrites the field to "a@b"; matching text is left alone.
            if (showHintIfEmpty && string.IsNullOrEmpty(CurrentEmail))
            {
                EmailTextField.Text = "Please provide your e-mail address for contact purposes (optional).";
            }
            else if (EmailTextField.Text != CurrentEmail)
            {
                EmailTextField.Text = CurrentEmail;
            }
        }


        private void UpdateDescription()
        {
            UpdateDescription(showHintIfEmpty: !DescriptionTextField.IsKeyboardFocused);
        }

        private string RehashCurrentDescription()
        {
            CurrentDescription = DescriptionTextField.IsKeyboardFocused
                                     ? DescriptionTextField.Text
                                     : CurrentDescription;

            return CurrentDescription;
        }

        private void UpdateDescription(
            bool showHintIfEmpty)
        {
            if (showHintIfEmpty && string.IsNullOrEmpty(CurrentDescription))
            {
                DescriptionTextField.Text = "Please enter a description of what you did before the crash (saved a memo, coded a text message, clicked a button, etc.)";
            }
            else if (DescriptionTextField.Text != CurrentDescription)
            {
                DescriptionTextField.Text = CurrentDescription;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Both buttons are disabled while the e-mail check and its message box run, and re-enabled
        /// only when the user declines to proceed.
        /// </summary>
        private void SendButton_Click(
            object sender,
            RoutedEventArgs e)
        {
            SendButton.IsEnabled = false;
            CancelButton.IsEnabled = false;

            if (CheckEmail())
            {
                DialogResult = true;
            }
            else
            {
                SendButton.IsEnabled = true;
                CancelButton.IsEnabled = true;
            }
        }

        /// <summary>
        /// An invalid address needs a Yes confirmation; after Yes, any non-blank address is saved
        /// to the registry even if it failed validation. The description is refreshed last so text
        /// typed into a still-focused field is captured before the dialog closes.
        /// </summary>
        private bool CheckEmail()
        {
            var email = RehashCurrentEmail();

            if (!RegistryHelper.IsEmailValid(email))
            {
                var sb = new StringBuilder();
                sb.AppendLine("You have not provided a valid e-mail address.");
                sb.AppendLine("Without your e-mail we cannot contact you with follow-up questions about this problem.");
                sb.AppendLine();
                sb.AppendLine("Do you really want to proceed without providing a valid e-mail address?");

                var result = MessageBox.Show(
                    sb.ToString(),
                    "Invalid e-mail address",
                    MessageBoxButton.YesNo);

                if (result != MessageBoxResult.Yes)
                {
                    return false;
                }
            }
            if (!string.IsNullOrWhiteSpace(email))
            {
                RegistryHelper.WriteLastEmailUsedOnSupportContact(email);
            }

            RehashCurrentDescription();
            return true;
        }

        private void FeedbackDialog_Closed(
            object sender,
            EventArgs e)
        {
            Close();
        }

        private void CancelButton_Click(
            object sender,
            RoutedEventArgs e)
        {
            Close();
        }

        private void EmailTextField_GotKeyboardFocus(
            object sender,
            KeyboardFocusChangedEventArgs e)
        {
            // Replaces the hint with the stored value (a null value gives an empty field) so the
            // user edits real text, never the hint.
            UpdateEmail(showHintIfEmpty: false);
        }

        private void EmailTextField_LostKeyboardFocus(
            object sender,
            KeyboardFocusChangedEventArgs e)
        {
            // The text is stored before UpdateEmail runs, so leaving the field empty brings the
            // hint back.
            CurrentEmail = EmailTextField.Text;
            UpdateEmail(showHintIfEmpty: true);
        }

        private void DescriptionTextField_GotKeyboardFocus(
            object sender,
            KeyboardFocusChangedEventArgs e)
        {
            UpdateDescription(showHintIfEmpty: false);
        }

        private void DescriptionTextField_LostKeyboardFocus(
            object sender,
            KeyboardFocusChangedEventArgs e)
        {
            // As with the e-mail field, the typed text is stored first and an empty value brings
            // the hint back.
            CurrentDescription = DescriptionTextField.Text;
            UpdateDescription(showHintIfEmpty: true);
        }

        private void CloseCommandBinding_Executed(
            object sender,
            ExecutedRoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The wait cursor is reset in finally even if storing the bundle throws. StoreBundle and
        /// opening the zip run on a worker thread; nothing happens when the view model, bundle or
        /// zip file is missing.
        /// </summary>
        private async void ShowSystemReport_Execute()
        {
            try
            {

                Mouse.OverrideCursor = Cursors.Wait;
                if (this.DataContext is ExceptionReportingViewModel context)
                {
                    var reportBundle = context.ReportBundle;
                    if (reportBundle != null)
                    {
                        await Task.Run(() =>
                        {
                            var ZipFile = reportBundle.StoreBundle();
                            if (ZipFile != null)
                            {
                                StartExternalApplication.OpenFileOrUrl(ZipFile.FullName, false);
                            }
                        });
                    }
                }
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        // MarkdownViewer apparently generates the Linkcontrol everytime the Markdownsource is set (after loading)
        // We now are checking for the Command in this situation and assigning our external Command as long as it is not there.

        private void MarkdownScrollViewer_Loaded(object sender, RoutedEventArgs e)
        {
            // Only hyperlinks that are direct inlines of top-level paragraphs are searched. The
            // break leaves only the inner loop, so later paragraphs are still scanned.
            var Document = (sender as MarkdownScrollViewer)?.Document;
            if (Document != null)
            {
                var paragraphs = Document.Blocks.OfType<System.Windows.Documents.Paragraph>();
                if (paragraphs != null)
                {
                    foreach (var item in paragraphs)
                    {
                        var hyperlinks = item.Inlines.OfType<System.Windows.Documents.Hyperlink>();
                        if (hyperlinks != null)
                        {
                            foreach (var hyperlink in hyperlinks)
                            {
                                if (hyperlink.CommandParameter is string commandStringParameter)
                                {
                                    // Matching is by the exact parameter string; any other link
                                    // keeps its generated command.
                                    if (commandStringParameter != null && !string.IsNullOrEmpty(commandStringParameter) && commandStringParameter == "ShowSystemReportCommand")
                                    {
                                        hyperlink.Command = ShowSystemReportCommand;
                                        hyperlink.ToolTip = null;    // generated MarkDowns textlink does give a tooltip - "No help where available" <- that's useless
                                        break;                      // only one hyperlink there anyway
                                    }
                                }
                            }
                        }
                    }
                };
            }
        }


        /// <summary>
        /// Runs in order: old-version notice, stored e-mail with hint, description reset to null so
        /// its hint shows, then the awaited system report, which never delays the first three
        /// steps.
        /// </summary>
        private async void Dialog_Loaded(
            object sender,
            RoutedEventArgs e)
        {
            Oldversion.Visibility = IsUpdateAvailable ? Visibility.Visible : Visibility.Collapsed;
            CurrentEmail = DefaultEmail;
            UpdateEmail();

            CurrentDescription = null;
            UpdateDescription();

            if (this.DataContext is ExceptionReportingViewModel context)
            {
                await context.ComputeSystemReport();
            }
        }

        #endregion
    }
}
