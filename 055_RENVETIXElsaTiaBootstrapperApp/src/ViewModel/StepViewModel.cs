/*
 * Base for every wizard page. Each step links to the step before and after it and exposes relay
 * commands for next, back, the main action, repair, cancel and close. It also raises change
 * notices for the flags that show or hide those buttons. Pages change by assigning
 * RootViewModel.CurrentStepViewModel. Subclasses supply the step key and override the
 * CanExecute/Execute pairs. Repair is handled entirely here: it plans a repair, skips one package,
 * then shows the progress page and applies the plan.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System;
using System.Windows;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.BootstrapperApp.ViewModel
{
    public abstract class StepViewModel : PropertyNotifyBase
    {
        private bool _IsNextStepAvailable;
        private bool _IsPreviousStepAvailable;
        private bool _IsActionAvailable;
        private bool _IsRepairActionAvailable;
        private bool _IsCancelAvailable;
        private bool _IsCloseAvailable;
        private bool _IsEnabled;


        /// <summary>
        /// Leaves RootViewModel and every command property null.
        /// </summary>
        public StepViewModel() { }
        public StepViewModel(RootViewModel root)
        {
            this.RootViewModel = root;
            // The command setters are private, so this is the only place the commands are
            // assigned, once per step.
            this.InitalizeCommands();
            // Defaults are cancel shown and close and repair hidden. Subclass constructors change
            // them after base(root) returns.
            IsCancelAvailable = true;
            IsCloseAvailable = false;
            IsRepairActionAvailable = false;
        }


        /// <summary>
        /// Each concrete step returns its own Step value here.
        /// </summary>
        public abstract Step StepKey { get; }
        public string BundleName => RootViewModel.BundleName;

        public StepViewModel NextStep { get; set; }
        public StepViewModel PreviousStep { get; set; }

        public RootViewModel RootViewModel { get; }

        public Version Version => RootViewModel.Version;
        public string VersionString => this.Version.ToString(3);

        public WixBA Application => RootViewModel.Application;
        protected UserInterfaceProvider UserInterface => RootViewModel.UserInterface;


        /// <summary>
        /// Sets both sides of the link and both button flags in one call, so a.LinkTo(b);
        /// b.LinkTo(c) gives the chain a↔b↔c. Any earlier PreviousStep on the target is
        /// overwritten.
        /// </summary>
        public void LinkTo(StepViewModel step)
        {
            NextStep = step;
            step.PreviousStep = this;
            IsNextStepAvailable = true;
            step.IsPreviousStepAvailable = true;
        }
        /// <summary>
        /// Unlike LinkTo, this sets only this side and keeps the first predecessor: once
        /// PreviousStep is set, later calls are ignored.
        /// </summary>
        protected void LinkFrom(StepViewModel step)
        {
            if (PreviousStep != null)
                return;
            PreviousStep = step;
            IsPreviousStepAvailable = true;
        }

        /// <summary>
        /// These report only whether a link exists. They are separate from the command predicates
        /// below, which decide whether the buttons are clickable.
        /// </summary>
        public virtual bool CanProceed() => NextStep != null;
        public virtual bool CanGoBack() => PreviousStep != null;

        /// <summary>
        /// False unless a subclass overrides it.
        /// </summary>
        internal virtual bool CanInstall() => false;


        #region Commmands
        public string ActionName { get; set; }

        public ICommand Action { get; private set; }
        public ICommand RepairCommand { get; private set; }
        public ICommand CancelActionCommand { get; private set; }
        public ICommand CloseCommand { get; private set; }
        public ICommand NextStepCommand { get; private set; }
        public ICommand BackStepCommand { get; private set; }

        /// <summary>
        /// Each flag setter raises PropertyChanged only when the value really changes, so assigning
        /// the same value again refreshes no binding.
        /// </summary>
        public bool IsNextStepAvailable
        {
            get { return _IsNextStepAvailable; }
            set
            {
                var changed = _IsNextStepAvailable != value;
                _IsNextStepAvailable = value;
                if (changed)
                    OnPropertyChanged("IsNextStepAvailable");
            }
        }

        public bool IsPreviousStepAvailable
        {
            get { return _IsPreviousStepAvailable; }
            set
            {
                var changed = _IsPreviousStepAvailable != value;
                _IsPreviousStepAvailable = value;
                if (changed)
                    OnPropertyChanged("IsPreviousStepAvailable");
            }
        }
        public bool IsActionAvailable
        {
            get { return _IsActionAvailable; }
            set
            {
                var changed = _IsActionAvailable != value;
                _IsActionAvailable = value;
                if (changed)
                    OnPropertyChanged("IsActionAvailable");
            }
        }
        public bool IsRepairActionAvailable
        {
            get { return _IsRepairActionAvailable; }
            set
            {
                var changed = _IsRepairActionAvailable != value;
                _IsRepairActionAvailable = value;
                if (changed)
                    OnPropertyChanged("IsRepairActionAvailable");
            }
        }

        /// <summary>
        /// The override in this document calls base first and then detaches its engine handlers.
        /// </summary>
        internal virtual void AbadonCurrentStep()
        {
            IsEnabled = false;
        }

        public bool IsCancelAvailable
        {
            get { return _IsCancelAvailable; }
            set
            {
                var changed = _IsCancelAvailable != value;
                _IsCancelAvailable = value;
                if (changed)
                    OnPropertyChanged("IsCancelAvailable");
            }
        }

        /// <summary>
        /// The override in this document calls base first and then attaches its engine handlers.
        /// </summary>
        internal virtual void BecomeCurrentStep()
        {
            IsEnabled = true;
        }

        public bool IsCloseAvailable
        {
            get { return _IsCloseAvailable; }
            set
            {
                var changed = _IsCloseAvailable != value;
                _IsCloseAvailable = value;
                if (changed)
                    OnPropertyChanged("IsCloseAvailable");
            }
        }
        public bool IsEnabled
        {
            get { return _IsEnabled; }
            set
            {
                var changed = _IsEnabled != value;
                _IsEnabled = value;
                if (changed)
                    OnPropertyChanged("IsEnabled");
            }
        }
        #endregion //Commmands

        #region Command methods
        private void InitalizeCommands()
        {
            // The lambdas call the virtual methods at execution time, so subclass overrides take
            // effect even though the commands are built in the base constructor.
            Action = new RelayCommand((param) => ExecuteAction(param), (param) => CanExecuteAction(param));
            CancelActionCommand = new RelayCommand((param) => ExecuteCancelAction(param), (param) => CanExecuteCancelAction(param));
            CloseCommand = new RelayCommand((param) => ExecuteCloseAction(param), (param) => CanExecuteCloseAction(param));
            RepairCommand = new RelayCommand((param) => ExecuteRepair(param), (param) => CanExecuteRepair(param));
            NextStepCommand = new RelayCommand((param) => ProceedToNextStep(param), (param) => CanProceedToNextStep(param));
            BackStepCommand = new RelayCommand((param) => GoBackToPreviousStep(param), (param) => CanGoBackToPreviousStep(param));

        }
        private void ExecuteCloseAction(object param)
        {
            UserInterface.Close();
        }
        private bool CanExecuteCloseAction(object param)
        {
            return true;
        }

        protected virtual bool CanGoBackToPreviousStep(object param)
        {
            return true;
        }
        /// <summary>
        /// If no predecessor was linked, this sets the current page to null.
        /// </summary>
        protected void GoBackToPreviousStep(object param)
        {
            this.RootViewModel.CurrentStepViewModel = PreviousStep;
        }
        protected virtual void ProceedToNextStep(object param)
        {
            this.RootViewModel.CurrentStepViewModel = NextStep;
        }
        /// <summary>
        /// Next is disabled by default even when NextStep is set. A page opts in by overriding
        /// this, as WelcomeStepViewModel does.
        /// </summary>
        protected virtual bool CanProceedToNextStep(object param)
        {
            return false;
        }


        protected virtual bool CanExecuteCancelAction(object param)
        {
            return true;
        }
        protected virtual void ExecuteCancelAction(object param)
        {
            this.RootViewModel.CancelAndExit();
        }


        /// <summary>
        /// The main action is disabled and does nothing unless a subclass overrides this pair.
        /// </summary>
        protected virtual bool CanExecuteAction(object param) => false;
        protected virtual void ExecuteAction(object param) { }

        private bool CanExecuteRepair(object param)
        {
            // Repair is clickable only while detection reports the bundle as present.
            return this.RootViewModel.DetectState == DetectionState.Present;
        }
        private void ExecuteRepair(object param)
        {
            // Both handlers are attached before Plan so the plan callbacks are caught. They are
            // removed again in the PlanComplete handler.
            this.Application.PlanPackageBegin += Application_PlanRepairPackageBegin;
            this.Application.PlanComplete += Application_PlanRepairComplete;
            WixBA.Plan(LaunchAction.Repair);
        }
        private void Application_PlanRepairPackageBegin(object sender, PlanPackageBeginEventArgs e)
        {
            // Sets no requested state for this one package during repair planning. Every other
            // package keeps the state the engine proposed.
            if (e.PackageId == "NetFx48Web")
                e.State = RequestState.None;
        }
        private void Application_PlanRepairComplete(object sender, PlanCompleteEventArgs e)
        {
            // Detaching first keeps later plans, such as an uninstall, from running the repair
            // handlers.
            Application.PlanComplete -= Application_PlanRepairComplete;
            Application.PlanPackageBegin -= Application_PlanRepairPackageBegin;

            // The progress page is made current before Apply starts executing the plan against the
            // window handle.
            RootViewModel.CurrentStepViewModel = RootViewModel.InstallationProgressStepViewModel;
            WixBA.Model.Engine.Apply(RootViewModel.ViewWindowHandle);
        }
        #endregion //Command methods
    }
}
