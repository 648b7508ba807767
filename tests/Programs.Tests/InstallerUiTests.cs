using System;
using System.Linq;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using RENVETIX.ElsaTia.BootstrapperApp;
using RENVETIX.ElsaTia.BootstrapperApp.ViewModel;
using Xunit;

namespace Programs.Tests
{
    /// <summary>
    /// The installer UI (055) on the engine stand-in. WixBA.Run and RootViewModel(WixBA) need WPF
    /// (a Dispatcher, the RootView window, the EULA's FlowDocument), which doesn't run here; these
    /// tests take the parts that don't: the engine loading WixBA, the model over the engine, and
    /// the step view models' navigation.
    /// </summary>
    public class InstallerUiTests
    {
        private static WixBA Load(LaunchAction action)
        {
            var application = (WixBA)Host.Load(typeof(WixBA).Assembly, new Command("EulaVersion=ABC") { Action = action, Display = Display.Full });
            application.Engine.Packages.Add(RootViewModel.AtlasCore);
            application.Engine.StringVariables["WixBundleName"] = "ElsaTia";
            application.Engine.VersionVariables["WixBundleVersion"] = new Version(26, 0, 1);
            return application;
        }

        [Fact]
        public void EngineLoadsTheUiAndRunsAnInstallThenAnUninstall()
        {
            var application = Load(LaunchAction.Install);
            var model = new Model(application);
            Assert.Equal("ElsaTia", model.Name);
            Assert.Equal(new Version(26, 0, 1), model.Version);
            Assert.Equal(new[] { "EulaVersion=ABC" }, model.Command.GetCommandLineArgs());

            bool? installed = null;
            var applyStatus = -1;
            application.DetectBegin += (s, e) => installed = e.Installed;
            application.ApplyComplete += (s, e) => applyStatus = e.Status;

            model.Engine.Detect();
            Assert.False(installed);
            model.InstallDirectory = @"C:\Program Files\ElsaTia";
            model.Engine.Plan(LaunchAction.Install);
            model.Engine.Apply(IntPtr.Zero);
            Assert.Equal(0, applyStatus);

            model.Engine.Detect();
            Assert.True(installed);
            model.Engine.Plan(LaunchAction.Uninstall);
            model.Engine.Apply(IntPtr.Zero);
            model.Engine.Detect();
            Assert.False(installed);

            Assert.Equal(new[] { "Detect", "Plan Install", "Apply", "Detect", "Plan Uninstall", "Apply", "Detect" }, model.Engine.Requests);
            Assert.Equal(@"C:\Program Files\ElsaTia\Elsatia.exe", model.Engine.FormatString(@"[InstallFolder]\Elsatia.exe"));
        }

        [Fact]
        public void FailedApplyLeavesTheBundleAsItWas()
        {
            var application = Load(LaunchAction.Install);
            application.Engine.ApplyStatus = unchecked((int)0x80070643);
            var applyStatus = 0;
            application.ApplyComplete += (s, e) => applyStatus = e.Status;

            application.Engine.Plan(LaunchAction.Install);
            application.Engine.Apply(IntPtr.Zero);

            Assert.True(applyStatus < 0);
            Assert.False(application.Engine.Installed);
        }

        [Fact]
        public void AssemblyWithoutUiIsRefused()
        {
            Assert.Throws<InvalidOperationException>(() => Host.Load(typeof(InstallerUiTests).Assembly, new Command()));
        }

        [Fact]
        public void StepsWalkForwardAndBackInOrder()
        {
            var root = new RootViewModel();
            var welcome = new WelcomeStepViewModel(root);
            var directory = new InstallDirectoryStepViewModel(root);
            var ready = new ReadyToInstallStepViewModel(root);
            welcome.LinkTo(directory);
            directory.LinkTo(ready);

            root.CurrentStepViewModel = welcome;
            welcome.NextStepCommand.Execute(null);
            Assert.Same(directory, root.CurrentStepViewModel);
            Assert.False(welcome.IsEnabled);
            Assert.True(directory.IsEnabled);

            directory.BackStepCommand.Execute(null);
            Assert.Same(welcome, root.CurrentStepViewModel);
            welcome.NextStepCommand.Execute(null);
            directory.NextStepCommand.Execute(null);
            Assert.Same(ready, root.CurrentStepViewModel);
            Assert.Equal(new[] { Step.WelcomeStep, Step.InstallDirectoryStep, Step.ReadyToInstallStep },
                new StepViewModel[] { welcome, directory, ready }.Select(s => s.StepKey));
            Assert.Equal("Install", ready.ActionName);
        }
    }
}
