// Stand-in for the installer engine's API: the real engine, which loads the installer's user
// interface and hosts it, isn't available here. Only the members that part 055 calls.
using System;

namespace Microsoft.Tools.WindowsInstallerXml.Bootstrapper
{
    /// <summary>
    /// What the setup was started for, as the host read it from its command line.
    /// </summary>
    public sealed class Command
    {
        private readonly string[] commandLineArgs;

        /// <param name="commandLineArgs">The arguments that the host passes on to the user interface.</param>
        public Command(params string[] commandLineArgs)
        {
            this.commandLineArgs = commandLineArgs ?? Array.Empty<string>();
        }

        public LaunchAction Action { get; init; }
        public Display Display { get; init; }
        public ResumeType Resume { get; init; }

        public string[] GetCommandLineArgs()
        {
            return (string[])commandLineArgs.Clone();
        }
    }
}
