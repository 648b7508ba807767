using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace RENVETIX.ElsaTia.BootstrapperApp.ViewModel
{
    /// <summary>
    /// Last page before installing. Its action plans the install and, once the plan is complete,
    /// shows the progress page and applies it. Without the full UI the install starts as soon as
    /// this page becomes current.
    /// </summary>
    public class ReadyToInstallStepViewModel : StepViewModel
    {
        public override Step StepKey { get { return Step.ReadyToInstallStep; } }

        public ReadyToInstallStepViewModel(RootViewModel root) : base(root)
        {
            ActionName = "Install";
            IsActionAvailable = true;
        }

        internal override bool CanInstall() => true;

        internal override void BecomeCurrentStep()
        {
            base.BecomeCurrentStep();
            if (UserInterface != null && UserInterface.DisplayLevel != Display.Full)
                ExecuteAction(null);
        }

        protected override bool CanExecuteAction(object param)
        {
            return RootViewModel.InstallState == InstallationState.Waiting;
        }
        protected override void ExecuteAction(object param)
        {
            // Apply waits for PlanComplete, because it needs a finished plan.
            Application.PlanComplete += Application_PlanComplete;
            WixBA.Plan(LaunchAction.Install);
        }
        private void Application_PlanComplete(object sender, PlanCompleteEventArgs e)
        {
            Application.PlanComplete -= Application_PlanComplete;
            if (Hresult.Succeeded(e.Status))
            {
                RootViewModel.PreApplyState = RootViewModel.InstallState;
                RootViewModel.InstallState = InstallationState.Applying;
                RootViewModel.CurrentStepViewModel = RootViewModel.InstallationProgressStepViewModel;
                WixBA.Model.Engine.Apply(RootViewModel.ViewWindowHandle);
            }
            else
            {
                RootViewModel.InstallState = InstallationState.Failed;
                RootViewModel.InstallFailedViewModel.HasFailed = true;
                RootViewModel.CurrentStepViewModel = RootViewModel.InstallFailedViewModel;
            }
        }
    }
}
