/*
 * Abstract segment that belongs to one paragraph and may carry explicit original start and end
 * positions, which read as 0 when absent. Setting Paragraph also makes that paragraph the
 * container through which default formats are looked up. Every joining hook answers no or does
 * nothing here, so a subclass must override them before RtfParagraph.CompressTextFragments will
 * merge it with its neighbours.
 */
using System;

namespace RENVETIX.RtfModel
{
	public abstract class RtfBasicSegment : RtfSegment
	{
		public RtfParagraph _Paragraph;

		protected int? _OriginalStartIndex;
		protected int? _OriginalEndIndex;

		public virtual RtfParagraph Paragraph
		{
			get { return _Paragraph; }
			set
			{
				_Paragraph = value;
				// The paragraph doubles as the container, so DefaultCharacterFormat and
				// DefaultParagraphFormat on this segment resolve through it.
				ContainerInterface = _Paragraph;
			}
		}

		public override RtfParagraph BaseParagraph
		{
			get { return Paragraph; }
		}

		/// <summary>
		/// A basic segment contains no paragraphs of its own, so it visits nothing and reports that
		/// the walk may continue.
		/// </summary>
		public override bool WithAllParaSegmentsDoWhile(Func<RtfParagraph, bool> action)
		{
			return true;
		}

		public override int OriginalStartIndex
		{
			get { return _OriginalStartIndex ?? 0; }
		}

		public override int OriginalEndIndex
		{
			get { return _OriginalEndIndex ?? 0; }
		}

		protected RtfBasicSegment(int? start, int? end)
		{
			_OriginalStartIndex = start;
			_OriginalEndIndex = end;
		}

		protected RtfBasicSegment() : this(null, null)
		{
		}

		public abstract override bool WithAllTextFragmentsDoWhile(Func<RtfTextFragment, bool> action);

		internal virtual bool IsJoinable()
		{
			return false;
		}

		internal virtual bool IsJoinableGap()
		{
			return false;
		}

		internal virtual bool IsJoinable(RtfBasicSegment pendingSegment)
		{
			return false;
		}

		internal virtual void JoinWith(RtfBasicSegment gapSegment, RtfBasicSegment currentSegment)
		{
		}

		/// <summary>
		/// A join with no gap segment between the two.
		/// </summary>
		internal void JoinWith(RtfBasicSegment currentSegment)
		{
			JoinWith(null, currentSegment);
		}
	}
}
