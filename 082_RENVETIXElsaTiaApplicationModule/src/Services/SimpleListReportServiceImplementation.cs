/*
 * Shows a modal list-report dialog for the given parameters. It also converts QDPX warnings into
 * list entries for such reports. InternalExecute builds the dialog and its view model, links them
 * in both directions, and wraps the dialog in a modal window titled with parameters.Title. Nothing
 * is shown when no UI service is supplied.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.SimpleListReport.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Common.SimpleListReport.Views;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
    internal class SimpleListReportServiceImplementation : SimpleListReportService
    {
        /// <summary>
        /// Maps each QDPX severity to the matching list severity: Information becomes Info, Warning
        /// becomes Warn and Error becomes Error. The warning's Title and DefaultErrorText are
        /// copied into the entry.
        /// </summary>
        internal static ListReportEntry Convert(QDPXWarning warning)
        {
            ListEntrySeverity severity;
            switch (warning.Severity)
            {
                case QDPXWarningSeverity.Information:
                    severity = ListEntrySeverity.Info;
                    break;

                case QDPXWarningSeverity.Warning:
                    severity = ListEntrySeverity.Warn;
                    break;

                case QDPXWarningSeverity.Error:
                    severity = ListEntrySeverity.Error;
                    break;

                // Any severity value outside the three named ones becomes Empty rather than
                // throwing.
                default:
                    severity = ListEntrySeverity.Empty;
                    break;
            }
            return new ListReportEntry(warning.Title, warning.DefaultErrorText, severity);
        }

        /// <inheritdoc/>
        protected override void InternalExecute(Parameters parameters)
        {
            // Without a UI service there is nothing to show the dialog on, so the call returns
            // silently.
            if (parameters.UiService == null)
            {
                return;
            }
            SimpleListReportDialog atlDlg = new SimpleListReportDialog(parameters.UiService);
            // The view model receives the dialog as its UI abstraction, so the dialog must exist
            // first. DataContext can only be assigned once the view model exists.
            var vm = new SimpleListReportViewModel(uiAbstraction: atlDlg, parameters: parameters);
            atlDlg.DataContext = vm;
            // A plain ButtonsControl with no configuration is passed, unlike the OK/Cancel view
            // model used by the bundle importer.
            var atlButtons = new ButtonsControl();
         
            var title = parameters.Title;
            var atlasDialogWindow = AtlasDialog.ModalDialog(atlDlg, title, atlButtons);
            parameters.UiService.ShowDialog(atlasDialogWindow);
        }

        /// <inheritdoc/>
        protected override ServiceMerit InternalQueryMerit(Parameters parameters) => ServiceMerit.Normal;
    }
}
