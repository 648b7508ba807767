using System.Windows.Input;

namespace RENVETIX.ElsaTia.BootstrapperApp.ViewModel
{
    /// <summary>
    /// Page where the user picks the installation folder; Next needs a folder.
    /// </summary>
    public class InstallDirectoryStepViewModel : StepViewModel
    {
        public override Step StepKey { get { return Step.InstallDirectoryStep; } }

        public InstallDirectoryStepViewModel(RootViewModel root) : base(root)
        {
            BrowseCommand = new RelayCommand(param => Browse());
        }

        /// <summary>
        /// The folder that the bundle is installed to, kept by the model.
        /// </summary>
        public string InstallDirectory
        {
            get { return RootViewModel.InstallDirectory; }
            set
            {
                RootViewModel.InstallDirectory = value;
                OnPropertyChanged("InstallDirectory");
            }
        }

        public ICommand BrowseCommand { get; }

        /// <summary>
        /// Shows the folder picker; the folder chosen there becomes the installation folder.
        /// </summary>
        private void Browse()
        {
            UserInterface.RequestInstallDirectory();
            OnPropertyChanged("InstallDirectory");
        }

        protected override bool CanProceedToNextStep(object param)
        {
            return !string.IsNullOrWhiteSpace(InstallDirectory);
        }
    }
}
