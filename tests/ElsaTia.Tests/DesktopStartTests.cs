using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Licensing.Model;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Licensing;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.SingleAppInstance;
using Xunit;

namespace ElsaTia.Tests
{
    /// <summary>
    /// The desktop program's start (048 Program.Main), followed without its WPF parts.
    /// </summary>
    [Collection("Licence")]
    public class DesktopStartTests
    {
        [Fact]
        public void SingleInstanceRefusesASecondInstanceAndHandsItsArgumentsOn()
        {
            var name = "ElsaTiaTests_" + Guid.NewGuid().ToString("N");
            IReadOnlyList<string> received = null;
            using var signalled = new ManualResetEventSlim();

            var first = SingleInstance.InitializeAsFirstInstance(name, new[] { "-first" }, args =>
            {
                received = args;
                signalled.Set();
            });
            try
            {
                Assert.True(first);

                var second = SingleInstance.InitializeAsFirstInstance(name, new[] { "-open", "project.atlproj24" }, _ => { });

                Assert.False(second);
                Assert.True(signalled.Wait(TimeSpan.FromSeconds(10)));
                Assert.Equal(new[] { "-open", "project.atlproj24" }, received);
            }
            finally
            {
                SingleInstance.Cleanup();
            }

            // Once the first instance has given it up, a new start is first again.
            Assert.True(SingleInstance.InitializeAsFirstInstance(name, Array.Empty<string>(), _ => { }));
            SingleInstance.Cleanup();
        }

        /// <summary>The start's action (048 Internals.StartupUiAction, internal) and its worker.</summary>
        private static readonly Type StartupUiAction = typeof(RENVETIX.ElsaTia.Program).Assembly.GetType("RENVETIX.ElsaTia.Internals.StartupUiAction");
        private static readonly Type StartupActionWorker = StartupUiAction.GetNestedType("StartupActionWorker", BindingFlags.NonPublic);

        [Fact]
        public void BusinessPluginsThatTheStartListsAreAllCreated()
        {
            var listed = (Type[])StartupActionWorker.GetMethod("GetBusinessPluginTypes", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

            // Program.StartupApplication sets the plugins loading; the session takes them from this task.
            StartupUiAction.GetMethod("AsyncLoadPlugins", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            var loaded = ((Task<object[]>)StartupActionWorker.GetField("BusinessPluginsTask", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Result;

            Assert.All(loaded, plugin => Assert.False(plugin is Tuple<Exception, string> failed, (plugin as Tuple<Exception, string>)?.Item2));
            Assert.Equal(listed, loaded.Select(plugin => plugin.GetType()));
            Assert.All(loaded, plugin => Assert.IsAssignableFrom<IBusinessPlugin>(plugin));
        }

        /// <summary>A user who signs in to nothing and asks for no offline lease.</summary>
        private sealed class NoUser : ILicensingUserInterface
        {
            public bool SignInResourceOwnerPasswordFlow(LicenseManager licenseManager) => false;
            public Uri SignInCodeFlowPkce(LicenseManager licenseManager, Uri authenticationUri) => null;
            public void ShowSignInFailed(LicenseManager licenseManager) { }
            public LicensePool SelectLicensPool(LicenseManager licenseManager, IList<LicensePool> licensePools) => null;
            public Lease RequestOfflineLease(LicenseManager licenseManager) => null;
            public void ShowLicenseExpiring(LicenseManager licenseManager, UiString title, UiString message, JoinPoolResponse joinPoolResponse) { }
            public void ShowLicenseExpiredGrace(LicenseManager licenseManager, UiString title, UiString message, JoinPoolResponse joinPoolResponse) { }
            public void ShowLicenseExpiredFinal(LicenseManager licenseManager, UiString title, UiString message, JoinPoolResponse joinPoolResponse) { }
            public void ShowNoLicense(LicenseManager licenseManager, UiString title, UiString message, LeaseResponseCode? responseCode, JoinPoolResponse joinPoolResponse) { }
            public void ShowThankYou(LicenseManager licenseManager) { }
        }

        [Fact]
        public void SessionIsNotCreatedWithoutALease()
        {
            var folder = Path.Combine(Path.GetTempPath(), "elsatia-start-" + Guid.NewGuid().ToString("N"));
            // The sign-in and licence servers named on this machine's loopback, where nothing answers.
            var servers = new StageParameters { AuthenticationUrl = "http://127.0.0.1:9", ClientId = "tests", LicenseServiceUrl = "http://127.0.0.1:9" };
            var settings = LicenseService.GetSettings(Path.Combine(folder, "roaming"), Path.Combine(folder, "local"), "test-machine", stageParameters: servers);
            // StartupUiAction's worker runs this check unchanged (StartupAction.InternalCheckRules); the UI action itself
            // takes WelcomeControl.Startup's window and application, WPF types that the test run doesn't load.
            BusinessAction action = new StartupAction(new NoUser(), settings, Path.Combine(folder, "data"));

            // The licence check comes first and refuses; the library checks behind it don't run.
            var errors = action.GetValidationErrors().ToList();
            Assert.NotEmpty(errors);
            Assert.False(Directory.Exists(Path.Combine(folder, "data")));

            // Executing the start then creates no session: it stops at the check's errors.
            using var workUnit = WorkUnit.CreateTransactionless();
            Assert.Throws<BusinessActionValidationException>(() => ((IBusinessAction)action).Execute(workUnit));
        }
    }
}
