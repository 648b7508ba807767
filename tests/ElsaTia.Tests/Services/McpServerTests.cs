using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using ModelContextProtocol.Client;
using ModelContextProtocol.Protocol;
using RENVETIX.ElsaTia.Mcp;
using Xunit;

namespace RENVETIX.ElsaTia.Tests.Services;

/// <summary>
/// The MCP server (part 045) as the program starts it (McpHttpHost on a localhost port, serving the
/// program's AtlasMCPContext): an MCP client that sends the host's token gets the list of tools; a
/// request without the token is refused. Every tool call passes the licence gate first: the test
/// run holds no licence, so get_status answers (reporting is_licensed false) and every other tool
/// call is answered with license_required and reads no project data. The context's UI session,
/// which needs the desktop framework, can't be made here (the context serves none): the status,
/// whose other fields come from that session, holds only the context's licence state.
/// </summary>
[Collection("Services")]
public class McpServerTests
{
	/// <summary>The program's context, with a status that holds only its licence state.</summary>
	public class StatusWithoutSession : DispatchProxy
	{
		internal AtlasMCPContext Context;

		protected override object Invoke(MethodInfo method, object[] args)
			=> method.Name == nameof(IAtlasMCPContext.GetStatusAsync)
				? Task.FromResult(new AppStatusDto { IsLicensed = Context.IsLicensed, IsTrial = Context.IsTrialLicense })
				: method.Invoke(Context, args);
	}

	/// <summary>A context with one open project, that keeps the list parameters it is asked for.</summary>
	public class OpenProjectListings : DispatchProxy
	{
		internal List<ListParams> Asked = new();

		protected override object Invoke(MethodInfo method, object[] args)
		{
			switch (method.Name)
			{
				case nameof(IAtlasMCPContext.ResolveProjectAsync):
					return Task.FromResult(new ProjectResolutionDto { Found = true, IsOpen = true, ProjectInstanceId = (string)args[0], ProjectName = "Study" });
				case nameof(IAtlasMCPContext.ListDocumentsAsync):
					Asked.Add((ListParams)args[1]);
					return Task.FromResult(new PaginatedResult<DocumentDto>());
				case nameof(IAtlasMCPContext.ListMemosAsync):
					Asked.Add((ListParams)args[1]);
					return Task.FromResult(new PaginatedResult<MemoDto>());
				default:
					throw new NotSupportedException(method.Name);
			}
		}
	}

	/// <summary>
	/// list_documents and list_memos hand their name filter on to the project, as their
	/// descriptions say, together with the folder filter.
	/// </summary>
	[Fact]
	public async Task DocumentAndMemoListsPassTheirNameFilterOn()
	{
		var context = DispatchProxy.Create<IAtlasMCPContext, OpenProjectListings>();
		var asked = ((OpenProjectListings)(object)context).Asked;

		Assert.NotEqual(true, (await AtlasMcpTools.ListDocumentsAsync(context, "p1", name: "Interview", folder_path: "Texts")).IsError);
		Assert.NotEqual(true, (await AtlasMcpTools.ListMemosAsync(context, "p1", name: "Method")).IsError);

		Assert.Equal(new[] { ("Interview", "Texts"), ("Method", (string)null) }, asked.Select(q => (q.Name, q.FolderPath)));
	}

	[Fact]
	public async Task ListsItsToolsToAClientWithTheTokenRefusesOneWithoutAndWithoutALicenceAnswersOnlyTheStatus()
	{
		var port = LocalProcesses.FreePort();
		// The context's UI thread is the test's (its dispatcher type is named through the constructor:
		// the tests compile without the desktop framework's assemblies).
		var constructor = typeof(AtlasMCPContext).GetConstructors().Single();
		var dispatcher = constructor.GetParameters()[1].ParameterType.GetProperty("CurrentDispatcher")!.GetValue(null);
		var context = (AtlasMCPContext)constructor.Invoke(new[] { null, dispatcher, null });
		Assert.False(context.IsLicensed);
		var served = DispatchProxy.Create<IAtlasMCPContext, StatusWithoutSession>();
		((StatusWithoutSession)(object)served).Context = context;
		await McpHttpHost.StartAsync(served, port);
		try
		{
			Assert.True(McpHttpHost.IsRunning);
			var endpoint = new Uri($"http://localhost:{port}/mcp");

			var transport = new HttpClientTransport(new HttpClientTransportOptions
			{
				Endpoint = endpoint,
				TransportMode = HttpTransportMode.StreamableHttp,
				AdditionalHeaders = new Dictionary<string, string> { ["Authorization"] = "Bearer " + McpHttpHost.Token }
			});
			await using (var client = await McpClient.CreateAsync(transport))
			{
				var tools = await client.ListToolsAsync();
				var names = tools.Select(t => t.Name).ToList();
				Assert.Contains("list_projects", names);
				Assert.Contains("get_document", names);
				Assert.True(names.Count > 40, $"only {names.Count} tools listed");

				var refused = await client.CallToolAsync("list_projects", new Dictionary<string, object>());
				Assert.True(refused.IsError);
				var text = string.Concat(refused.Content.OfType<TextContentBlock>().Select(c => c.Text));
				Assert.Contains("\"license_required\"", text);

				var status = await client.CallToolAsync("get_status", new Dictionary<string, object>());
				Assert.NotEqual(true, status.IsError);
				Assert.Contains("\"is_licensed\":false", string.Concat(status.Content.OfType<TextContentBlock>().Select(c => c.Text)));
			}

			using var http = new HttpClient();
			var body = new StringContent("{\"jsonrpc\":\"2.0\",\"id\":1,\"method\":\"tools/list\"}", System.Text.Encoding.UTF8, "application/json");
			var withoutToken = await http.PostAsync(endpoint, body);
			Assert.Equal(HttpStatusCode.Unauthorized, withoutToken.StatusCode);

			var wrongToken = new HttpRequestMessage(HttpMethod.Post, endpoint) { Content = new StringContent("{}") };
			wrongToken.Headers.TryAddWithoutValidation("Authorization", "Bearer not-the-token");
			Assert.Equal(HttpStatusCode.Unauthorized, (await http.SendAsync(wrongToken)).StatusCode);
		}
		finally
		{
			McpHttpHost.Stop();
		}
		Assert.False(McpHttpHost.IsRunning);
	}
}
