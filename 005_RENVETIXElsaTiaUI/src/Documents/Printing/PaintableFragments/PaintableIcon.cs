/*
 * Fragment that carries an image and one registered size. Every constructor chains to the last
 * one, which stores the icon and registers the size. The Image overloads first wrap the image in
 * WrappedDrawingIcon, and the int overloads build a square iconSize by iconSize size in the given
 * unit.
 */
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;
using System.Drawing;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.PaintableFragments
{


	public class PaintableIcon : PaintableFragment
	{
		public WrappedIcon Icon { get; }

		public PaintableIcon(WrappedIcon icon, int iconSize, Unit unit, bool orientationVertical)
			:this(icon, new SizeInDocumentUnits(iconSize, iconSize, unit), orientationVertical)
		{

		}

		public PaintableIcon(Image icon, int iconSize, Unit unit, bool orientationVertical)
			:this(new WrappedDrawingIcon(icon), new SizeInDocumentUnits(iconSize, iconSize, unit), orientationVertical)
		{
		}
		public PaintableIcon(Image icon, SizeInDocumentUnits size, bool orientationVertical)
			: this(new WrappedDrawingIcon(icon), size, orientationVertical)
		{

		}


		public PaintableIcon(WrappedIcon icon, SizeInDocumentUnits size, bool orientationVertical) : base(orientationVertical)
		{
			Icon = icon;
			RegisterSize(size);
		}

	}
}
