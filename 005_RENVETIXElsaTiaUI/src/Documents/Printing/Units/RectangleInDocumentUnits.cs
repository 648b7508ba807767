/*
 * Wraps a System.Drawing.Rectangle as four integer DocumentUnitValue components sharing one unit,
 * without converting any values.
 */
using System.Drawing;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.Units
{
	public class RectangleInDocumentUnits
	{
		public Unit Unit { get; private set; }

		public DocumentUnitValue X { get; private set; }
		public DocumentUnitValue Y { get; private set; }
		public DocumentUnitValue Width { get; private set; }
		public DocumentUnitValue Height { get; private set; }

		public RectangleInDocumentUnits(Rectangle rectangle, Unit unit)
		{
			Unit = unit;
			X = DocumentUnitValue.For(rectangle.X, unit);
			Y = DocumentUnitValue.For(rectangle.Y, unit);
            Width = DocumentUnitValue.For(rectangle.Width, unit);
            Height = DocumentUnitValue.For(rectangle.Height, unit);
        }

		/// <summary>
		/// The components are only ever set to int values, so AsInt returns them unchanged and a
		/// round trip gives back the original rectangle.
		/// </summary>
		public Rectangle AsDrawingRectangle()
		{
            return new Rectangle(X.AsInt(), Y.AsInt(), Width.AsInt(), Height.AsInt());
        }
	}
}
