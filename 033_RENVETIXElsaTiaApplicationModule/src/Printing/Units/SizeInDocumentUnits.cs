/*
 * Width and height wrapped as DocumentUnitValues in one unit. Either side can later be replaced by
 * a value of that same unit, which the measuring code uses when text is cut back to a limit.
 */
using System.Drawing;
using System.IO;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.Units
{
    public class SizeInDocumentUnits
    {
        public Unit Unit { get; private set; }
        public DocumentUnitValue Width { get; private set; }
        public DocumentUnitValue Height { get; private set; }
        /// <summary>
        /// Keeps fractional values, such as those from MeasureString.
        /// </summary>
        public SizeInDocumentUnits(double widthValue, double heightValue, Unit unit)
        {
            this.Unit = unit;
            this.Width = DocumentUnitValue.For(widthValue, unit);
            this.Height = DocumentUnitValue.For(heightValue, unit);
        }
        public SizeInDocumentUnits(int widthValue, int heightValue, Unit unit)
        {
            this.Unit = unit;
            this.Width = DocumentUnitValue.For(widthValue, unit);
            this.Height = DocumentUnitValue.For(heightValue, unit);
        }
        public SizeInDocumentUnits(Size size, Unit unit)
        {
            this.Unit = unit;
            this.Width = DocumentUnitValue.For(size.Width, unit);
            this.Height = DocumentUnitValue.For(size.Height, unit);
        }

        /// <summary>
        /// The value must be in this size's unit; otherwise it throws InvalidDataException. The
        /// width is replaced by a clone of the given value, not the caller's instance, whether the
        /// value is smaller or larger.
        /// </summary>
        public void LimitWidthTo(DocumentUnitValue minWidth)
        {
            if (this.Unit != minWidth.Unit)
            {
                throw new InvalidDataException();
            }
            this.Width = minWidth.Clone();
        }

        /// <summary>
        /// Same rule as LimitWidthTo, for the height.
        /// </summary>
        public void LimitHeightTo(DocumentUnitValue minHeight)
        {
            if (this.Unit != minHeight.Unit)
            {
                throw new InvalidDataException();
            }
            this.Height = minHeight.Clone();
        }
    }
}
