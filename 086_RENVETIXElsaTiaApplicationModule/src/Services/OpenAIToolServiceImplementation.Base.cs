namespace RENVETIX.ElsaTia.ApplicationModules.Tools.Services
{
    using System.Windows;
    using System.Windows.Threading;

    using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
    using RENVETIX.ElsaTia.ApplicationModules.Common.OpenAI;
    using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.Views;
    using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding;
    using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;
    using RENVETIX.ElsaTia.Common.Services;
    using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
    using RENVETIX.ElsaTia.UI;
    using RENVETIX.ElsaTia.UI.Controls.TextEditor;
    using RENVETIX.ElsaTia.UI.Services;

    /// <summary>
    /// Shared launch logic for the AI tool services: each instance keeps at most one open wizard
    /// and reuses it on later calls. InternalQueryMerit reports Disabled when the AI-disabled
    /// dialog was shown. InternalExecute first stops in restricted mode, then reloads an existing
    /// wizard, and only otherwise builds a configuration from the subclass, records its telemetry
    /// key and opens a new floating wizard. The wizard's Unloaded handler clears the stored
    /// reference, so the next call opens a fresh window.
    /// </summary>
    internal abstract class OpenAIToolServiceImplementation<T> : OpenAIToolService<T>
    where T : AIToolStrategy
    {
        /// <summary>
        /// Set in InternalExecute and cleared by Wizard_Unloaded; while set, new requests refresh
        /// this wizard instead of opening another.
        /// </summary>
        protected OpenAIToolWizard ExistingWizard;

        protected OpenAIToolServiceImplementation(ProjectUiSession session) : base(session)
        {
        }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // The helper both checks and shows the dialog, so asking for merit can itself show a
            // dialog to the user.
            var disabledDialogShown = AIHelper.CheckAndShowAIFeaturesDisabledDialog(this.Session);
            if (disabledDialogShown)
            {
                return new ServiceMerit(ServiceMerit.MeritEnum.Disabled);
            }

            return new ServiceMerit(ServiceMerit.MeritEnum.Good);
        }

        protected override void InternalExecute(Parameters parameters)
        {
            // Restricted mode is checked before the wizard reuse, so even an open wizard is not
            // reloaded while the license is restricted.
            if (this.Session.ApplicationSession.License.IsInRestrictedMode)
            {
                AIHelper.ShowRestrictedModeDialog(this.Service);
                return;
            }

            if (this.ExistingWizard != null)
            {
                // Reusing the wizard passes in the new selection; no new configuration is built
                // and no telemetry event is sent.
                ReloadAndActivate(this.ExistingWizard, parameters);
                return;
            }

            var configuration = CreateConfiguration(parameters);
            ITelemetry.TrackEvent(configuration.TelemetryKey);
            this.ExistingWizard = this.CreateWizard(configuration, parameters.Owner);
            // StartWorkflow is queued on the current dispatcher, so it runs after this call
            // returns and the floating window is open.
            Dispatcher.CurrentDispatcher.InvokeAsync(this.ExistingWizard.StartWorkflow);
        }

        protected abstract OpenAIToolConfiguration CreateConfiguration(Parameters parameters);

        protected virtual OpenAIToolWizard CreateWizard(OpenAIToolConfiguration configuration, Window owner)
        {
            var wizard = new OpenAIToolWizard(configuration);
            // The Unloaded subscription is what clears ExistingWizard; without it, every later
            // call would try to reload a closed window.
            wizard.Unloaded += this.Wizard_Unloaded;
            wizard.Name = configuration.ToolName;
            var wnd = this.Service.OpenFloatingWindow(wizard, this.Session, owner);

            // Make sure to use the floating window service to display new quotations
            IUiService uiService = null;
            // Quotations opened from the wizard use the floating window's own UI service when it
            // has one, otherwise the main window's.
            if (wnd is IUiServiceProvider provider)
            {
                uiService = provider.UiService;
            }
            else
            {
                uiService = this.Session.MainWindow.UiService;
            }

            TextEditorControl.SetTextEditorHostWindow(wnd, new TextEditorHostWindow(this.Session, uiService, wnd));
            return wizard;
        }

        private void Wizard_Unloaded(object sender, RoutedEventArgs e)
        {
            if (sender is OpenAIToolWizard existingWizard)
            {
                // The reference is cleared only when the unloaded wizard is the stored instance,
                // so an older wizard unloading cannot drop a newer one.
                if (this.ExistingWizard == existingWizard && this.ExistingWizard.Name == existingWizard.Name)
                {
                    this.ExistingWizard = null;
                }
            }
        }

        protected static void ReloadAndActivate(OpenAIToolWizard wizard, Parameters parameters)
        {
            // The wizard takes the same selection fields the configurations are built from, plus
            // the selection mode.
            wizard.ReloadCurrentPage(parameters.Documents, parameters.DocumentGroups, parameters.Codes, parameters.CodeGroups, parameters.Folders, parameters.SelectionMode);
            wizard.ActivateWindow();
        }
    }
}
