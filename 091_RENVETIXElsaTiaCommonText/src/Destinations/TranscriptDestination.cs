/*
 * Collects the text runs of a transcript, splits each into an optional speaker, timestamps and
 * plain text, and then rebuilds the transcript as a new document through a DocumentBuilder.
 * EmitTextRun is the only callback that does any work while runs arrive. It parses each run with
 * ExtractSpeaker and then ExtractTimestamps, and either starts a TranscriptEntry or folds the run
 * into the previous entry. EndDocument calls GenerateTranscriptDocument, which sorts the entries
 * by first timestamp, makes their times strictly increasing, emits the paragraphs and fills
 * TimestampAnchors and SpeakerRanges with positions in the emitted runs. The class adds to those
 * two lists only there, and it reads IsAutoTranscribed both while collecting runs and while
 * generating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using NLog;

using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;
using RENVETIX.ElsaTia.Common.Text.Sources;


namespace RENVETIX.ElsaTia.Common.Text.Destinations;


  /// <summary>
  /// Every document, paragraph, table, style and link callback is empty, so only the plain text of
  /// each run reaches the transcript.
  /// </summary>
  public sealed class TranscriptDestination : IDestination
  {
    private readonly TimestampParser TimestampParser;
    /// <summary>
    /// Stays null until DetectTimestampRegex first returns a pattern. After that, the same format
    /// is used for every later run.
    /// </summary>
    private Regex? TimestampRegex;
    /// <summary>
    /// Recognise a voice span such as "[00:01] &lt;v Anna&gt;Hello&lt;/v&gt;", with an optional
    /// leading bracketed time and an optional ".class" after the v.
    /// </summary>
    private readonly Regex VoiceSpanStartRegex, VoiceSpanEndRegex;


    private DocumentBuilder Builder { get; }

    /// <summary>
    /// Entries in arrival order. A run without timestamps is folded into the last entry instead of
    /// being added as a new one.
    /// </summary>
    private IList<TranscriptEntry> TranscriptEntries { get; }

    /// <summary>
    /// Filled only during EndDocument. Milliseconds rise strictly, and each anchor points into a
    /// run emitted by Builder.
    /// </summary>
    public IList<TranscriptSource.TimestampAnchor> TimestampAnchors { get; }
    /// <summary>
    /// One range per stretch of consecutive entries by the same speaker. A range runs from the
    /// first text run of the stretch to the end of its last run.
    /// </summary>
    public IList<TranscriptSource.SpeakerRange> SpeakerRanges { get; }

    /// <summary>
    /// When true, entries are joined with spaces into running paragraphs, and only "NOTE new
    /// paragraph" ends a paragraph.
    /// </summary>
    public bool IsAutoTranscribed { get; set; }


    public TranscriptDestination(DocumentBuilder builder)
    {
      this.Builder = builder;
      this.TranscriptEntries = new List<TranscriptEntry>();
      this.TimestampAnchors = new List<TranscriptSource.TimestampAnchor>();
      this.SpeakerRanges = new List<TranscriptSource.SpeakerRange>();

      this.TimestampParser = new TimestampParser();

      this.VoiceSpanStartRegex = new Regex(@"^(?<time>\[.*?\])?\s*?<v(\..+?)? (?<name>[^>]+)");
      // Takes the first '>' that is followed by text, which is the end of the voice tag, so that
      // the spoken text can be captured.
      this.VoiceSpanEndRegex = new Regex(@">(?<text>[^<]+)(</v>)?");
    }


    /// <summary>
    /// Returns the run text with the voice markup replaced by the leading time plus the spoken
    /// text. For "[00:01] &lt;v Anna&gt;Hello&lt;/v&gt;" this gives "[00:01]Hello" and "Anna". Text
    /// without a voice span comes back unchanged with a null speaker.
    /// </summary>
    private (string TextWithoutSpeaker, string? Speaker) ExtractSpeaker(ITextRun textRun)
    {
      string processedText = textRun.Text;

      Match voiceStartMatch = VoiceSpanStartRegex.Match(processedText);
      if (!voiceStartMatch.Success)
      {
        return (processedText, null);
      }

      Match voiceEndMatch = VoiceSpanEndRegex.Match(processedText);

      // Timestamps followed by a speaker cause a </v> span end tag and the </v> must be accounted for.
      processedText = voiceStartMatch.Groups["time"].Value + voiceEndMatch.Groups["text"].Value;
      // A tag with no spoken text, such as "<v Anna>", yields an empty string here. A single space
      // keeps the entry's line non-empty.
      if (processedText.Length == 0)
      {
        processedText = " ";
      }

      string speakerName = voiceStartMatch.Groups["name"].Value;
      if (speakerName.Length == 0)
      {
        // Unclear when this could happen – likely bogus data.
        return (processedText, null);
      }

      return (processedText, speakerName);
    }


    /// <summary>
    /// Timestamp offsets are returned relative to the text with all timestamps removed, because
    /// that text is what gets emitted as the entry's line.
    /// </summary>
    private (string TextWithoutTimestamps, List<Timestamp> Timestamps) ExtractTimestamps(string textWithoutSpeaker)
    {
      // Dynamic timestamp format detection based on the first timestamp encountered.
      TimestampRegex ??= this.TimestampParser.DetectTimestampRegex(textWithoutSpeaker);

      if (TimestampRegex == null)
      {
        return (textWithoutSpeaker, new List<Timestamp>());
      }

      // Filled as a side effect of ExtractTimestamp, one length per kept match and in match order.
      // It is complete only once ToList below has run.
      var timestampLengths = new List<int>();

      // A match whose parsed start is negative is dropped and does not enter the offset
      // arithmetic.
      List<Timestamp> timestamps = TimestampRegex.Matches(textWithoutSpeaker)
          .Select(match =>
            new
            {
              match,
              millisecondRange = this.TimestampParser.MillisecondsForRegexMatch(match, TimestampRegex)
            })
          .Where(a => a.millisecondRange.StartMilliseconds > -1)
          .Select(a => ExtractTimestamp(a.match, a.millisecondRange.StartMilliseconds, timestampLengths))
          .ToList();

      // Shift each later offset left by the lengths of all earlier timestamps. For "[00:01]Hi
      // [00:05]there", with both matches 7 long, the second offset becomes 10 − 7 = 3, the
      // position after "Hi " in "Hi there". The first offset stays unchanged.
      for (int i = 1, n = timestamps.Count; i < n; i++)
      {
        Timestamp secondaryTimestamp = timestamps[i];

        int offset = secondaryTimestamp.TextOffset;
        for (int j = i; j > 0; j--)
        {
          int timestampLength = timestampLengths[j - 1];
          offset -= timestampLength;
        }

        // Timestamp is a struct, so the modified copy must be written back into the list.
        secondaryTimestamp.TextOffset = offset;
        timestamps[i] = secondaryTimestamp;
      }

      //
      // Remove the timestamps from the text.
      //
      string textWithoutTimestamps = TimestampRegex.Replace(textWithoutSpeaker, string.Empty);
      // A run that consisted only of timestamps becomes a single space, so that it still yields a
      // line.
      if (textWithoutTimestamps.Length == 0)
      {
        textWithoutTimestamps = " ";
      }


      return (textWithoutTimestamps, timestamps);
    }

    private static Timestamp ExtractTimestamp(Capture match, int milliseconds, ICollection<int> timestampLengths)
    {
      var timestamp = new Timestamp
      {
        Milliseconds = milliseconds,
        TextOffset = match.Index
      };
      timestampLengths.Add(match.Length);

      return timestamp;
    }


    /// <summary>
    /// Writes the whole transcript into builder, one paragraph per entry unless entries are joined.
    /// Anchors and speaker ranges are recorded as runs are emitted, which means the run ids used in
    /// them come from this builder pass.
    /// </summary>
    private void GenerateTranscriptDocument(IEnumerable<TranscriptEntry> entries, DocumentBuilder builder)
    {
      IList<TranscriptEntry> chronologicallySortedTranscriptEntries =
        ChronologicallyUniqueTranscriptEntries(ChronologicallySortedTranscriptEntries(entries));

      // Zero spacing before and after, so that blank lines come only from the empty paragraphs
      // emitted below.
      ParagraphStyle commonParagraphStyle =
        builder.DefaultParagraphStyle.DeriveWithSpacing(Twip.Zero, Twip.Zero);

      CharacterStyle defaultRunStyle = CharacterStyle.Default;
      // Speaker labels are grey text on the default background. The transcript text uses the
      // default style.
      CharacterStyle speakerRunStyle = defaultRunStyle.Derive(
        newColor: Color.FromRgb(127, 127, 127),
        newBackground: Color.Default);

      builder.StartDocument(Guid.NewGuid());

      // Starts true so that the first entry opens a paragraph. Afterwards it is true only when the
      // previous entry was not joined with the next one.
      bool isSubsequentEntry = true;
      // These copies hold IsAutoTranscribed for the whole generation: the first governs how
      // OtherLines are joined, the second whether an empty line separates unjoined entries.
      bool isAutoTranscribedParagraphTextFormatting = this.IsAutoTranscribed;
      bool isAutoTranscribedParagraphTextFormattingForParagraphInsertion = this.IsAutoTranscribed;

      bool isFirstParagraph = true;

      // Id of the first run emitted, whether speaker label or text. It is used as the anchor
      // position for a speaker that has no preceding empty line.
      int firstRunId = -1;
      string? previousSpeaker = null;
      // The last anchor time handed out. Every new anchor must exceed it.
      int previousMilliseconds = -1;

      foreach (TranscriptEntry entry in chronologicallySortedTranscriptEntries)
      {
        string? entrySpeaker = entry.Speaker;
        bool hasSpeaker = entrySpeaker != null;
        // An entry without a speaker sets previousSpeaker to null, so the next entry with a
        // speaker always counts as a change and gets a label again.
        bool isSpeakerChange = previousSpeaker != entrySpeaker;
        bool isNewSpeaker = hasSpeaker && isSpeakerChange;

        if (isNewSpeaker)
        {
          int removeEmptyTrailingFirstLine = -1;
          if (!isFirstParagraph)
          {
            builder.StartParagraph(commonParagraphStyle);
            // Between speakers an empty paragraph is emitted, and its paragraph-end run id becomes
            // the start position of the speaker's anchor.
            removeEmptyTrailingFirstLine = builder.EmitNextParagraphRun();
          }

          builder.StartParagraph(commonParagraphStyle);
          int speakerRunId = builder.EmitTextRun(speakerRunStyle, entry.Speaker + ":");
          if (firstRunId == -1)
          {
            firstRunId = speakerRunId;
            if (Log.IsTraceEnabled)
            {
              Log.Trace($"firstRunId: {firstRunId} (speaker)");
            }
          }

          builder.EmitNextParagraphRun();

          // The first speaker has no preceding empty line, so its anchor falls back to offset 0 of
          // the first run.
          TextPosition speakerTextPosition = removeEmptyTrailingFirstLine > 0 ?
                                              new TextPosition(removeEmptyTrailingFirstLine, RelativePosition.AtStart) :
                                              new TextPosition(firstRunId, 0);
          // An entry without timestamps uses time 0, which the adjustment below raises above the
          // previous anchor when needed.
          Timestamp firstTimestamp = entry.Timestamps.FirstOrDefault(new Timestamp()
          {
            Milliseconds = 0,
            TextOffset = 0
          });
          int firstMilliseconds = firstTimestamp.Milliseconds;

          if (Log.IsTraceEnabled)
          {
            Log.Trace("First timestamp (speaker): {FirstTimestampMilliseconds} ({FirstTimestampTextOffset}) “{EntryFirstLine}”",
                      firstTimestamp.Milliseconds, firstTimestamp.TextOffset, entry.FirstLine);
          }

          // For example, a previous anchor at 5000 and a first timestamp of 4000 give this speaker
          // anchor 5001.
          if (firstMilliseconds <= previousMilliseconds)
          {
            firstMilliseconds = previousMilliseconds + 1;

            if (Log.IsTraceEnabled)
            {
              Log.Trace("  Adjusted first timestamp to {Milliseconds}", firstMilliseconds);
            }
          }

          var timestampAnchor = new TranscriptSource.TimestampAnchor
          {
            Milliseconds = firstMilliseconds,
            TextPosition = speakerTextPosition
          };
          this.TimestampAnchors.Add(timestampAnchor);
          previousMilliseconds = timestampAnchor.Milliseconds;
        }

        // Updated after the label logic and before the speaker-range logic below, which relies on
        // isSpeakerChange computed earlier.
        previousSpeaker = entrySpeaker;

        if (isNewSpeaker)
        {
          //
          // Start a new paragraph after every speaker.
          //
          if (Log.IsTraceEnabled)
          {
            Log.Trace("Starting new paragraph after speaker");
          }
          builder.StartParagraph(commonParagraphStyle);
        }
        else if (isSubsequentEntry)
        {
          // In auto-transcribed mode, an entry that follows a "NOTE new paragraph" marker is
          // preceded by an empty line.
          if (isAutoTranscribedParagraphTextFormattingForParagraphInsertion)
          {
            //
            // Insert an empty line between entries of ATLAS.ti’s auto-transcribed subtitles.
            //
            if (Log.IsTraceEnabled)
            {
              Log.Trace("Inserting empty line after previous entry");
            }
            builder.StartParagraph(commonParagraphStyle);
            builder.EmitNextParagraphRun();
          }

          //
          // Start a new paragraph.
          //
          if (Log.IsTraceEnabled)
          {
            Log.Trace("Starting new paragraph for current entry");
          }
          builder.StartParagraph(commonParagraphStyle);
        }
        else
        {
          if (Log.IsTraceEnabled)
          {
            Log.Trace("Inserting space after previous entry");
          }
          // The previous entry was joined with this one, so its paragraph is still open and the
          // new text continues it after a space.
          builder.EmitTextRun(defaultRunStyle, " ");
        }

        //
        // First timestamp and first line: always in the same paragraph.
        //
        string entryFirstLine = entry.FirstLine;
        // FirstLine already has its timestamps removed, which is why the adjusted TextOffset
        // values below point into this run.
        int currentRunId = builder.EmitTextRun(defaultRunStyle, entryFirstLine);
        if (firstRunId == -1)
        {
          firstRunId = currentRunId;
          if (Log.IsTraceEnabled)
          {
            Log.Trace($"firstRunId: {firstRunId} (text)");
          }
        }

        //
        // Adjust timestamp anchors until they are strictly increasing.
        //
        foreach (Timestamp secondaryTimestamp in entry.Timestamps)
        {
          // This loop covers all timestamps, including the first one already used for a speaker
          // anchor. If the speaker anchor took 5000, this entry's anchor for that same timestamp
          // becomes 5001.
          int currentMilliseconds = secondaryTimestamp.Milliseconds;

          if (Log.IsTraceEnabled)
          {
            Log.Trace("    Other timestamp (text): {TimestampMilliseconds} ({FirstLineRunId}/{TimestampTextOffset}) “{EntryFirstLine}”",
                      secondaryTimestamp.Milliseconds, currentRunId, secondaryTimestamp.TextOffset, entry.FirstLine);
          }

          if (currentMilliseconds <= previousMilliseconds)
          {
            currentMilliseconds = previousMilliseconds + 1;

            if (Log.IsTraceEnabled)
            {
              Log.Trace("      Adjusted other timestamp to {Milliseconds}", currentMilliseconds);
            }
          }

          var timestampAnchor = new TranscriptSource.TimestampAnchor
          {
            Milliseconds = currentMilliseconds,
            TextPosition = new TextPosition(currentRunId, secondaryTimestamp.TextOffset)
          };
          this.TimestampAnchors.Add(timestampAnchor);
          previousMilliseconds = timestampAnchor.Milliseconds;
        }

        //
        // Optional other lines: may be in their own paragraphs.
        //
        int previousRunId = currentRunId;
        // Track the last run emitted for this entry so that the speaker range can end at its final
        // character.
        int previousRunTextLength = entryFirstLine.Length;
        if (entry.OtherLines != null)
        {
          foreach (string line in entry.OtherLines)
          {
            if (isAutoTranscribedParagraphTextFormatting)
            {
              //
              // Treat a new line as a space – for ATLAS.ti’s auto-transcribed subtitles.
              //
              builder.EmitTextRun(defaultRunStyle, " ");
            }
            else
            {
              //
              // Start a new paragraph for every line after the first.
              //
              builder.EmitNextParagraphRun();
              builder.StartParagraph(commonParagraphStyle);
            }

            // In non-auto mode, each extra line first ends the open paragraph and opens a new one;
            // in auto mode, a space separates it from the previous run.
            previousRunId = builder.EmitTextRun(defaultRunStyle, line);
            previousRunTextLength = line.Length;
          }
        }

        //
        // End the last paragraph unless the entry is joined with the next one.
        //
        if (!entry.ShouldBeJoinedWithNextEntry)
        {
          // A joined entry leaves its paragraph open for the next entry's space and text.
          builder.EmitNextParagraphRun();
        }

        var endTextPosition = new TextPosition(previousRunId, previousRunTextLength);
        if (hasSpeaker)
        {
          TextPosition speakerTextStartPosition;
          // A new speaker's range starts at its first text run, not at the grey label.
          if (isSpeakerChange)
          {
            speakerTextStartPosition = new TextPosition(currentRunId, 0);
          }
          else
          {
            // The same speaker continues, so the previous entry added a range for it. That range
            // is replaced by one with the same start and the new end.
            TranscriptSource.SpeakerRange previousSpeakerRange = this.SpeakerRanges.Last();
            speakerTextStartPosition = previousSpeakerRange.TextRange.Start;
            this.SpeakerRanges.RemoveAt(this.SpeakerRanges.Count - 1);
          }

          var speakerTextRange = new TextRange(speakerTextStartPosition, endTextPosition);
          var speakerRange = new TranscriptSource.SpeakerRange
          {
            Speaker = entrySpeaker,
            TextRange = speakerTextRange
          };
          this.SpeakerRanges.Add(speakerRange);
        }

        isFirstParagraph = false;
        // Decides how the next entry begins: a new paragraph if true, or a space in the open
        // paragraph if false.
        isSubsequentEntry = !entry.ShouldBeJoinedWithNextEntry;
      }

      builder.EndDocument();
    }

    /// <summary>
    /// Sorts by first timestamp, with time 0 for entries that have none. OrderBy is stable, so
    /// entries with equal keys keep their arrival order.
    /// </summary>
    private static IList<TranscriptEntry> ChronologicallySortedTranscriptEntries(IEnumerable<TranscriptEntry> unsortedEntries)
    {
      return unsortedEntries
             .OrderBy(line => line.Timestamps.FirstOrDefault(new Timestamp()
             {
               Milliseconds = 0,
               TextOffset = 0
             }).Milliseconds)
             .ToList();
    }

    /// <summary>
    /// Makes all timestamps rise across entries where needed. Timestamps is a List held by
    /// reference, so the adjustments made through these struct copies change the entries in the
    /// list.
    /// </summary>
    private static IList<TranscriptEntry> ChronologicallyUniqueTranscriptEntries(IList<TranscriptEntry> sortedEntries)
    {
      if (sortedEntries.Count < 2)
      {
        return sortedEntries;
      }

      // The first entry only has its own timestamps made increasing; no lower bound applies to it.
      TranscriptEntry firstEntry = sortedEntries.First();
      firstEntry.AdjustTimestampsToBeUniqueIfNeeded();

      // The running bound carries over entries without timestamps, which leave it untouched.
      int previousMilliseconds = -1;
      if (firstEntry.Timestamps.Count > 0)
      {
        previousMilliseconds = firstEntry.Timestamps.Last().Milliseconds;
      }

      for (int i = 1; i < sortedEntries.Count; i++)
      {
        TranscriptEntry previousEntry = sortedEntries[i - 1];
        if (previousEntry.Timestamps.Count > 0)
        {
          previousMilliseconds = previousEntry.Timestamps.Last().Milliseconds;
        }

        TranscriptEntry entry = sortedEntries[i];
        // Entries without timestamps are sorted as time 0, so they come first in the list. They
        // have nothing to adjust and are skipped.
        if (entry.Timestamps.Count == 0)
        {
          continue;
        }

        // For example, if the previous entry ends at 5000 and this one starts at 5000, its first
        // timestamp becomes 5001 and its later ones are raised as needed. An entry that already
        // starts later is not changed here.
        int currentMilliseconds = entry.Timestamps.First().Milliseconds;
        if (currentMilliseconds <= previousMilliseconds)
        {
          entry.AdjustTimestampsToBeUniqueIfNeeded(previousMilliseconds + 1);
        }

        previousMilliseconds = entry.Timestamps.Last().Milliseconds;
      }

      return sortedEntries;
    }


    #region IDestination implementation

    public void SetUpstreamContext(IUpstreamContext upstreamContext)
    {}

    public void StartDocument(IDocument document)
    {}

    /// <summary>
    /// The transcript is built only here, so TimestampAnchors and SpeakerRanges are empty until the
    /// source document ends.
    /// </summary>
    public void EndDocument(IDocument document)
    {
      GenerateTranscriptDocument(this.TranscriptEntries, this.Builder);
    }

    public void RegisterParagraphStyle(ParagraphStyle paragraphStyle, int paragraphStyleId)
    {}

    public void RegisterCharacterStyle(CharacterStyle characterStyle, int characterStyleId)
    {}

    public void RegisterTableStyle(TableStyle tableStyle, int tableStyleId)
    {}

    public void RegisterTableCellStyle(TableCellStyle tableCellStyle, int tableCellStyleId)
    {}

    public void StartParagraph(IParagraph paragraph)
    {}

    public void EndParagraph(IParagraph paragraph)
    {}

    public void StartListParagraph(IListParagraph paragraph)
    {}

    public void EndListParagraph(IListParagraph paragraph)
    {}

    public void EmitNextParagraphRun(IParagraph paragraph, ITextRun nextParagraphRun)
    {}

    public void StartTable(ITable table)
    {}

    public void EndTable(ITable table)
    {}

    public void StartTableRow(ITableRow row)
    {}

    public void EndTableRow(ITableRow row)
    {}

    public void StartTableCell(ITableCell cell)
    {}

    public void EndTableCell(ITableCell cell)
    {}

    public void MergedTableCell(IMergedTableCell cell)
    {}

    public void SkippedTableCell(ISkippedTableCell cell)
    {}

    /// <summary>
    /// Text is split by speaker first and then by timestamps, so the timestamp offsets are measured
    /// in the text without voice markup.
    /// </summary>
    public void EmitTextRun(ITextRun textRun)
    {
      if (Log.IsTraceEnabled)
      {
        Log.Trace("{TextRunId} '{TextRunText}'", textRun.RunId, textRun.Text);
      }


      (string textWithoutSpeaker, string? speaker) = ExtractSpeaker(textRun);
      (string textWithoutTimestamps, List<Timestamp> timestamps) = ExtractTimestamps(textWithoutSpeaker);

      // This applies only when an earlier entry exists; the first run always starts an entry, even
      // if it has no timestamps.
      if (TranscriptEntries.Count > 0 && timestamps.Count == 0)
      {
        //
        // If the newly extracted transcript entry does not contain any timestamps, it is treated
        // as an additional line for the previous entry. This is so that speaker switches can be
        // on their own line, distinct from timestamp lines. The trade-off for this arrangement
        // is that we need to use the special token “NOTE new paragraph” to continue paragraphs
        // after speakers. See the user manual for details.
        //
        TranscriptEntry lastEntry = TranscriptEntries.Last();
        if (speaker == null || speaker == lastEntry.Speaker)
        {
          // The raw run text must equal the marker exactly, so a marker carrying a speaker tag or
          // a timestamp is stored as text instead.
          if (textRun.Text.Equals("NOTE new paragraph"))
          {
            if (Log.IsTraceEnabled)
            {
              Log.Trace("Found paragraph marker");
            }
            lastEntry.ShouldBeJoinedWithNextEntry = false;
          }
          else
          {
            List<string>? otherLines = lastEntry.OtherLines ?? new List<string>();
            otherLines.Add(textWithoutTimestamps);
            lastEntry.OtherLines = otherLines;
          }

          // TranscriptEntry is a struct, so lastEntry is a copy; replacing the last element stores
          // the changed ShouldBeJoinedWithNextEntry and OtherLines.
          TranscriptEntries.RemoveAt(TranscriptEntries.Count - 1);
          TranscriptEntries.Add(lastEntry);
          if (Log.IsTraceEnabled)
          {
            Log.Trace("Added text to previous entry: '{TextWithoutTimestamps}'", textWithoutTimestamps);
          }
          return;
        }
      }


      // A run with timestamps, or one with a different speaker, starts a new entry. Joining
      // follows the IsAutoTranscribed value at the moment the run arrives.
      var entry = new TranscriptEntry
      {
        Timestamps = timestamps,
        Speaker = speaker,
        FirstLine = textWithoutTimestamps,
        ShouldBeJoinedWithNextEntry = this.IsAutoTranscribed
      };

      TranscriptEntries.Add(entry);

      if (Log.IsTraceEnabled)
      {
        Log.Trace("Added new entry – speaker: '{EntrySpeaker}', first line: '{EntryFirstLine}', timestamps:",
                  entry.Speaker, entry.FirstLine);
        foreach (Timestamp timestamp in entry.Timestamps)
        {
          Log.Trace("    {TimestampMilliseconds} ms, offset: {TimestampTextOffset} characters",
                    timestamp.Milliseconds, timestamp.TextOffset);
        }
      }
    }

    public void EmitImage(IImageRun imageRun)
    {}

    public void StartHyperlink(IHyperlinkStart hyperlink)
    {}

    public void EndHyperlink(IHyperlinkEnd hyperlink)
    {}

    public void StartBookmarkRange(IBookmarkRangeStart bookmarkRange)
    {}

    public void EndBookmarkRange(IBookmarkRangeEnd bookmarkRange)
    {}

    public void CollapsedBookmarkRange(ICollapsedBookmarkRange bookmarkRange)
    {}

    #endregion


    /// <summary>
    /// A value type. Only the list references inside it are shared between copies, so changes to
    /// its other properties must be written back explicitly.
    /// </summary>
    private struct TranscriptEntry
    {
      public List<Timestamp> Timestamps { get; init; }
      public string? Speaker { get; init; }
      public string FirstLine { get; init; }
      /// <summary>
      /// Null until a run without timestamps is folded into this entry.
      /// </summary>
      public List<string>? OtherLines { get; set; }
      /// <summary>
      /// True leaves the entry's last paragraph open so that the next entry continues it after a
      /// space.
      /// </summary>
      public bool ShouldBeJoinedWithNextEntry { get; set; }

      /// <summary>
      /// Makes this entry's timestamps strictly increasing, optionally first setting the first one
      /// to firstMilliseconds; the default of -1 leaves it unchanged. For example, [1000, 1000,
      /// 900] becomes [1000, 1001, 1002], and [5000, 5000] with 5001 becomes [5001, 5002].
      /// </summary>
      public void AdjustTimestampsToBeUniqueIfNeeded(int firstMilliseconds = -1)
      {
        List<Timestamp> timestamps = this.Timestamps;
        if (timestamps.Count == 0)
        {
          return;
        }

        Timestamp firstTimestamp = timestamps.First();

        if (Log.IsTraceEnabled)
        {
          Log.Trace("First timestamp: {FirstTimestampMilliseconds} ({FirstTimestampTextOffset}) “{FirstLine}”",
                    firstTimestamp.Milliseconds, firstTimestamp.TextOffset, this.FirstLine);
        }

        if (firstMilliseconds >= 0 && firstMilliseconds != firstTimestamp.Milliseconds)
        {
          firstTimestamp.Milliseconds = firstMilliseconds;
          timestamps[0] = firstTimestamp;

          if (Log.IsTraceEnabled)
          {
            Log.Trace("  Adjusted first timestamp to {FirstTimestampMilliseconds}", firstTimestamp.Milliseconds);
          }
        }

        // A single forward pass is enough, since each timestamp is compared with the
        // already-adjusted one before it.
        for (int i = 1; i < timestamps.Count; i++)
        {
          Timestamp previousTimestamp = timestamps[i - 1];
          Timestamp currentTimestamp = timestamps[i];

          if (Log.IsTraceEnabled)
          {
            Log.Trace("    Secondary timestamp: {CurrentSecondaryTimestampMilliseconds} ({CurrentSecondaryTimestampTextOffset}) “{FirstLine}”",
                      currentTimestamp.Milliseconds, currentTimestamp.TextOffset, this.FirstLine);
          }

          if (currentTimestamp.Milliseconds <= previousTimestamp.Milliseconds)
          {
            currentTimestamp.Milliseconds = previousTimestamp.Milliseconds + 1;
            timestamps[i] = currentTimestamp;

            if (Log.IsTraceEnabled)
            {
              Log.Trace("      Adjusted secondary timestamp to {CurrentSecondaryTimestampMilliseconds}",
                        currentTimestamp.Milliseconds);
            }
          }
        }
      }
    }

    /// <summary>
    /// Milliseconds is the parsed start time. After ExtractTimestamps, TextOffset is a character
    /// position in the text with all timestamps removed.
    /// </summary>
    private struct Timestamp
    {
      public int Milliseconds { get; set; }
      public int TextOffset { get; set; }
    }


    private static readonly Logger Log = LogManager.GetCurrentClassLogger();
  }
