using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.Common.Updating;
using Xunit;
using static RENVETIX.ElsaTia.Common.Updating.UpdateInfo;

namespace Programs.Tests
{
    /// <summary>
    /// The updater (023) without its window: the update checker that it calls reads the offered
    /// versions and decides, against the installed version, what is to be updated.
    /// </summary>
    public class UpdaterTests
    {
        /// <summary>The installed version: the running program's, as the checker takes it.</summary>
        private static readonly Version Installed = Assembly.GetEntryAssembly().GetName().Version;

        private static readonly string Newer = new Version(Installed.Major + 1, 0).ToString();
        private static readonly string Older = new Version(Math.Max(Installed.Major - 1, 0), 0).ToString();

        private static string Component(string name, string latest, string minimum = null) =>
            $"<{name} latestVersion=\"{latest}\"" + (minimum == null ? "" : $" minimumRequiredVersion=\"{minimum}\"") + $" downloadUrl=\"https://updates.example/{name}.exe\" />";

        /// <summary>
        /// Serves the given answers (path → latest-version description) on this machine's loopback
        /// at a free port, and reads each as the updater's checker does.
        /// </summary>
        private static UpdateInfo[] Check(Dictionary<string, string> answers, params string[] paths)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var prefix = $"http://127.0.0.1:{port}/";
            using var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            _ = Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = await listener.GetContextAsync(); }
                    catch (Exception) { return; }
                    if (answers.TryGetValue(context.Request.Url.AbsolutePath.TrimStart('/'), out var body))
                    {
                        var bytes = Encoding.UTF8.GetBytes(body);
                        context.Response.OutputStream.Write(bytes);
                    }
                    else
                        context.Response.StatusCode = 404;
                    context.Response.Close();
                }
            });

            var checker = Activator.CreateInstance(typeof(UpdateChecker), nonPublic: true);
            var results = Array.ConvertAll(paths, path => ((UpdateChecker)checker).GetUpdateInfo(path == null ? null : prefix + path).GetAwaiter().GetResult());
            listener.Stop();
            return results;
        }

        [Fact]
        public void OfferedVersionsDecideWhatIsUpdated()
        {
            var now = Installed.ToString();
            var offers = new Dictionary<string, string>
            {
                ["same"] = $"<LatestVersion>{Component("Bundle", now)}{Component("Installer", now)}</LatestVersion>",
                // The bundle needs only its minimum; the installer must be the latest.
                ["newerBundle"] = $"<LatestVersion>{Component("Bundle", Newer, now)}{Component("Installer", now, Older)}</LatestVersion>",
                ["newerInstaller"] = $"<LatestVersion>{Component("Bundle", now)}{Component("Installer", Newer, Older)}</LatestVersion>",
                ["bundleRequired"] = $"<LatestVersion>{Component("Bundle", Newer, Newer)}{Component("Installer", Newer)}</LatestVersion>",
            };

            var (same, newerBundle, newerInstaller, bundleRequired) = Check(offers, "same", "newerBundle", "newerInstaller", "bundleRequired") is var r ? (r[0], r[1], r[2], r[3]) : default;

            Assert.Equal(Installed, same.AssemblyVersion);
            Assert.Equal(Installed, same.Bundle.CurrentVersion);
            Assert.Equal(new Uri("https://updates.example/Bundle.exe"), same.Bundle.DownloadUrl);
            Assert.Equal(UpToDateStatus.UpToDate, same.IsUpToDate());
            Assert.Equal(UpToDateStatus.UpToDate, newerBundle.IsUpToDate());
            Assert.Equal(Version.Parse(Newer), newerBundle.Bundle.LatestVersion);
            Assert.Equal(UpToDateStatus.UpdateInstaller, newerInstaller.IsUpToDate());
            Assert.Equal(UpToDateStatus.UpdateAll, bundleRequired.IsUpToDate());
        }

        [Fact]
        public void NoDecisionWithoutAFullDescription()
        {
            var offers = new Dictionary<string, string>
            {
                ["noInstaller"] = $"<LatestVersion>{Component("Bundle", Newer)}</LatestVersion>",
            };

            // No address, a description that lacks a component, an address that answers "not found".
            var results = Check(offers, null, "noInstaller", "missing");

            Assert.All(results, Assert.Null);
        }
    }
}
