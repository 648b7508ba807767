using System.Threading;

namespace RENVETIX.ElsaTia.Mcp;

/// <summary>
/// Identifies the connected MCP client (self-reported via the
/// <c>X-MCP-Client-Name</c> and <c>X-MCP-Client-Version</c> request headers).
/// The host captures the headers on every request and publishes the value via
/// <see cref="Current"/>; the telemetry filter reads it per tool call.
/// </summary>
public readonly struct McpClientInfo
{
    /// <summary>Request header carrying the client ("agent") name.</summary>
    public const string NameHeader = "X-MCP-Client-Name";
    /// <summary>Request header carrying the client version.</summary>
    public const string VersionHeader = "X-MCP-Client-Version";

    /// <summary>Sentinel when the client did not identify itself.</summary>
    public const string Unknown = "unknown";

    /// <summary>Per-field cap — header-supplied, so attacker-controlled.</summary>
    internal const int MaxPartLength = 128;

    public McpClientInfo(string name, string version)
    {
        var sanitizedName = McpLogText.Sanitize(name, MaxPartLength);
        var sanitizedVersion = McpLogText.Sanitize(version, MaxPartLength);
        // An input that sanitizes to empty becomes "unknown", so Name and Version are never empty.
        Name = string.IsNullOrEmpty(sanitizedName) ? Unknown : sanitizedName;
        Version = string.IsNullOrEmpty(sanitizedVersion) ? Unknown : sanitizedVersion;
    }

    public string Name { get; }
    public string Version { get; }

    /// <summary>
    /// Builds the identity from raw (untrusted) header values; the
    /// constructor sanitizes each part.
    /// </summary>
    public static McpClientInfo FromHeaders(string? name, string? version)
    {
        // Null headers go straight to the constructor, which maps them to "unknown" when they
        // sanitize to empty.
        return new McpClientInfo(name, version);
    }

    /// <summary>
    /// This gives "name/version", for example "cli/1.2", or "unknown/unknown" when the client sent
    /// no headers.
    /// </summary>
    public override string ToString() => Name + "/" + Version;

    // ── Ambient “current client” ───────────────────────────────────────────────

    private static readonly AsyncLocal<McpClientInfo> CurrentClient = new();

    /// <summary>
    /// The connected client for the current task. <see cref="AsyncLocal{T}"/>:
    /// the host middleware's write propagates into handlers and filters
    /// running on tasks spawned for that request (the tool-call filter),
    /// while each connection's task carries its own copy.
    /// </summary>
    public static McpClientInfo Current
    {
        // A task that never had a value set sees default(McpClientInfo) with a null Name, and that
        // is reported as unknown/unknown.
        get => CurrentClient.Value.Name != null ? CurrentClient.Value : new McpClientInfo(Unknown, Unknown);
        set => CurrentClient.Value = value;
    }
}
