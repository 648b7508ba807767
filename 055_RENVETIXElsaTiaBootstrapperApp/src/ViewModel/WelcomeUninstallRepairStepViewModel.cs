/*
 * Opening page when the bundle is already installed. It offers Uninstall as the main action and
 * the base class's Repair as a second action. Uninstall asks the engine to plan. When planning
 * completes, the uninstall progress page becomes current and the plan is applied.
 */
using Microsoft.Tools.WindowsInstallerXml;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace RENVETIX.ElsaTia.BootstrapperApp.ViewModel
{
    public class WelcomeUninstallRepairStepViewModel : StepViewModel
    {
        public WelcomeUninstallRepairStepViewModel() { }
        public WelcomeUninstallRepairStepViewModel(RootViewModel root) : base(root)
        {
            ActionName = "Uninstall";
            IsActionAvailable = true;
            IsRepairActionAvailable = true;
        }


        public override Step StepKey { get { return Step.WelcomeUninstallRepairStep; } }


        /// <summary>
        /// Uninstall requires detection to report the bundle present, the same condition the base
        /// uses for Repair.
        /// </summary>
        protected override bool CanExecuteAction(object param)
        {
            return this.RootViewModel.DetectState == DetectionState.Present;
        }
        protected override void ExecuteAction(object param)
        {
            // The handler is attached before Plan is called so the PlanComplete event is not
            // missed.
            Application.PlanComplete += Application_PlanComplete;
            WixBA.Plan(LaunchAction.Uninstall);
        }
        private void Application_PlanComplete(object sender, PlanCompleteEventArgs e)
        {
            // The progress page becomes current before Apply runs, the same order the base repair
            // path uses.
            RootViewModel.CurrentStepViewModel = RootViewModel.UninstallProgressStepViewModel;
            WixBA.Model.Engine.Apply(RootViewModel.ViewWindowHandle);
        }
    }
}
