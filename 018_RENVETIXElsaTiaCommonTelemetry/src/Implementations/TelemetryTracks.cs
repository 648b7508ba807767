/*
 * Immutable telemetry records for dependencies, events, exceptions, metrics, traces and user
 * feedback, each stamping its local creation time through ITrack. Convenience constructors turn
 * name/value tuple lists into property dictionaries with ToDictionary. A repeated name therefore
 * throws ArgumentException, and an empty list gives an empty dictionary, not null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.ApplicationInsights;

namespace RENVETIX.ElsaTia.Common.Telemetry.Implementations;

/// <summary>
/// A record class, unlike the other tracks, which are readonly record structs. StartTime and
/// Duration describe the dependency call, while CreationDateTime records when this object was
/// built.
/// </summary>
public record TrackDependency(
    string TypeName, string Name, string DataName, DateTimeOffset StartTime, TimeSpan Duration, bool Success) : ITrack
{
    public DateTime CreationDateTime { get; } = DateTime.Now;
}

public readonly record struct TrackEvent(
    string Key, IDictionary<string, string>? Properties, IDictionary<string, double>? Metrics) : ITrack
{
    /// <summary>
    /// Taken from local time at construction and included in record equality, so identical data
    /// created at different moments compares unequal. A default(TrackEvent) skips the initializer
    /// and holds DateTime.MinValue.
    /// </summary>
    public DateTime CreationDateTime { get; } = DateTime.Now;
    
    public TrackEvent(string key, params (string Name, string Value)[] properties) 
        : this(key, properties.ToDictionary(t => t.Name, t => t.Value), null) { }
}

public readonly record struct TrackException(
    Exception Exception, IDictionary<string, string>? Properties, IDictionary<string, double>? Metrics) : ITrack
{
    public DateTime CreationDateTime { get; } = DateTime.Now;
}

public readonly record struct TrackMetric(
    string Key, double Value, IDictionary<string, string>? Properties = null) : ITrack
{
    public DateTime CreationDateTime { get; } = DateTime.Now;

    /// <summary>
    /// uint and long widen implicitly to double, and the cast on null selects the primary
    /// constructor.
    /// </summary>
    public TrackMetric(string key, uint value) : this(key, value, (IDictionary<string, string>?)null) {}
    public TrackMetric(string key, long value) : this(key, value, (IDictionary<string, string>?)null) { }
        
    public TrackMetric(string name, double value, params (string Name, string Value)[] properties) 
        : this(name, value, properties.ToDictionary(t => t.Name, t => t.Value)) { }
    
    public TrackMetric(string key, int value, params (string Name, string Value)[] properties)
        : this(key, value, properties.ToDictionary(t => t.Name, t => t.Value)) { }
    
    /// <summary>
    /// Packs all values into one comma-joined property, so ["a","b"] becomes "a,b" and an empty
    /// sequence gives an empty string.
    /// </summary>
    public TrackMetric(string name, int value, string propertyName, IEnumerable<string> propertyValues)
        : this(name,  value, new Dictionary<string, string> {{propertyName, string.Join(",", propertyValues)}}) { }
}

public readonly record struct TrackTrace(
    string Message, 
    SeverityLevel SeverityLevel,
    IDictionary<string, string>? Properties) : ITrack
{
    public DateTime CreationDateTime { get; } = DateTime.Now;

    public TrackTrace(string message, SeverityLevel severityLevel, params (string Name, string Value)[] properties)
        : this(message, severityLevel, properties.ToDictionary(t => t.Name, t => t.Value)) { }
}

public readonly record struct TrackUserFeedback(string Message, bool UserLikesApp) : ITrack
{
    public DateTime CreationDateTime { get; } = DateTime.Now;
}
