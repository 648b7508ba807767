using System;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace RENVETIX.ElsaTia.BootstrapperApp
{
    /// <summary>
    /// What the installer UI works with: the engine, the command it was started with, and the
    /// bundle's values that the engine keeps as variables.
    /// </summary>
    public class Model
    {
        private const string BurnBundleNameVariable = "WixBundleName";
        private const string BurnBundleVersionVariable = "WixBundleVersion";
        private const string BurnBundleInstallDirectoryVariable = "InstallFolder";
        private const string EulaVersionVariable = "EulaVersion";

        public Model(WixBA bootstrapper)
        {
            Bootstrapper = bootstrapper;
        }

        /// <summary>
        /// The installer UI that the engine loaded.
        /// </summary>
        public WixBA Bootstrapper { get; }

        public Engine Engine => Bootstrapper.Engine;

        public Command Command => Bootstrapper.Command;

        /// <summary>
        /// What the UI last asked the engine to plan.
        /// </summary>
        public LaunchAction PlannedAction { get; set; }

        /// <summary>
        /// The status that is handed to the engine as the exit code when the UI ends.
        /// </summary>
        public int Result { get; set; }

        public string Name => GetStringVariable(BurnBundleNameVariable);

        public Version Version => Engine.VersionVariables.Contains(BurnBundleVersionVariable)
            ? Engine.VersionVariables[BurnBundleVersionVariable]
            : new Version(0, 0, 0, 0);

        /// <summary>
        /// The installation folder; the engine formats and installs to it.
        /// </summary>
        public string InstallDirectory
        {
            get => GetStringVariable(BurnBundleInstallDirectoryVariable);
            set => Engine.StringVariables[BurnBundleInstallDirectoryVariable] = value;
        }

        /// <summary>
        /// The version (hash) of the licence that the user accepted, null if none.
        /// </summary>
        public string EulaVersion
        {
            get => GetStringVariable(EulaVersionVariable);
            set => Engine.StringVariables[EulaVersionVariable] = value;
        }

        private string GetStringVariable(string name)
            => Engine.StringVariables.Contains(name) ? Engine.StringVariables[name] : null;
    }
}
