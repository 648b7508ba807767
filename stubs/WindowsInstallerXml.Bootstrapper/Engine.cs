// Stand-in for the installer engine's API: the real engine, which loads the installer's user
// interface and hosts it, isn't available here. Only the members that part 055 calls.
using System;
using System.Collections.Generic;

namespace Microsoft.Tools.WindowsInstallerXml.Bootstrapper
{
    /// <summary>
    /// The engine as the user interface sees it. This stand-in installs nothing: it records what it
    /// is asked and answers Detect, Plan and Apply with their events, raised at once on the calling
    /// thread. It keeps whether the bundle is installed: a successful Apply of an install or repair
    /// makes it present, of an uninstall absent. Apply completes with <see cref="ApplyStatus"/>.
    /// </summary>
    public sealed class Engine
    {
        private readonly BootstrapperApplication application;
        private readonly List<string> requests = new List<string>();
        private readonly List<string> logLines = new List<string>();
        private LaunchAction plannedAction = LaunchAction.Unknown;

        internal Engine(BootstrapperApplication application)
        {
            this.application = application;
        }

        /// <summary>
        /// What the engine was asked, in order, e.g. "Detect", "Plan Uninstall", "Apply", "Quit 0".
        /// </summary>
        public IReadOnlyList<string> Requests => requests;

        /// <summary>
        /// The lines given to <see cref="Log"/>, as "Level: message".
        /// </summary>
        public IReadOnlyList<string> LogLines => logLines;

        /// <summary>
        /// The ids of the bundle's packages, in the order the engine detects and executes them.
        /// </summary>
        public List<string> Packages { get; } = new List<string>();

        /// <summary>
        /// Whether the bundle is installed on this machine, as Detect reports it.
        /// </summary>
        public bool Installed { get; set; }

        /// <summary>
        /// The status (an HRESULT) that Apply completes with: 0 is success; a negative value, e.g.
        /// unchecked((int)0x80070643) for a fatal error during installation, makes the apply fail
        /// and leaves <see cref="Installed"/> as it was.
        /// </summary>
        public int ApplyStatus { get; set; }

        /// <summary>
        /// The exit code given to <see cref="Quit"/>, null while the engine wasn't asked to quit.
        /// </summary>
        public int? ExitCode { get; private set; }

        /// <summary>
        /// The engine's string variables (e.g. "WixBundleName", "InstallFolder").
        /// </summary>
        public Variables<string> StringVariables { get; } = new Variables<string>();

        /// <summary>
        /// The engine's version variables (e.g. "WixBundleVersion").
        /// </summary>
        public Variables<Version> VersionVariables { get; } = new Variables<Version>();

        /// <summary>
        /// Reports the bundle as installed or not, and each package as present or absent with it.
        /// </summary>
        public void Detect()
        {
            requests.Add("Detect");
            application.OnDetectBegin(new DetectBeginEventArgs(Installed, Packages.Count));
            foreach (var packageId in Packages)
            {
                application.OnDetectPackageBegin(new DetectPackageBeginEventArgs(packageId));
                application.OnDetectPackageComplete(new DetectPackageCompleteEventArgs(packageId, Installed ? PackageState.Present : PackageState.Absent));
            }
            application.OnDetectComplete(new DetectCompleteEventArgs(0));
        }

        public void Plan(LaunchAction action)
        {
            requests.Add("Plan " + action);
            plannedAction = action;
            foreach (var packageId in Packages)
            {
                application.OnPlanPackageBegin(new PlanPackageBeginEventArgs(packageId, RequestState.None));
            }
            application.OnPlanComplete(new PlanCompleteEventArgs(0));
        }

        /// <summary>
        /// Executes the planned action: one progress report per package, then ApplyComplete with
        /// <see cref="ApplyStatus"/>. A progress answer of Cancel stops the run with the user's
        /// cancel (1602 as an HRESULT).
        /// </summary>
        /// <param name="hwndParent">The window that the engine's own dialogs belong to.</param>
        public void Apply(IntPtr hwndParent)
        {
            requests.Add("Apply");
            var status = ApplyStatus;
            for (int i = 0; i < Packages.Count; i++)
            {
                var percentage = (i + 1) * 100 / Packages.Count;
                var progress = new ExecuteProgressEventArgs(Packages[i], 100, percentage);
                application.OnExecuteProgress(progress);
                if (progress.Result == Result.Cancel)
                {
                    status = unchecked((int)0x80070642);
                    break;
                }
            }

            if (status >= 0)
            {
                if (plannedAction == LaunchAction.Uninstall)
                    Installed = false;
                else if (plannedAction == LaunchAction.Install || plannedAction == LaunchAction.Repair)
                    Installed = true;
            }
            application.OnApplyComplete(new ApplyCompleteEventArgs(status));
        }

        public void Quit(int exitCode)
        {
            requests.Add("Quit " + exitCode);
            ExitCode = exitCode;
        }

        public void Log(LogLevel level, string message)
        {
            logLines.Add(level + ": " + message);
        }

        /// <summary>
        /// There are no engine variables here to test a condition against, so every condition holds.
        /// </summary>
        public bool EvaluateCondition(string condition)
        {
            requests.Add("EvaluateCondition " + condition);
            return true;
        }

        /// <summary>
        /// Puts the string variables in for their "[Name]" references; other text comes back as it is.
        /// </summary>
        public string FormatString(string format)
        {
            return StringVariables.Format(format);
        }

        public void SendEmbeddedProgress(int progressPercentage, int overallPercentage)
        {
            requests.Add("SendEmbeddedProgress " + progressPercentage + " " + overallPercentage);
        }

        /// <summary>
        /// A set of the engine's variables of one type, by name.
        /// </summary>
        public sealed class Variables<T>
        {
            private readonly Dictionary<string, T> values = new Dictionary<string, T>();

            internal Variables() { }

            /// <summary>
            /// Reading a variable that isn't set throws, as the engine does.
            /// </summary>
            public T this[string name]
            {
                get => values.TryGetValue(name, out var value) ? value : throw new KeyNotFoundException("The engine has no variable " + name);
                set => values[name] = value;
            }

            public bool Contains(string name) => values.ContainsKey(name);

            internal string Format(string format)
            {
                if (format == null) return null;
                foreach (var pair in values)
                    format = format.Replace("[" + pair.Key + "]", Convert.ToString(pair.Value));
                return format;
            }
        }
    }
}
