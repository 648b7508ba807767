/*
 * Turns telemetry track records into display rows. FromTrack picks a type label and formats a
 * one-line summary for each kind of track, and Color and BackgroundColor map that label to display
 * colours. The colour switches match the exact label strings that FromTrack produces, so renaming
 * a label in one place means changing the others to match.
 */
using RENVETIX.ElsaTia.Common.Telemetry.Implementations;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.EmbeddedWebServer.ViewModels;

/// <summary>
/// All three fields are already formatted strings, ready to display.
/// </summary>
public readonly record struct TelemetryItemViewModel(string DateTime, string Type, string Content)
{
    public static TelemetryItemViewModel FromTrack(ITrack track)
    {
        // Keeps only the time of day to the millisecond; the date is dropped.
        var dateTime = track.CreationDateTime.ToString("HH:mm:ss.fff");
        // The first type pattern that matches wins. Any other track type gets "Unknown track
        // type", and Color then falls back to white.
        var type = track switch
        {
            TrackEvent            => "Event"
          , TrackTrace            => "Trace"
          , TrackUserFeedback     => "UserFeedback"
          , TrackException        => "Exception"
          , Flush                 => "Flush"
          , TrackDependency       => "Dependency"
          , TrackMetric           => "Metric",
            _                     => "Unknown track type"
        };
        // Properties and metrics are joined as "{k: v, ...}", so {a:1, b:2} gives "Properties: {a:
        // 1, b: 2}". The null and Any() checks come first because Aggregate without a seed throws
        // on an empty sequence. Unmatched types get empty content.
        var content = track switch
        {
            TrackEvent                                        { Key:     var key, Properties: var properties, Metrics: var metrics }
                => $"{key} -> {(properties is {} && properties.Any() ? $"Properties: {{{properties.Select(p => p.Key + ": " + p.Value).Aggregate((a, b) => a + ", " + b)}}}" : "No properties")}, {(metrics is {} && metrics.Any() ? $"Metrics: {{{metrics.Select(p => $"{p.Key}: {p.Value}").Aggregate((a, b) => a + ", " + b)}}}" : "No metrics")}",
            TrackTrace                                        { Message: var message, SeverityLevel: var severityLevel, Properties: var properties }
                => $"{message} -> Severity: {severityLevel}, {(properties is {} && properties.Any() ? $"Properties: {{{properties.Select(p => p.Key + ": " + p.Value).Aggregate((a, b) => a + ", " + b)}}}" : "No properties")}",
            TrackUserFeedback                                 { Message: var message, UserLikesApp: var userLikesApp } => $"{message} -> {(userLikesApp ? "👍 User likes the app" : "👎 User dislikes the app")}",
            TrackException                                    { Exception: var exception, Properties: var properties, Metrics: var metrics }
                => $"{exception.Message} -> {(properties is {} && properties.Any() ? $"Properties: {{{properties.Select(p => p.Key + ": " + p.Value).Aggregate((a, b) => a + ", " + b)}}}" : "No properties")}, {(metrics is {} && metrics.Any() ? $"Metrics: {{{metrics.Select(p => $"{p.Key}: {p.Value}").Aggregate((a, b) => a + ", " + b)}}}" : "No metrics")}",
            Flush                                             => "Flush",
            TrackDependency                                   { TypeName: var typeName, Name: var name, DataName: var data, StartTime: var startTime, Duration: var duration, Success: var success }
                => $"{typeName}, {name}, {data} -> Start time: {startTime}, Duration: {duration}, {(success ? "Success" : "Failure")}",
            TrackMetric                                       { Key: var key, Value: var value, Properties: var properties } => $"{key} -> Value: {value}, {(properties is {} && properties.Any() ? $"Properties: {{{properties.Select(p => p.Key + ": " + p.Value).Aggregate((a, b) => a + ", " + b)}}}" : "No properties")}",
            _                                                 => ""
        };

        // The type label goes in unchanged so the colour switches can read it back.
        return new TelemetryItemViewModel(dateTime, type, content);
    }

    private const int MaxMessageLength = 260;

    /// <summary>
    /// Foreground colour for each type label; unknown labels fall back to white.
    /// </summary>
    public string Color =>
        this.Type switch
        {
            "Event"        => "yellow"
          , "Trace"        => "lightgreen"
          , "UserFeedback" => "white"
          , "Exception"    => "red"
          , "Flush"        => "purple"
          , "Dependency"   => "orange"
          , "Metric"       => "blue",
            _              => "white"
        };

    /// <summary>
    /// Only user feedback gets the dark green background; every other type is shown on black.
    /// </summary>
    public string BackgroundColor =>
        this.Type switch
        {
            "UserFeedback" => "#003308",
            _              => "black"
        };
}
