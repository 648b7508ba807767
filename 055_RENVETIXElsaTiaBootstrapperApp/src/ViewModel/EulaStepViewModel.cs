/*
 * Shows the license RTF file next to the running assembly as a wizard step and records which
 * license text the user accepted. The constructor loads the file into a FlowDocument, and moving
 * forward or running the action is allowed only once IsEulaAccepted is true. On proceeding, the
 * SHA-256 hash of the same file is stored on the root view model as the accepted version.
 * IsCurrentEulaVersion later compares a saved value against that hash.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace RENVETIX.ElsaTia.BootstrapperApp.ViewModel
{
    public class EulaStepViewModel : StepViewModel
    {
        #region Public
        #region Properties
        private bool _IsEulaAccepted;
        public override Step StepKey { get { return Step.EulaStep; } }
        public bool IsEulaAccepted
        {
            get { return _IsEulaAccepted; }
            set
            {
                // PropertyChanged fires only on a real change, so setting the same value again
                // raises nothing.
                bool notify = (_IsEulaAccepted != value);
                _IsEulaAccepted = value;
                if(notify)
                    OnPropertyChanged("IsEulaAccepted");
            }
        }

        public FlowDocument Document { get; set; }
        
        #endregion Properties

        #region Construction / initialization
        public EulaStepViewModel() { }
        
        /// <summary>
        /// Document has to exist before LoadEula runs, because LoadEula writes into it.
        /// </summary>
        public EulaStepViewModel(RootViewModel root) : base(root)
        {
            Document = new FlowDocument();
            LoadEula();
        }

        /// <summary>
        /// Used when acceptance and installing share one button: Next is disabled, and the Install
        /// action moves on through the same acceptance check.
        /// </summary>
        public void LinkForPassiveEulaAcceptance(StepViewModel step)
        {
            LinkTo(step);
            IsNextStepAvailable = false;
            IsActionAvailable = true;
            ActionName = "Install";
        }
        #endregion Construction / initialization

        #region Methods
        static private Stream OpenEula()
        {
            string codeBase = Assembly.GetExecutingAssembly().Location;
            string fullFilePath = Path.Combine(Path.GetDirectoryName(codeBase), "license.rtf");
            // FileMode.Open throws if license.rtf is missing, and the caller owns and disposes the
            // returned stream.
            return new FileStream(fullFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
        }

        public void LoadEula()
        {
            using(Stream eulaStream = OpenEula())
            {
                // The range spans the whole document, so Load replaces any content already there.
                TextRange range = new TextRange(Document.ContentStart, Document.ContentEnd);
                range.Load(eulaStream, DataFormats.Rtf);
            }
        }

        static private string _CurrentEulaVersion;
        static public string CurrentEulaVersion
        {
            get
            {
                // The hash is computed once per process and cached in the static field, so later
                // edits to the file are not seen.
                if(_CurrentEulaVersion == null)
                {
                    using (SHA256 sha = SHA256.Create())
                    {
                        using (Stream eulaStream = OpenEula())
                        {
                            // The 32 hash bytes become 64 uppercase hex digits; for example
                            // "A1-B2-..." turns into "A1B2...".
                            _CurrentEulaVersion = BitConverter.ToString(sha.ComputeHash(eulaStream)).Replace("-","");
                        }
                    }
                }
                return _CurrentEulaVersion;
            }
        }

        static public bool IsCurrentEulaVersion(string version)
        {
            if(version == null)
            {
                return false;
            }
            // Trimming and case-insensitive matching let a stored hash that is lowercase or padded
            // still count as current.
            return version.Trim().Equals(CurrentEulaVersion, StringComparison.InvariantCultureIgnoreCase);
        }
        #endregion Methods
        #endregion Public

        #region Protected
        public override bool CanProceed()
        {
            return NextStep != null && IsEulaAccepted;
        }

        public override bool CanGoBack()
        {
            return PreviousStep != null;
        }

        protected override bool CanProceedToNextStep(object param) { return IsEulaAccepted; }
        protected override void ProceedToNextStep(object param)
        {
            if (RootViewModel != null)
            {
                // The accepted version is recorded only when moving forward, before navigation
                // happens.
                RootViewModel.EulaVersion = CurrentEulaVersion;
            }
            base.ProceedToNextStep(param);
        }
        protected override bool CanExecuteAction(object param) { return CanProceedToNextStep(param); }
        protected override void ExecuteAction(object param) { ProceedToNextStep(param); }
        #endregion Protected

    }
}
