/*
 * Gives the word cruncher a popover position, which may be missing, and brings a quotation into
 * view.
 */
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
    public interface IUserInterfaceAbstraction
    {
        FloatingPosition? GetFloatingPositionForPopover();

        object BringIntoView(Quotation quotation);
    }
}
