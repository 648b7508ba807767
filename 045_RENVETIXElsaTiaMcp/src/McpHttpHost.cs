using System;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using NLog;

namespace RENVETIX.ElsaTia.Mcp;

/// <summary>
/// The program's MCP server: serves <see cref="IAtlasMCPContext"/> to MCP clients over HTTP on a
/// localhost port (the one that the preferences hold), through <see cref="McpHostBuilder"/>, and
/// refuses every request that does not carry <see cref="Token"/> as its bearer token.
/// </summary>
public static class McpHttpHost
{
	private static readonly Logger Log = LogManager.GetCurrentClassLogger();
	private static readonly object Gate = new();
	private static WebApplication? app;

	/// <summary>
	/// The bearer token that clients must send; made when the program starts, and again by
	/// <see cref="RenewToken"/>.
	/// </summary>
	public static string Token { get; private set; } = NewToken();

	/// <summary>The port served, while running.</summary>
	public static int? Port { get; private set; }

	/// <summary>The MCP endpoint's address, while running.</summary>
	public static string? Url => Port is { } port ? $"http://localhost:{port}/mcp" : null;

	/// <summary>Whether the server is running.</summary>
	public static bool IsRunning
	{
		get
		{
			lock (Gate)
				return app != null;
		}
	}

	/// <summary>
	/// Starts serving <paramref name="context"/> on http://localhost:<paramref name="port"/>/mcp
	/// (stopping a server that runs already). <paramref name="bundleToken"/>, when given, is
	/// accepted as a second token; <paramref name="auditLog"/> hears a line per request.
	/// </summary>
	public static async Task StartAsync(IAtlasMCPContext context, int port, string? bundleToken = null, Action<string>? auditLog = null)
	{
		Stop();
		var newApp = McpHostBuilder.Build($"http://localhost:{port}", context, Token, bundleToken, auditLog);
		await newApp.StartAsync();
		lock (Gate)
		{
			app = newApp;
			Port = port;
		}
		Log.Info("MCP server listening on {Url}", Url);
	}

	/// <summary>
	/// Stops the server, if it runs; waits for it at most the host's shutdown time.
	/// </summary>
	public static void Stop()
	{
		WebApplication? running;
		lock (Gate)
		{
			running = app;
			app = null;
			Port = null;
		}

		if (running == null)
			return;

		try
		{
			running.StopAsync().GetAwaiter().GetResult();
			running.DisposeAsync().AsTask().GetAwaiter().GetResult();
			Log.Info("MCP server stopped");
		}
		catch (Exception exception)
		{
			Log.Warn(exception, "MCP server did not stop cleanly");
		}
	}

	/// <summary>
	/// Makes a new token; clients holding the old one are refused from then on (a running server
	/// takes the new token when it is started again).
	/// </summary>
	public static string RenewToken()
	{
		Token = NewToken();
		return Token;
	}

	private static string NewToken() => Convert.ToHexString(RandomNumberGenerator.GetBytes(32)).ToLowerInvariant();
}
