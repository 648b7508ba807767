/*
 * Maps a health-check request and reply into small value types. The input puts the Extensive flag
 * into the TokenRequest HealthCheck message, and the output reads Healthy back from a reply.
 */
using Cydavio.Api.Schema.Actions;
using HealthCheck = Cydavio.Api.Schema.Actions.Requests.Services.Types.TokenRequest.Types.HealthCheck;

namespace Cydavio.Api.Schema.Client.Token;

internal readonly record struct HealthCheckClientInput
{
    public bool Extensive { get; init; }

    public HealthCheckClientInput(bool extensive)
    {
        Extensive = extensive;
    }

    public global::Cydavio.Api.Schema.Actions.Requests.Services ToServiceRequest() => new()
    {
        TokenRequest = new global::Cydavio.Api.Schema.Actions.Requests.Services.Types.TokenRequest
        {
            HealthCheck = new HealthCheck
            {
                Extensive = Extensive,
            }
        }
    };
}


internal readonly record struct HealthCheckClientOutput
{
    public bool Healthy { get; init; }

    public HealthCheckClientOutput(bool healthy)
    {
        Healthy = healthy;
    }

    /// <summary>
    /// Returns null when the reply has no Success or no health result.
    /// </summary>
    public static HealthCheckClientOutput? FromServiceReply(ActionReply actionReply)
    {
        // Any missing link in the reply, such as a Success without a TokenReply, yields null
        // rather than a false Healthy value.
        var source = actionReply.Success?.Services?.TokenReply?.HealthCheck;
        if (source is null) return null;

        return new HealthCheckClientOutput(source.Healthy);
    }
}
