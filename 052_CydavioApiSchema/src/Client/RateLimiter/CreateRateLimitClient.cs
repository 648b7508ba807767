/*
 * Holds the input and output of a rate-limiter create request. The input struct nests its window
 * length and maximum units into a services request, and the output struct reads the new limit id
 * back from a reply.
 */
using Cydavio.Api.Schema.Actions;
using static Cydavio.Api.Schema.Actions.Requests.Services.Types;
using static Cydavio.Api.Schema.Actions.Replies.Services.Types;
using Requests = Cydavio.Api.Schema.Actions.Requests;

namespace Cydavio.Api.Schema.Client.RateLimiter;

internal readonly struct CreateRateLimitClientInput
{
    public int TimeWindowSeconds { get; init; }
    public Unit MaxUnits { get; init; }

    public CreateRateLimitClientInput(int timeWindowSeconds, Unit maxUnits)
    {
        TimeWindowSeconds = timeWindowSeconds;
        MaxUnits = maxUnits;
    }

    /// <summary>
    /// TimeWindowSeconds is passed unchanged, so any int, including zero or a negative value,
    /// reaches the service as given.
    /// </summary>
    public Requests.Services ToServiceRequest() => new()
    {
        RateLimiterRequest = new RateLimiterRequest
        {
            CreateRateLimit = new RateLimiterRequest.Types.CreateRateLimit
            {
                TimeWindowSeconds = TimeWindowSeconds,
                MaxUnits = MaxUnits.ToProtobuf()
            }
        }
    };
}

internal readonly struct CreateRateLimitClientOutput
{
    public Guid LimitId { get; init; }

    public CreateRateLimitClientOutput(Guid limitId)
    {
        LimitId = limitId;
    }

    public static CreateRateLimitClientOutput? FromServiceReply(ActionReply actionReply)
    {
        // An output is built only when the rate-limiter reply holds a CreateRateLimit result;
        // otherwise null is returned.
        if (actionReply.Success.Services.RateLimiterReply.CreateRateLimit is not { } createratelimitReply)
        {
            return default;
        }

        // The limit id arrives as a string and is converted to a Guid by GuidConverter.
        return new CreateRateLimitClientOutput(GuidConverter.ParseOrEmpty(createratelimitReply.LimitId));
    }
}
