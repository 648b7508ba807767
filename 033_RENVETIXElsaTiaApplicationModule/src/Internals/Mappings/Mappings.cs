/*
 * Maps a DevExpress rich edit model onto analytic text: RichEditParagraph wraps a model Paragraph
 * and holds one RichEditRun per piece-table run, and each run holds the mappings that tie its span
 * of rich edit symbols to analytic text positions. Positions are cached lazily: a paragraph reads
 * its start from the model on first use, and asking any run for its start while it is -1
 * recomputes the starts of every run in that paragraph. RichEditVisitor walks paragraph, runs and
 * mappings depth first and stops a level when Visit returns false. SavedContent binds a saved
 * medium and analytic document to a rich edit document and hands out LiveContent, selection
 * locations and expansions.
 */
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Exceptions;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Text;
using DevExpress.Utils;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.API.Native;
using System;
using System.Collections.Generic;
using Document = RENVETIX.ElsaTia.Common.Text.Analytics.Document;
using Paragraph = DevExpress.XtraRichEdit.Model.Paragraph;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Sources.Internal;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings
{
	internal sealed class RichEditParagraph
	{
		/// <summary>
		/// Cached start in rich edit symbols; -1 means not yet known and makes Start read it from
		/// the model.
		/// </summary>
		private int _Start;

		public RichEditDocument Document { get; }
		public Paragraph Paragraph { get; }
		public List<RichEditRun> Runs { get; }

		/// <summary>
		/// The start position of the paragraph (this is the position of the first run)
		/// </summary>
		public int Start
		{
			get
			{
				if (_Start < 0)
				{
					// Read once and kept until SetStart overwrites it, so later model edits do not
					// refresh it by themselves.
					_Start = Paragraph.LogPosition.ToInt();
				}
				return _Start;
			}
		}

		/// <summary>
		/// Length of the paragraph in rich edit symbols
		/// </summary>
		public int Length => Paragraph.Length;

		/// <summary>
		/// End position of this paragraph
		/// </summary>
		public int End => Start + Length - 1;

		/// <summary>
		/// Capacity is the inclusive run count, e.g. runs 3..7 give 5; this constructor leaves Runs
		/// empty for the caller to fill.
		/// </summary>
		public RichEditParagraph(RichEditDocument document, Paragraph paragraph)
		{
			Document = document;
			Paragraph = paragraph;
			Runs = new(paragraph.LastRunIndex.ToInt() - paragraph.FirstRunIndex.ToInt() + 1);
			// Forces the first Start read to go to the paragraph's LogPosition.
			_Start = -1;
		}

		/// <summary>
		/// Wraps every piece-table run from FirstRunIndex through LastRunIndex in order, and each
		/// run builds its own mappings through the provider.
		/// </summary>
		public RichEditParagraph(RichEditDocument document, Paragraph paragraph, IRichEditMappingsProvider mappingsProvider)
			: this(document, paragraph)
		{
			for (var runIndex = paragraph.FirstRunIndex; runIndex <= paragraph.LastRunIndex; runIndex++)
			{
				var Run = Document.PieceTable.Runs[runIndex];
				Runs.Add(new RichEditRun(this, Run, mappingsProvider));
			}
		}

		/// <summary>
		/// Sets the start position of the paragraph
		/// </summary>
		/// <returns>The end position of this paragraph</returns>
		public int SetStart(int start)
		{
			// Returns the position just past the paragraph so calls can be chained: start 10 with
			// length 4 returns 14.
			_Start = start;
			return start + Length;
		}

		/// <summary>
		/// Chains run starts from the paragraph start: runs of length 3 and 2 in a paragraph at 10
		/// get starts 10 and 13.
		/// </summary>
		public void CalculareRunIndexes()
		{
			var cs = Start;
			foreach (RichEditRun run in Runs)
			{
				cs = run.SetStart(cs);
			}
		}

		/// <summary>
		/// Sets starts from startRun onward to -1 (a negative startRun counts as 0), so the next
		/// Start read on such a run recomputes the whole paragraph; the paragraph's own start is
		/// kept.
		/// </summary>
		public void InvalidateRunIndexes(int startRun = 0)
		{
			if (startRun < 0)
			{
				startRun = 0;
			}
			for (var i = startRun; i < Runs.Count; i++)
			{
				Runs[i].SetStart(-1);
			}
		}

		public override string ToString()
		{
			return System.String.Format(StringExtensions.NlsNeutral("Para #{0}: {1}..{2}"), Paragraph.Index.ToInt(), Start, End);
		}

		/// <summary>
		/// Compares this paragraph's document position to the specified document position
		///  0 if it contains it
		/// -1 if it comes before it
		/// +1 if it comes after it
		/// </summary>
		public int CompareToDocumentPosition(int position)
		{
			// End is inclusive: a paragraph at 10 with length 4 ends at 13, so position 13 gives
			// 0, 14 gives -1 and 9 gives 1.
			if (Start > position)
			{
				return 1;
			}
			else if (End < position)
			{
				return -1;
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Returns false when the visitor declined this paragraph or any run walk returned false,
		/// telling the caller to skip the remaining siblings.
		/// </summary>
		public bool Accept(RichEditVisitor visitor)
		{
			RENVETIX.ElsaTia.Common.Contract.RequiresNotNull(visitor, "visitor");

			var visitChildren = visitor.Visit(this);
			if (!visitChildren)
			{
				return false; //don't visit the siblings
			}

			foreach (var run in Runs)
			{
				visitChildren = run.Accept(visitor);
				if (!visitChildren)
				{
					break; //don't visit the siblings
				}
			}

			return visitChildren;
		}
	}

	/// <summary>
	/// Wraps one piece-table run and the mappings that cover its rich edit symbols.
	/// </summary>
	internal sealed class RichEditRun
	{
		/// <summary>
		/// -1 means unknown; set only through SetStart, mostly by the paragraph.
		/// </summary>
		private int _Start;

		public RichEditParagraph Paragraph { get; private set; }
		public TextRunBase Run { get; }
		public int Start
		{
			get
			{
				// Reading one run's start can rewrite the starts of all runs in the same
				// paragraph.
				EnsureIndexCalculated();
				return _Start;
			}
		}

		public int Length => Run.Length;
		public int End => Start + Length - 1;

		public List<RichEditMappings.MappingBase> Mappings { get; }

		public RichEditRun(RichEditParagraph paragraph, TextRunBase run, int expectedMappingsCount)
		{
			Paragraph = paragraph;
			Run = run;
			// Keeps the list capacity at 1 or more even when the expected count is -1 or 0.
			Mappings = new(expectedMappingsCount.AtLeast(1));
			_Start = -1;
		}

		public RichEditRun(RichEditParagraph paragraph, TextRunBase run)
			: this(paragraph, run, -1)
		{
		}

		public RichEditRun(RichEditParagraph paragraph, TextRunBase run, IRichEditMappingsProvider mappingsProvider)
			: this(paragraph, run, mappingsProvider.GetMappingsCount(run))
		{
			// The provider adds mappings to this run and returns how many rich edit symbols they
			// cover; a shorter cover leaves a tail that gets an UnmappedMapping, e.g. length 10
			// with 7 mapped adds offset 7, length 3.
			var mappedLength = mappingsProvider.CreateMappings(this);
			if (mappedLength < Length)
			{
				Mappings.Add(new RichEditMappings.UnmappedMapping(this, mappedLength, Length - mappedLength));
			}
		}

		private void EnsureIndexCalculated()
		{
			if (_Start < 0)
			{
				Paragraph.CalculareRunIndexes();
			}
		}

		/// <summary>
		/// Sets the start position of the run and resets the end position of the run
		/// </summary>
		/// <returns>The end position of this run</returns>
		public int SetStart(int start)
		{
			// SetStart(-1) is how InvalidateRunIndexes marks the run stale; the return value
			// chains to the next run.
			_Start = start;
			return start + Length;
		}

		public override string ToString()
		{
			return System.String.Format(StringExtensions.NlsNeutral("Run #{0}: {1}..{2} λ{3} ({4})"), Run.GetRunIndex().ToInt(), Start, End, Length, Run.GetType().Name);
		}

		/// <summary>
		/// Compares this run's document position to the specified document position
		///  0 if it contains it
		/// -1 if it comes before it
		/// +1 if it comes after it
		/// </summary>
		public int CompareToDocumentPosition(int position)
		{
			// Same inclusive-end rule as the paragraph: start 13 with length 2 contains 13 and 14.
			if (Start > position)
			{
				return 1;
			}
			else if (End < position)
			{
				return -1;
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Visits this run, then its mappings in order, stopping at the first mapping walk that
		/// returns false.
		/// </summary>
		public bool Accept(RichEditVisitor visitor)
		{
			RENVETIX.ElsaTia.Common.Contract.RequiresNotNull(visitor, "visitor");

			var visitChildren = visitor.Visit(this);
			if (!visitChildren)
			{
				return false; //don't visit the siblings
			}

			foreach (var mapping in Mappings)
			{
				visitChildren = mapping.Accept(visitor);
				if (!visitChildren)
				{
					break; //don't visit the siblings
				}
			}
			return visitChildren;
		}

		/// <summary>
		/// Only the owning paragraph changes; the cached start stays until invalidated or
		/// recomputed.
		/// </summary>
		public void Reparent(RichEditParagraph newParagraph)
		{
			Paragraph = newParagraph;
		}
	}

	/// <summary>
	/// Every Visit returns true by default, so a subclass overrides just the levels it cares about
	/// and the walk goes on into children.
	/// </summary>
	internal abstract class RichEditVisitor
	{
		public virtual bool Visit(RichEditDocument document)
		{
			return true;
		}

		public virtual bool Visit(RichEditParagraph paragraph)
		{
			return true;
		}

		public virtual bool Visit(RichEditRun run)
		{
			return true;
		}

		public virtual bool Visit(RichEditMappings.MappingBase mapping)
		{
			return true;
		}
	}

	/// <summary>
	/// Content of a saved medium: keeps the medium and analytic document beside the rich edit
	/// document inherited from MappedContent.
	/// </summary>
	internal sealed class SavedContent : MappedContent, ISavedContent
	{
		public static SavedContent FromMappings(Medium medium, Document document, IDocumentPositionTable owner, RichEditDocument richEditDocument)
		{
			return new SavedContent(medium, document, owner, richEditDocument);
		}

		private SavedContent(Medium medium, Document document, IDocumentPositionTable owner, RichEditDocument richEditDocument) : base(owner, richEditDocument)
		{
			DocumentMedium = medium;
			Document = document;
		}

		public Medium DocumentMedium { get; }
		public Document Document { get; }

		internal LiveContent GetLiveContent(LiveContent existing)
		{
			// Existing live content is reused only when it came from this saved content and its
			// version equals the rich edit document's current version; otherwise a new one is
			// built.
			if (existing != null && existing.SavedContent == this && existing.SavedContentVersion == RichEditDocument.Version)
			{
				//we can reuse the existing live content
				return existing;
			}
			else
			{
				//we need to create new live content
				var savedAtextDocument = RichEditDocument.Version == 0 ? Document : null;
				// The analytic document is handed on only at rich edit version 0; at any other
				// version LiveContent gets null for it.
				return new LiveContent(Owner, RichEditDocument, savedAtextDocument, this, RichEditDocument.Version);
			}
		}

		public RichEditTextLocation GetSelectionLocation(DocumentPosition position, ITextLocation oppositeLocation, bool oppositeLocationAtStart)
		{
			// Access is checked on the owner's dispatcher before any lookup.
			Owner.Owner.Dispatcher.VerifyAccess();

			if (position == null)
			{
				return null;
			}

			var document = Owner.Owner.GetRichEditDocument();
			if (document == null)
			{
				return null;
			}

			// Without an opposite location, or when it cannot be turned into a range, the result
			// is an empty range at position.
			DocumentRange oppositeRange = null;
			if (oppositeLocation != null)
			{
				oppositeRange = GetDocumentRange(oppositeLocation);
			}
			if (oppositeRange == null)
			{
				return Owner.GetLocation(document.CreateRange(position, 0));
			}
			else
			{
				// The second CreateRange argument is a length: opposite 20 and position 15 give
				// start 15, length 5; equal positions still give length 1.
				var oppositePosition = oppositeLocationAtStart ? oppositeRange.Start : oppositeRange.End;
				var start = oppositePosition < position ? oppositePosition : position;
				var end = (Math.Abs(position.ToInt() - oppositePosition.ToInt())).AtLeast(1);

				return Owner.GetLocation(document.CreateRange(start, end));
			}
		}

		/// <summary>
		/// Returns null when the expansion service reports it was not executed.
		/// </summary>
		internal ILocation ExpandLocation(ILocation location, ExpansionType expansionType)
		{
			var serviceParameters = new TextualLocationExpansionService.Parameters
			{
				ExpansionType = expansionType,
				Location = location,
				Medium = DocumentMedium
			};
			var result = TextualLocationExpansionService.Execute(Owner.Owner.Session, serviceParameters);
			if (!result.WasExecuted)
			{
				return null;
			}
			return result.Result;
		}

		internal RichEditDocument GetRichEditDocumentForSaving()
		{
			return RichEditDocument;
		}

		/// <summary>
		/// Text of the whole analytic run, from its Begin to its End relative position.
		/// </summary>
		protected override string GetTextForRunId(int runId)
		{
			return Document.SubstringForTextRange(new(new(runId, RelativePosition.Begin), new(runId, RelativePosition.End)));
		}

		/// <summary>
		/// Tries the base mapping first; on failure, canonicalizes the range through the analytic
		/// document and tries once more, giving null for unknown run ids or an invalid canonical
		/// range.
		/// </summary>
		protected override DocumentPositionRange GetDocumentPositionRange(TextRange textRange)
		{
			var positionRange = base.GetDocumentPositionRange(textRange);
			if (positionRange != null)
			{
				return positionRange;
			}

			if (Document == null)
			{
				return null;
			}

			try
			{
				textRange = Document.GetCanonicalTextRange(textRange);
			}
			catch (InvalidRunIdException)
			{
				return null;
			}
			if (!textRange.IsValid)
			{
				return null;
			}

			return base.GetDocumentPositionRange(textRange);
		}
	}
}
