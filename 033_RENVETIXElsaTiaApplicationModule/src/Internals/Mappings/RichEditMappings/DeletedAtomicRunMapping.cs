/*
 * Mappings for analytic runs whose rich edit text is gone: they keep the run id, analytic length
 * and history id but cover no rich edit symbols and sit at an insertion point in some run. Any
 * analytic position they accept resolves to that single insertion point. Undo commands keep just
 * the analytic data, so the mapping can be rebuilt in another run at another offset.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings
{
	/// <summary>
	/// Deleted form of an atomic run mapping; it accepts only atomic text positions.
	/// </summary>
	internal sealed class DeletedAtomicRunMapping : DeletedRunMapping
	{
		public DeletedAtomicRunMapping(RichEditRun run, int richEditRunStartOffset, int runId, int atextLength, int historyId)
			: base(run, richEditRunStartOffset, runId, atextLength, historyId)
		{
		}

		public override string ToString()
		{
			return $"{base.ToString()} = Deleted #{RunId} Atomic";
		}

		/// <summary>
		/// Copies this deleted mapping to a new insertion point with the new history id.
		/// </summary>
		public override DeletedRunMapping CreateDeletedRunMapping(RichEditRun insertionPointRun, int insertionPointRichEditRunStartOffset, int historyId)
		{
			return
				new DeletedAtomicRunMapping(insertionPointRun, insertionPointRichEditRunStartOffset, RunId, ATextLength, historyId);
		}

		public override int? GetRichEditDocumentPosition(TextPosition textPosition, out Direction direction)
		{
			direction = RichEditRun.Run.RightToLeft ? Direction.RightToLeft : Direction.LeftToRight;

			if (!textPosition.IsAtomicRun)
			{
				return null;
			}

			// Begin and end of the atomic run both map to the insertion point, because the mapping
			// has no rich edit width.
			return RichEditRun.Start + RichEditRunStartOffset;
		}

		/// <summary>
		/// Keeps run id, analytic length and history id; the rich edit placement is supplied when
		/// the mapping is recreated.
		/// </summary>
		public override MappingUndoCommand CreateUndoCommand()
		{
			return new DeletedAtomicRunMappingUndoCommand(RunId, ATextLength, HistoryId);
		}

		public override void Accept(MappingVisitor visitor)
		{
			RENVETIX.ElsaTia.Common.Contract.RequiresNotNull(visitor, "visitor");
			visitor.Visit(this);
		}
	}

	internal class DeletedAtomicRunMappingUndoCommand : DeletedRunMappingUndoCommand
	{
		public DeletedAtomicRunMappingUndoCommand(int runId, int atextLength, int historyId)
			: base(runId, atextLength, historyId)
		{
		}

		/// <summary>
		/// richEditLength is not used, since a deleted mapping always has zero rich edit length.
		/// </summary>
		public override MappingBase RecreateMapping(RichEditRun newRun, int richEditRunStartOffset, int richEditLength)
		{
			return new DeletedAtomicRunMapping(newRun, richEditRunStartOffset, RunId, ATextLength, HistoryId);
		}
	}

	/// <summary>
	/// Shared base of deleted mappings: zero rich edit length plus the analytic data needed to
	/// restore or compare them.
	/// </summary>
	internal abstract class DeletedRunMapping : MappingBase, IRunMapping, IRunMappingDiagnostic
	{
		/// <summary>
		/// Zero width, so it never claims rich edit symbols; RichEditStart and RichEditEnd are
		/// derived from its offsets.
		/// </summary>
		public override int RichEditLength => 0;

		public abstract int? GetRichEditDocumentPosition(TextPosition textPosition, out Direction direction);

		public int RunId { get; }
		public int ATextLength { get; }
		public int HistoryId { get; }

		RichEditDocument IRunMapping.Document => RichEditRun.Paragraph.Document;

		protected DeletedRunMapping(RichEditRun run, int richEditRunStartOffset, int runId, int atextLength, int historyId)
			: base(run, richEditRunStartOffset)
		{
			RunId = runId;
			ATextLength = atextLength;
			HistoryId = historyId;
		}

		/// <summary>
		/// Deleted mappings are never joined with a following mapping.
		/// </summary>
		public override bool JoinWith(MappingBase followingMapping)
		{
			/*
			 * In base we don't allow join for mappings with different view positions in RichEdit.
			 *
			 * for deleted mappings we can relax this rule by examining the atext measurements and history ids
			 */
			return false;
		}

		#region IRunMapping

		/// <summary>
		/// Orders by run id, and also by analytic offset when both sides are text run mappings;
		/// mappings of different documents throw.
		/// </summary>
		public int CompareTo(IRunMapping other)
		{
			return Extensions.CompareToImplementation(this, other);
		}

		public int CompareToTextPosition(TextPosition position)
		{
			return this.CompareToTextPositionImplementation(position);
		}

		#endregion

		#region IRunMappingDiagnostics

		/// <summary>
		/// Rich edit start is the owning run's start plus this mapping's offset in that run.
		/// </summary>
		int IRunMappingDiagnostic.RichEditStart => RichEditRun.Start + RichEditRunStartOffset;
		int IRunMappingDiagnostic.RichEditEnd => RichEditRun.Start + RichEditRunEndOffset;
		bool IRunMappingDiagnostic.IsDeleted => true;

		#endregion
	}

	internal abstract class DeletedRunMappingUndoCommand : RunMappingUndoCommand
	{
		public int HistoryId { get; }

		protected DeletedRunMappingUndoCommand(int runId, int atextLength, int historyId)
			: base(runId, atextLength)
		{
			HistoryId = historyId;
		}
	}
}
