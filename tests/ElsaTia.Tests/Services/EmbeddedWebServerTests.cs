using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using NLog;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.Diagnostics.Maintenance;
using RENVETIX.ElsaTia.Common.EmbeddedWebServer;
using RENVETIX.ElsaTia.Common.Events;
using RENVETIX.ElsaTia.Common.Interfaces;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using Xunit;

namespace RENVETIX.ElsaTia.Tests.Services;

/// <summary>
/// The embedded web server (part 041) as the program's start sets it going: the maintenance
/// service that the common part registers when its setting asks for it, the logging setup (which
/// then keeps the log lines in memory), telemetry on its local log trace, then the server started
/// as <c>Program.OpenEmbeddedWebServer</c> starts it. Its pages, read over HTTP on localhost, show
/// a log line and a telemetry event that the program recorded, and the maintenance tree.
/// </summary>
[Collection("Services")]
public class EmbeddedWebServerTests
{
	private static readonly Logger Log = LogManager.GetLogger("RENVETIX.ElsaTia.Tests.Services.EmbeddedWebServerTests");

	[Fact]
	public async Task PagesShowTheRecordedLogAndTelemetryItems()
	{
		// Common's assembly initializer, with its maintenance setting on (it skips this in a test run).
		if (IMaintenanceService.Global is null)
			ServiceRegistry.Global.RegisterSingletonService((IMaintenanceService)Activator.CreateInstance(
				typeof(IMaintenanceService).Assembly.GetType("RENVETIX.ElsaTia.Common.Diagnostics.Maintenance.MaintenanceService"), true));
		LoggingHelper.SetupLogging();
		// The start: the parts' initializers (telemetry's among them, with its log trace setting on).
		CoreStart.StartAsProgram();

		// Program.OpenEmbeddedWebServer.
		EmbeddedWebServer.StartInBackground();
		try
		{
			Assert.True(LocalProcesses.WaitFor(() => EmbeddedWebServer.ServerUrl != null, TimeSpan.FromSeconds(20)));
			var serverUrl = EmbeddedWebServer.ServerUrl!;
			Assert.StartsWith("http://localhost:", serverUrl);

			var logLine = "Embedded server test line " + Guid.NewGuid().ToString("N");
			Log.Info(logLine);
			var eventName = "Embedded server test event " + Guid.NewGuid().ToString("N");
			ITelemetry.TrackEvent(eventName, ("LicenseStatus", "unknown"));

			using var http = new HttpClient { BaseAddress = new Uri(serverUrl) };
			var logging = await http.GetAsync("Logging");
			Assert.True(logging.IsSuccessStatusCode, logging.StatusCode.ToString());
			Assert.StartsWith("text/html", logging.Content.Headers.ContentType!.ToString());
			Assert.Contains(logLine, await logging.Content.ReadAsStringAsync());

			string telemetry = null;
			Assert.True(LocalProcesses.WaitFor(() =>
			{
				telemetry = http.GetStringAsync("Telemetry").GetAwaiter().GetResult();
				return telemetry.Contains(eventName);
			}, TimeSpan.FromSeconds(10)), telemetry);

			// The page encodes the title's emoji as a character reference.
			var maintenance = WebUtility.HtmlDecode(await http.GetStringAsync("maintenance"));
			Assert.Contains(IMaintenanceService.Global!.RootNodeGroup.Title, maintenance);
		}
		finally
		{
			await EmbeddedWebServer.StopAsync();
		}
	}
}
