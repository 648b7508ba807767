/*
 * Opening page of the install path. It enables only the Next command and holds a reboot-required
 * flag that raises change notices for binding.
 */
namespace RENVETIX.ElsaTia.BootstrapperApp.ViewModel
{
    public class WelcomeStepViewModel : StepViewModel
    {
        private bool _IsRebootRequired;

        public override Step StepKey { get { return Step.WelcomeStep; } }

        public bool IsRebootRequired
        {
            get { return _IsRebootRequired; }
            set
            {
                var changed = _IsRebootRequired != value;
                _IsRebootRequired = value;
                if (changed)
                    OnPropertyChanged("IsRebootRequired");

            }
        }

        public WelcomeStepViewModel() { }
        public WelcomeStepViewModel(RootViewModel root) : base(root) { }

        /// <summary>
        /// Same test as the base: true only when a next step has been linked.
        /// </summary>
        public override bool CanProceed()
        {
            return NextStep != null;
        }

        public override bool CanGoBack()
        {
            return PreviousStep != null;
        }

        /// <summary>
        /// Replaces the base default of false, so Next is clickable even before LinkTo. If no step
        /// was linked, ProceedToNextStep then sets the current page to null.
        /// </summary>
        protected override bool CanProceedToNextStep(object param)
        {
            return true;
        }
    }
}
