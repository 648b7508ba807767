using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using ModelContextProtocol.Protocol;
using ModelContextProtocol.Server;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;

namespace RENVETIX.ElsaTia.Mcp;

/// <summary>
/// Makes header-supplied text safe for log lines: control characters are dropped and the text is
/// cut to a maximum length.
/// </summary>
public static class McpLogText
{
    /// <summary>
    /// The text without control characters and surrounding white space, at most
    /// <paramref name="maxLength"/> characters long; empty for null.
    /// </summary>
    public static string Sanitize(string? text, int maxLength)
    {
        if (string.IsNullOrEmpty(text))
            return string.Empty;

        var builder = new StringBuilder(Math.Min(text.Length, maxLength));
        foreach (var character in text)
        {
            if (char.IsControl(character))
                continue;
            if (builder.Length == maxLength)
                break;
            builder.Append(character);
        }

        return builder.ToString().Trim();
    }
}

/// <summary>
/// Reports the MCP tools' use to the program's telemetry: each tool call (tool, client, outcome,
/// duration) and each completed import.
/// </summary>
public static class McpToolTelemetry
{
    /// <summary>Event of one tool call.</summary>
    public const string ToolCallEvent = "MCP Tool Call";

    /// <summary>Event of one completed import.</summary>
    public const string ImportCompletionEvent = "MCP Import Completed";

    /// <summary>
    /// The sink that tool events go to: <paramref name="trackEvent"/>, else the program's
    /// telemetry (<see cref="ITelemetry"/>); <paramref name="log"/>, when given, hears a line per
    /// event.
    /// </summary>
    public static Action<string, IReadOnlyDictionary<string, string>> CreateTelemetrySink(
        Action<string, IReadOnlyDictionary<string, string>>? trackEvent,
        Action<string>? log)
    {
        var track = trackEvent ?? ((key, properties) =>
        {
            var pairs = new List<(string Name, string Value)>();
            foreach (var (name, value) in properties)
                pairs.Add((name, value));
            ITelemetry.TrackEvent(key, pairs.ToArray());
        });

        return (key, properties) =>
        {
            log?.Invoke($"[MCP] {key} {string.Join(" ", properties)}");
            track(key, properties);
        };
    }

    /// <summary>
    /// A tool call filter that reports each call to <paramref name="sink"/>: the tool's name, the
    /// calling client, "ok", "error" (a result marked as error) or "exception", and the time taken.
    /// </summary>
    public static McpRequestFilter<CallToolRequestParams, CallToolResult> CreateFilter(
        Action<string, IReadOnlyDictionary<string, string>> sink)
        => next => async (request, cancellationToken) =>
        {
            var stopwatch = Stopwatch.StartNew();
            var outcome = "exception";
            try
            {
                var result = await next(request, cancellationToken);
                outcome = result.IsError == true ? "error" : "ok";
                return result;
            }
            finally
            {
                sink(ToolCallEvent, new Dictionary<string, string>
                {
                    ["Tool"] = request.Params?.Name ?? "",
                    ["Client"] = McpClientInfo.Current.ToString(),
                    ["Outcome"] = outcome,
                    ["DurationMs"] = stopwatch.ElapsedMilliseconds.ToString(System.Globalization.CultureInfo.InvariantCulture)
                });
            }
        };

    /// <summary>
    /// Reports a completed import with its outcome ("success" or "error").
    /// </summary>
    public static void EmitImportCompletion(string outcome)
        => ITelemetry.TrackEvent(ImportCompletionEvent, ("Outcome", outcome), ("Client", McpClientInfo.Current.ToString()));
}

/// <summary>
/// Lets tool calls through only while the program is licensed; the status tool answers always, so
/// that a client learns the licence state (its description tells the client so).
/// </summary>
public static class McpLicenseGate
{
    /// <summary>The error code of a refused call, as the status tool's description names it.</summary>
    public const string NoLicenseCode = "license_required";

    /// <summary>The tool that answers without a licence (it reports is_licensed).</summary>
    public const string StatusTool = "get_status";

    /// <summary>
    /// A tool call filter that asks <paramref name="isLicensed"/> on each call of a tool other than
    /// <see cref="StatusTool"/> and, when it says no, answers with an error result (and reports the
    /// refusal to <paramref name="sink"/>) instead of running the tool.
    /// </summary>
    public static McpRequestFilter<CallToolRequestParams, CallToolResult> CreateFilter(
        Func<bool> isLicensed,
        Action<string, IReadOnlyDictionary<string, string>> sink)
        => next => async (request, cancellationToken) =>
        {
            if (request.Params?.Name == StatusTool || isLicensed())
                return await next(request, cancellationToken);

            sink(McpToolTelemetry.ToolCallEvent, new Dictionary<string, string>
            {
                ["Tool"] = request.Params?.Name ?? "",
                ["Client"] = McpClientInfo.Current.ToString(),
                ["Outcome"] = NoLicenseCode
            });
            return AtlasMcpTools.ErrorResult(NoLicenseCode,
                "The program has no valid licence, so its tools can't be used.",
                "",
                "Sign in or activate a licence in the program, then try again.");
        };
}
