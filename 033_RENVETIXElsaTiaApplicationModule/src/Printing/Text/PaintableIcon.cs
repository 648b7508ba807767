/*
 * Paintable fragment that carries an image, whose size is registered once when it is constructed.
 */
using System.Drawing;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.Units;
using RENVETIX.ElsaTia.UI.Documents.Printing.PaintableFragments;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.Text
{
    public class PaintableIcon : PaintableFragment
    {
        /// <summary>
        /// May be null; DrawIcon then leaves the space empty.
        /// </summary>
        public Image Icon { get; }

        /// <summary>
        /// Builds a square size of iconSize by iconSize in the given unit.
        /// </summary>
        public PaintableIcon(Image icon, int iconSize, Unit unit, bool orientationVertical)
            : this(icon, new SizeInDocumentUnits(iconSize, iconSize, unit), orientationVertical)
        {
        }
        public PaintableIcon(Image icon, SizeInDocumentUnits size, bool orientationVertical)
            : base(orientationVertical)
        {
            this.Icon = icon;
            this.RegisterSize(size);
        }
    }
}
