/*
 * Shows a modal dialog that asks the user to prepare a system report, or a repair request when the
 * integrity flag is set, and on OK hands the dialog's SystemReportBundleHelper to
 * SimpleMailHelper.PrepareSendReport. The public SendSystemReport and SendRepairRequest entry
 * points both funnel into ReportProblem. ReportProblem stores the mail result in the static
 * LastSendMailResult and only then calls ShowFinalMessage, which reads it. ShowFinalMessage shows
 * a second dialog of markdown instructions whose link targets are command names rather than URLs,
 * and a Loaded handler replaces each link's command with an action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Common.Diagnostics;
using RENVETIX.ElsaTia.ApplicationModules.Common.Diagnostics.SystemInformation;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using MdXaml;
using System.Windows.Documents;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
    public partial class SimpleReportProblemDialog : DialogContentUserControl
    {
        /// <summary>
        /// Title and subtitle are set first, and DataContext points at the control itself so its
        /// markup binds to these properties. ShowSystemReportCommand has no setter and raises no
        /// change notification, so it is assigned before InitializeComponent to be in place when
        /// the markup is built.
        /// </summary>
        public SimpleReportProblemDialog(bool isIntegrityProblem = false)
        {
            PrepareForIntegrityProblem(isIntegrityProblem);

            DataContext = this;
            ShowSystemReportCommand = new GenericCommand(ShowSystemReport_Execute);
            InitializeComponent();
        }

        /// <summary>
        /// The flag picks both texts: true gives the project-repair title with a reassurance
        /// subtitle, and false gives the send-system-report title with a subtitle addressed to
        /// users asked by support.
        /// </summary>
        private void PrepareForIntegrityProblem(bool isIntegrityProblem)
        {
            DialogTitle = isIntegrityProblem ? UiStrings.ReportProblemDialog__Support_Request_for_Project_Repair : UiStrings.ApplicationPreferences__Send_System_Report;
            // The empty value never survives, since both branches overwrite it.
            var subTitle = string.Empty;
            if (isIntegrityProblem)
            {
                subTitle = UiStrings.TEMP__Your_project_is_in_good_hands__We_are_looking_forward_to_fixing_it_as_soon_as_possible__Detailed_instructions_will_be_arriving_shortly_.UiString();
            }
            else
            {
                subTitle = UiStrings.TEMP__If_support_has_asked_you_to_send_a_system_report__please_proceed_.UiString();
            }
            SubTitle = subTitle;
        }

        public static System.Version CurrentVersion
        {
            get { return RENVETIX.ElsaTia.Common.ApplicationInformation.Version; }
        }

        public static System.Version LatestVersion
        {
            get { return RENVETIX.ElsaTia.Common.ApplicationInformation.LatestVersion; }
        }

        /// <summary>
        /// A null LatestVersion yields false. For example, current 2.1 and latest 2.3 give true,
        /// while equal versions give false.
        /// </summary>
        public static bool IsUpdateAvailable
        {
            get { return LatestVersion != null && LatestVersion > CurrentVersion; }
        }

        /// <summary>
        /// Each dialog instance owns its own helper. ReportProblem reads it after the dialog closes
        /// to build the report, and ButtonPresssed calls its CleanUp.
        /// </summary>
        public SystemReportBundleHelper SystemReportHelper = new SystemReportBundleHelper(true);

        #region Properties

        public System.Windows.Input.ICommand ShowSystemReportCommand { get; }

        /// <summary>
        /// The empty-string default means the bound title text is empty rather than null until
        /// PrepareForIntegrityProblem assigns it.
        /// </summary>
        public static readonly DependencyProperty DialogTitleProperty =
            DependencyProperty.Register("DialogTitle", typeof(string), typeof(SimpleReportProblemDialog), new PropertyMetadata(string.Empty));

        public string DialogTitle
        {
            get { return (string)GetValue(DialogTitleProperty); }
            set { SetValue(DialogTitleProperty, value); }
        }

        public static readonly DependencyProperty SubTitleProperty =
            DependencyProperty.Register("SubTitle", typeof(string), typeof(SimpleReportProblemDialog), new PropertyMetadata(string.Empty));

        public string SubTitle
        {
            get { return (string)GetValue(SubTitleProperty); }
            set { SetValue(SubTitleProperty, value); }
        }

        #endregion
        #region Public Functions

        /// <summary>
        /// The localized string is fetched anew on each access and labels the OK button of the
        /// first dialog.
        /// </summary>
        private static string PrepareReportButtonLabel
        { get { return UiStrings.TEMP__Prepare_Report.UiString(); } }

        /// <summary>
        /// Only hyperlinks directly inside top-level paragraphs are examined, so a link inside a
        /// list or a nested inline is not wired here. The break ends the search within one
        /// paragraph only, and later paragraphs are still scanned.
        /// </summary>
        private void MarkdownScrollViewer_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // The sender must be a MarkdownScrollViewer, because the as-cast result is
            // dereferenced without a null check.
            var d = (sender as MarkdownScrollViewer).Document;
            if (d != null && d is FlowDocument doc)
            {
                foreach (var paragraph in doc.Blocks.OfType<Paragraph>())
                {
                    foreach (var hyperlink in paragraph.Inlines.OfType<Hyperlink>())
                    {
                        // The markdown link target is carried in CommandParameter, and only a
                        // target equal to the NlsNeutral form of this name gets the command.
                        if (hyperlink.CommandParameter is string s && 
                            !string.IsNullOrEmpty(s)
                            && s == "ShowSystemReportCommand".NlsNeutral())
                        {

                            hyperlink.Command = ShowSystemReportCommand;
                            hyperlink.ToolTip = null;
                            break;
                        }
                    }
                }
            }
        }

        private void ShowSystemReport_Execute()
        {
            SystemReportHelper.OpenExplorerOnBundle();
        }

        /// <summary>
        /// The result is ignored, so CleanUp runs for whichever button was pressed.
        /// </summary>
        public override void ButtonPresssed(MessageResult result)
        {
            this.CleanupTempStuff();
        }

        private void CleanupTempStuff()
        {
            this.SystemReportHelper.CleanUp();
        }

        /// <summary>
        /// A null session or window yields null arguments, which the contract checks in
        /// ReportProblem then reject.
        /// </summary>
        public static void SendSystemReport(ProjectUiSession session)
        {
            SendSystemReport(session?.ApplicationSession, session?.MainWindow?.UiService);
        }

        public static void SendSystemReport(ApplicationSession applicationSession, IUiService uiService)
        {
            ReportProblem(applicationSession, uiService);
        }

        /// <summary>
        /// Unlike SendSystemReport, this passes the caller's default text and sets the integrity
        /// flag, so the dialog shows repair wording.
        /// </summary>
        public static void SendRepairRequest(ProjectUiSession session, string defaultText)
        {
            ReportProblem(session?.ApplicationSession, session?.MainWindow?.UiService, defaultText, true);
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Flow: show the confirmation dialog, stop unless OK, prepare the report through the
        /// dialog's helper, then show the instructions dialog.
        /// </summary>
        private static void ReportProblem(ApplicationSession applicationSession,
                                          IUiService uiService,
                                          string defaultText = null,
                                          bool isIntegrityProblem = false)
        {
            Contract.RequiresNotNull(applicationSession, nameof(applicationSession));
            Contract.RequiresNotNull(uiService, nameof(uiService));

            var dlg = new SimpleReportProblemDialog(isIntegrityProblem);
            
            var viewModel = new ButtonsViewModel(new ButtonsConfiguration
            {
                IsModal = true,
                ButtonsType = MessageButtons.OKCancel,
                OKButtonContent = PrepareReportButtonLabel,
                CancelButtonContent = UiStrings.Global__Cancel.UiString()
            });
            // DialogTitle was already set by the constructor, so the window title follows the
            // integrity flag.
            var dialog = AtlasDialog.ModalDialog(dlg, dlg.DialogTitle, viewModel);
            var ok = uiService.ShowDialog(dialog);

            // Unless OK was chosen (Cancel, or dismissed without a choice), no report is
            // prepared and no final message shown.
            if (ok != true)
                return;

            var helper = dlg.SystemReportHelper;
            // The result must be stored before ShowFinalMessage runs, because that method reads it
            // from the static field rather than from a parameter.
            LastSendMailResult = SimpleMailHelper.PrepareSendReport(applicationSession, uiService, helper, defaultText);
            ShowFinalMessage(uiService, isIntegrityProblem);
        }

        /// <summary>
        /// Builds a markdown bullet list. The email item is always present, and the attachment item
        /// is added only when AttachmentPath is non-empty.
        /// </summary>
        private static void ShowFinalMessage(IUiService uiService, bool isIntegrityProblem)
        {
            var mailInfo = LastSendMailResult; 
            var message = "";
            var windowTitle = "";
            windowTitle = UiStrings.TEMP__Create_Support_Email.UiString();
            var sb = new StringBuilder();
            sb.AppendLine(UiStrings.TEMP__Please_do_the_following_.UiString());
            sb.AppendLine();
            // Each item becomes a bullet. For example, the content "Use your email application
            // [address](MailToCommand)" becomes "* Use your email application
            // [address](MailToCommand)".
            string markdown = "* {0}";
            string content = UiStrings.TEMP__Using_your_email_application__prepare_an_email_to_this_address_.UiString();
            content += " [" + SimpleMailHelper.BugsReportEmailAddress + "](MailToCommand)";
            content += string.Format(" ([{0}](CopyMailToClipboardCommand))", UiStrings.TEMP__Click_here_to_copy_email_address.UiString());
            sb.AppendLine(string.Format(markdown, content));

            if (!String.IsNullOrEmpty(mailInfo.AttachmentPath))
            {
                // FileInfo.Name drops the directory, so C:\temp\bundle.zip is shown as bundle.zip.
                var attachmentName = new System.IO.FileInfo(mailInfo.AttachmentPath).Name;
                content = UiStrings.TEMP__Attach_the_report_bundle_.UiString();
                content += " [" + attachmentName + "](OpenBundleFileCommand)";
                content += string.Format(" ([{0}](OpenBundleFileCommand))", UiStrings.TEMP__Click_here_to_open_in_File_Explorer.UiString());
                sb.AppendLine(string.Format(markdown, content));
            }

            message = sb.ToString();

            var view = new MarkdownScrollViewer()
            {
                ClickAction = ClickAction.OpenBrowser,
                VerticalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Auto,
                Markdown = message
            };

            // The lambda captures mailInfo, so these commands keep using this result even if
            // LastSendMailResult is replaced later. GetAllHyperlinks is needed because the links
            // sit inside bullet-list items, which a scan of top-level paragraphs would miss.
            view.Loaded += (sender, e) =>
            {
                var d = view.Document;
                if (d != null && d is FlowDocument doc)
                {
                    foreach (var hyperlink in GetAllHyperlinks(doc))
                    {
                        if (hyperlink.CommandParameter is string s && !string.IsNullOrEmpty(s))
                        {
                            if (s == "MailToCommand")
                            {
                                hyperlink.Command = new GenericCommand(() => PerformMailTo(mailInfo));
                                hyperlink.ToolTip = UiStrings.TEMP__Click_to_open_your_email_application.UiString();
                            }
                            else if (s == "OpenBundleFileCommand")
                            {
                                // Both attachment links share this target. The /select switch
                                // opens Explorer with the file highlighted, and any launch failure
                                // is ignored so the dialog stays open.
                                hyperlink.Command = new GenericCommand(() =>
                                {
                                    try
                                    {
                                        StartExternalApplication.OpenApplication("EXPLORER.EXE", "/select,\"" + mailInfo.AttachmentPath + "\"");
                                    }
                                    catch (Exception)
                                    {
                                    }
                                });
                                hyperlink.ToolTip = null;
                            }
                            else if (s == "CopyMailToClipboardCommand")
                            {
                                hyperlink.Command = new GenericCommand(() =>
                                {
                                    try
                                    {
                                        // Clipboard access can throw, for example when another
                                        // process holds the clipboard. The exception is discarded,
                                        // so a failed copy does nothing.
                                        System.Windows.Clipboard.SetText(mailInfo.EmailAddress);
                                    }
                                    catch (Exception) 
                                    { 
                                    }
                                });
                                hyperlink.ToolTip = null;
                            }
                        }
                    }
                }
            };

            // The instructions dialog has a single Close button, and its result is discarded after
            // ShowDialog returns.
            var viewModel = new ButtonsViewModel(new ButtonsConfiguration
            {
                IsModal = true,
                ButtonsType = MessageButtons.OK,
                OKButtonContent = UiStrings.Global__Close
            });
            var dialog = AtlasDialog.ModalDialog(view, windowTitle, viewModel);
            _ = uiService.ShowDialog(dialog);
        }

        public static IEnumerable<Hyperlink> GetAllHyperlinks(FlowDocument doc)
        {
            return FindLogicalDescendants<Hyperlink>(doc);
        }

        /// <summary>
        /// A pre-order, depth-first walk of the logical tree in which a matching node is added
        /// before its descendants. A null root yields an empty list. Children that are not
        /// DependencyObjects, such as plain strings, are neither collected nor descended into, and
        /// each level builds its own list that is copied upward.
        /// </summary>
        private static IEnumerable<T> FindLogicalDescendants<T>(DependencyObject root) where T : DependencyObject
        {
            var results = new List<T>();

            if (root == null)
                return results;

            foreach (var child in LogicalTreeHelper.GetChildren(root))
            {
                if (child is DependencyObject depObj)
                {
                    if (child is T typed)
                        results.Add(typed);

                    // Recurse
                    foreach (var nested in FindLogicalDescendants<T>(depObj))
                        results.Add(nested);
                }
            }

            return results;
        }

        private static void PerformMailTo(SimpleMailInfo mailInfo)
        {
            SimpleMailHelper.SendEmailUsingMailto(mailInfo);
        }

        /// <summary>
        /// This static field is shared by all calls. It stays null until a report is prepared, and
        /// it is overwritten on each OK.
        /// </summary>
        private static SimpleMailInfo LastSendMailResult = null;
        #endregion
    }
}
