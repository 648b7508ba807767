using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings
{
	/// <summary>
	/// Mapping for runs that consist of atomic text entities. These runs can have zero length or the mapping returns zero length if the atext run has zero length, for example page breaks
	/// </summary>
	internal sealed class AtomicRunMapping : RunMapping
	{
		public AtomicRunMapping(RichEditRun run, int richEditRunStartOffset, int richEditLength, int runId, int atextLength) :
			base(run, richEditRunStartOffset, richEditLength, runId, atextLength)
		{
		}

		public override string ToString()
		{
			return $"{base.ToString()} = #{RunId} Atomic";
		}

		/// <summary>
		/// Returns Begin when the position lies in the first half of the run, or at its midpoint,
		/// and End otherwise. For example, with length 4, offsets 0..2 give Begin and 3..4 give
		/// End. With length 0, only an End-located position becomes End.
		/// </summary>
		protected override TextPosition? GetTextPositionOverride(Located located, int offsetInRichEditRun)
		{
			//It's difficult to map a Word document selection to the analytic document run
			//t Typically we have either zero length selections [RichEditLength] is zero - last CR in a paragraph, page break,...                   
			//Null or [Located.Start, [past Located.End)
			//When it comes to our analytic document then we must determine, what it means
			//In the case that the rich edit lenth is zero then it means either EatPrevious (if offsetInRichEditRun < (RichEditRunStartOffset + (offsetInRichEditRun-RichEditRunStartOffset)/2)
			//or EatNext if offsetInRichEditRun >= (RichEditRunStartOffset + (offsetInRichEditRun-RichEditRunStartOffset)/2)
			//As there is no support for this type of offset stuff in the analytic document we make one order of magnitude step and use the MaxValue/2
			//If RichEditLength is positive then it is easier
			//Located.Start coresponds to offsetInRichEditRun = TextRunStartOffset, EatPrevious and MaxValue/2
			//Locared.End is actually next run (not part of this run, ignore), or in this run page break in which MaxValue/2, EatNext and +/- TextRunStartOffset
			//Located.Contained is irrelevant as its length is zero
			var rawRunPosition = offsetInRichEditRun - RichEditRunStartOffset;
			if (located == Located.End) //It would be easier to have Located.Previous which is equal to Located.End-1
			{
				// An End-located offset stands for the symbol before it, so the offset is moved
				// one forward before it is compared with the midpoint.
				rawRunPosition++;
			}
			RelativePosition relativePosition =
				rawRunPosition <= RichEditLength / 2
					? RelativePosition.Begin
					: RelativePosition.End;

			return new TextPosition(RunId, relativePosition);
		}

		public override int? GetRichEditDocumentPosition(TextPosition textPosition, out Direction direction)
		{
			direction = RichEditRun.Run.RightToLeft ? Direction.RightToLeft : Direction.LeftToRight;

			if (!textPosition.IsAtomicRun)
			{
				return null;
			}

			//ok wait a minute. This text position has atomic relative position so it points either to the begin or to the end of the atomic run so we don't need to care for what located is
			if (textPosition.IsAtAtomicRunStart)
			{
				return RichEditRun.Start + RichEditRunStartOffset;
			}
			else
			{ //AtAtomicRunEnd
				// The atomic end maps to the rich edit position just past this mapping's span.
				return RichEditRun.Start + RichEditRunStartOffset + RichEditLength;
			}
		}

		protected override Mapping Split(RichEditRun newRun, int richEditRunSplitOffset, int newRichEditLength, int remainingRichEditLength)
		{
			//According to code in Mappings() if the lengths are unequal then there's something wrong.
			//As Mapping.Join rejects Null mappings atomic mappings never get joined
			//which means Split should never be called (its counterpart is Join).
			//If we intended to handle case where lengths are unequal the we could only handle it with RichEditLength == 0
			//in which case atextRunOffset of the TextPosition would have to be either EatPrevious or EatNext which means that the old position would be cloned
			//and with a new runId of atomic run to the end of this run
			//If its between then something has gone wrong and we need an exception anyway
			throw new InvalidOperationException();
		}

		protected override bool JoinWithOverride(Mapping followingMapping)
		{
			//Because there's no distinction between atomic begin and end all atomic mappings can have only zero length
			//and if both mappings have zero length then they're both null and we rejected the call earlier
			//this means that we don't need to override JoinWith(RunMapping) as the default implementation would never get called anyway
			return false;
		}

		public override DeletedRunMapping CreateDeletedRunMapping(RichEditRun insertionPointRun, int insertionPointRichEditRunStartOffset, int historyId)
		{
			return new DeletedAtomicRunMapping(insertionPointRun, insertionPointRichEditRunStartOffset, RunId, ATextLength, historyId);
		}

		public override MappingUndoCommand CreateUndoCommand()
		{
			// Keeps the rich edit length so a recreated mapping gets back its original span, as far
			// as the new run has room for it.
			return new AtomicRunMappingUndoCommand(RunId, ATextLength, RichEditLength);
		}

		public override void Accept(MappingVisitor visitor)
		{
			RENVETIX.ElsaTia.Common.Contract.RequiresNotNull(visitor, "visitor");

			visitor.Visit(this);
		}
	}

	internal class AtomicRunMappingUndoCommand : RunMappingUndoCommand
	{
		public int RichEditLength { get; }

		public AtomicRunMappingUndoCommand(int runId, int atextLength, int richEditLength)
			: base(runId, atextLength)
		{
			RichEditLength = richEditLength;
		}

		public override MappingBase RecreateMapping(RichEditRun newRun, int richEditRunStartOffset, int richEditLength)
		{
			// Clamped to the room available in the new run, as the text and unmapped mappings are.
			return new AtomicRunMapping(newRun, richEditRunStartOffset, RichEditLength.AtMost(richEditLength), RunId, ATextLength);
		}
	}
}
