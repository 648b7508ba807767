/*
 * Wraps a System.Drawing.Point as two integer DocumentUnitValue coordinates that share the given
 * unit.
 */
using System.Drawing;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.Units
{
	public class PointInDocumentUnits
	{
		public Unit Unit { get; private set; }

		public DocumentUnitValue X { get; private set; }
		public DocumentUnitValue Y { get; private set; }

		public PointInDocumentUnits(Point point, Unit unit)
		{
			Unit = unit;
			X = DocumentUnitValue.For(point.X, unit);
			Y = DocumentUnitValue.For(point.Y, unit);
        }

	}
}
