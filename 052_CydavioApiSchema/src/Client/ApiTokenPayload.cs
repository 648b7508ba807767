using System.Text.Json;

namespace Cydavio.Api.Schema.Client;

/// <summary>
/// Body of the request that trades an identity token for an API token.
/// </summary>
internal sealed record ApiTokenPayload(string AppName)
{
    public string ToJson() => JsonSerializer.Serialize(this);
}
