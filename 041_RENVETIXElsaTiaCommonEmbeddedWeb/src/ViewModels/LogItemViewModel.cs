/*
 * Turns one space-separated log line into display fields for the logging view, mapping level
 * letters to emoji and deriving text and background colours from the parsed values.
 */
namespace RENVETIX.ElsaTia.Common.EmbeddedWebServer.ViewModels;

using System;
using static Diagnostics.LoggingHelper;

public readonly record struct LogItemViewModel(string DateTime, string LogLevel, string ThreadNumber, string Message)
{
    private const int MaxMessageLength = 260;

    /// <summary>
    /// Needs at least three tokens or indexing throws; with exactly three, the message is empty.
    /// Runs of spaces vanish because empty entries are removed and the tokens are rejoined with
    /// single spaces.
    /// </summary>
    public static LogItemViewModel FromMessageString(string message)
    {
        var parts = message.Split(' ', StringSplitOptions.RemoveEmptyEntries);

        var dateTime = parts[0];

        var logLevel = parts[1] switch
        {
            "T" => "💭",
            "D" => "🐞",
            "I" => "ℹ️",
            "W" => "⚠️",
            "E" => "❌",
            "F" => "😱",
            _ => "?"
        };

        // The "~~" token gets its own marker; other tokens lose their first character, so a
        // one-character token becomes empty.
        var threadNumber = parts[2] == "~~" ? "🐍": $"{parts[2][1..]}";

        var messageString = string.Join(' ', parts[3..]);
        var shortenLongMessages = Configuration.ApplicationConfiguration.Get<LoggingShortenOutputParameter>();
        // Shortening happens only when the configured value parses as true; a missing or
        // unparsable value leaves the message whole.
        if (messageString.Length > MaxMessageLength &&
            shortenLongMessages != null && bool.TryParse(shortenLongMessages, out var shorten) &&
            shorten)
        {
            // Keeps 130 characters from each end around an ellipsis, so a 500-character message
            // becomes 261 characters.
            messageString = $"{messageString[..(MaxMessageLength / 2)]}…{messageString[^(MaxMessageLength / 2)..]}";
        }

        return new LogItemViewModel(dateTime, logLevel, threadNumber, messageString);
    }

    public string Color => LogLevel switch
    {
        "💭" => "yellow",
        "🐞" => "lightgreen",
        "ℹ️" => "white",
        "⚠️" => "orange",
        "❌" => "purple",
        "😱" => "red",
        _ => "white"
    };

    /// <summary>
    /// Threads marked by "~~" get a dark green background instead of black.
    /// </summary>
    public string BackgroundColor => ThreadNumber == "🐍" ? "#003308" : "black";
}
