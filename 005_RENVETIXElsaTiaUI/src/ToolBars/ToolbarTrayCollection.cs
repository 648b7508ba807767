/*
 * Typed list of ToolbarTray objects, adding no members of its own.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.UI.ToolBars
{
    public class ToolbarTrayCollection : List<ToolbarTray> { }
}
