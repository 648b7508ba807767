/*
 * Asks for a floating position for a popover of a desired size relative to a rectangle; a null
 * result means no position is supplied.
 */
using System.Windows;

namespace RENVETIX.ElsaTia.UI;

public interface IPopoverInfo
{
    FloatingPosition? GetFloatingPositionForPopover(Size desiredSize, Rect relativeToRectangle);
}
