/*
 * Holds one usage window's maximum and used units, window length, reset time and activity flag. It
 * converts to and from the protobuf UsageEntry, converting each Unit and the reset time along with
 * it.
 */
namespace Cydavio.Api.Schema.Client.RateLimiter;

public struct UsageEntry
{
    public Unit MaxUnits { get; set; }
    public Unit UsedUnits { get; set; }
    public int TimeWindowSeconds { get; set; }
    public DateTime ResetAt { get; set; }
    public bool HasActivity { get; set; }

    public UsageEntry(Unit maxUnits, Unit usedUnits, int timeWindowSeconds, DateTime resetAt, bool hasActivity)
    {
        MaxUnits = maxUnits;
        UsedUnits = usedUnits;
        TimeWindowSeconds = timeWindowSeconds;
        ResetAt = resetAt;
        HasActivity = hasActivity;
    }

    /// <summary>
    /// Timestamp.FromDateTime throws unless ResetAt has DateTimeKind.Utc, so a default or local
    /// DateTime fails here.
    /// </summary>
    public Actions.UsageEntry ToProtobuf()
    {
        return new()
        {
            MaxUnits = MaxUnits.ToProtobuf(),
            UsedUnits = UsedUnits.ToProtobuf(),
            TimeWindowSeconds = TimeWindowSeconds,
            ResetAt = Google.Protobuf.WellKnownTypes.Timestamp.FromDateTime(ResetAt),
            HasActivity = HasActivity
        };
    }

    public static UsageEntry FromProtobuf(Actions.UsageEntry usageEntry)
    {
        // ToDateTime already returns UTC, so ToUniversalTime changes nothing.
        return new(Unit.FromProtobuf(usageEntry.MaxUnits),
            Unit.FromProtobuf(usageEntry.UsedUnits),
            usageEntry.TimeWindowSeconds,
            usageEntry.ResetAt.ToDateTime().ToUniversalTime(),
            usageEntry.HasActivity);
    }
}
