using Microsoft.Tools.WindowsInstallerXml;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace RENVETIX.ElsaTia.BootstrapperApp.ViewModel
{
    /// <summary>
    /// Shows uninstall progress. The ApplyComplete, ExecuteProgress and Error handlers are attached
    /// only while this page is current and removed when it is left.
    /// </summary>
    public class UninstallProgressStepViewModel : StepViewModel
    {
        public override Step StepKey { get { return Step.UninstallProgressStep; } }

        public UninstallProgressStepViewModel() { }
        public UninstallProgressStepViewModel(RootViewModel root) : base(root) { }


        #region Methods
        /// <summary>
        /// <see cref="StepViewModel.BecomeCurrentStep"/>
        /// </summary>
        internal override void BecomeCurrentStep()
        {
            base.BecomeCurrentStep();
            Application.ApplyComplete += Application_ApplyComplete;
            Application.ExecuteProgress += Application_ExecuteProgress;
            WixBA.Model.Bootstrapper.Error += ExecuteError;
        }

        /// <summary>
        /// <see cref="StepViewModel.AbadonCurrentStep"/>
        /// </summary>
        internal override void AbadonCurrentStep()
        {
            base.AbadonCurrentStep();
            Application.ApplyComplete -= Application_ApplyComplete;
            Application.ExecuteProgress -= Application_ExecuteProgress;
            WixBA.Model.Bootstrapper.Error -= ExecuteError;
        }
        private void ExecuteError(object sender, ErrorEventArgs e)
        {
            // The lock keeps the Canceled check and its update together when several error
            // callbacks arrive.
            lock (this)
            {
                // Once cancelled, later errors show no message and are answered with Cancel.
                if (!RootViewModel.Canceled)
                {
                    // Restoring PreApplyState marks this as a cancel, and
                    // Application_ApplyComplete checks that marker to skip its own
                    // success-or-failure decision.
                    if (RootViewModel.InstallState == InstallationState.Applying && 1602 == e.ErrorCode) // if this is a user cancel the install, then remember that state during the rollback
                    {
                        RootViewModel.InstallState = RootViewModel.PreApplyState;
                        RootViewModel.Canceled = true;
                    }
                    else
                    {
                        UserInterface.ShowErrorMessage(e);
                    }
                }
                else
                    e.Result = Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Result.Cancel;
            }

            RootViewModel.UninstallFailedViewModel.HasFailed = !RootViewModel.Canceled; // show the failure page if it was not cancelled and the user clicked OK on the error message
            RootViewModel.UninstallFailedViewModel.HasBeenCanceled = RootViewModel.Canceled; // show the cancelled message if the install was cancelled
            RootViewModel.CurrentStepViewModel = RootViewModel.UninstallFailedViewModel;

            if (!UserInterface.IsPassive)
                RootViewModel.CurrentStepViewModel.CloseCommand.Execute(null);     // send the Close command to allow completion for all these methods
        }
        private void Application_ExecuteProgress(object sender, ExecuteProgressEventArgs e)
        {
            string packageId = e.PackageId;
            this.ProgressText = RootViewModel.GetPackageName(packageId);  // just display the package name, not the change description

            // The bar shows the overall percentage, not the current package's. The embedded UI
            // receives both.
            this.ProgressValue = e.OverallPercentage;

            // Send progress to the embedded UI (usually HTML/Javascript that will display the current progress)
            if (WixBA.Model.Command.Display == Display.Embedded)
            {
                WixBA.Model.Engine.SendEmbeddedProgress(e.ProgressPercentage, this.ProgressValue);
            }

            // Answering Cancel on each progress callback is how a cancel request reaches the
            // engine, since ExecuteCancelAction only sets the flag.
            e.Result = RootViewModel.Canceled ? Result.Cancel : Result.Ok;
        }
        private void Application_ApplyComplete(object sender, ApplyCompleteEventArgs e)
        {
            // Kept so the status can later be passed to Engine.Quit.
            WixBA.Model.Result = e.Status;

            if (RootViewModel.InstallState != RootViewModel.PreApplyState) // if we did not set the state to Cancelled in the Progress callback, then determine success or failure based upon our expectations
                RootViewModel.InstallState = (Hresult.Succeeded(e.Status)) ? InstallationState.Applied : InstallationState.Failed;

            if (InstallationState.Applied == RootViewModel.InstallState) // the install succeeded
            {
                if (Display.Full != UserInterface.DisplayLevel) // just exit if the UI was not active for any reason
                    Application.Engine.Quit(WixBA.Model.Result);  // auto-close!

                else    // show the restart notice and let the user close the dialog
                    RootViewModel.CurrentStepViewModel = RootViewModel.UninstallFinishedStepViewModel;
            }
            else if (InstallationState.Failed == RootViewModel.InstallState) // the install failed
            {
                if (Display.Full != UserInterface.DisplayLevel) // just exit if the UI was not active for any reason
                    Application.Engine.Quit(e.Status);  // auto-close!

                else    // show the failure and let the user close the dialog
                {
                    // We may have closed without the cancel usercontrol OnLoad
                    if (RootViewModel.Canceled)
                        RootViewModel.UninstallFailedViewModel.HasBeenCanceled = true;

                    else
                        RootViewModel.UninstallFailedViewModel.HasFailed = true;

                    RootViewModel.CurrentStepViewModel = RootViewModel.UninstallFailedViewModel;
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
        /// Only raises the flag, and the engine stops at its next callback. The flag also disables
        /// the command, so cancel cannot be sent twice.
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
