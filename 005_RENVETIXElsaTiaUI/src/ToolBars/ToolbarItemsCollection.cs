/*
 * A list of ToolbarItem entries that adds no members of its own.
 */
using System.Collections.Generic;


namespace RENVETIX.ElsaTia.UI.ToolBars
{
    public class ToolbarItemsCollection : List<ToolbarItem>
    {
    }
}
