using System;
using System.Buffers;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using ICU4N.Text;
using NLog;

namespace RENVETIX.ElsaTia.Common.Text.Sources
{
  /// <summary>
  /// Common helpers for timestamp parser
  /// To support a new timestamp format with a batch-compatible format do:
  ///   - Call DetectTimestampRegex() first to determine the timestamp regex
  ///   - For each relevant TimestampRegex* component handling supporting the timestamp format add a regex match
  ///   - Call MillisecondsForRegexMatch() for each regex match
  /// </summary>
  /// <example>
  /// // 00:10:14.005 --> 00:10:14.107
  /// {
  ///   // 1. Determine regex from transcript contents
  ///   var timestampParser = new TimestampParser();
  ///   var textTimestampRegex = timestampParser.DetectTimestampRegex(plainTranscriptText);
  ///
  ///   // 2. Calculate millisecond timespan for each match
  ///   var format00hmmssfffRegexMatch = textTimestampRegex.Match(plainTranscriptText);
  ///   if (format00hmmssfffRegexMatch.Success)
  ///   {
  ///     var milliseconds = timestampParser.MillisecondsForRegexMatch(format00hmmssfffRegexMatch, textTimestampRegex);
  ///     AddTimestampAnchor(milliseconds, NormalizedText.Length - 1, TextConformOptions.SearchableStrict);
  ///   }
  /// }
  /// </example>
  public sealed class TimestampParser
  {
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    public struct MillisecondRange
    {
      public int StartMilliseconds;
      public int? EndMilliseconds;
    }
    
    /// <summary>
    /// Helper type for parsing timestamps
    /// </summary>
    private struct TimeConstraints
    {
      public string Key;
      public int MaxValue;
      public int MillisecondsMultiplier;
    }
    
    //
    // Regexes
    //
    public const string RegexKeyHour = "h";
    public const string RegexKeyMinute = "m";
    public const string RegexKeySecond = "s";
    public const string RegexKeyMillisecond = "ms";
    
    public const string TimestampRegexPatternWebVTT = @"(?:(?<h>\d{1,})\:)?(?<m>\d{1,2})\:(?<s>-?\d{1,2})[.,](?<ms>\d{1,3})[ \t]+-->[ \t]+(?:(?<h2>\d{1,})\:)?(?<m2>\d{1,2})\:(?<s2>-?\d{1,2})[.,](?<ms2>\d{1,3})";
    public const string TimestampRegexPatternF4 = @"#(?<h>\d{2}):(?<m>\d{2}):(?<s>\d{2})-(?<ms>\d)#";
    public const string TimestampRegexPatternInqScribe_X = @"[([{<](?<h>\d{1,2}):(?<m>\d{2}):(?<s>\d{2})\.(?<ms>\d)[)\]}>]";
    public const string TimestampRegexPatternInqScribe_XX = @"[([{<](?<h>\d{1,2}):(?<m>\d{2}):(?<s>\d{2})\.(?<ms>\d{2})[)\]}>]";
    public const string TimestampRegexPatternInqScribe_XXX = @"[([{<](?<h>\d{1,2}):(?<m>\d{2}):(?<s>\d{2})\.(?<ms>\d{3})[)\]}>]";
    public const string TimestampRegexPatternTranscribe = @"\[(?<h>\d{2}):(?<m>\d{2}):(?<s>\d{2})\]";
    public const string TimestampRegexPatternRev = @"\((?<h>\d{2}):(?<m>\d{2})\)";

    public const string TimestampRegexPatternTranscriberPro = @"(?<h>\d{2}):(?<m>\d{2}):(?<s>\d{2})";

    private readonly Regex TimestampRegexWebVTT = new Regex(TimestampRegexPatternWebVTT);
    private readonly Regex TimestampRegexF4 = new Regex(TimestampRegexPatternF4);
    private readonly Regex TimestampRegexInqScribe_X = new Regex(TimestampRegexPatternInqScribe_X);
    private readonly Regex TimestampRegexInqScribe_XX = new Regex(TimestampRegexPatternInqScribe_XX);
    private readonly Regex TimestampRegexInqScribe_XXX = new Regex(TimestampRegexPatternInqScribe_XXX);
    private readonly Regex TimestampRegexTranscribe = new Regex(TimestampRegexPatternTranscribe);
    private readonly Regex TimestampRegexRev = new Regex(TimestampRegexPatternRev);
    private readonly Regex TimestampRegexTranscriberPro = new Regex(TimestampRegexPatternTranscriberPro);
    
    //
    // Helper objects
    //

    private readonly TimeConstraints HourTimeConstraints = new()
    {
      Key = RegexKeyHour,
      MaxValue = 23,
      MillisecondsMultiplier = 3_600_000
    };
    
    private readonly TimeConstraints HourTimeConstraints_XXX = new()
    {
      Key = RegexKeyHour,
      MaxValue = 499,
      MillisecondsMultiplier = 3_600_000
    };

    private readonly TimeConstraints MinuteTimeConstraints = new()
    {
      Key = RegexKeyMinute,
      MaxValue = 59,
      MillisecondsMultiplier = 60_000
    };
    
    private readonly TimeConstraints SecondTimeConstraints = new()
    {
      Key = RegexKeySecond,
      MaxValue = 59,
      MillisecondsMultiplier = 1_000
    };
    
    private readonly TimeConstraints MillisecondTimeConstraints_X = new()
    {
      Key = RegexKeyMillisecond,
      MaxValue = 9,
      MillisecondsMultiplier = 100
    };
    
    private readonly TimeConstraints MillisecondTimeConstraints_XX = new()
    {
      Key = RegexKeyMillisecond,
      MaxValue = 99,
      MillisecondsMultiplier = 10
    };
    
    private readonly TimeConstraints MillisecondTimeConstraints_XXX = new()
    {
      Key = RegexKeyMillisecond,
      MaxValue = 999,
      MillisecondsMultiplier = 1
    };
    
    /// <summary>
    /// Keys are the Regex instances created in this class, and Regex does not override equality, so
    /// the lookup is by reference. A new Regex built from the same pattern string is not found
    /// here.
    /// </summary>
    private readonly IDictionary<Regex, TimeConstraints[]> TimeConstraintsByRegex;

    public TimestampParser()
    {
      TimeConstraintsByRegex = new Dictionary<Regex, TimeConstraints[]>();
      // WebVTT alone allows up to 499 hours. 499 * 3,600,000 = 1,796,400,000 ms, which still fits
      // in an int.
      TimeConstraintsByRegex[TimestampRegexWebVTT] = new[] {HourTimeConstraints_XXX, MinuteTimeConstraints, SecondTimeConstraints, MillisecondTimeConstraints_XXX};
      // The Rev pattern has no s or ms group, so those constraints read an empty value, fail to
      // parse and add nothing. "(01:02)" gives 3,720,000 ms.
      TimeConstraintsByRegex[TimestampRegexRev] = new[] {HourTimeConstraints, MinuteTimeConstraints, SecondTimeConstraints, MillisecondTimeConstraints_XXX};
      // F4 has a single tenth digit: "#00:00:01-5#" gives 1,000 + 5 * 100 = 1,500 ms.
      TimeConstraintsByRegex[TimestampRegexF4] = new[] {HourTimeConstraints, MinuteTimeConstraints, SecondTimeConstraints, MillisecondTimeConstraints_X};
      TimeConstraintsByRegex[TimestampRegexTranscribe] = new[] {HourTimeConstraints, MinuteTimeConstraints, SecondTimeConstraints, MillisecondTimeConstraints_XXX};
      TimeConstraintsByRegex[TimestampRegexInqScribe_X] = new[] {HourTimeConstraints, MinuteTimeConstraints, SecondTimeConstraints, MillisecondTimeConstraints_X};
      // Two digits are hundredths: ".12" gives 12 * 10 = 120 ms.
      TimeConstraintsByRegex[TimestampRegexInqScribe_XX] = new[] {HourTimeConstraints, MinuteTimeConstraints, SecondTimeConstraints, MillisecondTimeConstraints_XX};
      TimeConstraintsByRegex[TimestampRegexInqScribe_XXX] = new[] {HourTimeConstraints, MinuteTimeConstraints, SecondTimeConstraints, MillisecondTimeConstraints_XXX};
      TimeConstraintsByRegex[TimestampRegexTranscriberPro] = new[] {HourTimeConstraints, MinuteTimeConstraints, SecondTimeConstraints, MillisecondTimeConstraints_XXX};
    }

    /// <summary>
    /// Determines which of the regular expressions in this class matches the format of the transcript contents
    /// </summary>
    /// <param name="text">Transcript contents as plain text</param>
    /// <returns>The matching regex</returns>
    public Regex DetectTimestampRegex(string text)
    {
      Regex loc_OutResult = null;

      if (TimestampRegexWebVTT.IsMatch(text))
      {
        loc_OutResult = TimestampRegexWebVTT;
      }
      else if (TimestampRegexF4.IsMatch(text))
      {
        loc_OutResult = TimestampRegexF4;
      }
      else if (TimestampRegexInqScribe_XXX.IsMatch(text))
      {
        loc_OutResult = TimestampRegexInqScribe_XXX;
      }
      else if (TimestampRegexInqScribe_XX.IsMatch(text))
      {
        loc_OutResult = TimestampRegexInqScribe_XX;
      }
      else if (TimestampRegexInqScribe_X.IsMatch(text))
      {
        loc_OutResult = TimestampRegexInqScribe_X;
      }
      else if (TimestampRegexTranscribe.IsMatch(text))
      {
        loc_OutResult = TimestampRegexTranscribe;
      }
      else if (TimestampRegexRev.IsMatch(text))
      {
        loc_OutResult = TimestampRegexRev;
      }
      else if (TimestampRegexTranscriberPro.IsMatch(text))
      {
        loc_OutResult = TimestampRegexTranscriberPro;
      }

      if (Log.IsTraceEnabled)
      {
        Log.Trace("Detected regex: '{Result}'", loc_OutResult);
      }

      return loc_OutResult;
    }

    /// <summary>
    /// Calculates millisecond timespan for a regex match
    /// </summary>
    /// <param name="match">The match of the provided regex type</param>
    /// <param name="regexUsed">The regex type used for the match</param>
    /// <returns>Start and end time in milliseconds for the matched string. If no valid match could be calculated Result.StartMilliseconds is -1 and Result.EndMilliseconds is null</returns>
    public MillisecondRange MillisecondsForRegexMatch(Match match, Regex regexUsed)
    {
      var result = new MillisecondRange() { StartMilliseconds = -1, EndMilliseconds = null };
      
      // This path is taken for any Regex instance not created by this parser, even one with an
      // identical pattern.
      if (!TimeConstraintsByRegex.ContainsKey(regexUsed))
      {
        Log.Fatal("Could not find regex '{RegexUsed}'", regexUsed );

        return result;
      }
      
      //
      // For example: '00:10:25,500 --> 00:10:25,501' matches `(?<m>\d{1,2})\:(?<s>\d{1,2})[.,](?<ms>\d{1,3})` as criterion just for the first part '00:10:25,500'
      //
      
      var foundMatch = false;
      var timeSpanMilliseconds = 0;

      // Example: "00:10:14.005 --> 00:10:14.107" gives a start of 10 * 60,000 + 14 * 1,000 + 5 =
      // 614,005 ms and an end of 614,107 ms.
      var timeConstraints = TimeConstraintsByRegex[regexUsed];
      foreach (var timeConstraint in timeConstraints)
      {
        if (int.TryParse(match.Groups[timeConstraint.Key].Value, out int value))
        {
          // A value above the maximum, such as minute 75, is dropped instead of clamped, so it
          // adds no time.
          if (value <= timeConstraint.MaxValue)
          {
            // Only seconds can be negative, because the WebVTT pattern allows a leading '-' for
            // them. A negative value passes the MaxValue check and is then counted as 0.
            if (value < 0)
            {
              // Remaining negative values are set to 0
              value = 0;
            }

            foundMatch = true;
            timeSpanMilliseconds += value * timeConstraint.MillisecondsMultiplier;
          }
        }
      }
      
      if (foundMatch)
      {
        result.StartMilliseconds = timeSpanMilliseconds;
      }
      
      //
      // Check for end time (for example WEBVTT timestamps appear in the scheme 'hh:mm:ss,ms --> hh:mm:ss,ms')
      //

      if (regexUsed == TimestampRegexWebVTT)
      {
        foundMatch = false;
        timeSpanMilliseconds = 0;
        foreach (var timeConstraint in timeConstraints)
        {
          // The end groups use the start keys with the suffix "2". A new constraint key needs
          // matching "<key>2" groups in the WebVTT pattern.
          string key = timeConstraint.Key + "2";
          if (int.TryParse(match.Groups[key].Value, out int value))
          {
            if (value <= timeConstraint.MaxValue)
            {
              if (value < 0)
              {
                // Remaining negative values are set to 0
                value = 0;
              }

              foundMatch = true;
              timeSpanMilliseconds += value * timeConstraint.MillisecondsMultiplier;
            }
          }
        }

        if (foundMatch)
        {
          result.EndMilliseconds = timeSpanMilliseconds;
        }
      }

      return result;
    }
  }

  
  internal static class StringExtensions
  {
    /// <summary>
    /// Replaces all CRLF with LF and all CR with LF
    /// </summary>
    /// <remarks>
    /// The writer limits its newlines to be \n (when writing .atlxml) and when reading \r without succeeding \n is meaningless since it cannot be reliably reproduced.
    /// Some lines may end in CR - the webtool does not remove those when uploading a transcript.
    /// </remarks>
    private static string ReplaceWellDefinedNewlines(this string originalContent)
    {
      // CRLF must be replaced before lone CR. Otherwise one CRLF would turn into two LFs, and the
      // empty line in between would be read as a cue separator.
      return originalContent.Replace("\r\n", "\n").Replace("\r", "\n");
    }

    /// <summary>
    /// Normalizes a .vtt file by removing end timestamps, keeping the start timestamps and remove comments
    /// </summary>
    /// <returns>Normalized .vtt content</returns>
    internal static string NormalizedWebVTT(this string originalContent, Regex timespanRegex, out bool isAutoTranscribed)
    {
      string corrected = originalContent.ReplaceWellDefinedNewlines();
      // The marker is matched only with a newline on each side, so it is never found on the very
      // first line.
      isAutoTranscribed = corrected.Contains("\nCreator: ATLAS.ti\n"); // ATLAS.ti auto-transcribed .vtt contains [HH:mm:ss,fff --> HH:mm:ss,fff] per line
      
      string[] lines = Regex.Split(corrected, "\n");
      var sb = new System.Text.StringBuilder();
      
      // Here "first line" means the parser is waiting for a cue's timing line. Lines that do not
      // match while it waits are dropped: the WEBVTT header, cue identifiers and NOTE blocks. The
      // only exception is the exact paragraph marker.
      var isFirstLine = true;
      foreach (var line in lines)
      {
        if (isFirstLine)
        {
          // Only the start groups are read, so the end time and any cue settings after it are
          // discarded.
          var match = timespanRegex.Match(line);
          if (match.Success)
          {
            // reduce timespan 'HH:mm:ss,fff --> HH:mm:ss,fff' to timestamp 'HH:mm:ss.fff' by removing all but the start component
            string hourTimespan = match.Groups["h"].Value;
            string minuteTimespan = match.Groups["m"].Value;
            string secondTimespan = match.Groups["s"].Value;
            string millisecondTimespan = match.Groups["ms"].Value;
            
            bool couldParse = Int32.TryParse(hourTimespan, out int hours);
            if (!couldParse)
            {
              hours = 0;
            }

            couldParse = Int32.TryParse(minuteTimespan, out int minutes);
            if (!couldParse)
            {
              minutes = 0;
            }

            couldParse = Int32.TryParse(secondTimespan, out int seconds);
            if (!couldParse)
            {
              seconds = 0;
            }

            couldParse = Int32.TryParse(millisecondTimespan, out int milliseconds);
            if (!couldParse)
            {
              milliseconds = 0;
            }

            // The output has the InqScribe three-digit form, for example "[00:10:14.005]". Once
            // "-->" is gone, later detection no longer chooses WebVTT. The stamp is appended
            // without a newline, so it runs directly into the cue's first text line.
            string timestamp = $"[{hours:D2}:{minutes:D2}:{seconds:D2}.{milliseconds:D3}]";
            sb.Append(timestamp);
            
            isFirstLine = false;
          }
          else
          {
            // Normal comment is ignored
            // There's some custom comments (like 'NOTE new paragraph') that should be kept
            if (line.Equals("NOTE new paragraph"))
            {
              sb.AppendLine(line);
            }
          }
        }
        else
        {
          // Empty lines are just separators for entries
          if (line.Length == 0)
          {
            isFirstLine = true;
            continue;
          }
          
          sb.AppendLine(line);
        }
      }
      
      return sb.ToString();
    }
  }

  /// <summary>
  /// A transcript source that emits paragraph and timestamp information via <see cref="TranscriptDestination"/>.
  /// </summary>
  /// <remarks>
  /// The transcript source only works with <see cref="TranscriptDestination"/>, othwerwise timestamps are not recognized.
  /// Traditional paragraph marks or newlines are emitted so that the structure is maintained when converting to other formats like plain text or HTML.
  /// </remarks>
  public sealed class TranscriptSource : ISource
  {
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// The marker text to indicate an automatically recognized new paragraph in the transcript.
    /// </summary>
    /// <remarks>
    /// The content's string comparison is case-sensitive.
    ///
    /// We use a regular comment in the WEBVTT because a paragraph separator denoted by an empty line for will be converted to a regular new line.
    /// </remarks>
    public const string AutoTranscriptionParagraphMarker = "NOTE new paragraph";
    
    private bool IsAutoTranscribed { get; set; }
    private ISource Source { get; }
    public IReadOnlyCollection<TimestampAnchor> TimestampAnchors { get; private set; }
    public IReadOnlyCollection<SpeakerRange> SpeakerRanges { get; private set; }

    public TranscriptSource(ISource source)
    {
      Contract.RequiresNotNull(source, nameof(source));

      //
      // Extract plain text: reduces complexity of timestamps in the form of different timespans to recognize and allows deconversion of .vtt to .atl and vice versa.
      //

      Source = PreprocessedPlainTextSource(source, out bool isAutoTranscribed);
      IsAutoTranscribed = isAutoTranscribed;
      // These stay empty until Emit runs. Each call to Emit replaces them.
      TimestampAnchors = new ReadOnlyCollection<TimestampAnchor>(new List<TimestampAnchor>());
      SpeakerRanges = new ReadOnlyCollection<SpeakerRange>(new List<SpeakerRange>());
    }

    private ISource PreprocessedPlainTextSource(ISource inputSource, out bool isAutoTranscribed)
    {
      isAutoTranscribed = false;
      
      var sb = new System.Text.StringBuilder();
      // Paragraphs are separated by CRLF here. NormalizedWebVTT turns those into LF before it
      // splits lines, so cue boundaries survive.
      var plainTextDestOptions = RENVETIX.ElsaTia.Common.Text.Destinations.PlainTextOptions.ParagraphSeparatorCrLf;
      var outputSource = new DocumentBuilder(
        new RENVETIX.ElsaTia.Common.Text.Destinations.PlainTextDestination(sb, plainTextDestOptions),
        $"{nameof(TranscriptSource)}.{nameof(PreprocessedPlainTextSource)}"
      );
      var normalizedSource = new NormalizingSource(inputSource);
      normalizedSource.Emit(outputSource);
      string transcriptText = sb.ToString();

      //
      // Preprocess anything *before* the actual plain text
      //
      
      Regex timspanRegex = new Regex(TimestampParser.TimestampRegexPatternWebVTT);
      // Only WebVTT content is rewritten. Every other format passes through as the flattened plain
      // text.
      if (timspanRegex.IsMatch(transcriptText))
      {
        // Normalize format `HH:mm:ss,fff --> HH:mm:ss,fff` to `[HH:mm:ss.fff]`
        transcriptText = transcriptText.NormalizedWebVTT(timspanRegex, out isAutoTranscribed);
      }

      // Return plain text source
      return new PlainTextSource(transcriptText);
    }

    /// <summary>
    /// Emits the transcript content formatted as paragraphs and anchors (for text to timestamp mapping).
    /// </summary>
    /// <param name="builder">The builder of the destination.</param>
    public void Emit(DocumentBuilder builder)
    {
      Contract.RequiresNotNull(builder, nameof(builder));

      var outputTranscriptDestination = new RENVETIX.ElsaTia.Common.Text.Destinations.TranscriptDestination(builder)
      {
        IsAutoTranscribed = IsAutoTranscribed
      };
      using (var outputBuilder = new DocumentBuilder(
               outputTranscriptDestination,
               $"{nameof(TranscriptSource)}.{nameof(Emit)}.innerBuilder"
             ))
      {
        Source.Emit(outputBuilder);
      }
      
      // The anchors and ranges are read only after the inner builder's using block has closed,
      // once all content has gone through the destination.
      TimestampAnchors = new ReadOnlyCollection<TimestampAnchor>(outputTranscriptDestination.TimestampAnchors);
      SpeakerRanges = new ReadOnlyCollection<SpeakerRange>(outputTranscriptDestination.SpeakerRanges);
    }

    /// <summary>
    /// Represents a timestamp in milliseconds at a TextPosition
    /// </summary>
    public struct TimestampAnchor
    {
      /// <summary>
      /// Gets the timestamp of a media file in milliseconds.
      /// </summary>
      public int Milliseconds { get; internal init; }

      /// <summary>
      /// Gets the text position of the timestamp in the transcript.
      /// </summary>
      public TextPosition TextPosition { get; internal init; }

      public override string ToString()
      {
        return $"TimestampAnchor [{Milliseconds} ms, {TextPosition}]";
      }
    }

    /// <summary>
    /// Represents a speaker range
    /// </summary>
    public struct SpeakerRange
    {
      /// <summary>
      /// Gets the names of all speakers of the document.
      /// </summary>
      /// <remarks>
      /// If speakers are joined with a <see cref="Destinations.TranscriptOptions.ListSeparator" />, this property specifies all speakers.
      /// </remarks>
      public string Speaker { get; internal init; }

      /// <summary>
      /// Gets the text ranges of the speakers.
      /// </summary>
      public TextRange TextRange { get; internal init; }
    }
  }
}
