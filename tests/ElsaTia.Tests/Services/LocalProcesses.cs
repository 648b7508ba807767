using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace RENVETIX.ElsaTia.Tests.Services;

/// <summary>
/// The services' tests share process-wide state (the service registry, environment settings), so
/// they run one after another.
/// </summary>
[CollectionDefinition("Services", DisableParallelization = true)]
public class ServicesCollection
{
}

/// <summary>Helpers for the servers that the services' tests start on this machine.</summary>
internal static class LocalProcesses
{
	/// <summary>A TCP port of 127.0.0.1 that is free now.</summary>
	public static int FreePort()
	{
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		var port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	/// <summary>Waits until <paramref name="condition"/> holds, at most <paramref name="timeout"/>.</summary>
	public static bool WaitFor(Func<bool> condition, TimeSpan timeout)
	{
		var end = DateTime.UtcNow + timeout;
		while (DateTime.UtcNow < end)
		{
			if (condition())
				return true;
			Thread.Sleep(50);
		}
		return condition();
	}
}

/// <summary>
/// A Redis server (Debian's redis-server, which .ci/run installs) started on a free port of
/// 127.0.0.1 for one test class, and ended with it.
/// </summary>
public sealed class RedisServerFixture : IDisposable
{
	private readonly Process Server;

	public RedisServerFixture()
	{
		Port = LocalProcesses.FreePort();
		var executable = File.Exists("/usr/bin/redis-server") ? "/usr/bin/redis-server" : "redis-server";
		Server = Process.Start(new ProcessStartInfo(executable,
			$"--port {Port} --bind 127.0.0.1 --save \"\" --appendonly no --protected-mode yes")
		{
			RedirectStandardOutput = true,
			RedirectStandardError = true,
			UseShellExecute = false
		}) ?? throw new InvalidOperationException("redis-server did not start");
		Server.OutputDataReceived += (_, _) => { };
		Server.BeginOutputReadLine();
		var ready = LocalProcesses.WaitFor(() =>
		{
			try
			{
				using var client = new TcpClient();
				client.Connect(IPAddress.Loopback, Port);
				return true;
			}
			catch (SocketException)
			{
				return false;
			}
		}, TimeSpan.FromSeconds(10));
		if (!ready)
			throw new InvalidOperationException("redis-server does not answer on port " + Port);
	}

	/// <summary>The server's port.</summary>
	public int Port { get; }

	public void Dispose()
	{
		if (!Server.HasExited)
		{
			Server.Kill();
			Server.WaitForExit(5000);
		}
		Server.Dispose();
	}
}
