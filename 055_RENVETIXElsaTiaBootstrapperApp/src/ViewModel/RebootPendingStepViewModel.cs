namespace RENVETIX.ElsaTia.BootstrapperApp.ViewModel
{
    /// <summary>
    /// Final page when the install needs the computer to restart. The action asks for the restart
    /// when the setup ends; close leaves it to the user.
    /// </summary>
    public class RebootPendingStepViewModel : StepViewModel
    {
        public override Step StepKey { get { return Step.RebootPendingStep; } }

        public RebootPendingStepViewModel(RootViewModel root) : base(root)
        {
            ActionName = "Restart";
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
            // The shutdown answer asks the engine for the restart.
            RootViewModel.RestartOnExit = UserInterface.RequestRestart("Setup");
            UserInterface.Close();
        }
    }
}
