using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Threading.RateLimiting;
using System.Text.Json;
using System.Text;
using System.Threading;
using System.Security.Cryptography;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using ModelContextProtocol;
using ModelContextProtocol.AspNetCore;
using ModelContextProtocol.Server;

namespace RENVETIX.ElsaTia.Mcp;

/// <summary>
/// Wires the MCP host into a consuming ASP.NET Core application.
/// Called from the host app:
///   var app = McpHostBuilder.Build(url, context, token, bundleToken, log);
///   await app.StartAsync();
/// </summary>
public static class McpHostBuilder
{
	/// <summary>Fixed-window rate limit (50 requests / second) per IP and session.</summary>
	private const int RateLimitPerSecond = 50;

	public static WebApplication Build(
		string url,
		IAtlasMCPContext context,
		string bearerToken,
		string? bundleToken = null,
		Action<string>? auditLog = null)
	{
		// Null and blank tokens are rejected here, so the HMAC tier is always active; only the
		// bundle tier can be turned off.
		if (bearerToken == null)
			throw new ArgumentNullException(nameof(bearerToken), "Bearer token must not be null.");
		if (string.IsNullOrWhiteSpace(bearerToken))
			throw new ArgumentException("Bearer token must not be empty.", nameof(bearerToken));

		// Both tokens are encoded once here, and each request compares bytes against them.
		var expectedTokenBytes = Encoding.UTF8.GetBytes(bearerToken);
		// The bundle token is optional — empty/null disables that path entirely.
		var bundleTokenBytes = string.IsNullOrEmpty(bundleToken)
			? Array.Empty<byte>()
			: Encoding.UTF8.GetBytes(bundleToken);

		var builder = WebApplication.CreateBuilder();

		// Endpoint
		builder.WebHost.UseUrls(url);

		// Don't pollute the host's console with ASP.NET Core request-pipeline logs
		builder.Logging.ClearProviders();

		// Don't let host shutdown hang on long-running request handlers — the MCP
		// client is already gone by then, so there's nothing to wait for. Caps the
		// grace period; remaining handlers get force-cancelled.
		builder.Services.Configure<Microsoft.Extensions.Hosting.HostOptions>(options =>
		{
			options.ShutdownTimeout = HostShutdownTimeout;
			// Ignore an IHostedService that throws while STARTING (e.g. port already in
			// use) so application startup can proceed instead of crashing loudly
			// inside StartAsync.
			options.BackgroundServiceExceptionBehavior = Microsoft.Extensions.Hosting.BackgroundServiceExceptionBehavior.Ignore;
		});

		// Rate limiter — fixed window, keyed per IP per second.
		// Prevents runaway agent loops from hammering the backend.
		builder.Services.AddRateLimiter(options =>
		{
			// The partition factory runs on every request, so the key is recomputed from the
			// current IP and session header.
			options.GlobalLimiter = PartitionedRateLimiter.Create<HttpContext, string>(
				httpContext =>
				{
					var clientIp = httpContext.Connection.RemoteIpAddress?.ToString() ?? "unknown";
					// Streamable HTTP session ID — gives each MCP client its own quota window
					// so multiple concurrent agents don't compete for the same per-IP limit.
					var mcpSessionId = httpContext.Request.Headers["Mcp-Session-Id"].ToString();
					var partitionKey = string.IsNullOrEmpty(mcpSessionId)
						? clientIp
						: clientIp + ":" + mcpSessionId;
					return RateLimitPartition.GetFixedWindowLimiter(
						partitionKey: partitionKey,
						factory: _ => new FixedWindowRateLimiterOptions
						{
							PermitLimit = RateLimitPerSecond,
							Window = RateLimitWindow,
						});
				});
			// Rejected requests get 429 and never reach the auth, audit or MCP layers.
			options.RejectionStatusCode = 429;
		});

		// IAtlasMCPContext is a singleton rooted in the ATLAS.ti process for its lifetime
		builder.Services.AddSingleton(context);

		// JSON options for all tools — converts PascalCase return type properties
		// and parameter names to snake_case (e.g. DocumentName → document_name)
		var mcpJsonOptions = new JsonSerializerOptions(McpJsonUtilities.DefaultOptions)
		{
			PropertyNamingPolicy = JsonNamingPolicy.SnakeCaseLower
		};

		// MCP server — streamable HTTP transport, registers the MCP part's tool type (the only
		// [McpServerToolType] of the part; the part is compiled into the program's assembly)
		builder.Services
			.AddMcpServer()
			.WithHttpTransport(options =>
			{
				// Stateless = every request stands alone, no Mcp-Session-Id tracking,
				// no open SSE GET stream waiting for server-initiated messages, no
				// per-session in-memory state that can leak.
				options.Stateless = true;
			})
			.WithTools<AtlasMcpTools>(mcpJsonOptions);

		// Created once for the host lifetime and shared by the license gate and
		// the telemetry filter.
		var telemetrySink = McpToolTelemetry.CreateTelemetrySink(null, null);

		// License gate — registered BEFORE the telemetry filter so the no-license
		// denial is still attributed by the telemetry wiring. The callback is read
		// per call because the license can change while the host keeps running.
		builder.Services
			.AddOptions<McpServerOptions>()
			.Configure(options => options.Filters.Request.CallToolFilters.Add(
				McpLicenseGate.CreateFilter(() => context.IsLicensed, telemetrySink)));

		// Telemetry filter as a single CallToolFilter.
		// Must stay registered AFTER the license gate.
		builder.Services
			.AddOptions<McpServerOptions>()
			.Configure(options => options.Filters.Request.CallToolFilters.Add(
				McpToolTelemetry.CreateFilter(telemetrySink)));

		var app = builder.Build();

		// 4 (security): Host header validation — blocks DNS rebinding from browser-based agents
		app.Use(async (httpContext, next) =>
		{
			// Only the bare host name is compared; the port is ignored.
			var host = httpContext.Request.Host.Host;
			if (string.IsNullOrEmpty(host) ||
				(!string.Equals(host, "localhost", StringComparison.OrdinalIgnoreCase) &&
				 !string.Equals(host, "127.0.0.1", StringComparison.Ordinal) &&
				 !string.Equals(host, "::1", StringComparison.Ordinal) &&
				 !string.Equals(host, "[::1]", StringComparison.Ordinal)))
			{
				httpContext.Response.StatusCode = 403;
				await httpContext.Response.WriteAsync("Forbidden: invalid Host header.");
				return;
			}
			await next();
		});

		// Rate limiter — runs after the security-header check so spoofed requests
		// don't consume legitimate clients' quota
		app.UseRateLimiter();

		// 1 (security): Bearer token enforcement — checked before MCP protocol handling
		// 3 (auth): constant-time token comparison via CryptographicOperations.FixedTimeEquals
		//
		// Two token tiers:
		//   - Tier 1: the per-install HMAC token.
		//   - Tier 2: the optional per-license bundle token.
		//
		// On a match we stamp the per-request McpTokenKind item so the audit-log
		// middleware below can emit a `token=hmac` or `token=bundle` marker.
		app.Use(async (httpContext, next) =>
		{
			// The scheme prefix is matched without regard to case, but the token after it is
			// compared byte for byte.
			var authHeader = httpContext.Request.Headers.Authorization.ToString();
			var matchKind = McpTokenKind.None;
			if (!string.IsNullOrEmpty(authHeader) &&
				authHeader.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
			{
				// Everything after "Bearer " is compared, so trailing spaces make the token fail
				// to match.
				matchKind = MatchToken(authHeader.AsSpan("Bearer ".Length), expectedTokenBytes, bundleTokenBytes);
			}

			if (matchKind == McpTokenKind.None)
			{
				httpContext.Response.StatusCode = 401;
				await httpContext.Response.WriteAsync("Unauthorized: valid Bearer token required.");
				return;
			}

			// Audit-log token-kind marker — stashed on HttpContext.Items; the
			// audit-log middleware reads this after `next()` and composes the line.
			httpContext.Items[TokenKindItemKey] = matchKind == McpTokenKind.Hmac ? "hmac" : "bundle";

			await next();
		});

		// 7 (observability): request/response audit log — optional
		if (auditLog != null)
		{
			app.Use(async (httpContext, next) =>
			{
				// This middleware runs after auth, so requests rejected with 401 are not written
				// to the audit log.
				var startTime = DateTime.UtcNow;
				var clientIp = httpContext.Connection.RemoteIpAddress?.ToString() ?? "unknown";
				var method = httpContext.Request.Method;
				var path = httpContext.Request.Path.Value ?? "/";

				await next();

				// The elapsed time covers the auth-passed pipeline downstream, including the MCP
				// handler.
				var elapsed = DateTime.UtcNow - startTime;
				var statusCode = httpContext.Response.StatusCode;
				// tokenKind is absent when no token kind was recorded — emit "-" so
				// downstream log parsers don't see an empty token field.
				var tokenKind = httpContext.Items.TryGetValue(TokenKindItemKey, out var kindObj)
					&& kindObj is string kindStr ? kindStr : "-";
				// The header-derived client name is not part of this line; only the IP, method,
				// path, status, time and token kind are logged.
				auditLog($"[MCP] {startTime:o} {clientIp} {method} {path} {statusCode} {elapsed.TotalMilliseconds:F0}ms token={tokenKind}");
			});
		}

		// Client-identity capture: the client name is self-reported via request
		// headers, which every MCP client repeats on every HTTP request. The
		// middleware publishes the identity to the ambient per-task location
		// (AsyncLocal); handlers and filters running on tasks spawned for
		// the request inherit it.
		app.Use(async (httpContext, next) =>
		{
			// This is set before next() so the value flows into the MCP handlers and filters that
			// run downstream.
			McpClientInfo.Current = McpClientInfo.FromHeaders(
				httpContext.Request.Headers[McpClientInfo.NameHeader].ToString(),
				httpContext.Request.Headers[McpClientInfo.VersionHeader].ToString());
			await next();
		});

		// /mcp endpoint — rate limiter rejects before reaching the MCP protocol layer
		app.MapMcp("/mcp");

		return app;
	}

	// ── token match classification ─────────────────────────────────────────

	internal enum McpTokenKind
	{
		/// <summary>No match — caller returns 401.</summary>
		None,
		/// <summary>Tier 1: per-install HMAC token matched.</summary>
		Hmac,
		/// <summary>Tier 2: per-license static bundle token matched.</summary>
		Bundle
	}

	/// <summary>HttpContext.Items key for the per-request token-kind marker.</summary>
	internal const string TokenKindItemKey = "McpTokenKind";

	/// <summary>
	/// Compares the presented token (UTF-8 encoded) against both expected tokens using
	/// <see cref="CryptographicOperations.FixedTimeEquals"/>.
	/// </summary>
	/// <remarks>
	/// Every configured (non-empty) token is compared, even when the first comparison
	/// fails. If both expected tokens were to match, the HMAC tier wins.
	/// </remarks>
	internal static McpTokenKind MatchToken(ReadOnlySpan<char> presented, byte[] hmacTokenBytes, byte[] bundleTokenBytes)
	{
		// Both comparisons run, with no early exit, so timing does not reveal which tier was
		// tried; empty expected tokens are skipped.
		var matchesHmac = hmacTokenBytes.Length > 0
			&& TokenMatches(presented, hmacTokenBytes);
		var matchesBundle = bundleTokenBytes.Length > 0
			&& TokenMatches(presented, bundleTokenBytes);

		// Precedence is HMAC first, then bundle, then none.
		if (!matchesHmac && !matchesBundle)
			return McpTokenKind.None;
		// HMAC wins if both — closer to per-install identity declaration.
		return matchesHmac ? McpTokenKind.Hmac : McpTokenKind.Bundle;
	}

	private static bool TokenMatches(ReadOnlySpan<char> presented, byte[] expectedBytes)
	{
		// The buffer is sized exactly to the UTF-8 length of the presented token, so the span
		// compared is never padded.
		var maxUtf8 = Encoding.UTF8.GetByteCount(presented);
		// Tokens up to 256 bytes use the stack; longer ones are heap-allocated, so a huge header
		// cannot overflow the stack.
		Span<byte> presentedBytes = maxUtf8 <= 256
			? stackalloc byte[maxUtf8]
			: new byte[maxUtf8];
		Encoding.UTF8.GetBytes(presented, presentedBytes);
		// FixedTimeEquals returns false when the lengths differ.
		return CryptographicOperations.FixedTimeEquals(presentedBytes, expectedBytes);
	}

	/// <summary>Fixed-window rate-limit window.</summary>
	private static readonly TimeSpan RateLimitWindow = TimeSpan.FromSeconds(1);

	/// <summary>
	/// Max time the host waits on long-running request handlers during shutdown before
	/// cancelling them.
	/// </summary>
	private static readonly TimeSpan HostShutdownTimeout = TimeSpan.FromSeconds(2);
}
