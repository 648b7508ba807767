using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cydavio.Api.Schema.Actions;
using Cydavio.Api.Schema.Client;
using NLog;
using NLog.Config;
using NLog.Targets;
using RENVETIX.ElsaTia.Common.ActiveServerPages;
using RENVETIX.ElsaTia.Stubs.ProcessingService;
using Xunit;
using RequestServices = Cydavio.Api.Schema.Actions.Requests.Services;

namespace RENVETIX.ElsaTia.Tests.Services;

/// <summary>
/// The program's client of the cloud processing service (052's CydavioApi) sends a text request to
/// the processing service's replacement (stubs/ProcessingService), hosted by the program's
/// GrpcServer&lt;T&gt; (part 015) on a localhost port that ASPNETCORE_URLS names; the reply is the
/// one that the program's action processor computed, and the server's interceptor logs the call.
/// Started as a server of its own (dotnet ProcessingService.dll, no test runner loaded), the
/// replacement runs the processor's [CloudNative] echo itself, as the cloud does.
/// </summary>
[Collection("Services")]
public class GrpcProcessingTests
{
	/// <summary>The client, pointed at the local server through its fixed connection string.</summary>
	private sealed class LocalCydavioApi(string apiToken, string address) : CydavioApi(apiToken)
	{
		protected override string GetFixedConnectionString(string serviceName) => address;
	}

	[Fact]
	public async Task TextRequestIsAnsweredByTheProgramsActionProcessor()
	{
		var port = LocalProcesses.FreePort();
		Environment.SetEnvironmentVariable("RENVETIX_GRPC_UNIX_DOMAIN_SOCKET_FILE", null);
		Environment.SetEnvironmentVariable("ASPNETCORE_URLS", $"http://localhost:{port}");
		Environment.SetEnvironmentVariable("Logging__LogLevel__Default", "Debug");

		var server = new GrpcServer<ProcessingService>();
		using var started = new ManualResetEventSlim();
		server.ServerStarted += (_, _) => started.Set();
		var serverThread = new Thread(() =>
		{
			try { server.Start(); }
			catch (Exception) { }
		}) { IsBackground = true };
		serverThread.Start();
		Assert.True(started.Wait(TimeSpan.FromSeconds(60)), "the gRPC server did not start");

		// The interceptor's lines, as NLog (the server's logging) hears them.
		var memory = new MemoryTarget("grpc-calls") { Layout = "${logger}|${message}" };
		var configuration = LogManager.Configuration ?? new LoggingConfiguration();
		configuration.AddRule(LogLevel.Debug, LogLevel.Fatal, memory, "*GrpcLoggerInterceptor*");
		LogManager.Configuration = configuration;

		using var api = new LocalCydavioApi("lp_local_test", $"http://localhost:{port}");
		var request = new ActionRequest
		{
			RequestId = "text-" + Guid.NewGuid(),
			CloudContext = new ActionRequest.Types.CloudContext { ApiToken = "lp_local_test" },
			Services = new RequestServices
			{
				MonitorRequest = new RequestServices.Types.MonitorRequest
				{
					SimpleEcho = new RequestServices.Types.MonitorRequest.Types.SimpleEcho { Hello = "Hello from the desktop program" }
				}
			}
		};

		var reply = await api.DispatchAsync(request);

		Assert.Equal(request.RequestId, reply.ReplyId);
		// The echo is the core action processor's; while that processor waits for other parts (it
		// is left out of the build), the replacement answers that no processor handles it.
		if (Type.GetType("RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Core.CoreActionProcessor, ElsaTia") != null)
		{
			Assert.Equal(ActionReply.ResultOneofCase.Success, reply.ResultCase);
			Assert.Equal("Hello from the desktop program", reply.Success.Services.MonitorReply.SimpleEcho.World);
		}
		else
		{
			Assert.Equal(ActionReply.ResultOneofCase.Failure, reply.ResultCase);
			Assert.Equal(ExceptionCode.HandlerMissing, reply.Failure.ExceptionInfo.Exception.Code);
		}

		// A request that no action processor of the program handles fails with HANDLER_MISSING.
		var unhandled = await api.DispatchAsync(new ActionRequest
		{
			RequestId = "ai-" + Guid.NewGuid(),
			CloudContext = new ActionRequest.Types.CloudContext { ApiToken = "lp_local_test" },
			Services = new RequestServices { AiRequest = new RequestServices.Types.AiRequest { ListModels = new() } }
		});
		Assert.Equal(ActionReply.ResultOneofCase.Failure, unhandled.ResultCase);
		Assert.Equal(ExceptionCode.HandlerMissing, unhandled.Failure.ExceptionInfo.Exception.Code);

		Assert.Contains(memory.Logs, line => line.Contains("Before gRPC call") && line.Contains("ProcessingService/Request"));
		Assert.Contains(memory.Logs, line => line.Contains("After gRPC call") && line.Contains("ProcessingService/Request"));
	}

	/// <summary>The URLs as ASPNETCORE_URLS gives them: the first one's port is served, also for a wildcard host.</summary>
	[Theory]
	[InlineData("http://localhost:{0}")]
	[InlineData("http://*:{0};http://localhost:{1}")]
	public async Task EchoIsAnsweredByTheReplacementStartedAsAServerOfItsOwn(string urls)
	{
		var port = LocalProcesses.FreePort();
		var start = new ProcessStartInfo("dotnet", $"\"{typeof(ProcessingService).Assembly.Location}\"")
		{
			RedirectStandardOutput = true,
			RedirectStandardError = true,
			UseShellExecute = false
		};
		start.Environment["ASPNETCORE_URLS"] = string.Format(urls, port, LocalProcesses.FreePort());
		start.Environment.Remove("RENVETIX_GRPC_UNIX_DOMAIN_SOCKET_FILE");
		using var server = Process.Start(start)!;
		try
		{
			using var started = new ManualResetEventSlim();
			server.OutputDataReceived += (_, line) => { if (line.Data?.Contains(" started") == true) started.Set(); };
			server.ErrorDataReceived += (_, _) => { };
			server.BeginOutputReadLine();
			server.BeginErrorReadLine();
			Assert.True(LocalProcesses.WaitFor(() => started.IsSet || server.HasExited, TimeSpan.FromSeconds(60)) && started.IsSet, "the processing service did not start");

			using var api = new LocalCydavioApi("lp_local_test", $"http://localhost:{port}");
			var reply = await api.DispatchAsync(new ActionRequest
			{
				RequestId = "echo-" + Guid.NewGuid(),
				CloudContext = new ActionRequest.Types.CloudContext { ApiToken = "lp_local_test" },
				Services = new RequestServices
				{
					MonitorRequest = new RequestServices.Types.MonitorRequest
					{
						SimpleEcho = new RequestServices.Types.MonitorRequest.Types.SimpleEcho { Hello = "Hello from another process" }
					}
				}
			});

			Assert.True(reply.ResultCase == ActionReply.ResultOneofCase.Success, reply.ToString());
			Assert.Equal("Hello from another process", reply.Success.Services.MonitorReply.SimpleEcho.World);
		}
		finally
		{
			if (!server.HasExited)
				server.Kill();
			server.WaitForExit(5000);
		}
	}
}
