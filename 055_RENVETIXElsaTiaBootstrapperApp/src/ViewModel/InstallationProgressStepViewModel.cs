using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace RENVETIX.ElsaTia.BootstrapperApp.ViewModel
{
    /// <summary>
    /// Shows install (and repair) progress. The ApplyComplete and ExecuteProgress handlers are
    /// attached only while this page is current and removed when it is left.
    /// </summary>
    public class InstallationProgressStepViewModel : StepViewModel
    {
        public override Step StepKey { get { return Step.InstallationProgressStep; } }

        public InstallationProgressStepViewModel(RootViewModel root) : base(root) { }

        #region Methods
        /// <summary>
        /// <see cref="StepViewModel.BecomeCurrentStep"/>
        /// </summary>
        internal override void BecomeCurrentStep()
        {
            base.BecomeCurrentStep();
            Application.ApplyComplete += Application_ApplyComplete;
            Application.ExecuteProgress += Application_ExecuteProgress;
        }

        /// <summary>
        /// <see cref="StepViewModel.AbadonCurrentStep"/>
        /// </summary>
        internal override void AbadonCurrentStep()
        {
            base.AbadonCurrentStep();
            Application.ApplyComplete -= Application_ApplyComplete;
            Application.ExecuteProgress -= Application_ExecuteProgress;
        }
        private void Application_ExecuteProgress(object sender, ExecuteProgressEventArgs e)
        {
            this.ProgressText = RootViewModel.GetPackageName(e.PackageId);
            this.ProgressValue = e.OverallPercentage;

            if (WixBA.Model.Command.Display == Display.Embedded)
            {
                WixBA.Model.Engine.SendEmbeddedProgress(e.ProgressPercentage, this.ProgressValue);
            }

            // Answering Cancel is how a cancel request reaches the engine.
            e.Result = RootViewModel.Canceled ? Result.Cancel : Result.Ok;
        }
        private void Application_ApplyComplete(object sender, ApplyCompleteEventArgs e)
        {
            WixBA.Model.Result = e.Status;

            RootViewModel.InstallState = (Hresult.Succeeded(e.Status)) ? InstallationState.Applied : InstallationState.Failed;

            if (InstallationState.Applied == RootViewModel.InstallState)
            {
                if (RootViewModel.AlwaysLaunchApplication)
                    RootViewModel.LaunchApplication();

                if (Display.Full != UserInterface.DisplayLevel) // just exit if the UI was not active for any reason
                    Application.Engine.Quit(WixBA.Model.Result);
                else
                    RootViewModel.CurrentStepViewModel = RootViewModel.RestartRequired
                        ? (StepViewModel)RootViewModel.RebootPendingStepViewModel
                        : RootViewModel.InstallFinishedStepViewModel;
            }
            else
            {
                if (Display.Full != UserInterface.DisplayLevel)
                    Application.Engine.Quit(e.Status);
                else
                {
                    if (RootViewModel.Canceled)
                        RootViewModel.InstallFailedViewModel.HasBeenCanceled = true;
                    else
                        RootViewModel.InstallFailedViewModel.HasFailed = true;

                    RootViewModel.CurrentStepViewModel = RootViewModel.InstallFailedViewModel;
                }
            }
        }
        #endregion //Methods

        #region Properties
        private int _ProgressValue;
        private string _ProgressText;

        public int ProgressValue
        {
            get { return _ProgressValue; }
            set
            {
                var changed = _ProgressValue != value;
                _ProgressValue = value;
                if (changed)
                    OnPropertyChanged("ProgressValue");
            }
        }
        public string ProgressText
        {
            get { return _ProgressText; }
            set
            {
                var changed = _ProgressText != value;
                _ProgressText = value;
                if (changed)
                    OnPropertyChanged("ProgressText");
            }
        }
        #endregion //Properties

        #region Commands
        /// <summary>
        /// Only raises the flag; the engine stops at its next progress report.
        /// </summary>
        protected override void ExecuteCancelAction(object param)
        {
            this.RootViewModel.Canceled = true;
        }
        protected override bool CanExecuteCancelAction(object param)
        {
            return !RootViewModel.Canceled;
        }
        #endregion //Commands
    }
}
