using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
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
/// run holds no licence (and the context's UI session, which needs the desktop framework, can't be
/// made here: the context serves none), so a tool call is answered with the no-licence error and
/// reads no project data.
/// </summary>
[Collection("Services")]
public class McpServerTests
{
	[Fact]
	public async Task ListsItsToolsToAClientWithTheTokenRefusesOneWithoutAndRefusesToolCallsWithoutALicence()
	{
		var port = LocalProcesses.FreePort();
		// The context's UI thread is the test's (its dispatcher type is named through the constructor:
		// the tests compile without the desktop framework's assemblies).
		var constructor = typeof(AtlasMCPContext).GetConstructors().Single();
		var dispatcher = constructor.GetParameters()[1].ParameterType.GetProperty("CurrentDispatcher")!.GetValue(null);
		var context = (AtlasMCPContext)constructor.Invoke(new[] { null, dispatcher, null });
		Assert.False(context.IsLicensed);
		await McpHttpHost.StartAsync(context, port);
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
				Assert.Contains(McpLicenseGate.NoLicenseCode, text);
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
