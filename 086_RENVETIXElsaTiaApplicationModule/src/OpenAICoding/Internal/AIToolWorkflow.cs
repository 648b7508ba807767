using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.ViewModels;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal
{
    /// <summary>
    /// A base model for a wizard workflow, includes all navigation and redirection within the workflow.
    /// </summary>
    /// <remarks>
    /// Workflow used as state machine within the application as well.
    /// </remarks>
    internal class AIToolWorkflow
    {
        #region Fields, Parameters
        AIToolStep _CurrentStep;
        #endregion

        #region Events

        public event EventHandler<EventArgs> CurrentStepChanged;

        public void OnCurrentStepChanged()
        {
            CurrentStepChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler<ForwardRequestEventArgs> ForwardRequest;

        public void OnForwardRequest(ForwardRequestEventArgs eventArgs)
        {
            ForwardRequest?.Invoke(this, eventArgs);
        }

        public event EventHandler<EventArgs> BringToFront;

        public void OnBringToFront(EventArgs eventArgs)
        {
            BringToFront?.Invoke(this, eventArgs);
        }

        #endregion

        #region Public Props

        public List<AIToolStep> Steps { get; set; }

        public AIToolStep CurrentStep
        {
            get => _CurrentStep;
            set
            {
                if (!ReferenceEquals(_CurrentStep, value))
                {
                    _CurrentStep = value;
                    OnCurrentStepChanged();
                }
            }
        }

        public bool RequestStartConfirmation { get; set; } = false;

        public IEnumerable<OpenAIBasePageViewModel> Pages => Steps.OfType<AIToolPageStep>().Select(s => s.Page);

        #endregion

        #region Constructors

        public AIToolWorkflow()
        {
            Steps = new List<AIToolStep>();
        }

        #endregion

        #region Public Methods

        public void AddStep(AIToolStep step)
        {
            Steps.Add(step);
        }

        public void Start()
        {
            if (Steps.Count == 0)
            {
                return;
            }
            foreach (var step in Steps)
            {
                if (step is AIToolPageStep pageStep)
                {
                    RegisterPageEvents(pageStep);
                }
            }
            Forward();
        }

        public void Stop()
        {
            foreach (var step in Steps)
            {
                if (step is AIToolPageStep pageStep)
                {
                    pageStep.Page.OnClosed();
                    DeregisterPageEvents(pageStep);
                }
            }
            CurrentStep = null;
        }

        void RegisterPageEvents(AIToolPageStep pageStep)
        {
            pageStep.Page.ForwardNavigation += Page_ForwardNavigation;
            pageStep.Page.BackNavigation += Page_BackNavigation;
            pageStep.Page.CloseNavigation += Page_CloseNavigation;
            pageStep.Page.BringToFront += Page_BringToFront;
        }

        void DeregisterPageEvents(AIToolPageStep pageStep)
        {
            pageStep.Page.ForwardNavigation -= Page_ForwardNavigation;
            pageStep.Page.BackNavigation -= Page_BackNavigation;
            pageStep.Page.CloseNavigation -= Page_CloseNavigation;
            pageStep.Page.BringToFront -= Page_BringToFront;
        }

        private void Page_CloseNavigation(object sender, OpenAINavigationArgs e)
        {
           // A null step makes the view model close the window.
           CurrentStep = null;
        }

        private void Page_BackNavigation(object sender, OpenAINavigationArgs e)
        {
            Back();
        }

        private void Page_ForwardNavigation(object sender, OpenAINavigationArgs e)
        {
            if (CurrentStep == null)
            {
                return;
            }

            // Only steps that ask for confirmation go through the ForwardRequest handlers; the
            // others advance at once.
            if (CurrentStep.RequestForwardConfirmation)
            {
                ConfirmedForward();
                return;
            }
            Forward();
        }

        private void Page_BringToFront(object sender, OpenAINavigationArgs e)
        {
            OnBringToFront(EventArgs.Empty);
        }

        /// <summary>
        /// Advances in current step, if current step requires a confirmation, any
        /// class subscribed to <see cref="ForwardRequest"/> will be invoked.
        /// If the args received in <see cref="ForwardRequest"/> have
        /// <see cref="ForwardRequestEventArgs.Allow"/> as true, the <see cref="CurrentStep"/>
        /// will be advanced like <see cref="Forward"/>. Otherwise, will remain in the same step.
        /// </summary>
        void ConfirmedForward()
        {
            ForwardRequestEventArgs eventArgs = new ForwardRequestEventArgs();

            OnForwardRequest(eventArgs);

            // Allow defaults to true, so with no subscriber the step still advances.
            if (eventArgs.Allow)
            {
                Forward();
            }
            else if (CurrentStep != null && CurrentStep.CloseOnDisagreement)
            {
                CurrentStep = null;
            }
        }

        /// <summary>
        /// Advances in current step to next one, until entering the last page.
        /// Sets <see cref="AIToolStep.RequestForwardConfirmation"/> to false.
        /// </summary>
        public void Forward()
        {
            int index = 0;
            if (CurrentStep != null)
            {
                // Clearing the flag means a confirmed step moves on without asking again until
                // Back sets it once more.
                CurrentStep.RequestForwardConfirmation = false;
                int currentStepIdx = Steps.IndexOf(CurrentStep);
                if (currentStepIdx >= 0)
                {
                    // Clamped to the last index, so moving forward from the last step keeps it
                    // there and raises no change event.
                    index = (currentStepIdx + 1).AtMost(Steps.Count - 1);
                }
            }

            // With no current step, or one no longer in the list, this restarts at the first step;
            // an empty list throws here.
            CurrentStep = Steps[index];
        }

        /// <summary>
        /// Retrocedes to previous step, if any, until arriving to the first page.
        /// Sets the <see cref="SelectDocumentsViewModel"/> <see cref="AIToolStep.RequestForwardConfirmation"/> to true.
        /// </summary>
        public void Back()
        {
            if (CurrentStep == null)
            {
                return;
            }

            var selectPageStep = Steps.FirstOrDefault(s => s.Content is SelectDocumentsViewModel);
            if (selectPageStep != null)
            {
                // Going back arms confirmation on the selection step, so leaving it again after a
                // change asks the user first.
                selectPageStep.RequestForwardConfirmation = true;
            }

            var previousStep = PreviousStep;
            if (previousStep != null && previousStep.SkipBackNavigation)
            {
                // The field is set directly to skip the change event for steps passed over; only
                // the step finally reached is announced.
                _CurrentStep = previousStep;
                // Recurses until it reaches a step without SkipBackNavigation or runs out of
                // steps; in the latter case the wizard closes.
                Back();
            }
            else
            {
                CurrentStep = previousStep;
            }
        }
        #endregion

        #region Private Properties

        AIToolStep PreviousStep
        {
            get
            {
                if (CurrentStep == null)
                {
                    return null;
                }

                int index = Steps.IndexOf(CurrentStep);
                // The first step has no predecessor, so going back from it ends the workflow with
                // a null step.
                if (index > 0)
                {
                    int previousIndex = index - 1;
                    return Steps[previousIndex];
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion

        #region Public Classes

        /// <summary>
        /// Args to detect if a forward movement in the workflow should be confirmed.
        /// </summary>
        public class ForwardRequestEventArgs : EventArgs
        {
            /// <summary>
            /// If true, the forward movement in the workflow is allowed.
            /// </summary>
            public bool Allow { get; set; } = true;
        }
        #endregion
    }
}
