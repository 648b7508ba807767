/*
 * Event arguments for changed annotation bounds that carry the cause as a ReasonEnum. When the
 * cause is a time-exceeded calculation, receivers are told not to calculate the named groups'
 * bounds; every other reason defers to the base class's decision.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text;

internal partial class TextDocumentViewer3 : UserControl, ITextDocumentViewer3
{
	private class TextAnnotationBoundsChangedEventArgs : AnnotationBoundsChangedEventArgs
	{
		public ReasonEnum Reason { get; }

		public TextAnnotationBoundsChangedEventArgs(ReasonEnum reason)
		{
			Reason = reason;
		}

		public TextAnnotationBoundsChangedEventArgs(ReasonEnum reason, IEnumerable<AnnotationGroup> changedAnnotations) : base(changedAnnotations)
		{
			Reason = reason;
		}

		/// <summary>
		/// For BoundsCalculationTimeExceeded, every group answers false regardless of the base
		/// class; other reasons return the base result, which may be null.
		/// </summary>
		protected internal override bool? ShouldCalculateAnnotationGroupBounds(AnnotationGroup annotationGroup)
		{
			if (Reason == ReasonEnum.BoundsCalculationTimeExceeded)
			{
				return false;
			}

			return base.ShouldCalculateAnnotationGroupBounds(annotationGroup);
		}

		public enum ReasonEnum
		{
			LoadCompleted,
			PageFormatted,
			DocumentFormatted,
			DocumentLayoutInvalidated,
			BoundsCalculationTimeExceeded,
			BoundsCalculationNotFullyRendered
		}

		/// <summary>
		/// The reason's enum name, for example "PageFormatted".
		/// </summary>
		public override string DiagnosticPurpose => $"{Reason}";
	}
}
