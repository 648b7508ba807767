using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using ModelContextProtocol.Client;
using RENVETIX.ElsaTia.Mcp;
using Xunit;

namespace RENVETIX.ElsaTia.Tests.Services;

/// <summary>
/// The MCP server (part 045) as the program starts it (McpHttpHost on a localhost port): an MCP
/// client that sends the host's token gets the list of tools; a request without the token is
/// refused. The program's context (AtlasMCPContext) needs the core's project model, which is not
/// built yet: the tool listing and the refusal don't ask the context, so a context whose every
/// call fails stands in for it here, and no tool is called.
/// </summary>
[Collection("Services")]
public class McpServerTests
{
	/// <summary>A context whose calls all fail; its licence check answers unlicensed, so the licence stays in force.</summary>
	public class UnavailableContext : DispatchProxy
	{
		protected override object Invoke(MethodInfo targetMethod, object[] args)
			=> targetMethod.Name == "get_IsLicensed" ? false : throw new NotSupportedException("No project session in this test.");
	}

	[Fact]
	public async Task ListsItsToolsToAClientWithTheTokenAndRefusesOneWithout()
	{
		var port = LocalProcesses.FreePort();
		var context = DispatchProxy.Create<IAtlasMCPContext, UnavailableContext>();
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
