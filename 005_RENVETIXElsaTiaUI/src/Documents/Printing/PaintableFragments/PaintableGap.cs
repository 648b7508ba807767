/*
 * Spacer fragment whose only content is a size registered in one unit.
 */
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.PaintableFragments
{
	public class PaintableGap : PaintableFragment
	{
		

		public PaintableGap(int gapSize, Unit unit, bool orientationVertical)
			: base(orientationVertical)
		{
			// The gap extends only along the flow direction, so it adds space without widening the
			// other axis when PaintableText sums fragments.
			SizeInDocumentUnits size = orientationVertical ? new SizeInDocumentUnits(0, gapSize, unit) : new SizeInDocumentUnits(gapSize, 0, unit);
			RegisterSize(size);
		}

	}
}
