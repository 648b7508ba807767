/*
 * Rectangle whose four values are wrapped as DocumentUnitValues in one unit, with a way back to a
 * drawing rectangle.
 */
using System.Drawing;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.Units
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
            this.Unit = unit;
            this.X = DocumentUnitValue.For(rectangle.X, unit);
            this.Y = DocumentUnitValue.For(rectangle.Y, unit);
            this.Width = DocumentUnitValue.For(rectangle.Width, unit);
            this.Height = DocumentUnitValue.For(rectangle.Height, unit);
        }
        /// <summary>
        /// Each value goes back through AsInt, so this rebuilds the rectangle in the same unit it
        /// was created with.
        /// </summary>
        public Rectangle AsDrawingRectangle()
        {
            return new Rectangle(this.X.AsInt(), this.Y.AsInt(), this.Width.AsInt(), this.Height.AsInt());
        }
    }
}
