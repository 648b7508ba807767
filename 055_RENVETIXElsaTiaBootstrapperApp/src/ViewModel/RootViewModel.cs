/*
 * Acts as the root view model of a WiX managed bootstrapper UI. It reads the bundle manifest
 * shipped beside the assembly, creates every wizard step view model and subscribes to the engine's
 * detect, restart and shutdown events. Detection callbacks fill the package state maps and set
 * DetectState, Downgrade and RestartRequired. DetectComplete then checks the bundle conditions,
 * applies command-line overrides, links the install step chain, and either picks the first step or
 * quits. Uninstall runs and resumed runs plan at once, and one-shot PlanComplete handlers detach
 * themselves before calling Apply; every step change goes through CurrentStepViewModel, which
 * notifies the outgoing and incoming steps.
 */
using RENVETIX.ElsaTia.BootstrapperApp.Utilities;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Linq;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.BootstrapperApp.ViewModel
{
    /// <summary>
    /// Holds the shared installer state that every step view model receives through its
    /// constructor, and raises change notifications through PropertyNotifyBase so bound views
    /// update.
    /// </summary>
    public class RootViewModel : PropertyNotifyBase
    {
        /// <summary>
        /// Package id compared in DetectPackageComplete; when that package is detected as Absent,
        /// RestartRequired is set before the welcome step is configured.
        /// </summary>
        public const string NetFx48Web = "NetFx48Web"; 
        public const string AtlasCore = "ElsatiaCorePackage"; 

        /// <summary>
        /// Both commands are created lazily by their property getters on first access and reused
        /// afterwards.
        /// </summary>
        private ICommand cancelCommand;
        private ICommand closeCommand;
        private bool canceled;          // whether the user canceled the operation
        /// <summary>
        /// Backing fields for InstallState and DetectState; write them through the properties so
        /// every change is logged and notified.
        /// </summary>
        private InstallationState installState;
        private DetectionState detectState;

        /// <summary>
        /// Read from the static WixBA.Model, not from the Application property.
        /// </summary>
        public string BundleName
        {
            get { return WixBA.Model.Name; }
        }

        public Version Version
        {
            get { return WixBA.Model.Version; }
        }

        /// <summary>
        /// Set when NetFx48Web is detected as absent or when the engine raises RestartRequired;
        /// DetectComplete copies it to the welcome step's IsRebootRequired.
        /// </summary>
        public bool RestartRequired { get; private set; }
        /// <summary>
        /// Read only when the engine raises Shutdown: true answers Result.Restart, false answers
        /// Result.None, so it can change right up to exit.
        /// </summary>
        public bool RestartOnExit { get; set; }
        /// <summary>
        /// Raises the notification only when the value actually changes, so setting the same value
        /// twice notifies once.
        /// </summary>
        public bool IsRestarted
        {
            get { return this._IsRestarted; }
            set
            {
                bool valueChanged = this._IsRestarted != value;
                this._IsRestarted = value;
                if(valueChanged) OnPropertyChanged("IsRestarted");
            }
        }

        private bool _IsRestarted;

        /// <summary>
        /// Passed to Engine.Apply when an uninstall plan or a post-reboot plan completes.
        /// </summary>
        public IntPtr ViewWindowHandle { get; set; }
        /// <summary>
        /// Set from the LaunchApplication= command-line argument; only a value that XmlUtils.ToBool
        /// reads as true makes it true, anything else makes it false.
        /// </summary>
        public bool AlwaysLaunchApplication { get; set; }
        /// <summary>
        /// Receives the InstallState in effect just before the post-reboot apply switches it to
        /// Applying.
        /// </summary>
        public InstallationState PreApplyState { get; set; }

        /// <summary>
        /// Must be assigned before detection completes, because DetectComplete calls Show, ShowInfo
        /// and Close on it without a null check.
        /// </summary>
        public UserInterfaceProvider UserInterface { get; set; }
        /// <summary>
        /// Assigned only in the WixBA constructor overload; with the parameterless constructor it
        /// stays null, which is why the logging calls use Application?.
        /// </summary>
        public WixBA Application { get; }

        #region StepViewModels Definition

        /// <summary>
        /// Each step is created once in the constructor with this instance as its parent and kept
        /// for the object's lifetime; navigation only swaps CurrentStepViewModel between these
        /// instances.
        /// </summary>
        public WelcomeStepViewModel WelcomeStepViewModel { get; } 
        public WelcomeUninstallRepairStepViewModel WelcomeUninstallRepairStepViewModel { get; } 
        public EulaStepViewModel EulaStepViewModel { get; } 
        public InstallDirectoryStepViewModel InstallDirectoryStepViewModel { get; } 
        public ReadyToInstallStepViewModel ReadyToInstallStepViewModel { get; } 
      
        public InstallFinishedStepViewModel InstallFinishedStepViewModel { get; } 
        public UninstallFinishedStepViewModel UninstallFinishedStepViewModel { get; }

        public InstallationProgressStepViewModel InstallationProgressStepViewModel { get; } 
        public UninstallProgressStepViewModel UninstallProgressStepViewModel { get; }
      
        public UninstallFailedViewModel UninstallFailedViewModel { get; }
        public InstallFailedViewModel InstallFailedViewModel { get; }

        public RebootPendingStepViewModel RebootPendingStepViewModel { get; } 
        #endregion

        /// <summary>
        /// Backing field; assign through CurrentStepViewModel so the step enter and leave callbacks
        /// fire.
        /// </summary>
        private StepViewModel _CurrentStepViewModel;

        /// <summary>
        /// The setter logs every assignment, even a repeat of the current step. It calls
        /// AbadonCurrentStep on the old step, BecomeCurrentStep on the new one and raises the
        /// notification only when the reference differs. Example: setting EulaStepViewModel while
        /// WelcomeStepViewModel is current notifies Welcome first, then Eula.
        /// </summary>
        public StepViewModel CurrentStepViewModel
        {
            get { return _CurrentStepViewModel; }
            set
            {
                bool receivingNewStepValue = _CurrentStepViewModel != value;
                var previousStep = _CurrentStepViewModel;
                // The field is assigned before the old step is abandoned, so during
                // AbadonCurrentStep the getter already returns the new step.
                _CurrentStepViewModel = value;
                Application?.LogPropertyChanged("CURRENT STEP", previousStep?.StepKey, value?.StepKey);

                if(receivingNewStepValue)
                {
                    previousStep?.AbadonCurrentStep();
                    _CurrentStepViewModel?.BecomeCurrentStep();

                    OnPropertyChanged("CurrentStepViewModel");
                }
            }
        }

        #region Package State Maps
        /// <summary>
        /// Keyed by package id: DetectPackageBegin stores Unknown and DetectPackageComplete
        /// overwrites it with the detected state, so a package whose detection never completes
        /// stays Unknown.
        /// </summary>
        public Dictionary<string, PackageState> PackageStateMap = new Dictionary<string, PackageState>();
        /// <summary>
        /// Holds the last related-MSI event args per package id; a second event for the same id
        /// replaces the first.
        /// </summary>
        public Dictionary<string, DetectRelatedMsiPackageEventArgs> RelatedPackageMap = new Dictionary<string, DetectRelatedMsiPackageEventArgs>();
        public Dictionary<string, PackageState> DetectedPackageStateMap = new Dictionary<string, PackageState>();
        public Dictionary<string, RequestState> RequestedPackageStateMap = new Dictionary<string, RequestState>();
        public Dictionary<string, PackageState> AppliedPackageStateMap = new Dictionary<string, PackageState>();
        #endregion

        /// <summary>
        /// Sets the restart, restarted and downgrade flags to false. The step view models and the
        /// event wiring exist only when the WixBA overload runs.
        /// </summary>
        public RootViewModel()
        {
            this.RestartRequired = false;
            this.RestartOnExit = false;

            IsRestarted = false;

            Downgrade = false;
        }

        /// <summary>
        /// The manifest is read before Application is assigned, so a missing or malformed data file
        /// throws here before any step is created or any engine event is subscribed.
        /// </summary>
        public RootViewModel(WixBA application)
            : this()
        {
            InitializeApplicationData();

            Application = application;

            this.WelcomeStepViewModel = new WelcomeStepViewModel(this);
            this.WelcomeUninstallRepairStepViewModel = new WelcomeUninstallRepairStepViewModel(this);
            this.EulaStepViewModel = new EulaStepViewModel(this);
            this.InstallDirectoryStepViewModel = new InstallDirectoryStepViewModel(this);
            this.ReadyToInstallStepViewModel = new ReadyToInstallStepViewModel(this);

            this.InstallationProgressStepViewModel = new InstallationProgressStepViewModel(this);
            this.UninstallProgressStepViewModel = new UninstallProgressStepViewModel(this);
            this.InstallFinishedStepViewModel = new InstallFinishedStepViewModel(this);
            this.UninstallFinishedStepViewModel = new UninstallFinishedStepViewModel(this);

            this.InstallFailedViewModel = new InstallFailedViewModel(this);
            this.UninstallFailedViewModel = new UninstallFailedViewModel(this);

            this.RebootPendingStepViewModel = new RebootPendingStepViewModel(this);

            // Subscriptions come last, so every handler finds the step properties already
            // populated.
            InstallEventHandler();
        }


        /// <summary>
        /// Looks up the manifest package by id. It falls back to the id itself when no package
        /// matches or its DisplayName is null; for example, an unknown id "X" returns "X".
        /// </summary>
        public string GetPackageName(string packageId)
        {
            return Packages.FirstOrDefault(p => p.PackageId == packageId)?.DisplayName ?? packageId;
        }

        /// <summary>
        /// Filled once by InitializeApplicationData from the manifest; the list references are
        /// readonly, but their contents can still be changed.
        /// </summary>
        public readonly List<BalCondition> Conditions = new List<BalCondition>();
        public readonly List<Package> Packages = new List<Package>();
        public readonly List<MbaPrerequisite> MbaPrerequisites = new List<MbaPrerequisite>();

        /// <summary>
        /// Stays null when the manifest has no WixBundleProperties element directly under the root.
        /// </summary>
        public BundleProperty BundleProperties { get; private set; }


        /// <summary>
        /// Collects conditions, packages and prerequisites with Descendants, which matches elements
        /// at any depth. Bundle properties use Element, which finds only a direct child of the
        /// root. Every access to ApplicationData rereads the file, so it is read into a local once.
        /// </summary>
        private void InitializeApplicationData()
        {
            var data = ApplicationData;

            foreach (var condition in data.Descendants(ManifestNamespace + "WixBalCondition"))
            {
                Conditions.Add(new BalCondition(condition));
            }

            foreach (var package in data.Descendants(ManifestNamespace + "WixPackageProperties"))
            {
                Packages.Add(new Package(package));
            }

            foreach (var mbaPrereq in data.Descendants(ManifestNamespace + "WixMbaPrereqInformation"))
            {
                MbaPrerequisites.Add(new MbaPrerequisite(mbaPrereq));
            }

            var bundleProperties = data.Element(ManifestNamespace + "WixBundleProperties");
            if (bundleProperties != null)
            {
                BundleProperties = new BundleProperty(bundleProperties);
            }
        }

        /// <summary>
        /// Condition is evaluated by the engine in EvaluateConditions, and Message is what the user
        /// sees when that evaluation fails.
        /// </summary>
        public class BalCondition
        {
            public BalCondition(XElement conditionsNode)
            {
                // An explicit string cast on an XAttribute yields null for a missing attribute, so
                // absent attributes become null properties rather than throwing.
                Condition = (string)conditionsNode.Attribute("Condition");
                Message = (string)conditionsNode.Attribute("Message");
            }

            public string Condition { get; }
            public string Message { get; }
        }

        /// <summary>
        /// Read-only snapshot of one WixPackageProperties element. Boolean and numeric attributes
        /// go through XmlUtils into nullable properties, so an absent value need not be read as
        /// false or zero.
        /// </summary>
        public class Package
        {
            public Package(XElement wixPackageProperties)
            {
                PackageId = (string)wixPackageProperties.Attribute("Package");
                Vital = Utilities.XmlUtils.ToBool((string)wixPackageProperties.Attribute("Vital"));
                DisplayName = (string)wixPackageProperties.Attribute("DisplayName");
                Description = (string)wixPackageProperties.Attribute("Description");
                DownloadSize = Utilities.XmlUtils.ToInt32((string)wixPackageProperties.Attribute("DownloadSize"));
                PackageSize = Utilities.XmlUtils.ToInt32((string)wixPackageProperties.Attribute("PackageSize"));
                InstalledSize = Utilities.XmlUtils.ToInt32((string)wixPackageProperties.Attribute("InstalledSize"));
                PackageType = (string)wixPackageProperties.Attribute("PackageType");
                Permanent = Utilities.XmlUtils.ToBool((string)wixPackageProperties.Attribute("Permanent"));
                LogPathVariable = (string)wixPackageProperties.Attribute("LogPathVariable");
                RollbackLogPathVariable = (string)wixPackageProperties.Attribute("RollbackLogPathVariable");
                Compressed = Utilities.XmlUtils.ToBool((string)wixPackageProperties.Attribute("Compressed"));
                DisplayInternalUI = Utilities.XmlUtils.ToBool((string)wixPackageProperties.Attribute("DisplayInternalUI"));
                Version = (string)wixPackageProperties.Attribute("Version");
                Cache = Utilities.XmlUtils.ToBool((string)wixPackageProperties.Attribute("Cache"));
            }

            public string PackageId { get; }
            public bool? Vital { get; }
            public string DisplayName { get; }
            public string Description { get; }
            public int? DownloadSize { get; }
            public int? PackageSize { get; }
            public int? InstalledSize { get; }
            public string PackageType { get; }
            public bool? Permanent { get; }
            public string LogPathVariable { get; }
            public string RollbackLogPathVariable { get; }
            public bool? Compressed { get; }
            public bool? DisplayInternalUI { get; }
            public string Version { get; }
            public bool? Cache { get; }
        }

        /// <summary>
        /// Pairs a prerequisite package id with its license URL attribute; either is null when its
        /// attribute is absent.
        /// </summary>
        public class MbaPrerequisite
        {
            public MbaPrerequisite(XElement node)
            {
                PackageId = (string)node.Attribute("PackageId");
                LicenseUrl = (string)node.Attribute("LicenseUrl");
            }

            public string PackageId { get; }
            public string LicenseUrl { get; }
        }

        /// <summary>
        /// Id and UpgradeCode are non-nullable Guid, so whatever XmlUtils.ToGuid returns for a
        /// missing attribute is stored as is.
        /// </summary>
        public class BundleProperty
        {
            public BundleProperty(XElement node)
            {
                DisplayName = (string)node.Attribute("DisplayName");
                LogPathVariable = (string)node.Attribute("LogPathVariable");
                Compressed = Utilities.XmlUtils.ToBool((string)node.Attribute("Compressed"));
                PerMachine = Utilities.XmlUtils.ToBool((string)node.Attribute("PerMachine"));
                Id = Utilities.XmlUtils.ToGuid((string)node.Attribute("Id"));
                UpgradeCode = Utilities.XmlUtils.ToGuid((string)node.Attribute("UpgradeCode"));
            }

            public string DisplayName { get; }
            public string LogPathVariable { get; }
            public bool? Compressed { get; }
            public bool? PerMachine { get; }
            public Guid Id { get; }
            public Guid UpgradeCode { get; }
        }

        /// <summary>
        /// Builds the path to BootstrapperApplicationData.xml in the folder of this assembly and
        /// parses the file on every get. A missing file throws from the StreamReader. The result is
        /// null when the root is not BootstrapperApplicationData in ManifestNamespace.
        /// </summary>
        public XElement ApplicationData
        {
            get
            {
                string path = Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "BootstrapperApplicationData.xml");

                using (var reader = new StreamReader(path))
                {
                    // The reader is disposed once the text is read; the returned element stays
                    // usable because it belongs to the parsed XDocument.
                    var doc = XDocument.Parse(reader.ReadToEnd());
                    return doc.Element(ManifestNamespace + "BootstrapperApplicationData");
                }
            }
        }


        /// <summary>
        /// Chains Welcome to Eula, Eula to InstallDirectory and InstallDirectory to ReadyToInstall
        /// through LinkTo, forming the forward path of a fresh install.
        /// </summary>
        private void SetupInstall()
        {
            this.WelcomeStepViewModel.LinkTo(this.EulaStepViewModel);
            this.EulaStepViewModel.LinkTo(this.InstallDirectoryStepViewModel);
            this.InstallDirectoryStepViewModel.LinkTo(this.ReadyToInstallStepViewModel);
        }

        private void SetupUninstallRepair()
        {
        }

        /// <summary>
        /// Called from DetectComplete after DetectState is settled: Absent picks the install chain,
        /// and any other state picks the uninstall/repair setup.
        /// </summary>
        internal void SetupStepViewModels()
        {
            if (this.DetectState == DetectionState.Absent)
                this.SetupInstall();
            else
                this.SetupUninstallRepair();
        }

      
        /// <summary>
        /// The handlers are never removed in this class, so one instance keeps receiving these
        /// engine events for the whole session.
        /// </summary>
        private void InstallEventHandler()
        {
            Application.DetectBegin += Application_DetectBegin;
            Application.DetectRelatedBundle += Application_DetectRelatedBundle;
            Application.DetectRelatedMsiPackage += Application_DetectRelatedMsiPackage;
            Application.DetectPackageBegin += Application_DetectPackageBegin;
            Application.DetectPackageComplete += Application_DetectPackageComplete;
            Application.DetectUpdateBegin += Application_DetectUpdateBegin;
            Application.DetectComplete += Application_DetectComplete;
            Application.RestartRequired += this.Application_RestartRequired;
            this.Application.SystemShutdown += this.Application_SystemShutdown;
            this.Application.Shutdown += this.Application_Shutdown;
        }
        private void Application_Shutdown(object sender, ShutdownEventArgs e)
        {
            e.Result = RestartOnExit ? Result.Restart : Result.None;
        }




        /// <summary>
        /// Agrees to the system shutdown with Result.Ok and asks the engine to quit with whatever
        /// result WixBA.Model holds at that moment.
        /// </summary>
        private void Application_SystemShutdown(object sender, SystemShutdownEventArgs e)
        {
            e.Result = Result.Ok;

            Application.Engine.Quit(WixBA.Model.Result);
        }

        /// <summary>
        /// Resets per-run detection state. InstallState becomes Detecting, DetectState is Present
        /// when the bundle is already installed and Absent otherwise, and the planned action is
        /// cleared to Unknown until a plan is made.
        /// </summary>
        private void Application_DetectBegin(object sender, DetectBeginEventArgs e)
        {
            InstallState = InstallationState.Detecting;
            var installed = e.Installed;
            var packages = e.PackageCount;

            this.DetectState = (installed)
                ? DetectionState.Present
                : DetectionState.Absent;

            WixBA.Model.PlannedAction = LaunchAction.Unknown;
        }

        private void Application_DetectRelatedBundle(object sender, DetectRelatedBundleEventArgs e)
        {
            var productCode = e.ProductCode;
            var relatedOperation = e.Operation;

            // Only a Downgrade relation is acted on; DetectComplete later refuses to continue when
            // this flag is set.
            if (e.Operation == RelatedOperation.Downgrade)
            {
                Downgrade = true;
            }
        }

        private void Application_DetectRelatedMsiPackage(object sender, DetectRelatedMsiPackageEventArgs e)
        {
            var operation = e.Operation; // installing, removing, downgrading, upgrading
            var packageId = e.PackageId;
            var version = e.Version;

            // Stores the event args themselves, keyed by package id, replacing any earlier entry
            // for the same package.
            RelatedPackageMap[e.PackageId] = e;
        }

        private void Application_DetectUpdateBegin(object sender, DetectUpdateBeginEventArgs e)
        {
            var updateLocation = e.UpdateLocation;
        }

        private void Application_DetectPackageBegin(object sender, DetectPackageBeginEventArgs e)
        {
            var packageId = e.PackageId;
            // Marks the package Unknown first, so the map has an entry even if completion is never
            // reported.
            PackageStateMap[packageId] = PackageState.Unknown;
        }

        private void Application_DetectPackageComplete(object sender, DetectPackageCompleteEventArgs e)
        {
            var packageId = e.PackageId;

            var state = e.State;

            // An Absent NetFx48Web sets RestartRequired. Every package state is recorded on the
            // next line whether or not this branch runs.
            if (e.PackageId == NetFx48Web && e.State == PackageState.Absent)
            {
                RestartRequired = true;
            }
                PackageStateMap[packageId] = e.State;
        }

        /// <summary>
        /// Decides the run's first screen once detection ends. A failed status marks Failed and
        /// quits with that status. Failed bundle conditions mark Failed and quit unless the display
        /// is Full, where EvaluateConditions has already shown the message. Otherwise Newer,
        /// downgrade and Layout runs inform the user and quit, and all other runs branch on the
        /// requested action and DetectState.
        /// </summary>
        private void Application_DetectComplete(object sender, DetectCompleteEventArgs e)
        {
            int status = e.Status;

           if (Hresult.Succeeded(e.Status))
           {
               if (this.EvaluateConditions())
               {
                   if (this.DetectState == DetectionState.Newer)
                   {
                       this.UserInterface.ShowInfo("A new version of ATLAS.ti is already installed on this computer");
                       this.UserInterface.Close();
                       this.Application.Engine.Quit(e.Status);
                   }
                   else
                   {
                       // Command-line overrides are applied before the steps are linked or made
                       // current, so InstallFolder and EulaVersion are already in the model when a
                       // step becomes current.
                       ParseCommandLine();
                       SetupStepViewModels();

                       // Set to Waiting before the early exits below, so a refused downgrade or
                       // layout leaves the state at Waiting rather than Detecting.
                       InstallState = InstallationState.Waiting;

                       // Downgrade comes from DetectRelatedBundle. The user is told, and the
                       // engine quits with the detect status, which on this path is a success
                       // code.
                       if(Downgrade)
                       {
                           Application.Log(LogLevel.Standard, "Downgrade not supported!");
                           UserInterface.ShowInfo("A newer version of ATLAS.ti is already installed.");
                           UserInterface.Close();
                           Application.Engine.Quit(status);
                         return;
                       }

                       // Layout requests are refused the same way, before the window is ever
                       // shown.
                       if (WixBA.Model.Command.Action == LaunchAction.Layout)
                       {
                            Application.Log(LogLevel.Standard, "Layout command not supported");
                            this.UserInterface.ShowInfo("Layout command not supported.");
                            this.UserInterface.Close();
                            this.Application.Engine.Quit(status);
                           return;
                       }

                       // The UI is shown only after the early exits, so refused runs display just
                       // the info message.
                       this.UserInterface.Show();

                       // An uninstall with the bundle absent informs the user and quits. Otherwise
                       // it plans at once, and the one-shot ApplicationUninstall_PlanComplete
                       // handler starts Apply without showing a welcome step.
                       if (this.Application.Command.Action == LaunchAction.Uninstall)
                       {
                           if (DetectState == DetectionState.Absent)
                           {
                               this.UserInterface.ShowInfo("ATLAS.ti is not installed on this computer");
                               this.UserInterface.Close();
                               this.Application.Engine.Quit(status);
                           }
                           else
                           {
                               this.Application.Log(LogLevel.Verbose, "Invoking automatic plan for uninstall");
                               Application.PlanComplete += new EventHandler<PlanCompleteEventArgs>(this.ApplicationUninstall_PlanComplete);
                               WixBA.Plan(Application.Command.Action);
                           }
                       }
                       else if (this.DetectState == DetectionState.Present)
                       {
                           // Installed and not uninstalling: a run resumed after reboot goes
                           // straight to the finished step, an interactive run offers uninstall or
                           // repair, and a run without GUI quits with the detect status.
                           if (Application.Command.Resume == ResumeType.Reboot)
                           {
                               this.CurrentStepViewModel = this.InstallFinishedStepViewModel;
                           }
                           else if (UserInterface.IsGuiEnabled)
                           {
                               CurrentStepViewModel = WelcomeUninstallRepairStepViewModel;
                           }
                           else
                           {
                               Application.Engine.Quit(status);
                           }
                       }
                       else   // install
                       {
                           // A fresh install resumed after reboot re-plans the same action, and
                           // Application_PlanCompleteAfterReboot applies it without user input.
                           if (Application.Command.Resume == ResumeType.Reboot)
                           {
                               this.Application.PlanComplete += this.Application_PlanCompleteAfterReboot;
                               WixBA.Plan(this.Application.Command.Action);
                           }
                           else
                           {
                               // Copies the reboot hint to the welcome step, then picks the entry
                               // step by display level. Full starts at Welcome. Any other level
                               // goes straight to ReadyToInstall unless
                               // EulaStepViewModel.IsCurrentEulaVersion rejects EulaVersion, in
                               // which case the EULA step is shown first.
                               this.WelcomeStepViewModel.IsRebootRequired = RestartRequired;

                               if (UserInterface.DisplayLevel == Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Display.Full)
                               {
                                   CurrentStepViewModel = WelcomeStepViewModel;

                               }
                               else if(!EulaStepViewModel.IsCurrentEulaVersion(EulaVersion))
                               {
                                    // Welcome is skipped on this path, so the EULA step gets no
                                    // previous step, its back navigation is disabled, and it is
                                    // linked directly to ReadyToInstall.
                                    EulaStepViewModel.PreviousStep = null;
                                    EulaStepViewModel.IsPreviousStepAvailable = false;
                                    EulaStepViewModel.LinkForPassiveEulaAcceptance(this.ReadyToInstallStepViewModel);
                                    this.CurrentStepViewModel = this.EulaStepViewModel;
                                }
                               else
                               {
                                    CurrentStepViewModel = ReadyToInstallStepViewModel;
                               }
                           }
                       }
                   }
               }
               else
               {
                   // Conditions failed. With a Full display, EvaluateConditions has already shown
                   // the error and closed the view, so only non-Full runs close and quit here.
                   this.InstallState = InstallationState.Failed;
                   if (Display.Full != WixBA.Model.Command.Display)
                   {
                       this.UserInterface.Close();
                       this.Application.Engine.Quit(status);
                   }
               }
           }
           else
           {
               // Detection itself failed; the engine quits with the failing status, and
               // UserInterface.Show is never reached on this path.
               this.InstallState = InstallationState.Failed;
               this.Application.Engine.Quit(e.Status);
           }

        }

        /// <summary>
        /// Evaluates the manifest conditions in order and stops at the first false one. Its message
        /// is logged; when the message is empty, "Condition Failed: " plus the condition text is
        /// logged instead. Returns true when every condition passes, including when there are none.
        /// </summary>
        private bool EvaluateConditions()
        {
            foreach (var condition in Conditions)
            {
                if (!WixBA.Model.Engine.EvaluateCondition(condition.Condition))
                {
                    String message = String.IsNullOrEmpty(condition.Message) ? "Condition Failed: " + condition.Condition : condition.Message;

                    this.Application.Log(LogLevel.Verbose, message);

                    if (Display.Full == WixBA.Model.Command.Display)
                    {
                        // Invoke runs the dialog on the dispatcher's thread and waits for it, so
                        // the method returns false only after the box is dismissed and the view is
                        // closed.
                        WixBA.Dispatcher.Invoke(new Action(() =>
                        {
                            MessageBox.Show(message, "ATLAS.ti 25", MessageBoxButton.OK, MessageBoxImage.Error);
                            if (WixBA.View != null)
                            {
                                WixBA.View.Close();
                            }
                        }));
                    }

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Detaches itself first, so a later plan does not run this handler again. On failure it
        /// stores the status as the model result, shows the uninstall-failed step and quits unless
        /// the display is Full. On success it shows uninstall progress and starts Apply.
        /// </summary>
        private void ApplicationUninstall_PlanComplete(object sender, PlanCompleteEventArgs e)
        {
            this.Application.PlanComplete -= this.ApplicationUninstall_PlanComplete;
            if (!Hresult.Succeeded(e.Status))
            {
                WixBA.Model.Result = e.Status;
                this.InstallState = InstallationState.Failed;
                this.UninstallFailedViewModel.HasFailed = true;
                this.CurrentStepViewModel = UninstallFailedViewModel;
                if (Display.Full != WixBA.Model.Command.Display)
                {
                    this.Application.Engine.Quit(e.Status);
                }
                return;
            }
            this.CurrentStepViewModel = UninstallProgressStepViewModel;
            this.Application.Engine.Apply(this.ViewWindowHandle);
        }

      
        /// <summary>
        /// One-shot handler for plans made after a reboot resume; it detaches itself before acting,
        /// just like the uninstall handler.
        /// </summary>
        private void Application_PlanCompleteAfterReboot(object sender, PlanCompleteEventArgs e)
        {
            this.Application.Log(LogLevel.Standard, "Plan complete after reboot");

            this.Application.PlanComplete -= this.Application_PlanCompleteAfterReboot;
            if (Hresult.Succeeded(e.Status))
            {
                // PreApplyState must be captured before InstallState changes to Applying, or it
                // would always read Applying.
                PreApplyState = InstallState;
                InstallState = InstallationState.Applying;
                CurrentStepViewModel = InstallationProgressStepViewModel;
                WixBA.Model.Engine.Apply(this.ViewWindowHandle);
            }
            else
            {
                // On a failed plan nothing quits here; the install-failed step is left for the
                // user to close.
                this.InstallState = InstallationState.Failed;
                this.InstallFailedViewModel.HasFailed = true;
                CurrentStepViewModel = InstallFailedViewModel;
            }
        }

        /// <summary>
        /// Only ever raises the flag; after the constructor, nothing in this class sets it back to
        /// false.
        /// </summary>
        private void Application_RestartRequired(object sender, RestartRequiredEventArgs e)
        {
            this.RestartRequired = true;
        }

        /// <summary>
        /// Raises the notification only on an actual change, like IsCancelEnabled below.
        /// </summary>
        public bool IsCloseEnabled
        {
            get { return this._IsCloseEnabled; }
            set
            {
                bool valueChanged = this._IsCloseEnabled != value;
                this._IsCloseEnabled = value;
                if (valueChanged) OnPropertyChanged("IsCloseEnabled");
            }
        }

        /// <summary>
        /// Close is allowed in every InstallState except Applying, so the window cannot be closed
        /// from this command while the engine applies.
        /// </summary>
        public ICommand CloseCommand
        {
            get
            {
                if (this.closeCommand == null)
                {
                    // Close
                    this.closeCommand = new RelayCommand(param =>
                    {
                        this.UserInterface.Close();
                    }, param => this.InstallState != InstallationState.Applying);
                }

                return this.closeCommand;
            }
        }
        /// <summary>
        /// Cancel is enabled only while Applying, the opposite of Close. The Yes/No answer is
        /// written to Canceled, so answering No resets an earlier cancel back to false.
        /// </summary>
        public ICommand CancelCommand
        {
            get
            {
                if (this.cancelCommand == null)
                {
                    // Cancel - See if they are sure they want to cancel the install/uninstall
                    this.cancelCommand = new RelayCommand(param =>
                    {
                        // Holds the lock on this instance while the dialog is open and Canceled is
                        // written.
                        lock (this)
                        {
                            this.Canceled = (MessageBoxResult.Yes == MessageBox.Show(WixBA.View, "Are you sure you want to cancel?", "WiX Toolset",
                                                MessageBoxButton.YesNo, MessageBoxImage.Error));
                        }
                    }, param => this.InstallState == InstallationState.Applying);
                }
                return this.cancelCommand;
            }
        }

        /// <summary>
        /// Scans every argument for the case-insensitive prefixes InstallFolder=,
        /// LaunchApplication= and EulaVersion=; a repeated key is applied again, so the last
        /// occurrence wins. Splitting with a limit of 2 keeps any later '=' in the value; for
        /// example, EulaVersion=a=b yields a=b.
        /// </summary>
        private void ParseCommandLine()
        {
            var commandLine = WixBA.Model.Command.GetCommandLineArgs();

            for (int i = 0; i < commandLine.Length; ++i)
            {
                if (commandLine[i].StartsWith("InstallFolder=", StringComparison.InvariantCultureIgnoreCase))
                {
                    var split = commandLine[i].Split(new[] { '=' }, 2);
                    // Path.Combine with the current directory resolves a relative value against
                    // the folder setup was started from, while a rooted value such as C:\Apps
                    // replaces the current directory entirely.
                    this.InstallDirectory = Path.Combine(Environment.CurrentDirectory, split[1]);
                    this.Application.Log(LogLevel.Standard, "Overriding InstallFolder variable from command line: " + this.InstallDirectory);
                }
                else if (commandLine[i].StartsWith("LaunchApplication=", StringComparison.InvariantCultureIgnoreCase))
                {
                    var split = commandLine[i].Split(new[] { '=' }, 2);
                    this.AlwaysLaunchApplication = XmlUtils.ToBool(split[1]) == true;
                    this.Application.Log(LogLevel.Standard, "Overriding LaunchApplication variable from command line: " + this.AlwaysLaunchApplication);
                } else if (commandLine[i].StartsWith("EulaVersion=", StringComparison.InvariantCultureIgnoreCase))
                {
                    var split = commandLine[i].Split(new[] { '=' }, 2);
                    this.EulaVersion = split[1];
                    this.Application.Log(LogLevel.Standard, "Overriding EulaVersion variable from command line: " + this.EulaVersion);
                }
            }
        }

        /// <summary>
        /// Raises the notification only on an actual change.
        /// </summary>
        public bool IsCancelEnabled
        {
            get { return this._IsCancelEnabled; }
            set
            {
                bool valueChanged = this._IsCancelEnabled != value;
                this._IsCancelEnabled = value;
                if (valueChanged) OnPropertyChanged("IsCancelEnabled");
            }
        }

        private bool _IsCloseEnabled;
        private bool _IsCancelEnabled;

        /// <summary>
        /// Gets or sets whether the user canceled the installation/uninstallation.
        /// </summary>
        public bool Canceled
        {
            get
            {
                return this.canceled;
            }
            set
            {
                if (this.canceled != value)
                {
                    // Logs the old and new values before the field changes, and only when they
                    // differ.
                    Application?.LogPropertyChanged("Canceled", this.canceled, value);
                    this.canceled = value;
                    this.OnPropertyChanged("Canceled");
                }
            }
        }

        /// <summary>
        /// Gets and sets the detected state of the bundle
        /// </summary>
        public DetectionState DetectState
        {
            get { return this.detectState; }

            set
            {
                if (this.detectState != value)
                {
                    // The same log-then-notify pattern as Canceled; two notifications are raised
                    // per change.
                    Application?.LogPropertyChanged("DetectState", this.detectState, value);
                    this.detectState = value;
                    this.OnPropertyChanged("DetectState");
                    this.OnPropertyChanged("CancelEnabled");
                }
            }
        }

        /// <summary>
        /// Gets and sets UI elements' state related to installing
        /// </summary>
        public InstallationState InstallState
        {
            get { return this.installState; }

            set
            {
                if (this.installState != value)
                {
                    Application?.LogPropertyChanged("InstallState", this.installState, value);
                    this.installState = value;
                    this.OnPropertyChanged("InstallState");
                    this.OnPropertyChanged("CancelEnabled");
                }
            }
        }

        /// <summary>
        /// Logs through the UI provider and closes it; no engine call is made here.
        /// </summary>
        public void CancelAndExit()
        {
            this.UserInterface.Log("Setup has been canceled");
            this.UserInterface.Close();
        }


        /// <summary>
        /// Proxies WixBA.Model.InstallDirectory and notifies only on change; LaunchApplication
        /// passes the value through Engine.FormatString before using it.
        /// </summary>
        public string InstallDirectory
        {
            get
            {
                return WixBA.Model.InstallDirectory;
            }
            set
            {
                if (WixBA.Model.InstallDirectory != value)
                {
                    WixBA.Model.InstallDirectory = value;
                    this.OnPropertyChanged("InstallDirectory");

                }
            }
        }

        /// <summary>
        /// Proxies WixBA.Model.EulaVersion, which ParseCommandLine can override and DetectComplete
        /// checks with IsCurrentEulaVersion.
        /// </summary>
        public string EulaVersion
        {
            get
            {
                return WixBA.Model.EulaVersion;
            }
            set
            {
                if (WixBA.Model.EulaVersion != value)
                {
                    WixBA.Model.EulaVersion = value;
                    this.OnPropertyChanged("EulaVersion");

                }
            }
        }

        /// <summary>
        /// Set only by DetectRelatedBundle on a Downgrade relation and never cleared after the
        /// constructor.
        /// </summary>
        public bool Downgrade { get; private set; }

        /// <summary>
        /// Expands InstallDirectory through the engine, appends Elsatia.exe and starts it with
        /// shell execute, using that folder as the working directory. When the file does not exist
        /// it still logs the path but starts nothing.
        /// </summary>
        public void LaunchApplication()
        {
            string formattedInstallDirectory = Application.Engine.FormatString(this.InstallDirectory);
            string executablePath = Path.Combine(formattedInstallDirectory, "Elsatia.exe");

            Application?.Log(LogLevel.Standard, "Launching: " + executablePath);
            if (File.Exists(executablePath))
                Process.Start(new ProcessStartInfo(executablePath) { UseShellExecute = true, WorkingDirectory = formattedInstallDirectory });
        }

        /// <summary>
        /// Every manifest element lookup is qualified with this namespace; unqualified names would
        /// match nothing.
        /// </summary>
        private static readonly System.Xml.Linq.XNamespace ManifestNamespace = "http://schemas.microsoft.com/wix/2010/BootstrapperApplicationData";

    }
}
