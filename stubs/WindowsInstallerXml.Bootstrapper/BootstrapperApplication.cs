// Stand-in for the installer engine's API: the real engine, which loads the installer's user
// interface and hosts it, isn't available here. Only the members that part 055 calls.
using System;

namespace Microsoft.Tools.WindowsInstallerXml.Bootstrapper
{
    /// <summary>
    /// Base of the installer's user interface. The host creates it, sets <see cref="Command"/> and
    /// calls <see cref="Run"/>; the engine reports its progress through the events.
    /// </summary>
    public abstract class BootstrapperApplication
    {
        protected BootstrapperApplication()
        {
            Engine = new Engine(this);
        }

        /// <summary>
        /// The engine that carries out what the user interface asks.
        /// </summary>
        public Engine Engine { get; }

        /// <summary>
        /// What the setup was started for; set by the host when it creates the application.
        /// </summary>
        public Command Command { get; internal set; } = new Command();

        /// <summary>
        /// Runs the user interface; the host calls it once.
        /// </summary>
        protected internal abstract void Run();

        public event EventHandler<DetectBeginEventArgs> DetectBegin;
        public event EventHandler<DetectRelatedBundleEventArgs> DetectRelatedBundle;
        public event EventHandler<DetectRelatedMsiPackageEventArgs> DetectRelatedMsiPackage;
        public event EventHandler<DetectPackageBeginEventArgs> DetectPackageBegin;
        public event EventHandler<DetectPackageCompleteEventArgs> DetectPackageComplete;
        public event EventHandler<DetectUpdateBeginEventArgs> DetectUpdateBegin;
        public event EventHandler<DetectCompleteEventArgs> DetectComplete;
        public event EventHandler<PlanPackageBeginEventArgs> PlanPackageBegin;
        public event EventHandler<PlanCompleteEventArgs> PlanComplete;
        public event EventHandler<ExecuteProgressEventArgs> ExecuteProgress;
        public event EventHandler<ApplyCompleteEventArgs> ApplyComplete;
        public event EventHandler<ErrorEventArgs> Error;
        public event EventHandler<RestartRequiredEventArgs> RestartRequired;
        public event EventHandler<SystemShutdownEventArgs> SystemShutdown;
        public event EventHandler<ShutdownEventArgs> Shutdown;

        internal void OnDetectBegin(DetectBeginEventArgs e) => DetectBegin?.Invoke(this, e);
        internal void OnDetectPackageBegin(DetectPackageBeginEventArgs e) => DetectPackageBegin?.Invoke(this, e);
        internal void OnDetectPackageComplete(DetectPackageCompleteEventArgs e) => DetectPackageComplete?.Invoke(this, e);
        internal void OnDetectComplete(DetectCompleteEventArgs e) => DetectComplete?.Invoke(this, e);
        internal void OnPlanPackageBegin(PlanPackageBeginEventArgs e) => PlanPackageBegin?.Invoke(this, e);
        internal void OnPlanComplete(PlanCompleteEventArgs e) => PlanComplete?.Invoke(this, e);
        internal void OnExecuteProgress(ExecuteProgressEventArgs e) => ExecuteProgress?.Invoke(this, e);
        internal void OnApplyComplete(ApplyCompleteEventArgs e) => ApplyComplete?.Invoke(this, e);
    }
}
