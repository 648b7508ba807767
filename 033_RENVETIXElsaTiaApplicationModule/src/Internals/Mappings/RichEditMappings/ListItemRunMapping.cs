/*
 * Mapping for a list item run: it has zero rich edit length and covers the analytic run from
 * offset 0 over ATextLength. Text positions inside that span resolve to the mapping's place in its
 * rich edit run. When deleted it turns into a DeletedTextRunMapping with the same run id, offset
 * and length, and it is never joined with neighbours.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings
{
	/// <summary>
	/// Implements the text run mapping interface, so comparisons also use the analytic offset, here
	/// always 0.
	/// </summary>
	internal sealed class ListItemRunMapping : MappingBase, ITextRunMapping, IRunMappingDiagnostic
	{
		/// <inheritdoc/>
		public override int RichEditLength => 0;

		/// <inheritdoc/>
		public int RunId { get; }

		/// <inheritdoc/>
		public int ATextRunOffset => 0;

		/// <inheritdoc/>
		public int ATextLength { get; }

		/// <summary>
		/// The owning document, reached through the run and its paragraph.
		/// </summary>
		RichEditDocument IRunMapping.Document => RichEditRun.Paragraph.Document;

		public ListItemRunMapping(RichEditRun run, int richEditRunStartOffset, int runId, int atextLength)
			: base(run, richEditRunStartOffset)
		{
			ATextLength = atextLength;
			RunId = runId;
		}

		/// <summary>
		/// Join is always refused for list item mappings.
		/// </summary>
		public override bool JoinWith(MappingBase followingMapping)
		{
			//for list item mapping we never accept join.
			return false;
		}

		#region IRunMapping

		public int CompareTo(IRunMapping other)
		{
			return Extensions.CompareToImplementation(this, other);
		}

		public int CompareToTextPosition(TextPosition position)
		{
			return Extensions.CompareToTextPositionImplementation(this, position);
		}

		#endregion

		public override string ToString()
		{
			return $"{base.ToString()} = List Item #{RunId} λ{ATextLength}";
		}

		public override DeletedRunMapping CreateDeletedRunMapping(RichEditRun insertionPointRun, int insertionPointRichEditRunStartOffset, int historyId)
		{
			// The deleted form keeps offset 0 and the full analytic length.
			return new DeletedTextRunMapping(insertionPointRun, insertionPointRichEditRunStartOffset, RunId, historyId, ATextRunOffset, ATextLength);
		}

		public int? GetRichEditDocumentPosition(TextPosition textPosition, out Direction direction)
		{
			direction = RichEditRun.Run.RightToLeft ? Direction.RightToLeft : Direction.LeftToRight;
			if (!textPosition.IsText)
			{
				return null;
			}

			// ATextRunOffset is 0, so the relative offset equals the text offset: length 4 accepts
			// offsets 0 to 4, and 5 gives null.
			var relativeOffset = textPosition.TextOffset - ATextRunOffset;

			if (relativeOffset < 0)
			{
				return null;
			}

			if (relativeOffset > ATextLength)
			{
				return null;
			}

			// Any accepted offset maps to the mapping's place in the run, as it has no rich edit
			// width.
			return RichEditRun.Start + RichEditRunStartOffset;
		}

		public override MappingUndoCommand CreateUndoCommand()
		{
			return new ListItemRunMappingUndoCommand(RunId, ATextLength, ATextLength);
		}

		public override void Accept(MappingVisitor visitor)
		{
			RENVETIX.ElsaTia.Common.Contract.RequiresNotNull(visitor, "visitor");
			visitor.Visit(this);
		}

		#region IRunMappingDiagnostic

		/// <summary>
		/// Start and end derive from the owning run's start plus this mapping's offsets.
		/// </summary>
		int IRunMappingDiagnostic.RichEditStart => RichEditRun.Start + RichEditRunStartOffset;
		int IRunMappingDiagnostic.RichEditEnd => RichEditRun.Start + RichEditRunEndOffset;
		bool IRunMappingDiagnostic.IsDeleted => true;

		#endregion
	}
}
