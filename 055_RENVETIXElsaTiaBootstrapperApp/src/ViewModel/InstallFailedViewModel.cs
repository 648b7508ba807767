namespace RENVETIX.ElsaTia.BootstrapperApp.ViewModel
{
    /// <summary>
    /// Final page after an install that failed or was cancelled. The view tells which through
    /// HasFailed and HasBeenCanceled; the action button closes the UI.
    /// </summary>
    public class InstallFailedViewModel : StepViewModel
    {
        private bool _HasFailed;
        private bool _HasBeenCanceled;

        public override Step StepKey { get { return Step.InstallFailedStep; } }

        public InstallFailedViewModel(RootViewModel root) : base(root)
        {
            ActionName = "Close";
            IsActionAvailable = true;
            IsCancelAvailable = false;
        }

        public bool HasFailed
        {
            get { return _HasFailed; }
            set
            {
                var changed = _HasFailed != value;
                _HasFailed = value;
                if (changed)
                    OnPropertyChanged("HasFailed");
            }
        }

        public bool HasBeenCanceled
        {
            get { return _HasBeenCanceled; }
            set
            {
                var changed = _HasBeenCanceled != value;
                _HasBeenCanceled = value;
                if (changed)
                    OnPropertyChanged("HasBeenCanceled");
            }
        }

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
