// Stand-in for the installer engine's API: the real engine, which loads the installer's user
// interface and hosts it, isn't available here. Only the members that part 055 calls.
using System;
using System.Collections.Generic;

namespace Microsoft.Tools.WindowsInstallerXml.Bootstrapper
{
    /// <summary>
    /// The engine as the user interface sees it. This stand-in installs nothing: it records what it
    /// is asked and answers Detect, Plan and Apply with their Begin/Complete events, raised at once
    /// on the calling thread, each with status 0 (success).
    /// </summary>
    public sealed class Engine
    {
        private readonly BootstrapperApplication application;
        private readonly List<string> requests = new List<string>();
        private readonly List<string> logLines = new List<string>();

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
        /// No bundle and no package are known here, so the bundle is reported as not installed.
        /// </summary>
        public void Detect()
        {
            requests.Add("Detect");
            application.OnDetectBegin(new DetectBeginEventArgs(false, 0));
            application.OnDetectComplete(new DetectCompleteEventArgs(0));
        }

        public void Plan(LaunchAction action)
        {
            requests.Add("Plan " + action);
            application.OnPlanComplete(new PlanCompleteEventArgs(0));
        }

        /// <param name="hwndParent">The window that the engine's own dialogs belong to.</param>
        public void Apply(IntPtr hwndParent)
        {
            requests.Add("Apply");
            application.OnApplyComplete(new ApplyCompleteEventArgs(0));
        }

        public void Quit(int exitCode)
        {
            requests.Add("Quit " + exitCode);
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
        /// There are no engine variables here to put in, so the text comes back as it is.
        /// </summary>
        public string FormatString(string format)
        {
            return format;
        }

        public void SendEmbeddedProgress(int progressPercentage, int overallPercentage)
        {
            requests.Add("SendEmbeddedProgress " + progressPercentage + " " + overallPercentage);
        }
    }
}
