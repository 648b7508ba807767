/*
 * Deleted form of a text run mapping: it keeps the analytic run id, offset and length of text
 * removed from the rich edit document and resolves any text position inside that span to its
 * insertion point. It can be moved to a new insertion point and is rebuilt from its undo command.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings
{
	internal sealed class DeletedTextRunMapping : DeletedRunMapping, ITextRunMapping
	{
		/// <summary>
		/// Offset of the deleted text inside its analytic run.
		/// </summary>
		public int ATextRunOffset { get; }

		public DeletedTextRunMapping(RichEditRun run, int richEditRunStartOffset, int runId, int historyId, int textOffset, int atextLength)
			: base(run, richEditRunStartOffset, runId, atextLength, historyId)
		{
			ATextRunOffset = textOffset;
		}

		public override string ToString()
		{
			return $"{base.ToString()} = Deleted #{RunId} @{ATextRunOffset} λ{ATextLength}";
		}

		public override DeletedRunMapping CreateDeletedRunMapping(RichEditRun insertionPointRun, int insertionPointRichEditRunStartOffset, int historyId)
		{
			return
				new DeletedTextRunMapping(insertionPointRun, insertionPointRichEditRunStartOffset, RunId, historyId, ATextRunOffset, ATextLength);
		}

		/// <summary>
		/// Accepts only text positions whose offset lies from ATextRunOffset to ATextRunOffset plus
		/// ATextLength, both ends included.
		/// </summary>
		public override int? GetRichEditDocumentPosition(TextPosition textPosition, out Direction direction)
		{
			direction = RichEditRun.Run.RightToLeft ? Direction.RightToLeft : Direction.LeftToRight;

			if (!textPosition.IsText)
			{
				return null;
			}

			// E.g. offset 5 and length 3 accept text offsets 5 to 8; 4 and 9 give null.
			var relativeOffset = textPosition.TextOffset - ATextRunOffset;

			//if this deleted discards the position?
			if (relativeOffset < 0)
			{
				return null;
			}

			if (relativeOffset > ATextLength)
			{
				return null;
			}

			// Every accepted offset lands on the same insertion point.
			return RichEditRun.Start + RichEditRunStartOffset;
		}

		public override MappingUndoCommand CreateUndoCommand()
		{
			return new DeletedTextRunMappingUndoCommand(RunId, ATextRunOffset, ATextLength, HistoryId);
		}

		public override void Accept(MappingVisitor visitor)
		{
			RENVETIX.ElsaTia.Common.Contract.RequiresNotNull(visitor, "visitor");
			visitor.Visit(this);
		}
	}

	internal class DeletedTextRunMappingUndoCommand : DeletedRunMappingUndoCommand
	{
		public DeletedTextRunMappingUndoCommand(int runId, int atextOffset, int atextLength, int historyId)
			: base(runId, atextLength, historyId)
		{
			ATextOffset = atextOffset;
		}

		public int ATextOffset { get; }

		/// <summary>
		/// Rebuilt with the stored analytic offset and length; richEditLength is not used.
		/// </summary>
		public override MappingBase RecreateMapping(RichEditRun newRun, int richEditRunStartOffset, int richEditLength)
		{
			return new DeletedTextRunMapping(newRun, richEditRunStartOffset, RunId, HistoryId, ATextOffset, ATextLength);
		}
	}
}
