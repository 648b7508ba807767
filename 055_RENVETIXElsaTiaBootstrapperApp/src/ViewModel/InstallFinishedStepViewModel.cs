namespace RENVETIX.ElsaTia.BootstrapperApp.ViewModel
{
    /// <summary>
    /// Final page after a successful install or repair. The action button starts the installed
    /// program and closes the UI; close alone is offered too, and cancel is hidden.
    /// </summary>
    public class InstallFinishedStepViewModel : StepViewModel
    {
        public override Step StepKey { get { return Step.InstallFinishedStep; } }

        public InstallFinishedStepViewModel(RootViewModel root) : base(root)
        {
            ActionName = "Launch";
            IsActionAvailable = true;
            IsCloseAvailable = true;
            IsCancelAvailable = false;
        }

        protected override bool CanExecuteAction(object param)
        {
            return true;
        }
        protected override void ExecuteAction(object param)
        {
            RootViewModel.LaunchApplication();
            UserInterface.Close();
        }
    }
}
