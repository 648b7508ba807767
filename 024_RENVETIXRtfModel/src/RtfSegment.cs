/*
 * Abstract base for a document's segments. Default formats come from the container set in
 * ContainerInterface and are null when there is none. The end index falls back to the last text
 * fragment's end, or 0. The paragraph walks and Accept throw NotSupportedException unless a
 * subclass overrides them. Dispose and the finalizer both call ReleaseExternalResources once.
 */
using System;

namespace RENVETIX.RtfModel
{
	public abstract class RtfSegment : IRtfSegmentContainer, IRtfFragmentContainer, IVisitableRtfModelElement, IDisposable, IRtfMainSegment, IAddressableRtfModelPart
	{
		private bool Disposed;

		/// <summary>
		/// Set by RtfDocument.AddParagraph or by RtfBasicSegment.Paragraph, and the source of
		/// DefaultCharacterFormat and DefaultParagraphFormat.
		/// </summary>
		public IRtfSegmentContainer ContainerInterface;

		public virtual void ReleaseExternalResources()
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (Disposed) return;
			if (disposing)
			{
			}
			ReleaseExternalResources();
			Disposed = true;
		}

		~RtfSegment()
		{
			Dispose(false);
		}

		public abstract bool WithAllTextFragmentsDoWhile(Func<RtfTextFragment, bool> action);

		public virtual bool DescribesStartOfGroup()
		{
			return false;
		}

		public virtual bool DescribesEndOfGroup()
		{
			return false;
		}

		public virtual bool ContainsCellEndTag()
		{
			return false;
		}

		public RtfCharFormat DefaultCharacterFormat
		{
			get { return ContainerInterface == null ? null : ContainerInterface.DefaultCharacterFormat; }
		}

		public RtfParagraphFormat DefaultParagraphFormat
		{
			get { return ContainerInterface == null ? null : ContainerInterface.DefaultParagraphFormat; }
		}

		public abstract int OriginalStartIndex
		{
			get;
		}

		public virtual int ValidStartIndex
		{
			// The Valid indices equal the original ones unless a subclass overrides them.
			get { return OriginalStartIndex; }
		}

		public virtual int OriginalEndIndex
		{
			get
			{
				int originalEndIndex = 0;
				RtfTextFragment lastTextFragment = this.LastTextFragment();
				if (lastTextFragment != null) originalEndIndex = lastTextFragment.OriginalEndIndex;
				return originalEndIndex;
			}
		}

		public virtual int ValidEndIndex
		{
			get { return OriginalEndIndex; }
		}

		public virtual void Accept(IRtfModelVisitor visitor)
		{
			throw new NotSupportedException();
		}

		public virtual bool WithAllVisibleParaSegmentsDoWhile(Func<RtfParagraph, bool> action)
		{
			throw new NotSupportedException();
		}

		public virtual bool WithAllParaSegmentsDoWhile(Func<RtfParagraph, bool> action)
		{
			throw new NotSupportedException();
		}

		RtfSegment IRtfMainSegment.Segment
		{
			get { return this; }
		}

		public abstract RtfParagraph BaseParagraph
		{
			get;
		}
	}
}
