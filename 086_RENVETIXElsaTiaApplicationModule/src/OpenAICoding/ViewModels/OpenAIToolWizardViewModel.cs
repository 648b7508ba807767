/*
 * Drives the AI tool wizard window by following an AIToolWorkflow that the configuration creates.
 * The constructor builds the workflow and subscribes to its events, and StartWorkflow may ask the
 * user to confirm before starting it. On each change of the workflow's current step, the step's
 * page becomes CurrentPage, which raises PropertyChanged for the view, and the step is entered
 * with UiService. Forward confirmations are answered by the configuration's confirmation prompt.
 * When the step becomes null, OnClosed unsubscribes, stops the workflow and invokes the Close
 * callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.ViewModels
{
    /// <summary>
    /// The view model handling <see cref="OpenAIToolWizardView"/>.
    /// </summary>
    /// <remarks>
    /// Acts mainly as a state machine driven by <see cref="AIToolWorkflow"/>.
    /// Current state is handled via <see cref="CurrentPage"/>
    /// </remarks>
    public class OpenAIToolWizardViewModel : INotifyPropertyChanged, RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal.ICloseWindows
    {
        #region Fields, Parameters

        IUiService _UiService = null;
        OpenAIBasePageViewModel _CurrentPage = null;
        /// <summary>
        /// Starts as a NoOperationOpenAIToolUiService instance, so Workflow_BringToFront has an
        /// object to call even when no other service is assigned.
        /// </summary>
        internal IOpenAIToolUiService OpenAIToolUiService { get; set; } = new NoOperationOpenAIToolUiService();
        private ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal.AIToolWorkflow Workflow;
        #endregion

        #region Public Props

        public bool IsWizardInitialized { get; set; }

        public ProjectUiSession Session { get; }

        /// <summary>
        /// Read at each step change and confirmation prompt; steps entered before it is assigned
        /// receive null.
        /// </summary>
        public IUiService UiService
        {
            get => _UiService;
            set
            {
                if (!ReferenceEquals(_UiService, value))
                {
                    _UiService = value;
                }
            }
        }

        public RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal.OpenAIToolConfiguration Configuration { get; private set; } = null;

        /// <summary>
        /// A wizard page is viewed and moderated as a view model
        /// </summary>
        public OpenAIBasePageViewModel CurrentPage
        {
            get => _CurrentPage;
            // Raises PropertyChanged on every assignment, even when the same page is set again.
            set
            {
                _CurrentPage = value;
                OnPropertyChanged(nameof(CurrentPage));
            }
        }

        public UiString ToolTitle
        {
            // The constructor dereferences the configuration, so ToolTitle and IconPath never see
            // a null one.
            get => Configuration.Title;
        }

        public string IconPath
        {
            get => Configuration.IconPath;
        }

        private SelectDocumentsViewModel SelectDocumentsViewModel { get; set; } = null;

        #endregion

        #region Constructors

        public OpenAIToolWizardViewModel(RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal.OpenAIToolConfiguration configuration)
        {
            Configuration = configuration;

            Session = configuration.ProjectUiSession;

            // The workflow exists from construction on, but no step is shown until StartWorkflow
            // runs.
            SetupWorkflow();
        }
        #endregion

        #region Public Methods

        public void StartWorkflow()
        {
            if (Workflow != null)
            {
                // If start confirmation is required and the user declines, the wizard closes
                // before any page events are registered or any step is entered.
                if (Workflow.RequestStartConfirmation && !Configuration.RequestConfirmation(UiService))
                {
                    OnClosed();
                    return;
                }

                Configuration.GetSelectedScope();

                // Start registers page events and moves to the first step, which raises
                // CurrentStepChanged and so sets CurrentPage.
                Workflow.Start();
            }
        }

        void SetupWorkflow()
        {
            // Handlers are detached from a previous workflow before it is replaced, so its step
            // changes and forward requests no longer reach this view model.
            if (Workflow != null)
            {
                Workflow.CurrentStepChanged -= Workflow_CurrentStepChanged;
                Workflow.ForwardRequest -= Workflow_ForewardRequest;
            }

            Workflow = Configuration.CreateWorkflow();

            Workflow.CurrentStepChanged += Workflow_CurrentStepChanged;
            Workflow.ForwardRequest += Workflow_ForewardRequest;
            Workflow.BringToFront += Workflow_BringToFront;
        }

        private void Workflow_BringToFront(object sender, EventArgs e)
        {
            OpenAIToolUiService.BringToFront();
        }

        void Workflow_ForewardRequest(object sender, Internal.AIToolWorkflow.ForwardRequestEventArgs e)
        {
            if (e != null)
            {
                // Allow decides whether the workflow moves on; when it is false, the current step
                // stays, or the wizard closes if that step has CloseOnDisagreement.
                e.Allow = Configuration.RequestConfirmation(UiService);
            }
        }

        void Workflow_CurrentStepChanged(object sender, EventArgs e)
        {
            // A null step means a page asked to close or a declined confirmation closed the
            // wizard. OnClosed unsubscribes before calling Stop, so the null that Stop sets does
            // not come back here.
            if(Workflow.CurrentStep == null)
            {
                OnClosed();
                return;
            }
            else if(Workflow.CurrentStep.Content is OpenAIBasePageViewModel page)
            {
                CurrentPage = page;
            }

            // Steps whose content is not a page are still entered, while CurrentPage keeps showing
            // the last page.
            Workflow.CurrentStep.Enter(UiService);
        }

        /// <summary>
        /// Updates all views which get their selection from the documents/codes
        /// </summary>
        public void UpdateSelectionPage(
            List<Document> documents,
            List<DocumentGroup> documentGroups,
            List<Tag> codes,
            List<TagGroup> codeGroups,
            List<Folder> folders,
            AISourceMode selectMode)
        {
            // Only acts while the selection page is shown; otherwise the new selection is not
            // stored.
            if (CurrentPage is SelectDocumentsViewModel selectionView)
            {
                Configuration.UpdateSelection(
                    documents,
                    documentGroups,
                    codes,
                    codeGroups,
                    folders,
                    selectMode);

                // Setup runs after the configuration holds the new selection, so the page rebuilds
                // from it.
                selectionView.Setup();
            }
        }

        public void OnClosed()
        {
            // Handlers are removed before Stop, so Stop clearing the current step does not call
            // OnClosed a second time.
            if(Workflow != null)
            {
                Workflow.CurrentStepChanged -= Workflow_CurrentStepChanged;
                Workflow.ForwardRequest -= Workflow_ForewardRequest;
                Workflow.Stop();
            }

            // Close is an assignable callback; when it is unset, closing only stops the workflow.
            Close?.Invoke();
        }

        /// <summary>
        /// Returns whether the window can close safely.
        /// </summary>
        public bool OnClosing()
        {
            // With no page shown the window may always close; otherwise the page decides.
            return CurrentPage?.OnClosing() ?? true;
        }

        #endregion

        #region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler? PropertyChanged;

        protected void OnPropertyChanged(string propertyName) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        #endregion

        public Action Close { get; set; }
    }
}
