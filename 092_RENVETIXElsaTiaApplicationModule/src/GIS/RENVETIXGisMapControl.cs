/*
 * GIS map control that adds nothing to the GMap.NET control.
 */
using GMap.NET.WindowsPresentation;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.GIS
{
    internal class RENVETIXGisMapControl : GMapControl { }
}
