/*
 * Width and height in one shared unit, stored as DocumentUnitValue objects built from double, int
 * or System.Drawing.Size input. The Limit methods overwrite one dimension, but only with a value
 * in the same unit.
 */
namespace RENVETIX.ElsaTia.UI.Documents.Printing.Units
{
	public class SizeInDocumentUnits
	{

		public Unit Unit { get; private set; }
		public DocumentUnitValue Width { get; private set; }
		public DocumentUnitValue Height { get; private set; }

		public SizeInDocumentUnits(double widthValue, double heightValue, Unit unit)
		{
			Unit = unit;
			Width = DocumentUnitValue.For(widthValue, unit);
			Height = DocumentUnitValue.For(heightValue, unit);
		}
		public SizeInDocumentUnits(int widthValue, int heightValue, Unit unit)
		{
			Unit = unit;
			Width = DocumentUnitValue.For(widthValue, unit);
			Height = DocumentUnitValue.For(heightValue, unit);
		}

		public SizeInDocumentUnits(System.Drawing.Size size, Unit unit)
		{
			Unit = unit;
			Width = DocumentUnitValue.For(size.Width, unit);
			Height = DocumentUnitValue.For(size.Height, unit);
		}

		/// <summary>
		/// Sets Width to a clone of the argument without comparing it to the current width. A value
		/// in another unit throws InvalidDataException, so both dimensions stay in Unit.
		/// </summary>
		public void LimitWidthTo(DocumentUnitValue minWidth)
		{
			if (Unit != minWidth.Unit)
				throw new System.IO.InvalidDataException();

			Width = minWidth.Clone();
		}
		/// <summary>
		/// Applies the same unit check and replacement to Height.
		/// </summary>
		public void LimitHeightTo(DocumentUnitValue minHeight)
		{
			if (Unit != minHeight.Unit)
				throw new System.IO.InvalidDataException();

			Height = minHeight.Clone();
		}
	}
}
