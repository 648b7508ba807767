/*
 * Translates between text positions, which name a run by id plus either a character offset or a
 * before/after side of an atomic run, and integer coordinates in a rich-edit document.
 * FromMappings takes the run-to-coordinate spans and builds three arrays: one sorted by run id for
 * the text-to-coordinate direction, and two ordered by coordinate for the reverse.
 * GetPositionWorker drives the text-to-coordinate direction, which feeds position ranges and
 * document ranges. GetStartTextPosition and GetEndTextPosition drive the opposite direction, which
 * text ranges and selections use. Subclasses supply the text-location conversions, and the
 * constructor receives the analytics document that the table canonicalizes ranges against.
 */
using DevExpress.XtraRichEdit.API.Native;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals {
	internal abstract class DocumentPositionTable : IDocumentPositionTableDiagnostics {
		/// <summary>
		/// Bits are OR-ed so one field stores both properties; None means an atomic run laid out
		/// left to right.
		/// </summary>
		[Flags]
		private enum RunFlags {
			None = 0,
			IsTextRun = 1,
			IsRightToLeft = 2,
		}

		/// <summary>
		/// Span of document coordinates covered by one run, looked up by run id. Start and End are
		/// both inclusive.
		/// </summary>
		internal struct RunPositionMapping : IEquatable<RunPositionMapping> {
			public readonly int RunId;
			public readonly int Start;
			public readonly int End;

			private readonly RunFlags Flags;


			/// <summary>
			/// The constructor is private, so these two factories are the only way to build a
			/// mapping; they differ only in whether the text-run bit is set.
			/// </summary>
			public static RunPositionMapping CreateTextRun(int runId, int start, int end, bool isRightToLeft) {
				return new RunPositionMapping(runId, start, end, isTextRun: true, isRightToLeft: isRightToLeft);
			}

			public static RunPositionMapping CreateAtomicRun(int runId, int start, int end, bool isRightToLeft) {
				return new RunPositionMapping(runId, start, end, isTextRun: false, isRightToLeft: isRightToLeft);
			}



			/// <summary>
			/// Inclusive span: Start 10 and End 14 give 5.
			/// </summary>
			public int Length => End - Start + 1;

			public bool IsTextRun => (Flags & RunFlags.IsTextRun) != RunFlags.None;

			public bool IsRightToLeft => (Flags & RunFlags.IsRightToLeft) != RunFlags.None;

			private RunPositionMapping(int runId, int start, int end, bool isTextRun, bool isRightToLeft) {
				RunId = runId;
				Start = start;
				End = end;
				Flags = RunFlags.None;
				if (isTextRun) Flags |= RunFlags.IsTextRun;
				if (isRightToLeft) Flags |= RunFlags.IsRightToLeft;
			}

			/// <summary>
			/// XOR of the same four fields Equals compares, so equal values always hash equally.
			/// </summary>
			public override int GetHashCode() {
				return RunId ^ Start ^ End ^ (int)Flags;
			}

			public bool Equals(RunPositionMapping other) {
				return
					RunId == other.RunId &&
					Start == other.Start &&
					End == other.End &&
					Flags == other.Flags;
			}

			public override bool Equals(object obj) {
				if (!(obj is RunPositionMapping)) return false;
				return Equals((RunPositionMapping)obj);
			}

			public static bool operator ==(RunPositionMapping left, RunPositionMapping right) {
				return left.Equals(right);
			}

			public static bool operator !=(RunPositionMapping left, RunPositionMapping right) {
				return !left.Equals(right);
			}

			public override string ToString() {
				if (IsTextRun) return $"T {RunId}: {Start}|..λ{Length}..|{End}";
				else return $"A {RunId}: {Start}|..λ{Length}..|{End}";
			}
		}

		/// <summary>
		/// Same span as RunPositionMapping, but built to be stored and searched in coordinate order
		/// in StartMappings and EndMappings.
		/// </summary>
		internal struct PositionRunMapping {
			public readonly int Start;
			public readonly int End;
			public readonly int RunId;

			private readonly RunFlags Flags;

			public int Length => End - Start + 1;

			public bool IsTextRun => (Flags & RunFlags.IsTextRun) != RunFlags.None;

			public bool IsRightToLeft => (Flags & RunFlags.IsRightToLeft) != RunFlags.None;

			public PositionRunMapping(int start, int end, int runId, bool isTextRun, bool isRightToLeft) {
				Start = start;
				End = end;
				RunId = runId;
				Flags = RunFlags.None;
				if (isTextRun) Flags |= RunFlags.IsTextRun;
				if (isRightToLeft) Flags |= RunFlags.IsRightToLeft;
			}

			public override int GetHashCode() {
				return RunId ^ Start ^ End ^ (int)Flags;
			}

			public bool Equals(PositionRunMapping other) {
				return
					RunId == other.RunId &&
					Start == other.Start &&
					End == other.End &&
					Flags == other.Flags;
			}

			public override bool Equals(object obj) {
				if (!(obj is PositionRunMapping)) return false;
				return Equals((PositionRunMapping)obj);
			}

			public static bool operator ==(PositionRunMapping left, PositionRunMapping right) {
				return left.Equals(right);
			}

			public static bool operator !=(PositionRunMapping left, PositionRunMapping right) {
				return !left.Equals(right);
			}

			public override string ToString() {
				if (IsTextRun) return $"{Start}|..λ{Length}..|{End} : T {RunId}";
				else return $"{Start}|..λ{Length}..|{End} : A {RunId}";
			}
		}

		/// <summary>
		/// Sorted by RunId in FromMappings; GetPositionWorker binary-searches it, so that order
		/// must hold.
		/// </summary>
		private readonly RunPositionMapping[] Mappings;
		/// <summary>
		/// Ascending Start, at most one entry per distinct Start.
		/// </summary>
		private readonly PositionRunMapping[] StartMappings;
		/// <summary>
		/// Ascending End, at most one entry per distinct End.
		/// </summary>
		private readonly PositionRunMapping[] EndMappings;

		public abstract TextRange? GetTextRange(TextLocation textLocation);
		public abstract TextRange? GetSelectionTextRange(DocumentPosition position, HtmlLocation? oppositeLocation);
		public abstract TextLocation GetTextLocation(TextRange textRange);
		public abstract ITextualContentIterator GetTextualContentIterator(TextLocation textLocation);
		public abstract TextLocation GetDeltaLocation(TextLocation first, TextLocation second);
		protected abstract string GetTextForRunId(TextRange textRange);

		/// <summary>
		/// The factory receives the id-sorted array and both coordinate arrays and returns the
		/// concrete table.
		/// </summary>
		protected static DocumentPositionTable FromMappings(IReadOnlyCollection<RunPositionMapping> mappings, Func<RunPositionMapping[], PositionRunMapping[], PositionRunMapping[], DocumentPositionTable> factory) {
			Contract.RequiresNotNull(mappings, nameof(mappings));
			RunPositionMapping[] Mappings = mappings?.ToArray() ?? Array.Empty<RunPositionMapping>();
			// Sorting by RunId is what makes the binary search in GetPositionWorker valid.
			Array.Sort(Mappings, (RunPositionMapping a, RunPositionMapping b) => a.RunId.CompareTo(b.RunId));
			int prevStart = int.MinValue;
			var startMappings = new List<PositionRunMapping>();
			// Among runs sharing a Start, the first one in this order is kept: the smallest End,
			// then the highest RunId. For example, (5..9, id 1) and (5..7, id 2) keep id 2.
			foreach (RunPositionMapping region in mappings.OrderBy(map => map.Start).ThenBy(map => map.End).ThenByDescending(map => map.RunId)) {
				// prevStart begins at int.MinValue so the first entry is always taken.
				if (prevStart == region.Start) continue;
				prevStart = region.Start;
				startMappings.Add(new PositionRunMapping(region.Start, region.End, region.RunId, region.IsTextRun, region.IsRightToLeft));
			}

			prevStart = int.MinValue;
			var endMappings = new List<PositionRunMapping>();
			// Among runs sharing an End, the one with the largest Start is kept, then the highest
			// RunId. For example, (3..9, id 1) and (6..9, id 2) keep id 2.
			foreach (RunPositionMapping region in mappings.OrderByDescending(map => map.End).ThenByDescending(map => map.Start).ThenByDescending(map => map.RunId)) {
				if (prevStart == region.End) continue;
				prevStart = region.End;
				endMappings.Add(new PositionRunMapping(region.Start, region.End, region.RunId, region.IsTextRun, region.IsRightToLeft));
			}
			// The list was built in descending End order; reversing it gives ascending order for
			// lookups.
			endMappings.Reverse();

			var docPosTable = factory(Mappings, startMappings.ToArray(), endMappings.ToArray());
			return docPosTable;
		}

		public RENVETIX.ElsaTia.Common.Text.Analytics.Document Document { get; }
		public IDocumentPositionTableOwner Owner { get; }

		protected DocumentPositionTable(RunPositionMapping[] mappings, PositionRunMapping[] startMappings, PositionRunMapping[] endMappings, RENVETIX.ElsaTia.Common.Text.Analytics.Document document, IDocumentPositionTableOwner owner) {
			Mappings = mappings;
			StartMappings = startMappings;
			EndMappings = endMappings;
			Document = document;
			Owner = owner;
		}

		/// <summary>
		/// Returns null when the location has no text range.
		/// </summary>
		public DocumentPositionRange GetDocumentPositionRange(TextLocation textLocation) {
			Contract.RequiresNotNull(textLocation, nameof(textLocation));
			var textRange = GetTextRange(textLocation);
			if (textRange == null) return null;
			return GetDocumentPositionRange(textRange.Value);
		}

		/// <summary>
		/// Returns null if either end's run id is absent from the table. Each end's direction comes
		/// from its own run's right-to-left flag.
		/// </summary>
		public DocumentPositionRange GetDocumentPositionRange(TextRange textRange) {
			int? rangeStart = GetPositionWorker(textRange.Start, out Direction startDirection);
			if (rangeStart == null) return null;
			int? rangeEnd = GetPositionWorker(textRange.End, out Direction endDirection);
			if (rangeEnd == null) return null;
			return new DocumentPositionRange(rangeStart.Value, rangeEnd.Value, startDirection, endDirection);
		}

		/// <summary>
		/// Returns null without an owner document or when either end is unresolved. The ends are
		/// swapped so the length is never negative: coordinates 40 and 25 give start 25 and length
		/// 15.
		/// </summary>
		public DocumentRange GetDocumentRange(TextRange textRange) {
			DevExpress.XtraRichEdit.API.Native.Document document = Owner?.GetDocument();
			if (document == null) return null;
			DocumentPosition start = GetDocumentPosition(textRange.Start);
			if (start == null) return null;
			DocumentPosition end = GetDocumentPosition(textRange.End);
			if (end == null) return null;
			if (end < start) {
				DocumentPosition tmp = end;
				end = start;
				start = tmp;
			}
			int length = end.ToInt() - start.ToInt();
			return document.CreateRange(start, length);
		}

		private DocumentPosition GetDocumentPosition(TextPosition textPosition) {
			DevExpress.XtraRichEdit.API.Native.Document document = Owner?.GetDocument();
			if (document == null) return null;
			int? offset = GetPositionWorker(textPosition, out Direction direction);
			if (offset == null) return null;
			// Clamping keeps CreatePosition inside the owner document's range even if the table
			// maps past it.
			offset = offset.Value.Clamp(document.Range.Start.ToInt(), document.Range.End.ToInt());
			return document.CreatePosition(offset.Value);
		}

		/// <summary>
		/// Resolves a text position to a coordinate through its run's span. Returns null when the
		/// run id is not found.
		/// </summary>
		private int? GetPositionWorker(TextPosition textPosition, out Direction direction) {
			direction = Direction.LeftToRight;
			RunPositionMapping? mapping = Mappings.BinarySearchItem(textPosition.RunId, m => m.RunId);
			if (mapping == null) return null;
			int result;
			// For text, the coordinate is Start plus the offset, capped at End + 1 (just past the
			// last character). Start 10, End 14 and offset 7 give 17, capped to 15. For an atomic
			// run, Before maps to Start and anything else to End + 1. AtLeast keeps both from
			// falling below Start when End lies under Start.
			if (textPosition.IsText) result = (mapping.Value.Start + textPosition.TextOffset).AtMost(mapping.Value.End + 1).AtLeast(mapping.Value.Start);
			else if (textPosition.IsAtAtomicRunStart) result = mapping.Value.Start;
			else result = (mapping.Value.End + 1).AtLeast(mapping.Value.Start);
			// Set only after a successful lookup; on a null result the direction stays
			// LeftToRight.
			direction = mapping.Value.IsRightToLeft ? Direction.RightToLeft : Direction.LeftToRight;
			return result;
		}

		public TextRange? GetTextRange(DocumentRange range) {
			Contract.RequiresNotNull(range, nameof(range));
			return GetTextRange(range.Start, range.End);
		}

		/// <summary>
		/// Reversed arguments are swapped before resolving, and the result is canonicalized by
		/// Document.
		/// </summary>
		public TextRange? GetTextRange(DocumentPosition start, DocumentPosition end) {
			Contract.RequiresNotNull(start, nameof(start));
			Contract.RequiresNotNull(end, nameof(end));
			TextRange? textRange = end < start ? GetTextRangeCore(end, start) : GetTextRangeCore(start, end);
			if (textRange == null) return default(TextRange?);
			return new TextRange?(Document.GetCanonicalTextRange(textRange.Value));
		}

		/// <summary>
		/// The position is resolved through the start table, falling back to the end table. With no
		/// opposite position, the result is a collapsed range at that point.
		/// </summary>
		public TextRange? GetSelectionTextRange(DocumentPosition position, TextPosition? oppositePosition) {
			if (position == null) return default(TextRange?);
			TextPosition? start = GetStartTextPosition(position) ?? GetEndTextPosition(position);
			if (start == null) return default(TextRange?);
			if (oppositePosition == null) return new TextRange?(Document.GetCanonicalTextRange(new TextRange(start.Value, start.Value)));

			// Natural indices give a document order for comparing the two ends.
			int naturalIndexStart = Document.NaturalIndexForTextPosition(start.Value);
			int naturalIndexEnd = Document.NaturalIndexForTextPosition(oppositePosition.Value);

			TextRange range;
			if (naturalIndexStart < naturalIndexEnd) {
				range = Document.GetCanonicalTextRange(new TextRange(start.Value, oppositePosition.Value));
			} else if (naturalIndexStart > naturalIndexEnd) {
				TextPosition newStart = Document.TextPositionForNaturalIndex(Located.End, naturalIndexStart.AtMost(Document.NaturalLength));
				range = Document.GetCanonicalTextRange(new TextRange(oppositePosition.Value, newStart));
			} else {
				TextPosition newEnd = Document.TextPositionForNaturalIndex(Located.End, naturalIndexStart.AtMost(Document.NaturalLength));
				range = Document.GetCanonicalTextRange(new TextRange(oppositePosition.Value, newEnd));
			}

			return range;
		}

		/// <summary>
		/// Equal coordinates give a collapsed range without consulting the end table. An
		/// unresolvable end also collapses the range to its start.
		/// </summary>
		private TextRange? GetTextRangeCore(DocumentPosition start, DocumentPosition end) {
			TextPosition? startPosition = GetStartTextPosition(start);
			if (startPosition == null) return default(TextRange?);
			if (start == end) return new TextRange?(new TextRange(startPosition.Value, startPosition.Value));
			TextPosition? end2 = GetEndTextPosition(end);
			if (end2 == null) return new TextRange?(new TextRange(startPosition.Value, startPosition.Value));
			return new TextRange?(new TextRange(startPosition.Value, end2.Value));
		}

		/// <summary>
		/// Maps a coordinate to a text position using StartMappings searched by Start; an index of
		/// -1 means no mapping and gives null.
		/// </summary>
		private TextPosition? GetStartTextPosition(DocumentPosition position) {
			int coord = position.ToInt();
			int index = StartMappings.FindPositionRunMapping(coord, map => map.Start);
			if (index == -1) return default(TextPosition?);
			PositionRunMapping run = StartMappings[index];

			// Inside a text run, the offset is coord − Start. Inside an atomic run, the split is
			// at the integer midpoint: Start 20 and End 23 give 21, so coordinates 20 and 21 map
			// to Before and 22 and 23 to After.
			if (coord.IsExactlyBetween(run.Start, run.End)) {
				if (run.IsTextRun) return new TextPosition?(new TextPosition(run.RunId, coord - run.Start));
				else if (coord <= (run.Start + run.End) / 2) return new TextPosition?(new TextPosition(run.RunId, RelativePosition.Before));
				else return new TextPosition?(new TextPosition(run.RunId, RelativePosition.After));
			} else {
				// If the coordinate lies outside the found run, it snaps forward to the beginning
				// of the next mapping. Past the last mapping, it becomes After of the found run.
				if (index < StartMappings.Length - 1) {
					run = StartMappings[index + 1];
					if (run.IsTextRun) return new TextPosition?(new TextPosition(run.RunId, 0));
					else return new TextPosition?(new TextPosition(run.RunId, RelativePosition.Before));
				} else {
					return new TextPosition?(new TextPosition(run.RunId, RelativePosition.After));
				}
			}
		}

		/// <summary>
		/// Mirror of GetStartTextPosition over EndMappings. A coordinate outside the found run
		/// snaps back to After of that run instead of moving forward.
		/// </summary>
		private TextPosition? GetEndTextPosition(DocumentPosition position) {
			int coord = position.ToInt();
			int index = EndMappings.FindPositionRunMapping(coord, map => map.Start);
			if (index == -1) return default(TextPosition?);
			PositionRunMapping run = EndMappings[index];

			if (coord.IsExactlyBetween(run.Start, run.End)) {
				if (run.IsTextRun) return new TextPosition?(new TextPosition(run.RunId, coord - run.Start));
				else if (coord <= (run.Start + run.End) / 2) return new TextPosition?(new TextPosition(run.RunId, RelativePosition.Before));
				else return new TextPosition?(new TextPosition(run.RunId, RelativePosition.After));
			} else {
				return new TextPosition?(new TextPosition(run.RunId, RelativePosition.After));
			}
		}

		IReadOnlyList<RunPositionMapping> IDocumentPositionTableDiagnostics.Mappings => Mappings;

		IReadOnlyList<PositionRunMapping> IDocumentPositionTableDiagnostics.StartMappings => StartMappings;

		IReadOnlyList<PositionRunMapping> IDocumentPositionTableDiagnostics.EndMappings => EndMappings;

		/// <summary>
		/// The range spans the whole run, from Before to After.
		/// </summary>
		string IDocumentPositionTableDiagnostics.GetTextForRunId(int runId) {
			return GetTextForRunId(new TextRange(new TextPosition(runId, RelativePosition.Before), new TextPosition(runId, RelativePosition.After)));
		}
	}
}
