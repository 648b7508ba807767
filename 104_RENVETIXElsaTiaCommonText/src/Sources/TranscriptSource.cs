/*
 * Wraps another source so that emitting it yields text with its timestamps removed, and records
 * each timestamp's time and text position as anchors. The constructor renders the wrapped source
 * to plain text. If any part matches the fixed "hh:mm:ss,mmm --> hh:mm:ss,mmm" range pattern, the
 * constructor swaps in a plain-text source with those strings removed. Emit sends the source
 * through the nested Destination, which filters each text run and gathers anchors. Emit then
 * publishes them in TimestampAnchors, which stays null until the first Emit.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;

namespace RENVETIX.ElsaTia.Common.Text.Sources;

public sealed class TranscriptSource : ISource
{
	public ISource Source
	{
		get;
		internal set;
	}

	public string CustomTimestampPattern
	{
		get;
	}

	public IReadOnlyCollection<TimestampAnchor> TimestampAnchors
	{
		get;
		private set;
	}

	public TranscriptSource(ISource source, string customTimestampPattern = null, Int32 multimediaDuration = Int32.MaxValue)
	{
		Contract.RequiresNotNull(source, nameof(source));

		Source = source;
		CustomTimestampPattern = customTimestampPattern;
		MultimediaDuration = multimediaDuration;
		AnalyzeSource();
	}

	private void AnalyzeSource()
	{
		StringBuilder text = new StringBuilder();
		// Paragraphs are separated with CRLF on Windows and CR elsewhere.
		PlainTextOptions textOptions = RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? PlainTextOptions.EmitParagraphSeparatorAsCrlf : PlainTextOptions.EmitParagraphSeparatorAsCr;
		DocumentBuilder plainTextBuilder = new DocumentBuilder(new PlainTextDestination(text, textOptions));

		Source.Emit(plainTextBuilder);
		string plainText = text.ToString();
		if (Regex.IsMatch(plainText, ComplexTimespanRegex, RegexOptions.Multiline))
		{
			PlainTextSource newPlainTextSource = new PlainTextSource(plainText.RemoveSuperfluousControlStrings(new Regex(ComplexTimespanRegex)));
			// The replacement source gets a copy of its own target document parameters through
			// CopyWithValidVersionId.
			newPlainTextSource.TargetDocumentParameters = newPlainTextSource.TargetDocumentParameters.CopyWithValidVersionId();
			Source = newPlainTextSource;
		}
	}

	public void Emit(DocumentBuilder builder)
	{
		Contract.RequiresNotNull(builder, nameof(builder));

		Destination destination = new Destination(builder, CustomTimestampPattern, MultimediaDuration);
		using (DocumentBuilder documentBuilder = new DocumentBuilder(destination))
			Source.Emit(documentBuilder);
		// Each Emit replaces the collection with the anchors from that run alone.
		TimestampAnchors = new ReadOnlyCollection<TimestampAnchor>(destination.TimestampAnchors);
	}

	internal const string ComplexTimespanRegex = @"(?'hour'\d\d)\:(?'minute'\d\d)\:(?'second'\d\d)[.,](?'millisecond'\d\d\d) --> \d{2}:\d{2}:\d{2}[.,]\d{3}";

	private readonly Int32 MultimediaDuration;

	public struct TimestampAnchor
	{
		public Int32 Milliseconds
		{
			get; internal set;
		}

		public TextPosition TextPosition
		{
			get; internal set;
		}
	}

	/// <summary>
	/// Passes output on to the outer builder, overriding only text runs and the document end.
	/// </summary>
	internal class Destination : ForwardingDestination
	{
		private Regex TimestampRegex;
		private readonly TimestampParser TimestampParser;
		private TimestampAnchor FirstTimestampAnchor;
		private TimestampAnchor LastTimestampAnchor;

		public IList<TimestampAnchor> TimestampAnchors
		{
			get;
		}

		public Destination(DocumentBuilder builder, String customTimestampPattern, Int32 multimediaDuration)
			: base (builder, true)
		{
			TimestampParser = new TimestampParser(customTimestampPattern);
			TimestampAnchors = new List<TimestampAnchor>();
			// Int32.MinValue marks that no text run has arrived yet; the first run sets it to 0 ms
			// at offset 0.
			FirstTimestampAnchor.Milliseconds = Int32.MinValue;
			// The closing anchor's time is the media duration, which is Int32.MaxValue when none
			// is given.
			LastTimestampAnchor.Milliseconds = multimediaDuration;
		}

		public override void EmitTextRun(ITextRun textRun)
		{
			if (FirstTimestampAnchor.Milliseconds == Int32.MinValue)
			{
				FirstTimestampAnchor.Milliseconds = 0;
				FirstTimestampAnchor.TextPosition = new TextPosition(textRun.RunId, 0);
			}

			String filteredText = FilterTimestamps(textRun);
			// Updated for every run, so after the last run it points at the end of the final
			// filtered text.
			LastTimestampAnchor.TextPosition = new TextPosition(textRun.RunId, filteredText.Length);
			Builder.EmitTextRun(textRun.CharacterStyle, textRun.RunId, filteredText, textRun.Language, textRun.IsRightToLeft ? Direction.RightToLeft : Direction.LeftToRight);
		}

		public override void EndDocument(IDocument document)
		{
			// Start and end anchors are added only when text was seen and at least one timestamp
			// was found. Each is skipped if a found anchor already sits at the same position.
			if (FirstTimestampAnchor.Milliseconds != Int32.MinValue && TimestampAnchors.Count > 0)
			{
				TimestampAnchor first = TimestampAnchors.First();
				if (!first.TextPosition.Equals(FirstTimestampAnchor.TextPosition))
					TimestampAnchors.Insert(0, FirstTimestampAnchor);
				TimestampAnchor last = TimestampAnchors.Last();
				if (!last.TextPosition.Equals(LastTimestampAnchor.TextPosition))
					TimestampAnchors.Add(LastTimestampAnchor);
			}
			base.EndDocument(document);
		}

		private String FilterTimestamps(ITextRun textRun)
		{
			String result = DocumentBuilder.StripIllegalCharacters(textRun.Text);

			// The format is detected once, from the first run where detection succeeds, and is
			// then reused. Runs before that are passed through unchanged.
			if (TimestampRegex == null)
				TimestampRegex = TimestampParser.DetectTimestampRegex(result);
			if (TimestampRegex == null)
				return result;

			List<Int32> timestampLengths = new List<Int32>();
			// Matches that parse to a negative time are dropped. Each kept match adds its length
			// to timestampLengths in match order.
			List<TimestampAnchor> anchors = TimestampRegex.Matches(result).Cast<Match>()
				.Select(match => new { match, milliseconds = TimestampParser.ToMilliseconds(TimestampRegex, match) })
				.Where(a => a.milliseconds > -1)
				.Select(a => ExtractTimestampAnchors(textRun, a.match, a.milliseconds, timestampLengths))
				.ToList();
			// Shifts each anchor left by the lengths of all earlier kept matches so offsets point
			// into the filtered text. For example, in "[00:01]a[00:02]b" the matches are at 0 and
			// 8, each 7 long. The second anchor becomes 8-7=1, which is "b" in "ab".
			for (Int32 i = 1, count = anchors.Count; i < count; i++)
			{
				TimestampAnchor anchor = anchors[i];
				Int32 textOffset = anchor.TextPosition.TextOffset;
				for (Int32 j = i; j > 0; --j)
				{
					Int32 timestampLength = timestampLengths[j - 1];
					textOffset -= timestampLength;
				}
				anchor.TextPosition = new TextPosition(anchor.TextPosition.RunId, textOffset);
				anchors[i] = anchor;
			}
			TimestampAnchors.AddRange(anchors);
			String filteredText = TimestampRegex.Replace(result, String.Empty);
			// A run that held only timestamps becomes one space, so the run is not emitted empty.
			if (filteredText.Length == 0)
				filteredText = " ";
			return filteredText;
		}

		private static TimestampAnchor ExtractTimestampAnchors(ITextRun textRun, Capture match, Int32 milliseconds, ICollection<Int32> timestampLengths)
		{
			// The offset is still the match index in the unfiltered text; FilterTimestamps shifts
			// it afterwards.
			TimestampAnchor result = new TimestampAnchor { Milliseconds = milliseconds, TextPosition = new TextPosition(textRun.RunId, match.Index) };
			timestampLengths.Add(match.Length);
			return result;
		}
	}
}
