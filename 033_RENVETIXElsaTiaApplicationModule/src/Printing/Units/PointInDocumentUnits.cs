/*
 * Point whose coordinates are each wrapped as a DocumentUnitValue in one shared unit.
 */
using System.Drawing;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.Units
{
    public class PointInDocumentUnits
    {
        public Unit Unit { get; private set; }
        public DocumentUnitValue X { get; private set; }
        public DocumentUnitValue Y { get; private set; }
        public PointInDocumentUnits(Point point, Unit unit)
        {
            this.Unit = unit;
            this.X = DocumentUnitValue.For(point.X, unit);
            this.Y = DocumentUnitValue.For(point.Y, unit);
        }
    }
}
