/*
 * Last page after a successful uninstall: its main action, labelled Close, closes the window, and
 * cancel is hidden.
 */
namespace RENVETIX.ElsaTia.BootstrapperApp.ViewModel
{
    public class UninstallFinishedStepViewModel : StepViewModel
    {
        public override Step StepKey { get { return Step.UninstallFinishedStep; } }

        public UninstallFinishedStepViewModel(RootViewModel root)  : base(root)
        {
            ActionName = "Close";
            IsActionAvailable = true;
            IsCancelAvailable = false;
        }
        /// <summary>
        /// Always true, so the Close action never greys out.
        /// </summary>
        protected override bool CanExecuteAction(object param)
        {
            return true;
        }
        protected override void ExecuteAction(object param)
        {
            UserInterface.Close();
        }
    }
}
