/*
 * Packs each document run into a compact value: the start code-unit index, the run id, a length
 * whose sign marks atomic runs, and a data word. For text runs the data word holds a language
 * index plus a right-to-left flag; for atomic runs it holds a run type plus a semantic intent. The
 * writer produces these values in emit order. GetParagraphs decodes an array of them into
 * paragraph objects whose runs and separators read their text through the Document.
 * ExamineForAutoRepairArtifacts diffs two documents' arrays into content mappings. The nested
 * paragraph and content classes are created only by that decoding step, which sets each
 * paragraph's range after all of its runs are placed.
 */
using RENVETIX.ElsaTia.Common.Text.Analytics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Exceptions;
using RENVETIX.ElsaTia.Common.Text.Versioning;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics
{
	/// <summary>
	/// Stores information about the association of text content with run identifiers.
	/// </summary>
	/// <remarks>
	///	This class has been specifically optimized for a special encoding of the IsAtomic flag in
	///	the encoded length field.  For text runs EncodedLength is always positive and equals the length of the
	///	run.  For special runs (images and paragraph separators), EncodedLength is always negative and equals the
	///	bitwise complement of the length of the character string.  This means that special
	///	runs may or may not have a length.
	/// </remarks>
	internal struct CodeUnitIndexContentRunInfo : IComparable<CodeUnitIndexContentRunInfo>
	{
		/// <summary>
		/// Atomic runs store this value in the low 16 bits of Data; text runs store no type, so
		/// Type reports Text whenever the length is non-negative.
		/// </summary>
		private enum RunType : ushort {
			Text				= 0,
			Image				= 1, // single image
			NextParagraph		= 2, // next paragraph separator that is linked to a paragraph end
			}

		public readonly int CodeUnitIndex;
		internal readonly int RunId;
		/// <summary>
		/// Text runs keep the length as is; atomic runs keep ~length, so length 1 is stored as -2
		/// and length 0 as -1, which keeps zero-length atomic runs apart from empty text runs.
		/// </summary>
		internal readonly int EncodedLength;
		/// <summary>
		/// For text runs this is the language index, complemented when the run is right-to-left
		/// (index 2 RTL becomes -3); for atomic runs the low 16 bits are the RunType and the high
		/// 16 bits the semantic intent.
		/// </summary>
		internal readonly int Data;

		public int CodeUnitLength => EncodedLength < 0 ? ~EncodedLength : EncodedLength;

		private bool IsAtomic => EncodedLength < 0;

		public static CodeUnitIndexContentRunInfo CreateTextContent(int runId, Range codeUnitRange, int languageIndex, bool isRtl)
		{
			// A negative index would clash with the complemented right-to-left form, so only 0 and
			// up are accepted and the sign of Data alone carries the direction.
			if (languageIndex < 0)
				throw new ArgumentOutOfRangeException(nameof(languageIndex));
			return new CodeUnitIndexContentRunInfo(runId, codeUnitRange.Start, codeUnitRange.Length,
				isRtl ? ~languageIndex : languageIndex);
		}

		public static CodeUnitIndexContentRunInfo CreateImageContent(int runId, Range codeUnitRange)
		{
			// Images are atomic: the length is complemented and Data carries only the Image type,
			// leaving the high 16 bits zero.
			return new CodeUnitIndexContentRunInfo(runId, codeUnitRange.Start, ~codeUnitRange.Length, (uint) RunType.Image);
		}

		public static CodeUnitIndexContentRunInfo CreateNextParagraphContent(int runId, Range codeUnitRange,
			SemanticIntent semanticIntent)
		{
			// The intent is cut to 16 bits and shifted into the high half; intent 3 gives Data
			// 0x30002, from which Type reads 2 and GetParagraphs reads 3.
			return new CodeUnitIndexContentRunInfo(runId, codeUnitRange.Start, ~codeUnitRange.Length,
				(uint) RunType.NextParagraph | ((uint) (ushort) semanticIntent) << 16);
		}

		/// <summary>
		/// Masking the low half ignores the semantic intent stored above it.
		/// </summary>
		private RunType Type => IsAtomic ? (RunType)(Data & 0xFFFF) : RunType.Text;

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		internal CodeUnitIndexContentRunInfo(int runId, int codeUnitIndex, int encodedLength, int data) : this()
		{
			// Zero is reserved for the FakeDocument sentinel, which skips this check through the
			// private single-argument constructor.
			if (runId <= 0)
				throw new TextPositionRunIdOutOfRangeException(nameof(runId), runId, StringExtensions.NlsNeutral("Run IDs may not be zero or negative."));
			CodeUnitIndex = codeUnitIndex;
			RunId = runId;
			EncodedLength = encodedLength;
			Data = data;
		}

		/// <summary>
		/// Lets the factories pass packed bit fields as uint and forwards them as int.
		/// </summary>
		private CodeUnitIndexContentRunInfo(int runId, int codeUnitIndex, int encodedLength, uint data)
			: this(runId, codeUnitIndex, encodedLength, (int) data)
		{
		}

		/// <summary>
		/// Atomic runs only know their start and end. Text runs get an offset from the run start,
		/// plus one for After. A run at 10 with index 12 After gives offset 3.
		/// </summary>
		public TextPosition GetTextPosition(int codeUnitIndex, Located location)
		{
			_ = CodeUnitLength;

			// Atomic runs have no inner offsets, so any index inside them collapses to the start
			// or end according to location.
			if (IsAtomic)
			{
				return location == Located.After
					? new TextPosition(RunId, RelativePosition.AtEnd)
					: new TextPosition(RunId, RelativePosition.AtStart);
			}

			var prefixLength = codeUnitIndex - CodeUnitIndex;
			if (location == Located.After)
				prefixLength++;
			return new TextPosition(RunId, prefixLength);
		}

		private bool IsCodeUnitIndexWithin(int codeUnitIndex)
		{
			if (codeUnitIndex < CodeUnitIndex)
				return false; // Fast exit C1

			// Comparing the offset against the length avoids forming CodeUnitIndex +
			// CodeUnitLength, which could exceed int range for large values.
			return codeUnitIndex - CodeUnitIndex < CodeUnitLength; // Do not simplify to C1 + C2 < C3.
		}

		/// <summary>
		/// Orders by start index, then by decoded length, so a zero-length run sorts before a
		/// longer run starting at the same index.
		/// </summary>
		int IComparable<CodeUnitIndexContentRunInfo>.CompareTo(CodeUnitIndexContentRunInfo other)
		{
			var decision = CodeUnitIndex.CompareTo(other.CodeUnitIndex);
			if (decision == 0)
				decision = CodeUnitLength.CompareTo(other.CodeUnitLength);
			return decision;
		}

		public override string ToString()
		{
			if (IsAtomic)
				return string.Format(StringExtensions.NlsNeutral("[{1}]<Run #{0} />[{2}]"), RunId, CodeUnitIndex, CodeUnitIndex + CodeUnitLength);
			return string.Format(StringExtensions.NlsNeutral("[{1}]<Text {0} >..</Text>[{2}]"), RunId, CodeUnitIndex, CodeUnitIndex + CodeUnitLength);
		}

		/// <summary>
		/// languages must be indexable by every language index stored in the text infos; index 0 is
		/// read for runs with language index 0.
		/// </summary>
		public static IParagraph[] GetParagraphs(Document document, CodeUnitIndexContentRunInfo[] infos, string[] languages)
		{
			return Paragraph.GetParagraphs(document, infos, languages);
		}

		/// <summary>
		/// Builds a zero-length atomic run at index 0 with Data 0, bypassing the run id check so
		/// the id can be 0.
		/// </summary>
		private CodeUnitIndexContentRunInfo(int runId) : this()
		{
			CodeUnitIndex = 0;
			RunId = runId;
			EncodedLength = -1; //Atomic
			Data = 0;
		}

		/// <summary>
		/// Sentinel meaning no run seen yet; infos built through the checked constructor have
		/// positive ids, so the diff below tests RunId == 0 to anchor at the start.
		/// </summary>
		private static readonly CodeUnitIndexContentRunInfo FakeDocument = new CodeUnitIndexContentRunInfo(0);

		/// <summary>
		/// Walks the diff of both documents' info arrays and turns each entry into a mapping.
		/// Matches map a whole run onto its counterpart. Insertions are anchored to the last
		/// existing-side run visited, and deletions to the last corrected-side run visited.
		/// Mappings come out in the order the diff yields its entries.
		/// </summary>
		internal static ContentMapping[] ExamineForAutoRepairArtifacts(Document existingDocument,
			Document correctedDocument)
		{
			var changes = new List<ContentMapping>();

			// Both cursors start at the sentinel, so an insertion or deletion before any match is
			// anchored AtStart of run 0.
			var previous = FakeDocument;
			var next = FakeDocument;

			foreach (var t in Collections.Diff.GetDifferences(existingDocument.CodeUnitIndexContentRunInfos,
				         correctedDocument.CodeUnitIndexContentRunInfos, ExamineForAutoRepair))
			{
				var indexInPrevious = t.Item1;
				var indexInCorrected = t.Item2;
				// The diff reports -1 for the side on which the run is absent.
				if (indexInPrevious != -1 && indexInCorrected != -1)
				{
					// Match
					previous = existingDocument.CodeUnitIndexContentRunInfos[indexInPrevious];
					next = correctedDocument.CodeUnitIndexContentRunInfos[indexInCorrected];
					// Matched runs are mapped from offset 0 over the existing run's length.
					if (previous.IsAtomic)
						changes.Add(ContentMapping.MapMatchingAtomicRun(previous.RunId, next.RunId, previous.CodeUnitLength));
					else
						changes.Add(ContentMapping.MapMatchingTextContent(previous.RunId, 0, next.RunId, 0, previous.CodeUnitLength));
				}
				else
				{
					if (indexInPrevious == -1)
					{
						// Insertion
						next = correctedDocument.CodeUnitIndexContentRunInfos[indexInCorrected];
						if (next.IsAtomic)
						{
							// Anchor choice: the sentinel gives AtStart, an atomic predecessor
							// gives its AtEnd, and a text predecessor gives its end offset, e.g.
							// after text run 7 of length 5 the new run is placed at offset 5 of
							// run 7.
							if (previous.RunId == 0)
								changes.Add(ContentMapping.MapAddedAtomicRun(previous.RunId, RelativePosition.AtStart,
									next.RunId, next.CodeUnitLength));
							else if (previous.IsAtomic)
								changes.Add(ContentMapping.MapAddedAtomicRun(previous.RunId,
									RelativePosition.AtEnd, next.RunId, next.CodeUnitLength));
							else
								changes.Add(ContentMapping.MapAddedAtomicRun(previous.RunId, previous.CodeUnitLength,
									next.RunId, next.CodeUnitLength));
						}
						else
						{
							// Same anchor choice as for atomic insertions, with the inserted text
							// mapped from offset 0.
							if (previous.RunId == 0)
								changes.Add(ContentMapping.MapAddedTextContent(previous.RunId, RelativePosition.AtStart,
									next.RunId, 0, next.CodeUnitLength));
							else if (previous.IsAtomic)
								changes.Add(ContentMapping.MapAddedTextContent(previous.RunId, RelativePosition.AtEnd,
									next.RunId, 0, next.CodeUnitLength));
							else
								changes.Add(ContentMapping.MapAddedTextContent(previous.RunId,
									previous.CodeUnitLength, next.RunId, 0, next.CodeUnitLength));
						}
					}

					// The removed run is mapped against next, the last corrected-side run visited,
					// with the same three anchor forms as insertions.
					if (indexInCorrected == -1)
					{
						// Deletion
						previous = existingDocument.CodeUnitIndexContentRunInfos[indexInPrevious];
						if (previous.IsAtomic)
						{
							if (next.RunId == 0)
								changes.Add(ContentMapping.MapDeletedAtomicRun(previous.RunId, previous.CodeUnitLength,
									next.RunId, RelativePosition.AtStart));
							else if (next.IsAtomic)
								changes.Add(ContentMapping.MapDeletedAtomicRun(previous.RunId, previous.CodeUnitLength,
									next.RunId, RelativePosition.AtEnd));
							else
								changes.Add(ContentMapping.MapDeletedAtomicRun(previous.RunId, previous.CodeUnitLength,
									next.RunId, next.CodeUnitLength));
						}
						else
						{
							if (next.RunId == 0)
								changes.Add(ContentMapping.MapDeletedTextContent(previous.RunId, 0, previous.CodeUnitLength, next.RunId,
									RelativePosition.AtStart));
							else if (next.IsAtomic)
								changes.Add(ContentMapping.MapDeletedTextContent(previous.RunId, 0, previous.CodeUnitLength, next.RunId,
									RelativePosition.AtEnd));
							else
								changes.Add(ContentMapping.MapDeletedTextContent(previous.RunId, 0,
									previous.CodeUnitLength, next.RunId, next.CodeUnitLength));
						}
					}
				}
			}

			return changes.ToArray();
		}

		/// <summary>
		/// Runs pair up in the diff only when both id and type agree, so a run that keeps its id
		/// but changes type is reported as a deletion plus an insertion.
		/// </summary>
		private static bool ExamineForAutoRepair(CodeUnitIndexContentRunInfo a, CodeUnitIndexContentRunInfo b) =>
			a.RunId == b.RunId && a.Type == b.Type;

		private class Paragraph : IParagraph
		{
			public static IParagraph[] GetParagraphs(Document document, CodeUnitIndexContentRunInfo[] infos,
				string[] languages)
			{
				var paragraphs = new List<IParagraph>();
				var nextIndex = 0;
				Paragraph paragraph = null;

				// Infos are consumed in array order. A paragraph opens only at the first info
				// after a separator, so an empty array yields no paragraphs and a trailing
				// separator leaves no empty paragraph behind.
				foreach (var info in infos)
				{
					if (paragraph == null)
					{
						paragraph = new Paragraph(document, nextIndex++);
						paragraphs.Add(paragraph);
					}

					var t = info.Type;
					var codeUnitRange = Range.StartLength(info.CodeUnitIndex, info.CodeUnitLength);
					switch (t)
					{
						case RunType.Text:
							// Undo the complement: Data -3 means right-to-left with language index
							// 2.
							var isRtl = info.Data < 0;
							var languageCode = isRtl ? ~info.Data : info.Data;
							var language = languages[languageCode];
							paragraph._Content.Add(new TextRun(paragraph, info.RunId, codeUnitRange, language, isRtl));
							break;

						case RunType.Image:
							paragraph._Content.Add(new Image(paragraph, info.RunId, codeUnitRange));
							break;

						case RunType.NextParagraph:
							// Casting to uint before the shift keeps the sign bit out of the
							// intent.
							paragraph.SemanticIntent = (SemanticIntent) ((uint) info.Data >> 16);
							paragraph._Content.Add(new ParagraphSeparator(paragraph, info.RunId, codeUnitRange));
							// Closing here makes the separator the paragraph's last content; runs
							// after the final separator form a last paragraph whose SemanticIntent
							// stays default.
							paragraph = null;
							break;
					}
				}

				// Each paragraph holds at least one content, since one is opened only when an info
				// is about to be added, so the first and last indexes are in bounds; the range
				// spans the paragraph only when infos are in code-unit order.
				for (var j = 0; j < paragraphs.Count; j++)
				{
					paragraph = (Paragraph)paragraphs[j];
					var start = paragraph._Content[0].CodeUnitRange.Start;
					var end = paragraph._Content[paragraph._Content.Count - 1].CodeUnitRange.End;
					paragraph.CodeUnitRange = Range.StartEnd(start, end);
				}

				return paragraphs.ToArray();
			}

			public int Index { get; }
			public SemanticIntent SemanticIntent { get; private set; }
			public IReadOnlyList<IParagraphContent> Content => _Content;
			public Document Document { get; }
			public Range CodeUnitRange { get; private set; }
			public string Text => Document.SubstringForCodeUnitRange(CodeUnitRange);
			public int CodeUnitLength => CodeUnitRange.Length;
			public int NaturalLength => NaturalRange.Length;
			public Range NaturalRange => Document.NaturalRangeForCodeUnitRange(CodeUnitRange);
			public TextRange TextRange => Document.TextRangeForCodeUnitRange(CodeUnitRange);

			public IParagraphContent ContentAtCodeUnitIndex(int codeUnitIndex)
			{
				if (!CodeUnitRange.Contains(codeUnitIndex))
					return null;

				// The comparer returns 0 for the content that contains the index and otherwise the
				// sign of start versus index, so contents before the index compare negative and
				// those after positive; this relies on Content being sorted and non-overlapping.
				var idx = Content.BinarySearchIndex(item =>
					item.CodeUnitRange.Contains(codeUnitIndex)
						? 0
						: item.CodeUnitRange.Start.CompareTo(codeUnitIndex)
				);
				// A result of -1 is treated as no content at that index.
				if (idx == -1)
					return null;
				return Content[idx];
			}

			private readonly List<IParagraphContent> _Content = new List<IParagraphContent>();

			public Paragraph(Document parent, int index)
			{
				Document = parent;
				Index = index;
			}

			public override string ToString() => $"Paragraph [{CodeUnitRange}] {SemanticIntent}";
		}

		/// <summary>
		/// Shared base for the three content kinds; Text and the derived ranges are read from the
		/// owning paragraph's Document on each access.
		/// </summary>
		private abstract class ParagraphContent : IParagraphContent
		{
			private readonly Paragraph Paragraph;
			public Range CodeUnitRange { get; }
			public int RunId { get; }
			IParagraph IParagraphContent.Paragraph => Paragraph;
			public Document Document => Paragraph.Document;

			public string Text => Document.SubstringForCodeUnitRange(CodeUnitRange);
			public int CodeUnitLength => CodeUnitRange.Length;
			public int NaturalLength => NaturalRange.Length;
			public Range NaturalRange => Document.NaturalRangeForCodeUnitRange(CodeUnitRange);
			public TextRange TextRange => Document.TextRangeForCodeUnitRange(CodeUnitRange);

			public ParagraphContent(Paragraph parent, int runId, Range codeUnitRange)
			{
				Paragraph = parent;
				RunId = runId;
				CodeUnitRange = codeUnitRange;
			}

			public IParagraphContent ContentAtCodeUnitIndex(int codeUnitIndex)
			{
				// Leaf content answers only for itself.
				return CodeUnitRange.Contains(codeUnitIndex) ? this : null;
			}
		}

		private class TextRun : ParagraphContent, ITextRun
		{
			public TextRun(Paragraph parent, int runId, Range codeUnitRange, string lang, bool isRtl)
				: base(parent, runId, codeUnitRange)
			{
				Language = lang;
				IsRightToLeft = isRtl;
			}

			public string Language { get; }
			public bool IsRightToLeft { get; }

			public override string ToString() => $"Text #{RunId} [{CodeUnitRange}]: {Text}";
		}

		private class Image : ParagraphContent, RENVETIX.ElsaTia.Common.Text.Analytics.IImage
		{
			public Image(Paragraph parent, int runId, Range codeUnitRange)
				: base(parent, runId, codeUnitRange)
			{
			}

			public override string ToString() => $"Image #{RunId} [{CodeUnitRange}]";
		}

		private class ParagraphSeparator : ParagraphContent, IParagraphSeparator
		{
			public ParagraphSeparator(Paragraph parent, int runId, Range codeUnitRange)
				: base(parent, runId, codeUnitRange)
			{
			}

			public override string ToString() => $"New Paragraph #{RunId} [{CodeUnitRange}]";
		}
	}
}
