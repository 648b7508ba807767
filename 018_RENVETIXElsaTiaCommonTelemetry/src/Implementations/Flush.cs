/*
 * Marker record published by ITelemetry.Flush to make backends flush; it records its local
 * creation time.
 */
using System;

namespace RENVETIX.ElsaTia.Common.Telemetry.Implementations;

public readonly record struct Flush : ITrack
{
    private readonly DateTime creationDateTime;

    public Flush() => creationDateTime = DateTime.Now;

    public DateTime CreationDateTime => creationDateTime;
}
